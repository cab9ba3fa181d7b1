/*
 * Tests of the tree's file operations, driven through a real MainForm. Each test builds a memo
 * folder with MemoFixture, starts the form, selects nodes and sends keys through the form's
 * ProcessCmdKey, then checks both the disk and the tree nodes. Ui.Answer queues dialog answers and
 * must run before the key or drop that opens the dialog, because the dialog runs modally inside
 * that call. Ui.AllAnswered then checks and clears the queue. Events the tests cannot produce with
 * keys, such as label edits and drag and drop, are raised through Raise and Drop below.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>New folder, rename, delete, cut / copy / paste, drag and drop and refresh in the tree.</summary>
    public class TreeTests
    {
        /// <summary>Raises one of the tree's own events (OnAfterLabelEdit, OnDragDrop, ...).</summary>
        static void Raise(TreeView tree, string onEvent, object args)
        {
            // GetMethod on TreeView finds the protected OnX method, and Invoke dispatches
            // virtually, so any override in ChiTreeView runs. new[] { args } yields an object[]
            // because args is typed object. DoEvents lets work posted by the handlers finish
            // before the test asserts.
            typeof(TreeView).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new[] { args });
            Application.DoEvents();
        }

        /// <summary>Drags a node onto a target through the tree's DragOver and DragDrop (keyState 8 holds Ctrl).</summary>
        static void Drop(MemoFixture memo, string source, string target, int keyState)
        {
            ChiTreeNode nodeTarget = memo.Node(target);
            // The point sits 2 pixels inside the target's bounds and is converted to screen
            // coordinates, which is what DragEventArgs carries and what a hit test on the drop
            // position needs.
            Point over = memo.Tree.PointToScreen(new Point(nodeTarget.Bounds.X + 2, nodeTarget.Bounds.Y + 2));
            // The same DragEventArgs goes to both calls, so whatever Effect OnDragOver sets (it
            // starts at None) is what OnDragDrop sees.
            DragEventArgs drag = new DragEventArgs(new DataObject(memo.Node(source)), keyState, over.X, over.Y, DragDropEffects.All, DragDropEffects.None);
            Raise(memo.Tree, "OnDragOver", drag);
            Raise(memo.Tree, "OnDragDrop", drag);
        }

        [Fact]
        public void NewFolderTakesTheTypedNameAndRefusesAnExistingOne()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Start();
                memo.Select("a.txt");
                string offered = null;
                // The answer records the default name the dialog offers, then fills in "notes" and
                // clicks Accept. If no dialog opens, offered stays null and the check below fails.
                Ui.Answer(f => { offered = Ui.Find<TextBox>(f, "textFolderName").Text; Ui.Fill("textFolderName", "notes")(f); });

                memo.TreeKey(Keys.Control | Keys.O);

                Assert.True(Ui.AllAnswered());
                Assert.Equal(Properties.Resources.INPUT_FOLDERNAME_DIALOG_DEFAULT_FOLDER_NAME, offered);
                Assert.True(Directory.Exists(Path.Combine(memo.Memo, "notes")));
                Assert.Equal(ChiTreeNode.NodeType.Folder, memo.Node("notes").NODETYPE);

                List<string> texts = new List<string>();
                // Two answers in order: the name dialog, then the error message box. texts[0]
                // holds its title and text joined by a newline, so Contains looks for the resource
                // string inside it.
                Ui.Answer(Ui.Fill("textFolderName", "notes"), Ui.MessageBox(DialogResult.OK, texts));
                memo.TreeKey(Keys.Control | Keys.O);
                Assert.True(Ui.AllAnswered());
                Assert.Contains(Properties.Resources.MAIN_ERROR_MESSAGE_CREATE_SAME_FOLDER, texts[0]);
            }
        }

        [Fact]
        public void RenameMovesTheFileAndRefusesASiblingsName()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Write("b.txt", "b");
                memo.Start();
                ChiTreeNode node = memo.Select("a.txt");
                // F2 must open an editor on the label. EndEdit(true) cancels that real edit, and
                // the result of an edit is then raised directly through OnAfterLabelEdit.
                memo.TreeKey(Keys.F2);
                Assert.True(node.IsEditing);
                node.EndEdit(true);

                // The label comes without an extension, yet the file is expected to keep .txt and
                // become c.txt, with the node's FILEPATH updated to match.
                Raise(memo.Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(node, "c"));
                Assert.True(File.Exists(Path.Combine(memo.Memo, "c.txt")));
                Assert.Equal(Path.Combine(memo.Memo, "c.txt"), node.FILEPATH);

                List<string> texts = new List<string>();
                Ui.Answer(Ui.MessageBox(DialogResult.OK, texts));
                NodeLabelEditEventArgs clash = new NodeLabelEditEventArgs(node, "b");
                // "b" clashes with b.txt beside it: the handler is expected to show one message
                // box, set CancelEdit on these args and leave c.txt in place.
                Raise(memo.Tree, "OnAfterLabelEdit", clash);
                Assert.True(Ui.AllAnswered());
                Assert.True(clash.CancelEdit);
                Assert.True(File.Exists(Path.Combine(memo.Memo, "c.txt")));
                Assert.Contains(Properties.Resources.MAIN_ERROR_MESSAGE_RENAME_SAMENAME, texts[0]);
            }
        }

        [Fact]
        public void RenamingAFolderGivesEveryMemoUnderItTheNewPath()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("docs.1/inner.txt", "inner");
                memo.Start();
                // Selecting inner.txt first opens it in the editor, so the folder rename below
                // must carry the open memo's path along.
                memo.Select("docs.1/inner.txt");
                ChiTreeNode folder = memo.Select("docs.1");

                // A dot in a folder's name starts no extension.
                Raise(memo.Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(folder, "notes.2"));
                Assert.Equal("notes.2", folder.Text);

                // The node found under the new folder path must be the one the form still holds as
                // current. The caret is at the start of the text, so typing gives "edited inner",
                // and Ctrl+S writes it to the new path.
                Assert.Same(memo.Node("notes.2/inner.txt"), memo.Form.CURRENT_NODE);
                memo.Type("edited ");
                memo.EditorKey(Keys.Control | Keys.S);
                Assert.Equal("edited inner", File.ReadAllText(Path.Combine(memo.Memo, "notes.2", "inner.txt")));
                Assert.False(Directory.Exists(Path.Combine(memo.Memo, "docs.1")));
            }
        }

        [Fact]
        public void DeleteRemovesAFileOrAWholeFolderAfterConfirmation()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Write("sub/deep/b.txt", "b");
                memo.Start();

                memo.Select("a.txt");
                // Answering No to the confirmation must leave the file on disk.
                Ui.Answer(Ui.MessageBox(DialogResult.No));
                memo.TreeKey(Keys.Delete);
                Assert.True(File.Exists(Path.Combine(memo.Memo, "a.txt")));

                Ui.Answer(Ui.MessageBox(DialogResult.Yes));
                memo.TreeKey(Keys.Delete);
                Assert.False(File.Exists(Path.Combine(memo.Memo, "a.txt")));
                // Node returns null once no node matches the path, so this checks that the tree
                // dropped the node as well.
                Assert.Null(memo.Node("a.txt"));

                memo.Select("sub");
                // A folder with nested content needs only the one confirmation; AllAnswered would
                // be false if no dialog had used the queued Yes.
                Ui.Answer(Ui.MessageBox(DialogResult.Yes));
                memo.TreeKey(Keys.Delete);
                Assert.True(Ui.AllAnswered());
                Assert.False(Directory.Exists(Path.Combine(memo.Memo, "sub")));
                Assert.Null(memo.Node("sub"));
            }
        }

        [Fact]
        public void DeleteAndF2DoNothingOnTheRoot()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Start();
                ChiTreeNode root = memo.Select("");

                Ui.Answer(Ui.MessageBox(DialogResult.Yes));
                memo.TreeKey(Keys.Delete);
                // The queued Yes is never used because Delete on the root opens no dialog.
                // AllAnswered also clears it, so it cannot answer a later dialog.
                Assert.False(Ui.AllAnswered());
                Assert.True(File.Exists(Path.Combine(memo.Memo, "a.txt")));

                memo.TreeKey(Keys.F2);
                Assert.False(root.IsEditing);
            }
        }

        [Fact]
        public void CutCopyAndPasteMoveAndCopyWithNumberedNamesOnClashes()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Write("dir/x.txt", "x");
                memo.Write("to/a.txt", "old");
                memo.Start();

                memo.Select("a.txt");
                memo.TreeKey(Keys.Control | Keys.X);
                memo.Select("to/a.txt");
                // Pasting with a file selected is expected to land in that file's folder. a.txt is
                // taken there, so the moved file becomes a(1).txt, the number going before the
                // extension.
                memo.TreeKey(Keys.Control | Keys.V);
                Assert.False(File.Exists(Path.Combine(memo.Memo, "a.txt")));
                Assert.Equal("a", File.ReadAllText(Path.Combine(memo.Memo, "to", "a(1).txt")));
                Assert.Null(memo.Node("a.txt"));
                Assert.NotNull(memo.Node("to/a(1).txt"));

                memo.Select("dir");
                memo.TreeKey(Keys.Control | Keys.C);
                memo.Select("");
                // Copying dir to the root where dir exists yields dir(1), and the source stays in
                // place.
                memo.TreeKey(Keys.Control | Keys.V);
                Assert.Equal("x", File.ReadAllText(Path.Combine(memo.Memo, "dir(1)", "x.txt")));
                Assert.NotNull(memo.Node("dir(1)/x.txt"));
                Assert.True(File.Exists(Path.Combine(memo.Memo, "dir", "x.txt")));

                memo.Select("dir");
                memo.TreeKey(Keys.Control | Keys.C);
                // Escape after a copy must clear what was copied, so the paste into "to" creates
                // nothing.
                memo.TreeKey(Keys.Escape);
                memo.Select("to");
                memo.TreeKey(Keys.Control | Keys.V);
                Assert.False(Directory.Exists(Path.Combine(memo.Memo, "to", "dir")));
            }
        }

        [Fact]
        public void CutAndPasteOfTheOpenMemoOrItsFolderKeepsTheEditorOnTheMovedMemo()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("top.txt", "top");
                Directory.CreateDirectory(Path.Combine(memo.Memo, "box2"));
                Directory.CreateDirectory(Path.Combine(memo.Memo, "box3"));
                memo.Start();
                memo.Select("top.txt");
                memo.TreeKey(Keys.Control | Keys.X);
                memo.Select("box2");
                memo.TreeKey(Keys.Control | Keys.V);
                // The caret is at the start of the moved memo, so the text becomes "1 top". Saving
                // must write to box2/top.txt, which shows the editor followed the cut and paste.
                memo.Type("1 ");
                memo.EditorKey(Keys.Control | Keys.S);
                Assert.Equal("1 top", File.ReadAllText(Path.Combine(memo.Memo, "box2", "top.txt")));
                Assert.False(File.Exists(Path.Combine(memo.Memo, "top.txt")));

                memo.Select("box2");
                memo.TreeKey(Keys.Control | Keys.X);
                memo.Select("box3");
                memo.TreeKey(Keys.Control | Keys.V);
                memo.Type("2 ");
                memo.EditorKey(Keys.Control | Keys.S);
                // Moving the folder that holds the open memo must also move the editor's target:
                // both typed prefixes end up in box3/box2/top.txt.
                Assert.Equal("1 2 top", File.ReadAllText(Path.Combine(memo.Memo, "box3", "box2", "top.txt")));
                Assert.False(Directory.Exists(Path.Combine(memo.Memo, "box2")));
            }
        }

        [Fact]
        public void PastingAFolderIntoItselfOrBelowItIsRefused()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("box/sub/a.txt", "a");
                memo.Start();
                memo.Select("box");
                memo.TreeKey(Keys.Control | Keys.C);
                // Paste onto the copied folder itself and then onto its subfolder are both
                // refused; the listings below show box and box/sub unchanged.
                memo.TreeKey(Keys.Control | Keys.V);
                memo.Select("box/sub");
                memo.TreeKey(Keys.Control | Keys.V);
                Assert.Equal(new[] { "sub" }, Directory.GetFileSystemEntries(Path.Combine(memo.Memo, "box")).Select(Path.GetFileName));
                Assert.Equal(new[] { "a.txt" }, Directory.GetFileSystemEntries(Path.Combine(memo.Memo, "box", "sub")).Select(Path.GetFileName));

                memo.Select("");
                // The copy survives the refused pastes, so a paste on the root still works and
                // takes the name box(1) because box exists.
                memo.TreeKey(Keys.Control | Keys.V);
                Assert.True(File.Exists(Path.Combine(memo.Memo, "box(1)", "sub", "a.txt")));
            }
        }

        [Fact]
        public void DroppingANodeMovesItAndCtrlCopiesIt()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Write("b.txt", "b");
                Directory.CreateDirectory(Path.Combine(memo.Memo, "to"));
                memo.Start();
                // keyState 8 copies a.txt, so it stays at the root as well; keyState 0 moves
                // b.txt. The children of "to" are then listed by their text without extension.
                Drop(memo, "a.txt", "to", 8);
                Drop(memo, "b.txt", "to", 0);

                Assert.True(File.Exists(Path.Combine(memo.Memo, "a.txt")));
                Assert.True(File.Exists(Path.Combine(memo.Memo, "to", "a.txt")));
                Assert.True(File.Exists(Path.Combine(memo.Memo, "to", "b.txt")));
                Assert.False(File.Exists(Path.Combine(memo.Memo, "b.txt")));
                Assert.Equal(new[] { "a", "b" }, memo.Node("to").Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void DroppingTheOpenMemoOrItsFolderKeepsTheEditOnTheMovedMemo()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("top.txt", "top");
                Directory.CreateDirectory(Path.Combine(memo.Memo, "box2"));
                Directory.CreateDirectory(Path.Combine(memo.Memo, "box3"));
                memo.Start();
                memo.Select("top.txt");
                // The edit is typed but not saved. Dropping the open memo brings a message box
                // answered Yes, and the moved file is expected to contain the unsaved edit.
                memo.Type("1 ");
                Ui.Answer(Ui.MessageBox(DialogResult.Yes));
                Drop(memo, "top.txt", "box2", 0);
                Assert.True(Ui.AllAnswered());
                Assert.Equal("1 top", File.ReadAllText(Path.Combine(memo.Memo, "box2", "top.txt")));
                Assert.False(File.Exists(Path.Combine(memo.Memo, "top.txt")));

                // Moves the caret to the end, so " 2" is appended after "1 top".
                memo.Editor.SelectionStart = memo.Editor.TextLength;
                memo.Type(" 2");
                // No answer is queued, so no dialog is expected. One that did appear would be
                // cancelled after five seconds and recorded in Ui.Unexpected, failing the
                // fixture's Dispose.
                Drop(memo, "box2", "box3", 0);
                memo.EditorKey(Keys.Control | Keys.S);
                Assert.Equal("1 top 2", File.ReadAllText(Path.Combine(memo.Memo, "box3", "box2", "top.txt")));
                Assert.False(Directory.Exists(Path.Combine(memo.Memo, "box2")));
            }
        }

        [Fact]
        public void NodeMenuIsDisabledOnlyWhileNothingIsSelected()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Start();
                ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(memo.Form, "contextMenuStripNode");
                // OnOpening is protected; invoking it runs the menu's Opening handlers without
                // showing the menu, so Enabled can be read right after.
                MethodInfo opening = typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.Instance | BindingFlags.NonPublic);

                memo.Tree.SelectedNode = null;
                opening.Invoke(menu, new object[] { new System.ComponentModel.CancelEventArgs() });
                Assert.False(menu.Enabled);

                memo.Select("a.txt");
                opening.Invoke(menu, new object[] { new System.ComponentModel.CancelEventArgs() });
                Assert.True(menu.Enabled);
                Assert.True(Ui.Field<ToolStripItem>(memo.Form, "ToolStripMenuItem_Encrypt").Enabled);
            }
        }

        [Fact]
        public void RefreshReloadsAFolderFromDisk()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("sub/a.txt", "a");
                memo.Start();
                // These disk changes happen after the tree was loaded, so the tree is expected to
                // show them only after F5 on the folder: a.txt gone and new.txt shown as "new".
                File.Delete(Path.Combine(memo.Memo, "sub", "a.txt"));
                memo.Write("sub/new.txt", "n");

                memo.Select("sub");
                memo.TreeKey(Keys.F5);

                Assert.Equal(new[] { "new" }, memo.Node("sub").Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }
    }
}
