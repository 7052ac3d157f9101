/*
 * Lets the user pick a node whose ladder matches the given logic name and an IPv4 address of this
 * PC, and hands both back through read-only properties. The constructor fills both drop-down lists
 * and preselects entries. Load closes the dialog at once when no node matches. OK checks that both
 * lists have a selection and that the node answers one ping, and only then stores the addresses
 * and ends the dialog with OK.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Asks for the LD Recorder's start parameters: the node that runs the ladder and the PC address the node sends to.
    /// </summary>
    public partial class frmMonitorStart : Form
    {
        /// <summary>
        /// Set only on a successful OK; both stay empty after Cancel or a failed check.
        /// </summary>
        public string IB_E_Address { get; private set; } = "";
        public string PC_Address { get; private set; } = "";

        public frmMonitorStart(clsshare share, string logicName)
        {
            InitializeComponent();
            // Offers only the IP addresses of nodes whose LogicName equals logicName.
            comboBox_IB.Items.AddRange(clsshare_method.Get_Node_List(share).Values.Where(node => node.LogicName == logicName).Select(node => node.IP_Address).ToArray());
            // Lists only this host's IPv4 addresses.
            comboBox_PC.Items.AddRange(Dns.GetHostAddresses(Dns.GetHostName()).Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).Select(ip => ip.ToString()).ToArray());
            if (comboBox_IB.Items.Count > 0)
            {
                comboBox_IB.SelectedIndex = 0;
            }
            // Reuses frmMain.PC_Address_String when it is still one of this host's addresses;
            // otherwise it falls back to the first address.
            if (comboBox_PC.Items.Contains(frmMain.PC_Address_String))
            {
                comboBox_PC.SelectedItem = frmMain.PC_Address_String;
            }
            else if (comboBox_PC.Items.Count > 0)
            {
                comboBox_PC.SelectedIndex = 0;
            }
        }

        private void frmMonitorStart_Load(object sender, EventArgs e)
        {
            if (comboBox_IB.Items.Count == 0)
            {
                MessageBox.Show(Properties.Resources.frmMonitorStart_62, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Close is queued with BeginInvoke, so it runs after the Load handler returns.
                BeginInvoke((Action)Close);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (comboBox_IB.SelectedIndex < 0)
            {
                MessageBox.Show(Properties.Resources.frmMonitorStart_109, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (comboBox_PC.SelectedIndex < 0)
            {
                MessageBox.Show(Properties.Resources.frmMonitorStart_117, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When the single ping fails, the dialog stays open and both properties keep their old
            // values.
            if (!Monitorclass.ping_once(comboBox_IB.Text))
            {
                MessageBox.Show(Properties.Resources.frmMonitorStart_121, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IB_E_Address = comboBox_IB.Text;
            PC_Address = comboBox_PC.Text;
            // Setting DialogResult ends the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
