/*
 * Progress window that fills a TreeNodeCollection with the folders and memo files found under a
 * start folder. The caller sets PATH, NODES and, optionally, CONTEXT_MENU before the form loads.
 * Load then starts a worker thread that walks the folders recursively, marshals each label update
 * and node insertion to the UI thread with Invoke, and finally closes the form. Run does the same
 * walk synchronously, without label updates. New nodes go under the node whose Name equals their
 * parent folder's path, so NODES must already hold a node named with the start path.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

namespace Yanma
{
    public partial class SetNodeForm : Form
    {
        #region public property

        public string PATH
        {
            set
            {
                this._path = value;
            }
        }

        public TreeNodeCollection NODES
        {
            set
            {
                this._nodes = value;
            }

        }
        public ContextMenuStrip CONTEXT_MENU
        {
            set
            {
                this._contextMenuStrip = value;
            }
        }
        #endregion

        #region private field
        private string _path = string.Empty;
        private TreeNodeCollection _nodes;
        private ContextMenuStrip _contextMenuStrip;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetNodeForm()
        {
            InitializeComponent();
        }

        #endregion

        #region フォームイベント

        /// <summary>
        /// ロードイベント
        /// </summary>
        private void SetNodeForm_Load(object sender, EventArgs e)
        {
            // With no start path or no target collection, the form closes at once and no thread
            // starts. workerThread then stays null, which FormClosing checks for.
            if (string.IsNullOrEmpty(this._path) || this._nodes == null)
            {
                this.Close();
                return;
            }
            workerThread = new Thread(new ThreadStart(this.SetNodeThread));
            workerThread.IsBackground = true;
            workerThread.Start();
        }

        #endregion

        #region メモリスト構築

        /// <summary>
        /// 処理を開始する。<para/>
        /// Path：メモリストの開始フォルダ<para/>
        /// Node：メモリスト<para/>
        /// </summary>
        public void Run()
        {
            if (string.IsNullOrEmpty(this._path) || this._nodes == null)
            {
                this.Close();
                return;
            }
            this.SetNewNode(this._path);
        }

        /// <summary>
        /// スレッドで、処理を開始する。<para/>
        /// Path：メモリストの開始フォルダ<para/>
        /// Node：メモリスト<para/>
        /// </summary>
        private delegate void SetLabelValueDelegate(string strLabel);
        private delegate void AddNodeDelegate(string strPath, string strParentPath, ChiTreeNode.NodeType nodeType);
        private delegate void FormCloseDelegate();
        private void SetNodeThread()
        {
            SetLabelValueDelegate setLabel = new SetLabelValueDelegate(SetLabelValue);
            AddNodeDelegate addNode = new AddNodeDelegate(AddNode);
            FormCloseDelegate formClose = new FormCloseDelegate(this.Close);

            SetNewNodeProcess(this._path, setLabel, addNode);
            // Close is marshalled to the UI thread because the form may only be touched by the
            // thread that created it.
            this.Invoke(formClose);
        }

        /// <summary>
        /// Depth-first walk: the folder path is shown, then each subfolder is added and fully
        /// walked before the next one. Only after all subfolders are the matching files in this
        /// folder added. Invoke blocks until the UI thread has run each call, so nodes appear in
        /// walk order.
        /// </summary>
        private void SetNewNodeProcess(string path, SetLabelValueDelegate setLabel, AddNodeDelegate addNode)
        {
            // Any exception, such as an unreadable folder, silently ends this folder's walk and
            // skips its remaining entries, but the caller carries on with its other subfolders.
            try
            {
                this.Invoke(setLabel, path);
                var dirs = Directory.EnumerateDirectories(path);
                foreach (string s in dirs)
                {
                    this.Invoke(addNode, s, path, ChiTreeNode.NodeType.Folder);
                    this.SetNewNodeProcess(s, setLabel, addNode);
                }
                // Only files ending in the plain or encrypted extension are kept. EndsWith here is
                // case-sensitive, so an upper-case form of an extension is skipped.
                var files = Directory.EnumerateFiles(path).Where(s => (s.EndsWith(FileTypeExt.Extension(ChiTreeNode.FileType.Plain)) || s.EndsWith(FileTypeExt.Extension(ChiTreeNode.FileType.Crypt)))).ToArray();
                foreach (string s in files)
                {
                    this.Invoke(addNode, s, path, ChiTreeNode.NodeType.File);
                }
            }
            catch
            {
            }
        }

        private Thread workerThread;
        /// <summary>
        /// Synchronous form of SetNewNodeProcess used by Run, with the same order and filter.
        /// Because it calls AddNode directly, it must run on the thread that owns the tree.
        /// </summary>
        private void SetNewNode(string path)
        {
            try
            {
                var dirs = Directory.EnumerateDirectories(path);
                foreach (string s in dirs)
                {
                    this.AddNode(s, path, ChiTreeNode.NodeType.Folder);
                    this.SetNewNode(s);
                }
                var files = Directory.EnumerateFiles(path).Where(s => (s.EndsWith(FileTypeExt.Extension(ChiTreeNode.FileType.Plain)) || s.EndsWith(FileTypeExt.Extension(ChiTreeNode.FileType.Crypt)))).ToArray();
                foreach (string s in files)
                {
                    this.AddNode(s, path, ChiTreeNode.NodeType.File);
                }
            }
            catch
            {
            }
        }

        private void SetLabelValue(string strValue)
        {
            this.labelFolderName.Text = strValue;
        }

        private void AddNode(string strPath, string strParentPath, ChiTreeNode.NodeType nodeType)
        {
            ChiTreeNode node = null;
            // Searches all levels for the parent path, which works because every added node's Name
            // is its full path. If no node matches, the entry is dropped, and so is everything
            // beneath it.
            var findArray = _nodes.Find(strParentPath, true);
            if (findArray.Length > 0)
            {
                node = (ChiTreeNode)findArray[0];
            }

            if (node != null)
            {
                var newNode = new ChiTreeNode();
                newNode.NODETYPE = nodeType;
                newNode.FILEPATH = strPath;
                newNode.Name = strPath;
                if (nodeType == ChiTreeNode.NodeType.Folder)
                {
                    var dir = new DirectoryInfo(strPath);
                    newNode.Text = dir.Name;
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = 0;
                    newNode.ContextMenuStrip = this._contextMenuStrip;
                }
                else
                {
                    int imageIndex = 0;

                    // Extension is compared with Equals, which is case-sensitive. Image indexes
                    // are 0 for a folder, 1 for a plain file and 2 for an encrypted file.
                    var info = new FileInfo(strPath);
                    if (info.Extension.Equals(FileTypeExt.Extension(ChiTreeNode.FileType.Plain)))
                    {
                        newNode.FILETYPE = ChiTreeNode.FileType.Plain;
                        imageIndex = 1;
                    }
                    else if (info.Extension.Equals(FileTypeExt.Extension(ChiTreeNode.FileType.Crypt)))
                    {
                        newNode.FILETYPE = ChiTreeNode.FileType.Crypt;
                        imageIndex = 2;
                    }
                    else
                    {
                        return;
                    }
                    newNode.Text = Path.GetFileNameWithoutExtension(strPath);
                    newNode.ImageIndex = imageIndex;
                    newNode.SelectedImageIndex = imageIndex;
                    newNode.ContextMenuStrip = this._contextMenuStrip;
                }
                node.Nodes.Add(newNode);
            }
        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// キャンセルボタンをクリック
        /// </summary>
        private void buttonCacel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetNodeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (workerThread == null)
            {
                return;
            }
            // After the abort, the loop pumps messages so that calls the worker has queued with
            // Invoke can still run while waiting for the thread to end.
            workerThread.Abort();
            while (workerThread.IsAlive)
            {
                Application.DoEvents();
            }
        }
        #endregion
    }
}
