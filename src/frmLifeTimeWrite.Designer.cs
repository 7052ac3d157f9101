namespace LDProgrammer
{
    partial class frmLifeTimeWrite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLifeTimeWrite));
            this.label_ma = new System.Windows.Forms.Label();
            this.textBox_ma = new System.Windows.Forms.TextBox();
            this.label_sl = new System.Windows.Forms.Label();
            this.textBox_sl = new System.Windows.Forms.TextBox();
            this.label_th = new System.Windows.Forms.Label();
            this.textBox_th = new System.Windows.Forms.TextBox();
            this.button_write = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ma
            // 
            resources.ApplyResources(this.label_ma, "label_ma");
            this.label_ma.Name = "label_ma";
            // 
            // textBox_ma
            // 
            resources.ApplyResources(this.textBox_ma, "textBox_ma");
            this.textBox_ma.Name = "textBox_ma";
            // 
            // label_sl
            // 
            resources.ApplyResources(this.label_sl, "label_sl");
            this.label_sl.Name = "label_sl";
            // 
            // textBox_sl
            // 
            resources.ApplyResources(this.textBox_sl, "textBox_sl");
            this.textBox_sl.Name = "textBox_sl";
            // 
            // label_th
            // 
            resources.ApplyResources(this.label_th, "label_th");
            this.label_th.Name = "label_th";
            // 
            // textBox_th
            // 
            resources.ApplyResources(this.textBox_th, "textBox_th");
            this.textBox_th.Name = "textBox_th";
            // 
            // button_write
            // 
            resources.ApplyResources(this.button_write, "button_write");
            this.button_write.Name = "button_write";
            this.button_write.UseVisualStyleBackColor = true;
            this.button_write.Click += new System.EventHandler(this.button_write_Click);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // frmLifeTimeWrite
            // 
            this.AcceptButton = this.button_write;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.label_ma);
            this.Controls.Add(this.textBox_ma);
            this.Controls.Add(this.label_sl);
            this.Controls.Add(this.textBox_sl);
            this.Controls.Add(this.label_th);
            this.Controls.Add(this.textBox_th);
            this.Controls.Add(this.button_write);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLifeTimeWrite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_ma;
        private System.Windows.Forms.TextBox textBox_ma;
        private System.Windows.Forms.Label label_sl;
        private System.Windows.Forms.TextBox textBox_sl;
        private System.Windows.Forms.Label label_th;
        private System.Windows.Forms.TextBox textBox_th;
        private System.Windows.Forms.Button button_write;
        private System.Windows.Forms.Button button_cancel;
    }
}
