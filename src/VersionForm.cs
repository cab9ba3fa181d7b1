/*
 * About box that fills its two labels at runtime from the application's product name and version;
 * OK, Enter and Esc all close it with OK.
 */
using System;
using System.Windows.Forms;

namespace Yanma
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class VersionForm : Form
    {
        public VersionForm()
        {
            InitializeComponent();
            this.labelProductName.Text = Application.ProductName;
            this.labelVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
