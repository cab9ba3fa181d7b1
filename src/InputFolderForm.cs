/*
 * A small dialog for typing a new folder name: FOLDERNAME reads and writes the text box directly,
 * and OK or Enter closes it with DialogResult.OK without checking the text.
 */
using System;
using System.Windows.Forms;

namespace Yanma
{
    /// <summary>
    /// 新規フォルダ名の入力画面
    /// </summary>
    public partial class InputFolderForm : Form
    {
        public string FOLDERNAME
        {
            get { return this.textFolderName.Text; }
            set { this.textFolderName.Text = value; }
        }

        public InputFolderForm()
        {
            InitializeComponent();
            this.Text = Properties.Resources.INPUT_FOLDERNAME_DIALOG_TITLE;
            this.labelFolderName.Text = Properties.Resources.INPUT_FOLDERNAME_DIALOG_MESSAGE;
        }
    }
}
