using System;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// IPv4 address entry with one box for each octet. An octet may also hold "xx" (any node).
    /// </summary>
    public partial class uctlIPaddress : UserControl
    {
        public uctlIPaddress()
        {
            InitializeComponent();
        }

        private TextBox[] Octets
        {
            get { return new[] { textBox_IP1, textBox_IP2, textBox_IP3, textBox_IP4 }; }
        }

        public string IP_1 { get { return textBox_IP1.Text; } set { textBox_IP1.Text = value; } }
        public string IP_2 { get { return textBox_IP2.Text; } set { textBox_IP2.Text = value; } }
        public string IP_3 { get { return textBox_IP3.Text; } set { textBox_IP3.Text = value; } }
        public string IP_4 { get { return textBox_IP4.Text; } set { textBox_IP4.Text = value; } }

        /// <summary>octet: 1 to 4, from the left.</summary>
        public void Set_Read_Only(int octet, bool read_only)
        {
            Octets[octet - 1].ReadOnly = read_only;
        }

        /// <summary>Dotted address such as "10.0.0.5" or "10.0.0.xx".</summary>
        public void Set_IP_Address(string address)
        {
            string[] parts = address.Split('.');
            TextBox[] boxes = Octets;
            for (int i = 0; i < 4; i++)
            {
                boxes[i].Text = i < parts.Length ? parts[i] : "";
            }
        }

        public string Get_IP_Address()
        {
            return string.Join(".", Octets.Select(box => box.Text));
        }

        /// <summary>The address as a 32-bit value, octet 1 in the high byte; an octet that is no number counts 0.</summary>
        public ulong Get_IP_Value()
        {
            ulong value = 0;
            foreach (TextBox box in Octets)
            {
                byte octet;
                byte.TryParse(box.Text, out octet);
                value = (value << 8) | octet;
            }
            return value;
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            int octet;
            if (int.TryParse(box.Text, out octet) && octet > 255)
            {
                box.Text = "255";
            }
        }
    }
}
