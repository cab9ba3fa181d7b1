/*
 * Calls the helpers directly, without starting the main window. It covers CodeText's encoding
 * detection, TextUtil's line-ending change, FileUtil's free-name and deep-copy helpers,
 * ChiTreeNode.IsDrop and ChiTreeView.CreateNewFileNode. Each case builds its input in memory or in
 * a fresh temporary folder and checks the result.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>The rules the jobs rest on: text codes, line endings, free names, drops, node types.</summary>
    public class RuleTests
    {
        /// <summary>
        /// The marks are for UTF-8, UTF-16 little and big endian, and UTF-32 little and big endian.
        /// "fffe0000" begins with the UTF-16 little-endian mark, so passing needs the four-byte
        /// mark to win over the two-byte one.
        /// </summary>
        [Theory]
        [InlineData("efbbbf", 65001)]
        [InlineData("fffe", 1200)]
        [InlineData("feff", 1201)]
        [InlineData("fffe0000", 12000)]
        [InlineData("0000feff", 12001)]
        public void ByteOrderMarksPickTheEncodingAndAreStripped(string bomHex, int codePage)
        {
            Encoding encoding = Encoding.GetEncoding(codePage);
            byte[] bom = new byte[bomHex.Length / 2];
            // Two hex digits per byte: "efbbbf" becomes 0xEF, 0xBB, 0xBF.
            for (int i = 0; i < bom.Length; i++) bom[i] = Convert.ToByte(bomHex.Substring(i * 2, 2), 16);
            byte[] body = encoding.GetBytes("メモ");
            byte[] data = new byte[bom.Length + body.Length];
            bom.CopyTo(data, 0);
            body.CopyTo(data, bom.Length);

            CodeText.EncodeText text = CodeText.ReadTextAuto(data);

            Assert.Equal("メモ", text.Text);
            // For marked text the code is the encoding's EncodingName. Unmarked text, in the next
            // test, gets short names such as "SJIS".
            Assert.Equal(encoding.EncodingName, text.Code);
        }

        [Theory]
        [InlineData(932, "SJIS")]
        [InlineData(51932, "EUC")]
        [InlineData(50220, "JIS")]
        [InlineData(65001, "UTF8N")]
        public void TextWithoutAMarkIsReadInTheCodeThatFitsIt(int codePage, string code)
        {
            string memo = "日本語のメモです。漢字とカタカナ";
            // No mark is written, so detection rests on the bytes alone: 932 Shift_JIS, 51932
            // EUC-JP, 50220 ISO-2022-JP, 65001 UTF-8 without a mark.
            CodeText.EncodeText text = CodeText.ReadTextAuto(Encoding.GetEncoding(codePage).GetBytes(memo));

            Assert.Equal(memo, text.Text);
            Assert.Equal(code, text.Code);
        }

        [Theory]
        [InlineData("LF", "a\nb\nc\nd")]
        [InlineData("CR", "a\rb\rc\rd")]
        [InlineData("CR+LF", "a\r\nb\r\nc\r\nd")]
        public void LineEndingsAreAllChangedToTheConfiguredOne(string returnCode, string expected)
        {
            // The input mixes CR+LF, LF and CR, and each becomes the configured ending. CR+LF
            // counts as one break: with "LF", "a\r\nb\nc\rd" becomes "a\nb\nc\nd".
            Assert.Equal(expected, TextUtil.ChangeReturnCode("a\r\nb\nc\rd", returnCode));
        }

        [Fact]
        public void FreeNamesCountUpAndFolderCopiesAreDeep()
        {
            // A GUID name gives each run its own folder, removed with all its contents in the
            // finally block.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(Path.Combine(dir, "f", "deep"));
                File.WriteAllText(Path.Combine(dir, "f", "deep", "m.txt"), "m");
                File.WriteAllText(Path.Combine(dir, "m.txt"), "");
                File.WriteAllText(Path.Combine(dir, "m(1).txt"), "");
                Directory.CreateDirectory(Path.Combine(dir, "f(1)"));

                // m.txt and m(1).txt exist, so the count goes up to m(2).txt. A free name such as
                // n.txt comes back unchanged.
                Assert.Equal(Path.Combine(dir, "m(2).txt"), FileUtil.GetNewFileName(Path.Combine(dir, "m.txt")));
                Assert.Equal(Path.Combine(dir, "n.txt"), FileUtil.GetNewFileName(Path.Combine(dir, "n.txt")));
                // f and f(1) both exist, so the next free folder name is f(2).
                Assert.Equal(Path.Combine(dir, "f(2)"), FileUtil.GetNewFolderName(Path.Combine(dir, "f")));

                FileUtil.DirectoryCopy(Path.Combine(dir, "f"), Path.Combine(dir, "g"));
                // The file two levels down must arrive, so the copy recurses into subfolders.
                Assert.Equal("m", File.ReadAllText(Path.Combine(dir, "g", "deep", "m.txt")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Builds a folder node and, when a parent is given, adds it as that parent's child.
        /// </summary>
        static ChiTreeNode Folder(string name, ChiTreeNode parent = null)
        {
            ChiTreeNode node = new ChiTreeNode();
            node.Text = name;
            node.NODETYPE = ChiTreeNode.NodeType.Folder;
            if (parent != null) parent.Nodes.Add(node);
            return node;
        }

        [Fact]
        public void ANodeDropsOnlyOnAnotherFolderOutsideItself()
        {
            ChiTreeNode root = Folder("root");
            ChiTreeNode a = Folder("a", root);
            ChiTreeNode b = Folder("b", root);
            ChiTreeNode aChild = Folder("a1", a);
            ChiTreeNode file = Folder("file", b);
            // Built as a folder and then switched, so that this node is a file node.
            file.NODETYPE = ChiTreeNode.NodeType.File;

            Assert.True(ChiTreeNode.IsDrop(a, b));
            Assert.True(ChiTreeNode.IsDrop(file, a));
            // Refused: no target, the root onto its own child, a node onto itself, a folder onto a
            // file node, a child onto its own parent, and a folder onto its own child.
            Assert.False(ChiTreeNode.IsDrop(a, null));
            Assert.False(ChiTreeNode.IsDrop(root, a));
            Assert.False(ChiTreeNode.IsDrop(a, a));
            Assert.False(ChiTreeNode.IsDrop(a, file));
            Assert.False(ChiTreeNode.IsDrop(aChild, a));
            Assert.False(ChiTreeNode.IsDrop(a, aChild));
        }

        [Fact]
        public void OnlyPlainAndEncryptedMemosBecomeFileNodes()
        {
            ChiTreeView tree = new ChiTreeView();
            ChiTreeNode parent = Folder("p");

            ChiTreeNode plain = tree.CreateNewFileNode("/m/a.txt", parent);
            ChiTreeNode crypt = tree.CreateNewFileNode("/m/b.chi", parent);

            Assert.Equal(ChiTreeNode.FileType.Plain, plain.FILETYPE);
            Assert.Equal(1, plain.ImageIndex);
            // The node text is the file name without its extension.
            Assert.Equal("a", plain.Text);
            Assert.Equal(ChiTreeNode.FileType.Crypt, crypt.FILETYPE);
            Assert.Equal(2, crypt.ImageIndex);
            // A .doc path gives null and adds nothing, so the parent holds only the two memo
            // nodes.
            Assert.Null(tree.CreateNewFileNode("/m/c.doc", parent));
            Assert.Equal(2, parent.Nodes.Count);
            tree.Dispose();
        }
    }
}
