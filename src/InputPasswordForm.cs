/*
 * Password prompt whose PASSWORD returns the masked text box as typed; OK and Enter close it with
 * DialogResult.OK, and nothing here checks the value.
 */
using System;
using System.Windows.Forms;

namespace Yanma
{
    /// <summary>
    /// 暗号化メモのパスワード入力画面
    /// </summary>
    public partial class InputPasswordForm : Form
    {
        public string PASSWORD
        {
            get { return this.textPassword.Text; }
        }

        public InputPasswordForm()
        {
            InitializeComponent();
        }
    }
}
