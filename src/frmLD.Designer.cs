namespace LDProgrammer
{
    partial class frmLD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLD));
            this.pictureBox_LD = new System.Windows.Forms.PictureBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Node = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip_LD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer_Monitor = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LD)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_LD
            // 
            resources.ApplyResources(this.pictureBox_LD, "pictureBox_LD");
            this.pictureBox_LD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_LD.Name = "pictureBox_LD";
            this.pictureBox_LD.TabStop = false;
            this.pictureBox_LD.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_LD_Paint);
            this.pictureBox_LD.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_LD_MouseDoubleClick);
            this.pictureBox_LD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_LD_MouseDown);
            this.pictureBox_LD.Resize += new System.EventHandler(this.pictureBox_LD_Resize);
            // 
            // vScrollBar1
            // 
            resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Node});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel_Node
            // 
            this.toolStripStatusLabel_Node.Name = "toolStripStatusLabel_Node";
            // 
            // contextMenuStrip_LD
            // 
            this.contextMenuStrip_LD.Name = "contextMenuStrip_LD";
            this.contextMenuStrip_LD.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_LD_Opening);
            this.contextMenuStrip_LD.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_LD_ItemClicked);
            // 
            // timer_Monitor
            // 
            this.timer_Monitor.Interval = 200;
            this.timer_Monitor.Tick += new System.EventHandler(this.timer_Monitor_Tick);
            // 
            // frmLD
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_LD);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "frmLD";
            this.Activated += new System.EventHandler(this.frmLD_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLD_FormClosing);
            this.Load += new System.EventHandler(this.frmLD_Load);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmLD_MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LD)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox_LD;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Node;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_LD;
        private System.Windows.Forms.Timer timer_Monitor;
    }
}
