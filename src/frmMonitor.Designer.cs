namespace LDProgrammer
{
    partial class frmmonitor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmmonitor));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_m_stop = new System.Windows.Forms.Button();
            this.button_m_start = new System.Windows.Forms.Button();
            this.button_trigger = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.button_select = new System.Windows.Forms.Button();
            this.comboBox_iplist = new System.Windows.Forms.ComboBox();
            this.button_logsearch = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView_log = new System.Windows.Forms.ListView();
            this.時間 = new System.Windows.Forms.ColumnHeader();
            this.IP = new System.Windows.Forms.ColumnHeader();
            this.data = new System.Windows.Forms.ColumnHeader();
            this.timer_logwrite = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.button_m_stop);
            this.groupBox1.Controls.Add(this.button_m_start);
            this.groupBox1.Controls.Add(this.button_trigger);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_m_stop
            // 
            resources.ApplyResources(this.button_m_stop, "button_m_stop");
            this.button_m_stop.Name = "button_m_stop";
            this.button_m_stop.UseVisualStyleBackColor = true;
            this.button_m_stop.Click += new System.EventHandler(this.button_m_stop_Click);
            // 
            // button_m_start
            // 
            resources.ApplyResources(this.button_m_start, "button_m_start");
            this.button_m_start.Name = "button_m_start";
            this.button_m_start.UseVisualStyleBackColor = true;
            this.button_m_start.Click += new System.EventHandler(this.button_m_start_Click);
            // 
            // button_trigger
            // 
            resources.ApplyResources(this.button_trigger, "button_trigger");
            this.button_trigger.Name = "button_trigger";
            this.button_trigger.UseVisualStyleBackColor = true;
            this.button_trigger.Click += new System.EventHandler(this.button_trigger_Click);
            // 
            // button_save
            // 
            resources.ApplyResources(this.button_save, "button_save");
            this.button_save.Name = "button_save";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_select);
            this.panel1.Controls.Add(this.comboBox_iplist);
            this.panel1.Controls.Add(this.button_save);
            this.panel1.Controls.Add(this.button_logsearch);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_select
            // 
            resources.ApplyResources(this.button_select, "button_select");
            this.button_select.Name = "button_select";
            this.button_select.UseVisualStyleBackColor = true;
            this.button_select.Click += new System.EventHandler(this.button_select_Click);
            // 
            // comboBox_iplist
            // 
            resources.ApplyResources(this.comboBox_iplist, "comboBox_iplist");
            this.comboBox_iplist.FormattingEnabled = true;
            this.comboBox_iplist.Name = "comboBox_iplist";
            // 
            // button_logsearch
            // 
            resources.ApplyResources(this.button_logsearch, "button_logsearch");
            this.button_logsearch.Name = "button_logsearch";
            this.button_logsearch.UseVisualStyleBackColor = true;
            this.button_logsearch.Click += new System.EventHandler(this.button_logsearch_Click);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.listView_log);
            this.panel2.Name = "panel2";
            // 
            // listView_log
            // 
            resources.ApplyResources(this.listView_log, "listView_log");
            this.listView_log.BackColor = System.Drawing.Color.White;
            this.listView_log.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.時間,
            this.IP,
            this.data});
            this.listView_log.FullRowSelect = true;
            this.listView_log.GridLines = true;
            this.listView_log.Name = "listView_log";
            this.listView_log.UseCompatibleStateImageBehavior = false;
            this.listView_log.View = System.Windows.Forms.View.Details;
            this.listView_log.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_log_ItemSelectionChanged);
            this.listView_log.DoubleClick += new System.EventHandler(this.listView_log_DoubleClick);
            // 
            // 時間
            // 
            resources.ApplyResources(this.時間, "時間");
            // 
            // IP
            // 
            resources.ApplyResources(this.IP, "IP");
            // 
            // data
            // 
            resources.ApplyResources(this.data, "data");
            // 
            // timer_logwrite
            // 
            this.timer_logwrite.Interval = 500;
            this.timer_logwrite.Tick += new System.EventHandler(this.timer_logwrite_Tick);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // frmmonitor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmmonitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmmonitor_FormClosing);
            this.Load += new System.EventHandler(this.frmmonitor_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_m_stop;
        private System.Windows.Forms.Button button_m_start;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView listView_log;
        private System.Windows.Forms.ColumnHeader data;
        private System.Windows.Forms.ColumnHeader IP;
        private System.Windows.Forms.ColumnHeader 時間;
        private System.Windows.Forms.Timer timer_logwrite;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button button_logsearch;
        private System.Windows.Forms.Button button_trigger;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_select;
        private System.Windows.Forms.ComboBox comboBox_iplist;
    }
}
