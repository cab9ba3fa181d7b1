/*
 * Asks for a new password twice. OK closes the dialog only when both fields match, and PASSWORD
 * gives the typed text, or an empty string while the two fields differ.
 */
using System;
using System.Windows.Forms;

namespace Yanma
{
    /// <summary>
    /// 暗号化する前の新しいパスワード設定画面
    /// </summary>
    public partial class SetPasswordForm : Form
    {
        /// <summary>
        /// 2回入力したパスワードが一致しない場合は空文字
        /// </summary>
        public string PASSWORD
        {
            // The comparison is ordinal and case-sensitive: "pw" against "px" gives an empty
            // string, and two empty fields match and give an empty string too.
            get { return this.textPassword.Text.Equals(this.textPasswordConfirm.Text) ? this.textPassword.Text : string.Empty; }
        }

        public SetPasswordForm()
        {
            InitializeComponent();
        }

        // OKボタン（パスワードが一致しなければ閉じない）
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!this.textPassword.Text.Equals(this.textPasswordConfirm.Text))
            {
                MessageBox.Show(Properties.Resources.SETPASSWORD_ERROR_MESSAGE_COMPARE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The OK button has no DialogResult of its own, so this assignment is what closes the
            // modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
