/*
 * Runs the main window of a memo tool: a tree mirrors a base folder on disk, and choosing a file
 * node loads its text into a rich text editor for editing and saving, decrypting it first when it
 * is an encrypted memo. CURRENT_NODE and EDIT_MODE record what the editor holds and whether it is
 * read-only, while OPERATE_NODE and OPERATE_MODE hold a pending cut or copy that NodePaste and
 * AutoClear consume. One crypt object holds the password shared by loading, saving, searching,
 * encrypting and decrypting. A background timer, restarted by RefreshTimer, forgets that password
 * and clears an open encrypted memo after the configured keep time. Settings are read in Load, the
 * tree is built in Shown, and FormClosing confirms unsaved edits before writing the settings back;
 * menu items, context menus and ProcessCmdKey shortcuts all lead into the same Node* and Create*
 * methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Text;
using System.Timers;
using System.Diagnostics;
using Yanma.Crypt;

namespace Yanma
{
    public partial class MainForm : Form
    {
        // 編集状態
        public enum FileEditMode : int
        {
            /// <summary>
            /// The numeric values double as indexes into _fileEditModeNames, so None, New and Edit
            /// must stay 0, 1 and 2, in the order of the array built in the constructor.
            /// </summary>
            None = 0,
            /// <summary>
            /// New means the editor holds text with no file yet; saving it goes through
            /// SaveNewMemo, which creates the file in the selected folder.
            /// </summary>
            New = 1,
            /// <summary>
            /// Edit means the editor shows the file of CURRENT_NODE, and a save writes back to that
            /// path.
            /// </summary>
            Edit = 2,
        }

        // 操作モード
        public enum FileOperateMode : int
        {
            /// <summary>
            /// None means there is nothing to paste.
            /// </summary>
            None = 0,
            /// <summary>
            /// Move: the pasted file or folder is moved on disk, and the source node is removed
            /// from the tree.
            /// </summary>
            Move = 1,
            /// <summary>
            /// Copy: the source stays where it is, and a copy is created under the target.
            /// </summary>
            Copy = 2,
        }

        /// <summary>
        /// The node whose file the editor is showing; it is null while the editor is empty, or
        /// while it holds an error message or text that was just cleared.
        /// </summary>
        private ChiTreeNode _nodeCurrent;
        public ChiTreeNode CURRENT_NODE
        {
            get { return _nodeCurrent; }
            set
            {
                // Every assignment through the property disables Save, so a freshly loaded or
                // cleared memo cannot be saved until TextChanged sees a modification;
                // RelinkCurrentNode writes the field directly to skip this.
                this.ToolStripMenuItem_Save.Enabled = false;
                _nodeCurrent = value;
            }
        }

        // 編集状態項目
        private string[] _fileEditModeNames;

        /// <summary>
        /// Source of a pending cut or copy; it is kept until a paste succeeds, Escape is pressed in
        /// the tree, or the base folder changes.
        /// </summary>
        private ChiTreeNode _nodeOperate = null;
        public ChiTreeNode OPERATE_NODE
        {
            get { return this._nodeOperate; }
            set { this._nodeOperate = value; }
        }

        // 操作モード
        private FileOperateMode _fileOperateMode = FileOperateMode.None;
        /// <summary>
        /// Paired with OPERATE_NODE: NodeCut sets Move, while NodeCopy and AutoClear set Copy.
        /// </summary>
        public FileOperateMode OPERATE_MODE
        {
            get { return this._fileOperateMode; }
            set { this._fileOperateMode = value; }
        }

        // 編集状態
        private FileEditMode _editMode;
        /// <summary>
        /// Changing the mode also switches the editor's read-only state and the status label, so
        /// the code never sets those two separately.
        /// </summary>
        public FileEditMode EDIT_MODE
        {
            get { return this._editMode; }
            set
            {
                _editMode = value;
                // The editor is read-only exactly when the mode is None; New and Edit both allow
                // typing.
                this.textEditor.ReadOnly = !(_editMode != FileEditMode.None);
                // The array is filled in the constructor; until then the label is left untouched.
                if (_fileEditModeNames != null)
                {
                    // The enum value picks the label text; for example, Edit (2) shows the third
                    // resource string.
                    this.labelEditStatus.Text = _fileEditModeNames[(int)_editMode];
                }
            }
        }

        // 暗号化クラス
        private CryptManagerDesktop crypt = new CryptManagerDesktop();

        // パスワード保持時間制御クラス
        private System.Timers.Timer _passwordTimer = new System.Timers.Timer();

        // ファイル検索フォーム
        public FileSearchForm  fileSearchForm = new FileSearchForm();
        // テキスト検索フォーム
        public SearchForm searchForm = new SearchForm();

        // 自動クリア
        private delegate void AutoClearDelegate();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // InitializeComponent must come first, because every following line touches controls
            // it creates.
            this.InitializeComponent();
            this.textEditor.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            // The order follows FileEditMode: None, New, Edit.
            this._fileEditModeNames = new string[] { Properties.Resources.EDIT_STATUS_NONE, Properties.Resources.EDIT_STATUS_NEW, Properties.Resources.EDIT_STATUS_EDIT };
            // Going through the properties here also leaves Save disabled from the start.
            this.CURRENT_NODE = null;
            this.OPERATE_NODE = null;
            this.OPERATE_MODE = FileOperateMode.None;
            // The timer raises Elapsed on a thread-pool thread, which is why the handler reaches
            // the editor through Invoke.
            this._passwordTimer.Elapsed += new ElapsedEventHandler(OnElapsed_timersTimer);
        }


        ///////////////////////////////////////////////
        // ツリービュー関連
        ///////////////////////////////////////////////

        // ノード選択前（編集中の内容を確認）
        private void treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e != null)
            {
                ChiTreeNode node = (ChiTreeNode)e.Node;
                // The prompt runs when an unsaved new memo exists or when the node being selected
                // is a file. Moving to a folder while an existing memo is open skips it, and the
                // editor keeps that memo because AfterSelect ignores folders.
                if (this.EDIT_MODE == FileEditMode.New || node.NODETYPE == ChiTreeNode.NodeType.File)
                {
                    // ConfirmSaveMemo also returns Cancel when the chosen save fails, so a failed
                    // save keeps the previous node selected and its text in the editor.
                    if (this.ConfirmSaveMemo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        // ノード選択後（ファイルの内容をエディタに表示）
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ChiTreeNode node = (ChiTreeNode)e.Node;
            // Folders and other non-file nodes leave the editor and CURRENT_NODE as they are.
            if (node == null || node.NODETYPE != ChiTreeNode.NodeType.File)
            {
                return;
            }

            string text = string.Empty;
            if (node.FILETYPE == ChiTreeNode.FileType.Crypt)
            {
                // パスワード未入力なら開かない
                if (!this.crypt.PASSWORD)
                {
                    // Selection alone never asks for a password, so with none held the previous
                    // content stays on screen. Double-click and Enter go through OpenCryptFile,
                    // which has no such check.
                    return;
                }

                // Unlinking the node before reading means every early return below leaves the
                // editor read-only and tied to no file, so error text shown there cannot be saved
                // over the memo.
                this.CURRENT_NODE = null;
                this.EDIT_MODE = FileEditMode.None;

                // Repeats until decryption succeeds, the user cancels the prompt, or SetPassword
                // rejects the entered password; each failed password is forgotten before asking
                // again.
                while (true)
                {
                    // A null result is treated as a failed decryption.
                    byte[] data = this.crypt.LoadAndDecrypt(node.FILEPATH);
                    if (data != null)
                    {
                        // ReadTextAuto detects the character code of the decrypted bytes; the name
                        // of that code goes to the status label beside the editor.
                        CodeText.EncodeText encText = CodeText.ReadTextAuto(data);
                        text = encText.Text;
                        this.labelTextCode.Text = encText.Code;
                        break;
                    }

                    // パスワードをリセットして再入力してからやりなおす
                    this.crypt.ResetPassword();
                    using (InputPasswordForm form = new InputPasswordForm())
                    {
                        if (form.ShowDialog(this) == DialogResult.Cancel)
                        {
                            // The message is placed in the editor as text; with the mode still
                            // None, the editor is read-only and no node is linked for saving.
                            this.textEditor.Text = Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED;
                            return;
                        }

                        // A password the crypt object refuses ends the attempt instead of looping
                        // again.
                        if (!this.crypt.SetPassword(form.PASSWORD))
                        {
                            MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.textEditor.Text = Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED;
                            return;
                        }
                    }
                    // 続けてデータを読み込む
                    this.RefreshTimer();
                }
            }
            else
            {
                // Same unlinking as in the encrypted branch, so a failed read leaves nothing
                // linked to save.
                this.CURRENT_NODE = null;
                this.EDIT_MODE = FileEditMode.None;

                // 通常ファイルの読み込み
                FileStream fileStream = null;
                try
                {
                    // The whole file is read into one buffer sized from its length.
                    fileStream = new FileStream(node.FILEPATH, FileMode.Open, FileAccess.Read);
                    byte[] buffer = new byte[fileStream.Length];
                    // Only a complete read is decoded; otherwise text stays empty.
                    if (fileStream.Read(buffer, 0, buffer.Length) == buffer.Length)
                    {
                        CodeText.EncodeText encText = CodeText.ReadTextAuto(buffer);
                        text = encText.Text;
                        this.labelTextCode.Text = encText.Code;
                    }
                }
                catch
                {
                    // 削除・ロックされていて開けないメモは、エディタを空にして開かない
                    MessageBox.Show(Properties.Resources.MAIL_ERROR_MESSAGE_FILEOPNE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Clearing here keeps the previous memo's text from staying on screen while no
                    // node is linked.
                    this.textEditor.Clear();
                    return;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        // The file is closed in finally so that a read error does not leave it
                        // open.
                        fileStream.Close();
                    }
                }
            }

            // Clear and Text run while the mode is still None, so the TextChanged events they
            // raise leave Save disabled.
            this.textEditor.Clear();
            if (!string.IsNullOrEmpty(text))
            {
                // The editor always works with CR+LF line ends; SaveMemo and SaveNewMemo convert
                // back to Settings.ReturnCode when writing.
                this.textEditor.Text = TextUtil.ChangeReturnCode(text, "CR+LF");
            }

            // Linking the node and switching to Edit only after the text is in place marks the
            // load as complete.
            this.CURRENT_NODE = node;
            this.EDIT_MODE = FileEditMode.Edit;
            // Stored so that MainForm_Shown can reselect this memo at the next start when
            // SaveLastFile is on.
            Settings.Instance.LastFilePath = node.FILEPATH;
        }

        // ノードのダブルクリック
        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ChiTreeNode node = (ChiTreeNode)e.Node;
            // Acts only on an encrypted file that is not already open; the click before the
            // double-click has already selected the node.
            this.OpenCryptFile(node);
        }

        // ラベル編集前
        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The root cannot be renamed, as in the context menu.
            e.CancelEdit = e.Node.Parent == null;
        }

        // ラベル編集後（ファイル・フォルダ名の変更）
        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the user cancelled the edit; the root, which has no parent, is
            // never renamed.
            if (e.Label == null || e.Node.Parent == null)
            {
                return;
            }

            // 同じ階層に同名のノードがあるか確認
            foreach (TreeNode sibling in e.Node.Parent.Nodes)
            {
                // The check is an exact, case-sensitive match against the visible names of the
                // other children.
                if (sibling != e.Node && sibling.Text.Equals(e.Label))
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_RENAME_SAMENAME, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.CancelEdit = true;
                    return;
                }
            }

            ChiTreeNode node = (ChiTreeNode)e.Node;
            // The old path is kept so that an open memo at or under it can be relinked afterwards.
            string pathFrom = node.FILEPATH;
            // フォルダ名には拡張子を付けない
            string pathTo = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(node.FILEPATH), e.Label + ((node.NODETYPE == ChiTreeNode.NodeType.File) ? System.IO.Path.GetExtension(node.FILEPATH) : string.Empty));
            // The new path keeps the parent folder and, for a file, its extension: renaming file
            // node a.txt to b gives b.txt in the same folder, while folder f renamed to g becomes
            // g.
            try
            {
                if (node.NODETYPE == ChiTreeNode.NodeType.File)
                {
                    File.Move(node.FILEPATH, pathTo);
                }
                else
                {
                    Directory.Move(node.FILEPATH, pathTo);
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_RENAME_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling the edit puts the old label back, since nothing moved on disk.
                e.CancelEdit = true;
                return;
            }
            // A file node shows its name without the extension; a folder node shows its full
            // folder name.
            node.Text = (node.NODETYPE == ChiTreeNode.NodeType.File) ? System.IO.Path.GetFileNameWithoutExtension(pathTo) : System.IO.Path.GetFileName(pathTo);
            // Name and FILEPATH both follow the new path, so later lookups by path find this node.
            node.Name = pathTo;
            node.FILEPATH = pathTo;
            // A renamed folder (the node being edited is the selected one) reloads its children
            // under the new path, and an open memo inside it moves to its new node.
            this.NodeUpdate();
            // Runs after NodeUpdate so that the reloaded child nodes exist when the open memo's
            // new path is looked up; for a renamed file, the node itself already carries the new
            // path.
            this.RelinkCurrentNode(pathFrom, pathTo);
        }

        // ドラッグ開始
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Selecting the dragged node first runs the select handlers, so unsaved edits are
            // confirmed before the drag starts.
            TreeView tree = (TreeView)sender;
            tree.SelectedNode = (ChiTreeNode)e.Item;
            tree.Focus();
            // DoDragDrop blocks until the drop finishes and returns the effect that DragDrop left
            // in e.Effect.
            DragDropEffects effect = tree.DoDragDrop(e.Item, DragDropEffects.All);
            // DragDrop has already created the node at the destination; a failed drop resets the
            // effect to None, so the source node stays.
            if ((effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                // 移動の場合は元のノードを削除
                ((ChiTreeNode)e.Item).Remove();
            }
        }

        // ドラッグ中
        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            // Only tree nodes are accepted; any other dragged data gets no effect.
            if (e.Data.GetDataPresent(typeof(ChiTreeNode)))
            {
                // Ctrlキーが押されていればコピー
                // (Mono's drag events carry no key state, so the keyboard is asked as well.)
                if (((e.KeyState & 8) == 8 || Control.ModifierKeys == Keys.Control) && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                {
                    // Bit 8 of KeyState is the Ctrl key; with Ctrl held and copying allowed, the
                    // drop becomes a copy.
                    e.Effect = DragDropEffects.Copy;
                }
                else if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                {
                    // Without Ctrl a move is offered, which ItemDrag completes by removing the
                    // source node.
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            if (e.Effect != DragDropEffects.None)
            {
                TreeView tree = (TreeView)sender;
                // The node under the pointer is found from screen coordinates converted to the
                // tree's client area.
                ChiTreeNode nodeTarget = (ChiTreeNode)tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));
                ChiTreeNode nodeSource = (ChiTreeNode)e.Data.GetData(typeof(ChiTreeNode));
                // ChiTreeNode.IsDrop decides whether the source may go into this target; a refusal
                // turns the effect off.
                if (ChiTreeNode.IsDrop(nodeSource, nodeTarget))
                {
                    if (!nodeTarget.IsSelected)
                    {
                        // The selection follows the pointer to show the drop target, and each
                        // change runs the tree's select handlers.
                        tree.SelectedNode = nodeTarget;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        // ドロップ
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            // The drop repeats the DragOver checks for the node under the drop point.
            if (!e.Data.GetDataPresent(typeof(ChiTreeNode)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            TreeView tree = (TreeView)sender;
            ChiTreeNode nodeSource = (ChiTreeNode)e.Data.GetData(typeof(ChiTreeNode));
            ChiTreeNode nodeTarget = (ChiTreeNode)tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));
            if (!ChiTreeNode.IsDrop(nodeSource, nodeTarget))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            ChiTreeNode nodeNew = null;
            // Files and folders follow the same pattern: work out a destination path, move or copy
            // on disk, then add a node for the result.
            if (nodeSource.NODETYPE == ChiTreeNode.NodeType.File)
            {
                // ファイルの移動・コピー
                string fileTo = FileUtil.GetNewFileName(System.IO.Path.Combine(nodeTarget.FILEPATH, System.IO.Path.GetFileName(nodeSource.FILEPATH)));
                try
                {
                    // e.Effect still holds the Move or Copy chosen in DragOver.
                    if (e.Effect == DragDropEffects.Move)
                    {
                        File.Move(nodeSource.FILEPATH, fileTo);
                    }
                    else
                    {
                        File.Copy(nodeSource.FILEPATH, fileTo);
                    }
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_OPERATE_CREATE_FILE, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting the effect to None makes ItemDrag keep the source node, matching the
                    // unchanged disk.
                    e.Effect = DragDropEffects.None;
                    return;
                }
                // The new node is added under the target folder.
                nodeNew = this.treeView.CreateNewFileNode(fileTo, nodeTarget);
            }
            else
            {
                // フォルダの移動・コピー
                var sourceDirInfo = new DirectoryInfo(nodeSource.FILEPATH);
                // The destination keeps the source folder's name under the target, passed through
                // FileUtil.GetNewFolderName.
                string dirTo = FileUtil.GetNewFolderName(System.IO.Path.Combine(nodeTarget.FILEPATH, sourceDirInfo.Name));
                try
                {
                    if (e.Effect == DragDropEffects.Move)
                    {
                        Directory.Move(nodeSource.FILEPATH, dirTo);
                    }
                    else
                    {
                        // A folder copy goes through FileUtil.DirectoryCopy.
                        FileUtil.DirectoryCopy(nodeSource.FILEPATH, dirTo);
                    }
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_CREATE_FOLDER, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Effect = DragDropEffects.None;
                    return;
                }
                // The folder node is created here, and SetNodeForm then builds the nodes for its
                // contents from disk.
                nodeNew = this.treeView.CreateNewFolderNode(dirTo, nodeTarget);

                // ノードにフォルダを設定
                using (SetNodeForm form = new SetNodeForm())
                {
                    // SetNodeForm gets the context menu, the folder path and the tree's node
                    // collection, which it needs to build the nodes under that path.
                    form.CONTEXT_MENU = this.contextMenuStripNode;
                    form.PATH = dirTo;
                    form.NODES = this.treeView.Nodes;

                    // ウィンドウは非表示設定をチェック
                    if (Settings.Instance.FastBoot)
                    {
                        // With FastBoot the loading runs through Run without a visible dialog;
                        // otherwise the form is shown modally.
                        form.Run();
                    }
                    else
                    {
                        form.ShowDialog();
                    }
                }
            }

            // 移動なら、編集中のメモは移った先のノードで続ける
            if (e.Effect == DragDropEffects.Move)
            {
                // nodeSource still carries its old path here, since ItemDrag removes it only after
                // DoDragDrop returns, so the open memo can be moved to its new node.
                this.RelinkCurrentNode(nodeSource.FILEPATH, nodeNew.FILEPATH);
            }

            // Expanding shows the new node, and selecting it runs AfterSelect, which loads it when
            // it is a plain file.
            nodeTarget.Expand();
            tree.SelectedNode = nodeNew;
        }


        ///////////////////////////////////////////////
        // フォーム関連
        ///////////////////////////////////////////////

        // フォームが開かれる
        private void MainForm_Load(object sender, EventArgs e)
        {
            // 変数初期化
            Settings config = Settings.Instance;
            // The form font is stored as the editor and tree font before the saved settings are
            // read.
            config.EditorFont = Settings.ConvertFontToString(this.Font);
            config.TreeFont = Settings.ConvertFontToString(this.Font);

            // 設定値読み込み
            Settings.LoadFromXmlFile();

            // 検索設定の初期化
            this.fileSearchForm.IgnoreCase = Settings.Instance.FilesearchSensitive;
            // Each saved search option is copied into the two search forms, which live for the
            // whole session; FormClosing writes the same pairs back.
            this.fileSearchForm.IgnoneNonSpace = Settings.Instance.FilesearchIgnoneNonSpace;
            this.fileSearchForm.IgnoneSymbols = Settings.Instance.FilesearchIgnoneSymbols;
            this.fileSearchForm.Kana = Settings.Instance.FilesearchKana;
            this.fileSearchForm.IgnoreWidth = Settings.Instance.FilesearchIgnoreWidth;
            // The direction is stored as an int and cast back to the form's enum.
            this.fileSearchForm.Direction = (FileSearchForm.SearchDirection)Settings.Instance.FilesearchDirection;
            this.fileSearchForm.FileName = Settings.Instance.FilesearchFilename;
            this.fileSearchForm.CryptFile = Settings.Instance.FilesearchCryptfile;

            this.searchForm.IgnoreCase = Settings.Instance.TextsearchSensitive;
            this.searchForm.IgnoneNonSpace = Settings.Instance.TextsearchIgnoneNonSpace;
            this.searchForm.IgnoneSymbols = Settings.Instance.TextsearchIgnoneSymbols;
            this.searchForm.Kana = Settings.Instance.TextsearchKana;
            this.searchForm.IgnoreWidth = Settings.Instance.TextsearchIgnoreWidth;
            this.searchForm.Direction = (SearchForm.SearchDirection)Settings.Instance.TextsearchDirection;

            // 位置・サイズ
            Point pt = this.Location;
            // Saved bounds are used only when both sizes are positive, that is, after a previous
            // close has stored them.
            if (Settings.Instance.Width > 0 && Settings.Instance.Height > 0)
            {
                SetDesktopBounds(Settings.Instance.X, Settings.Instance.Y, Settings.Instance.Width, Settings.Instance.Height);
                if (Settings.Instance.TreeViewWidth > 0)
                {
                    // The splitter position is restored through the tree's width.
                    this.treeView.Width = Settings.Instance.TreeViewWidth;
                }
            }
            // If the restored window does not overlap the working area of its screen, it returns
            // to the start location and keeps the restored size.
            if (Screen.GetWorkingArea(this).IntersectsWith(this.Bounds) == false)
            {
                this.Location = pt;
            }
        }

        // フォーム表示後
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The tree is built here, once the window is on screen, instead of in Load.
            this.RefreshMainForm(true);
            // Root is null when the base folder could not be turned into a node.
            if(this.treeView.Root != null)
            {
                if (Settings.Instance.SaveLastFile && !string.IsNullOrEmpty(Settings.Instance.LastFilePath))
                {
                    // Selecting the found node runs AfterSelect, which loads it; an encrypted memo
                    // stays closed because no password is held yet.
                    ChiTreeNode node = ChiTreeNode.SelectTargetNodeFromFilePath(Settings.Instance.LastFilePath, this.treeView.Root);
                    if(node != null)
                    {
                        this.treeView.SelectedNode = node;
                    }
                }
                else
                {
                    // The root is expanded only when no last file is to be restored.
                    this.treeView.Root.Expand();
                }
            }
        }

        // フォームが閉じられようとしている時に発生
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel from ConfirmSaveMemo, whether chosen by the user or caused by a failed save,
            // keeps the window open.
            if (this.ConfirmSaveMemo() == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // The timer is stopped and disposed before the form goes away, so it raises no further
            // Elapsed events against it.
            this._passwordTimer.Stop();
            this._passwordTimer.Dispose();

            // 位置・サイズ
            Rectangle rect = this.DesktopBounds;
            // DesktopBounds are saved, matching the SetDesktopBounds call in Load.
            Settings.Instance.X = rect.Left;
            Settings.Instance.Y = rect.Top;
            Settings.Instance.Width = rect.Width;
            Settings.Instance.Height = rect.Height;
            // The tree width stands for the splitter position.
            Settings.Instance.TreeViewWidth = this.treeView.Width;

            // 検索設定
            Settings.Instance.FilesearchSensitive = this.fileSearchForm.IgnoreCase;
            // These assignments mirror the loading in MainForm_Load, field for field.
            Settings.Instance.FilesearchIgnoneNonSpace = this.fileSearchForm.IgnoneNonSpace;
            Settings.Instance.FilesearchIgnoneSymbols = this.fileSearchForm.IgnoneSymbols;
            Settings.Instance.FilesearchKana = this.fileSearchForm.Kana;
            Settings.Instance.FilesearchIgnoreWidth = this.fileSearchForm.IgnoreWidth;
            Settings.Instance.FilesearchDirection = (int)this.fileSearchForm.Direction;
            Settings.Instance.FilesearchFilename = this.fileSearchForm.FileName;
            Settings.Instance.FilesearchCryptfile = this.fileSearchForm.CryptFile;

            Settings.Instance.TextsearchSensitive = this.searchForm.IgnoreCase;
            Settings.Instance.TextsearchIgnoneNonSpace = this.searchForm.IgnoneNonSpace;
            Settings.Instance.TextsearchIgnoneSymbols = this.searchForm.IgnoneSymbols;
            Settings.Instance.TextsearchKana = this.searchForm.Kana;
            Settings.Instance.TextsearchIgnoreWidth = this.searchForm.IgnoreWidth;
            Settings.Instance.TextsearchDirection = (int)this.searchForm.Direction;


            // 保存
            Settings.SaveToXmlFile();
        }

        // ショートカットキー処理
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData combines a key code with modifier flags; splitting them lets each switch
            // test an exact modifier set, so Ctrl+Shift+F matches none of the cases.
            Keys key = (keyData & Keys.KeyCode);
            Keys mod = (keyData & Keys.Modifiers);

            // The same keys do different things depending on whether the editor or the tree has
            // focus; with focus anywhere else, every key is passed on.
            if (this.ActiveControl == this.textEditor)
            {
                // テキストボックスがアクティブなら
                switch (mod)
                {
                    case Keys.Control:
                        switch (key)
                        {
                            // Ctrl+F in the editor opens the text search instead of the file
                            // search.
                            case Keys.F:
                                // 検索
                                this.TextFind();
                                // Returning true consumes the key, so the focused control never
                                // sees it.
                                return true;
                            default:
                                break;
                        }
                        break;
                    case Keys.Shift:
                        switch (key)
                        {
                            // Shift+F3 repeats the last text search backward, using the options
                            // already in searchForm.
                            case Keys.F3:
                                // 前方向節目移動
                                if (!this.TextSearchDirection(SearchForm.SearchDirection.Prev))
                                {
                                    MessageBox.Show(Properties.Resources.SEARCH_TEXT_NOT_FOUND, Properties.Resources.DIALOG_SEARCH_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return true;
                            default:
                                break;
                        }
                        break;
                    case Keys.None:
                        switch (key)
                        {
                            // F3 alone repeats the last text search forward.
                            case Keys.F3:
                                // 次方向節目移動
                                if (!this.TextSearchDirection(SearchForm.SearchDirection.Next))
                                {
                                    MessageBox.Show(Properties.Resources.SEARCH_TEXT_NOT_FOUND, Properties.Resources.DIALOG_SEARCH_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return true;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if(this.ActiveControl == this.treeView)
            {
                // ツリービューがアクティブなら
                switch (mod)
                {
                    // The node context menu only displays these shortcut texts and does not bind
                    // them, so the tree's keys are handled here.
                    case Keys.Control:
                        switch (key)
                        {
                            case Keys.C:
                                // ノードのコピー
                                this.NodeCopy();
                                return true;
                            case Keys.X:
                                // ノードのカット
                                this.NodeCut();
                                return true;
                            // Ctrl+V pastes into the selected node, or into its parent folder when
                            // a file is selected.
                            case Keys.V:
                                // ノードの貼り付け
                                this.NodePaste((ChiTreeNode)this.treeView.SelectedNode);
                                return true;
                            case Keys.E:
                                // ノードを暗号化する
                                this.NodeEncrypt();
                                return true;
                            case Keys.D:
                                // ノードを複合化する
                                this.NodeDecrypt();
                                return true;
                            case Keys.F:
                                // ノードを検索する
                                this.NodeFind();
                                return true;
                            case Keys.N:
                                // フォルダに新規メモを作成する
                                this.CreateNewFile();
                                return true;
                            case Keys.O:
                                // フォルダに新規フォルダを作成する
                                this.CreateNewFolder();
                                return true;
                            default:
                                break;
                        }
                        break;
                    case Keys.Shift:
                        switch (key)
                        {
                            case Keys.F3:
                                // 前方向ノード移動
                                if (!this.SearchDirection(FileSearchForm.SearchDirection.Prev))
                                {
                                    MessageBox.Show(Properties.Resources.SEARCH_TEXT_NOT_FOUND, Properties.Resources.DIALOG_SEARCH_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return true;
                            default:
                                break;
                        }
                        break;
                    case Keys.None:
                        switch (key)
                        {
                            // Enter either commits a label edit or opens the selected encrypted
                            // memo.
                            case Keys.Enter:
                                if(this.treeView.SelectedNode != null && this.treeView.SelectedNode.IsEditing)
                                {
                                    // EndEdit(false) ends the edit without cancelling it, so
                                    // AfterLabelEdit performs the rename.
                                    this.treeView.SelectedNode.EndEdit(false);
                                    return true;
                                }
                                else
                                {
                                    // OpenCryptFile ignores a null node and anything other than an
                                    // unopened encrypted file.
                                    this.OpenCryptFile((ChiTreeNode)this.treeView.SelectedNode);
                                    return true;
                                }
                           case Keys.F2:
                                // ノード編集
                                this.NodeRename();
                                return true;
                            case Keys.F3:
                                // 次のノードを選択
                                if (!this.SearchDirection(FileSearchForm.SearchDirection.Next))
                                {
                                    MessageBox.Show(Properties.Resources.SEARCH_TEXT_NOT_FOUND, Properties.Resources.DIALOG_SEARCH_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return true;
                            case Keys.F5:
                                // 最新の情報に更新する
                                this.NodeUpdate();
                                return true;
                            // While a label is being edited, Delete falls through to the edit box
                            // instead of deleting the node.
                            case Keys.Delete:
                                // 削除
                                if (this.treeView.SelectedNode == null || !this.treeView.SelectedNode.IsEditing)
                                {
                                    this.NodeDelete();
                                    return true;
                                }
                                break;
                            case Keys.Escape:
                                // カット・コピー解除
                                this.OPERATE_NODE = null;
                                this.OPERATE_MODE = FileOperateMode.None;
                                // Breaking instead of returning true passes Escape on, so it still
                                // cancels a label edit as well.
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Keys not handled above get the default processing, including menu shortcuts such as
            // Ctrl+S.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // メニュー履歴部分の再構築
        private void MenuHistory_Rebuild()
        {
            // Everything after the Exit item counts as history and is rebuilt from
            // Settings.SaveFiles on every call.
            for (int n = 0; n < this.MenuItem_File.DropDown.Items.Count; n++)
            {
                ToolStripItem item = this.MenuItem_File.DropDown.Items[n];
                // The Exit item is found by its Name; if no item has that name, nothing is
                // rebuilt.
                if (item.Name.Equals("MenuItem_Exit"))
                {
                    // 終了の位置を探し
                    if (n != this.MenuItem_File.DropDown.Items.Count - 1)
                    {
                        // ファイル履歴が入っていたらすべて削除する
                        for (int nLoopEnd = this.MenuItem_File.DropDown.Items.Count - 1; nLoopEnd > n; nLoopEnd--)
                        {
                            // Removing from the end backward keeps the lower indexes valid; with
                            // Exit at index 6 and 12 items, indexes 11 down to 7 are removed.
                            this.MenuItem_File.DropDown.Items.RemoveAt(nLoopEnd);
                        }
                    }

                    // 履歴作成
                    if (Settings.Instance.SaveFiles.Count > 0)
                    {
                        // 区切り
                        this.MenuItem_File.DropDown.Items.Add(new ToolStripSeparator());
                        // 履歴
                        foreach (string filePath in Settings.Instance.SaveFiles)
                        {
                            ToolStripMenuItem menuitem = new ToolStripMenuItem();
                            // The path is kept in Name as well as Text, because
                            // MenuItem_History_Click looks the node up by Name.
                            menuitem.Name = filePath;
                            menuitem.Text = filePath;
                            menuitem.Click += new EventHandler(MenuItem_History_Click);
                            this.MenuItem_File.DropDown.Items.Add(menuitem);
                        }
                        // 区切り
                        this.MenuItem_File.DropDown.Items.Add(new ToolStripSeparator());
                        //履歴クリア
                        ToolStripMenuItem clear = new ToolStripMenuItem();
                        clear.Name = "MenuItem_ClearHistory";
                        clear.Text = "ファイル履歴をクリア";
                        clear.Click += new EventHandler(MenuItem_ClearHistory);
                        this.MenuItem_File.DropDown.Items.Add(clear);

                    }
                    // Only the first Exit item is handled, and the whole history is built in this
                    // one pass.
                    break;
                }
            }
        }
        // 最近開いたファイルメニュー押下
        private void MenuItem_History_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuitem = (ToolStripMenuItem)sender;
            // The path is looked up among the nodes under the tree's root.
            ChiTreeNode node = ChiTreeNode.SelectTargetNodeFromFilePath(menuitem.Name, this.treeView.Root);
            if(node != null)
            {
                // Selecting the node runs the select handlers, which confirm unsaved edits and
                // load the memo.
                this.treeView.SelectedNode = node;
            }
            else
            {
                // A path with no node loses only its menu item; Settings.SaveFiles still holds it,
                // so the next rebuild shows it again.
                this.MenuItem_File.DropDown.Items.Remove(menuitem);
            }
        }

        // ファイル履歴クリア（メニュー）
        private void MenuItem_ClearHistory(object sender, EventArgs e)
        {
            // Clearing the list and rebuilding leaves only the items up to Exit.
            Settings.Instance.SaveFiles.Clear();
            this.MenuHistory_Rebuild();
        }

        // 設定画面押下
        private void MenuItem_Setup_Click(object sender, EventArgs e)
        {
            using (SetupForm setForm = new SetupForm())
            {
                // Remembering the base path lets the handler tell whether the settings dialog
                // pointed the tree somewhere else.
                string nowBasePath = Settings.Instance.BasePath;
                if (setForm.ShowDialog(this) == DialogResult.OK)
                {
                    // OK押下された時
                    bool isChangeTreeView = !Settings.Instance.BasePath.Equals(nowBasePath);
                    if (isChangeTreeView)
                    {
                        // With YesNo there is no Cancel, so the tree is rebuilt whatever the
                        // answer; edits not saved here are cleared by RefreshEditor during the
                        // rebuild.
                        this.ConfirmSaveMemo(MessageBoxButtons.YesNo);
                        // References into the old tree are dropped, since the rebuild replaces all
                        // its nodes.
                        this.CURRENT_NODE = null;
                        this.OPERATE_NODE = null;
                        this.OPERATE_MODE = FileOperateMode.None;
                    }
                    // Without a new base path, only the fonts, the timer and the history are
                    // refreshed, and the editor keeps its text.
                    RefreshMainForm(isChangeTreeView);
                }
            }
        }

        // バージョン情報
        private void MenuItem_VersionInfo_Click(object sender, EventArgs e)
        {
            using(VersionForm verForm = new VersionForm())
            {
                verForm.ShowDialog();
            }
        }

        // 終了押下
        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where unsaved edits are confirmed.
            Close();
        }

        // [ContextMenu]フォルダ、ファイル、入力なし、の情報表示
        private void contextMenuStripNode_Opening(object sender, CancelEventArgs e)
        {
            // With nothing selected the whole menu is disabled; a selected node enables it again.
            if (this.treeView.SelectedNode == null)
            {
                // The menu is also the form's own context menu, so it can open with no node
                // selected; it is disabled then, so none of its items act on a null node.
                this.contextMenuStripNode.Enabled = false;
                return;
            }
            this.contextMenuStripNode.Enabled = true;

            // 変数初期化
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            bool isRoot = false;
            // The node without a parent is the base folder.
            if (this.treeView.SelectedNode.Parent == null)
            {
                isRoot = true;
            }   

            // 共通部分
            this.ToolStripMenuItem_Cut.Enabled = !isRoot;
            this.ToolStripMenuItem_Copy.Enabled = !isRoot;
            // Paste is offered whenever a cut or copy is pending; NodePaste itself refuses a
            // target that is the source or lies inside it.
            this.ToolStripMenuItem_Paste.Enabled = this.OPERATE_NODE != null;
            this.ToolStripMenuItem_Delete.Enabled = !isRoot;
            this.ToolStripMenuItem_Search.Enabled = true;
            this.ToolStripMenuItem_Rename.Enabled = !isRoot;

            // File nodes get encrypt or decrypt according to their type, and folder nodes get the
            // creation commands instead.
            if (node.NODETYPE == ChiTreeNode.NodeType.File)
            {
                this.ToolStripMenuItem_NewFile.Enabled = false;
                this.ToolStripMenuItem_NewFolder.Enabled = false;
                if (node.FILETYPE == ChiTreeNode.FileType.Plain)
                {
                    this.ToolStripMenuItem_Encrypt.Enabled = true;
                    this.ToolStripMenuItem_Decrypt.Enabled = false;
                }
                else
                {
                    this.ToolStripMenuItem_Encrypt.Enabled = false;
                    this.ToolStripMenuItem_Decrypt.Enabled = true;
                }

                // ファイルに対しての関連付け起動（関連付けがない場合はプラグイン指定で起動）
                Settings setting = Settings.Instance;
                // The separator is shown only when at least one of the three launch items below it
                // is.
                this.toolStripSeparatorApp.Visible = setting.RunAssociation || !string.IsNullOrEmpty(setting.App1) || !string.IsNullOrEmpty(setting.App2);
                this.ToolStripMenuItem_RunAssociation.Visible = setting.RunAssociation;
                // An external application item appears only when its program path is set.
                this.ToolStripMenuItem_App1.Visible = !string.IsNullOrEmpty(setting.App1);
                this.ToolStripMenuItem_App2.Visible = !string.IsNullOrEmpty(setting.App2);

                // エクスプローラで開く
                this.ToolStripMenuItem_OpenFolder.Visible = true;
            }
            else
            {
                this.ToolStripMenuItem_NewFile.Enabled = true;
                this.ToolStripMenuItem_NewFolder.Enabled = true;
                this.ToolStripMenuItem_Encrypt.Enabled = false;
                this.ToolStripMenuItem_Decrypt.Enabled = false;

                // ファイルに対しての関連付け起動無し
                this.toolStripSeparatorApp.Visible = false;
                this.ToolStripMenuItem_RunAssociation.Visible = false;
                this.ToolStripMenuItem_App1.Visible = false;
                this.ToolStripMenuItem_App2.Visible = false;

                // エクスプローラで開く
                this.ToolStripMenuItem_OpenFolder.Visible = true;
            }
        }

        private void ToolStripMenuItem_Cut_Click(object sender, EventArgs e)
        {
            this.NodeCut();
        }
        private void ToolStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            this.NodeCopy();
        }
        private void ToolStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            this.NodePaste((ChiTreeNode)this.treeView.SelectedNode);
        }
        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            this.NodeDelete();
        }

        // 関連付けを実行
        private void ToolStripMenuItem_RunAssociation_Click(object sender, EventArgs e)
        {
            // These three launch items act on CURRENT_NODE, the memo open in the editor, which can
            // differ from the node the menu was opened on; with no memo open they do nothing.
            if (this.CURRENT_NODE != null)
            {
                // Process.Start with a bare path opens the file with the program associated with
                // its extension.
                Process.Start(this.CURRENT_NODE.FILEPATH);
            }
        }
        // 外部アプリ1
        private void ToolStripMenuItem_App1_Click(object sender, EventArgs e)
        {
            Settings config = Settings.Instance;
            if(this.CURRENT_NODE != null)
            {
                // The memo path is quoted so that a path with spaces reaches App1 as one argument.
                Process.Start(config.App1, "\"" + this.CURRENT_NODE.FILEPATH + "\"");
            }
        }
        // 外部アプリ2
        private void ToolStripMenuItem_App2_Click(object sender, EventArgs e)
        {
            Settings config = Settings.Instance;
            if (this.CURRENT_NODE != null)
            {
                Process.Start(config.App2, "\"" + this.CURRENT_NODE.FILEPATH + "\"");
            }
        }

        // エクスプローラで開くファイルコンテキストメニュが押下されたら
        private void ToolStripMenuItem_OpenFolder_Click(object sender, EventArgs e)
        {
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            if (node != null)
            {
                // Explorer's /select switch opens the containing folder with this file or folder
                // highlighted.
                Process.Start("explorer.exe", "/select,\"" + node.FILEPATH + "\"");
            }
        }

        private void ToolStripMenuItem_Encrypt_Click(object sender, EventArgs e)
        {
            this.NodeEncrypt();
        }
        private void ToolStripMenuItem_Decrypt_Click(object sender, EventArgs e)
        {
            this.NodeDecrypt();
        }
        private void ToolStripMenuItem_Search_Click(object sender, EventArgs e)
        {
            this.NodeFind();
        }
        private void ToolStripMenuItem_NewFile_Click(object sender, EventArgs e)
        {
            this.CreateNewFile();
        }
        private void ToolStripMenuItem_NewFolder_Click(object sender, EventArgs e)
        {
            this.CreateNewFolder();
        }
        private void ToolStripMenuItem_Update_Click(object sender, EventArgs e)
        {
            this.NodeUpdate();
        }
        private void ToolStripMenuItem_Rename_Click(object sender, EventArgs e)
        {
            this.NodeRename();
        }
        private void ToolStripMenuItem_ResetPassword_Click(object sender, EventArgs e)
        {
            // The password is forgotten at once, so encrypted memos need it again before they can
            // be opened.
            this.crypt.ResetPassword();
        }

        // ファイルメニュー編集可能なら保存ボタン
        private void ToolStripMenuItem_Save_Click(object sender, EventArgs e)
        {
            // A new memo is saved only if it was edited; SaveMemo(null) creates its file and makes
            // it the current node.
            if(this.EDIT_MODE == FileEditMode.New)
            {
                if (this.textEditor.Modified)
                {
                    if (!this.SaveMemo(null))
                    {
                        return;
                    }
                    // Modified is cleared only after a successful save, so a failed save keeps the
                    // edits marked as unsaved.
                    this.textEditor.Modified = false;
                }
            }
            else if (this.CURRENT_NODE != null && this.CURRENT_NODE.NODETYPE == ChiTreeNode.NodeType.File && this.textEditor.Modified)
            {
                // The same rule applies to an open file; a second Ctrl+S with nothing changed
                // finds Modified false and writes nothing.
                if (!this.SaveMemo(this.CURRENT_NODE))
                {
                    return;
                }
                this.textEditor.Modified = false;
            }
        }

        /// <summary>
        /// Every text change, typing included, also restarts the password timer, so the keep time
        /// counts from the last edit.
        /// </summary>
        private void textEditor_TextChanged(object sender, EventArgs e)
        {
            // Save is enabled only in an editable mode with Modified set, which loading text while
            // the mode is None never causes.
            if ((this.EDIT_MODE == FileEditMode.New) || (this.EDIT_MODE == FileEditMode.Edit))
            {
                if (this.textEditor.Modified)
                {
                    this.ToolStripMenuItem_Save.Enabled = true;
                }
                else
                {
                    this.ToolStripMenuItem_Save.Enabled = false;
                }
            }
            else
            {
                this.ToolStripMenuItem_Save.Enabled = false;
            }

            // タイマ更新
            this.RefreshTimer();
        }

        // コンテキストメニューテキストエディタ切り取り
        private void MenuItem_Cut_Click(object sender, EventArgs e)
        {
            this.textEditor.Cut();
        }

        // コンテキストメニューテキストエディタコピー
        private void MenuItem_Copy_Click(object sender, EventArgs e)
        {
            this.textEditor.Copy();
        }

        // コンテキストメニューテキストエディタ貼り付け
        private void MenuItem_Paste_Click(object sender, EventArgs e)
        {
            this.textEditor.Paste();
        }

        // テキストエディタのコンテキストメニュー習得
        private void contextMenuStripEditor_Opening(object sender, CancelEventArgs e)
        {
            // Cut and Copy need a selection, and Paste needs text on the clipboard.
            this.MenuItem_Copy.Enabled = this.textEditor.SelectedText.Length > 0;
            this.MenuItem_Cut.Enabled = this.textEditor.SelectedText.Length > 0;
            IDataObject iData = Clipboard.GetDataObject();
            // GetDataObject can return null, hence the check before asking for text.
            this.MenuItem_Paste.Enabled = iData != null && iData.GetDataPresent(DataFormats.Text);
        }

        ///////////////////////////////////////////////
        // View関連
        ///////////////////////////////////////////////
        // 画面再描画
        private void RefreshMainForm(bool bRefreshTree = true)
        {
            // The steps run in this order: fonts, then the tree, then the editor is cleared, the
            // timer restarted, the mode reset and the history menu rebuilt.
            Settings config = Settings.Instance;

            // ツリービュー
            this.treeView.Font = Settings.ConvertStringToFont(config.TreeFont);

            // Tree生成
            if (bRefreshTree)
            {
                // Only a tree rebuild also clears the editor, since RefreshEditor receives the
                // same flag.
                this.RefreshTree();
            }

            // エディタ文字関連
            this.RefreshEditor(bRefreshTree);

            // 時間管理
            this.RefreshTimer();

            // 編集状態初期化
            if (bRefreshTree)
            {
                // Setting None first leaves the editor read-only when no root exists.
                this.EDIT_MODE = FileEditMode.None;
                // No nodes means RefreshTree could not create the root from BasePath.
                if (this.treeView.Nodes.Count == 0)
                {
                    // ルートが無い
                    MessageBox.Show(Properties.Resources.MAIN_WARNING_MESSAGE_ROOTFOLDER, Properties.Resources.DIALOG_WARNING_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // With a root present, the cleared editor is ready for a new memo, which
                    // SaveNewMemo puts in the selected folder or the root.
                    this.EDIT_MODE = FileEditMode.New;
                }
            }

            // 最近使ったファイル生成
            this.MenuHistory_Rebuild();
        }

        // Tree再構築
        private void RefreshTree()
        {
            Settings config = Settings.Instance;
            // All old nodes go, so callers that keep node references must clear them, as
            // MenuItem_Setup_Click does.
            this.treeView.Nodes.Clear();

            // The root is a folder node for BasePath with no parent; a null result leaves the tree
            // empty.
            ChiTreeNode nodeRoot = this.treeView.CreateNewFolderNode(config.BasePath, null);
            if (nodeRoot != null)
            {
                this.treeView.Nodes.Add(nodeRoot);
                // ファイルを読み込む
                using (SetNodeForm form = new SetNodeForm())
                {
                    // SetNodeForm fills the root with the folders and files found under BasePath.
                    form.CONTEXT_MENU = this.contextMenuStripNode;
                    form.PATH = config.BasePath;
                    form.NODES = this.treeView.Nodes;

                    // ウィンドウは非表示設定をチェック
                    if (Settings.Instance.FastBoot)
                    {
                        form.Run();
                    }
                    else
                    {
                        form.ShowDialog();
                    }
                }
            }
        }

        // Editor再構築
        private void RefreshEditor(bool bClear)
        {
            Settings config = Settings.Instance;
            // Modified is read before the font changes and written back after, so a font change
            // alone never changes whether the memo counts as edited.
            bool flag = this.textEditor.Modified;

            // フォント関連
            Font font = Settings.ConvertStringToFont(config.EditorFont);
            if (font != null)
            {
                this.textEditor.Font = font;
                this.textEditor.Modified = flag;
            }

            // クリア
            if (bClear)
            {
                // Clearing drops the text and marks it unmodified, so no save prompt follows.
                this.textEditor.Clear();
                this.textEditor.Modified = false;
            }
        }

        // パスワードタイマーを最初から
        private void RefreshTimer()
        {
            // Stopping first means each call restarts the full interval instead of leaving an
            // older countdown running.
            this._passwordTimer.Stop();

            Settings config = Settings.Instance;
            // A keep time of 0 disables the timeout, and without a held password there is nothing
            // to forget.
            if (config.PasswordKeepingTime != 0 && this.crypt.PASSWORD)
            {
                // The setting is in seconds; 300 gives an interval of 300000 ms.
                this._passwordTimer.Interval = (double)(config.PasswordKeepingTime * 1000);
                this._passwordTimer.Start();
            }
        }

        // 編集保存
        private void OnElapsed_timersTimer(object sender, ElapsedEventArgs e)
        {
            // 暗号化ファイルをクリアする
            if (this.CURRENT_NODE != null && this.CURRENT_NODE.NODETYPE == ChiTreeNode.NodeType.File && this.CURRENT_NODE.FILETYPE == ChiTreeNode.FileType.Crypt)
            {
                // Invoke runs AutoClear on the UI thread and waits for it, so the password is
                // reset below only after AutoClear has used it to save.
                this.Invoke(new AutoClearDelegate(AutoClear));
            }
            // The password is forgotten on every expiry, whatever kind of memo is open.
            this.crypt.ResetPassword();
        }

        // 自動クリア処理（メインスレッドからのクリア）
        private void AutoClear()
        {
            // Unsaved edits are not written over the open memo's file; the file is copied within
            // its own folder through NodePaste, and the edits go into that copy.
            if (this.textEditor.Modified)
            {
                // 上書きする可能性のある操作は禁止する（メモリ上のゴミを無くしてから上書きする）
                this.OPERATE_NODE = this.CURRENT_NODE;
                this.OPERATE_MODE = FileOperateMode.Copy;
                // NodePaste selects the memo's folder, copies the file under the name
                // FileUtil.GetNewFileName gives, and returns the copy's node; if it returns null,
                // the edits are not saved and go with the clear below.
                ChiTreeNode nodeCopy = this.NodePaste(this.CURRENT_NODE);
                if(nodeCopy != null)
                {
                    // The copy is saved while the password is still held, since OnElapsed resets
                    // it only after Invoke returns.
                    this.SaveMemo(nodeCopy);
                }
            }

            // ここでクリア
            this.CURRENT_NODE = null;
            this.textEditor.Clear();
            // None keeps the editor read-only until another memo is opened.
            this.EDIT_MODE = FileEditMode.None;
            // Any pending cut or copy is dropped too, including the one set above.
            this.OPERATE_NODE = null;
            this.OPERATE_MODE = FileOperateMode.None;
        }

        // 編集内容の確認と保存
        private DialogResult ConfirmSaveMemo(MessageBoxButtons button = MessageBoxButtons.YesNoCancel)
        {
            // Only an editor holding a new memo or an open file can have something to save;
            // otherwise Yes is returned and the caller goes on.
            if (this.EDIT_MODE == FileEditMode.New || (this.CURRENT_NODE != null && this.CURRENT_NODE.NODETYPE == ChiTreeNode.NodeType.File))
            {
                // Nothing is asked when the text is unchanged.
                if (this.textEditor.Modified)
                {
                    // The caller picks the buttons; MenuItem_Setup_Click passes YesNo so that
                    // Cancel cannot be chosen.
                    DialogResult result = MessageBox.Show(Properties.Resources.MAIN_CONFIRM_MESSAGE_IS_MODIFIED, Properties.Resources.DIALOG_CONFIRM_TITLE, button, MessageBoxIcon.Question);
                    // Declining to save a new memo throws its text away; declining for an open
                    // file leaves the text in the editor.
                    if (result == DialogResult.No && this.EDIT_MODE == FileEditMode.New)
                    {
                        this.textEditor.Clear();
                        this.textEditor.Modified = false;
                    }

                    if (result == DialogResult.Yes)
                    {
                        if (this.EDIT_MODE == FileEditMode.New)
                        {
                            if (!this.SaveMemo(null))
                            {
                                // 保存に失敗
                                return DialogResult.Cancel;
                            }
                        }
                        else if (!this.SaveMemo(this.CURRENT_NODE))
                        {
                            // 保存に失敗
                            return DialogResult.Cancel;
                        }
                        // After a successful save Modified is cleared, so the next check does not
                        // ask again.
                        this.textEditor.Modified = false;
                    }
                    // The answer is passed on: Yes after saving, No when declined, and Cancel to
                    // stop the caller.
                    return result;
                }
            }
            return DialogResult.Yes;
        }

        // 新規ノードメモ保存
        private bool SaveNewMemo()
        {
            //コード変換
            string text = TextUtil.ChangeReturnCode(this.textEditor.Text, Settings.Instance.ReturnCode);
            //文字コードをStringに変換
            Encoding code = Encoding.GetEncoding(Settings.Instance.CodePage);

            // ファイル名作成（先頭行から作成する）
            string fileName = string.Empty;
            // Only the first line of the editor text becomes the file name; an empty editor leaves
            // the name empty.
            StringReader reader = null;
            try
            {
                reader = new StringReader(this.textEditor.Text);
                // Peek returns -1 at the end of the text, so an empty editor skips the loop.
                while (reader.Peek() > -1)
                {
                    fileName = reader.ReadLine();
                    break;
                }

            }
            catch
            {
                // ファイル生成失敗
                MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_SAVE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            //保存ファイル名作成
            fileName = fileName.Trim();
            // ファイル名に使えない文字（日付の / など）は _ にして、メモフォルダの中に保存する
            foreach (char invalid in System.IO.Path.GetInvalidFileNameChars())
            {
                // For example, a first line " a/b notes " becomes "a_b notes" after trimming and
                // this replacement.
                fileName = fileName.Replace(invalid, '_');
            }
            // A first line that is empty or only spaces falls back to the default name resource.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Properties.Resources.MAIN_SAVE_FILENAME_DEFAULT;
            }
            // The plain memo extension is appended, so this save always creates an unencrypted
            // file.
            fileName = fileName + FileTypeExt.Extension(ChiTreeNode.FileType.Plain);

            //保存先のパス作成
            string path = String.Empty;
            // Without a root there is no folder to save into.
            if (this.treeView.Nodes.Count == 0)
            {
                // ファイル生成失敗
                MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_SAVE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The memo goes into the selected folder, the parent of a selected file, or the root
            // when nothing is selected.
            ChiTreeNode node = ((this.treeView.SelectedNode == null) ? this.treeView.Root : (ChiTreeNode)this.treeView.SelectedNode);
            if (node.NODETYPE == ChiTreeNode.NodeType.File)
            {
                node = (ChiTreeNode)node.Parent;
            }
            // The path passes through FileUtil.GetNewFileName before writing.
            path = FileUtil.GetNewFileName(System.IO.Path.Combine(node.FILEPATH, fileName));

            //保存実行
            StreamWriter writer = null;
            try
            {
                // false overwrites instead of appending; the encoding comes from the configured
                // code page.
                writer = new StreamWriter(path, false, code);
                writer.Write(text);
            }
            catch
            {
                // ファイル生成失敗
                MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_SAVE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
            // ノードに追加
            this.CURRENT_NODE = this.treeView.CreateNewFileNode(path, node);
            // From now on the memo is an ordinary open file, so later saves go through SaveMemo
            // with CURRENT_NODE.
            this.EDIT_MODE = FileEditMode.Edit;

            // 最近使ったファイルに追加
            Settings.Instance.AddSaveFile(path);
            // The saved path joins the history, and the File menu is rebuilt to show it.
            this.MenuHistory_Rebuild();

            return true;
        }

        // メモ保存
        private bool SaveMemo(ChiTreeNode node)
        {
            // A null node means a new memo; SaveNewMemo creates it when the text has changed, and
            // the popup appears only on success.
            if (node == null)
            {
                if (this.textEditor.Modified)
                {
                    // 新規ファイル保存の場合
                    bool bRes = this.SaveNewMemo();
                    if (bRes)
                    {
                        this.PopupMessage(Properties.Resources.MAIN_SUCCESS_MESSAGE_SAVE);
                    }
                    return bRes;
                }
            }

            // Only file nodes are written; for other nodes, only the popup follows.
            if (node.NODETYPE == ChiTreeNode.NodeType.File)
            {
                // Unchanged text writes nothing but still ends with the success popup and true.
                if (this.textEditor.Modified)
                {
                    // 内容に変化がある場合のみ

                    //コード変換
                    string text = TextUtil.ChangeReturnCode(this.textEditor.Text, Settings.Instance.ReturnCode);
                    //文字コードをStringに変換
                    Encoding code = Encoding.GetEncoding(Settings.Instance.CodePage);
                    // StreamWriter writes the byte order mark of an encoding that has one, so the
                    // UTF-8-without-BOM setting uses a UTF8Encoding created without it.
                    if (Settings.Instance.CodePage == (int)StringCode.Utf8N)
                    {
                        // UTF8の場合はBOMなしで保存する
                        code = new UTF8Encoding(false);
                    }

                    // 暗号化してから保存
                    if (node.FILETYPE == ChiTreeNode.FileType.Crypt)
                    {
                        // 文字列をUTF8で取りたいので、codeで再変換する
                        byte[] srcData = System.Text.Encoding.UTF8.GetBytes(text);
                        // The text is encoded as UTF-8 and then converted to the configured code
                        // page, so the encrypted bytes use the same encoding a plain save would.
                        byte[] destData = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, code, srcData);

                        // EncryptAndStore receives the converted bytes and their length and writes
                        // the encrypted result to the node's path.
                        if (!this.crypt.EncryptAndStore(destData, destData.Length, node.FILEPATH))
                        {
                            // A failure shows two messages: the encryption error, then the general
                            // save error.
                            MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_FILE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // ファイル保存失敗
                            MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_SAVE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        StreamWriter writer = null;
                        try
                        {
                            // 通常の保存
                            writer = new StreamWriter(node.FILEPATH, false, code);
                            writer.Write(text);
                        }
                        catch
                        {
                            // ファイル保存失敗
                            MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_SAVE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        finally
                        {
                            if (writer != null)
                            {
                                writer.Close();
                            }
                        }
                    }

                    // 最近使ったファイルに追加
                    Settings.Instance.AddSaveFile(node.FILEPATH);
                    this.MenuHistory_Rebuild();

                    // The label shows the code page just used for writing, which can differ from
                    // the one detected when the memo was opened.
                    this.labelTextCode.Text = ((StringCode)Settings.Instance.CodePage).DisplayName();
                }
            }

            // The same popup ends every path that reaches here, including those that wrote
            // nothing.
            this.PopupMessage(Properties.Resources.MAIN_SUCCESS_MESSAGE_SAVE);
            return true;
        }

        // メッセージポップアップ
        public void PopupMessage(string strMessage, int nDuration = 2000)
        {
            // 表示位置(フレームの外寸を含めたウィンドウ左下付近）
            Size szFrame = SystemInformation.FrameBorderSize;
            // The tooltip is placed relative to the form, at the frame's width and just below the
            // client area, near the lower-left corner; with a 4-pixel frame and a client height of
            // 521, it appears at (4, 525) for 2000 ms by default.
            this.toolTip1.Show(strMessage, this, szFrame.Width, this.ClientSize.Height + szFrame.Height, nDuration);
        }

        // 作業ノード切り取り
        public void NodeCut()
        {
            // 変数初期化
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            // Nothing happens on disk here; the move waits for NodePaste.
            if (node != null)
            {
                // ファイル（フォルダ）移動
                this.OPERATE_NODE = node;
                this.OPERATE_MODE = FileOperateMode.Move;
            }
        }

        // 作業ノードコピー
        public void NodeCopy()
        {
            // 変数初期化
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            // The copy also waits for NodePaste, so it copies whatever the source holds at paste
            // time.
            if (node != null)
            {
                // ファイル（フォルダ）コピー
                this.OPERATE_NODE = node;
                this.OPERATE_MODE = FileOperateMode.Copy;
            }
        }

        // 作業ノード削除
        public void NodeDelete()
        {
            // 変数初期化
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            // The root (the memo folder itself) is never deleted, as in the context menu.
            if (node != null && node.Parent != null)
            {
                // ファイル（フォルダ）削除
                string strMessage = (node.NODETYPE == ChiTreeNode.NodeType.File) ? Properties.Resources.MAIN_CONFIRM_MESSAGE_DELETE_FILE : Properties.Resources.MAIN_CONFIRM_MESSAGE_DELETE_FOLDER;
                // The confirmation text depends on whether a single file or a whole folder is
                // being deleted.
                DialogResult res = MessageBox.Show(strMessage, Properties.Resources.DIALOG_CONFIRM_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {

                    try
                    {
                        if (node.NODETYPE == ChiTreeNode.NodeType.File)
                        {
                            File.Delete(node.FILEPATH);
                        }
                        else
                        {
                            // true deletes the folder together with all its contents.
                            Directory.Delete(node.FILEPATH, true);
                        }
                    }
                    catch
                    {
                        // On failure the node stays, matching the disk.
                        MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_DELETE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The node is removed only after the disk operation succeeded.
                    node.Remove();
                }
            }
        }


        // ノードへの貼り付け
        public ChiTreeNode NodePaste(ChiTreeNode node)
        {
            // The return value is the new node, or null when nothing was pasted; AutoClear uses it
            // to save into the copy.
            ChiTreeNode nodePaste = null;

            // Both a target and a pending source are needed; otherwise null is returned and
            // nothing changes.
            if (node != null && this.OPERATE_NODE != null)
            {
                // ノードがファイルの場合親ノードを対象にするように補正
                if (node.NODETYPE == ChiTreeNode.NodeType.File)
                {
                    // The target is corrected by changing the selection, which runs the tree's
                    // select handlers.
                    this.treeView.SelectedNode = node.Parent;
                }

                // 変数初期化
                ChiTreeNode nodeTo = (ChiTreeNode)this.treeView.SelectedNode;
                // A folder is never pasted into itself or below itself, as ChiTreeNode.IsDrop refuses
                // such a drop.
                if (nodeTo == this.OPERATE_NODE || ChiTreeNode.IsChildNode(this.OPERATE_NODE, nodeTo))
                {
                    // Returning here leaves the pending operation in place so it can be pasted
                    // somewhere else.
                    return null;
                }

                // A file keeps its file name in the target folder, passed through
                // FileUtil.GetNewFileName.
                if (this.OPERATE_NODE.NODETYPE == ChiTreeNode.NodeType.File)
                {
                    // ファイル移動の場合
                    string fileTo = FileUtil.GetNewFileName(System.IO.Path.Combine(nodeTo.FILEPATH, System.IO.Path.GetFileName(this.OPERATE_NODE.FILEPATH)));
                    try
                    {
                        if (this.OPERATE_MODE == FileOperateMode.Move)
                        {
                            File.Move(this.OPERATE_NODE.FILEPATH, fileTo);
                        }
                        else
                        {
                            // ファイルコピー
                            File.Copy(this.OPERATE_NODE.FILEPATH, fileTo);
                        }
                    }
                    catch
                    {
                        // ファイル作成（移動・コピー）失敗
                        MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_OPERATE_CREATE_FILE, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Every failure returns before the clearing below, so the pending
                        // operation survives.
                        return null;
                    }
                    // The new file node goes under the target folder.
                    nodePaste = this.treeView.CreateNewFileNode(fileTo, nodeTo);
                }
                else
                {
                    // フォルダの移動・コピー
                    var sourceDirInfo = new DirectoryInfo(this.OPERATE_NODE.FILEPATH);
                    // A folder keeps its own name under the target, passed through
                    // FileUtil.GetNewFolderName.
                    string dirTo = FileUtil.GetNewFolderName(System.IO.Path.Combine(nodeTo.FILEPATH, sourceDirInfo.Name));
                    try
                    {
                        if (this.OPERATE_MODE == FileOperateMode.Move)
                        {
                            Directory.Move(this.OPERATE_NODE.FILEPATH, dirTo);
                        }
                        else
                        {   // ディレクトリコピー
                            FileUtil.DirectoryCopy(this.OPERATE_NODE.FILEPATH, dirTo);
                        }
                    }
                    catch
                    {
                        // フォルダ作成（移動・コピー）失敗
                        MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_CREATE_FOLDER, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    nodePaste = this.treeView.CreateNewFolderNode(dirTo, nodeTo);
                    // Contents are loaded only for a folder node that was actually created.
                    if (nodePaste != null)
                    {
                        // ノードにフォルダを設定
                        using (SetNodeForm form = new SetNodeForm())
                        {
                            // This is the same loading as after a folder is dropped by drag and
                            // drop.
                            form.CONTEXT_MENU = this.contextMenuStripNode;
                            form.PATH = dirTo;
                            form.NODES = this.treeView.Nodes;
                            
                            // ウィンドウは非表示設定をチェック
                            if (Settings.Instance.FastBoot)
                            {
                                form.Run();
                            }
                            else
                            {
                                form.ShowDialog();
                            }
                        }
                    }
                }

                // 作業ノードのクリア
                if (this.OPERATE_MODE == FileOperateMode.Move)
                {
                    // The move is finished in the tree: the open memo is relinked while the old
                    // node still carries its path, and then the old node is removed.
                    this.RelinkCurrentNode(this.OPERATE_NODE.FILEPATH, nodePaste.FILEPATH);
                    this.OPERATE_NODE.Remove();
                }
                // Both modes clear the pending operation, so a copy can be pasted only once unless
                // it is copied again.
                this.OPERATE_NODE = null;
                this.OPERATE_MODE = FileOperateMode.None;
            }
            return nodePaste;
        }

        // 編集中のメモ（またはそれを含むフォルダ）が移ったら、移った先のノードで編集を続ける
        private void RelinkCurrentNode(string pathFrom, string pathTo)
        {
            // Appending the separator to both paths limits the match to the path itself and what
            // lies below it: moving folder memo\a relinks memo\a\x.txt but not memo\ab\x.txt.
            char separator = System.IO.Path.DirectorySeparatorChar;
            // With pathFrom memo\a, pathTo memo\b and memo\a\x.txt open, the lookup path is memo\b
            // followed by \x.txt; when the moved item is the open file itself, the suffix is empty
            // and pathTo is used as it is.
            if (this.CURRENT_NODE != null && (this.CURRENT_NODE.FILEPATH + separator).StartsWith(pathFrom + separator, StringComparison.Ordinal))
            {
                // The field is set directly, so Save keeps the state that the unsaved text gave it.
                this._nodeCurrent = ChiTreeNode.SelectTargetNodeFromFilePath(pathTo + this.CURRENT_NODE.FILEPATH.Substring(pathFrom.Length), this.treeView.Root);
            }
        }

        // ノード暗号化
        public void NodeEncrypt()
        {
            // 変数初期化
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            // Only plain memos are encrypted, as in the context menu.
            if (node != null && node.NODETYPE == ChiTreeNode.NodeType.File && node.FILETYPE == ChiTreeNode.FileType.Plain)
            {
                // srcData stays null unless the read succeeds.
                byte[] srcData = null;
                // ファイルを取得
                FileStream fileStream = null;
                try
                {
                    fileStream = new FileStream(node.FILEPATH, FileMode.Open, FileAccess.Read);
                    // バフファに展開
                    srcData = new byte[fileStream.Length];
                    // The file's bytes are encrypted as they are on disk, with no change of
                    // encoding.
                    fileStream.Read(srcData, 0, srcData.Length);
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_FILE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }

                if (srcData != null)
                {
                    // With no password held, encrypting asks for a new one through SetPasswordForm
                    // instead of the InputPasswordForm used for opening.
                    if (!this.crypt.PASSWORD)
                    {
                        // パスワードセットされていない時
                        using (SetPasswordForm form = new SetPasswordForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.Cancel)
                            {
                                return;
                            }
                            if (!this.crypt.SetPassword(form.PASSWORD))
                            {
                                MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // The keep time starts once the new password has been accepted.
                        this.RefreshTimer();
                    }

                    // The encrypted data is first written over the plain file at the same path,
                    // and only then is the file renamed.
                    if (this.crypt.EncryptAndStore(srcData, srcData.Length, node.FILEPATH))
                    {
                        // Only the extension changes to the encrypted one, and
                        // FileUtil.GetNewFileName is applied to the result.
                        string fileTo = System.IO.Path.ChangeExtension(node.FILEPATH, FileTypeExt.Extension(ChiTreeNode.FileType.Crypt));
                        fileTo = FileUtil.GetNewFileName(fileTo);
                        try
                        {
                            File.Move(node.FILEPATH, fileTo);
                        }
                        catch
                        {
                            MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_RENAME_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        node.Text = System.IO.Path.GetFileNameWithoutExtension(fileTo);
                        // Image index 2 is the crypt.ico entry of the form's image list.
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 2;
                        node.FILEPATH = fileTo;
                        // The node is changed in place, so a memo open in the editor stays
                        // current, and its next save goes through the encrypted branch of
                        // SaveMemo.
                        node.FILETYPE = ChiTreeNode.FileType.Crypt;


                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_FILE_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        // ノード複合化
        public void NodeDecrypt()
        {
            // 変数初期化
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            // The node's file is decrypted in place, renamed to the plain extension and then
            // reselected.
            if (node != null && node.NODETYPE == ChiTreeNode.NodeType.File)
            {
                // パスワードセットされていない時
                bool bSetPassword = false;
                // bSetPassword records whether the password was entered here, so that only such a
                // password is dropped when decryption fails; one already held is kept.
                if (!this.crypt.PASSWORD)
                {
                    using (InputPasswordForm form = new InputPasswordForm())
                    {
                        if (form.ShowDialog(this) == DialogResult.Cancel)
                        {
                            return;
                        }
                        if (!this.crypt.SetPassword(form.PASSWORD))
                        {
                            MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    this.RefreshTimer();
                    bSetPassword = true;
                }

                // A null result means decryption failed, and the file is left as it was.
                byte[] srcData = this.crypt.LoadAndDecrypt(node.FILEPATH);
                if (srcData == null)
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_DECRYPT_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // 入力したパスワードが間違ったなら
                    if (bSetPassword)
                    {
                        this.crypt.ResetPassword();
                    }
                    return;
                }

                // 複合データ書き込み
                FileStream fileStream = null;
                try
                {
                    // FileMode.Create truncates the file, so the decrypted bytes replace the
                    // encrypted content unchanged, in whatever encoding they were encrypted with.
                    fileStream = new FileStream(node.FILEPATH, FileMode.Create, FileAccess.Write);
                    fileStream.Write(srcData, 0, srcData.Length);
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_DECRYPT_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }

                // 拡張子変更
                string fileTo = System.IO.Path.ChangeExtension(node.FILEPATH, FileTypeExt.Extension(ChiTreeNode.FileType.Plain));
                // The new plain path also passes through FileUtil.GetNewFileName.
                fileTo = FileUtil.GetNewFileName(fileTo);
                try
                {
                    File.Move(node.FILEPATH, fileTo);
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_RENAME_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // ノード情報更新
                node.Text = System.IO.Path.GetFileNameWithoutExtension(fileTo);
                // Image index 1 is the normal.ico entry of the image list.
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
                node.FILEPATH = fileTo;
                node.FILETYPE = ChiTreeNode.FileType.Plain;


                // Treeを再描写
                this.treeView.SelectedNode = null;
                // Clearing the selection first makes this assignment a real change, so AfterSelect
                // runs again and loads the memo as a plain file.
                this.treeView.SelectedNode = node;
            }
        }

        // ノードの名前変更
        public void NodeRename()
        {
            // BeginEdit opens the label editor; BeforeLabelEdit then refuses the root, and
            // AfterLabelEdit performs the rename on disk.
            if (this.treeView.SelectedNode != null && this.treeView.LabelEdit)
            {
                this.treeView.SelectedNode.BeginEdit();
            }
        }

        // ノードの更新
        public void NodeUpdate()
        {
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            // Only a folder is reloaded: its children are cleared and rebuilt from disk by
            // SetNodeForm, which picks up changes made outside the program.
            if (node != null && node.NODETYPE == ChiTreeNode.NodeType.Folder)
            {
                node.Nodes.Clear();
                using (SetNodeForm form = new SetNodeForm())
                {
                    form.CONTEXT_MENU = this.contextMenuStripNode;
                    form.PATH = node.FILEPATH;
                    form.NODES = this.treeView.Nodes;
                    
                    // ウィンドウは非表示設定をチェック
                    if (Settings.Instance.FastBoot)
                    {
                        form.Run();
                    }
                    else
                    {
                        form.ShowDialog();
                    }
                }
            }
        }

        // ノードの検索
        public void NodeFind()
        {
            // 保存数確認
            if (this.ConfirmSaveMemo() == DialogResult.Cancel)
            {
                return;
            }

            // The file search form is kept between calls, so its last string and options are
            // offered again.
            if (this.fileSearchForm.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(this.fileSearchForm.SearchString))
                {
                    // 暗号化ファイルが検索条件に含まれているかつ、暗号化ファイルのパスワードが入力されていなければ
                    if (this.fileSearchForm.CryptFile && !this.crypt.PASSWORD)
                    {
                        // パスワード入力
                        using (InputPasswordForm form = new InputPasswordForm())
                        {
                            // The dialog's result is not checked; an empty password skips
                            // SetPassword, and the search runs without reading encrypted contents.
                            form.ShowDialog(this);
                            if (!string.IsNullOrEmpty(form.PASSWORD))
                            {
                                if (!this.crypt.SetPassword(form.PASSWORD))
                                {
                                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        // RefreshTimer starts the countdown only if a password is now held.
                        this.RefreshTimer();
                    }

                    // The hit is chosen relative to the current selection, in the direction set in
                    // the form.
                    if (!this.SearchDirection(this.fileSearchForm.Direction))
                    {
                        MessageBox.Show(Properties.Resources.SEARCH_TEXT_NOT_FOUND, Properties.Resources.DIALOG_SEARCH_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Every call searches the whole tree again, gathers all hits under a detached result node,
        /// and then steps from the selected node to the next or previous hit.
        /// </summary>
        public bool SearchDirection(FileSearchForm.SearchDirection direction)
        {
            // The result root never joins the tree; it only holds copies of matching nodes in tree
            // order.
            ChiTreeNode nodeResultRoot = new ChiTreeNode();
            nodeResultRoot.NODETYPE = ChiTreeNode.NodeType.SearchResult;
            nodeResultRoot.Text = Properties.Resources.NODE_TEXT_SEARCH_RESULT_ROOT;
            nodeResultRoot.Name = Properties.Resources.NODE_NAME_SEARCH_RESULT;
            nodeResultRoot.ImageIndex = 0;
            nodeResultRoot.SelectedImageIndex = 0;

            // 指定した条件でノードを検索する
            this.FindNodeTree(this.fileSearchForm, nodeResultRoot, this.treeView.Root);

            // With no hits the method returns false, so the callers can show the not-found
            // message.
            if (nodeResultRoot.Nodes.Count > 0)
            {
                // 見つかったら
                ChiTreeNode nodeEqual = null;
                // 現在選択中のノードをチェック
                int index = -1;
                if (this.treeView.SelectedNode != null)
                {
                    ChiTreeNode nodeNow = (ChiTreeNode)this.treeView.SelectedNode;
                    for (int loop = 0; loop < nodeResultRoot.Nodes.Count; loop++)
                    {
                        ChiTreeNode nodeFind = (ChiTreeNode)nodeResultRoot.Nodes[loop];
                        // The selected node counts as a hit when a result has the same path and
                        // the same node type.
                        if (nodeFind.FILEPATH.Equals(nodeNow.FILEPATH) && nodeFind.NODETYPE == nodeNow.NODETYPE)
                        {
                            nodeEqual = nodeFind;
                            index = loop;
                            break;
                        }
                    }
                }

                // 現在選択中のものが検索結果ない。もしくは検索結果が一つだけあるのであれば
                if (nodeEqual == null || (nodeEqual != null && nodeResultRoot.Nodes.Count == 1))
                {
                    // 一番上の検索結果に対してノードまでのパスを取得しセットする
                    ChiTreeNode nodeFindTop = (ChiTreeNode)nodeResultRoot.Nodes[0];
                    // When the selected node is not among the hits, or is the only hit, the first
                    // hit is taken; SelectTargetNode maps that copy back to a node in the real
                    // tree.
                    nodeEqual = ChiTreeNode.SelectTargetNode(nodeFindTop, this.treeView.Root);
                }
                else
                {
                    // 見つかった要素を選択中として仮定して、次のノードを検索する
                    if (direction == FileSearchForm.SearchDirection.Next)
                    {
                        // Stepping wraps around: with 3 hits and the selection at index 2, Next
                        // goes to 0.
                        index = ((index + 1) >= nodeResultRoot.Nodes.Count) ? 0 : index + 1;
                    }
                    else
                    {
                        // Prev from index 0 with 3 hits goes to index 2.
                        index = ((index - 1) < 0) ? (nodeResultRoot.Nodes.Count - 1) : index - 1;
                    }
                    nodeEqual = ChiTreeNode.SelectTargetNode((ChiTreeNode)nodeResultRoot.Nodes[index], this.treeView.Root);
                }

                if (nodeEqual != null)
                {
                    // Selecting runs the select handlers, which load the memo.
                    this.treeView.SelectedNode = nodeEqual;
                }
                // True means hits exist, even when no real node could be matched.
                return true;
            }

            return false;
        }

        // 内部処理
        public void FindNodeTree(FileSearchForm condition, ChiTreeNode nodeResultRoot, ChiTreeNode nodeParent)
        {
            // オプション
            foreach (ChiTreeNode node in nodeParent.Nodes)
            {
                // 空の場合は終了
                if (string.IsNullOrEmpty(condition.SearchString))
                {
                    // With an empty search string nothing is collected; the check sits inside the
                    // loop, so the walk ends at the first node.
                    return;
                }

                // 確認
                CompareInfo instance = CultureInfo.CurrentCulture.CompareInfo;
                // The compare options from the form, such as ignoring case or width, apply to
                // names and contents alike.
                CompareOptions flag = condition.CompareOptions;
                string searchString = condition.SearchString;

                bool find = false;

                // ファイル名前
                if (condition.FileName)
                {
                    // Names are matched on node text, so a file's extension is not searched;
                    // folders can match only by name.
                    if (instance.IndexOf(node.Text, searchString, flag) >= 0)
                    {
                        find = true;
                    }
                }

                // ファイルの中身
                if (node.NODETYPE == ChiTreeNode.NodeType.File)
                {
                    // Encrypted contents are searched only when the form asks for them and a
                    // password is held.
                    if (node.FILETYPE == ChiTreeNode.FileType.Crypt)
                    {
                        if (condition.CryptFile && this.crypt.PASSWORD)
                        {
                            // 複合する
                            byte[] data = this.crypt.LoadAndDecrypt(node.FILEPATH);
                            // Memos that fail to decrypt are skipped without a message.
                            if (data != null)
                            {
                                CodeText.EncodeText encText = CodeText.ReadTextAuto(data);
                                string text = encText.Text;

                                if (instance.IndexOf(text, searchString, flag) >= 0)
                                {
                                    find = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // 保存されているメモを読み込んで比較する
                        FileStream fileStream = null;
                        try
                        {
                            fileStream = new FileStream(node.FILEPATH, FileMode.Open, FileAccess.Read);
                            byte[] buffer = new byte[fileStream.Length];
                            // After a short read, the memo cannot match by content.
                            if (fileStream.Read(buffer, 0, buffer.Length) == buffer.Length)
                            {
                                CodeText.EncodeText encText = CodeText.ReadTextAuto(buffer);
                                string text = encText.Text;

                                if (instance.IndexOf(text, searchString, flag) >= 0)
                                {
                                    find = true;
                                }
                            }
                        }
                        catch
                        {
                            // 開けないメモは飛ばす
                        }
                        finally
                        {
                            if (fileStream != null)
                            {
                                fileStream.Close();
                            }
                        }
                    }
                }

                // A hit becomes a detached copy carrying the path, types and icon of the original.
                if (find)
                {
                    // 見つかったら表示用ノードに値をセットする
                    ChiTreeNode nodeResultChild = new ChiTreeNode();
                    nodeResultChild.NODETYPE = node.NODETYPE;
                    nodeResultChild.Text = node.Text;
                    nodeResultChild.Name = Properties.Resources.NODE_NAME_SEARCH_RESULT;
                    nodeResultChild.FILETYPE = node.FILETYPE;
                    nodeResultChild.FILEPATH = node.FILEPATH;
                    nodeResultChild.ImageIndex = node.ImageIndex;
                    // Both icon indexes use the original's normal icon.
                    nodeResultChild.SelectedImageIndex = node.ImageIndex;
                    nodeResultRoot.Nodes.Add(nodeResultChild);
                }
                // The recursion runs after the node itself is checked, so results come in
                // depth-first order, with each parent before its children.
                this.FindNodeTree(condition, nodeResultRoot, node);
            }
        }


        // 新規メモ作成
        public void CreateNewFile()
        {
            // ノードを新規メモ追加場所に決定する
            if (this.treeView.SelectedNode == null)
            {
                // With nothing selected, the root is selected and the save prompt is skipped.
                this.treeView.SelectedNode = this.treeView.Nodes[0];
            }
            else
            {
                // 保存数確認
                if (this.ConfirmSaveMemo() == DialogResult.Cancel)
                {
                    return;
                }
            }

            // A file selection is replaced by its folder, because SaveNewMemo saves into the
            // selected folder.
            ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
            if (node.NODETYPE == ChiTreeNode.NodeType.File)
            {
                // ファイルノードだったら親に
                this.treeView.SelectedNode = node.Parent;
            }

            // CURRENT_NODE is left as it was; the save paths test for New first, so this text goes
            // to SaveNewMemo.
            this.EDIT_MODE = FileEditMode.New;
            this.textEditor.Clear();
        }

        // 新規フォルダ作成
        public void CreateNewFolder()
        {
            // ノードを新規フォルダ追加場所に決定する
            if (this.treeView.SelectedNode == null)
            {
                this.treeView.SelectedNode = this.treeView.Nodes[0];
            }
            else
            {
                // 保存数確認
                if (this.ConfirmSaveMemo() == DialogResult.Cancel)
                {
                    return;
                }
            }

            using (InputFolderForm form = new InputFolderForm())
            {
                // The dialog starts with the default folder name resource.
                form.FOLDERNAME = Properties.Resources.INPUT_FOLDERNAME_DIALOG_DEFAULT_FOLDER_NAME;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                ChiTreeNode node = (ChiTreeNode)this.treeView.SelectedNode;
                if (node.NODETYPE == ChiTreeNode.NodeType.File)
                {
                    // ファイルノードだったら親に
                    node = (ChiTreeNode)node.Parent;
                }

                // The name is combined, as typed, under the selected folder or the parent of a
                // selected file.
                string path = System.IO.Path.Combine(node.FILEPATH, form.FOLDERNAME);

                // An existing folder with that name is reported instead of being reused.
                if (Directory.Exists(path))
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_CREATE_SAME_FOLDER, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    Directory.CreateDirectory(path);
                    // The node is added only after the folder exists on disk.
                    this.treeView.CreateNewFolderNode(path, node);
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_CREATE_FOLDER, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        // 暗号化ファイルの復号化を行いEditerに表示する
        public void OpenCryptFile(ChiTreeNode node)
        {
            if (node != null)
            {
                // The memo already open is not reloaded, so its unsaved edits stay in the editor.
                if (!node.Equals(this.CURRENT_NODE))
                {
                    if (node.NODETYPE == ChiTreeNode.NodeType.File && node.FILETYPE == ChiTreeNode.FileType.Crypt)
                    {
                    // 暗号化ファイルを開く（復号化を行う）

                    // ファイルを開くときはCURRENT_NODEはNULLを実施しておく
                    this.CURRENT_NODE = null;
                    // As in AfterSelect, the node is unlinked and the editor kept read-only until
                    // the load completes.
                    this.EDIT_MODE = FileEditMode.None;

                    // 文字をそのまま取得
                    string text = string.Empty;

                    // Unlike AfterSelect, there is no check for a held password first; a failed
                    // decryption leads straight to the password prompt, and the loop tries again.
                    while (true)
                    {
                        byte[] data = this.crypt.LoadAndDecrypt(node.FILEPATH);
                        if (data != null)
                        {
                            CodeText.EncodeText encText = CodeText.ReadTextAuto(data);
                            text = encText.Text;
                            this.labelTextCode.Text = encText.Code;
                            break;
                        }

                        // パスワードをリセットして再入力してからやりなおす
                        this.crypt.ResetPassword();
                        using (InputPasswordForm form = new InputPasswordForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.Cancel)
                            {
                                this.textEditor.Text = Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED;
                                return;
                            }

                            if (!this.crypt.SetPassword(form.PASSWORD))
                            {
                                MessageBox.Show(Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED, Properties.Resources.DIALOG_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.textEditor.Text = Properties.Resources.MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED;
                                return;
                            }
                        }
                        // 続けてデータを読み込む
                        this.RefreshTimer();
                    }

                    this.textEditor.Clear();
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Line ends become CR+LF, as for a plain memo.
                        this.textEditor.Text = TextUtil.ChangeReturnCode(text, "CR+LF");
                    }

                    this.CURRENT_NODE = node;
                    this.EDIT_MODE = FileEditMode.Edit;
                    // Recorded so the memo can be restored at the next start.
                    Settings.Instance.LastFilePath = this.CURRENT_NODE.FILEPATH;
                    }
                }
            }
        }

        // テキストの検索
        public void TextFind()
        {
            // The search form keeps its last string and options between calls.
            if (this.searchForm.ShowDialog() == DialogResult.OK)
            {
                // An empty search string does nothing.
                if (!string.IsNullOrEmpty(this.searchForm.SearchString))
                {
                    if (!this.TextSearchDirection(this.searchForm.Direction))
                    {
                        MessageBox.Show(Properties.Resources.SEARCH_TEXT_NOT_FOUND, Properties.Resources.DIALOG_SEARCH_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        // テキストの検索
        public bool TextSearchDirection(SearchForm.SearchDirection direction)
        {
            // オプション
            var instance = CultureInfo.CurrentCulture.CompareInfo;
            // The options come from searchForm even for F3 repeats, so those reuse the last
            // dialog's choices.
            var flag = this.searchForm.CompareOptions;
            int findIdx = -1;
            if(direction == SearchForm.SearchDirection.Next)
            {
                // 現在選択しているテキストの最後から最初までを検索
                findIdx = this.textEditor.SelectionStart + this.textEditor.SelectionLength;
                // The search starts right after the current selection, so repeating it moves on:
                // in "abcabc" with "abc" selected at 0, it finds 3.
                findIdx = instance.IndexOf(this.textEditor.Text, this.searchForm.SearchString,  findIdx, flag);
                // 見つからなかったら、先頭から
                if (findIdx < 0)
                {
                    // From the second hit in that example, the search starts at 6, finds nothing
                    // and wraps around to 0.
                    findIdx = instance.IndexOf(this.textEditor.Text, this.searchForm.SearchString, flag);
                }
            }
            else
            {
                findIdx = this.textEditor.SelectionStart;
                // The backward search begins at the selection start and needs the whole match to
                // lie before it: with "abc" selected at 3 in "abcabc", it finds 0.
                findIdx = instance.LastIndexOf(this.textEditor.Text, this.searchForm.SearchString, findIdx, flag);
                // 見つからなかったら、末尾から
                if (findIdx < 0)
                {
                    // From 0 nothing fits before the start, so the search wraps around to the last
                    // match at 3.
                    findIdx = instance.LastIndexOf(this.textEditor.Text, this.searchForm.SearchString, flag);
                }
            }

            // 見つかったらセット
            if (findIdx >= 0)
            {
                // The match is selected with the length of the search string.
                this.textEditor.Select(findIdx, this.searchForm.SearchString.Length);
                // Scrolling brings the selected match into view.
                this.textEditor.ScrollToCaret() ;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
