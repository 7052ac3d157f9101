namespace LDProgrammer
{
    partial class frmInformation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInformation));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.textBox_Writer = new System.Windows.Forms.TextBox();
            this.panel_Info = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_Created = new System.Windows.Forms.Label();
            this.label_Built = new System.Windows.Forms.Label();
            this.label_Size = new System.Windows.Forms.Label();
            this.panel_New = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_Type = new System.Windows.Forms.ComboBox();
            this.groupBox_Axis = new System.Windows.Forms.GroupBox();
            this.label_Message = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.panel_Info.SuspendLayout();
            this.panel_New.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_Name
            // 
            resources.ApplyResources(this.textBox_Name, "textBox_Name");
            this.textBox_Name.Name = "textBox_Name";
            // 
            // textBox_Writer
            // 
            resources.ApplyResources(this.textBox_Writer, "textBox_Writer");
            this.textBox_Writer.Name = "textBox_Writer";
            // 
            // panel_Info
            // 
            resources.ApplyResources(this.panel_Info, "panel_Info");
            this.panel_Info.Controls.Add(this.label3);
            this.panel_Info.Controls.Add(this.label4);
            this.panel_Info.Controls.Add(this.label5);
            this.panel_Info.Controls.Add(this.label_Created);
            this.panel_Info.Controls.Add(this.label_Built);
            this.panel_Info.Controls.Add(this.label_Size);
            this.panel_Info.Name = "panel_Info";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label_Created
            // 
            resources.ApplyResources(this.label_Created, "label_Created");
            this.label_Created.Name = "label_Created";
            // 
            // label_Built
            // 
            resources.ApplyResources(this.label_Built, "label_Built");
            this.label_Built.Name = "label_Built";
            // 
            // label_Size
            // 
            resources.ApplyResources(this.label_Size, "label_Size");
            this.label_Size.Name = "label_Size";
            // 
            // panel_New
            // 
            resources.ApplyResources(this.panel_New, "panel_New");
            this.panel_New.Controls.Add(this.label6);
            this.panel_New.Controls.Add(this.comboBox_Type);
            this.panel_New.Controls.Add(this.groupBox_Axis);
            this.panel_New.Name = "panel_New";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBox_Type
            // 
            resources.ApplyResources(this.comboBox_Type, "comboBox_Type");
            this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type.FormattingEnabled = true;
            this.comboBox_Type.Name = "comboBox_Type";
            // 
            // groupBox_Axis
            // 
            resources.ApplyResources(this.groupBox_Axis, "groupBox_Axis");
            this.groupBox_Axis.TabStop = false;
            this.groupBox_Axis.Name = "groupBox_Axis";
            // 
            // label_Message
            // 
            resources.ApplyResources(this.label_Message, "label_Message");
            this.label_Message.Name = "label_Message";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // frmInformation
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.textBox_Writer);
            this.Controls.Add(this.panel_Info);
            this.Controls.Add(this.panel_New);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInformation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel_Info.ResumeLayout(false);
            this.panel_Info.PerformLayout();
            this.panel_New.ResumeLayout(false);
            this.panel_New.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.TextBox textBox_Writer;
        private System.Windows.Forms.Panel panel_Info;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_Created;
        private System.Windows.Forms.Label label_Built;
        private System.Windows.Forms.Label label_Size;
        private System.Windows.Forms.Panel panel_New;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Type;
        private System.Windows.Forms.GroupBox groupBox_Axis;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
