/*
 * WinForms tree view whose first top-level node is the Root, with factory methods that build
 * ChiTreeNode entries for folders and for .txt or .chi files and attach them under a given parent.
 * File nodes get their type and icon from the extension table in FileTypeExt. Every created node
 * shares the view's context menu. Right-clicking selects the node under the cursor, so menu
 * handlers can read SelectedNode.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Yanma
{
    internal static class FileTypeExt
    {
        public static string Extension(this ChiTreeNode.FileType filetype)
        {
            string[] list = {
                ".txt",
                ".chi"
            };
            // Casts the enum to an index, so the array order must follow the FileType values: 0
            // gives .txt and 1 gives .chi.
            return list[(int)filetype];
        }
    }

    public class ChiTreeView : TreeView
    {
        public ChiTreeNode Root
        {
            get
            {
                if (this.Nodes.Count > 0)
                {
                    // Only the first top-level node counts; an empty view yields null.
                    return (ChiTreeNode)this.Nodes[0];
                }
                return null;
            }
            set
            {
                // Setting replaces every top-level node, and null leaves the view empty.
                this.Nodes.Clear();
                if (value != null)
                    this.Nodes.Add(value);
            }
        }

        public ChiTreeView()
        {
            MouseDown += new MouseEventHandler(this.treeView_MouseDown);
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click does not move the TreeView selection by itself. GetNodeAt gives
                // null over empty space, which clears the selection.
                SelectedNode = GetNodeAt(e.X, e.Y);
            }
        }

        // TreeNodeへの登録（ファイル指定）
        public ChiTreeNode CreateNewFileNode(string strFileName, ChiTreeNode nodeParent)
        {
            ChiTreeNode node = new ChiTreeNode();
            node.NODETYPE = ChiTreeNode.NodeType.File;

            node.FILEPATH = strFileName;

            // Keyにはフルパスを指定
            node.Name = strFileName;

            // 拡張子取得
            FileInfo fileInfo = new FileInfo(strFileName);

            // Icon indices used here are 0 for folders, 1 for plain files and 2 for encrypted
            // files. The extension test is exact and case-sensitive: a file named Notes.TXT fails
            // both tests and yields null without adding a node.
            int imgIndex = 0;

            // ファイル指定
            if (fileInfo.Extension.Equals(ChiTreeNode.FileType.Plain.Extension()))
            {
                node.FILETYPE = ChiTreeNode.FileType.Plain;
                imgIndex = 1;
            }
            else if (fileInfo.Extension.Equals(ChiTreeNode.FileType.Crypt.Extension()))
            {
                node.FILETYPE = ChiTreeNode.FileType.Crypt;
                imgIndex = 2;
            }
            else
            {
                // サポートしていないファイルだった場合は抜ける
                return null;
            }

            // ファイル名のセット
            node.Text = Path.GetFileNameWithoutExtension(strFileName);
            node.ImageIndex = imgIndex;
            node.SelectedImageIndex = imgIndex;

            // The node takes the menu the view has at creation time. Assigning a different
            // ContextMenuStrip to the view later does not change existing nodes.
            node.ContextMenuStrip = this.ContextMenuStrip;

            // ノードに追加
            nodeParent.Nodes.Add(node);

            return node;
        }


        // TreeNodeへの登録（フォルダ指定）
        public ChiTreeNode CreateNewFolderNode(string strFolderName, ChiTreeNode nodeParent)
        {
            DirectoryInfo dirInfo = null;
            try
            {
                // The DirectoryInfo constructor throws on an invalid path, which gives null here;
                // the folder itself need not exist.
                dirInfo = new DirectoryInfo(strFolderName);
            }
            catch
            {
                return null;
            }
            ChiTreeNode node = new ChiTreeNode();
            node.NODETYPE = ChiTreeNode.NodeType.Folder;
            node.FILEPATH = strFolderName;
            node.Text = dirInfo.Name;
            node.Name = strFolderName;

            node.ImageIndex = 0;
            node.SelectedImageIndex = 0;

            node.ContextMenuStrip = this.ContextMenuStrip;

            // With a null parent the node is returned detached, for example ready to be set as
            // Root.
            if (nodeParent != null)
            {
                nodeParent.Nodes.Add(node);
            }
            return node;
        }
    }
}
