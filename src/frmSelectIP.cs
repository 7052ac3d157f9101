/*
 * Lets the user pick one address from a drop-down list. Without a list, the constructor gathers
 * this host's IPv4 addresses by DNS and hands them to the array constructor. OK copies the
 * selection into IP_address and ends a modal dialog.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Picks one IP address: one of the given node addresses, or without a list one of this PC's IPv4 addresses.
    /// </summary>
    public partial class frmSelectIP : Form
    {
        /// <summary>The chosen address; "" when cancelled.</summary>
        public string IP_address { get; private set; } = "";

        public frmSelectIP()
            : this(Dns.GetHostAddresses(Dns.GetHostName()).Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).Select(ip => ip.ToString()).ToArray())
        {
            // The chained constructor has already selected index 0, and this replaces that choice
            // only when the PC address is among the listed ones.
            if (comboBox_IP.Items.Contains(frmMain.PC_Address_String))
            {
                comboBox_IP.SelectedItem = frmMain.PC_Address_String;
            }
        }

        public frmSelectIP(string[] ips)
        {
            InitializeComponent();
            comboBox_IP.Items.AddRange(ips);
            if (comboBox_IP.Items.Count > 0)
            {
                comboBox_IP.SelectedIndex = 0;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The index is below zero when, for example, no address was given; OK then warns and
            // keeps the dialog open.
            if (comboBox_IP.SelectedIndex < 0)
            {
                MessageBox.Show(Properties.Resources.frmSelectIP_131, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IP_address = comboBox_IP.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
