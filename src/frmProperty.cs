/*
 * Edits a node's ladder name and parameters on a clone, so the node is left unchanged unless the
 * dialog closes with OK. The grid holds every parameter except the 04-xx and 30-31 entries, which
 * the per-motor graphs own. Changing tabs writes the grid values into the clone and redraws the
 * selected graph. On OK, the chosen ladder's axis is checked first, then the grid and graph values
 * are copied back into the node.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Edits a node's ladder and parameters; acceleration and deceleration through one graph per motor.
    /// The node changes only when the dialog closes with OK.
    /// </summary>
    public partial class frmProperty : Form
    {
        clsshare share;
        clsNodeProperty node;
        /// <summary>
        /// Working copy that receives every edit until FormClosed with OK.
        /// </summary>
        clsNodeProperty work;
        /// <summary>
        /// Index n is motor A=0, B=1, C=2 and is shown on tab n+1.
        /// </summary>
        ucSSSDGraph[] graphs;

        public frmProperty(clsshare _share, clsNodeProperty _node)
        {
            InitializeComponent();
            share = _share;
            node = _node;
            work = node.Clone();
            graphs = new[] { ucSSSDGraphA, ucSSSDGraphB, ucSSSDGraphC };
            textBoxIP.Text = node.IP_Address;
            textBoxType.Text = node.axis.ToString();
            comboBoxLogic.Items.Add("");
            comboBoxLogic.Items.AddRange(share.ld_list.Keys.ToArray());
            // The empty first entry means no ladder. A LogicName missing from ld_list gives
            // IndexOf -1, which Max turns into 0.
            comboBoxLogic.SelectedIndex = Math.Max(0, comboBoxLogic.Items.IndexOf(node.LogicName));
            // Without 04-41 there are only two motors, so tab C is removed and the loops stop at
            // motor B.
            if (!work.param.ContainsKey("04-41"))
            {
                tabControl1.TabPages.Remove(tabPageC);
                graphs = new[] { ucSSSDGraphA, ucSSSDGraphB };
            }
            foreach (var p in work.param)
            {
                // Acceleration and deceleration (04-xx) and their mode word (30-31) belong to the graphs.
                if (!p.Key.StartsWith("04-") && p.Key != "30-31")
                {
                    dataGridView1.Rows.Add(p.Key, p.Value.Name, p.Value.Length, p.Value.value);
                }
            }
            for (int n = 0; n < graphs.Length; n++)
            {
                Graph_Update(n);
                graphs[n].GetParameter(work);
            }
        }

        /// <summary>
        /// Feeds graph n (motor A, B, C) with the step RPMs and their speeds from the gear and roller
        /// diameter, as the current monitor computes them.
        /// </summary>
        void Graph_Update(int n)
        {
            var p = work.param;
            // For n=0 the gear and diameter come from 30-01/30-02, for n=1 from 30-21/30-22, and
            // for n=2 from 30-51/30-52.
            int g = n == 2 ? 50 : n * 20;
            double den = p["30-" + (g + 1).ToString("00")].value, dia = p["30-" + (g + 2).ToString("00")].value;
            // Speed per RPM. In metric, dia=100 and den=10 give 100·π/10/100 ≈ 0.314 m/min per
            // RPM.
            double f = frmMain.unit_type ? dia * 10 / 25.4 / 12d * Math.PI / den : dia * Math.PI / den / 100d;
            ulong[] rpm = new ulong[4];
            for (int i = 0; i < 4; i++)
            {
                // Reads the four step RPMs: 09-01..04 for A, 09-21..24 for B, 09-41..44 for C.
                rpm[i] = p["09-" + (n * 20 + i + 1).ToString("00")].value;
            }
            graphs[n].Update(rpm, rpm.Select(r => r * f).ToArray(), frmMain.unit_type ? "ft/min" : "m/min");
        }

        void Grid_Apply()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                work.param[(string)row.Cells[0].Value].value = Convert.ToUInt64(row.Cells[3].Value);
            }
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ulong v;
            int len = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[2].Value);
            // Value must fit in Size bytes: with len=2, 65535 passes and 65536 >> 16 = 1 is
            // rejected. The len<8 guard exists because C# masks a ulong shift count to six bits,
            // so a shift by 64 would not clear the value.
            if (e.ColumnIndex == 3 && (!ulong.TryParse(e.FormattedValue.ToString(), out v) || len < 8 && v >> (8 * len) != 0))
            {
                MessageBox.Show(Properties.Resources.frmProperty_2367, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is applied first so the graph is computed from the edited 09-xx and 30-xx
            // values.
            Grid_Apply();
            if (tabControl1.SelectedIndex > 0)
            {
                Graph_Update(tabControl1.SelectedIndex - 1);
            }
        }

        private void frmProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            clsLDData ld;
            // Only on OK: a selected ladder whose comment_type[0] differs from the node's axis
            // keeps the dialog open.
            if (DialogResult == DialogResult.OK && share.ld_list.TryGetValue(comboBoxLogic.Text, out ld) && ld.comment_type != null && ld.comment_type[0] != node.axis)
            {
                MessageBox.Show(Properties.Resources.frmProperty_4633, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        private void frmProperty_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            // The grid is applied before the graphs so they see the final values and then write
            // 04-xx and 30-31.
            Grid_Apply();
            // Motor A rewrites the whole 30-31 word, B and C add their bits, so A goes first.
            for (int n = 0; n < graphs.Length; n++)
            {
                Graph_Update(n);
                graphs[n].SetParameter(work);
            }
            foreach (var p in work.param)
            {
                // Copies values by key into the node's existing parameter entries.
                node.param[p.Key].value = p.Value.value;
            }
            node.LogicName = comboBoxLogic.Text;
        }
    }
}
