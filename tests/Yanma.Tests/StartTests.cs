/*
 * Checks MainForm at start: it builds the tree from the memo folder and restores the window size,
 * or warns and builds no tree when no memo folder is set.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Yanma.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheTreeFromTheMemoFolderAndRestoresTheWindow()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("a.txt", "a");
                memo.Write("sub/b.chi", new byte[] { 1 });
                memo.Write("sub/deeper/c.txt", "c");
                // Neither .txt nor .chi, so it gets no node.
                memo.Write("other.dat", "x");
                // The default start shows the progress dialog that walks the folder on a thread.
                Settings.Instance.FastBoot = false;
                // Set before Start. Only the size is checked below.
                Settings.Instance.X = 40;
                Settings.Instance.Y = 30;
                Settings.Instance.Width = 640;
                Settings.Instance.Height = 480;

                memo.Start();

                ChiTreeNode root = memo.Tree.Root;
                Assert.Equal("memo", root.Text);
                // Folders come before memos at each level, sub before a and deeper before b, and
                // memo names lose their extension.
                Assert.Equal(new[] { "sub", "a" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                ChiTreeNode sub = memo.Node("sub");
                Assert.Equal(new[] { "deeper", "b" }, sub.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(ChiTreeNode.FileType.Crypt, memo.Node("sub/b.chi").FILETYPE);
                Assert.Equal(2, memo.Node("sub/b.chi").ImageIndex);
                Assert.NotNull(memo.Node("sub/deeper/c.txt"));
                Assert.Null(memo.Node("other.dat"));
                Assert.Equal(new Size(640, 480), memo.Form.DesktopBounds.Size);
                // With no memo opened at start, the editor is in New mode.
                Assert.Equal(MainForm.FileEditMode.New, memo.Form.EDIT_MODE);
            }
        }

        [Fact]
        public void StartWithoutAMemoFolderWarns()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                // An empty memo folder gives the warning, no tree and mode None.
                Settings.Instance.BasePath = "";
                List<string> texts = new List<string>();
                Ui.Answer(Ui.MessageBox(DialogResult.OK, texts));

                memo.Start();

                Assert.True(Ui.AllAnswered());
                Assert.Contains(Properties.Resources.MAIN_WARNING_MESSAGE_ROOTFOLDER, texts[0]);
                Assert.Null(memo.Tree.Root);
                Assert.Equal(MainForm.FileEditMode.None, memo.Form.EDIT_MODE);
            }
        }
    }
}
