namespace Yanma
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_NewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_ResetPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Setup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_VersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorApp = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_RunAssociation = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_App1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_App2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_OpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Encrypt = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Decrypt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Search = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_NewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_NewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Rename = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textEditor = new RichTextBoxEx();
            this.contextMenuStripEditor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView = new ChiTreeView();
            this.labelEditStatus = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelTextCode = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripNode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStripEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder.ico");
            this.imageList.Images.SetKeyName(1, "normal.ico");
            this.imageList.Images.SetKeyName(2, "crypt.ico");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(247, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 464);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_File,
            this.MenuItem_Setup,
            this.MenuItem_Help});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(704, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuItem_File
            // 
            this.MenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_NewFile,
            this.toolStripSeparator5,
            this.ToolStripMenuItem_ResetPassword,
            this.toolStripSeparator6,
            this.ToolStripMenuItem_Save,
            this.toolStripSeparator7,
            this.MenuItem_Exit});
            this.MenuItem_File.Name = "MenuItem_File";
            this.MenuItem_File.Size = new System.Drawing.Size(67, 20);
            this.MenuItem_File.Text = "ファイル(&F)";
            // 
            // MenuItem_NewFile
            // 
            this.MenuItem_NewFile.Name = "MenuItem_NewFile";
            this.MenuItem_NewFile.Size = new System.Drawing.Size(167, 22);
            this.MenuItem_NewFile.Text = "新規メモ(&N)";
            this.MenuItem_NewFile.Click += new System.EventHandler(this.ToolStripMenuItem_NewFile_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(164, 6);
            // 
            // ToolStripMenuItem_ResetPassword
            // 
            this.ToolStripMenuItem_ResetPassword.Name = "ToolStripMenuItem_ResetPassword";
            this.ToolStripMenuItem_ResetPassword.Size = new System.Drawing.Size(167, 22);
            this.ToolStripMenuItem_ResetPassword.Text = "パスワードリセット(&C)";
            this.ToolStripMenuItem_ResetPassword.Click += new System.EventHandler(this.ToolStripMenuItem_ResetPassword_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(164, 6);
            // 
            // ToolStripMenuItem_Save
            // 
            this.ToolStripMenuItem_Save.Name = "ToolStripMenuItem_Save";
            this.ToolStripMenuItem_Save.ShortcutKeyDisplayString = "";
            this.ToolStripMenuItem_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ToolStripMenuItem_Save.Size = new System.Drawing.Size(167, 22);
            this.ToolStripMenuItem_Save.Text = "保存";
            this.ToolStripMenuItem_Save.Click += new System.EventHandler(this.ToolStripMenuItem_Save_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(164, 6);
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Size = new System.Drawing.Size(167, 22);
            this.MenuItem_Exit.Text = "終了(&X)";
            this.MenuItem_Exit.Click += new System.EventHandler(this.MenuItem_Exit_Click);
            // 
            // MenuItem_Setup
            // 
            this.MenuItem_Setup.Name = "MenuItem_Setup";
            this.MenuItem_Setup.Size = new System.Drawing.Size(57, 20);
            this.MenuItem_Setup.Text = "設定(&E)";
            this.MenuItem_Setup.Click += new System.EventHandler(this.MenuItem_Setup_Click);
            // 
            // MenuItem_Help
            // 
            this.MenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_VersionInfo});
            this.MenuItem_Help.Name = "MenuItem_Help";
            this.MenuItem_Help.Size = new System.Drawing.Size(65, 20);
            this.MenuItem_Help.Text = "ヘルプ(&H)";
            // 
            // MenuItem_VersionInfo
            // 
            this.MenuItem_VersionInfo.Name = "MenuItem_VersionInfo";
            this.MenuItem_VersionInfo.Size = new System.Drawing.Size(157, 22);
            this.MenuItem_VersionInfo.Text = "バージョン情報(&V)";
            this.MenuItem_VersionInfo.Click += new System.EventHandler(this.MenuItem_VersionInfo_Click);
            // 
            // contextMenuStripNode
            // 
            this.contextMenuStripNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Cut,
            this.ToolStripMenuItem_Copy,
            this.ToolStripMenuItem_Paste,
            this.ToolStripMenuItem_Delete,
            this.toolStripSeparatorApp,
            this.ToolStripMenuItem_RunAssociation,
            this.ToolStripMenuItem_App1,
            this.ToolStripMenuItem_App2,
            this.toolStripSeparator9,
            this.ToolStripMenuItem_OpenFolder,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_Encrypt,
            this.ToolStripMenuItem_Decrypt,
            this.toolStripSeparator2,
            this.ToolStripMenuItem_Search,
            this.toolStripSeparator4,
            this.ToolStripMenuItem_NewFile,
            this.ToolStripMenuItem_NewFolder,
            this.toolStripSeparator8,
            this.ToolStripMenuItem_Update,
            this.toolStripSeparator3,
            this.ToolStripMenuItem_Rename});
            this.contextMenuStripNode.Name = "contextMenuStripNode";
            this.contextMenuStripNode.Size = new System.Drawing.Size(185, 398);
            this.contextMenuStripNode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripNode_Opening);
            // 
            // ToolStripMenuItem_Cut
            // 
            this.ToolStripMenuItem_Cut.Name = "ToolStripMenuItem_Cut";
            this.ToolStripMenuItem_Cut.ShortcutKeyDisplayString = "Ctrl + X";
            this.ToolStripMenuItem_Cut.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Cut.Text = "切り取り";
            this.ToolStripMenuItem_Cut.Click += new System.EventHandler(this.ToolStripMenuItem_Cut_Click);
            // 
            // ToolStripMenuItem_Copy
            // 
            this.ToolStripMenuItem_Copy.Name = "ToolStripMenuItem_Copy";
            this.ToolStripMenuItem_Copy.ShortcutKeyDisplayString = "Ctrl + C";
            this.ToolStripMenuItem_Copy.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Copy.Text = "コピー";
            this.ToolStripMenuItem_Copy.Click += new System.EventHandler(this.ToolStripMenuItem_Copy_Click);
            // 
            // ToolStripMenuItem_Paste
            // 
            this.ToolStripMenuItem_Paste.Name = "ToolStripMenuItem_Paste";
            this.ToolStripMenuItem_Paste.ShortcutKeyDisplayString = "Ctrl + V";
            this.ToolStripMenuItem_Paste.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Paste.Text = "貼り付け";
            this.ToolStripMenuItem_Paste.Click += new System.EventHandler(this.ToolStripMenuItem_Paste_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.ShortcutKeyDisplayString = "Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Delete.Text = "削除";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // toolStripSeparatorApp
            // 
            this.toolStripSeparatorApp.Name = "toolStripSeparatorApp";
            this.toolStripSeparatorApp.Size = new System.Drawing.Size(181, 6);
            // 
            // ToolStripMenuItem_RunAssociation
            // 
            this.ToolStripMenuItem_RunAssociation.Name = "ToolStripMenuItem_RunAssociation";
            this.ToolStripMenuItem_RunAssociation.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_RunAssociation.Text = "関連付けを実行";
            this.ToolStripMenuItem_RunAssociation.Click += new System.EventHandler(this.ToolStripMenuItem_RunAssociation_Click);
            // 
            // ToolStripMenuItem_App1
            // 
            this.ToolStripMenuItem_App1.Name = "ToolStripMenuItem_App1";
            this.ToolStripMenuItem_App1.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_App1.Text = "外部アプリ1";
            this.ToolStripMenuItem_App1.Click += new System.EventHandler(this.ToolStripMenuItem_App1_Click);
            // 
            // ToolStripMenuItem_App2
            // 
            this.ToolStripMenuItem_App2.Name = "ToolStripMenuItem_App2";
            this.ToolStripMenuItem_App2.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_App2.Text = "外部アプリ2";
            this.ToolStripMenuItem_App2.Click += new System.EventHandler(this.ToolStripMenuItem_App2_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(181, 6);
            // 
            // ToolStripMenuItem_OpenFolder
            // 
            this.ToolStripMenuItem_OpenFolder.Name = "ToolStripMenuItem_OpenFolder";
            this.ToolStripMenuItem_OpenFolder.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_OpenFolder.Text = "ファイルの場所を開く";
            this.ToolStripMenuItem_OpenFolder.Click += new System.EventHandler(this.ToolStripMenuItem_OpenFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // ToolStripMenuItem_Encrypt
            // 
            this.ToolStripMenuItem_Encrypt.Name = "ToolStripMenuItem_Encrypt";
            this.ToolStripMenuItem_Encrypt.ShortcutKeyDisplayString = "Ctrl + E";
            this.ToolStripMenuItem_Encrypt.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Encrypt.Text = "暗号化";
            this.ToolStripMenuItem_Encrypt.Click += new System.EventHandler(this.ToolStripMenuItem_Encrypt_Click);
            // 
            // ToolStripMenuItem_Decrypt
            // 
            this.ToolStripMenuItem_Decrypt.Name = "ToolStripMenuItem_Decrypt";
            this.ToolStripMenuItem_Decrypt.ShortcutKeyDisplayString = "Ctrl + D";
            this.ToolStripMenuItem_Decrypt.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Decrypt.Text = "複合化";
            this.ToolStripMenuItem_Decrypt.Click += new System.EventHandler(this.ToolStripMenuItem_Decrypt_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // ToolStripMenuItem_Search
            // 
            this.ToolStripMenuItem_Search.Name = "ToolStripMenuItem_Search";
            this.ToolStripMenuItem_Search.ShortcutKeyDisplayString = "Ctrl + F";
            this.ToolStripMenuItem_Search.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Search.Text = "検索";
            this.ToolStripMenuItem_Search.Click += new System.EventHandler(this.ToolStripMenuItem_Search_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
            // 
            // ToolStripMenuItem_NewFile
            // 
            this.ToolStripMenuItem_NewFile.Name = "ToolStripMenuItem_NewFile";
            this.ToolStripMenuItem_NewFile.ShortcutKeyDisplayString = "Ctrl + N";
            this.ToolStripMenuItem_NewFile.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_NewFile.Text = "新規メモ";
            this.ToolStripMenuItem_NewFile.Click += new System.EventHandler(this.ToolStripMenuItem_NewFile_Click);
            // 
            // ToolStripMenuItem_NewFolder
            // 
            this.ToolStripMenuItem_NewFolder.Name = "ToolStripMenuItem_NewFolder";
            this.ToolStripMenuItem_NewFolder.ShortcutKeyDisplayString = "Ctrl + O";
            this.ToolStripMenuItem_NewFolder.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_NewFolder.Text = "新規フォルダ";
            this.ToolStripMenuItem_NewFolder.Click += new System.EventHandler(this.ToolStripMenuItem_NewFolder_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(181, 6);
            // 
            // ToolStripMenuItem_Update
            // 
            this.ToolStripMenuItem_Update.Name = "ToolStripMenuItem_Update";
            this.ToolStripMenuItem_Update.ShortcutKeyDisplayString = "F5";
            this.ToolStripMenuItem_Update.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Update.Text = "最新の情報に更新";
            this.ToolStripMenuItem_Update.Click += new System.EventHandler(this.ToolStripMenuItem_Update_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            // 
            // ToolStripMenuItem_Rename
            // 
            this.ToolStripMenuItem_Rename.Name = "ToolStripMenuItem_Rename";
            this.ToolStripMenuItem_Rename.ShortcutKeyDisplayString = "F2";
            this.ToolStripMenuItem_Rename.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_Rename.Text = "名前変更";
            this.ToolStripMenuItem_Rename.Click += new System.EventHandler(this.ToolStripMenuItem_Rename_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.textEditor);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.treeView);
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 464);
            this.panel1.TabIndex = 4;
            // 
            // textEditor
            // 
            this.textEditor.AcceptsTab = true;
            this.textEditor.ContextMenuStrip = this.contextMenuStripEditor;
            this.textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditor.Location = new System.Drawing.Point(251, 0);
            this.textEditor.Name = "textEditor";
            this.textEditor.Size = new System.Drawing.Size(453, 464);
            this.textEditor.TabIndex = 2;
            this.textEditor.Text = "";
            this.textEditor.WordWrap = false;
            this.textEditor.TextChanged += new System.EventHandler(this.textEditor_TextChanged);
            // 
            // contextMenuStripEditor
            // 
            this.contextMenuStripEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Cut,
            this.MenuItem_Copy,
            this.MenuItem_Paste});
            this.contextMenuStripEditor.Name = "contextMenuStripEditor";
            this.contextMenuStripEditor.Size = new System.Drawing.Size(156, 70);
            this.contextMenuStripEditor.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripEditor_Opening);
            // 
            // MenuItem_Cut
            // 
            this.MenuItem_Cut.Name = "MenuItem_Cut";
            this.MenuItem_Cut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.MenuItem_Cut.Size = new System.Drawing.Size(155, 22);
            this.MenuItem_Cut.Text = "切り取り";
            this.MenuItem_Cut.Click += new System.EventHandler(this.MenuItem_Cut_Click);
            // 
            // MenuItem_Copy
            // 
            this.MenuItem_Copy.Name = "MenuItem_Copy";
            this.MenuItem_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuItem_Copy.Size = new System.Drawing.Size(155, 22);
            this.MenuItem_Copy.Text = "コピー";
            this.MenuItem_Copy.Click += new System.EventHandler(this.MenuItem_Copy_Click);
            // 
            // MenuItem_Paste
            // 
            this.MenuItem_Paste.Name = "MenuItem_Paste";
            this.MenuItem_Paste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MenuItem_Paste.Size = new System.Drawing.Size(155, 22);
            this.MenuItem_Paste.Text = "貼り付け";
            this.MenuItem_Paste.Click += new System.EventHandler(this.MenuItem_Paste_Click);
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList;
            this.treeView.LabelEdit = true;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Root = null;
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(247, 464);
            this.treeView.TabIndex = 0;
            this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
            this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeSelect);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            // 
            // labelEditStatus
            // 
            this.labelEditStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEditStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelEditStatus.Location = new System.Drawing.Point(613, 496);
            this.labelEditStatus.Name = "labelEditStatus";
            this.labelEditStatus.Size = new System.Drawing.Size(79, 23);
            this.labelEditStatus.TabIndex = 5;
            // 
            // labelTextCode
            // 
            this.labelTextCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTextCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTextCode.Location = new System.Drawing.Point(251, 496);
            this.labelTextCode.Name = "labelTextCode";
            this.labelTextCode.Size = new System.Drawing.Size(160, 23);
            this.labelTextCode.TabIndex = 6;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 521);
            this.ContextMenuStrip = this.contextMenuStripNode;
            this.Controls.Add(this.labelTextCode);
            this.Controls.Add(this.labelEditStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Yanma";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripNode.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStripEditor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ChiTreeView treeView;
        private System.Windows.Forms.Splitter splitter1;
        private RichTextBoxEx textEditor;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Setup;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Cut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Paste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Encrypt;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Decrypt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NewFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rename;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NewFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ResetPassword;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_NewFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelEditStatus;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Update;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_VersionInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripEditor;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Cut;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Paste;
        private System.Windows.Forms.Label labelTextCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorApp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RunAssociation;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_App1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_App2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_OpenFolder;
    }
}
