namespace Yanma
{
    partial class FileSearchForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxSearch = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxIgnoreCase = new System.Windows.Forms.CheckBox();
            this.checkBoxCryptFile = new System.Windows.Forms.CheckBox();
            this.checkBoxFilename = new System.Windows.Forms.CheckBox();
            this.radioPrev = new System.Windows.Forms.RadioButton();
            this.radioNext = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxKana = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoneNonSpace = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoneSymbols = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreWidth = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSearch.Location = new System.Drawing.Point(264, 263);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(85, 23);
            this.buttonSearch.TabIndex = 19;
            this.buttonSearch.Text = "検索(&F)";
            this.buttonSearch.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(171, 263);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 23);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // comboBoxSearch
            // 
            this.comboBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSearch.FormattingEnabled = true;
            this.comboBoxSearch.Location = new System.Drawing.Point(92, 6);
            this.comboBoxSearch.Name = "comboBoxSearch";
            this.comboBoxSearch.Size = new System.Drawing.Size(257, 20);
            this.comboBoxSearch.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "検索文字列";
            // 
            // checkBoxIgnoreCase
            // 
            this.checkBoxIgnoreCase.AutoSize = true;
            this.checkBoxIgnoreCase.Location = new System.Drawing.Point(14, 42);
            this.checkBoxIgnoreCase.Name = "checkBoxIgnoreCase";
            this.checkBoxIgnoreCase.Size = new System.Drawing.Size(166, 16);
            this.checkBoxIgnoreCase.TabIndex = 22;
            this.checkBoxIgnoreCase.Text = "大文字と小文字を区別しない";
            this.checkBoxIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // checkBoxCryptFile
            // 
            this.checkBoxCryptFile.AutoSize = true;
            this.checkBoxCryptFile.Location = new System.Drawing.Point(14, 164);
            this.checkBoxCryptFile.Name = "checkBoxCryptFile";
            this.checkBoxCryptFile.Size = new System.Drawing.Size(134, 16);
            this.checkBoxCryptFile.TabIndex = 23;
            this.checkBoxCryptFile.Text = "暗号化ファイルも含める";
            this.checkBoxCryptFile.UseVisualStyleBackColor = true;
            // 
            // checkBoxFilename
            // 
            this.checkBoxFilename.AutoSize = true;
            this.checkBoxFilename.Location = new System.Drawing.Point(14, 186);
            this.checkBoxFilename.Name = "checkBoxFilename";
            this.checkBoxFilename.Size = new System.Drawing.Size(122, 16);
            this.checkBoxFilename.TabIndex = 24;
            this.checkBoxFilename.Text = "ファイル名も検索する";
            this.checkBoxFilename.UseVisualStyleBackColor = true;
            // 
            // radioPrev
            // 
            this.radioPrev.AutoSize = true;
            this.radioPrev.Location = new System.Drawing.Point(11, 18);
            this.radioPrev.Name = "radioPrev";
            this.radioPrev.Size = new System.Drawing.Size(68, 16);
            this.radioPrev.TabIndex = 25;
            this.radioPrev.Text = "前を検索";
            this.radioPrev.UseVisualStyleBackColor = true;
            // 
            // radioNext
            // 
            this.radioNext.Checked = true;
            this.radioNext.Location = new System.Drawing.Point(99, 18);
            this.radioNext.Name = "radioNext";
            this.radioNext.Size = new System.Drawing.Size(68, 16);
            this.radioNext.TabIndex = 26;
            this.radioNext.TabStop = true;
            this.radioNext.Text = "次を検索";
            this.radioNext.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioNext);
            this.groupBox1.Controls.Add(this.radioPrev);
            this.groupBox1.Location = new System.Drawing.Point(14, 208);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(191, 46);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索方向";
            // 
            // checkBoxKana
            // 
            this.checkBoxKana.AutoSize = true;
            this.checkBoxKana.Location = new System.Drawing.Point(14, 108);
            this.checkBoxKana.Name = "checkBoxKana";
            this.checkBoxKana.Size = new System.Drawing.Size(168, 16);
            this.checkBoxKana.TabIndex = 29;
            this.checkBoxKana.Text = "カタカナとひらがなを区別しない";
            this.checkBoxKana.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoneNonSpace
            // 
            this.checkBoxIgnoneNonSpace.AutoSize = true;
            this.checkBoxIgnoneNonSpace.Location = new System.Drawing.Point(14, 64);
            this.checkBoxIgnoneNonSpace.Name = "checkBoxIgnoneNonSpace";
            this.checkBoxIgnoneNonSpace.Size = new System.Drawing.Size(136, 16);
            this.checkBoxIgnoneNonSpace.TabIndex = 30;
            this.checkBoxIgnoneNonSpace.Text = "発音区別符などを無視";
            this.checkBoxIgnoneNonSpace.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoneSymbols
            // 
            this.checkBoxIgnoneSymbols.AutoSize = true;
            this.checkBoxIgnoneSymbols.Location = new System.Drawing.Point(14, 86);
            this.checkBoxIgnoneSymbols.Name = "checkBoxIgnoneSymbols";
            this.checkBoxIgnoneSymbols.Size = new System.Drawing.Size(81, 16);
            this.checkBoxIgnoneSymbols.TabIndex = 31;
            this.checkBoxIgnoneSymbols.Text = "記号を無視";
            this.checkBoxIgnoneSymbols.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreWidth
            // 
            this.checkBoxIgnoreWidth.AutoSize = true;
            this.checkBoxIgnoreWidth.Location = new System.Drawing.Point(14, 130);
            this.checkBoxIgnoreWidth.Name = "checkBoxIgnoreWidth";
            this.checkBoxIgnoreWidth.Size = new System.Drawing.Size(142, 16);
            this.checkBoxIgnoreWidth.TabIndex = 32;
            this.checkBoxIgnoreWidth.Text = "半角と全角を区別しない";
            this.checkBoxIgnoreWidth.UseVisualStyleBackColor = true;
            // 
            // FileSearchForm
            // 
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(361, 298);
            this.Controls.Add(this.checkBoxIgnoreWidth);
            this.Controls.Add(this.checkBoxIgnoneSymbols);
            this.Controls.Add(this.checkBoxIgnoneNonSpace);
            this.Controls.Add(this.checkBoxKana);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxFilename);
            this.Controls.Add(this.checkBoxCryptFile);
            this.Controls.Add(this.checkBoxIgnoreCase);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxSearch);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FileSearchForm";
            this.Text = "ファイル検索";
            this.Load += new System.EventHandler(this.FileSearchForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxIgnoreCase;
        private System.Windows.Forms.CheckBox checkBoxCryptFile;
        private System.Windows.Forms.CheckBox checkBoxFilename;
        private System.Windows.Forms.RadioButton radioPrev;
        private System.Windows.Forms.RadioButton radioNext;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxKana;
        private System.Windows.Forms.CheckBox checkBoxIgnoneNonSpace;
        private System.Windows.Forms.CheckBox checkBoxIgnoneSymbols;
        private System.Windows.Forms.CheckBox checkBoxIgnoreWidth;
    }
}
