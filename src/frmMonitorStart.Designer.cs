namespace LDProgrammer
{
    partial class frmMonitorStart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonitorStart));
            this.label_IB = new System.Windows.Forms.Label();
            this.comboBox_IB = new System.Windows.Forms.ComboBox();
            this.label_PC = new System.Windows.Forms.Label();
            this.comboBox_PC = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_IB
            // 
            resources.ApplyResources(this.label_IB, "label_IB");
            this.label_IB.Name = "label_IB";
            // 
            // comboBox_IB
            // 
            resources.ApplyResources(this.comboBox_IB, "comboBox_IB");
            this.comboBox_IB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IB.FormattingEnabled = true;
            this.comboBox_IB.Name = "comboBox_IB";
            // 
            // label_PC
            // 
            resources.ApplyResources(this.label_PC, "label_PC");
            this.label_PC.Name = "label_PC";
            // 
            // comboBox_PC
            // 
            resources.ApplyResources(this.comboBox_PC, "comboBox_PC");
            this.comboBox_PC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PC.FormattingEnabled = true;
            this.comboBox_PC.Name = "comboBox_PC";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.button_OK.Name = "button_OK";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Name = "button_Cancel";
            // 
            // frmMonitorStart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_IB);
            this.Controls.Add(this.comboBox_IB);
            this.Controls.Add(this.label_PC);
            this.Controls.Add(this.comboBox_PC);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmMonitorStart_Load);
            this.Name = "frmMonitorStart";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_IB;
        private System.Windows.Forms.ComboBox comboBox_IB;
        private System.Windows.Forms.Label label_PC;
        private System.Windows.Forms.ComboBox comboBox_PC;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
