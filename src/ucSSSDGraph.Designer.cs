namespace LDProgrammer
{
    partial class ucSSSDGraph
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
            this.groupBox_SSSD_CW = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.cmb_ma_cw_mode = new System.Windows.Forms.ComboBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_MA_CW = new System.Windows.Forms.PictureBox();
            this.cmb_dec_ma_cw = new System.Windows.Forms.ComboBox();
            this.cmb_Acc_ma_cw = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBox_SSSD_CCW = new System.Windows.Forms.GroupBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.pictureBox_MA_CCW = new System.Windows.Forms.PictureBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cmb_Acc_ma_ccw = new System.Windows.Forms.ComboBox();
            this.cmb_dec_ma_ccw = new System.Windows.Forms.ComboBox();
            this.cmb_ma_ccw_mode = new System.Windows.Forms.ComboBox();
            this.groupBox_SSSD_CW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MA_CW)).BeginInit();
            this.groupBox_SSSD_CCW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MA_CCW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_SSSD_CW
            // 
            this.groupBox_SSSD_CW.Controls.Add(this.label53);
            this.groupBox_SSSD_CW.Controls.Add(this.label67);
            this.groupBox_SSSD_CW.Controls.Add(this.label66);
            this.groupBox_SSSD_CW.Controls.Add(this.label51);
            this.groupBox_SSSD_CW.Controls.Add(this.cmb_ma_cw_mode);
            this.groupBox_SSSD_CW.Controls.Add(this.pictureBox5);
            this.groupBox_SSSD_CW.Controls.Add(this.pictureBox1);
            this.groupBox_SSSD_CW.Controls.Add(this.pictureBox_MA_CW);
            this.groupBox_SSSD_CW.Controls.Add(this.cmb_dec_ma_cw);
            this.groupBox_SSSD_CW.Controls.Add(this.cmb_Acc_ma_cw);
            this.groupBox_SSSD_CW.Controls.Add(this.label54);
            this.groupBox_SSSD_CW.Controls.Add(this.label47);
            this.groupBox_SSSD_CW.Controls.Add(this.label46);
            this.groupBox_SSSD_CW.Location = new System.Drawing.Point(0, 0);
            this.groupBox_SSSD_CW.Name = "groupBox_SSSD_CW";
            this.groupBox_SSSD_CW.Size = new System.Drawing.Size(568, 120);
            this.groupBox_SSSD_CW.TabIndex = 1;
            this.groupBox_SSSD_CW.TabStop = false;
            this.groupBox_SSSD_CW.Text = "Motor A (CW) Acceleration/ Deceleration";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label53.Location = new System.Drawing.Point(424, 105);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(85, 12);
            this.label53.TabIndex = 23;
            this.label53.Text = "2.5 1.5 0.5 (sec)";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label67.Location = new System.Drawing.Point(144, 98);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(85, 12);
            this.label67.TabIndex = 23;
            this.label67.Text = "Deceleration : -";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label66.Location = new System.Drawing.Point(8, 98);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(85, 12);
            this.label66.TabIndex = 23;
            this.label66.Text = "Acceleration : -";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label51.Location = new System.Drawing.Point(289, 105);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(85, 12);
            this.label51.TabIndex = 23;
            this.label51.Text = "0.5 1.5 2.5 (sec)";
            // 
            // cmb_ma_cw_mode
            // 
            this.cmb_ma_cw_mode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmb_ma_cw_mode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_ma_cw_mode.FormattingEnabled = true;
            this.cmb_ma_cw_mode.Items.AddRange(new object[] {
            "sec",
            "m/s2"});
            this.cmb_ma_cw_mode.Location = new System.Drawing.Point(136, 72);
            this.cmb_ma_cw_mode.Name = "cmb_ma_cw_mode";
            this.cmb_ma_cw_mode.Size = new System.Drawing.Size(80, 20);
            this.cmb_ma_cw_mode.TabIndex = 2;
            this.cmb_ma_cw_mode.SelectedIndexChanged += new System.EventHandler(this.cmb_Acc_ma_cw_SelectedIndexChanged);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox5.Location = new System.Drawing.Point(225, 12);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(55, 84);
            this.pictureBox5.TabIndex = 22;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(490, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 90);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox_MA_CW
            // 
            this.pictureBox_MA_CW.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_MA_CW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_MA_CW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_MA_CW.Location = new System.Drawing.Point(284, 12);
            this.pictureBox_MA_CW.Name = "pictureBox_MA_CW";
            this.pictureBox_MA_CW.Size = new System.Drawing.Size(200, 90);
            this.pictureBox_MA_CW.TabIndex = 22;
            this.pictureBox_MA_CW.TabStop = false;
            // 
            // cmb_dec_ma_cw
            // 
            this.cmb_dec_ma_cw.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmb_dec_ma_cw.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_dec_ma_cw.FormattingEnabled = true;
            this.cmb_dec_ma_cw.Items.AddRange(new object[] {
            "0.0sec",
            "0.1sec",
            "0.2sec",
            "0.3sec",
            "0.4sec",
            "0.5sec",
            "0.6sec",
            "0.7sec",
            "0.8sec",
            "0.9sec",
            "1.0sec",
            "1.1sec",
            "1.2sec",
            "1.3sec",
            "1.4sec",
            "1.5sec",
            "1.6sec",
            "1.7sec",
            "1.8sec",
            "1.9sec",
            "2.0sec",
            "2.1sec",
            "2.2sec",
            "2.3sec",
            "2.4sec",
            "2.5sec"});
            this.cmb_dec_ma_cw.Location = new System.Drawing.Point(136, 47);
            this.cmb_dec_ma_cw.Name = "cmb_dec_ma_cw";
            this.cmb_dec_ma_cw.Size = new System.Drawing.Size(80, 20);
            this.cmb_dec_ma_cw.TabIndex = 1;
            this.cmb_dec_ma_cw.SelectedIndexChanged += new System.EventHandler(this.cmb_Acc_ma_cw_SelectedIndexChanged);
            // 
            // cmb_Acc_ma_cw
            // 
            this.cmb_Acc_ma_cw.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmb_Acc_ma_cw.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_Acc_ma_cw.FormattingEnabled = true;
            this.cmb_Acc_ma_cw.Items.AddRange(new object[] {
            "0.0sec",
            "0.1sec",
            "0.2sec",
            "0.3sec",
            "0.4sec",
            "0.5sec",
            "0.6sec",
            "0.7sec",
            "0.8sec",
            "0.9sec",
            "1.0sec",
            "1.1sec",
            "1.2sec",
            "1.3sec",
            "1.4sec",
            "1.5sec",
            "1.6sec",
            "1.7sec",
            "1.8sec",
            "1.9sec",
            "2.0sec",
            "2.1sec",
            "2.2sec",
            "2.3sec",
            "2.4sec",
            "2.5sec"});
            this.cmb_Acc_ma_cw.Location = new System.Drawing.Point(136, 24);
            this.cmb_Acc_ma_cw.Name = "cmb_Acc_ma_cw";
            this.cmb_Acc_ma_cw.Size = new System.Drawing.Size(80, 20);
            this.cmb_Acc_ma_cw.TabIndex = 0;
            this.cmb_Acc_ma_cw.SelectedIndexChanged += new System.EventHandler(this.cmb_Acc_ma_cw_SelectedIndexChanged);
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label54.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label54.Location = new System.Drawing.Point(16, 72);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(119, 19);
            this.label54.TabIndex = 19;
            this.label54.Text = "Mode";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label47.Location = new System.Drawing.Point(16, 48);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(119, 19);
            this.label47.TabIndex = 19;
            this.label47.Text = "Deceleration Time";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(16, 24);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(119, 19);
            this.label46.TabIndex = 19;
            this.label46.Text = "Acceleration Time";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_SSSD_CCW
            // 
            this.groupBox_SSSD_CCW.Controls.Add(this.label61);
            this.groupBox_SSSD_CCW.Controls.Add(this.label69);
            this.groupBox_SSSD_CCW.Controls.Add(this.pictureBox_MA_CCW);
            this.groupBox_SSSD_CCW.Controls.Add(this.label68);
            this.groupBox_SSSD_CCW.Controls.Add(this.label60);
            this.groupBox_SSSD_CCW.Controls.Add(this.label48);
            this.groupBox_SSSD_CCW.Controls.Add(this.label50);
            this.groupBox_SSSD_CCW.Controls.Add(this.pictureBox6);
            this.groupBox_SSSD_CCW.Controls.Add(this.pictureBox2);
            this.groupBox_SSSD_CCW.Controls.Add(this.label52);
            this.groupBox_SSSD_CCW.Controls.Add(this.cmb_Acc_ma_ccw);
            this.groupBox_SSSD_CCW.Controls.Add(this.cmb_dec_ma_ccw);
            this.groupBox_SSSD_CCW.Controls.Add(this.cmb_ma_ccw_mode);
            this.groupBox_SSSD_CCW.Location = new System.Drawing.Point(0, 125);
            this.groupBox_SSSD_CCW.Name = "groupBox_SSSD_CCW";
            this.groupBox_SSSD_CCW.Size = new System.Drawing.Size(568, 120);
            this.groupBox_SSSD_CCW.TabIndex = 2;
            this.groupBox_SSSD_CCW.TabStop = false;
            this.groupBox_SSSD_CCW.Text = "Motor A (CCW) Acceleration/ Deceleration";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label61.Location = new System.Drawing.Point(424, 105);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(85, 12);
            this.label61.TabIndex = 23;
            this.label61.Text = "2.5 1.5 0.5 (sec)";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label69.Location = new System.Drawing.Point(144, 98);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(85, 12);
            this.label69.TabIndex = 23;
            this.label69.Text = "Deceleration : -";
            // 
            // pictureBox_MA_CCW
            // 
            this.pictureBox_MA_CCW.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_MA_CCW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_MA_CCW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_MA_CCW.Location = new System.Drawing.Point(284, 13);
            this.pictureBox_MA_CCW.Name = "pictureBox_MA_CCW";
            this.pictureBox_MA_CCW.Size = new System.Drawing.Size(200, 90);
            this.pictureBox_MA_CCW.TabIndex = 22;
            this.pictureBox_MA_CCW.TabStop = false;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label68.Location = new System.Drawing.Point(8, 98);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(85, 12);
            this.label68.TabIndex = 23;
            this.label68.Text = "Acceleration : -";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label60.Location = new System.Drawing.Point(289, 105);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(85, 12);
            this.label60.TabIndex = 23;
            this.label60.Text = "0.5 1.5 2.5 (sec)";
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label48.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label48.Location = new System.Drawing.Point(16, 72);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(119, 19);
            this.label48.TabIndex = 19;
            this.label48.Text = "Mode";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label50.Location = new System.Drawing.Point(16, 48);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(119, 19);
            this.label50.TabIndex = 19;
            this.label50.Text = "Deceleration Time";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox6.Location = new System.Drawing.Point(225, 13);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(55, 84);
            this.pictureBox6.TabIndex = 22;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(490, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 90);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label52.Location = new System.Drawing.Point(16, 24);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(119, 19);
            this.label52.TabIndex = 19;
            this.label52.Text = "Acceleration Time";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_Acc_ma_ccw
            // 
            this.cmb_Acc_ma_ccw.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmb_Acc_ma_ccw.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_Acc_ma_ccw.FormattingEnabled = true;
            this.cmb_Acc_ma_ccw.Items.AddRange(new object[] {
            "0.0sec",
            "0.1sec",
            "0.2sec",
            "0.3sec",
            "0.4sec",
            "0.5sec",
            "0.6sec",
            "0.7sec",
            "0.8sec",
            "0.9sec",
            "1.0sec",
            "1.1sec",
            "1.2sec",
            "1.3sec",
            "1.4sec",
            "1.5sec",
            "1.6sec",
            "1.7sec",
            "1.8sec",
            "1.9sec",
            "2.0sec",
            "2.1sec",
            "2.2sec",
            "2.3sec",
            "2.4sec",
            "2.5sec"});
            this.cmb_Acc_ma_ccw.Location = new System.Drawing.Point(136, 24);
            this.cmb_Acc_ma_ccw.Name = "cmb_Acc_ma_ccw";
            this.cmb_Acc_ma_ccw.Size = new System.Drawing.Size(80, 20);
            this.cmb_Acc_ma_ccw.TabIndex = 0;
            this.cmb_Acc_ma_ccw.SelectedIndexChanged += new System.EventHandler(this.cmb_Acc_ma_ccw_SelectedIndexChanged);
            // 
            // cmb_dec_ma_ccw
            // 
            this.cmb_dec_ma_ccw.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmb_dec_ma_ccw.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_dec_ma_ccw.FormattingEnabled = true;
            this.cmb_dec_ma_ccw.Items.AddRange(new object[] {
            "0.0sec",
            "0.1sec",
            "0.2sec",
            "0.3sec",
            "0.4sec",
            "0.5sec",
            "0.6sec",
            "0.7sec",
            "0.8sec",
            "0.9sec",
            "1.0sec",
            "1.1sec",
            "1.2sec",
            "1.3sec",
            "1.4sec",
            "1.5sec",
            "1.6sec",
            "1.7sec",
            "1.8sec",
            "1.9sec",
            "2.0sec",
            "2.1sec",
            "2.2sec",
            "2.3sec",
            "2.4sec",
            "2.5sec"});
            this.cmb_dec_ma_ccw.Location = new System.Drawing.Point(136, 47);
            this.cmb_dec_ma_ccw.Name = "cmb_dec_ma_ccw";
            this.cmb_dec_ma_ccw.Size = new System.Drawing.Size(80, 20);
            this.cmb_dec_ma_ccw.TabIndex = 1;
            this.cmb_dec_ma_ccw.SelectedIndexChanged += new System.EventHandler(this.cmb_Acc_ma_ccw_SelectedIndexChanged);
            // 
            // cmb_ma_ccw_mode
            // 
            this.cmb_ma_ccw_mode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmb_ma_ccw_mode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_ma_ccw_mode.FormattingEnabled = true;
            this.cmb_ma_ccw_mode.Items.AddRange(new object[] {
            "sec",
            "m/s2"});
            this.cmb_ma_ccw_mode.Location = new System.Drawing.Point(136, 72);
            this.cmb_ma_ccw_mode.Name = "cmb_ma_ccw_mode";
            this.cmb_ma_ccw_mode.Size = new System.Drawing.Size(80, 20);
            this.cmb_ma_ccw_mode.TabIndex = 2;
            this.cmb_ma_ccw_mode.SelectedIndexChanged += new System.EventHandler(this.cmb_Acc_ma_ccw_SelectedIndexChanged);
            // 
            // ucSSSDGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_SSSD_CCW);
            this.Controls.Add(this.groupBox_SSSD_CW);
            this.Name = "ucSSSDGraph";
            this.Size = new System.Drawing.Size(568, 252);
            this.groupBox_SSSD_CW.ResumeLayout(false);
            this.groupBox_SSSD_CW.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MA_CW)).EndInit();
            this.groupBox_SSSD_CCW.ResumeLayout(false);
            this.groupBox_SSSD_CCW.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MA_CCW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_SSSD_CW;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox cmb_ma_cw_mode;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox_MA_CW;
        private System.Windows.Forms.ComboBox cmb_dec_ma_cw;
        private System.Windows.Forms.ComboBox cmb_Acc_ma_cw;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox groupBox_SSSD_CCW;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.PictureBox pictureBox_MA_CCW;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox cmb_Acc_ma_ccw;
        private System.Windows.Forms.ComboBox cmb_dec_ma_ccw;
        private System.Windows.Forms.ComboBox cmb_ma_ccw_mode;
    }
}
