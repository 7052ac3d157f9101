using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Asks for a network address, a range of node IDs and the property the new nodes start from.
    /// </summary>
    public partial class frmPropertyAddRange : Form
    {
        clsshare share;
        /// <summary>The template every new node is cloned from.</summary>
        public clsNodeProperty property;

        public frmPropertyAddRange(clsshare _share, clsNodeProperty template, string networkAddress)
        {
            InitializeComponent();
            share = _share;
            property = template;
            textBoxNetwork.Text = networkAddress;
        }

        /// <summary>The network address cannot be edited (adding under an existing network).</summary>
        public bool Read_Only { get { return textBoxNetwork.ReadOnly; } set { textBoxNetwork.ReadOnly = value; } }

        /// <summary>Network address "a.b.c.xx".</summary>
        public string Network_Address { get { return textBoxNetwork.Text; } }

        /// <summary>The node IDs from start to end; none when cancelled.</summary>
        public IEnumerable<int> NodeIDs { get { return frmDeleteRange.Range(this, textBoxFrom, textBoxTo); } }

        private void btnProperty_Click(object sender, EventArgs e)
        {
            using (frmProperty form = new frmProperty(share, property))
            {
                form.ShowDialog(this);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int start, end;
            int check = frmDeleteRange.Check_Range(textBoxFrom, textBoxTo, out start, out end);
            string msg = null;
            if (textBoxNetwork.Text.Trim() == "")
            {
                msg = Properties.Resources.frmPropertyAddRange_2083;
            }
            else if (!Regex.IsMatch(textBoxNetwork.Text, @"^((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}xx$"))
            {
                msg = Properties.Resources.frmPropertyAddRange_2090;
            }
            else if (check != -1)
            {
                msg = new[] { Properties.Resources.frmPropertyAddRange_2059, Properties.Resources.frmPropertyAddRange_2065, Properties.Resources.frmPropertyAddRange_2069 }[check];
            }
            if (msg != null)
            {
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
