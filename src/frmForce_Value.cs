using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Asks for a value to write into a D device of a function block while online.
    /// </summary>
    public partial class frmForce_Value : Form
    {
        /// <summary>The operand is a D device, so a value can be written.</summary>
        public bool force_ok_flag;
        /// <summary>The value entered (0 to 0xFFFF); -1 = none.</summary>
        public int force_value = -1;
        /// <summary>The D device number.</summary>
        public int address;

        public frmForce_Value(string label)
        {
            InitializeComponent();
            string dev;
            address = CBlock.Device(label, out dev);
            force_ok_flag = dev == "D" && address >= 0;
            label_Device.Text = label;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // "H1F" is hex; a negative decimal is sent as its 16-bit pattern.
                string s = textBox_Value.Text.Trim();
                int v = s.StartsWith("H") ? Convert.ToInt32(s.Substring(1), 16) : Convert.ToInt32(s);
                if (v < -0x8000 || v > 0xFFFF)
                {
                    throw new OverflowException();
                }
                force_value = v & 0xFFFF;
                DialogResult = DialogResult.OK;
            }
            catch
            {
                textBox_Value.SelectAll();
                textBox_Value.Focus();
            }
        }
    }
}
