/*
 * Dialog that collects a search string, comparison options, the encrypted-file and file-name
 * switches, and a search direction. Each property reads or writes its control directly, with no
 * backing field. A caller therefore sets the properties before showing the dialog and reads them
 * once it closes with OK, which the search button returns and Enter triggers. Direction starts as
 * Next because that radio button is checked by default.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Yanma
{
    public partial class FileSearchForm : Form
    {
        #region public property
        /// <summary>
        /// Returns the combo box's edit text, so a typed string counts even when it is not one of
        /// the items; nothing here fills the item list.
        /// </summary>
        public string SearchString
        {
            get { return this.comboBoxSearch.Text; }
            set { this.comboBoxSearch.Text = value; }
        }

        public bool IgnoreCase
        {
            get { return this.checkBoxIgnoreCase.Checked; }
            set { this.checkBoxIgnoreCase.Checked = value; }
        }

        public bool IgnoneNonSpace
        {
            get { return this.checkBoxIgnoneNonSpace.Checked; }
            set { this.checkBoxIgnoneNonSpace.Checked = value; }
        }
        public bool IgnoneSymbols
        {
            get { return this.checkBoxIgnoneSymbols.Checked; }
            set { this.checkBoxIgnoneSymbols.Checked = value; }
        }

        public bool Kana
        {
            get { return this.checkBoxKana.Checked; }
            set { this.checkBoxKana.Checked = value; }
        }

        public bool IgnoreWidth
        {
            get { return this.checkBoxIgnoreWidth.Checked; }
            set { this.checkBoxIgnoreWidth.Checked = value; }
        }

        /// <summary>
        /// Builds the culture comparison flags from the check boxes. With none checked the result
        /// is CompareOptions.None, so matching is case, accent, symbol, kana and width sensitive.
        /// For example, checking IgnoreCase and IgnoreWidth gives IgnoreCase | IgnoreWidth.
        /// </summary>
        public CompareOptions CompareOptions
        {
            get
            {
                CompareOptions co = CompareOptions.None;
                if (checkBoxIgnoreCase.Checked)
                {
                    co |= CompareOptions.IgnoreCase;
                }
                if (checkBoxIgnoneNonSpace.Checked)
                {
                    co |= CompareOptions.IgnoreNonSpace;
                }
                if (checkBoxIgnoneSymbols.Checked)
                {
                    co |= CompareOptions.IgnoreSymbols;
                }
                if (checkBoxKana.Checked)
                {
                    co |= CompareOptions.IgnoreKanaType;
                }
                if (checkBoxIgnoreWidth.Checked)
                {
                    co |= CompareOptions.IgnoreWidth;
                }
                return co;
            }
        }

        public bool CryptFile
        {
            get { return this.checkBoxCryptFile.Checked; }
            set { this.checkBoxCryptFile.Checked = value; }
        }

        /// <summary>
        /// Like CryptFile, this is a plain flag kept outside CompareOptions, and the caller decides
        /// how to act on it.
        /// </summary>
        public bool FileName
        {
            get { return this.checkBoxFilename.Checked; }
            set { this.checkBoxFilename.Checked = value; }
        }
        public enum SearchDirection
        {
            Prev,
            Next
        }
        /// <summary>
        /// The getter looks only at radioPrev: it returns Prev when that button is checked and Next
        /// otherwise. The setter writes only radioPrev, so setting Next unchecks it without
        /// checking radioNext, yet the getter still reports Next.
        /// </summary>
        public SearchDirection Direction
        {
            get 
            {
                return radioPrev.Checked ? SearchDirection.Prev : SearchDirection.Next;
            }
            set 
            {
                radioPrev.Checked = (value == SearchDirection.Prev);
            }
        }
        #endregion

        public FileSearchForm()
        {
            InitializeComponent();
        }
        private void FileSearchForm_Load(object sender, EventArgs e)
        {
            // Focuses the search box as soon as the form loads, so the user can type at once.
            this.ActiveControl = comboBoxSearch;
        }
    }
}
