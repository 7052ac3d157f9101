namespace LDProgrammer
{
    partial class frmJog_Control
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_MA = new System.Windows.Forms.GroupBox();
            this.radioButton_CCW_MA = new System.Windows.Forms.RadioButton();
            this.radioButton_CW_MA = new System.Windows.Forms.RadioButton();
            this.button_MA = new System.Windows.Forms.Button();
            this.checkBox_AW = new System.Windows.Forms.CheckBox();
            this.checkBox_AU = new System.Windows.Forms.CheckBox();
            this.checkBox_AV = new System.Windows.Forms.CheckBox();
            this.groupBox_MB = new System.Windows.Forms.GroupBox();
            this.radioButton_CCW_MB = new System.Windows.Forms.RadioButton();
            this.radioButton_CW_MB = new System.Windows.Forms.RadioButton();
            this.checkBox_BW = new System.Windows.Forms.CheckBox();
            this.button_MB = new System.Windows.Forms.Button();
            this.checkBox_BV = new System.Windows.Forms.CheckBox();
            this.checkBox_BU = new System.Windows.Forms.CheckBox();
            this.groupBox_Rout = new System.Windows.Forms.GroupBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button_ROut = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.button_MA_Enable = new System.Windows.Forms.Button();
            this.button_MB_Enable = new System.Windows.Forms.Button();
            this.button_Rout_Enable = new System.Windows.Forms.Button();
            this.button_enable = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_ip = new System.Windows.Forms.ComboBox();
            this.groupBox_MA.SuspendLayout();
            this.groupBox_MB.SuspendLayout();
            this.groupBox_Rout.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_MA
            // 
            this.groupBox_MA.Controls.Add(this.radioButton_CCW_MA);
            this.groupBox_MA.Controls.Add(this.radioButton_CW_MA);
            this.groupBox_MA.Controls.Add(this.button_MA);
            this.groupBox_MA.Controls.Add(this.checkBox_AW);
            this.groupBox_MA.Controls.Add(this.checkBox_AU);
            this.groupBox_MA.Controls.Add(this.checkBox_AV);
            this.groupBox_MA.Enabled = false;
            this.groupBox_MA.Location = new System.Drawing.Point(8, 72);
            this.groupBox_MA.Name = "groupBox_MA";
            this.groupBox_MA.Size = new System.Drawing.Size(168, 72);
            this.groupBox_MA.TabIndex = 2;
            this.groupBox_MA.TabStop = false;
            this.groupBox_MA.Text = "Motor A";
            // 
            // radioButton_CCW_MA
            // 
            this.radioButton_CCW_MA.AutoSize = true;
            this.radioButton_CCW_MA.Location = new System.Drawing.Point(16, 48);
            this.radioButton_CCW_MA.Name = "radioButton_CCW_MA";
            this.radioButton_CCW_MA.Size = new System.Drawing.Size(48, 16);
            this.radioButton_CCW_MA.TabIndex = 1;
            this.radioButton_CCW_MA.Text = "CCW";
            this.radioButton_CCW_MA.UseVisualStyleBackColor = true;
            // 
            // radioButton_CW_MA
            // 
            this.radioButton_CW_MA.AutoSize = true;
            this.radioButton_CW_MA.Checked = true;
            this.radioButton_CW_MA.Location = new System.Drawing.Point(16, 24);
            this.radioButton_CW_MA.Name = "radioButton_CW_MA";
            this.radioButton_CW_MA.Size = new System.Drawing.Size(40, 16);
            this.radioButton_CW_MA.TabIndex = 0;
            this.radioButton_CW_MA.TabStop = true;
            this.radioButton_CW_MA.Text = "CW";
            this.radioButton_CW_MA.UseVisualStyleBackColor = true;
            // 
            // button_MA
            // 
            this.button_MA.Location = new System.Drawing.Point(96, 24);
            this.button_MA.Name = "button_MA";
            this.button_MA.Size = new System.Drawing.Size(64, 40);
            this.button_MA.TabIndex = 2;
            this.button_MA.Text = "RUN";
            this.button_MA.UseVisualStyleBackColor = true;
            this.button_MA.Click += new System.EventHandler(this.button_MA_Click);
            // 
            // checkBox_AW
            // 
            this.checkBox_AW.AutoSize = true;
            this.checkBox_AW.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox_AW.Location = new System.Drawing.Point(64, 24);
            this.checkBox_AW.Name = "checkBox_AW";
            this.checkBox_AW.Size = new System.Drawing.Size(18, 30);
            this.checkBox_AW.TabIndex = 11;
            this.checkBox_AW.Text = "W";
            this.checkBox_AW.UseVisualStyleBackColor = true;
            this.checkBox_AW.Visible = false;
            // 
            // checkBox_AU
            // 
            this.checkBox_AU.AutoSize = true;
            this.checkBox_AU.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox_AU.Location = new System.Drawing.Point(16, 24);
            this.checkBox_AU.Name = "checkBox_AU";
            this.checkBox_AU.Size = new System.Drawing.Size(17, 30);
            this.checkBox_AU.TabIndex = 11;
            this.checkBox_AU.Text = "U";
            this.checkBox_AU.UseVisualStyleBackColor = true;
            this.checkBox_AU.Visible = false;
            // 
            // checkBox_AV
            // 
            this.checkBox_AV.AutoSize = true;
            this.checkBox_AV.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox_AV.Location = new System.Drawing.Point(40, 24);
            this.checkBox_AV.Name = "checkBox_AV";
            this.checkBox_AV.Size = new System.Drawing.Size(17, 30);
            this.checkBox_AV.TabIndex = 11;
            this.checkBox_AV.Text = "V";
            this.checkBox_AV.UseVisualStyleBackColor = true;
            this.checkBox_AV.Visible = false;
            // 
            // groupBox_MB
            // 
            this.groupBox_MB.Controls.Add(this.radioButton_CCW_MB);
            this.groupBox_MB.Controls.Add(this.radioButton_CW_MB);
            this.groupBox_MB.Controls.Add(this.checkBox_BW);
            this.groupBox_MB.Controls.Add(this.button_MB);
            this.groupBox_MB.Controls.Add(this.checkBox_BV);
            this.groupBox_MB.Controls.Add(this.checkBox_BU);
            this.groupBox_MB.Enabled = false;
            this.groupBox_MB.Location = new System.Drawing.Point(200, 72);
            this.groupBox_MB.Name = "groupBox_MB";
            this.groupBox_MB.Size = new System.Drawing.Size(168, 72);
            this.groupBox_MB.TabIndex = 3;
            this.groupBox_MB.TabStop = false;
            this.groupBox_MB.Text = "Motor B";
            // 
            // radioButton_CCW_MB
            // 
            this.radioButton_CCW_MB.AutoSize = true;
            this.radioButton_CCW_MB.Location = new System.Drawing.Point(16, 48);
            this.radioButton_CCW_MB.Name = "radioButton_CCW_MB";
            this.radioButton_CCW_MB.Size = new System.Drawing.Size(48, 16);
            this.radioButton_CCW_MB.TabIndex = 1;
            this.radioButton_CCW_MB.Text = "CCW";
            this.radioButton_CCW_MB.UseVisualStyleBackColor = true;
            // 
            // radioButton_CW_MB
            // 
            this.radioButton_CW_MB.AutoSize = true;
            this.radioButton_CW_MB.Checked = true;
            this.radioButton_CW_MB.Location = new System.Drawing.Point(16, 24);
            this.radioButton_CW_MB.Name = "radioButton_CW_MB";
            this.radioButton_CW_MB.Size = new System.Drawing.Size(40, 16);
            this.radioButton_CW_MB.TabIndex = 0;
            this.radioButton_CW_MB.TabStop = true;
            this.radioButton_CW_MB.Text = "CW";
            this.radioButton_CW_MB.UseVisualStyleBackColor = true;
            // 
            // checkBox_BW
            // 
            this.checkBox_BW.AutoSize = true;
            this.checkBox_BW.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox_BW.Location = new System.Drawing.Point(64, 24);
            this.checkBox_BW.Name = "checkBox_BW";
            this.checkBox_BW.Size = new System.Drawing.Size(18, 30);
            this.checkBox_BW.TabIndex = 11;
            this.checkBox_BW.Text = "W";
            this.checkBox_BW.UseVisualStyleBackColor = true;
            this.checkBox_BW.Visible = false;
            // 
            // button_MB
            // 
            this.button_MB.Location = new System.Drawing.Point(96, 24);
            this.button_MB.Name = "button_MB";
            this.button_MB.Size = new System.Drawing.Size(64, 40);
            this.button_MB.TabIndex = 2;
            this.button_MB.Text = "RUN";
            this.button_MB.UseVisualStyleBackColor = true;
            this.button_MB.Click += new System.EventHandler(this.button_MB_Click);
            // 
            // checkBox_BV
            // 
            this.checkBox_BV.AutoSize = true;
            this.checkBox_BV.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox_BV.Location = new System.Drawing.Point(40, 24);
            this.checkBox_BV.Name = "checkBox_BV";
            this.checkBox_BV.Size = new System.Drawing.Size(17, 30);
            this.checkBox_BV.TabIndex = 11;
            this.checkBox_BV.Text = "V";
            this.checkBox_BV.UseVisualStyleBackColor = true;
            this.checkBox_BV.Visible = false;
            // 
            // checkBox_BU
            // 
            this.checkBox_BU.AutoSize = true;
            this.checkBox_BU.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox_BU.Location = new System.Drawing.Point(16, 24);
            this.checkBox_BU.Name = "checkBox_BU";
            this.checkBox_BU.Size = new System.Drawing.Size(17, 30);
            this.checkBox_BU.TabIndex = 11;
            this.checkBox_BU.Text = "U";
            this.checkBox_BU.UseVisualStyleBackColor = true;
            this.checkBox_BU.Visible = false;
            // 
            // groupBox_Rout
            // 
            this.groupBox_Rout.Controls.Add(this.checkBox6);
            this.groupBox_Rout.Controls.Add(this.checkBox5);
            this.groupBox_Rout.Controls.Add(this.checkBox4);
            this.groupBox_Rout.Controls.Add(this.checkBox3);
            this.groupBox_Rout.Controls.Add(this.checkBox2);
            this.groupBox_Rout.Controls.Add(this.checkBox1);
            this.groupBox_Rout.Controls.Add(this.button_ROut);
            this.groupBox_Rout.Enabled = false;
            this.groupBox_Rout.Location = new System.Drawing.Point(8, 160);
            this.groupBox_Rout.Name = "groupBox_Rout";
            this.groupBox_Rout.Size = new System.Drawing.Size(240, 72);
            this.groupBox_Rout.TabIndex = 4;
            this.groupBox_Rout.TabStop = false;
            this.groupBox_Rout.Text = "Remote Out";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox6.Location = new System.Drawing.Point(136, 24);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(15, 30);
            this.checkBox6.TabIndex = 5;
            this.checkBox6.Text = "6";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.Visible = false;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox5.Location = new System.Drawing.Point(112, 24);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(15, 30);
            this.checkBox5.TabIndex = 4;
            this.checkBox5.Text = "5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox4.Location = new System.Drawing.Point(88, 24);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 30);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox3.Location = new System.Drawing.Point(64, 24);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 30);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox2.Location = new System.Drawing.Point(40, 24);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 30);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBox1.Location = new System.Drawing.Point(16, 24);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 30);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // button_ROut
            // 
            this.button_ROut.Location = new System.Drawing.Point(160, 24);
            this.button_ROut.Name = "button_ROut";
            this.button_ROut.Size = new System.Drawing.Size(64, 40);
            this.button_ROut.TabIndex = 6;
            this.button_ROut.Text = "ON";
            this.button_ROut.UseVisualStyleBackColor = true;
            this.button_ROut.Click += new System.EventHandler(this.button_ROut_Click);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(312, 200);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 24);
            this.bt_close.TabIndex = 5;
            this.bt_close.Text = "Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // button_MA_Enable
            // 
            this.button_MA_Enable.Location = new System.Drawing.Point(608, 16);
            this.button_MA_Enable.Name = "button_MA_Enable";
            this.button_MA_Enable.Size = new System.Drawing.Size(160, 24);
            this.button_MA_Enable.TabIndex = 10;
            this.button_MA_Enable.Text = "Enable";
            this.button_MA_Enable.UseVisualStyleBackColor = true;
            this.button_MA_Enable.Click += new System.EventHandler(this.button_MAJog_Click);
            // 
            // button_MB_Enable
            // 
            this.button_MB_Enable.Location = new System.Drawing.Point(608, 48);
            this.button_MB_Enable.Name = "button_MB_Enable";
            this.button_MB_Enable.Size = new System.Drawing.Size(168, 24);
            this.button_MB_Enable.TabIndex = 10;
            this.button_MB_Enable.Text = "Enable";
            this.button_MB_Enable.UseVisualStyleBackColor = true;
            this.button_MB_Enable.Click += new System.EventHandler(this.button_MBJog_Click);
            // 
            // button_Rout_Enable
            // 
            this.button_Rout_Enable.Location = new System.Drawing.Point(560, 80);
            this.button_Rout_Enable.Name = "button_Rout_Enable";
            this.button_Rout_Enable.Size = new System.Drawing.Size(224, 24);
            this.button_Rout_Enable.TabIndex = 10;
            this.button_Rout_Enable.Text = "Enable";
            this.button_Rout_Enable.UseVisualStyleBackColor = true;
            this.button_Rout_Enable.Click += new System.EventHandler(this.button_RoutJog_Click);
            // 
            // button_enable
            // 
            this.button_enable.Location = new System.Drawing.Point(168, 16);
            this.button_enable.Name = "button_enable";
            this.button_enable.Size = new System.Drawing.Size(64, 40);
            this.button_enable.TabIndex = 1;
            this.button_enable.Text = "Enable";
            this.button_enable.UseVisualStyleBackColor = true;
            this.button_enable.Click += new System.EventHandler(this.button_enable_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_ip);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IP Address";
            // 
            // comboBox_ip
            // 
            this.comboBox_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ip.FormattingEnabled = true;
            this.comboBox_ip.Location = new System.Drawing.Point(16, 24);
            this.comboBox_ip.Name = "comboBox_ip";
            this.comboBox_ip.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ip.TabIndex = 0;
            // 
            // frmJog_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 242);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_enable);
            this.Controls.Add(this.groupBox_MB);
            this.Controls.Add(this.button_Rout_Enable);
            this.Controls.Add(this.button_MB_Enable);
            this.Controls.Add(this.button_MA_Enable);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.groupBox_Rout);
            this.Controls.Add(this.groupBox_MA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJog_Control";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Jog Control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmJog_Control_FormClosing);
            this.Load += new System.EventHandler(this.frmJog_Control_Load);
            this.groupBox_MA.ResumeLayout(false);
            this.groupBox_MA.PerformLayout();
            this.groupBox_MB.ResumeLayout(false);
            this.groupBox_MB.PerformLayout();
            this.groupBox_Rout.ResumeLayout(false);
            this.groupBox_Rout.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_MA;
        private System.Windows.Forms.RadioButton radioButton_CCW_MA;
        private System.Windows.Forms.RadioButton radioButton_CW_MA;
        private System.Windows.Forms.Button button_MA;
        private System.Windows.Forms.GroupBox groupBox_MB;
        private System.Windows.Forms.RadioButton radioButton_CCW_MB;
        private System.Windows.Forms.RadioButton radioButton_CW_MB;
        private System.Windows.Forms.Button button_MB;
        private System.Windows.Forms.GroupBox groupBox_Rout;
        private System.Windows.Forms.Button button_ROut;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Button button_MA_Enable;
        private System.Windows.Forms.Button button_MB_Enable;
        private System.Windows.Forms.Button button_Rout_Enable;
        private System.Windows.Forms.CheckBox checkBox_AW;
        private System.Windows.Forms.CheckBox checkBox_AU;
        private System.Windows.Forms.CheckBox checkBox_AV;
        private System.Windows.Forms.CheckBox checkBox_BW;
        private System.Windows.Forms.CheckBox checkBox_BV;
        private System.Windows.Forms.CheckBox checkBox_BU;
        private System.Windows.Forms.Button button_enable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox_ip;
        private System.Windows.Forms.CheckBox checkBox6;
    }
}
