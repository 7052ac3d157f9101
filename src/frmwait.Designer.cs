namespace LDProgrammer
{
    partial class frmwait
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmwait));
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_Download = new System.Windows.Forms.Button();
            this.button_Upload = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            resources.ApplyResources(this.button_Download, "button_Download");
            this.button_Download.Name = "button_Download";
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Visible = false;
            this.button_Download.Click += new System.EventHandler(this.button_Download_Click);
            resources.ApplyResources(this.button_Upload, "button_Upload");
            this.button_Upload.Name = "button_Upload";
            this.button_Upload.UseVisualStyleBackColor = true;
            this.button_Upload.Visible = false;
            this.button_Upload.Click += new System.EventHandler(this.button_Upload_Click);
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Visible = false;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Upload);
            this.Controls.Add(this.button_Download);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmwait";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmwait_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button_Download;
        private System.Windows.Forms.Button button_Upload;
        private System.Windows.Forms.Button button_Close;
    }
}
