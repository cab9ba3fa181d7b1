namespace Yanma
{
    partial class SetNodeForm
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
            this.buttonCacel = new System.Windows.Forms.Button();
            this.labelFolderName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCacel
            // 
            this.buttonCacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCacel.Location = new System.Drawing.Point(105, 77);
            this.buttonCacel.Name = "buttonCacel";
            this.buttonCacel.Size = new System.Drawing.Size(75, 23);
            this.buttonCacel.TabIndex = 0;
            this.buttonCacel.Text = "キャンセル";
            this.buttonCacel.UseVisualStyleBackColor = true;
            this.buttonCacel.Click += new System.EventHandler(this.buttonCacel_Click);
            // 
            // labelFolderName
            // 
            this.labelFolderName.Location = new System.Drawing.Point(12, 9);
            this.labelFolderName.Name = "labelFolderName";
            this.labelFolderName.Size = new System.Drawing.Size(260, 65);
            this.labelFolderName.TabIndex = 1;
            // 
            // SetNodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 112);
            this.Controls.Add(this.labelFolderName);
            this.Controls.Add(this.buttonCacel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetNodeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "メモ検索中";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetNodeForm_FormClosing);
            this.Load += new System.EventHandler(this.SetNodeForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCacel;
        private System.Windows.Forms.Label labelFolderName;
    }
}
