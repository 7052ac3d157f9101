namespace LDProgrammer
{
    partial class frmTriggerSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkBox_TriggerStart;
        private System.Windows.Forms.GroupBox groupBox_command1;
        private System.Windows.Forms.RadioButton radioButton_PC1;
        private System.Windows.Forms.RadioButton radioButton_C1;
        private System.Windows.Forms.RadioButton radioButton_T1;
        private System.Windows.Forms.RadioButton radioButton_M1;
        private System.Windows.Forms.RadioButton radioButton_Y1;
        private System.Windows.Forms.RadioButton radioButton_X1;
        private System.Windows.Forms.GroupBox groupBox_status1;
        private System.Windows.Forms.RadioButton radioButton_ON1;
        private System.Windows.Forms.RadioButton radioButton_OFF1;
        private System.Windows.Forms.TextBox textBox_value1;
        private System.Windows.Forms.GroupBox groupBox_TriggerStart;
        private System.Windows.Forms.CheckBox checkBox_TriggerStop;
        private System.Windows.Forms.GroupBox groupBox_TriggerStop;
        private System.Windows.Forms.Button button_monitorStart;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.GroupBox groupBox_command2;
        private System.Windows.Forms.RadioButton radioButton_PC2;
        private System.Windows.Forms.RadioButton radioButton_C2;
        private System.Windows.Forms.RadioButton radioButton_T2;
        private System.Windows.Forms.RadioButton radioButton_M2;
        private System.Windows.Forms.RadioButton radioButton_Y2;
        private System.Windows.Forms.RadioButton radioButton_X2;
        private System.Windows.Forms.GroupBox groupBox_status2;
        private System.Windows.Forms.RadioButton radioButton_ON2;
        private System.Windows.Forms.RadioButton radioButton_OFF2;
        private System.Windows.Forms.TextBox textBox_value2;
        private System.Windows.Forms.ComboBox comboBox_iplist1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_iplist2;
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTriggerSetting));
            this.checkBox_TriggerStart = new System.Windows.Forms.CheckBox();
            this.groupBox_command1 = new System.Windows.Forms.GroupBox();
            this.radioButton_PC1 = new System.Windows.Forms.RadioButton();
            this.radioButton_C1 = new System.Windows.Forms.RadioButton();
            this.radioButton_T1 = new System.Windows.Forms.RadioButton();
            this.radioButton_M1 = new System.Windows.Forms.RadioButton();
            this.radioButton_Y1 = new System.Windows.Forms.RadioButton();
            this.radioButton_X1 = new System.Windows.Forms.RadioButton();
            this.groupBox_status1 = new System.Windows.Forms.GroupBox();
            this.radioButton_ON1 = new System.Windows.Forms.RadioButton();
            this.radioButton_OFF1 = new System.Windows.Forms.RadioButton();
            this.textBox_value1 = new System.Windows.Forms.TextBox();
            this.groupBox_TriggerStart = new System.Windows.Forms.GroupBox();
            this.comboBox_iplist1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_TriggerStop = new System.Windows.Forms.CheckBox();
            this.groupBox_TriggerStop = new System.Windows.Forms.GroupBox();
            this.comboBox_iplist2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_command2 = new System.Windows.Forms.GroupBox();
            this.radioButton_PC2 = new System.Windows.Forms.RadioButton();
            this.radioButton_C2 = new System.Windows.Forms.RadioButton();
            this.radioButton_T2 = new System.Windows.Forms.RadioButton();
            this.radioButton_M2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Y2 = new System.Windows.Forms.RadioButton();
            this.radioButton_X2 = new System.Windows.Forms.RadioButton();
            this.groupBox_status2 = new System.Windows.Forms.GroupBox();
            this.radioButton_ON2 = new System.Windows.Forms.RadioButton();
            this.radioButton_OFF2 = new System.Windows.Forms.RadioButton();
            this.textBox_value2 = new System.Windows.Forms.TextBox();
            this.button_monitorStart = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_command1.SuspendLayout();
            this.groupBox_status1.SuspendLayout();
            this.groupBox_TriggerStart.SuspendLayout();
            this.groupBox_TriggerStop.SuspendLayout();
            this.groupBox_command2.SuspendLayout();
            this.groupBox_status2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_TriggerStart
            // 
            resources.ApplyResources(this.checkBox_TriggerStart, "checkBox_TriggerStart");
            this.checkBox_TriggerStart.Name = "checkBox_TriggerStart";
            this.checkBox_TriggerStart.UseVisualStyleBackColor = true;
            this.checkBox_TriggerStart.CheckedChanged += new System.EventHandler(this.checkBox_TriggerStart_CheckedChanged);
            // 
            // groupBox_command1
            // 
            resources.ApplyResources(this.groupBox_command1, "groupBox_command1");
            this.groupBox_command1.Controls.Add(this.radioButton_PC1);
            this.groupBox_command1.Controls.Add(this.radioButton_C1);
            this.groupBox_command1.Controls.Add(this.radioButton_T1);
            this.groupBox_command1.Controls.Add(this.radioButton_M1);
            this.groupBox_command1.Controls.Add(this.radioButton_Y1);
            this.groupBox_command1.Controls.Add(this.radioButton_X1);
            this.groupBox_command1.Name = "groupBox_command1";
            this.groupBox_command1.TabStop = false;
            // 
            // radioButton_PC1
            // 
            resources.ApplyResources(this.radioButton_PC1, "radioButton_PC1");
            this.radioButton_PC1.Name = "radioButton_PC1";
            this.radioButton_PC1.Tag = "PC";
            this.radioButton_PC1.UseVisualStyleBackColor = true;
            // 
            // radioButton_C1
            // 
            resources.ApplyResources(this.radioButton_C1, "radioButton_C1");
            this.radioButton_C1.Name = "radioButton_C1";
            this.radioButton_C1.Tag = "C";
            this.radioButton_C1.UseVisualStyleBackColor = true;
            // 
            // radioButton_T1
            // 
            resources.ApplyResources(this.radioButton_T1, "radioButton_T1");
            this.radioButton_T1.Name = "radioButton_T1";
            this.radioButton_T1.Tag = "T";
            this.radioButton_T1.UseVisualStyleBackColor = true;
            // 
            // radioButton_M1
            // 
            resources.ApplyResources(this.radioButton_M1, "radioButton_M1");
            this.radioButton_M1.Name = "radioButton_M1";
            this.radioButton_M1.Tag = "M";
            this.radioButton_M1.UseVisualStyleBackColor = true;
            // 
            // radioButton_Y1
            // 
            resources.ApplyResources(this.radioButton_Y1, "radioButton_Y1");
            this.radioButton_Y1.Name = "radioButton_Y1";
            this.radioButton_Y1.Tag = "Y";
            this.radioButton_Y1.UseVisualStyleBackColor = true;
            // 
            // radioButton_X1
            // 
            resources.ApplyResources(this.radioButton_X1, "radioButton_X1");
            this.radioButton_X1.Checked = true;
            this.radioButton_X1.Name = "radioButton_X1";
            this.radioButton_X1.TabStop = true;
            this.radioButton_X1.Tag = "X";
            this.radioButton_X1.UseVisualStyleBackColor = true;
            // 
            // groupBox_status1
            // 
            resources.ApplyResources(this.groupBox_status1, "groupBox_status1");
            this.groupBox_status1.Controls.Add(this.radioButton_ON1);
            this.groupBox_status1.Controls.Add(this.radioButton_OFF1);
            this.groupBox_status1.Name = "groupBox_status1";
            this.groupBox_status1.TabStop = false;
            // 
            // radioButton_ON1
            // 
            resources.ApplyResources(this.radioButton_ON1, "radioButton_ON1");
            this.radioButton_ON1.Checked = true;
            this.radioButton_ON1.Name = "radioButton_ON1";
            this.radioButton_ON1.TabStop = true;
            this.radioButton_ON1.UseVisualStyleBackColor = true;
            // 
            // radioButton_OFF1
            // 
            resources.ApplyResources(this.radioButton_OFF1, "radioButton_OFF1");
            this.radioButton_OFF1.Name = "radioButton_OFF1";
            this.radioButton_OFF1.UseVisualStyleBackColor = true;
            // 
            // textBox_value1
            // 
            resources.ApplyResources(this.textBox_value1, "textBox_value1");
            this.textBox_value1.Name = "textBox_value1";
            // 
            // groupBox_TriggerStart
            // 
            resources.ApplyResources(this.groupBox_TriggerStart, "groupBox_TriggerStart");
            this.groupBox_TriggerStart.Controls.Add(this.comboBox_iplist1);
            this.groupBox_TriggerStart.Controls.Add(this.label1);
            this.groupBox_TriggerStart.Controls.Add(this.groupBox_command1);
            this.groupBox_TriggerStart.Controls.Add(this.groupBox_status1);
            this.groupBox_TriggerStart.Controls.Add(this.textBox_value1);
            this.groupBox_TriggerStart.Name = "groupBox_TriggerStart";
            this.groupBox_TriggerStart.TabStop = false;
            // 
            // comboBox_iplist1
            // 
            resources.ApplyResources(this.comboBox_iplist1, "comboBox_iplist1");
            this.comboBox_iplist1.FormattingEnabled = true;
            this.comboBox_iplist1.Name = "comboBox_iplist1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBox_TriggerStop
            // 
            resources.ApplyResources(this.checkBox_TriggerStop, "checkBox_TriggerStop");
            this.checkBox_TriggerStop.Name = "checkBox_TriggerStop";
            this.checkBox_TriggerStop.UseVisualStyleBackColor = true;
            this.checkBox_TriggerStop.CheckedChanged += new System.EventHandler(this.checkBox_TriggerStop_CheckedChanged);
            // 
            // groupBox_TriggerStop
            // 
            resources.ApplyResources(this.groupBox_TriggerStop, "groupBox_TriggerStop");
            this.groupBox_TriggerStop.Controls.Add(this.comboBox_iplist2);
            this.groupBox_TriggerStop.Controls.Add(this.label2);
            this.groupBox_TriggerStop.Controls.Add(this.groupBox_command2);
            this.groupBox_TriggerStop.Controls.Add(this.groupBox_status2);
            this.groupBox_TriggerStop.Controls.Add(this.textBox_value2);
            this.groupBox_TriggerStop.Name = "groupBox_TriggerStop";
            this.groupBox_TriggerStop.TabStop = false;
            // 
            // comboBox_iplist2
            // 
            resources.ApplyResources(this.comboBox_iplist2, "comboBox_iplist2");
            this.comboBox_iplist2.FormattingEnabled = true;
            this.comboBox_iplist2.Name = "comboBox_iplist2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox_command2
            // 
            resources.ApplyResources(this.groupBox_command2, "groupBox_command2");
            this.groupBox_command2.Controls.Add(this.radioButton_PC2);
            this.groupBox_command2.Controls.Add(this.radioButton_C2);
            this.groupBox_command2.Controls.Add(this.radioButton_T2);
            this.groupBox_command2.Controls.Add(this.radioButton_M2);
            this.groupBox_command2.Controls.Add(this.radioButton_Y2);
            this.groupBox_command2.Controls.Add(this.radioButton_X2);
            this.groupBox_command2.Name = "groupBox_command2";
            this.groupBox_command2.TabStop = false;
            // 
            // radioButton_PC2
            // 
            resources.ApplyResources(this.radioButton_PC2, "radioButton_PC2");
            this.radioButton_PC2.Name = "radioButton_PC2";
            this.radioButton_PC2.Tag = "PC";
            this.radioButton_PC2.UseVisualStyleBackColor = true;
            // 
            // radioButton_C2
            // 
            resources.ApplyResources(this.radioButton_C2, "radioButton_C2");
            this.radioButton_C2.Name = "radioButton_C2";
            this.radioButton_C2.Tag = "C";
            this.radioButton_C2.UseVisualStyleBackColor = true;
            // 
            // radioButton_T2
            // 
            resources.ApplyResources(this.radioButton_T2, "radioButton_T2");
            this.radioButton_T2.Name = "radioButton_T2";
            this.radioButton_T2.Tag = "T";
            this.radioButton_T2.UseVisualStyleBackColor = true;
            // 
            // radioButton_M2
            // 
            resources.ApplyResources(this.radioButton_M2, "radioButton_M2");
            this.radioButton_M2.Name = "radioButton_M2";
            this.radioButton_M2.Tag = "M";
            this.radioButton_M2.UseVisualStyleBackColor = true;
            // 
            // radioButton_Y2
            // 
            resources.ApplyResources(this.radioButton_Y2, "radioButton_Y2");
            this.radioButton_Y2.Name = "radioButton_Y2";
            this.radioButton_Y2.Tag = "Y";
            this.radioButton_Y2.UseVisualStyleBackColor = true;
            // 
            // radioButton_X2
            // 
            resources.ApplyResources(this.radioButton_X2, "radioButton_X2");
            this.radioButton_X2.Checked = true;
            this.radioButton_X2.Name = "radioButton_X2";
            this.radioButton_X2.TabStop = true;
            this.radioButton_X2.Tag = "X";
            this.radioButton_X2.UseVisualStyleBackColor = true;
            // 
            // groupBox_status2
            // 
            resources.ApplyResources(this.groupBox_status2, "groupBox_status2");
            this.groupBox_status2.Controls.Add(this.radioButton_ON2);
            this.groupBox_status2.Controls.Add(this.radioButton_OFF2);
            this.groupBox_status2.Name = "groupBox_status2";
            this.groupBox_status2.TabStop = false;
            // 
            // radioButton_ON2
            // 
            resources.ApplyResources(this.radioButton_ON2, "radioButton_ON2");
            this.radioButton_ON2.Checked = true;
            this.radioButton_ON2.Name = "radioButton_ON2";
            this.radioButton_ON2.TabStop = true;
            this.radioButton_ON2.UseVisualStyleBackColor = true;
            // 
            // radioButton_OFF2
            // 
            resources.ApplyResources(this.radioButton_OFF2, "radioButton_OFF2");
            this.radioButton_OFF2.Name = "radioButton_OFF2";
            this.radioButton_OFF2.UseVisualStyleBackColor = true;
            // 
            // textBox_value2
            // 
            resources.ApplyResources(this.textBox_value2, "textBox_value2");
            this.textBox_value2.Name = "textBox_value2";
            // 
            // button_monitorStart
            // 
            resources.ApplyResources(this.button_monitorStart, "button_monitorStart");
            this.button_monitorStart.Name = "button_monitorStart";
            this.button_monitorStart.UseVisualStyleBackColor = true;
            this.button_monitorStart.Click += new System.EventHandler(this.button_monitorStart_Click);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // frmTriggerSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_monitorStart);
            this.Controls.Add(this.checkBox_TriggerStop);
            this.Controls.Add(this.checkBox_TriggerStart);
            this.Controls.Add(this.groupBox_TriggerStop);
            this.Controls.Add(this.groupBox_TriggerStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmTriggerSetting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTriggerSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmTriggerSetting_Load);
            this.groupBox_command1.ResumeLayout(false);
            this.groupBox_command1.PerformLayout();
            this.groupBox_status1.ResumeLayout(false);
            this.groupBox_status1.PerformLayout();
            this.groupBox_TriggerStart.ResumeLayout(false);
            this.groupBox_TriggerStart.PerformLayout();
            this.groupBox_TriggerStop.ResumeLayout(false);
            this.groupBox_TriggerStop.PerformLayout();
            this.groupBox_command2.ResumeLayout(false);
            this.groupBox_command2.PerformLayout();
            this.groupBox_status2.ResumeLayout(false);
            this.groupBox_status2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
