using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Asks for a range of node IDs to delete from a network.
    /// </summary>
    public partial class frmDeleteRange : Form
    {
        public frmDeleteRange(string networkAddress)
        {
            InitializeComponent();
            textBoxNetwork.Text = networkAddress;
        }

        /// <summary>The network address cannot be edited.</summary>
        public bool Read_Only { get { return textBoxNetwork.ReadOnly; } set { textBoxNetwork.ReadOnly = value; } }

        /// <summary>Network address "a.b.c.xx".</summary>
        public string Network_Address { get { return textBoxNetwork.Text; } }

        /// <summary>The node IDs from start to end; none when cancelled.</summary>
        public IEnumerable<int> NodeIDs { get { return Range(this, textBoxFrom, textBoxTo); } }

        /// <summary>
        /// Checks a node range of 1-254: 0 when a number is missing, 1 when out of range, 2 when start
        /// is above end, -1 when it is fine.
        /// </summary>
        internal static int Check_Range(TextBox from, TextBox to, out int start, out int end)
        {
            end = 0;
            if (!int.TryParse(from.Text, out start) | !int.TryParse(to.Text, out end))
            {
                return from.Text.Trim() == "" || to.Text.Trim() == "" ? 0 : 1;
            }
            if (start < 1 || start > 254 || end < 1 || end > 254)
            {
                return 1;
            }
            return start > end ? 2 : -1;
        }

        internal static IEnumerable<int> Range(Form form, TextBox from, TextBox to)
        {
            int start, end;
            if (form.DialogResult != DialogResult.OK || Check_Range(from, to, out start, out end) != -1)
            {
                return Enumerable.Empty<int>();
            }
            return Enumerable.Range(start, end - start + 1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int start, end;
            int check = Check_Range(textBoxFrom, textBoxTo, out start, out end);
            if (check != -1)
            {
                MessageBox.Show(new[] { Properties.Resources.frmDeleteRange_69, Properties.Resources.frmDeleteRange_104, Properties.Resources.frmDeleteRange_128 }[check], "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
