namespace LDProgrammer
{
    partial class frmPDF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPDF));
            this.label_Path = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.label_Path, "label_Path");
            this.label_Path.Name = "label_Path";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Path);
            this.Name = "frmPDF";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_Path;
    }
}
