namespace LDProgrammer
{
    partial class frmCurrentMonitor2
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCurrentMonitor2));
            this.pictureBox_current = new System.Windows.Forms.PictureBox();
            this.pictureBox_speed = new System.Windows.Forms.PictureBox();
            this.timer_sample = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pictureBox_current
            // 
            resources.ApplyResources(this.pictureBox_current, "pictureBox_current");
            this.pictureBox_current.BackColor = System.Drawing.Color.White;
            this.pictureBox_current.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_current_Paint);
            this.pictureBox_current.Name = "pictureBox_current";
            // 
            // pictureBox_speed
            // 
            resources.ApplyResources(this.pictureBox_speed, "pictureBox_speed");
            this.pictureBox_speed.BackColor = System.Drawing.Color.White;
            this.pictureBox_speed.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_speed_Paint);
            this.pictureBox_speed.Name = "pictureBox_speed";
            // 
            // timer_sample
            // 
            this.timer_sample.Tick += new System.EventHandler(this.timer_sample_Tick);
            // 
            // frmCurrentMonitor2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_current);
            this.Controls.Add(this.pictureBox_speed);
            this.ControlBox = false;
            this.Load += new System.EventHandler(this.frmCurrentMonitor2_Load);
            this.Name = "frmCurrentMonitor2";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox_current;
        private System.Windows.Forms.PictureBox pictureBox_speed;
        private System.Windows.Forms.Timer timer_sample;
    }
}
