/*
 * Exercises memo editing in the main window through MemoFixture. It covers opening plain memos
 * with their detected text code, naming new memos from their first line, saving, the
 * unsaved-changes prompt, the recent files menu and reopening the last memo at start. Each test
 * writes files into the fixture's memo folder and changes Settings.Instance before memo.Start so
 * the form picks them up. It then drives the tree and editor with keys or menu clicks. Message
 * boxes are answered in advance with Ui.Answer, and Ui.AllAnswered checks that every queued answer
 * was used.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>Opening, writing and saving plain memos; the recent files; reopening the last memo.</summary>
    public class MemoTests
    {
        /// <summary>
        /// Code page 932 is Shift_JIS. It builds both the input bytes and the bytes a save is
        /// expected to write.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding(932);

        [Fact]
        public void SelectingAPlainMemoShowsItsTextAndDetectedCode()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                // The text is stored as Shift_JIS bytes with a CR+LF break. Reading it back as two
                // clean lines and the label "SJIS" shows the code was detected.
                memo.Write("sjis.txt", Sjis.GetBytes("日本語\r\nテキスト"));
                memo.Write("gone.txt", "gone");
                // gone.txt exists at Start, so it gets a tree node. Deleting its file later tests
                // opening a node whose file is gone.
                memo.Start();

                ChiTreeNode node = memo.Select("sjis.txt");

                Assert.Equal(new[] { "日本語", "テキスト" }, memo.Editor.Lines);
                Assert.Equal("SJIS", Ui.Field<Label>(memo.Form, "labelTextCode").Text);
                Assert.Same(node, memo.Form.CURRENT_NODE);
                Assert.Equal(MainForm.FileEditMode.Edit, memo.Form.EDIT_MODE);

                // A memo deleted outside the program is not opened: an error, and an empty editor.
                File.Delete(Path.Combine(memo.Memo, "gone.txt"));
                // texts collects the message box text so the shown message can be checked.
                List<string> texts = new List<string>();
                Ui.Answer(Ui.MessageBox(DialogResult.OK, texts));
                memo.Select("gone.txt");
                Assert.True(Ui.AllAnswered());
                Assert.Contains(Properties.Resources.MAIL_ERROR_MESSAGE_FILEOPNE_FAILED, texts[0]);
                Assert.Equal("", memo.Editor.Text);
                Assert.Null(memo.Form.CURRENT_NODE);
            }
        }

        [Fact]
        public void NewMemoIsSavedUnderItsFirstLineWithTheConfiguredCodeAndLineEnding()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                Directory.CreateDirectory(Path.Combine(memo.Memo, "sub"));
                // Set before Start. The byte check below shows the CR+LF typed in the editor saved
                // as LF and encoded in code page 932.
                Settings.Instance.CodePage = 932;
                Settings.Instance.ReturnCode = "LF";
                memo.Start();
                memo.Select("sub");

                // Ctrl+N on the tree while "sub" is selected starts a new memo in that folder.
                memo.TreeKey(Keys.Control | Keys.N);
                Assert.Equal(MainForm.FileEditMode.New, memo.Form.EDIT_MODE);
                memo.Type("買い物\r\n牛乳");
                memo.EditorKey(Keys.Control | Keys.S);

                // The file name is the first typed line, "買い物", with ".txt" added.
                string path = Path.Combine(memo.Memo, "sub", "買い物.txt");
                Assert.Equal(Sjis.GetBytes("買い物\n牛乳"), File.ReadAllBytes(path));
                Assert.Same(memo.Node("sub/買い物.txt"), memo.Form.CURRENT_NODE);
                Assert.Equal(MainForm.FileEditMode.Edit, memo.Form.EDIT_MODE);
                // The save appends the new path as the last entry of the recent files list.
                Assert.Equal(path, Settings.Instance.SaveFiles.Last());
            }
        }

        [Fact]
        public void NewMemoNamesFallBackToTheDefaultAndAvoidClashes()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Start();
                // The first text has an empty first line and the second a first line of spaces
                // only, so both fall back to the default name. The second therefore finds the
                // default taken and gets "(1)".
                foreach (string text in new[] { "\r\nfirst", "  \r\nsecond", "2026/12/13 plan" })
                {
                    // The same empty path before each memo puts all three in one folder, which the
                    // checks on memo.Memo rely on.
                    memo.Select("");
                    Ui.Click(memo.Form, "MenuItem_NewFile");
                    memo.Type(text);
                    Ui.Click(memo.Form, "ToolStripMenuItem_Save");
                }

                string name = Properties.Resources.MAIN_SAVE_FILENAME_DEFAULT;
                Assert.True(File.Exists(Path.Combine(memo.Memo, name + ".txt")));
                Assert.True(File.Exists(Path.Combine(memo.Memo, name + "(1).txt")));
                // A slash, which a file name cannot hold, becomes _ in the memo folder.
                Assert.True(File.Exists(Path.Combine(memo.Memo, "2026_12_13 plan.txt")));
            }
        }

        [Fact]
        public void EditedMemoIsSavedAndLeavingItUnsavedAsks()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string a = memo.Write("a.txt", "first");
                memo.Write("b.txt", "other");
                memo.Start();
                memo.Select("a.txt");
                // The caret is moved to the end so the typed text is appended, giving "first
                // saved".
                memo.Editor.SelectionStart = memo.Editor.TextLength;

                memo.Type(" saved");
                memo.EditorKey(Keys.Control | Keys.S);
                Assert.Equal("first saved", File.ReadAllText(a));

                // This edit stays unsaved, so switching memos raises the modified prompt.
                // Answering Yes saves "first saved asked" before b.txt opens.
                memo.Type(" asked");
                List<string> texts = new List<string>();
                Ui.Answer(Ui.MessageBox(DialogResult.Yes, texts));
                memo.Select("b.txt");

                Assert.True(Ui.AllAnswered());
                Assert.Contains(Properties.Resources.MAIN_CONFIRM_MESSAGE_IS_MODIFIED, texts[0]);
                Assert.Equal("first saved asked", File.ReadAllText(a));
                Assert.Equal("other", memo.Editor.Text);
            }
        }

        [Fact]
        public void CancellingTheSavePromptKeepsTheMemoAndNoDiscardsTheEdit()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string a = memo.Write("a.txt", "first");
                memo.Write("b.txt", "other");
                memo.Start();
                ChiTreeNode nodeA = memo.Select("a.txt");
                // The caret is at the start after opening, so the text lands before "first": "edit
                // first".
                memo.Type("edit ");

                // Cancel keeps memo a selected with its edit still in the editor. No, below,
                // switches memos and leaves the file unsaved.
                Ui.Answer(Ui.MessageBox(DialogResult.Cancel));
                memo.Select("b.txt");
                Assert.True(Ui.AllAnswered());
                Assert.Same(nodeA, memo.Tree.SelectedNode);
                Assert.Equal("edit first", memo.Editor.Text);

                Ui.Answer(Ui.MessageBox(DialogResult.No));
                memo.Select("b.txt");
                Assert.True(Ui.AllAnswered());
                Assert.Equal("other", memo.Editor.Text);
                Assert.Equal("first", File.ReadAllText(a));
            }
        }

        [Fact]
        public void RecentFilesSelectTheirMemoAndCanBeCleared()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string a = memo.Write("a.txt", "a");
                memo.Write("b.txt", "b");
                // Added before Start so the File menu is built with it. The menu items are keyed
                // by full path, as the DropDownItems[a] lookup shows.
                Settings.Instance.SaveFiles.Add(a);
                memo.Start();
                memo.Select("b.txt");
                ToolStripMenuItem file = Ui.Field<ToolStripMenuItem>(memo.Form, "MenuItem_File");

                file.DropDownItems[a].PerformClick();
                // Processes pending window messages so work posted by the click runs before the
                // checks.
                Application.DoEvents();
                Assert.Same(memo.Node("a.txt"), memo.Tree.SelectedNode);
                Assert.Equal("a", memo.Editor.Text);

                file.DropDownItems["MenuItem_ClearHistory"].PerformClick();
                // Clearing empties both the settings list and the matching menu items.
                Assert.Empty(Settings.Instance.SaveFiles);
                Assert.False(file.DropDownItems.ContainsKey(a));
            }
        }

        [Fact]
        public void TheLastMemoIsReopenedAtStartWhenSet()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string b = memo.Write("sub/b.txt", "last one");
                // Both the flag and the path are set so the memo is reopened at start.
                Settings.Instance.SaveLastFile = true;
                Settings.Instance.LastFilePath = b;

                memo.Start();

                Assert.Same(memo.Node("sub/b.txt"), memo.Tree.SelectedNode);
                Assert.Equal("last one", memo.Editor.Text);
            }
        }
    }
}
