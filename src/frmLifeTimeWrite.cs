/*
 * Collects life timer values typed as percentages and checks each one, then converts it to unit
 * counts. After a Yes confirmation, it writes them one by one to the unit at the given address
 * over TCP. The third box is read only when a third value was passed to the constructor. Success
 * closes the dialog with OK; a failed check, ping, connect or write shows an error and leaves the
 * dialog open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Sets the life timers of one unit (parameter 20, sub 2 master, 22 master-slave, 42 third axis),
    /// shown and entered in percent; the unit counts 150 per percent in a 16-bit register.
    /// </summary>
    public partial class frmLifeTimeWrite : Form
    {
        string ip;
        bool third_axis;

        public frmLifeTimeWrite(string ip, string ma_times, string sl_times) : this(ip, ma_times, sl_times, null)
        {
        }

        public frmLifeTimeWrite(string ip, string ma_times, string sl_times, string th_times)
        {
            InitializeComponent();
            this.ip = ip;
            // The three-argument constructor passes null here, so only two timers are validated
            // and written.
            third_axis = th_times != null;
            textBox_ma.Text = ma_times;
            textBox_sl.Text = sl_times;
            textBox_th.Text = th_times;
            label_th.Visible = textBox_th.Visible = third_axis;
        }

        private void button_write_Click(object sender, EventArgs e)
        {
            // A fixed culture makes a dot the decimal separator whatever the system locale.
            CultureInfo provider = new CultureInfo("en-US");
            TextBox[] boxes = { textBox_ma, textBox_sl, textBox_th };
            int[] sub_index = { 2, 22, 42 };
            string[] errors = { Properties.Resources.frmLifeTimeWrite_72, Properties.Resources.frmLifeTimeWrite_77, Properties.Resources.frmLifeTimeWrite_82 };
            var values = new List<KeyValuePair<int, uint>>();
            for (int i = 0; i < (third_axis ? 3 : 2); i++)
            {
                double d;
                // Rejects text that doesn't parse, negative values and anything above 65535 / 150,
                // about 436.9 percent, then focuses the offending box so the user can correct it.
                if (!double.TryParse(boxes[i].Text, NumberStyles.Float, provider, out d) || d < 0 || d * 150 > ushort.MaxValue)
                {
                    MessageBox.Show(errors[i], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    boxes[i].Focus();
                    return;
                }
                // For example, 12.5 percent becomes 12.5 * 150 = 1875 counts.
                values.Add(new KeyValuePair<int, uint>(sub_index[i], (uint)Math.Round(d * 150)));
            }
            if (MessageBox.Show(Properties.Resources.frmLifeTimeWrite_59, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }
            bool ok = Monitorclass.ping_once(ip);
            if (ok)
            {
                clstcp_com Slave_Unit = new clstcp_com(ip);
                ok = Slave_Unit.Connect();
                foreach (var v in values)
                {
                    // Once the connect or any write fails, the && skips the remaining writes, but
                    // writes already made stay on the unit.
                    ok = ok && Slave_Unit.Write_Parameter_Single(20, v.Key, 2, v.Value);
                }
                Slave_Unit.Closed();
            }
            // Also reached when the ping fails and no connection was attempted.
            if (!ok)
            {
                MessageBox.Show(Program.App.share.IB_Type == IB_Series.IB_P ? Properties.Resources.frmLifeTimeWrite_141 : Properties.Resources.frmLifeTimeWrite_145, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
