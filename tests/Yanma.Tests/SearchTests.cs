/*
 * Checks the tree-wide memo search and the editor's text search through the main window, and how
 * both search dialogs turn their options into CompareOptions. Memos builds a fixed memo folder
 * with plain and encrypted matches. Search and TextSearch return handlers that fill their dialog
 * and press its accept button, which Ui.Answer runs when the dialog opens. After Ctrl+F, F3 and
 * Shift+F3 step forward and back through the results and wrap at either end. FindNodeTree is also
 * called directly, and its matches are added as child nodes of an empty ChiTreeNode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Yanma.Crypt;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>Finding memos in the tree and text in the editor.</summary>
    public class SearchTests
    {
        /// <summary>
        /// a.txt and b.txt contain "apple" ignoring case, and sub/apple.txt matches only by its
        /// name. d.txt never matches, and c.chi matches only once decrypted. The caller disposes
        /// the returned fixture.
        /// </summary>
        static MemoFixture Memos()
        {
            MemoFixture memo = new MemoFixture();
            memo.Write("a.txt", "an apple");
            memo.Write("sub/b.txt", "Apple pie");
            memo.Write("sub/apple.txt", "no fruit here");
            memo.Write("d.txt", "nothing");
            CryptTests.WriteCrypt(memo, "sub/c.chi", Encoding.UTF8.GetBytes("apple secret"));
            return memo;
        }

        /// <summary>
        /// Ignoring case lets "Apple pie" match. FileName is false, so names are not searched.
        /// </summary>
        static Action<Form> Search(string text, bool cryptFile = false)
        {
            return f =>
            {
                FileSearchForm search = (FileSearchForm)f;
                search.SearchString = text;
                search.IgnoreCase = true;
                search.CryptFile = cryptFile;
                search.FileName = false;
                search.Direction = FileSearchForm.SearchDirection.Next;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        [Fact]
        public void FindMemosStepsThroughMatchesWithWrapAround()
        {
            using (MemoFixture memo = Memos())
            {
                memo.Start();
                memo.Select("");
                // The second answer fills the password dialog that reading the encrypted memo
                // brings up.
                Ui.Answer(Search("apple", true), Ui.Fill("textPassword", "pw"));

                memo.TreeKey(Keys.Control | Keys.F);
                Assert.True(Ui.AllAnswered());
                // Matches come in tree order (the folder's listing order on disk).
                List<string> matches = InTreeOrder(memo.Tree.Root, "a", "b", "c");
                Assert.Equal(matches[0], memo.Tree.SelectedNode.Text);

                memo.TreeKey(Keys.F3);
                Assert.Equal(matches[1], memo.Tree.SelectedNode.Text);
                memo.TreeKey(Keys.F3);
                Assert.Equal(matches[2], memo.Tree.SelectedNode.Text);
                // A third F3 wraps back to the first match, and Shift+F3 from the first wraps to
                // the last.
                memo.TreeKey(Keys.F3);
                Assert.Equal(matches[0], memo.Tree.SelectedNode.Text);
                memo.TreeKey(Keys.Shift | Keys.F3);
                Assert.Equal(matches[2], memo.Tree.SelectedNode.Text);

                List<string> texts = new List<string>();
                // "banana" is in no memo, so the not-found message box appears.
                Ui.Answer(Search("banana"), Ui.MessageBox(DialogResult.OK, texts));
                memo.TreeKey(Keys.Control | Keys.F);
                Assert.True(Ui.AllAnswered());
                Assert.Contains(Properties.Resources.SEARCH_TEXT_NOT_FOUND, texts[0]);
            }
        }

        [Fact]
        public void FindMatchesFileNamesAndEncryptedMemosOnlyWhenAsked()
        {
            using (MemoFixture memo = Memos())
            {
                memo.Start();
                // Uses the form's own search dialog object as the condition, without showing it.
                FileSearchForm condition = memo.Form.fileSearchForm;
                condition.SearchString = "apple";
                condition.IgnoreCase = false;

                ChiTreeNode found = new ChiTreeNode();
                // Case-sensitive "apple" matches only "an apple". b has "Apple", and c is skipped
                // because CryptFile is off.
                memo.Form.FindNodeTree(condition, found, memo.Tree.Root);
                Assert.Equal(new List<string> { "a" }, Texts(found));

                condition.FileName = true;
                condition.CryptFile = true;
                // The password is set directly, so decrypting c.chi raises no prompt.
                Ui.Field<CryptManagerDesktop>(memo.Form, "crypt").SetPassword("pw");
                found = new ChiTreeNode();
                memo.Form.FindNodeTree(condition, found, memo.Tree.Root);
                // With FileName on, the memo named apple matches by name, while b still fails on
                // case.
                Assert.Equal(InTreeOrder(memo.Tree.Root, "a", "apple", "c"), Texts(found));

                // A memo deleted outside the program is skipped.
                File.Delete(Path.Combine(memo.Memo, "a.txt"));
                found = new ChiTreeNode();
                memo.Form.FindNodeTree(condition, found, memo.Tree.Root);
                Assert.Equal(InTreeOrder(memo.Tree.Root, "apple", "c"), Texts(found));
            }
        }

        /// <summary>
        /// Lists only the direct children's texts, the form in which FindNodeTree returns its
        /// matches.
        /// </summary>
        static List<string> Texts(TreeNode parent)
        {
            List<string> texts = new List<string>();
            foreach (TreeNode node in parent.Nodes) texts.Add(node.Text);
            return texts;
        }

        /// <summary>
        /// Walks depth first, each node before its children, keeping only the given names. This
        /// yields the order the search visits them.
        /// </summary>
        static List<string> InTreeOrder(TreeNode parent, params string[] names)
        {
            List<string> found = new List<string>();
            foreach (TreeNode node in parent.Nodes)
            {
                if (Array.IndexOf(names, node.Text) >= 0) found.Add(node.Text);
                found.AddRange(InTreeOrder(node, names));
            }
            return found;
        }

        static Action<Form> TextSearch(string text)
        {
            return f =>
            {
                SearchForm search = (SearchForm)f;
                search.SearchString = text;
                search.Direction = SearchForm.SearchDirection.Next;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        [Fact]
        public void FindTextInTheEditorStepsBothWaysWithWrapAround()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "one two one two");
                memo.Start();
                memo.Select("a.txt");
                memo.Editor.Select(0, 0);
                Ui.Answer(TextSearch("two"));

                memo.EditorKey(Keys.Control | Keys.F);
                Assert.True(Ui.AllAnswered());
                // In "one two one two", the first "two" starts at 4 with length 3, and the second
                // at 12.
                Assert.Equal(4, memo.Editor.SelectionStart);
                Assert.Equal(3, memo.Editor.SelectionLength);

                memo.EditorKey(Keys.F3);
                Assert.Equal(12, memo.Editor.SelectionStart);
                memo.EditorKey(Keys.F3);
                // Forward past the last match wraps to 4. Shift+F3 below goes back and wraps the
                // other way.
                Assert.Equal(4, memo.Editor.SelectionStart);
                memo.EditorKey(Keys.Shift | Keys.F3);
                Assert.Equal(12, memo.Editor.SelectionStart);
                memo.EditorKey(Keys.Shift | Keys.F3);
                Assert.Equal(4, memo.Editor.SelectionStart);

                List<string> texts = new List<string>();
                Ui.Answer(TextSearch("three"), Ui.MessageBox(DialogResult.OK, texts));
                memo.EditorKey(Keys.Control | Keys.F);
                Assert.True(Ui.AllAnswered());
                Assert.Contains(Properties.Resources.SEARCH_TEXT_NOT_FOUND, texts[0]);
            }
        }

        [Fact]
        public void SearchOptionsBecomeCompareOptions()
        {
            FileSearchForm files = new FileSearchForm();
            SearchForm text = new SearchForm();
            // With no box checked, both dialogs give None.
            Assert.Equal(CompareOptions.None, files.CompareOptions);
            Assert.Equal(CompareOptions.None, text.CompareOptions);

            files.IgnoreCase = text.IgnoreCase = true;
            files.IgnoneNonSpace = text.IgnoneNonSpace = true;
            files.IgnoneSymbols = text.IgnoneSymbols = true;
            files.Kana = text.Kana = true;
            files.IgnoreWidth = text.IgnoreWidth = true;

            // Each box adds one flag, with Kana mapping to IgnoreKanaType.
            CompareOptions all = CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.IgnoreSymbols | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;
            Assert.Equal(all, files.CompareOptions);
            Assert.Equal(all, text.CompareOptions);
            files.Dispose();
            text.Dispose();
        }
    }
}
