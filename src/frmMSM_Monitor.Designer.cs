namespace LDProgrammer
{
    partial class frmMSM_Monitor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMSM_Monitor));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader_node = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_A = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_A_peak = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_B = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_B_peak = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_C = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_C_peak = new System.Windows.Forms.ColumnHeader();
            this.button_start = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_node, this.columnHeader_A, this.columnHeader_A_peak, this.columnHeader_B, this.columnHeader_B_peak, this.columnHeader_C, this.columnHeader_C_peak});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Name = "listView1";
            // 
            // columnHeader_node
            // 
            resources.ApplyResources(this.columnHeader_node, "columnHeader_node");
            // 
            // columnHeader_A
            // 
            resources.ApplyResources(this.columnHeader_A, "columnHeader_A");
            // 
            // columnHeader_A_peak
            // 
            resources.ApplyResources(this.columnHeader_A_peak, "columnHeader_A_peak");
            // 
            // columnHeader_B
            // 
            resources.ApplyResources(this.columnHeader_B, "columnHeader_B");
            // 
            // columnHeader_B_peak
            // 
            resources.ApplyResources(this.columnHeader_B_peak, "columnHeader_B_peak");
            // 
            // columnHeader_C
            // 
            resources.ApplyResources(this.columnHeader_C, "columnHeader_C");
            // 
            // columnHeader_C_peak
            // 
            resources.ApplyResources(this.columnHeader_C_peak, "columnHeader_C_peak");
            // 
            // button_start
            // 
            resources.ApplyResources(this.button_start, "button_start");
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            this.button_start.Name = "button_start";
            // 
            // button_stop
            // 
            resources.ApplyResources(this.button_stop, "button_stop");
            this.button_stop.UseVisualStyleBackColor = true;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            this.button_stop.Name = "button_stop";
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMSM_Monitor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.button_stop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMSM_Monitor_FormClosing);
            this.Name = "frmMSM_Monitor";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader_node;
        private System.Windows.Forms.ColumnHeader columnHeader_A;
        private System.Windows.Forms.ColumnHeader columnHeader_A_peak;
        private System.Windows.Forms.ColumnHeader columnHeader_B;
        private System.Windows.Forms.ColumnHeader columnHeader_B_peak;
        private System.Windows.Forms.ColumnHeader columnHeader_C;
        private System.Windows.Forms.ColumnHeader columnHeader_C_peak;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Timer timer1;
    }
}
