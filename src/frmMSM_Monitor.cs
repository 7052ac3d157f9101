using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Fitting diagnosis (金具診断): watches the motor currents of every node at once, with the
    /// highest value since the start, so that a motor working against a stiff fitting shows up.
    /// The nodes send their currents to the PC address ip (see frmCurrentMonitor2).
    /// </summary>
    public partial class frmMSM_Monitor : Form
    {
        private readonly string[] nodes;
        private readonly string pc_ip;
        private UdpClient udp;
        /// <summary>Peak current of motors A, B and C of each node in tenths of an ampere.</summary>
        private readonly Dictionary<string, int[]> peak = new Dictionary<string, int[]>();

        public frmMSM_Monitor(string[] _nodes, string ip)
        {
            InitializeComponent();
            nodes = _nodes;
            pc_ip = ip;
            foreach (string node in nodes)
            {
                listView1.Items.Add(new ListViewItem(new[] { node, "-", "-", "-", "-", "-", "-" }));
            }
        }

        private void button_start_Click(object sender, EventArgs e)
        {
            try
            {
                udp = frmCurrentMonitor2.Open_Receiver(IPAddress.Parse(pc_ip), nodes);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.frmMSM_Monitor_351 + "\n" + pc_ip, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            peak.Clear();
            foreach (string node in nodes)
            {
                peak[node] = new int[3];
                if (!frmCurrentMonitor2.Stream_Start(node, pc_ip))
                {
                    Stop();
                    MessageBox.Show(Properties.Resources.frmMSM_Monitor_338 + "\n" + node, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            button_start.Enabled = false;
            button_stop.Enabled = true;
            timer1.Start();
        }

        private void button_stop_Click(object sender, EventArgs e)
        {
            Stop();
        }

        private void Stop()
        {
            timer1.Stop();
            if (udp != null)
            {
                udp.Close();
                udp = null;
                foreach (string node in peak.Keys)
                {
                    frmCurrentMonitor2.Stream_Stop(node);
                }
            }
            button_start.Enabled = true;
            button_stop.Enabled = false;
        }

        /// <summary>Shows each node's latest currents in A and their peaks.</summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                byte[] data = frmCurrentMonitor2.Latest(item.Text);
                if (data == null)
                {
                    continue;
                }
                for (int ch = 0; ch < 3; ch++)
                {
                    int value = frmCurrentMonitor2.Int16_At(data, 3 + ch * 2);
                    peak[item.Text][ch] = Math.Max(peak[item.Text][ch], value);
                    item.SubItems[1 + ch * 2].Text = (value / 10d).ToString("0.0");
                    item.SubItems[2 + ch * 2].Text = (peak[item.Text][ch] / 10d).ToString("0.0");
                }
            }
        }

        private void frmMSM_Monitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            Stop();
        }
    }
}
