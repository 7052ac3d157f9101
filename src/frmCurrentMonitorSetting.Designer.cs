namespace LDProgrammer
{
    partial class frmCurrentMonitorSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCurrentMonitorSetting));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_speed = new System.Windows.Forms.GroupBox();
            this.radioButton_rpm = new System.Windows.Forms.RadioButton();
            this.radioButton_ftmin = new System.Windows.Forms.RadioButton();
            this.radioButton_msec = new System.Windows.Forms.RadioButton();
            this.radioButton_mmin = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.readOnlyComboBox5 = new ReadOnlyComboBox();
            this.readOnlyComboBox4 = new ReadOnlyComboBox();
            this.readOnlyComboBox3 = new ReadOnlyComboBox();
            this.readOnlyComboBox2 = new ReadOnlyComboBox();
            this.readOnlyComboBox1 = new ReadOnlyComboBox();
            this.checkBoxC5 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBoxC4 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBoxC3 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBoxC2 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBoxC1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label44 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label_5C_AVG_S = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_4C_AVG_S = new System.Windows.Forms.Label();
            this.label_5B_AVG_S = new System.Windows.Forms.Label();
            this.label_3C_AVG_S = new System.Windows.Forms.Label();
            this.label_4B_AVG_S = new System.Windows.Forms.Label();
            this.label_2C_AVG_S = new System.Windows.Forms.Label();
            this.label_3B_AVG_S = new System.Windows.Forms.Label();
            this.label_2B_AVG_S = new System.Windows.Forms.Label();
            this.label_1C_AVG_S = new System.Windows.Forms.Label();
            this.label_5C_AVG_C = new System.Windows.Forms.Label();
            this.label_1B_AVG_S = new System.Windows.Forms.Label();
            this.label_4C_AVG_C = new System.Windows.Forms.Label();
            this.label_5B_AVG_C = new System.Windows.Forms.Label();
            this.label_3C_AVG_C = new System.Windows.Forms.Label();
            this.label_4B_AVG_C = new System.Windows.Forms.Label();
            this.label_2C_AVG_C = new System.Windows.Forms.Label();
            this.label_3B_AVG_C = new System.Windows.Forms.Label();
            this.label_1C_AVG_C = new System.Windows.Forms.Label();
            this.label_2B_AVG_C = new System.Windows.Forms.Label();
            this.label_5C_MIN_S = new System.Windows.Forms.Label();
            this.label_1B_AVG_C = new System.Windows.Forms.Label();
            this.label_4C_MIN_S = new System.Windows.Forms.Label();
            this.label_5B_MIN_S = new System.Windows.Forms.Label();
            this.label_3C_MIN_S = new System.Windows.Forms.Label();
            this.label_4B_MIN_S = new System.Windows.Forms.Label();
            this.label_2C_MIN_S = new System.Windows.Forms.Label();
            this.label_3B_MIN_S = new System.Windows.Forms.Label();
            this.label_2B_MIN_S = new System.Windows.Forms.Label();
            this.label_1C_MIN_S = new System.Windows.Forms.Label();
            this.label_5C_MIN_C = new System.Windows.Forms.Label();
            this.label_1B_MIN_S = new System.Windows.Forms.Label();
            this.label_4C_MIN_C = new System.Windows.Forms.Label();
            this.label_5B_MIN_C = new System.Windows.Forms.Label();
            this.label_3C_MIN_C = new System.Windows.Forms.Label();
            this.label_4B_MIN_C = new System.Windows.Forms.Label();
            this.label_2C_MIN_C = new System.Windows.Forms.Label();
            this.label_3B_MIN_C = new System.Windows.Forms.Label();
            this.label_1C_MIN_C = new System.Windows.Forms.Label();
            this.label_2B_MIN_C = new System.Windows.Forms.Label();
            this.label_5C_MAX_S = new System.Windows.Forms.Label();
            this.label_1B_MIN_C = new System.Windows.Forms.Label();
            this.label_4C_MAX_S = new System.Windows.Forms.Label();
            this.label_5B_MAX_S = new System.Windows.Forms.Label();
            this.label_3C_MAX_S = new System.Windows.Forms.Label();
            this.label_4B_MAX_S = new System.Windows.Forms.Label();
            this.label_2C_MAX_S = new System.Windows.Forms.Label();
            this.label_3B_MAX_S = new System.Windows.Forms.Label();
            this.label_2B_MAX_S = new System.Windows.Forms.Label();
            this.label_1C_MAX_S = new System.Windows.Forms.Label();
            this.label_5C_MAX_C = new System.Windows.Forms.Label();
            this.label_1B_MAX_S = new System.Windows.Forms.Label();
            this.label_4C_MAX_C = new System.Windows.Forms.Label();
            this.label_5B_MAX_C = new System.Windows.Forms.Label();
            this.label_3C_MAX_C = new System.Windows.Forms.Label();
            this.label_4B_MAX_C = new System.Windows.Forms.Label();
            this.label_2C_MAX_C = new System.Windows.Forms.Label();
            this.label_3B_MAX_C = new System.Windows.Forms.Label();
            this.label_1C_MAX_C = new System.Windows.Forms.Label();
            this.label_2B_MAX_C = new System.Windows.Forms.Label();
            this.label_1B_MAX_C = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_ib5 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label_ib4 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label_ib3 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label_5A_AVG_S = new System.Windows.Forms.Label();
            this.label_ib2 = new System.Windows.Forms.Label();
            this.label_4A_AVG_S = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_3A_AVG_S = new System.Windows.Forms.Label();
            this.label_5A_AVG_C = new System.Windows.Forms.Label();
            this.label_ib1 = new System.Windows.Forms.Label();
            this.label_4A_AVG_C = new System.Windows.Forms.Label();
            this.label_2A_AVG_S = new System.Windows.Forms.Label();
            this.label_3A_AVG_C = new System.Windows.Forms.Label();
            this.label_5A_MIN_S = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_4A_MIN_S = new System.Windows.Forms.Label();
            this.label_2A_AVG_C = new System.Windows.Forms.Label();
            this.label_3A_MIN_S = new System.Windows.Forms.Label();
            this.label_5A_MIN_C = new System.Windows.Forms.Label();
            this.label_1A_AVG_S = new System.Windows.Forms.Label();
            this.label_4A_MIN_C = new System.Windows.Forms.Label();
            this.label_2A_MIN_S = new System.Windows.Forms.Label();
            this.label_3A_MIN_C = new System.Windows.Forms.Label();
            this.label_5A_MAX_S = new System.Windows.Forms.Label();
            this.label_1A_AVG_C = new System.Windows.Forms.Label();
            this.label_4A_MAX_S = new System.Windows.Forms.Label();
            this.label_2A_MIN_C = new System.Windows.Forms.Label();
            this.label_3A_MAX_S = new System.Windows.Forms.Label();
            this.label_5A_MAX_C = new System.Windows.Forms.Label();
            this.label_1A_MIN_S = new System.Windows.Forms.Label();
            this.label_4A_MAX_C = new System.Windows.Forms.Label();
            this.label_2A_MAX_S = new System.Windows.Forms.Label();
            this.label_3A_MAX_C = new System.Windows.Forms.Label();
            this.label_1A_MIN_C = new System.Windows.Forms.Label();
            this.label_2A_MAX_C = new System.Windows.Forms.Label();
            this.label_1A_MAX_S = new System.Windows.Forms.Label();
            this.label_1A_MAX_C = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.button_start = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_speed.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.groupBox_speed);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox_speed
            // 
            resources.ApplyResources(this.groupBox_speed, "groupBox_speed");
            this.groupBox_speed.Controls.Add(this.radioButton_rpm);
            this.groupBox_speed.Controls.Add(this.radioButton_ftmin);
            this.groupBox_speed.Controls.Add(this.radioButton_msec);
            this.groupBox_speed.Controls.Add(this.radioButton_mmin);
            this.groupBox_speed.Name = "groupBox_speed";
            this.groupBox_speed.TabStop = false;
            // 
            // radioButton_rpm
            // 
            resources.ApplyResources(this.radioButton_rpm, "radioButton_rpm");
            this.radioButton_rpm.Name = "radioButton_rpm";
            this.radioButton_rpm.UseVisualStyleBackColor = true;
            // 
            // radioButton_ftmin
            // 
            resources.ApplyResources(this.radioButton_ftmin, "radioButton_ftmin");
            this.radioButton_ftmin.Name = "radioButton_ftmin";
            this.radioButton_ftmin.UseVisualStyleBackColor = true;
            // 
            // radioButton_msec
            // 
            resources.ApplyResources(this.radioButton_msec, "radioButton_msec");
            this.radioButton_msec.Name = "radioButton_msec";
            this.radioButton_msec.UseVisualStyleBackColor = true;
            // 
            // radioButton_mmin
            // 
            resources.ApplyResources(this.radioButton_mmin, "radioButton_mmin");
            this.radioButton_mmin.Checked = true;
            this.radioButton_mmin.Name = "radioButton_mmin";
            this.radioButton_mmin.TabStop = true;
            this.radioButton_mmin.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Checked = true;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.readOnlyComboBox5);
            this.groupBox1.Controls.Add(this.readOnlyComboBox4);
            this.groupBox1.Controls.Add(this.readOnlyComboBox3);
            this.groupBox1.Controls.Add(this.readOnlyComboBox2);
            this.groupBox1.Controls.Add(this.readOnlyComboBox1);
            this.groupBox1.Controls.Add(this.checkBoxC5);
            this.groupBox1.Controls.Add(this.checkBox10);
            this.groupBox1.Controls.Add(this.checkBoxC4);
            this.groupBox1.Controls.Add(this.checkBox8);
            this.groupBox1.Controls.Add(this.checkBoxC3);
            this.groupBox1.Controls.Add(this.checkBox6);
            this.groupBox1.Controls.Add(this.checkBoxC2);
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.checkBoxC1);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox9);
            this.groupBox1.Controls.Add(this.checkBox7);
            this.groupBox1.Controls.Add(this.checkBox5);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // readOnlyComboBox5
            // 
            resources.ApplyResources(this.readOnlyComboBox5, "readOnlyComboBox5");
            this.readOnlyComboBox5.BackColor = System.Drawing.Color.White;
            this.readOnlyComboBox5.FormattingEnabled = true;
            this.readOnlyComboBox5.Name = "readOnlyComboBox5";
            this.readOnlyComboBox5.ReadOnly = false;
            this.readOnlyComboBox5.SelectedIndexChanged += new System.EventHandler(this.readOnlyComboBox5_SelectedIndexChanged);
            // 
            // readOnlyComboBox4
            // 
            resources.ApplyResources(this.readOnlyComboBox4, "readOnlyComboBox4");
            this.readOnlyComboBox4.BackColor = System.Drawing.Color.White;
            this.readOnlyComboBox4.FormattingEnabled = true;
            this.readOnlyComboBox4.Name = "readOnlyComboBox4";
            this.readOnlyComboBox4.ReadOnly = false;
            this.readOnlyComboBox4.SelectedIndexChanged += new System.EventHandler(this.readOnlyComboBox4_SelectedIndexChanged);
            // 
            // readOnlyComboBox3
            // 
            resources.ApplyResources(this.readOnlyComboBox3, "readOnlyComboBox3");
            this.readOnlyComboBox3.BackColor = System.Drawing.Color.White;
            this.readOnlyComboBox3.FormattingEnabled = true;
            this.readOnlyComboBox3.Name = "readOnlyComboBox3";
            this.readOnlyComboBox3.ReadOnly = false;
            this.readOnlyComboBox3.SelectedIndexChanged += new System.EventHandler(this.readOnlyComboBox3_SelectedIndexChanged);
            // 
            // readOnlyComboBox2
            // 
            resources.ApplyResources(this.readOnlyComboBox2, "readOnlyComboBox2");
            this.readOnlyComboBox2.BackColor = System.Drawing.Color.White;
            this.readOnlyComboBox2.FormattingEnabled = true;
            this.readOnlyComboBox2.Name = "readOnlyComboBox2";
            this.readOnlyComboBox2.ReadOnly = false;
            this.readOnlyComboBox2.SelectedIndexChanged += new System.EventHandler(this.readOnlyComboBox2_SelectedIndexChanged);
            // 
            // readOnlyComboBox1
            // 
            resources.ApplyResources(this.readOnlyComboBox1, "readOnlyComboBox1");
            this.readOnlyComboBox1.BackColor = System.Drawing.Color.White;
            this.readOnlyComboBox1.FormattingEnabled = true;
            this.readOnlyComboBox1.Name = "readOnlyComboBox1";
            this.readOnlyComboBox1.ReadOnly = false;
            this.readOnlyComboBox1.SelectedIndexChanged += new System.EventHandler(this.readOnlyComboBox1_SelectedIndexChanged);
            // 
            // checkBoxC5
            // 
            resources.ApplyResources(this.checkBoxC5, "checkBoxC5");
            this.checkBoxC5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Pink;
            this.checkBoxC5.Name = "checkBoxC5";
            this.checkBoxC5.TabStop = false;
            this.checkBoxC5.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.FlatAppearance.CheckedBackColor = System.Drawing.Color.MediumPurple;
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.TabStop = false;
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBoxC4
            // 
            resources.ApplyResources(this.checkBoxC4, "checkBoxC4");
            this.checkBoxC4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.checkBoxC4.Name = "checkBoxC4";
            this.checkBoxC4.TabStop = false;
            this.checkBoxC4.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightCoral;
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.TabStop = false;
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBoxC3
            // 
            resources.ApplyResources(this.checkBoxC3, "checkBoxC3");
            this.checkBoxC3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Plum;
            this.checkBoxC3.Name = "checkBoxC3";
            this.checkBoxC3.TabStop = false;
            this.checkBoxC3.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Orange;
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.TabStop = false;
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBoxC2
            // 
            resources.ApplyResources(this.checkBoxC2, "checkBoxC2");
            this.checkBoxC2.FlatAppearance.CheckedBackColor = System.Drawing.Color.SandyBrown;
            this.checkBoxC2.Name = "checkBoxC2";
            this.checkBoxC2.TabStop = false;
            this.checkBoxC2.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.FlatAppearance.CheckedBackColor = System.Drawing.Color.BlueViolet;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.TabStop = false;
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBoxC1
            // 
            resources.ApplyResources(this.checkBoxC1, "checkBoxC1");
            this.checkBoxC1.FlatAppearance.CheckedBackColor = System.Drawing.Color.HotPink;
            this.checkBoxC1.Name = "checkBoxC1";
            this.checkBoxC1.TabStop = false;
            this.checkBoxC1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.FlatAppearance.CheckedBackColor = System.Drawing.Color.IndianRed;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabStop = false;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGreen;
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.TabStop = false;
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightSteelBlue;
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.TabStop = false;
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Aquamarine;
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.TabStop = false;
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.FlatAppearance.CheckedBackColor = System.Drawing.Color.YellowGreen;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.TabStop = false;
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBox1.FlatAppearance.CheckedBackColor = System.Drawing.Color.RoyalBlue;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabStop = false;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label_5C_AVG_S);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label_4C_AVG_S);
            this.tabPage2.Controls.Add(this.label_5B_AVG_S);
            this.tabPage2.Controls.Add(this.label_3C_AVG_S);
            this.tabPage2.Controls.Add(this.label_4B_AVG_S);
            this.tabPage2.Controls.Add(this.label_2C_AVG_S);
            this.tabPage2.Controls.Add(this.label_3B_AVG_S);
            this.tabPage2.Controls.Add(this.label_2B_AVG_S);
            this.tabPage2.Controls.Add(this.label_1C_AVG_S);
            this.tabPage2.Controls.Add(this.label_5C_AVG_C);
            this.tabPage2.Controls.Add(this.label_1B_AVG_S);
            this.tabPage2.Controls.Add(this.label_4C_AVG_C);
            this.tabPage2.Controls.Add(this.label_5B_AVG_C);
            this.tabPage2.Controls.Add(this.label_3C_AVG_C);
            this.tabPage2.Controls.Add(this.label_4B_AVG_C);
            this.tabPage2.Controls.Add(this.label_2C_AVG_C);
            this.tabPage2.Controls.Add(this.label_3B_AVG_C);
            this.tabPage2.Controls.Add(this.label_1C_AVG_C);
            this.tabPage2.Controls.Add(this.label_2B_AVG_C);
            this.tabPage2.Controls.Add(this.label_5C_MIN_S);
            this.tabPage2.Controls.Add(this.label_1B_AVG_C);
            this.tabPage2.Controls.Add(this.label_4C_MIN_S);
            this.tabPage2.Controls.Add(this.label_5B_MIN_S);
            this.tabPage2.Controls.Add(this.label_3C_MIN_S);
            this.tabPage2.Controls.Add(this.label_4B_MIN_S);
            this.tabPage2.Controls.Add(this.label_2C_MIN_S);
            this.tabPage2.Controls.Add(this.label_3B_MIN_S);
            this.tabPage2.Controls.Add(this.label_2B_MIN_S);
            this.tabPage2.Controls.Add(this.label_1C_MIN_S);
            this.tabPage2.Controls.Add(this.label_5C_MIN_C);
            this.tabPage2.Controls.Add(this.label_1B_MIN_S);
            this.tabPage2.Controls.Add(this.label_4C_MIN_C);
            this.tabPage2.Controls.Add(this.label_5B_MIN_C);
            this.tabPage2.Controls.Add(this.label_3C_MIN_C);
            this.tabPage2.Controls.Add(this.label_4B_MIN_C);
            this.tabPage2.Controls.Add(this.label_2C_MIN_C);
            this.tabPage2.Controls.Add(this.label_3B_MIN_C);
            this.tabPage2.Controls.Add(this.label_1C_MIN_C);
            this.tabPage2.Controls.Add(this.label_2B_MIN_C);
            this.tabPage2.Controls.Add(this.label_5C_MAX_S);
            this.tabPage2.Controls.Add(this.label_1B_MIN_C);
            this.tabPage2.Controls.Add(this.label_4C_MAX_S);
            this.tabPage2.Controls.Add(this.label_5B_MAX_S);
            this.tabPage2.Controls.Add(this.label_3C_MAX_S);
            this.tabPage2.Controls.Add(this.label_4B_MAX_S);
            this.tabPage2.Controls.Add(this.label_2C_MAX_S);
            this.tabPage2.Controls.Add(this.label_3B_MAX_S);
            this.tabPage2.Controls.Add(this.label_2B_MAX_S);
            this.tabPage2.Controls.Add(this.label_1C_MAX_S);
            this.tabPage2.Controls.Add(this.label_5C_MAX_C);
            this.tabPage2.Controls.Add(this.label_1B_MAX_S);
            this.tabPage2.Controls.Add(this.label_4C_MAX_C);
            this.tabPage2.Controls.Add(this.label_5B_MAX_C);
            this.tabPage2.Controls.Add(this.label_3C_MAX_C);
            this.tabPage2.Controls.Add(this.label_4B_MAX_C);
            this.tabPage2.Controls.Add(this.label_2C_MAX_C);
            this.tabPage2.Controls.Add(this.label_3B_MAX_C);
            this.tabPage2.Controls.Add(this.label_1C_MAX_C);
            this.tabPage2.Controls.Add(this.label_2B_MAX_C);
            this.tabPage2.Controls.Add(this.label_1B_MAX_C);
            this.tabPage2.Controls.Add(this.label80);
            this.tabPage2.Controls.Add(this.label64);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label79);
            this.tabPage2.Controls.Add(this.label63);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label_ib5);
            this.tabPage2.Controls.Add(this.label77);
            this.tabPage2.Controls.Add(this.label_ib4);
            this.tabPage2.Controls.Add(this.label61);
            this.tabPage2.Controls.Add(this.label_ib3);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.label_5A_AVG_S);
            this.tabPage2.Controls.Add(this.label_ib2);
            this.tabPage2.Controls.Add(this.label_4A_AVG_S);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.label_3A_AVG_S);
            this.tabPage2.Controls.Add(this.label_5A_AVG_C);
            this.tabPage2.Controls.Add(this.label_ib1);
            this.tabPage2.Controls.Add(this.label_4A_AVG_C);
            this.tabPage2.Controls.Add(this.label_2A_AVG_S);
            this.tabPage2.Controls.Add(this.label_3A_AVG_C);
            this.tabPage2.Controls.Add(this.label_5A_MIN_S);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label_4A_MIN_S);
            this.tabPage2.Controls.Add(this.label_2A_AVG_C);
            this.tabPage2.Controls.Add(this.label_3A_MIN_S);
            this.tabPage2.Controls.Add(this.label_5A_MIN_C);
            this.tabPage2.Controls.Add(this.label_1A_AVG_S);
            this.tabPage2.Controls.Add(this.label_4A_MIN_C);
            this.tabPage2.Controls.Add(this.label_2A_MIN_S);
            this.tabPage2.Controls.Add(this.label_3A_MIN_C);
            this.tabPage2.Controls.Add(this.label_5A_MAX_S);
            this.tabPage2.Controls.Add(this.label_1A_AVG_C);
            this.tabPage2.Controls.Add(this.label_4A_MAX_S);
            this.tabPage2.Controls.Add(this.label_2A_MIN_C);
            this.tabPage2.Controls.Add(this.label_3A_MAX_S);
            this.tabPage2.Controls.Add(this.label_5A_MAX_C);
            this.tabPage2.Controls.Add(this.label_1A_MIN_S);
            this.tabPage2.Controls.Add(this.label_4A_MAX_C);
            this.tabPage2.Controls.Add(this.label_2A_MAX_S);
            this.tabPage2.Controls.Add(this.label_3A_MAX_C);
            this.tabPage2.Controls.Add(this.label_1A_MIN_C);
            this.tabPage2.Controls.Add(this.label_2A_MAX_C);
            this.tabPage2.Controls.Add(this.label_1A_MAX_S);
            this.tabPage2.Controls.Add(this.label_1A_MAX_C);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label44.Name = "label44";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Name = "label22";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Name = "label25";
            // 
            // label_5C_AVG_S
            // 
            resources.ApplyResources(this.label_5C_AVG_S, "label_5C_AVG_S");
            this.label_5C_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5C_AVG_S.Name = "label_5C_AVG_S";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Name = "label3";
            // 
            // label_4C_AVG_S
            // 
            resources.ApplyResources(this.label_4C_AVG_S, "label_4C_AVG_S");
            this.label_4C_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4C_AVG_S.Name = "label_4C_AVG_S";
            // 
            // label_5B_AVG_S
            // 
            resources.ApplyResources(this.label_5B_AVG_S, "label_5B_AVG_S");
            this.label_5B_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5B_AVG_S.Name = "label_5B_AVG_S";
            // 
            // label_3C_AVG_S
            // 
            resources.ApplyResources(this.label_3C_AVG_S, "label_3C_AVG_S");
            this.label_3C_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3C_AVG_S.Name = "label_3C_AVG_S";
            // 
            // label_4B_AVG_S
            // 
            resources.ApplyResources(this.label_4B_AVG_S, "label_4B_AVG_S");
            this.label_4B_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4B_AVG_S.Name = "label_4B_AVG_S";
            // 
            // label_2C_AVG_S
            // 
            resources.ApplyResources(this.label_2C_AVG_S, "label_2C_AVG_S");
            this.label_2C_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2C_AVG_S.Name = "label_2C_AVG_S";
            // 
            // label_3B_AVG_S
            // 
            resources.ApplyResources(this.label_3B_AVG_S, "label_3B_AVG_S");
            this.label_3B_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3B_AVG_S.Name = "label_3B_AVG_S";
            // 
            // label_2B_AVG_S
            // 
            resources.ApplyResources(this.label_2B_AVG_S, "label_2B_AVG_S");
            this.label_2B_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2B_AVG_S.Name = "label_2B_AVG_S";
            // 
            // label_1C_AVG_S
            // 
            resources.ApplyResources(this.label_1C_AVG_S, "label_1C_AVG_S");
            this.label_1C_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1C_AVG_S.Name = "label_1C_AVG_S";
            // 
            // label_5C_AVG_C
            // 
            resources.ApplyResources(this.label_5C_AVG_C, "label_5C_AVG_C");
            this.label_5C_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5C_AVG_C.Name = "label_5C_AVG_C";
            // 
            // label_1B_AVG_S
            // 
            resources.ApplyResources(this.label_1B_AVG_S, "label_1B_AVG_S");
            this.label_1B_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1B_AVG_S.Name = "label_1B_AVG_S";
            // 
            // label_4C_AVG_C
            // 
            resources.ApplyResources(this.label_4C_AVG_C, "label_4C_AVG_C");
            this.label_4C_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4C_AVG_C.Name = "label_4C_AVG_C";
            // 
            // label_5B_AVG_C
            // 
            resources.ApplyResources(this.label_5B_AVG_C, "label_5B_AVG_C");
            this.label_5B_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5B_AVG_C.Name = "label_5B_AVG_C";
            // 
            // label_3C_AVG_C
            // 
            resources.ApplyResources(this.label_3C_AVG_C, "label_3C_AVG_C");
            this.label_3C_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3C_AVG_C.Name = "label_3C_AVG_C";
            // 
            // label_4B_AVG_C
            // 
            resources.ApplyResources(this.label_4B_AVG_C, "label_4B_AVG_C");
            this.label_4B_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4B_AVG_C.Name = "label_4B_AVG_C";
            // 
            // label_2C_AVG_C
            // 
            resources.ApplyResources(this.label_2C_AVG_C, "label_2C_AVG_C");
            this.label_2C_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2C_AVG_C.Name = "label_2C_AVG_C";
            // 
            // label_3B_AVG_C
            // 
            resources.ApplyResources(this.label_3B_AVG_C, "label_3B_AVG_C");
            this.label_3B_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3B_AVG_C.Name = "label_3B_AVG_C";
            // 
            // label_1C_AVG_C
            // 
            resources.ApplyResources(this.label_1C_AVG_C, "label_1C_AVG_C");
            this.label_1C_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1C_AVG_C.Name = "label_1C_AVG_C";
            // 
            // label_2B_AVG_C
            // 
            resources.ApplyResources(this.label_2B_AVG_C, "label_2B_AVG_C");
            this.label_2B_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2B_AVG_C.Name = "label_2B_AVG_C";
            // 
            // label_5C_MIN_S
            // 
            resources.ApplyResources(this.label_5C_MIN_S, "label_5C_MIN_S");
            this.label_5C_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5C_MIN_S.Name = "label_5C_MIN_S";
            // 
            // label_1B_AVG_C
            // 
            resources.ApplyResources(this.label_1B_AVG_C, "label_1B_AVG_C");
            this.label_1B_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1B_AVG_C.Name = "label_1B_AVG_C";
            // 
            // label_4C_MIN_S
            // 
            resources.ApplyResources(this.label_4C_MIN_S, "label_4C_MIN_S");
            this.label_4C_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4C_MIN_S.Name = "label_4C_MIN_S";
            // 
            // label_5B_MIN_S
            // 
            resources.ApplyResources(this.label_5B_MIN_S, "label_5B_MIN_S");
            this.label_5B_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5B_MIN_S.Name = "label_5B_MIN_S";
            // 
            // label_3C_MIN_S
            // 
            resources.ApplyResources(this.label_3C_MIN_S, "label_3C_MIN_S");
            this.label_3C_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3C_MIN_S.Name = "label_3C_MIN_S";
            // 
            // label_4B_MIN_S
            // 
            resources.ApplyResources(this.label_4B_MIN_S, "label_4B_MIN_S");
            this.label_4B_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4B_MIN_S.Name = "label_4B_MIN_S";
            // 
            // label_2C_MIN_S
            // 
            resources.ApplyResources(this.label_2C_MIN_S, "label_2C_MIN_S");
            this.label_2C_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2C_MIN_S.Name = "label_2C_MIN_S";
            // 
            // label_3B_MIN_S
            // 
            resources.ApplyResources(this.label_3B_MIN_S, "label_3B_MIN_S");
            this.label_3B_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3B_MIN_S.Name = "label_3B_MIN_S";
            // 
            // label_2B_MIN_S
            // 
            resources.ApplyResources(this.label_2B_MIN_S, "label_2B_MIN_S");
            this.label_2B_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2B_MIN_S.Name = "label_2B_MIN_S";
            // 
            // label_1C_MIN_S
            // 
            resources.ApplyResources(this.label_1C_MIN_S, "label_1C_MIN_S");
            this.label_1C_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1C_MIN_S.Name = "label_1C_MIN_S";
            // 
            // label_5C_MIN_C
            // 
            resources.ApplyResources(this.label_5C_MIN_C, "label_5C_MIN_C");
            this.label_5C_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5C_MIN_C.Name = "label_5C_MIN_C";
            // 
            // label_1B_MIN_S
            // 
            resources.ApplyResources(this.label_1B_MIN_S, "label_1B_MIN_S");
            this.label_1B_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1B_MIN_S.Name = "label_1B_MIN_S";
            // 
            // label_4C_MIN_C
            // 
            resources.ApplyResources(this.label_4C_MIN_C, "label_4C_MIN_C");
            this.label_4C_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4C_MIN_C.Name = "label_4C_MIN_C";
            // 
            // label_5B_MIN_C
            // 
            resources.ApplyResources(this.label_5B_MIN_C, "label_5B_MIN_C");
            this.label_5B_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5B_MIN_C.Name = "label_5B_MIN_C";
            // 
            // label_3C_MIN_C
            // 
            resources.ApplyResources(this.label_3C_MIN_C, "label_3C_MIN_C");
            this.label_3C_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3C_MIN_C.Name = "label_3C_MIN_C";
            // 
            // label_4B_MIN_C
            // 
            resources.ApplyResources(this.label_4B_MIN_C, "label_4B_MIN_C");
            this.label_4B_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4B_MIN_C.Name = "label_4B_MIN_C";
            // 
            // label_2C_MIN_C
            // 
            resources.ApplyResources(this.label_2C_MIN_C, "label_2C_MIN_C");
            this.label_2C_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2C_MIN_C.Name = "label_2C_MIN_C";
            // 
            // label_3B_MIN_C
            // 
            resources.ApplyResources(this.label_3B_MIN_C, "label_3B_MIN_C");
            this.label_3B_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3B_MIN_C.Name = "label_3B_MIN_C";
            // 
            // label_1C_MIN_C
            // 
            resources.ApplyResources(this.label_1C_MIN_C, "label_1C_MIN_C");
            this.label_1C_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1C_MIN_C.Name = "label_1C_MIN_C";
            // 
            // label_2B_MIN_C
            // 
            resources.ApplyResources(this.label_2B_MIN_C, "label_2B_MIN_C");
            this.label_2B_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2B_MIN_C.Name = "label_2B_MIN_C";
            // 
            // label_5C_MAX_S
            // 
            resources.ApplyResources(this.label_5C_MAX_S, "label_5C_MAX_S");
            this.label_5C_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5C_MAX_S.Name = "label_5C_MAX_S";
            // 
            // label_1B_MIN_C
            // 
            resources.ApplyResources(this.label_1B_MIN_C, "label_1B_MIN_C");
            this.label_1B_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1B_MIN_C.Name = "label_1B_MIN_C";
            // 
            // label_4C_MAX_S
            // 
            resources.ApplyResources(this.label_4C_MAX_S, "label_4C_MAX_S");
            this.label_4C_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4C_MAX_S.Name = "label_4C_MAX_S";
            // 
            // label_5B_MAX_S
            // 
            resources.ApplyResources(this.label_5B_MAX_S, "label_5B_MAX_S");
            this.label_5B_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5B_MAX_S.Name = "label_5B_MAX_S";
            // 
            // label_3C_MAX_S
            // 
            resources.ApplyResources(this.label_3C_MAX_S, "label_3C_MAX_S");
            this.label_3C_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3C_MAX_S.Name = "label_3C_MAX_S";
            // 
            // label_4B_MAX_S
            // 
            resources.ApplyResources(this.label_4B_MAX_S, "label_4B_MAX_S");
            this.label_4B_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4B_MAX_S.Name = "label_4B_MAX_S";
            // 
            // label_2C_MAX_S
            // 
            resources.ApplyResources(this.label_2C_MAX_S, "label_2C_MAX_S");
            this.label_2C_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2C_MAX_S.Name = "label_2C_MAX_S";
            // 
            // label_3B_MAX_S
            // 
            resources.ApplyResources(this.label_3B_MAX_S, "label_3B_MAX_S");
            this.label_3B_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3B_MAX_S.Name = "label_3B_MAX_S";
            // 
            // label_2B_MAX_S
            // 
            resources.ApplyResources(this.label_2B_MAX_S, "label_2B_MAX_S");
            this.label_2B_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2B_MAX_S.Name = "label_2B_MAX_S";
            // 
            // label_1C_MAX_S
            // 
            resources.ApplyResources(this.label_1C_MAX_S, "label_1C_MAX_S");
            this.label_1C_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1C_MAX_S.Name = "label_1C_MAX_S";
            // 
            // label_5C_MAX_C
            // 
            resources.ApplyResources(this.label_5C_MAX_C, "label_5C_MAX_C");
            this.label_5C_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5C_MAX_C.Name = "label_5C_MAX_C";
            // 
            // label_1B_MAX_S
            // 
            resources.ApplyResources(this.label_1B_MAX_S, "label_1B_MAX_S");
            this.label_1B_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1B_MAX_S.Name = "label_1B_MAX_S";
            // 
            // label_4C_MAX_C
            // 
            resources.ApplyResources(this.label_4C_MAX_C, "label_4C_MAX_C");
            this.label_4C_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4C_MAX_C.Name = "label_4C_MAX_C";
            // 
            // label_5B_MAX_C
            // 
            resources.ApplyResources(this.label_5B_MAX_C, "label_5B_MAX_C");
            this.label_5B_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5B_MAX_C.Name = "label_5B_MAX_C";
            // 
            // label_3C_MAX_C
            // 
            resources.ApplyResources(this.label_3C_MAX_C, "label_3C_MAX_C");
            this.label_3C_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3C_MAX_C.Name = "label_3C_MAX_C";
            // 
            // label_4B_MAX_C
            // 
            resources.ApplyResources(this.label_4B_MAX_C, "label_4B_MAX_C");
            this.label_4B_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4B_MAX_C.Name = "label_4B_MAX_C";
            // 
            // label_2C_MAX_C
            // 
            resources.ApplyResources(this.label_2C_MAX_C, "label_2C_MAX_C");
            this.label_2C_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2C_MAX_C.Name = "label_2C_MAX_C";
            // 
            // label_3B_MAX_C
            // 
            resources.ApplyResources(this.label_3B_MAX_C, "label_3B_MAX_C");
            this.label_3B_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3B_MAX_C.Name = "label_3B_MAX_C";
            // 
            // label_1C_MAX_C
            // 
            resources.ApplyResources(this.label_1C_MAX_C, "label_1C_MAX_C");
            this.label_1C_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1C_MAX_C.Name = "label_1C_MAX_C";
            // 
            // label_2B_MAX_C
            // 
            resources.ApplyResources(this.label_2B_MAX_C, "label_2B_MAX_C");
            this.label_2B_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2B_MAX_C.Name = "label_2B_MAX_C";
            // 
            // label_1B_MAX_C
            // 
            resources.ApplyResources(this.label_1B_MAX_C, "label_1B_MAX_C");
            this.label_1B_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1B_MAX_C.Name = "label_1B_MAX_C";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label80.Name = "label80";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label64.Name = "label64";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label48.Name = "label48";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Name = "label32";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Name = "label8";
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label79.Name = "label79";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label63.Name = "label63";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.Name = "label47";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Name = "label31";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Name = "label7";
            // 
            // label_ib5
            // 
            resources.ApplyResources(this.label_ib5, "label_ib5");
            this.label_ib5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ib5.Name = "label_ib5";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label77.Name = "label77";
            // 
            // label_ib4
            // 
            resources.ApplyResources(this.label_ib4, "label_ib4");
            this.label_ib4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ib4.Name = "label_ib4";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label61.Name = "label61";
            // 
            // label_ib3
            // 
            resources.ApplyResources(this.label_ib3, "label_ib3");
            this.label_ib3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ib3.Name = "label_ib3";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Name = "label45";
            // 
            // label_5A_AVG_S
            // 
            resources.ApplyResources(this.label_5A_AVG_S, "label_5A_AVG_S");
            this.label_5A_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5A_AVG_S.Name = "label_5A_AVG_S";
            // 
            // label_ib2
            // 
            resources.ApplyResources(this.label_ib2, "label_ib2");
            this.label_ib2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ib2.Name = "label_ib2";
            // 
            // label_4A_AVG_S
            // 
            resources.ApplyResources(this.label_4A_AVG_S, "label_4A_AVG_S");
            this.label_4A_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4A_AVG_S.Name = "label_4A_AVG_S";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Name = "label29";
            // 
            // label_3A_AVG_S
            // 
            resources.ApplyResources(this.label_3A_AVG_S, "label_3A_AVG_S");
            this.label_3A_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3A_AVG_S.Name = "label_3A_AVG_S";
            // 
            // label_5A_AVG_C
            // 
            resources.ApplyResources(this.label_5A_AVG_C, "label_5A_AVG_C");
            this.label_5A_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5A_AVG_C.Name = "label_5A_AVG_C";
            // 
            // label_ib1
            // 
            resources.ApplyResources(this.label_ib1, "label_ib1");
            this.label_ib1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ib1.Name = "label_ib1";
            // 
            // label_4A_AVG_C
            // 
            resources.ApplyResources(this.label_4A_AVG_C, "label_4A_AVG_C");
            this.label_4A_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4A_AVG_C.Name = "label_4A_AVG_C";
            // 
            // label_2A_AVG_S
            // 
            resources.ApplyResources(this.label_2A_AVG_S, "label_2A_AVG_S");
            this.label_2A_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2A_AVG_S.Name = "label_2A_AVG_S";
            // 
            // label_3A_AVG_C
            // 
            resources.ApplyResources(this.label_3A_AVG_C, "label_3A_AVG_C");
            this.label_3A_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3A_AVG_C.Name = "label_3A_AVG_C";
            // 
            // label_5A_MIN_S
            // 
            resources.ApplyResources(this.label_5A_MIN_S, "label_5A_MIN_S");
            this.label_5A_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5A_MIN_S.Name = "label_5A_MIN_S";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Name = "label6";
            // 
            // label_4A_MIN_S
            // 
            resources.ApplyResources(this.label_4A_MIN_S, "label_4A_MIN_S");
            this.label_4A_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4A_MIN_S.Name = "label_4A_MIN_S";
            // 
            // label_2A_AVG_C
            // 
            resources.ApplyResources(this.label_2A_AVG_C, "label_2A_AVG_C");
            this.label_2A_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2A_AVG_C.Name = "label_2A_AVG_C";
            // 
            // label_3A_MIN_S
            // 
            resources.ApplyResources(this.label_3A_MIN_S, "label_3A_MIN_S");
            this.label_3A_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3A_MIN_S.Name = "label_3A_MIN_S";
            // 
            // label_5A_MIN_C
            // 
            resources.ApplyResources(this.label_5A_MIN_C, "label_5A_MIN_C");
            this.label_5A_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5A_MIN_C.Name = "label_5A_MIN_C";
            // 
            // label_1A_AVG_S
            // 
            resources.ApplyResources(this.label_1A_AVG_S, "label_1A_AVG_S");
            this.label_1A_AVG_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1A_AVG_S.Name = "label_1A_AVG_S";
            // 
            // label_4A_MIN_C
            // 
            resources.ApplyResources(this.label_4A_MIN_C, "label_4A_MIN_C");
            this.label_4A_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4A_MIN_C.Name = "label_4A_MIN_C";
            // 
            // label_2A_MIN_S
            // 
            resources.ApplyResources(this.label_2A_MIN_S, "label_2A_MIN_S");
            this.label_2A_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2A_MIN_S.Name = "label_2A_MIN_S";
            // 
            // label_3A_MIN_C
            // 
            resources.ApplyResources(this.label_3A_MIN_C, "label_3A_MIN_C");
            this.label_3A_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3A_MIN_C.Name = "label_3A_MIN_C";
            // 
            // label_5A_MAX_S
            // 
            resources.ApplyResources(this.label_5A_MAX_S, "label_5A_MAX_S");
            this.label_5A_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5A_MAX_S.Name = "label_5A_MAX_S";
            // 
            // label_1A_AVG_C
            // 
            resources.ApplyResources(this.label_1A_AVG_C, "label_1A_AVG_C");
            this.label_1A_AVG_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1A_AVG_C.Name = "label_1A_AVG_C";
            // 
            // label_4A_MAX_S
            // 
            resources.ApplyResources(this.label_4A_MAX_S, "label_4A_MAX_S");
            this.label_4A_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4A_MAX_S.Name = "label_4A_MAX_S";
            // 
            // label_2A_MIN_C
            // 
            resources.ApplyResources(this.label_2A_MIN_C, "label_2A_MIN_C");
            this.label_2A_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2A_MIN_C.Name = "label_2A_MIN_C";
            // 
            // label_3A_MAX_S
            // 
            resources.ApplyResources(this.label_3A_MAX_S, "label_3A_MAX_S");
            this.label_3A_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3A_MAX_S.Name = "label_3A_MAX_S";
            // 
            // label_5A_MAX_C
            // 
            resources.ApplyResources(this.label_5A_MAX_C, "label_5A_MAX_C");
            this.label_5A_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_5A_MAX_C.Name = "label_5A_MAX_C";
            // 
            // label_1A_MIN_S
            // 
            resources.ApplyResources(this.label_1A_MIN_S, "label_1A_MIN_S");
            this.label_1A_MIN_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1A_MIN_S.Name = "label_1A_MIN_S";
            // 
            // label_4A_MAX_C
            // 
            resources.ApplyResources(this.label_4A_MAX_C, "label_4A_MAX_C");
            this.label_4A_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_4A_MAX_C.Name = "label_4A_MAX_C";
            // 
            // label_2A_MAX_S
            // 
            resources.ApplyResources(this.label_2A_MAX_S, "label_2A_MAX_S");
            this.label_2A_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2A_MAX_S.Name = "label_2A_MAX_S";
            // 
            // label_3A_MAX_C
            // 
            resources.ApplyResources(this.label_3A_MAX_C, "label_3A_MAX_C");
            this.label_3A_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_3A_MAX_C.Name = "label_3A_MAX_C";
            // 
            // label_1A_MIN_C
            // 
            resources.ApplyResources(this.label_1A_MIN_C, "label_1A_MIN_C");
            this.label_1A_MIN_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1A_MIN_C.Name = "label_1A_MIN_C";
            // 
            // label_2A_MAX_C
            // 
            resources.ApplyResources(this.label_2A_MAX_C, "label_2A_MAX_C");
            this.label_2A_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_2A_MAX_C.Name = "label_2A_MAX_C";
            // 
            // label_1A_MAX_S
            // 
            resources.ApplyResources(this.label_1A_MAX_S, "label_1A_MAX_S");
            this.label_1A_MAX_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1A_MAX_S.Name = "label_1A_MAX_S";
            // 
            // label_1A_MAX_C
            // 
            resources.ApplyResources(this.label_1A_MAX_C, "label_1A_MAX_C");
            this.label_1A_MAX_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_1A_MAX_C.Name = "label_1A_MAX_C";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Name = "label15";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Name = "label2";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Name = "label14";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Name = "label1";
            // 
            // btn_close
            // 
            resources.ApplyResources(this.btn_close, "btn_close");
            this.btn_close.Name = "btn_close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // button_stop
            // 
            resources.ApplyResources(this.button_stop, "button_stop");
            this.button_stop.Name = "button_stop";
            this.button_stop.UseVisualStyleBackColor = true;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // button_start
            // 
            resources.ApplyResources(this.button_start, "button_start");
            this.button_start.Name = "button_start";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // frmCurrentMonitorSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCurrentMonitorSetting";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCurrentMonitorSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmMonitorSetting_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_speed.ResumeLayout(false);
            this.groupBox_speed.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_5B_AVG_S;
        private System.Windows.Forms.Label label_4B_AVG_S;
        private System.Windows.Forms.Label label_3B_AVG_S;
        private System.Windows.Forms.Label label_2B_AVG_S;
        private System.Windows.Forms.Label label_1B_AVG_S;
        private System.Windows.Forms.Label label_5B_AVG_C;
        private System.Windows.Forms.Label label_4B_AVG_C;
        private System.Windows.Forms.Label label_3B_AVG_C;
        private System.Windows.Forms.Label label_2B_AVG_C;
        private System.Windows.Forms.Label label_1B_AVG_C;
        private System.Windows.Forms.Label label_5B_MIN_S;
        private System.Windows.Forms.Label label_4B_MIN_S;
        private System.Windows.Forms.Label label_3B_MIN_S;
        private System.Windows.Forms.Label label_2B_MIN_S;
        private System.Windows.Forms.Label label_1B_MIN_S;
        private System.Windows.Forms.Label label_5B_MIN_C;
        private System.Windows.Forms.Label label_4B_MIN_C;
        private System.Windows.Forms.Label label_3B_MIN_C;
        private System.Windows.Forms.Label label_2B_MIN_C;
        private System.Windows.Forms.Label label_1B_MIN_C;
        private System.Windows.Forms.Label label_5B_MAX_S;
        private System.Windows.Forms.Label label_4B_MAX_S;
        private System.Windows.Forms.Label label_3B_MAX_S;
        private System.Windows.Forms.Label label_2B_MAX_S;
        private System.Windows.Forms.Label label_1B_MAX_S;
        private System.Windows.Forms.Label label_5B_MAX_C;
        private System.Windows.Forms.Label label_4B_MAX_C;
        private System.Windows.Forms.Label label_3B_MAX_C;
        private System.Windows.Forms.Label label_2B_MAX_C;
        private System.Windows.Forms.Label label_1B_MAX_C;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_ib5;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label_ib4;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label_ib3;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label_5A_AVG_S;
        private System.Windows.Forms.Label label_ib2;
        private System.Windows.Forms.Label label_4A_AVG_S;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_3A_AVG_S;
        private System.Windows.Forms.Label label_5A_AVG_C;
        private System.Windows.Forms.Label label_ib1;
        private System.Windows.Forms.Label label_4A_AVG_C;
        private System.Windows.Forms.Label label_2A_AVG_S;
        private System.Windows.Forms.Label label_3A_AVG_C;
        private System.Windows.Forms.Label label_5A_MIN_S;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_4A_MIN_S;
        private System.Windows.Forms.Label label_2A_AVG_C;
        private System.Windows.Forms.Label label_3A_MIN_S;
        private System.Windows.Forms.Label label_5A_MIN_C;
        private System.Windows.Forms.Label label_1A_AVG_S;
        private System.Windows.Forms.Label label_4A_MIN_C;
        private System.Windows.Forms.Label label_2A_MIN_S;
        private System.Windows.Forms.Label label_3A_MIN_C;
        private System.Windows.Forms.Label label_5A_MAX_S;
        private System.Windows.Forms.Label label_1A_AVG_C;
        private System.Windows.Forms.Label label_4A_MAX_S;
        private System.Windows.Forms.Label label_2A_MIN_C;
        private System.Windows.Forms.Label label_3A_MAX_S;
        private System.Windows.Forms.Label label_5A_MAX_C;
        private System.Windows.Forms.Label label_1A_MIN_S;
        private System.Windows.Forms.Label label_4A_MAX_C;
        private System.Windows.Forms.Label label_2A_MAX_S;
        private System.Windows.Forms.Label label_3A_MAX_C;
        private System.Windows.Forms.Label label_1A_MIN_C;
        private System.Windows.Forms.Label label_2A_MAX_C;
        private System.Windows.Forms.Label label_1A_MAX_S;
        private System.Windows.Forms.Label label_1A_MAX_C;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.GroupBox groupBox1;
        private ReadOnlyComboBox readOnlyComboBox5;
        private ReadOnlyComboBox readOnlyComboBox4;
        private ReadOnlyComboBox readOnlyComboBox3;
        private ReadOnlyComboBox readOnlyComboBox2;
        private ReadOnlyComboBox readOnlyComboBox1;
        public System.Windows.Forms.CheckBox checkBox10;
        public System.Windows.Forms.CheckBox checkBox8;
        public System.Windows.Forms.CheckBox checkBox6;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.CheckBox checkBox9;
        public System.Windows.Forms.CheckBox checkBox7;
        public System.Windows.Forms.CheckBox checkBox5;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox_speed;
        private System.Windows.Forms.RadioButton radioButton_rpm;
        private System.Windows.Forms.RadioButton radioButton_ftmin;
        private System.Windows.Forms.RadioButton radioButton_msec;
        private System.Windows.Forms.RadioButton radioButton_mmin;
        public System.Windows.Forms.CheckBox checkBoxC5;
        public System.Windows.Forms.CheckBox checkBoxC4;
        public System.Windows.Forms.CheckBox checkBoxC3;
        public System.Windows.Forms.CheckBox checkBoxC2;
        public System.Windows.Forms.CheckBox checkBoxC1;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label_5C_AVG_S;
        private System.Windows.Forms.Label label_4C_AVG_S;
        private System.Windows.Forms.Label label_3C_AVG_S;
        private System.Windows.Forms.Label label_2C_AVG_S;
        private System.Windows.Forms.Label label_1C_AVG_S;
        private System.Windows.Forms.Label label_5C_AVG_C;
        private System.Windows.Forms.Label label_4C_AVG_C;
        private System.Windows.Forms.Label label_3C_AVG_C;
        private System.Windows.Forms.Label label_2C_AVG_C;
        private System.Windows.Forms.Label label_1C_AVG_C;
        private System.Windows.Forms.Label label_5C_MIN_S;
        private System.Windows.Forms.Label label_4C_MIN_S;
        private System.Windows.Forms.Label label_3C_MIN_S;
        private System.Windows.Forms.Label label_2C_MIN_S;
        private System.Windows.Forms.Label label_1C_MIN_S;
        private System.Windows.Forms.Label label_5C_MIN_C;
        private System.Windows.Forms.Label label_4C_MIN_C;
        private System.Windows.Forms.Label label_3C_MIN_C;
        private System.Windows.Forms.Label label_2C_MIN_C;
        private System.Windows.Forms.Label label_1C_MIN_C;
        private System.Windows.Forms.Label label_5C_MAX_S;
        private System.Windows.Forms.Label label_4C_MAX_S;
        private System.Windows.Forms.Label label_3C_MAX_S;
        private System.Windows.Forms.Label label_2C_MAX_S;
        private System.Windows.Forms.Label label_1C_MAX_S;
        private System.Windows.Forms.Label label_5C_MAX_C;
        private System.Windows.Forms.Label label_4C_MAX_C;
        private System.Windows.Forms.Label label_3C_MAX_C;
        private System.Windows.Forms.Label label_2C_MAX_C;
        private System.Windows.Forms.Label label_1C_MAX_C;
    }
}
