namespace LDProgrammer
{
    partial class frmLifeTime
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLifeTime));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader_ip = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_logic = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_buildtime = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MS = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Backup = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_AutoDL = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ma = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Seri = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_mac = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_firm = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLifeTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mBToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLogicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer_tcp = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripComboBox1
            // 
            resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
            this.toolStripComboBox1.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox1.Items"),
            resources.GetString("toolStripComboBox1.Items1")});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_ip,
            this.columnHeader_logic,
            this.columnHeader_buildtime,
            this.columnHeader_MS,
            this.columnHeader_Backup,
            this.columnHeader_AutoDL,
            this.columnHeader_ma,
            this.columnHeader_Seri,
            this.columnHeader_mac,
            this.columnHeader_firm});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_ip
            // 
            resources.ApplyResources(this.columnHeader_ip, "columnHeader_ip");
            // 
            // columnHeader_logic
            // 
            resources.ApplyResources(this.columnHeader_logic, "columnHeader_logic");
            // 
            // columnHeader_buildtime
            // 
            resources.ApplyResources(this.columnHeader_buildtime, "columnHeader_buildtime");
            // 
            // columnHeader_MS
            // 
            resources.ApplyResources(this.columnHeader_MS, "columnHeader_MS");
            // 
            // columnHeader_Backup
            // 
            resources.ApplyResources(this.columnHeader_Backup, "columnHeader_Backup");
            // 
            // columnHeader_AutoDL
            // 
            resources.ApplyResources(this.columnHeader_AutoDL, "columnHeader_AutoDL");
            // 
            // columnHeader_ma
            // 
            resources.ApplyResources(this.columnHeader_ma, "columnHeader_ma");
            // 
            // columnHeader_Seri
            // 
            resources.ApplyResources(this.columnHeader_Seri, "columnHeader_Seri");
            // 
            // columnHeader_mac
            // 
            resources.ApplyResources(this.columnHeader_mac, "columnHeader_mac");
            // 
            // columnHeader_firm
            // 
            resources.ApplyResources(this.columnHeader_firm, "columnHeader_firm");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reloadToolStripMenuItem,
            this.setLifeTimeToolStripMenuItem,
            this.writeToolStripMenuItem,
            this.exportToCSVToolStripMenuItem,
            this.loadLogicToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            resources.ApplyResources(this.reloadToolStripMenuItem, "reloadToolStripMenuItem");
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.reloadToolStripMenuItem_Click);
            // 
            // setLifeTimeToolStripMenuItem
            // 
            this.setLifeTimeToolStripMenuItem.Name = "setLifeTimeToolStripMenuItem";
            resources.ApplyResources(this.setLifeTimeToolStripMenuItem, "setLifeTimeToolStripMenuItem");
            this.setLifeTimeToolStripMenuItem.Click += new System.EventHandler(this.setLifeTimeToolStripMenuItem_Click);
            // 
            // writeToolStripMenuItem
            // 
            this.writeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAToolStripMenuItem1,
            this.mBToolStripMenuItem1,
            this.mCToolStripMenuItem});
            this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
            resources.ApplyResources(this.writeToolStripMenuItem, "writeToolStripMenuItem");
            // 
            // mAToolStripMenuItem1
            // 
            this.mAToolStripMenuItem1.Name = "mAToolStripMenuItem1";
            resources.ApplyResources(this.mAToolStripMenuItem1, "mAToolStripMenuItem1");
            this.mAToolStripMenuItem1.Click += new System.EventHandler(this.mAToolStripMenuItem1_Click);
            // 
            // mBToolStripMenuItem1
            // 
            this.mBToolStripMenuItem1.Name = "mBToolStripMenuItem1";
            resources.ApplyResources(this.mBToolStripMenuItem1, "mBToolStripMenuItem1");
            this.mBToolStripMenuItem1.Click += new System.EventHandler(this.mAToolStripMenuItem1_Click);
            // 
            // mCToolStripMenuItem
            // 
            this.mCToolStripMenuItem.Name = "mCToolStripMenuItem";
            resources.ApplyResources(this.mCToolStripMenuItem, "mCToolStripMenuItem");
            this.mCToolStripMenuItem.Click += new System.EventHandler(this.mCToolStripMenuItem_Click);
            // 
            // exportToCSVToolStripMenuItem
            // 
            this.exportToCSVToolStripMenuItem.Name = "exportToCSVToolStripMenuItem";
            resources.ApplyResources(this.exportToCSVToolStripMenuItem, "exportToCSVToolStripMenuItem");
            this.exportToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportToCSVToolStripMenuItem_Click);
            // 
            // loadLogicToolStripMenuItem
            // 
            this.loadLogicToolStripMenuItem.Name = "loadLogicToolStripMenuItem";
            resources.ApplyResources(this.loadLogicToolStripMenuItem, "loadLogicToolStripMenuItem");
            this.loadLogicToolStripMenuItem.Click += new System.EventHandler(this.loadLogicToolStripMenuItem_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // timer_tcp
            // 
            this.timer_tcp.Enabled = true;
            this.timer_tcp.Interval = 200;
            this.timer_tcp.Tick += new System.EventHandler(this.timer_tcp_Tick);
            // 
            // frmLifeTime
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmLifeTime";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLifeTime_FormClosed);
            this.Load += new System.EventHandler(this.frmLifeTime_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader_ip;
        private System.Windows.Forms.ColumnHeader columnHeader_ma;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ColumnHeader columnHeader_Seri;
        private System.Windows.Forms.ColumnHeader columnHeader_firm;
        private System.Windows.Forms.ToolStripMenuItem exportToCSVToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader_mac;
        private System.Windows.Forms.ColumnHeader columnHeader_buildtime;
        private System.Windows.Forms.ColumnHeader columnHeader_logic;
        private System.Windows.Forms.ToolStripMenuItem mAToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mBToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem setLifeTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadLogicToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ColumnHeader columnHeader_AutoDL;
        private System.Windows.Forms.ColumnHeader columnHeader_Backup;
        private System.Windows.Forms.ColumnHeader columnHeader_MS;
        private System.Windows.Forms.Timer timer_tcp;
        private System.Windows.Forms.ToolStripMenuItem mCToolStripMenuItem;
    }
}
