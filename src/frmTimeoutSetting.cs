using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>Ping timeout setting; TimeoutTime keeps the given value unless OK is pressed.</summary>
    public partial class frmTimeoutSetting : Form
    {
        /// <summary>Timeout in ms.</summary>
        public int TimeoutTime;

        public frmTimeoutSetting(int ms)
        {
            InitializeComponent();
            TimeoutTime = ms;
            numericUpDown_Timeout.Value = Math.Min(Math.Max(ms, numericUpDown_Timeout.Minimum), numericUpDown_Timeout.Maximum);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            TimeoutTime = (int)numericUpDown_Timeout.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
