/*
 * Tree node that records whether it is a folder, a file or a search result, its file type and its
 * full path, plus static helpers for tree operations. IsChildNode walks parent links upward.
 * IsDrop uses it to reject drag-and-drop moves that would put a node inside itself or its own
 * subtree. The two SelectTarget methods search a subtree depth-first for a node by path.
 */
using System;
using System.Windows.Forms;

namespace Yanma
{
    public class ChiTreeNode : TreeNode
    {
        /// <summary>
        /// Folder is the default for a new node, and IsDrop accepts only Folder nodes as drop
        /// targets.
        /// </summary>
        public enum NodeType
        {
            Folder = 0,
            File = 1,
            SearchResult = 2
        };

        /// <summary>
        /// The numeric values index the extension table in FileTypeExt, so Plain means .txt and
        /// Crypt means .chi; a new member needs a matching entry there.
        /// </summary>
        public enum FileType
        {
            Plain = 0,
            Crypt = 1
        };

        private NodeType _nodeType = NodeType.Folder;
        private FileType _fileType = FileType.Plain;
        /// <summary>
        /// Null until set. The search methods call Equals on each visited node's path, so every
        /// node under a searched root needs a path.
        /// </summary>
        private string _path;

        public NodeType NODETYPE
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }

        public FileType FILETYPE
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public string FILEPATH
        {
            get { return _path; }
            set { _path = value; }
        }

        // あるノードが特定ノード以下であるか判定する
        public static bool IsChildNode(ChiTreeNode parentNode, ChiTreeNode childNode)
        {
            // 親ディレクトリにあるかチェック
            if (childNode.Parent == parentNode) return true;
            // 親あり且つ親がnullでなかった場合、再帰
            if (childNode.Parent != null)
            {
                // Every ancestor must be a ChiTreeNode for this cast to work. The recursion ends
                // at a top-level node, so the result is true when parentNode is any ancestor of
                // childNode.
                return IsChildNode(parentNode, (ChiTreeNode)childNode.Parent);
            }
            // A null parentNode matches a top-level node's null Parent in the first test, so that
            // case gives true.
            return false;
        }

        // ドロップできるかの判定
        public static bool IsDrop(ChiTreeNode nodeSource, ChiTreeNode nodeDestination)
        {
            // ① ドロップ先のノードが未選択、② ドロップ元が親ノードの場合、
            // ③ ドロップ先がファイルの場合
            // ④ ドロップ元とドロップ先が同じ場合、
            // ⑤ ドロップ元ノードの親ノードにドロップする場合
            // ⑥ ドロップ元の親フォルダ以下にドロップする場合 でなかった場合、trueを返す

            if (                                                        // ①
                nodeDestination != null
                // ②
                && nodeSource.Parent != null                            
                // ④
                && nodeDestination != nodeSource                        
                // ③
                && nodeDestination.NODETYPE == ChiTreeNode.NodeType.Folder 
                // ⑤
                && nodeSource.Parent != nodeDestination                 
                // ⑥
                && !IsChildNode(nodeSource, nodeDestination)       
                )
            {
                // Example: dragging folder A onto its own child B fails the last test, because A
                // is an ancestor of B. A top-level node can never be dropped, because its Parent
                // is null.
                return true;
            }
            return false;
        }

        // 文字列とノードタイプ指定でノードを取得
        public static ChiTreeNode SelectTargetNode(ChiTreeNode nodeTarget, ChiTreeNode nodeRoot)
        {
            // Pre-order, depth-first search of the nodes below nodeRoot, not counting nodeRoot
            // itself. A node matches only when both its path (ordinal, case-sensitive) and its
            // node type equal the target's, so a folder and a search result with the same path
            // stay distinct. The first match in tree order is returned, or null if there is none.
            ChiTreeNode ret = null;
            foreach (ChiTreeNode node in nodeRoot.Nodes)
            {
                // ターゲットを発見した場合はループ脱出
                if (node.FILEPATH.Equals(nodeTarget.FILEPATH) && node.NODETYPE == nodeTarget.NODETYPE)
                {
                    ret = node;
                    break;
                }
                ret = ChiTreeNode.SelectTargetNode(nodeTarget, node);
                // 発見した場合はループ脱出
                if (ret != null) break;
            }
            return ret;
        }

        /// <summary>
        /// Same search as SelectTargetNode, but matching on path alone, so the first node in tree
        /// order with that path wins whatever its type. A null or empty path gives null, and so
        /// does a parent with no children.
        /// </summary>
        public static ChiTreeNode SelectTargetNodeFromFilePath(string strPath, ChiTreeNode nodeParent)
        {
            ChiTreeNode ret = null;
            foreach (ChiTreeNode node in nodeParent.Nodes)
            {
                if (String.IsNullOrEmpty(strPath)) return null;
                // ターゲットを発見した場合はループ脱出
                if (node.FILEPATH.Equals(strPath))
                {
                    ret = node;
                    break;
                }
                ret = ChiTreeNode.SelectTargetNodeFromFilePath(strPath, node);
                // 発見した場合はループ脱出
                if (ret != null) break;
            }
            return ret;
        }
    }
}
