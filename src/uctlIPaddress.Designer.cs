namespace LDProgrammer
{
    partial class uctlIPaddress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctlIPaddress));
            this.textBox_IP1 = new System.Windows.Forms.TextBox();
            this.label_dot1 = new System.Windows.Forms.Label();
            this.textBox_IP2 = new System.Windows.Forms.TextBox();
            this.label_dot2 = new System.Windows.Forms.Label();
            this.textBox_IP3 = new System.Windows.Forms.TextBox();
            this.label_dot3 = new System.Windows.Forms.Label();
            this.textBox_IP4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_IP1
            // 
            resources.ApplyResources(this.textBox_IP1, "textBox_IP1");
            this.textBox_IP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_IP1.MaxLength = 3;
            this.textBox_IP1.Name = "textBox_IP1";
            this.textBox_IP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_IP1.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_dot1
            // 
            resources.ApplyResources(this.label_dot1, "label_dot1");
            this.label_dot1.Name = "label_dot1";
            // 
            // textBox_IP2
            // 
            resources.ApplyResources(this.textBox_IP2, "textBox_IP2");
            this.textBox_IP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_IP2.MaxLength = 3;
            this.textBox_IP2.Name = "textBox_IP2";
            this.textBox_IP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_IP2.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_dot2
            // 
            resources.ApplyResources(this.label_dot2, "label_dot2");
            this.label_dot2.Name = "label_dot2";
            // 
            // textBox_IP3
            // 
            resources.ApplyResources(this.textBox_IP3, "textBox_IP3");
            this.textBox_IP3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_IP3.MaxLength = 3;
            this.textBox_IP3.Name = "textBox_IP3";
            this.textBox_IP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_IP3.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_dot3
            // 
            resources.ApplyResources(this.label_dot3, "label_dot3");
            this.label_dot3.Name = "label_dot3";
            // 
            // textBox_IP4
            // 
            resources.ApplyResources(this.textBox_IP4, "textBox_IP4");
            this.textBox_IP4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_IP4.MaxLength = 3;
            this.textBox_IP4.Name = "textBox_IP4";
            this.textBox_IP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_IP4.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // uctlIPaddress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox_IP1);
            this.Controls.Add(this.label_dot1);
            this.Controls.Add(this.textBox_IP2);
            this.Controls.Add(this.label_dot2);
            this.Controls.Add(this.textBox_IP3);
            this.Controls.Add(this.label_dot3);
            this.Controls.Add(this.textBox_IP4);
            this.Name = "uctlIPaddress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_IP1;
        private System.Windows.Forms.Label label_dot1;
        private System.Windows.Forms.TextBox textBox_IP2;
        private System.Windows.Forms.Label label_dot2;
        private System.Windows.Forms.TextBox textBox_IP3;
        private System.Windows.Forms.Label label_dot3;
        private System.Windows.Forms.TextBox textBox_IP4;
    }
}
