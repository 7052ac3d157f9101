namespace LDProgrammer
{
	partial class uctrlSelectAxis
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.radioButtonIO = new System.Windows.Forms.RadioButton();
			this.radioButton3AXIS = new System.Windows.Forms.RadioButton();
			this.radioButton2AXIS = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// radioButtonIO
			// 
			this.radioButtonIO.AutoSize = true;
			this.radioButtonIO.Location = new System.Drawing.Point(165, 11);
			this.radioButtonIO.Name = "radioButtonIO";
			this.radioButtonIO.Size = new System.Drawing.Size(34, 16);
			this.radioButtonIO.TabIndex = 0;
			this.radioButtonIO.TabStop = true;
			this.radioButtonIO.Text = "IO";
			this.radioButtonIO.UseVisualStyleBackColor = true;
			// 
			// radioButton3AXIS
			// 
			this.radioButton3AXIS.AutoSize = true;
			this.radioButton3AXIS.Location = new System.Drawing.Point(90, 11);
			this.radioButton3AXIS.Name = "radioButton3AXIS";
			this.radioButton3AXIS.Size = new System.Drawing.Size(52, 16);
			this.radioButton3AXIS.TabIndex = 0;
			this.radioButton3AXIS.TabStop = true;
			this.radioButton3AXIS.Text = "3Axis";
			this.radioButton3AXIS.UseVisualStyleBackColor = true;
			// 
			// radioButton2AXIS
			// 
			this.radioButton2AXIS.AutoSize = true;
			this.radioButton2AXIS.Location = new System.Drawing.Point(15, 11);
			this.radioButton2AXIS.Name = "radioButton2AXIS";
			this.radioButton2AXIS.Size = new System.Drawing.Size(52, 16);
			this.radioButton2AXIS.TabIndex = 0;
			this.radioButton2AXIS.TabStop = true;
			this.radioButton2AXIS.Text = "2Axis";
			this.radioButton2AXIS.UseVisualStyleBackColor = true;
			// 
			// uctrlSelectAxis
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.radioButtonIO);
			this.Controls.Add(this.radioButton3AXIS);
			this.Controls.Add(this.radioButton2AXIS);
			this.Name = "uctrlSelectAxis";
			this.Size = new System.Drawing.Size(218, 38);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.RadioButton radioButtonIO;
		private System.Windows.Forms.RadioButton radioButton3AXIS;
		private System.Windows.Forms.RadioButton radioButton2AXIS;
	}
}
