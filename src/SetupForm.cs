/*
 * Shows and edits the application's settings. The constructor copies each value from the shared
 * Settings.Instance into the controls, and Save copies them back and writes them with
 * Settings.SaveToXmlFile. The code-page combo holds only display names, so both directions walk
 * the CodePage values in the same order and match them by position. The font and external-program
 * boxes are filled through FontDialog and OpenFileDialog helpers. When Save reports failure, the
 * OK handler raises bClosingCancel, and the FormClosing handler uses it up to keep the window open
 * once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Yanma
{
    /// <summary>
    /// 設定窓
    /// </summary>
    public class SetupForm : Form
    {
        /// <summary>
        /// 対応コードページの定義
        /// </summary>
        private enum CodePage
        {
            //: デフォルト（システム依存）
            Default = 0,
            //: シフトJIS
            Shift_jis = 932,
            //: Euc-jp
            Euc_jp = 51932,
            //: Utf-8
            Utf8 = 65001
        }
        /// <summary>
        /// Set by the OK handler when saving fails and cleared by the FormClosing handler, so it
        /// blocks exactly one close attempt.
        /// </summary>
        private bool bClosingCancel;
        private IContainer components;
        private Label labelMemoFolder;
        private TextBox textMemoFolder;
        private Button buttonMemoFolder;
        private Label labelCodePage;
        private ComboBox comboCodePage;
        private Label labelEditorFont;
        private TextBox textEditorFont;
        private Button buttonEditorFont;
        private Label labelPasswordKeeping;
        private NumericUpDown numPasswordKeeping;
        private Label labelSecond;
        private Button buttonCancel;
        private Button buttonOk;
        private Label labelReturnCode;
        private ComboBox comboReturnCode;
        private CheckBox checkBoxViewEnterMark;
        private CheckBox checkBoxViewTabMark;
        private GroupBox groupBoxEditorSetting;
        private CheckBox checkBoxViewEoFMark;
        private CheckBox checkBoxFastBoot;
        private CheckBox checkBoxSaveLastFile;
        private Panel panelExtra;
        private Label labelTreeFont;
        private TextBox textTreeFont;
        private Button buttonTreeFont;
        private Label labelApp1;
        private TextBox textApp1;
        private Button buttonApp1;
        private Label labelApp2;
        private TextBox textApp2;
        private Button buttonApp2;
        private CheckBox checkAssociation;
        private GroupBox groupBoxApplication;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetupForm()
        {
            InitializeComponent();
            //
            Settings settings = Settings.Instance;
            //
            textMemoFolder.Text = settings.BasePath;
            // Cleared so that only the entries added in the loop below count toward the positions
            // Save walks through.
            comboCodePage.Items.Clear();
            // The combo's item order follows this enum's declaration order, and Save maps
            // SelectedIndex back through the same enumeration, skipping the same code pages that
            // fail to load here.
            foreach (CodePage code in Enum.GetValues(typeof(CodePage)))
            {
                // The first value, Default (0), is not looked up here. It becomes the localized
                // default entry at index 0 and is selected, so a stored code page that matches no
                // later entry leaves Default chosen.
                if (comboCodePage.Items.Count == 0)
                {
                    comboCodePage.Items.Add(Yanma.Properties.Resources.SETUP_DEFAULT_ENCODING_NAME);
                    comboCodePage.SelectedIndex = 0;
                }
                else
                {
                    // A code page whose GetEncoding call throws gets no entry, and later entries
                    // shift down one index. Save skips the same value, so positions still line up.
                    try
                    {
                        Encoding encoding = Encoding.GetEncoding((int)code);
                        //: system depend
                        comboCodePage.Items.Add(encoding.EncodingName);
                        // Matches on the number the Encoding reports. For example, a stored 65001
                        // selects the UTF-8 entry, which was just added at Count - 1.
                        if (settings.CodePage == encoding.CodePage)
                        {
                            comboCodePage.SelectedIndex = comboCodePage.Items.Count - 1;
                        }
                    }
                    catch { }
                }
            }
            // Index 0 is "CR", the first item set in InitializeComponent. It stays selected when
            // the stored return code is not one of "CR", "CR+LF" or "LF".
            comboReturnCode.SelectedIndex = 0;
            if (comboReturnCode.Items.Contains(settings.ReturnCode))
            {
                comboReturnCode.SelectedItem = settings.ReturnCode;
            }
            textEditorFont.Text = settings.EditorFont;
            textTreeFont.Text = settings.TreeFont;
            decimal value;
            // The value goes through its string form before parsing. The control accepts 0 to 1800
            // in steps of 60, so a stored 300 is shown, while 3600 fails the range test and the
            // control keeps its initial value.
            if (decimal.TryParse(settings.PasswordKeepingTime.ToString(), out value)
                && value <= numPasswordKeeping.Maximum
                && value >= numPasswordKeeping.Minimum)
            {
                numPasswordKeeping.Value = value;
            }
            checkAssociation.Checked = settings.RunAssociation;
            textApp1.Text = settings.App1;
            textApp2.Text = settings.App2;
            checkBoxViewEnterMark.Checked = settings.ViewEnterMark;
            checkBoxViewTabMark.Checked = settings.ViewTabMark;
            checkBoxViewEoFMark.Checked = settings.ViewEoFMark;
            checkBoxFastBoot.Checked = settings.FastBoot;
            checkBoxSaveLastFile.Checked = settings.SaveLastFile;
        }


        /// <summary>
        /// 設定情報の保存
        /// </summary>
        /// <returns>false:失敗/true:成功</returns>
        private bool Save()
        {
            // Every control is written into the shared Settings instance before persisting, so the
            // new values remain there even when SaveToXmlFile returns false.
            Settings settings = Settings.Instance;
            settings.BasePath = textMemoFolder.Text;
            // Stays 0 when nothing is selected or no position matches.
            int iSelectedCodePage = 0;
            if (comboCodePage.SelectedIndex >= 0)
            {
                int i = 0;
                foreach (CodePage code in Enum.GetValues(typeof(CodePage)))
                {
                    // Walks the enum in the same order the constructor filled the combo, so index
                    // 0 is Default and the last index is UTF-8.
                    try { Encoding.GetEncoding((int)code); } catch { continue; }
                    if (i == comboCodePage.SelectedIndex)
                    {
                        try
                        {
                            // Index 0 resolves through GetEncoding(0), so the number stored is the
                            // code page of the encoding that call returns, not the enum's 0.
                            Encoding encoding = Encoding.GetEncoding((int)code);
                            iSelectedCodePage = encoding.CodePage;
                            break;
                        }
                        catch { break; }
                    }
                    i++;
                }
            }
            settings.CodePage = iSelectedCodePage;
            // The constructor always selects an item in this drop-down list, so this is one of the
            // three return-code strings.
            settings.ReturnCode = comboReturnCode.SelectedItem as string;
            settings.EditorFont = textEditorFont.Text;
            settings.TreeFont = textTreeFont.Text;
            // This is a multiple of 60 only when set with the arrows; typing can give any value
            // from 0 to 1800.
            settings.PasswordKeepingTime = numPasswordKeeping.Value;
            settings.RunAssociation = checkAssociation.Checked;
            settings.App1 = textApp1.Text;
            settings.App2 = textApp2.Text;
            settings.ViewEnterMark = checkBoxViewEnterMark.Checked;
            settings.ViewTabMark = checkBoxViewTabMark.Checked;
            settings.ViewEoFMark = checkBoxViewEoFMark.Checked;
            settings.FastBoot = checkBoxFastBoot.Checked;
            settings.SaveLastFile = checkBoxSaveLastFile.Checked;
            //
            return Settings.SaveToXmlFile();

        }

        /// <summary>
        /// メモフォルダ選択ダイアログを開く
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void buttonMemoFolder_Click(object sender, EventArgs e)
        {
            // Starts in the current memo folder only if it exists on disk. On OK the chosen path
            // replaces the text; on cancel the box is left as it was.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Yanma.Properties.Resources.SETUP_MESSAGE_FOLDER_SELECT_DIALOG_TITLE;
                dialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (Directory.Exists(textMemoFolder.Text))
                {
                    dialog.SelectedPath = textMemoFolder.Text;
                }
                dialog.ShowNewFolderButton = true;
                //
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textMemoFolder.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// ツリーフォント選択ボタンのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTreeFont_Click(object sender, EventArgs e)
        {
            SelectFont(textTreeFont);
        }

        /// <summary>
        /// フォント選択ダイアログを開く
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void buttonFont_Click(object sender, EventArgs e)
        {
            SelectFont(textEditorFont);
        }

        /// <summary>
        /// Both font boxes are read-only, so this dialog is the only way to change them. When
        /// ConvertStringToFont gives null, the form's own font is the starting choice. Any result
        /// other than Cancel is written back through ConvertFontToString, with sizes limited to 8
        /// to 32.
        /// </summary>
        private void SelectFont(TextBox fontTextBox)
        {
            using (FontDialog dialog = new FontDialog())
            {
                Font font = Settings.ConvertStringToFont(fontTextBox.Text);
                dialog.Font = font == null ? this.Font : font;
                dialog.MaxSize = 32;
                dialog.MinSize = 8;
                dialog.FontMustExist = true;
                dialog.AllowVerticalFonts = false;
                dialog.ShowColor = false;
                dialog.ShowEffects = false;
                dialog.FixedPitchOnly = false;
                dialog.AllowVectorFonts = true;
                //
                if (dialog.ShowDialog() != DialogResult.Cancel)
                {
                    fontTextBox.Text = Settings.ConvertFontToString(dialog.Font);
                }
            }
        }

        /// <summary>
        /// 外部アプリ選択ダイアログを開く(1)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void buttonApp1_Click(object sender, EventArgs e)
        {
            // The ref call leaves text untouched when the dialog is cancelled, so the box keeps
            // its old path.
            string text = textApp1.Text;
            OpenAppFileDialog(ref text);
            textApp1.Text = text;
        }

        /// <summary>
        /// 外部アプリ選択ダイアログを開く(2)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void buttonApp2_Click(object sender, EventArgs e)
        {
            string text = textApp2.Text;
            OpenAppFileDialog(ref text);
            textApp2.Text = text;
        }

        /// <summary>
        /// オーケーボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Under ShowDialog, the OK button's DialogResult closes the form after this handler
            // returns. A failed save must therefore set the flag now for FormClosing to cancel
            // that close.
            if (!Save())
            {
                bClosingCancel = true;
            }
        }

        /// <summary>
        /// 設定窓のクローズ時にクローズの意志をキャンセルする
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void SetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled once and the flag is reset, so the next attempt, such as
            // Cancel or Escape, closes normally.
            if (bClosingCancel)
            {
                e.Cancel = true;
                bClosingCancel = false;
            }
        }

        /// <summary>
        /// 外部アプリ設定用のファイル選択ダイアログを開く
        /// </summary>
        private void OpenAppFileDialog(ref string text)
        {
            // Only an existing file seeds the dialog with its folder and name; a blank or stale
            // path opens it at the default location. On cancel, text keeps its value.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (File.Exists(text))
                {
                    dialog.FileName = Path.GetFileName(text);
                    dialog.InitialDirectory = Path.GetDirectoryName(text);
                }
                // FilterIndex is 1-based, so 1 picks the .exe and .com pair, with all files as the
                // second choice.
                dialog.Filter = "実行ファイル(*.exe;*.com)|*.exe;*.com|すべてのファイル(*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.Title = Yanma.Properties.Resources.SETUP_MESSAGE_FILE_SELECT_DIALOG_TITLE;
                dialog.RestoreDirectory = true;
                //
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// clean up 
        /// </summary>
        /// <param name="disposing">スタック判定</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal; Form then disposes
            // its own controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// initialize
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMemoFolder = new System.Windows.Forms.Label();
            this.textMemoFolder = new System.Windows.Forms.TextBox();
            this.buttonMemoFolder = new System.Windows.Forms.Button();
            this.labelCodePage = new System.Windows.Forms.Label();
            this.comboCodePage = new System.Windows.Forms.ComboBox();
            this.labelEditorFont = new System.Windows.Forms.Label();
            this.textEditorFont = new System.Windows.Forms.TextBox();
            this.buttonEditorFont = new System.Windows.Forms.Button();
            this.labelPasswordKeeping = new System.Windows.Forms.Label();
            this.numPasswordKeeping = new System.Windows.Forms.NumericUpDown();
            this.labelSecond = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelReturnCode = new System.Windows.Forms.Label();
            this.comboReturnCode = new System.Windows.Forms.ComboBox();
            this.checkBoxViewEnterMark = new System.Windows.Forms.CheckBox();
            this.checkBoxViewTabMark = new System.Windows.Forms.CheckBox();
            this.groupBoxEditorSetting = new System.Windows.Forms.GroupBox();
            this.checkBoxViewEoFMark = new System.Windows.Forms.CheckBox();
            this.checkBoxFastBoot = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveLastFile = new System.Windows.Forms.CheckBox();
            this.panelExtra = new System.Windows.Forms.Panel();
            this.labelTreeFont = new System.Windows.Forms.Label();
            this.textTreeFont = new System.Windows.Forms.TextBox();
            this.buttonTreeFont = new System.Windows.Forms.Button();
            this.labelApp1 = new System.Windows.Forms.Label();
            this.textApp1 = new System.Windows.Forms.TextBox();
            this.buttonApp1 = new System.Windows.Forms.Button();
            this.labelApp2 = new System.Windows.Forms.Label();
            this.textApp2 = new System.Windows.Forms.TextBox();
            this.buttonApp2 = new System.Windows.Forms.Button();
            this.checkAssociation = new System.Windows.Forms.CheckBox();
            this.groupBoxApplication = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numPasswordKeeping)).BeginInit();
            this.groupBoxEditorSetting.SuspendLayout();
            this.panelExtra.SuspendLayout();
            this.groupBoxApplication.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMemoFolder
            // 
            this.labelMemoFolder.AutoSize = true;
            this.labelMemoFolder.Location = new System.Drawing.Point(12, 9);
            this.labelMemoFolder.Name = "labelMemoFolder";
            this.labelMemoFolder.Size = new System.Drawing.Size(57, 12);
            this.labelMemoFolder.TabIndex = 0;
            this.labelMemoFolder.Text = "メモフォルダ";
            // 
            // textMemoFolder
            // 
            this.textMemoFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textMemoFolder.Location = new System.Drawing.Point(114, 6);
            this.textMemoFolder.Name = "textMemoFolder";
            this.textMemoFolder.Size = new System.Drawing.Size(159, 19);
            this.textMemoFolder.TabIndex = 1;
            // 
            // buttonMemoFolder
            // 
            this.buttonMemoFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMemoFolder.Location = new System.Drawing.Point(279, 4);
            this.buttonMemoFolder.Name = "buttonMemoFolder";
            this.buttonMemoFolder.Size = new System.Drawing.Size(65, 23);
            this.buttonMemoFolder.TabIndex = 2;
            this.buttonMemoFolder.Text = "参照";
            this.buttonMemoFolder.UseVisualStyleBackColor = true;
            this.buttonMemoFolder.Click += new System.EventHandler(this.buttonMemoFolder_Click);
            // 
            // labelCodePage
            // 
            this.labelCodePage.AutoSize = true;
            this.labelCodePage.Location = new System.Drawing.Point(12, 36);
            this.labelCodePage.Name = "labelCodePage";
            this.labelCodePage.Size = new System.Drawing.Size(62, 12);
            this.labelCodePage.TabIndex = 3;
            this.labelCodePage.Text = "コードページ";
            // 
            // comboCodePage
            // 
            this.comboCodePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCodePage.FormattingEnabled = true;
            this.comboCodePage.Location = new System.Drawing.Point(114, 33);
            this.comboCodePage.Name = "comboCodePage";
            this.comboCodePage.Size = new System.Drawing.Size(159, 20);
            this.comboCodePage.TabIndex = 4;
            // 
            // labelEditorFont
            // 
            this.labelEditorFont.AutoSize = true;
            this.labelEditorFont.Location = new System.Drawing.Point(12, 115);
            this.labelEditorFont.Name = "labelEditorFont";
            this.labelEditorFont.Size = new System.Drawing.Size(72, 12);
            this.labelEditorFont.TabIndex = 5;
            this.labelEditorFont.Text = "エディタフォント";
            // 
            // textEditorFont
            // 
            this.textEditorFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditorFont.Location = new System.Drawing.Point(114, 112);
            this.textEditorFont.Name = "textEditorFont";
            this.textEditorFont.ReadOnly = true;
            this.textEditorFont.Size = new System.Drawing.Size(159, 19);
            this.textEditorFont.TabIndex = 6;
            // 
            // buttonEditorFont
            // 
            this.buttonEditorFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditorFont.Location = new System.Drawing.Point(281, 110);
            this.buttonEditorFont.Name = "buttonEditorFont";
            this.buttonEditorFont.Size = new System.Drawing.Size(65, 23);
            this.buttonEditorFont.TabIndex = 7;
            this.buttonEditorFont.Text = "選択";
            this.buttonEditorFont.UseVisualStyleBackColor = true;
            this.buttonEditorFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // labelPasswordKeeping
            // 
            this.labelPasswordKeeping.AutoSize = true;
            this.labelPasswordKeeping.Location = new System.Drawing.Point(12, 139);
            this.labelPasswordKeeping.Name = "labelPasswordKeeping";
            this.labelPasswordKeeping.Size = new System.Drawing.Size(76, 12);
            this.labelPasswordKeeping.TabIndex = 8;
            this.labelPasswordKeeping.Text = "パスワード保持";
            // 
            // numPasswordKeeping
            // 
            this.numPasswordKeeping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numPasswordKeeping.Increment = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numPasswordKeeping.Location = new System.Drawing.Point(114, 137);
            this.numPasswordKeeping.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.numPasswordKeeping.Name = "numPasswordKeeping";
            this.numPasswordKeeping.Size = new System.Drawing.Size(159, 19);
            this.numPasswordKeeping.TabIndex = 9;
            // 
            // labelSecond
            // 
            this.labelSecond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSecond.AutoSize = true;
            this.labelSecond.Location = new System.Drawing.Point(279, 139);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Size = new System.Drawing.Size(17, 12);
            this.labelSecond.TabIndex = 10;
            this.labelSecond.Text = "秒";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(166, 424);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(259, 424);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(85, 23);
            this.buttonOk.TabIndex = 12;
            this.buttonOk.Text = "OK(&O)";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelReturnCode
            // 
            this.labelReturnCode.AutoSize = true;
            this.labelReturnCode.Location = new System.Drawing.Point(12, 62);
            this.labelReturnCode.Name = "labelReturnCode";
            this.labelReturnCode.Size = new System.Drawing.Size(56, 12);
            this.labelReturnCode.TabIndex = 13;
            this.labelReturnCode.Text = "改行コード";
            // 
            // comboReturnCode
            // 
            this.comboReturnCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboReturnCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReturnCode.FormattingEnabled = true;
            this.comboReturnCode.Items.AddRange(new object[] {
            "CR",
            "CR+LF",
            "LF"});
            this.comboReturnCode.Location = new System.Drawing.Point(114, 59);
            this.comboReturnCode.Name = "comboReturnCode";
            this.comboReturnCode.Size = new System.Drawing.Size(159, 20);
            this.comboReturnCode.TabIndex = 14;
            // 
            // checkBoxViewEnterMark
            // 
            this.checkBoxViewEnterMark.AutoSize = true;
            this.checkBoxViewEnterMark.Location = new System.Drawing.Point(6, 18);
            this.checkBoxViewEnterMark.Name = "checkBoxViewEnterMark";
            this.checkBoxViewEnterMark.Size = new System.Drawing.Size(127, 16);
            this.checkBoxViewEnterMark.TabIndex = 15;
            this.checkBoxViewEnterMark.Text = "改行マークを表示する";
            this.checkBoxViewEnterMark.UseVisualStyleBackColor = true;
            // 
            // checkBoxViewTabMark
            // 
            this.checkBoxViewTabMark.AutoSize = true;
            this.checkBoxViewTabMark.Location = new System.Drawing.Point(6, 40);
            this.checkBoxViewTabMark.Name = "checkBoxViewTabMark";
            this.checkBoxViewTabMark.Size = new System.Drawing.Size(93, 16);
            this.checkBoxViewTabMark.TabIndex = 18;
            this.checkBoxViewTabMark.Text = "タブを表示する";
            this.checkBoxViewTabMark.UseVisualStyleBackColor = true;
            // 
            // groupBoxEditorSetting
            // 
            this.groupBoxEditorSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEditorSetting.Controls.Add(this.checkBoxViewEoFMark);
            this.groupBoxEditorSetting.Controls.Add(this.checkBoxViewTabMark);
            this.groupBoxEditorSetting.Controls.Add(this.checkBoxViewEnterMark);
            this.groupBoxEditorSetting.Location = new System.Drawing.Point(12, 57);
            this.groupBoxEditorSetting.Name = "groupBoxEditorSetting";
            this.groupBoxEditorSetting.Size = new System.Drawing.Size(302, 90);
            this.groupBoxEditorSetting.TabIndex = 19;
            this.groupBoxEditorSetting.TabStop = false;
            this.groupBoxEditorSetting.Text = "エディタ設定";
            // 
            // checkBoxViewEoFMark
            // 
            this.checkBoxViewEoFMark.AutoSize = true;
            this.checkBoxViewEoFMark.Location = new System.Drawing.Point(6, 62);
            this.checkBoxViewEoFMark.Name = "checkBoxViewEoFMark";
            this.checkBoxViewEoFMark.Size = new System.Drawing.Size(205, 16);
            this.checkBoxViewEoFMark.TabIndex = 19;
            this.checkBoxViewEoFMark.Text = "EOF（ファイルの最後）マークを表示する";
            this.checkBoxViewEoFMark.UseVisualStyleBackColor = true;
            // 
            // checkBoxFastBoot
            // 
            this.checkBoxFastBoot.AutoSize = true;
            this.checkBoxFastBoot.Location = new System.Drawing.Point(12, 13);
            this.checkBoxFastBoot.Name = "checkBoxFastBoot";
            this.checkBoxFastBoot.Size = new System.Drawing.Size(314, 16);
            this.checkBoxFastBoot.TabIndex = 20;
            this.checkBoxFastBoot.Text = "メモフォルダの検索を高速化（※途中停止が出来なくなります）";
            this.checkBoxFastBoot.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveLastFile
            // 
            this.checkBoxSaveLastFile.AutoSize = true;
            this.checkBoxSaveLastFile.Location = new System.Drawing.Point(12, 35);
            this.checkBoxSaveLastFile.Name = "checkBoxSaveLastFile";
            this.checkBoxSaveLastFile.Size = new System.Drawing.Size(243, 16);
            this.checkBoxSaveLastFile.TabIndex = 21;
            this.checkBoxSaveLastFile.Text = "次回起動時に最後に開いていたファイルを選択";
            this.checkBoxSaveLastFile.UseVisualStyleBackColor = true;
            // 
            // panelExtra
            // 
            this.panelExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExtra.Controls.Add(this.checkBoxFastBoot);
            this.panelExtra.Controls.Add(this.checkBoxSaveLastFile);
            this.panelExtra.Controls.Add(this.groupBoxEditorSetting);
            this.panelExtra.Location = new System.Drawing.Point(14, 261);
            this.panelExtra.Name = "panelExtra";
            this.panelExtra.Size = new System.Drawing.Size(332, 157);
            this.panelExtra.TabIndex = 22;
            // 
            // labelTreeFont
            // 
            this.labelTreeFont.AutoSize = true;
            this.labelTreeFont.Location = new System.Drawing.Point(12, 88);
            this.labelTreeFont.Name = "labelTreeFont";
            this.labelTreeFont.Size = new System.Drawing.Size(64, 12);
            this.labelTreeFont.TabIndex = 23;
            this.labelTreeFont.Text = "ツリーフォント";
            // 
            // textTreeFont
            // 
            this.textTreeFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textTreeFont.Location = new System.Drawing.Point(114, 85);
            this.textTreeFont.Name = "textTreeFont";
            this.textTreeFont.ReadOnly = true;
            this.textTreeFont.Size = new System.Drawing.Size(159, 19);
            this.textTreeFont.TabIndex = 24;
            // 
            // buttonTreeFont
            // 
            this.buttonTreeFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTreeFont.Location = new System.Drawing.Point(281, 83);
            this.buttonTreeFont.Name = "buttonTreeFont";
            this.buttonTreeFont.Size = new System.Drawing.Size(65, 23);
            this.buttonTreeFont.TabIndex = 25;
            this.buttonTreeFont.Text = "選択";
            this.buttonTreeFont.UseVisualStyleBackColor = true;
            this.buttonTreeFont.Click += new System.EventHandler(this.buttonTreeFont_Click);
            // 
            // labelApp1
            // 
            this.labelApp1.AutoSize = true;
            this.labelApp1.Location = new System.Drawing.Point(4, 42);
            this.labelApp1.Name = "labelApp1";
            this.labelApp1.Size = new System.Drawing.Size(60, 12);
            this.labelApp1.TabIndex = 26;
            this.labelApp1.Text = "外部アプリ1";
            // 
            // textApp1
            // 
            this.textApp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textApp1.Location = new System.Drawing.Point(96, 39);
            this.textApp1.Name = "textApp1";
            this.textApp1.Size = new System.Drawing.Size(159, 19);
            this.textApp1.TabIndex = 27;
            // 
            // buttonApp1
            // 
            this.buttonApp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApp1.Location = new System.Drawing.Point(261, 37);
            this.buttonApp1.Name = "buttonApp1";
            this.buttonApp1.Size = new System.Drawing.Size(65, 23);
            this.buttonApp1.TabIndex = 28;
            this.buttonApp1.Text = "参照";
            this.buttonApp1.UseVisualStyleBackColor = true;
            this.buttonApp1.Click += new System.EventHandler(this.buttonApp1_Click);
            // 
            // labelApp2
            // 
            this.labelApp2.AutoSize = true;
            this.labelApp2.Location = new System.Drawing.Point(4, 67);
            this.labelApp2.Name = "labelApp2";
            this.labelApp2.Size = new System.Drawing.Size(60, 12);
            this.labelApp2.TabIndex = 29;
            this.labelApp2.Text = "外部アプリ2";
            // 
            // textApp2
            // 
            this.textApp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textApp2.Location = new System.Drawing.Point(96, 64);
            this.textApp2.Name = "textApp2";
            this.textApp2.Size = new System.Drawing.Size(159, 19);
            this.textApp2.TabIndex = 30;
            // 
            // buttonApp2
            // 
            this.buttonApp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApp2.Location = new System.Drawing.Point(261, 62);
            this.buttonApp2.Name = "buttonApp2";
            this.buttonApp2.Size = new System.Drawing.Size(65, 23);
            this.buttonApp2.TabIndex = 31;
            this.buttonApp2.Text = "参照";
            this.buttonApp2.UseVisualStyleBackColor = true;
            this.buttonApp2.Click += new System.EventHandler(this.buttonApp2_Click);
            // 
            // checkAssociation
            // 
            this.checkAssociation.AutoSize = true;
            this.checkAssociation.Location = new System.Drawing.Point(6, 17);
            this.checkAssociation.Name = "checkAssociation";
            this.checkAssociation.Size = new System.Drawing.Size(103, 16);
            this.checkAssociation.TabIndex = 32;
            this.checkAssociation.Text = "関連付けを実行";
            this.checkAssociation.UseVisualStyleBackColor = true;
            // 
            // groupBoxApplication
            // 
            this.groupBoxApplication.Controls.Add(this.checkAssociation);
            this.groupBoxApplication.Controls.Add(this.buttonApp1);
            this.groupBoxApplication.Controls.Add(this.labelApp2);
            this.groupBoxApplication.Controls.Add(this.textApp1);
            this.groupBoxApplication.Controls.Add(this.textApp2);
            this.groupBoxApplication.Controls.Add(this.labelApp1);
            this.groupBoxApplication.Controls.Add(this.buttonApp2);
            this.groupBoxApplication.Location = new System.Drawing.Point(14, 162);
            this.groupBoxApplication.Name = "groupBoxApplication";
            this.groupBoxApplication.Size = new System.Drawing.Size(332, 93);
            this.groupBoxApplication.TabIndex = 33;
            this.groupBoxApplication.TabStop = false;
            this.groupBoxApplication.Text = "外部アプリ設定";
            // 
            // SetupForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(356, 459);
            this.Controls.Add(this.groupBoxApplication);
            this.Controls.Add(this.labelMemoFolder);
            this.Controls.Add(this.textMemoFolder);
            this.Controls.Add(this.buttonMemoFolder);
            this.Controls.Add(this.labelCodePage);
            this.Controls.Add(this.comboCodePage);
            this.Controls.Add(this.labelReturnCode);
            this.Controls.Add(this.comboReturnCode);
            this.Controls.Add(this.labelEditorFont);
            this.Controls.Add(this.textEditorFont);
            this.Controls.Add(this.buttonEditorFont);
            this.Controls.Add(this.labelTreeFont);
            this.Controls.Add(this.textTreeFont);
            this.Controls.Add(this.buttonTreeFont);
            this.Controls.Add(this.labelPasswordKeeping);
            this.Controls.Add(this.numPasswordKeeping);
            this.Controls.Add(this.labelSecond);
            this.Controls.Add(this.panelExtra);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.MinimumSize = new System.Drawing.Size(339, 195);
            this.Name = "SetupForm";
            this.Text = "設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numPasswordKeeping)).EndInit();
            this.groupBoxEditorSetting.ResumeLayout(false);
            this.groupBoxEditorSetting.PerformLayout();
            this.panelExtra.ResumeLayout(false);
            this.panelExtra.PerformLayout();
            this.groupBoxApplication.ResumeLayout(false);
            this.groupBoxApplication.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
