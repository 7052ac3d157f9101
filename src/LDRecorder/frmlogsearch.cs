using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Finds the recorded moments where a unit's bit device has a state: frmmonitor colours those
    /// rows (Yellow or Lime; both give Plum). Clear removes the colours.
    /// </summary>
    public partial class frmlogsearch : Form
    {
        /// <summary>Device letter, number, state (1 = ON), unit, colour; "" as letter clears.</summary>
        public event Action<string, int, int, string, Color> log_search;
        /// <summary>The window is open.</summary>
        public bool flag = true;

        public frmlogsearch()
        {
            InitializeComponent();
            comboBox_device.SelectedIndex = 0;
            foreach (string ip in frmmonitor.iplistdata.Keys)
            {
                comboBox_ip.Items.Add(ip);
            }
            if (comboBox_ip.Items.Count > 0)
            {
                comboBox_ip.SelectedIndex = 0;
            }
        }

        private void button_search_Click(object sender, EventArgs e)
        {
            int no;
            if (int.TryParse(textBox_no.Text, out no) && comboBox_ip.SelectedIndex >= 0 && log_search != null)
            {
                log_search(comboBox_device.Text, no, radioButton_ON.Checked ? 1 : 0, comboBox_ip.Text, radioButton_yellow.Checked ? Color.Yellow : Color.Lime);
            }
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            if (log_search != null)
            {
                log_search("", 0, 0, "", Color.Empty);
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmlogsearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            flag = false;
        }
    }
}
