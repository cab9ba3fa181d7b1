/*
 * Checks that settings survive a round trip through the XML file. These are the ones entered in
 * the settings dialog, plus the window bounds and search options the main window writes on close.
 * Each test clears Settings.Instance and calls Settings.LoadFromXmlFile to read back what was
 * saved. The last test checks the recent files list on a bare Settings object.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>The settings dialog, the XML file and what the main window writes back on exit.</summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsDialogSavesEverySettingAndAChangedFolderRebuildsTheTree()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string other = Path.Combine(memo.Root, "other");
                Directory.CreateDirectory(other);
                File.WriteAllText(Path.Combine(other, "x.txt"), "x");
                memo.Start();
                Ui.Answer(f =>
                {
                    Ui.Find<TextBox>(f, "textMemoFolder").Text = other;
                    // Index 1 in the code list is expected to save as code page 932, as asserted
                    // below.
                    Ui.Find<ComboBox>(f, "comboCodePage").SelectedIndex = 1;
                    Ui.Find<ComboBox>(f, "comboReturnCode").SelectedItem = "LF";
                    Ui.Find<TextBox>(f, "textEditorFont").Text = "DejaVu Sans, 12pt";
                    Ui.Find<TextBox>(f, "textTreeFont").Text = "DejaVu Sans, 10pt";
                    Ui.Find<NumericUpDown>(f, "numPasswordKeeping").Value = 60;
                    Ui.Find<TextBox>(f, "textApp1").Text = "/bin/app1";
                    Ui.Find<TextBox>(f, "textApp2").Text = "/bin/app2";
                    // Every box is checked, so one assertion covers all six flags.
                    // checkAssociation is saved as RunAssociation.
                    foreach (string box in new[] { "checkAssociation", "checkBoxViewEnterMark", "checkBoxViewTabMark", "checkBoxViewEoFMark", "checkBoxFastBoot", "checkBoxSaveLastFile" })
                    {
                        Ui.Find<CheckBox>(f, box).Checked = true;
                    }
                    ((Button)f.AcceptButton).PerformClick();
                });

                Ui.Click(memo.Form, "MenuItem_Setup");

                Assert.True(Ui.AllAnswered());
                // The root is rebuilt from the new folder, taking its name and its file x, and the
                // editor font applies at once.
                Assert.Equal("other", memo.Tree.Root.Text);
                Assert.Equal("x", memo.Tree.Root.Nodes[0].Text);
                Assert.Equal(12f, memo.Editor.Font.Size);

                // Clearing the instance makes the values come from the file, not from memory.
                Settings.Instance = null;
                Settings.LoadFromXmlFile();
                Settings saved = Settings.Instance;
                Assert.Equal(other, saved.BasePath);
                Assert.Equal(932, saved.CodePage);
                Assert.Equal("LF", saved.ReturnCode);
                Assert.Equal("DejaVu Sans, 12pt", saved.EditorFont);
                Assert.Equal("DejaVu Sans, 10pt", saved.TreeFont);
                // Decimal, matching the NumericUpDown value it came from.
                Assert.Equal(60m, saved.PasswordKeepingTime);
                Assert.Equal("/bin/app1", saved.App1);
                Assert.Equal("/bin/app2", saved.App2);
                Assert.True(saved.RunAssociation && saved.ViewEnterMark && saved.ViewTabMark && saved.ViewEoFMark && saved.FastBoot && saved.SaveLastFile);
            }
        }

        [Fact]
        public void ExitWritesTheWindowBoundsAndBothSearchDialogsOptions()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Start();
                memo.Form.DesktopBounds = new Rectangle(50, 60, 700, 500);
                memo.Form.fileSearchForm.Kana = true;
                memo.Form.fileSearchForm.CryptFile = true;
                memo.Form.fileSearchForm.Direction = FileSearchForm.SearchDirection.Next;
                memo.Form.searchForm.IgnoreWidth = true;

                // Closing the form is what writes the settings file read below.
                memo.Form.Close();

                Settings.Instance = null;
                Settings.LoadFromXmlFile();
                Settings saved = Settings.Instance;
                Assert.Equal(700, saved.Width);
                Assert.Equal(500, saved.Height);
                Assert.True(saved.FilesearchKana);
                Assert.True(saved.FilesearchCryptfile);
                Assert.Equal((int)FileSearchForm.SearchDirection.Next, saved.FilesearchDirection);
                Assert.True(saved.TextsearchIgnoreWidth);
                // Kana was set only on the file search dialog, so the text search setting stays
                // false.
                Assert.False(saved.TextsearchKana);
            }
        }

        [Fact]
        public void RecentFilesMoveTheReopenedOneToTheEndAndKeepTen()
        {
            Settings settings = new Settings();
            // Eleven adds, f0 to f10, against a cap of ten drop the oldest, so f0 goes and f1
            // comes first.
            for (int i = 0; i < 11; i++) settings.AddSaveFile("f" + i);
            Assert.Equal(10, settings.SaveFiles.Count);
            Assert.Equal("f1", settings.SaveFiles[0]);

            // Re-adding f5 moves it to the end rather than adding a copy. The count stays ten and
            // f1 stays first.
            settings.AddSaveFile("f5");
            Assert.Equal(10, settings.SaveFiles.Count);
            Assert.Equal("f5", settings.SaveFiles[9]);
            Assert.Equal("f1", settings.SaveFiles[0]);
        }
    }
}
