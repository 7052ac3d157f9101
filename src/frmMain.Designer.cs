namespace LDProgrammer
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.inportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimeoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lDRecorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jogMultiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.金具診断ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chaper1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chapter10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.delToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeIB = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.inportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.UndotoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripcmb_pcip = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton_Update = new System.Windows.Forms.ToolStripButton();
            this.treeView_Exploer = new System.Windows.Forms.TreeView();
            this.imageList_tree = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip_Device = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_Logic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip_Device.SuspendLayout();
            this.contextMenuStrip_Logic.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.onlineToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsdToolStripMenuItem,
            this.toolStripSeparator1,
            this.inportToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.TimeoutToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.deletToolStripMenuItem,
            this.commentToolStripMenuItem});
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.onlineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopToolStripMenuItem1,
            this.lDRecorderToolStripMenuItem,
            this.jogMultiToolStripMenuItem,
            this.金具診断ToolStripMenuItem});
            resources.ApplyResources(this.onlineToolStripMenuItem, "onlineToolStripMenuItem");
            this.onlineToolStripMenuItem.Name = "onlineToolStripMenuItem";
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem});
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.newProjectToolStripMenuItem, "newProjectToolStripMenuItem");
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            resources.ApplyResources(this.openProjectToolStripMenuItem, "openProjectToolStripMenuItem");
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            resources.ApplyResources(this.saveAsdToolStripMenuItem, "saveAsdToolStripMenuItem");
            this.saveAsdToolStripMenuItem.Name = "saveAsdToolStripMenuItem";
            this.saveAsdToolStripMenuItem.Click += new System.EventHandler(this.saveAsdToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.inportToolStripMenuItem, "inportToolStripMenuItem");
            this.inportToolStripMenuItem.Name = "inportToolStripMenuItem";
            this.inportToolStripMenuItem.Click += new System.EventHandler(this.inportToolStripMenuItem_Click);
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.japaneseToolStripMenuItem,
            this.englishToolStripMenuItem});
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.TimeoutToolStripMenuItem, "TimeoutToolStripMenuItem");
            this.TimeoutToolStripMenuItem.Name = "TimeoutToolStripMenuItem";
            this.TimeoutToolStripMenuItem.Click += new System.EventHandler(this.TimeoutToolStripMenuItem_Click_1);
            resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            this.japaneseToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Enabled = false;
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            resources.ApplyResources(this.insertToolStripMenuItem, "insertToolStripMenuItem");
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
            resources.ApplyResources(this.deletToolStripMenuItem, "deletToolStripMenuItem");
            this.deletToolStripMenuItem.Name = "deletToolStripMenuItem";
            this.deletToolStripMenuItem.Click += new System.EventHandler(this.deletToolStripMenuItem_Click);
            resources.ApplyResources(this.commentToolStripMenuItem, "commentToolStripMenuItem");
            this.commentToolStripMenuItem.Name = "commentToolStripMenuItem";
            this.commentToolStripMenuItem.CheckOnClick = true;
            this.commentToolStripMenuItem.Click += new System.EventHandler(this.commentToolStripMenuItem_Click);
            resources.ApplyResources(this.stopToolStripMenuItem1, "stopToolStripMenuItem1");
            this.stopToolStripMenuItem1.Name = "stopToolStripMenuItem1";
            this.stopToolStripMenuItem1.Click += new System.EventHandler(this.stopToolStripMenuItem1_Click);
            resources.ApplyResources(this.lDRecorderToolStripMenuItem, "lDRecorderToolStripMenuItem");
            this.lDRecorderToolStripMenuItem.Name = "lDRecorderToolStripMenuItem";
            this.lDRecorderToolStripMenuItem.Click += new System.EventHandler(this.lDRecorderToolStripMenuItem_Click);
            resources.ApplyResources(this.jogMultiToolStripMenuItem, "jogMultiToolStripMenuItem");
            this.jogMultiToolStripMenuItem.Name = "jogMultiToolStripMenuItem";
            this.jogMultiToolStripMenuItem.Click += new System.EventHandler(this.jogMultiToolStripMenuItem_Click);
            resources.ApplyResources(this.金具診断ToolStripMenuItem, "金具診断ToolStripMenuItem");
            this.金具診断ToolStripMenuItem.Name = "金具診断ToolStripMenuItem";
            this.金具診断ToolStripMenuItem.Click += new System.EventHandler(this.金具診断ToolStripMenuItem_Click);
            this.manualToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chaper1ToolStripMenuItem,
            this.chapter2ToolStripMenuItem,
            this.chapter3ToolStripMenuItem,
            this.chapter4ToolStripMenuItem,
            this.chapter5ToolStripMenuItem,
            this.chapter6ToolStripMenuItem,
            this.chapter7ToolStripMenuItem,
            this.chapter8ToolStripMenuItem,
            this.chapter9ToolStripMenuItem,
            this.chapter10ToolStripMenuItem,
            this.appendixToolStripMenuItem});
            resources.ApplyResources(this.manualToolStripMenuItem, "manualToolStripMenuItem");
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            resources.ApplyResources(this.chaper1ToolStripMenuItem, "chaper1ToolStripMenuItem");
            this.chaper1ToolStripMenuItem.Name = "chaper1ToolStripMenuItem";
            this.chaper1ToolStripMenuItem.Click += new System.EventHandler(this.chaper1ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter2ToolStripMenuItem, "chapter2ToolStripMenuItem");
            this.chapter2ToolStripMenuItem.Name = "chapter2ToolStripMenuItem";
            this.chapter2ToolStripMenuItem.Click += new System.EventHandler(this.chapter2ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter3ToolStripMenuItem, "chapter3ToolStripMenuItem");
            this.chapter3ToolStripMenuItem.Name = "chapter3ToolStripMenuItem";
            this.chapter3ToolStripMenuItem.Click += new System.EventHandler(this.chapter3ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter4ToolStripMenuItem, "chapter4ToolStripMenuItem");
            this.chapter4ToolStripMenuItem.Name = "chapter4ToolStripMenuItem";
            this.chapter4ToolStripMenuItem.Click += new System.EventHandler(this.chapter4ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter5ToolStripMenuItem, "chapter5ToolStripMenuItem");
            this.chapter5ToolStripMenuItem.Name = "chapter5ToolStripMenuItem";
            this.chapter5ToolStripMenuItem.Click += new System.EventHandler(this.chapter5ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter6ToolStripMenuItem, "chapter6ToolStripMenuItem");
            this.chapter6ToolStripMenuItem.Name = "chapter6ToolStripMenuItem";
            this.chapter6ToolStripMenuItem.Click += new System.EventHandler(this.chapter6ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter7ToolStripMenuItem, "chapter7ToolStripMenuItem");
            this.chapter7ToolStripMenuItem.Name = "chapter7ToolStripMenuItem";
            this.chapter7ToolStripMenuItem.Click += new System.EventHandler(this.chapter7ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter8ToolStripMenuItem, "chapter8ToolStripMenuItem");
            this.chapter8ToolStripMenuItem.Name = "chapter8ToolStripMenuItem";
            this.chapter8ToolStripMenuItem.Click += new System.EventHandler(this.chapter8ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter9ToolStripMenuItem, "chapter9ToolStripMenuItem");
            this.chapter9ToolStripMenuItem.Name = "chapter9ToolStripMenuItem";
            this.chapter9ToolStripMenuItem.Click += new System.EventHandler(this.chapter9ToolStripMenuItem_Click);
            resources.ApplyResources(this.chapter10ToolStripMenuItem, "chapter10ToolStripMenuItem");
            this.chapter10ToolStripMenuItem.Name = "chapter10ToolStripMenuItem";
            this.chapter10ToolStripMenuItem.Click += new System.EventHandler(this.chapter10ToolStripMenuItem_Click);
            resources.ApplyResources(this.appendixToolStripMenuItem, "appendixToolStripMenuItem");
            this.appendixToolStripMenuItem.Name = "appendixToolStripMenuItem";
            this.appendixToolStripMenuItem.Click += new System.EventHandler(this.appendixToolStripMenuItem_Click);
            resources.ApplyResources(this.addToolStripMenuItem2, "addToolStripMenuItem2");
            this.addToolStripMenuItem2.Name = "addToolStripMenuItem2";
            this.addToolStripMenuItem2.Click += new System.EventHandler(this.addToolStripMenuItem2_Click);
            resources.ApplyResources(this.delToolStripMenuItem, "delToolStripMenuItem");
            this.delToolStripMenuItem.Name = "delToolStripMenuItem";
            this.delToolStripMenuItem.Click += new System.EventHandler(this.delToolStripMenuItem_Click);
            resources.ApplyResources(this.deleteRangeToolStripMenuItem, "deleteRangeToolStripMenuItem");
            this.deleteRangeToolStripMenuItem.Name = "deleteRangeToolStripMenuItem";
            this.deleteRangeToolStripMenuItem.Click += new System.EventHandler(this.deleteRangeToolStripMenuItem_Click);
            resources.ApplyResources(this.commentToolStripMenuItem1, "commentToolStripMenuItem1");
            this.commentToolStripMenuItem1.Name = "commentToolStripMenuItem1";
            this.commentToolStripMenuItem1.Click += new System.EventHandler(this.commentToolStripMenuItem1_Click);
            resources.ApplyResources(this.toolStripMenuItemChangeIB, "toolStripMenuItemChangeIB");
            this.toolStripMenuItemChangeIB.Name = "toolStripMenuItemChangeIB";
            this.toolStripMenuItemChangeIB.Click += new System.EventHandler(this.toolStripMenuItemChangeIB_Click);
            resources.ApplyResources(this.addToolStripMenuItem3, "addToolStripMenuItem3");
            this.addToolStripMenuItem3.Name = "addToolStripMenuItem3";
            this.addToolStripMenuItem3.Click += new System.EventHandler(this.addToolStripMenuItem3_Click);
            resources.ApplyResources(this.inportToolStripMenuItem1, "inportToolStripMenuItem1");
            this.inportToolStripMenuItem1.Name = "inportToolStripMenuItem1";
            this.inportToolStripMenuItem1.Click += new System.EventHandler(this.inportToolStripMenuItem1_Click);
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            resources.ApplyResources(this.monitorStartToolStripMenuItem, "monitorStartToolStripMenuItem");
            this.monitorStartToolStripMenuItem.Name = "monitorStartToolStripMenuItem";
            this.monitorStartToolStripMenuItem.Click += new System.EventHandler(this.monitorStartToolStripMenuItem_Click);
            resources.ApplyResources(this.monitorStopToolStripMenuItem, "monitorStopToolStripMenuItem");
            this.monitorStopToolStripMenuItem.Name = "monitorStopToolStripMenuItem";
            this.monitorStopToolStripMenuItem.Click += new System.EventHandler(this.monitorStopToolStripMenuItem_Click);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndotoolStripButton,
            this.toolStripcmb_pcip,
            this.toolStripButton_Update});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            resources.ApplyResources(this.UndotoolStripButton, "UndotoolStripButton");
            this.UndotoolStripButton.Name = "UndotoolStripButton";
            this.UndotoolStripButton.Enabled = false;
            this.UndotoolStripButton.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            this.UndotoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.UndotoolStripButton.EnabledChanged += new System.EventHandler(this.UndotoolStripButton_EnabledChanged);
            resources.ApplyResources(this.toolStripcmb_pcip, "toolStripcmb_pcip");
            this.toolStripcmb_pcip.Name = "toolStripcmb_pcip";
            this.toolStripcmb_pcip.SelectedIndexChanged += new System.EventHandler(this.toolStripcmb_pcip_SelectedIndexChanged);
            resources.ApplyResources(this.toolStripButton_Update, "toolStripButton_Update");
            this.toolStripButton_Update.Name = "toolStripButton_Update";
            this.toolStripButton_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Update.Click += new System.EventHandler(this.toolStripButton_Update_Click);
            resources.ApplyResources(this.treeView_Exploer, "treeView_Exploer");
            this.treeView_Exploer.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView_Exploer.ImageList = this.imageList_tree;
            this.treeView_Exploer.Name = "treeView_Exploer";
            this.treeView_Exploer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_Exploer_NodeMouseClick);
            this.treeView_Exploer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_Exploer_MouseUp);
            this.imageList_tree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_tree.ImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.contextMenuStrip_Device.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem2,
            this.delToolStripMenuItem,
            this.deleteRangeToolStripMenuItem,
            this.commentToolStripMenuItem1,
            this.toolStripMenuItemChangeIB});
            this.contextMenuStrip_Device.Name = "contextMenuStrip_Device";
            this.contextMenuStrip_Logic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem3,
            this.inportToolStripMenuItem1,
            this.deleteToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.monitorStartToolStripMenuItem,
            this.monitorStopToolStripMenuItem});
            this.contextMenuStrip_Logic.Name = "contextMenuStrip_Logic";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView_Exploer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip_Device.ResumeLayout(false);
            this.contextMenuStrip_Logic.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsdToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem inportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TimeoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem lDRecorderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jogMultiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 金具診断ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chaper1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chapter10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appendixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem delToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commentToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeIB;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem inportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorStopToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton UndotoolStripButton;
        private System.Windows.Forms.ToolStripComboBox toolStripcmb_pcip;
        private System.Windows.Forms.ToolStripButton toolStripButton_Update;
        private System.Windows.Forms.TreeView treeView_Exploer;
        private System.Windows.Forms.ImageList imageList_tree;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Device;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Logic;
    }
}
