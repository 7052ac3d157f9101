namespace LDProgrammer
{
    partial class frmHostClear2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHostClear2));
            this.button_host_clear = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_MC = new System.Windows.Forms.RadioButton();
            this.radioButton_MB = new System.Windows.Forms.RadioButton();
            this.radioButton_MA = new System.Windows.Forms.RadioButton();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.errorHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearHistory1NodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearHistoryAllNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_Disconnected_A = new System.Windows.Forms.Label();
            this.lbl_Lock_A = new System.Windows.Forms.Label();
            this.lbl_PCB_A = new System.Windows.Forms.Label();
            this.lbl_MThermal_A = new System.Windows.Forms.Label();
            this.lbl_MPort_A = new System.Windows.Forms.Label();
            this.lbl_UnderVoltage_A = new System.Windows.Forms.Label();
            this.lbl_Jam_A = new System.Windows.Forms.Label();
            this.lbl_SoftError1_A = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl_Disconnected_B = new System.Windows.Forms.Label();
            this.lbl_Lock_B = new System.Windows.Forms.Label();
            this.lbl_PCB_B = new System.Windows.Forms.Label();
            this.lbl_MThermal_B = new System.Windows.Forms.Label();
            this.lbl_MPort_B = new System.Windows.Forms.Label();
            this.lbl_UnderVoltage_B = new System.Windows.Forms.Label();
            this.lbl_Jam_B = new System.Windows.Forms.Label();
            this.lbl_SoftError1_B = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_ip = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbl_MotorPower_B = new System.Windows.Forms.Label();
            this.lbl_MotorPower_A = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_SoftError2_A = new System.Windows.Forms.Label();
            this.lbl_SoftError2_B = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_OutputStop_A = new System.Windows.Forms.Label();
            this.lbl_OutputStop_B = new System.Windows.Forms.Label();
            this.lbl_Disconnected_C = new System.Windows.Forms.Label();
            this.lbl_Lock_C = new System.Windows.Forms.Label();
            this.lbl_PCB_C = new System.Windows.Forms.Label();
            this.lbl_MThermal_C = new System.Windows.Forms.Label();
            this.lbl_MPort_C = new System.Windows.Forms.Label();
            this.lbl_UnderVoltage_C = new System.Windows.Forms.Label();
            this.lbl_Jam_C = new System.Windows.Forms.Label();
            this.lbl_SoftError1_C = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_MotorPower_C = new System.Windows.Forms.Label();
            this.lbl_SoftError2_C = new System.Windows.Forms.Label();
            this.lbl_OutputStop_C = new System.Windows.Forms.Label();
            this.labelA = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelC = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_host_clear
            // 
            resources.ApplyResources(this.button_host_clear, "button_host_clear");
            this.button_host_clear.Name = "button_host_clear";
            this.button_host_clear.UseVisualStyleBackColor = true;
            this.button_host_clear.Click += new System.EventHandler(this.button_host_clear_Click);
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_MC);
            this.groupBox1.Controls.Add(this.radioButton_MB);
            this.groupBox1.Controls.Add(this.radioButton_MA);
            this.groupBox1.Controls.Add(this.button_host_clear);
            this.groupBox1.Controls.Add(this.radioButton_All);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton_MC
            // 
            resources.ApplyResources(this.radioButton_MC, "radioButton_MC");
            this.radioButton_MC.Name = "radioButton_MC";
            this.radioButton_MC.UseVisualStyleBackColor = true;
            // 
            // radioButton_MB
            // 
            resources.ApplyResources(this.radioButton_MB, "radioButton_MB");
            this.radioButton_MB.Name = "radioButton_MB";
            this.radioButton_MB.UseVisualStyleBackColor = true;
            // 
            // radioButton_MA
            // 
            resources.ApplyResources(this.radioButton_MA, "radioButton_MA");
            this.radioButton_MA.Name = "radioButton_MA";
            this.radioButton_MA.UseVisualStyleBackColor = true;
            // 
            // radioButton_All
            // 
            resources.ApplyResources(this.radioButton_All, "radioButton_All");
            this.radioButton_All.Checked = true;
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.TabStop = true;
            this.radioButton_All.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.errorHistoryToolStripMenuItem,
            this.clearHistory1NodeToolStripMenuItem,
            this.clearHistoryAllNodeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // errorHistoryToolStripMenuItem
            // 
            this.errorHistoryToolStripMenuItem.Name = "errorHistoryToolStripMenuItem";
            resources.ApplyResources(this.errorHistoryToolStripMenuItem, "errorHistoryToolStripMenuItem");
            this.errorHistoryToolStripMenuItem.Click += new System.EventHandler(this.errorHistoryToolStripMenuItem_Click);
            // 
            // clearHistory1NodeToolStripMenuItem
            // 
            this.clearHistory1NodeToolStripMenuItem.Name = "clearHistory1NodeToolStripMenuItem";
            resources.ApplyResources(this.clearHistory1NodeToolStripMenuItem, "clearHistory1NodeToolStripMenuItem");
            this.clearHistory1NodeToolStripMenuItem.Click += new System.EventHandler(this.clearHistory1NodeToolStripMenuItem_Click);
            // 
            // clearHistoryAllNodeToolStripMenuItem
            // 
            this.clearHistoryAllNodeToolStripMenuItem.Name = "clearHistoryAllNodeToolStripMenuItem";
            resources.ApplyResources(this.clearHistoryAllNodeToolStripMenuItem, "clearHistoryAllNodeToolStripMenuItem");
            this.clearHistoryAllNodeToolStripMenuItem.Click += new System.EventHandler(this.clearHistoryAllNodeToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Window;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Window;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Window;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Window;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Window;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Window;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lbl_Disconnected_A
            // 
            this.lbl_Disconnected_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Disconnected_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Disconnected_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Disconnected_A, "lbl_Disconnected_A");
            this.lbl_Disconnected_A.Name = "lbl_Disconnected_A";
            // 
            // lbl_Lock_A
            // 
            this.lbl_Lock_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Lock_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Lock_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Lock_A, "lbl_Lock_A");
            this.lbl_Lock_A.Name = "lbl_Lock_A";
            // 
            // lbl_PCB_A
            // 
            this.lbl_PCB_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_PCB_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_PCB_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_PCB_A, "lbl_PCB_A");
            this.lbl_PCB_A.Name = "lbl_PCB_A";
            // 
            // lbl_MThermal_A
            // 
            this.lbl_MThermal_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MThermal_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MThermal_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MThermal_A, "lbl_MThermal_A");
            this.lbl_MThermal_A.Name = "lbl_MThermal_A";
            // 
            // lbl_MPort_A
            // 
            this.lbl_MPort_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MPort_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MPort_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MPort_A, "lbl_MPort_A");
            this.lbl_MPort_A.Name = "lbl_MPort_A";
            // 
            // lbl_UnderVoltage_A
            // 
            this.lbl_UnderVoltage_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_UnderVoltage_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_UnderVoltage_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_UnderVoltage_A, "lbl_UnderVoltage_A");
            this.lbl_UnderVoltage_A.Name = "lbl_UnderVoltage_A";
            // 
            // lbl_Jam_A
            // 
            this.lbl_Jam_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Jam_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Jam_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Jam_A, "lbl_Jam_A");
            this.lbl_Jam_A.Name = "lbl_Jam_A";
            // 
            // lbl_SoftError1_A
            // 
            this.lbl_SoftError1_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_SoftError1_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SoftError1_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_SoftError1_A, "lbl_SoftError1_A");
            this.lbl_SoftError1_A.Name = "lbl_SoftError1_A";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lbl_Disconnected_B
            // 
            this.lbl_Disconnected_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Disconnected_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Disconnected_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Disconnected_B, "lbl_Disconnected_B");
            this.lbl_Disconnected_B.Name = "lbl_Disconnected_B";
            // 
            // lbl_Lock_B
            // 
            this.lbl_Lock_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Lock_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Lock_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Lock_B, "lbl_Lock_B");
            this.lbl_Lock_B.Name = "lbl_Lock_B";
            // 
            // lbl_PCB_B
            // 
            this.lbl_PCB_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_PCB_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_PCB_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_PCB_B, "lbl_PCB_B");
            this.lbl_PCB_B.Name = "lbl_PCB_B";
            // 
            // lbl_MThermal_B
            // 
            this.lbl_MThermal_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MThermal_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MThermal_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MThermal_B, "lbl_MThermal_B");
            this.lbl_MThermal_B.Name = "lbl_MThermal_B";
            // 
            // lbl_MPort_B
            // 
            this.lbl_MPort_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MPort_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MPort_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MPort_B, "lbl_MPort_B");
            this.lbl_MPort_B.Name = "lbl_MPort_B";
            // 
            // lbl_UnderVoltage_B
            // 
            this.lbl_UnderVoltage_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_UnderVoltage_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_UnderVoltage_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_UnderVoltage_B, "lbl_UnderVoltage_B");
            this.lbl_UnderVoltage_B.Name = "lbl_UnderVoltage_B";
            // 
            // lbl_Jam_B
            // 
            this.lbl_Jam_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Jam_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Jam_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Jam_B, "lbl_Jam_B");
            this.lbl_Jam_B.Name = "lbl_Jam_B";
            // 
            // lbl_SoftError1_B
            // 
            this.lbl_SoftError1_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_SoftError1_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SoftError1_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_SoftError1_B, "lbl_SoftError1_B");
            this.lbl_SoftError1_B.Name = "lbl_SoftError1_B";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label_ip
            // 
            this.label_ip.BackColor = System.Drawing.SystemColors.Window;
            this.label_ip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_ip, "label_ip");
            this.label_ip.Name = "label_ip";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbl_MotorPower_B
            // 
            this.lbl_MotorPower_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MotorPower_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MotorPower_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MotorPower_B, "lbl_MotorPower_B");
            this.lbl_MotorPower_B.Name = "lbl_MotorPower_B";
            // 
            // lbl_MotorPower_A
            // 
            this.lbl_MotorPower_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MotorPower_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MotorPower_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MotorPower_A, "lbl_MotorPower_A");
            this.lbl_MotorPower_A.Name = "lbl_MotorPower_A";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.Window;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.Window;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lbl_SoftError2_A
            // 
            this.lbl_SoftError2_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_SoftError2_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SoftError2_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_SoftError2_A, "lbl_SoftError2_A");
            this.lbl_SoftError2_A.Name = "lbl_SoftError2_A";
            // 
            // lbl_SoftError2_B
            // 
            this.lbl_SoftError2_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_SoftError2_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SoftError2_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_SoftError2_B, "lbl_SoftError2_B");
            this.lbl_SoftError2_B.Name = "lbl_SoftError2_B";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.Window;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lbl_OutputStop_A
            // 
            this.lbl_OutputStop_A.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_OutputStop_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OutputStop_A.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_OutputStop_A, "lbl_OutputStop_A");
            this.lbl_OutputStop_A.Name = "lbl_OutputStop_A";
            // 
            // lbl_OutputStop_B
            // 
            this.lbl_OutputStop_B.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_OutputStop_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OutputStop_B.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_OutputStop_B, "lbl_OutputStop_B");
            this.lbl_OutputStop_B.Name = "lbl_OutputStop_B";
            // 
            // lbl_Disconnected_C
            // 
            this.lbl_Disconnected_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Disconnected_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Disconnected_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Disconnected_C, "lbl_Disconnected_C");
            this.lbl_Disconnected_C.Name = "lbl_Disconnected_C";
            // 
            // lbl_Lock_C
            // 
            this.lbl_Lock_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Lock_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Lock_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Lock_C, "lbl_Lock_C");
            this.lbl_Lock_C.Name = "lbl_Lock_C";
            // 
            // lbl_PCB_C
            // 
            this.lbl_PCB_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_PCB_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_PCB_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_PCB_C, "lbl_PCB_C");
            this.lbl_PCB_C.Name = "lbl_PCB_C";
            // 
            // lbl_MThermal_C
            // 
            this.lbl_MThermal_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MThermal_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MThermal_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MThermal_C, "lbl_MThermal_C");
            this.lbl_MThermal_C.Name = "lbl_MThermal_C";
            // 
            // lbl_MPort_C
            // 
            this.lbl_MPort_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MPort_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MPort_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MPort_C, "lbl_MPort_C");
            this.lbl_MPort_C.Name = "lbl_MPort_C";
            // 
            // lbl_UnderVoltage_C
            // 
            this.lbl_UnderVoltage_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_UnderVoltage_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_UnderVoltage_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_UnderVoltage_C, "lbl_UnderVoltage_C");
            this.lbl_UnderVoltage_C.Name = "lbl_UnderVoltage_C";
            // 
            // lbl_Jam_C
            // 
            this.lbl_Jam_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Jam_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Jam_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_Jam_C, "lbl_Jam_C");
            this.lbl_Jam_C.Name = "lbl_Jam_C";
            // 
            // lbl_SoftError1_C
            // 
            this.lbl_SoftError1_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_SoftError1_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SoftError1_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_SoftError1_C, "lbl_SoftError1_C");
            this.lbl_SoftError1_C.Name = "lbl_SoftError1_C";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // lbl_MotorPower_C
            // 
            this.lbl_MotorPower_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_MotorPower_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MotorPower_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_MotorPower_C, "lbl_MotorPower_C");
            this.lbl_MotorPower_C.Name = "lbl_MotorPower_C";
            // 
            // lbl_SoftError2_C
            // 
            this.lbl_SoftError2_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_SoftError2_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SoftError2_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_SoftError2_C, "lbl_SoftError2_C");
            this.lbl_SoftError2_C.Name = "lbl_SoftError2_C";
            // 
            // lbl_OutputStop_C
            // 
            this.lbl_OutputStop_C.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_OutputStop_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OutputStop_C.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbl_OutputStop_C, "lbl_OutputStop_C");
            this.lbl_OutputStop_C.Name = "lbl_OutputStop_C";
            // 
            // labelA
            // 
            resources.ApplyResources(this.labelA, "labelA");
            this.labelA.Name = "labelA";
            // 
            // labelB
            // 
            resources.ApplyResources(this.labelB, "labelB");
            this.labelB.Name = "labelB";
            // 
            // labelC
            // 
            resources.ApplyResources(this.labelC, "labelC");
            this.labelC.Name = "labelC";
            // 
            // frmHostClear2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelC);
            this.Controls.Add(this.labelB);
            this.Controls.Add(this.labelA);
            this.Controls.Add(this.lbl_OutputStop_C);
            this.Controls.Add(this.lbl_OutputStop_B);
            this.Controls.Add(this.lbl_OutputStop_A);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbl_SoftError2_C);
            this.Controls.Add(this.lbl_SoftError2_B);
            this.Controls.Add(this.lbl_SoftError2_A);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbl_MotorPower_C);
            this.Controls.Add(this.lbl_MotorPower_B);
            this.Controls.Add(this.lbl_MotorPower_A);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.lbl_SoftError1_C);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.lbl_SoftError1_B);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lbl_Jam_C);
            this.Controls.Add(this.lbl_SoftError1_A);
            this.Controls.Add(this.lbl_Jam_B);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbl_UnderVoltage_C);
            this.Controls.Add(this.lbl_Jam_A);
            this.Controls.Add(this.lbl_UnderVoltage_B);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbl_MPort_C);
            this.Controls.Add(this.lbl_UnderVoltage_A);
            this.Controls.Add(this.lbl_MPort_B);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbl_MThermal_C);
            this.Controls.Add(this.lbl_MPort_A);
            this.Controls.Add(this.lbl_MThermal_B);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbl_PCB_C);
            this.Controls.Add(this.lbl_MThermal_A);
            this.Controls.Add(this.lbl_PCB_B);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_Lock_C);
            this.Controls.Add(this.lbl_PCB_A);
            this.Controls.Add(this.lbl_Lock_B);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_Disconnected_C);
            this.Controls.Add(this.lbl_Lock_A);
            this.Controls.Add(this.lbl_Disconnected_B);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_Disconnected_A);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_ip);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHostClear2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHostClear_FormClosing);
            this.Load += new System.EventHandler(this.frmHostClear_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button button_host_clear;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_MB;
        private System.Windows.Forms.RadioButton radioButton_MA;
        private System.Windows.Forms.RadioButton radioButton_All;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_Disconnected_A;
        private System.Windows.Forms.Label lbl_Lock_A;
        private System.Windows.Forms.Label lbl_PCB_A;
        private System.Windows.Forms.Label lbl_MThermal_A;
        private System.Windows.Forms.Label lbl_MPort_A;
        private System.Windows.Forms.Label lbl_UnderVoltage_A;
        private System.Windows.Forms.Label lbl_Jam_A;
        private System.Windows.Forms.Label lbl_SoftError1_A;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbl_Disconnected_B;
        private System.Windows.Forms.Label lbl_Lock_B;
        private System.Windows.Forms.Label lbl_PCB_B;
        private System.Windows.Forms.Label lbl_MThermal_B;
        private System.Windows.Forms.Label lbl_MPort_B;
        private System.Windows.Forms.Label lbl_UnderVoltage_B;
        private System.Windows.Forms.Label lbl_Jam_B;
        private System.Windows.Forms.Label lbl_SoftError1_B;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_ip;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem errorHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearHistoryAllNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearHistory1NodeToolStripMenuItem;
        private System.Windows.Forms.Label lbl_MotorPower_B;
        private System.Windows.Forms.Label lbl_MotorPower_A;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_SoftError2_A;
        private System.Windows.Forms.Label lbl_SoftError2_B;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_OutputStop_A;
        private System.Windows.Forms.Label lbl_OutputStop_B;
        private System.Windows.Forms.RadioButton radioButton_MC;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label lbl_Disconnected_C;
        private System.Windows.Forms.Label lbl_Lock_C;
        private System.Windows.Forms.Label lbl_PCB_C;
        private System.Windows.Forms.Label lbl_MThermal_C;
        private System.Windows.Forms.Label lbl_MPort_C;
        private System.Windows.Forms.Label lbl_UnderVoltage_C;
        private System.Windows.Forms.Label lbl_Jam_C;
        private System.Windows.Forms.Label lbl_SoftError1_C;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lbl_MotorPower_C;
        private System.Windows.Forms.Label lbl_SoftError2_C;
        private System.Windows.Forms.Label lbl_OutputStop_C;

        private System.Windows.Forms.Label labelA;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelC;
    }
}
