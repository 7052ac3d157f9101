/*
 * Lets the user pick up to five boards, a sampling interval and a speed unit, then starts and
 * stops a companion monitor window and fills a table with min, max and average current and speed
 * for each picked board. The combo box handlers keep each board in one box only and set the row's
 * A, B and C check boxes. Starting rebuilds the board lookup tables and the speed scale, then
 * starts the monitor. Set_Current_Value and Set_RPM_Value write sample statistics into the table
 * and find a board's row through those tables. Closing this form also stops and closes the
 * monitor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using LDProgrammer.clsRegList;

namespace LDProgrammer
{
    public partial class frmCurrentMonitorSetting : Form
    {
        /// <summary>
        /// Sampling period chosen on the first tab, read through INTERVAL; each name gives its
        /// period in milliseconds.
        /// </summary>
        public enum interval
        {
            _10msec,
            _100msec,
            _1000msec
        }

        /// <summary>
        /// Reads the radio buttons in order: radioButton1 gives 10 ms, radioButton2 gives 100 ms,
        /// and anything else gives 1000 ms. The designer checks radioButton2 at start, so the
        /// default is 100 ms.
        /// </summary>
        public interval INTERVAL
        {
            get
            {
                if (radioButton1.Checked) return interval._10msec;
                else if (radioButton2.Checked) return interval._100msec;
                else return interval._1000msec;
            }
        }

        /// <summary>
        /// Monitor window passed in by the creator. Start, Stop and Close are called on it with no
        /// null check, so the constructor must be given a live instance.
        /// </summary>
        private frmCurrentMonitor2 current_monitor;
        /// <summary>
        /// Unit for speed values. It picks the conversion formula and scale rounding in
        /// Create_chk_list, and the suffix appended to label14.
        /// </summary>
        public enum Speed_Mode
        {
            RPM,
            m_min,
            m_sec,
            ft_min
        }

        /// <summary>
        /// Starts as m_min to match the designer's checked radioButton_mmin. button_start_Click
        /// overwrites it on every start, before Create_chk_list reads it.
        /// </summary>
        public Speed_Mode speed_mode = Speed_Mode.m_min;
        /// <summary>
        /// Holds label14's text from Load. Each start then appends one unit suffix to this saved
        /// text, so suffixes do not pile up over repeated starts.
        /// </summary>
        private string speed_label_init = "";
        /// <summary>
        /// Set by Create_chk_list: the largest motor or blade speed over the selected boards, then
        /// rounded up to the end of the scale. For example, 47 m/min becomes 60.
        /// </summary>
        public double max_speed = 0;
        /// <summary>
        /// Width of one scale step, computed as max_speed / split_count. For example, 60 / 6 gives
        /// 10.
        /// </summary>
        public double label_unit_value = 0;
        /// <summary>
        /// Number of scale steps that Create_chk_list derives from the rounded max_speed.
        /// </summary>
        public int split_count = 0;
        /// <summary>
        /// Board texts given to the constructor. All five combo boxes show this same list.
        /// </summary>
        private string[] ip_list;
        /// <summary>
        /// Maps a selected board's text to the check boxes of its table row, ordered A, B, C.
        /// Element 0 is the row key that the Set_* methods and Get_Monitor_Visble rely on.
        /// </summary>
        private Dictionary<string, CheckBox[]> visble_list = new Dictionary<string, CheckBox[]>();
        /// <summary>
        /// Maps a selected board's text to its conversion factors, ordered motor, blade, blower.
        /// Set_RPM_Value multiplies raw samples by them. It is replaced on every start.
        /// </summary>
        public Dictionary<string, double[]> speed_calc = new Dictionary<string, double[]>();

        /// <summary>
        /// Builds the list of boards to monitor in combo box order. It keeps only boxes that are
        /// enabled and have a selection, and skips repeats. Because Enabled is part of the test,
        /// boxes disabled after a successful start or by the constructor contribute nothing.
        /// </summary>
        public string[] monitor_list
        {
            get
            {
                List<string> ip = new List<string>();
                // The first box needs no repeat check, because the list is still empty here.
                if (readOnlyComboBox1.Enabled && readOnlyComboBox1.SelectedIndex >= 0)
                {
                    ip.Add(readOnlyComboBox1.Text);
                }
                // The Contains test drops a board already taken by an earlier box. The selection
                // handlers already block repeats, so this is a second guard.
                if (readOnlyComboBox2.Enabled && readOnlyComboBox2.SelectedIndex >= 0 && !ip.Contains(readOnlyComboBox2.Text))
                {
                    ip.Add(readOnlyComboBox2.Text);
                }
                if (readOnlyComboBox3.Enabled && readOnlyComboBox3.SelectedIndex >= 0 && !ip.Contains(readOnlyComboBox3.Text))
                {
                    ip.Add(readOnlyComboBox3.Text);
                }
                if (readOnlyComboBox4.Enabled && readOnlyComboBox4.SelectedIndex >= 0 && !ip.Contains(readOnlyComboBox4.Text))
                {
                    ip.Add(readOnlyComboBox4.Text);
                }
                if (readOnlyComboBox5.Enabled && readOnlyComboBox5.SelectedIndex >= 0 && !ip.Contains(readOnlyComboBox5.Text))
                {
                    ip.Add(readOnlyComboBox5.Text);
                }
                // Returns null rather than an empty array when no box qualifies, so callers must
                // test for null.
                return ip.Any() ? ip.ToArray() : null;
            }
        }

        /// <summary>
        /// Fills every combo box with the board list. It then disables the boxes beyond the board
        /// count, so no more boxes are offered than there are boards.
        /// </summary>
        public frmCurrentMonitorSetting(string[] _ib_list, frmCurrentMonitor2 _current_monitor)
        {
            InitializeComponent();
            ip_list = _ib_list;
            current_monitor = _current_monitor;
            // Each box gets its own copy of the same entries. Any box can pick any board, and the
            // selection handlers stop two boxes from holding one board.
            readOnlyComboBox1.Items.AddRange(ip_list);
            readOnlyComboBox2.Items.AddRange(ip_list);
            readOnlyComboBox3.Items.AddRange(ip_list);
            readOnlyComboBox4.Items.AddRange(ip_list);
            readOnlyComboBox5.Items.AddRange(ip_list);
            // The nested checks disable boxes from the fifth down to the first. For example, with
            // 3 boards, cnt < 5 and cnt < 4 hold, so boxes 5 and 4 are disabled. With 0 boards,
            // all five are disabled.
            int cnt = ip_list.Count();
            if (cnt < 5)
            {
                readOnlyComboBox5.Enabled = false;
                if (cnt < 4)
                {
                    readOnlyComboBox4.Enabled = false;
                    if (cnt < 3)
                    {
                        readOnlyComboBox3.Enabled = false;
                        if (cnt < 2)
                        {
                            readOnlyComboBox2.Enabled = false;
                            if (cnt < 1)
                            {
                                readOnlyComboBox1.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the unit label's text and sets which speed unit buttons can be seen, based on the
        /// global unit setting. The RPM button is not touched, so it stays visible in both
        /// branches.
        /// </summary>
        private void frmMonitorSetting_Load(object sender, EventArgs e)
        {
            // Must run before any start, because button_start_Click builds label14's text from
            // this saved value.
            speed_label_init = label14.Text;
            //unit type change
            if(frmMain.unit_type)
            {//mm->inch
                // Inch units: only ft/min and RPM are offered.
                radioButton_ftmin.Visible = true;
                radioButton_mmin.Visible = false;
                radioButton_msec.Visible = false;
                // Checking ft/min unchecks the designer's default m/min, since both sit in
                // groupBox_speed. Without this, the hidden m/min button would stay selected and
                // the start would pick m_min.
                radioButton_ftmin.Checked = true;
            }
            else
            {
                // Metric units: ft/min is hidden, and m/min (checked by the designer), m/sec and
                // RPM stay available.
                radioButton_ftmin.Visible = false;
                radioButton_mmin.Visible = true;
                radioButton_msec.Visible = true;
            }
        }

        /// <summary>
        /// Ties the monitor's life to this form. Closing the settings, by the close button or
        /// otherwise, stops sampling first and then closes the monitor window.
        /// </summary>
        private void frmCurrentMonitorSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            //safe monitor close
            current_monitor.Stop();
            // Close runs after Stop, so the monitor is shut down only once sampling has ended.
            current_monitor.Close();
        }

        /// <summary>
        /// Locks the speed choice, builds the lookup tables for the selection, and starts the
        /// monitor. If the start fails, the controls are unlocked again.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            // Disabled before the slow work below, so a second click cannot start the monitor
            // twice.
            button_start.Enabled = false;
            groupBox_speed.Enabled = false;
            // The buttons are tested in order, and RPM is the fallback when none of the other
            // three is checked. Each branch sets speed_mode and the label suffix together, so the
            // two always agree.
            if(radioButton_mmin.Checked)
            {
                speed_mode = Speed_Mode.m_min;
                label14.Text = speed_label_init + "(m/min)";
            }
            else if (radioButton_msec.Checked)
            {
                speed_mode = Speed_Mode.m_sec;
                label14.Text = speed_label_init + "(m/sec)";
            }
            else if (radioButton_ftmin.Checked)
            {
                speed_mode = Speed_Mode.ft_min;
                label14.Text = speed_label_init + "(ft/min)";
            }
            else
            {
                //rpm mode
                speed_mode = Speed_Mode.RPM;
                label14.Text = speed_label_init + "(RPM)";
            }

            // Must run after speed_mode is set and before the monitor starts. It rebuilds
            // visble_list, speed_calc, max_speed, split_count and label_unit_value from the
            // current selection and unit. Set_Current_Value and Set_RPM_Value look up rows and
            // factors in these tables.
            Create_chk_list();
            // Start's return value decides whether the selection is locked in or the form returns
            // to its ready state.
            if (current_monitor.Start())
            {
                // The board selection is frozen while monitoring, so visble_list and speed_calc
                // keep matching the combo boxes.
                readOnlyComboBox1.Enabled = false;
                readOnlyComboBox2.Enabled = false;
                readOnlyComboBox3.Enabled = false;
                readOnlyComboBox4.Enabled = false;
                readOnlyComboBox5.Enabled = false;

                // The row headings show each box's board. A box with no selection shows its empty
                // text.
                label_ib1.Text = readOnlyComboBox1.Text;
                label_ib2.Text = readOnlyComboBox2.Text;
                label_ib3.Text = readOnlyComboBox3.Text;
                label_ib4.Text = readOnlyComboBox4.Text;
                label_ib5.Text = readOnlyComboBox5.Text;
                // Stop becomes available only after a successful start.
                button_stop.Enabled = true;
            }
            else
            {
                // On a failed start, start and speed choice are unlocked again. The combo boxes
                // were never disabled, so the selection can be changed and retried.
                button_start.Enabled = true;
                groupBox_speed.Enabled = true;
            }
        }

        /// <summary>
        /// Stops sampling and unlocks every control that a successful start disabled. The table
        /// keeps the last values written.
        /// </summary>
        private void button_stop_Click(object sender, EventArgs e)
        {
            button_stop.Enabled = false;
            // The monitor is stopped before the combo boxes are re-enabled, so the selection
            // cannot change while samples may still arrive.
            current_monitor.Stop();
            // Every combo box is enabled here, whatever the board count was in the constructor.
            readOnlyComboBox1.Enabled = true;
            readOnlyComboBox2.Enabled = true;
            readOnlyComboBox3.Enabled = true;
            readOnlyComboBox4.Enabled = true;
            readOnlyComboBox5.Enabled = true;
            groupBox_speed.Enabled = true;
            button_start.Enabled = true;
        }

        /// <summary>
        /// Writes min, max and average current for one board's A, B and C rows. ip must be a board
        /// registered by the last Create_chk_list call; any other board is ignored. The row is the
        /// number of the combo box that holds the board.
        /// </summary>
        public void Set_Current_Value(string ip, LinkedList<int> ma, LinkedList<int> mb, LinkedList<int> mc)
        {
            // idx stays -1 for a board that is not in visble_list, so such a call changes nothing.
            int idx = -1;
            // The row follows the board's A check box, which belongs to the combo box that holds
            // it. idx is 0 for the first box, up to 4 for the fifth.
            if (visble_list.ContainsKey(ip)) idx = Array.IndexOf(new[] { checkBox1, checkBox3, checkBox5, checkBox7, checkBox9 }, visble_list[ip][0]);
            if (idx >= 0)
            {
                // Nothing is written until both the A and B lists hold samples, so the labels keep
                // their earlier values.
                if(ma.Any() && mb.Any())
                {
                    // Raw samples are tenths of an ampere here: dividing by 10 turns them into
                    // amperes. For example, a maximum sample of 123 becomes 12.3 and is shown as
                    // "12.3A".
                    double ma_max = ma.Max() / 10d;
                    double ma_min = ma.Min() / 10d;
                    double ma_avg = ma.Average() / 10d;
                    double mb_max = mb.Max() / 10d;
                    double mb_min = mb.Min() / 10d;
                    double mb_avg = mb.Average() / 10d;
                    double mc_max = mc.Max() / 10d;
                    double mc_min = mc.Min() / 10d;
                    double mc_avg = mc.Average() / 10d;
                    // Each case writes one table row. Case 0 is the first combo box's board, and
                    // so on through case 4.
                    switch (idx)
                    {
                        case 0:
                            label_1A_MAX_C.Text = ma_max.ToString("0.0") + "A";
                            label_1A_MIN_C.Text = ma_min.ToString("0.0") + "A";
                            label_1A_AVG_C.Text = ma_avg.ToString("0.0") + "A";
                            label_1B_MAX_C.Text = mb_max.ToString("0.0") + "A";
                            label_1B_MIN_C.Text = mb_min.ToString("0.0") + "A";
                            label_1B_AVG_C.Text = mb_avg.ToString("0.0") + "A";
                            // checkBoxC1 is enabled only when the board in box 1 is Axis3, as set
                            // by its selection handler. Otherwise the C cells show "-".
                            if (checkBoxC1.Enabled)
                            {
                                label_1C_MAX_C.Text = mc_max.ToString("0.0") + "A";
                                label_1C_MIN_C.Text = mc_min.ToString("0.0") + "A";
                                label_1C_AVG_C.Text = mc_avg.ToString("0.0") + "A";
                            }
                            else
                            {
                                // Chained assignment: all three C cells get "-".
                                label_1C_MAX_C.Text = label_1C_MIN_C.Text = label_1C_AVG_C.Text = "-";
                            }
                            break;
                        // Row 2 follows the same layout as row 1, with checkBoxC2 controlling the
                        // C cells.
                        case 1:
                            label_2A_MAX_C.Text = ma_max.ToString("0.0") + "A";
                            label_2A_MIN_C.Text = ma_min.ToString("0.0") + "A";
                            label_2A_AVG_C.Text = ma_avg.ToString("0.0") + "A";
                            label_2B_MAX_C.Text = mb_max.ToString("0.0") + "A";
                            label_2B_MIN_C.Text = mb_min.ToString("0.0") + "A";
                            label_2B_AVG_C.Text = mb_avg.ToString("0.0") + "A";
                            if (checkBoxC2.Enabled)
                            {
                                label_2C_MAX_C.Text = mc_max.ToString("0.0") + "A";
                                label_2C_MIN_C.Text = mc_min.ToString("0.0") + "A";
                                label_2C_AVG_C.Text = mc_avg.ToString("0.0") + "A";
                            }
                            else
                            {
                                label_2C_MAX_C.Text = label_2C_MIN_C.Text = label_2C_AVG_C.Text = "-";
                            }
                            break;
                        // Row 3 follows the same layout, with checkBoxC3 controlling the C cells.
                        case 2:
                            label_3A_MAX_C.Text = ma_max.ToString("0.0") + "A";
                            label_3A_MIN_C.Text = ma_min.ToString("0.0") + "A";
                            label_3A_AVG_C.Text = ma_avg.ToString("0.0") + "A";
                            label_3B_MAX_C.Text = mb_max.ToString("0.0") + "A";
                            label_3B_MIN_C.Text = mb_min.ToString("0.0") + "A";
                            label_3B_AVG_C.Text = mb_avg.ToString("0.0") + "A";
                            if (checkBoxC3.Enabled)
                            {
                                label_3C_MAX_C.Text = mc_max.ToString("0.0") + "A";
                                label_3C_MIN_C.Text = mc_min.ToString("0.0") + "A";
                                label_3C_AVG_C.Text = mc_avg.ToString("0.0") + "A";
                            }
                            else
                            {
                                label_3C_MAX_C.Text = label_3C_MIN_C.Text = label_3C_AVG_C.Text = "-";
                            }
                            break;
                        // Row 4 follows the same layout, with checkBoxC4 controlling the C cells.
                        case 3:
                            label_4A_MAX_C.Text = ma_max.ToString("0.0") + "A";
                            label_4A_MIN_C.Text = ma_min.ToString("0.0") + "A";
                            label_4A_AVG_C.Text = ma_avg.ToString("0.0") + "A";
                            label_4B_MAX_C.Text = mb_max.ToString("0.0") + "A";
                            label_4B_MIN_C.Text = mb_min.ToString("0.0") + "A";
                            label_4B_AVG_C.Text = mb_avg.ToString("0.0") + "A";
                            if (checkBoxC4.Enabled)
                            {
                                label_4C_MAX_C.Text = mc_max.ToString("0.0") + "A";
                                label_4C_MIN_C.Text = mc_min.ToString("0.0") + "A";
                                label_4C_AVG_C.Text = mc_avg.ToString("0.0") + "A";
                            }
                            else
                            {
                                label_4C_MAX_C.Text = label_4C_MIN_C.Text = label_4C_AVG_C.Text = "-";
                            }
                            break;
                        // Row 5 follows the same layout, with checkBoxC5 controlling the C cells.
                        case 4:
                            label_5A_MAX_C.Text = ma_max.ToString("0.0") + "A";
                            label_5A_MIN_C.Text = ma_min.ToString("0.0") + "A";
                            label_5A_AVG_C.Text = ma_avg.ToString("0.0") + "A";
                            label_5B_MAX_C.Text = mb_max.ToString("0.0") + "A";
                            label_5B_MIN_C.Text = mb_min.ToString("0.0") + "A";
                            label_5B_AVG_C.Text = mb_avg.ToString("0.0") + "A";
                            if (checkBoxC5.Enabled)
                            {
                                label_5C_MAX_C.Text = mc_max.ToString("0.0") + "A";
                                label_5C_MIN_C.Text = mc_min.ToString("0.0") + "A";
                                label_5C_AVG_C.Text = mc_avg.ToString("0.0") + "A";
                            }
                            else
                            {
                                label_5C_MAX_C.Text = label_5C_MIN_C.Text = label_5C_AVG_C.Text = "-";
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Speed counterpart of Set_Current_Value. It finds the row the same way, scales raw
        /// samples by the board's motor, blade and blower factors from speed_calc, and writes min,
        /// max and average into the speed cells. speed_calc must come from the same Create_chk_list
        /// call as visble_list, because both are read under the same key.
        /// </summary>
        public void Set_RPM_Value(string ip, LinkedList<int> ma, LinkedList<int> mb, LinkedList<int> mc)
        {
            int idx = -1;
            // The same row lookup as in Set_Current_Value. A board not selected at the last start
            // leaves idx at -1.
            if (visble_list.ContainsKey(ip)) idx = Array.IndexOf(new[] { checkBox1, checkBox3, checkBox5, checkBox7, checkBox9 }, visble_list[ip][0]);
            if (idx >= 0)
            {
                // As with current, nothing is written until the A and B lists both have samples.
                if (ma.Any() && mb.Any())
                {
                    // Factor index 0 scales A, index 1 scales B, and index 2 scales C. For
                    // example, in m_min mode with a factor of 0.314, a maximum sample of 1500 is
                    // shown as "471.0". In RPM mode every factor is 1, so raw values are shown.
                    double ma_max = ma.Max() * speed_calc[ip][0];
                    double ma_min = ma.Min() * speed_calc[ip][0];
                    double ma_avg = ma.Average() * speed_calc[ip][0];
                    double mb_max = mb.Max() * speed_calc[ip][1];
                    double mb_min = mb.Min() * speed_calc[ip][1];
                    double mb_avg = mb.Average() * speed_calc[ip][1];
                    double mc_max = mc.Max() * speed_calc[ip][2];
                    double mc_min = mc.Min() * speed_calc[ip][2];
                    double mc_avg = mc.Average() * speed_calc[ip][2];
                    // The suffix is empty, so speed cells show only the number. The unit is shown
                    // in label14's heading instead.
                    string unit = "";
                    // Row selection matches Set_Current_Value: case 0 is combo box 1.
                    switch (idx)
                    {
                        case 0:
                            label_1A_MAX_S.Text = ma_max.ToString("0.0") + unit;
                            label_1A_MIN_S.Text = ma_min.ToString("0.0") + unit;
                            label_1A_AVG_S.Text = ma_avg.ToString("0.0") + unit;
                            label_1B_MAX_S.Text = mb_max.ToString("0.0") + unit;
                            label_1B_MIN_S.Text = mb_min.ToString("0.0") + unit;
                            label_1B_AVG_S.Text = mb_avg.ToString("0.0") + unit;
                            // The C speed cells follow the row's C check box, just like the
                            // current cells.
                            if (checkBoxC1.Enabled)
                            {
                                label_1C_MAX_S.Text = mc_max.ToString("0.0") + unit;
                                label_1C_MIN_S.Text = mc_min.ToString("0.0") + unit;
                                label_1C_AVG_S.Text = mc_avg.ToString("0.0") + unit;
                            }
                            else
                            {
                                // Chained assignment: all three C speed cells get "-".
                                label_1C_MAX_S.Text = label_1C_MIN_S.Text = label_1C_AVG_S.Text = "-";
                            }
                            break;
                        // Row 2 follows row 1's layout for the speed cells.
                        case 1:
                            label_2A_MAX_S.Text = ma_max.ToString("0.0") + unit;
                            label_2A_MIN_S.Text = ma_min.ToString("0.0") + unit;
                            label_2A_AVG_S.Text = ma_avg.ToString("0.0") + unit;
                            label_2B_MAX_S.Text = mb_max.ToString("0.0") + unit;
                            label_2B_MIN_S.Text = mb_min.ToString("0.0") + unit;
                            label_2B_AVG_S.Text = mb_avg.ToString("0.0") + unit;
                            if (checkBoxC2.Enabled)
                            {
                                label_2C_MAX_S.Text = mc_max.ToString("0.0") + unit;
                                label_2C_MIN_S.Text = mc_min.ToString("0.0") + unit;
                                label_2C_AVG_S.Text = mc_avg.ToString("0.0") + unit;
                            }
                            else
                            {
                                label_2C_MAX_S.Text = label_2C_MIN_S.Text = label_2C_AVG_S.Text = "-";
                            }
                            break;
                        // Row 3 follows the same layout.
                        case 2:
                            label_3A_MAX_S.Text = ma_max.ToString("0.0") + unit;
                            label_3A_MIN_S.Text = ma_min.ToString("0.0") + unit;
                            label_3A_AVG_S.Text = ma_avg.ToString("0.0") + unit;
                            label_3B_MAX_S.Text = mb_max.ToString("0.0") + unit;
                            label_3B_MIN_S.Text = mb_min.ToString("0.0") + unit;
                            label_3B_AVG_S.Text = mb_avg.ToString("0.0") + unit;
                            if (checkBoxC3.Enabled)
                            {
                                label_3C_MAX_S.Text = mc_max.ToString("0.0") + unit;
                                label_3C_MIN_S.Text = mc_min.ToString("0.0") + unit;
                                label_3C_AVG_S.Text = mc_avg.ToString("0.0") + unit;
                            }
                            else
                            {
                                label_3C_MAX_S.Text = label_3C_MIN_S.Text = label_3C_AVG_S.Text = "-";
                            }
                            break;
                        // Row 4 follows the same layout.
                        case 3:
                            label_4A_MAX_S.Text = ma_max.ToString("0.0") + unit;
                            label_4A_MIN_S.Text = ma_min.ToString("0.0") + unit;
                            label_4A_AVG_S.Text = ma_avg.ToString("0.0") + unit;
                            label_4B_MAX_S.Text = mb_max.ToString("0.0") + unit;
                            label_4B_MIN_S.Text = mb_min.ToString("0.0") + unit;
                            label_4B_AVG_S.Text = mb_avg.ToString("0.0") + unit;
                            if (checkBoxC4.Enabled)
                            {
                                label_4C_MAX_S.Text = mc_max.ToString("0.0") + unit;
                                label_4C_MIN_S.Text = mc_min.ToString("0.0") + unit;
                                label_4C_AVG_S.Text = mc_avg.ToString("0.0") + unit;
                            }
                            else
                            {
                                label_4C_MAX_S.Text = label_4C_MIN_S.Text = label_4C_AVG_S.Text = "-";
                            }
                            break;
                        // Row 5 follows the same layout.
                        case 4:
                            label_5A_MAX_S.Text = ma_max.ToString("0.0") + unit;
                            label_5A_MIN_S.Text = ma_min.ToString("0.0") + unit;
                            label_5A_AVG_S.Text = ma_avg.ToString("0.0") + unit;
                            label_5B_MAX_S.Text = mb_max.ToString("0.0") + unit;
                            label_5B_MIN_S.Text = mb_min.ToString("0.0") + unit;
                            label_5B_AVG_S.Text = mb_avg.ToString("0.0") + unit;
                            if (checkBoxC5.Enabled)
                            {
                                label_5C_MAX_S.Text = mc_max.ToString("0.0") + unit;
                                label_5C_MIN_S.Text = mc_min.ToString("0.0") + unit;
                                label_5C_AVG_S.Text = mc_avg.ToString("0.0") + unit;
                            }
                            else
                            {
                                label_5C_MAX_S.Text = label_5C_MIN_S.Text = label_5C_AVG_S.Text = "-";
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per start. For each enabled combo box with a selection, it records the row
        /// check boxes, reads the board's parameters from the shared network list, and derives
        /// per-sample speed factors. It then sets max_speed and rounds it into a scale of
        /// split_count steps. Boxes are handled one after another, 1 to 5, with the same steps.
        /// </summary>
        public void Create_chk_list()
        {
            // Fresh dictionaries on every start, so boards deselected since the last run drop out.
            // Entries are added in combo box order, and Set_Current_Value and Set_RPM_Value take a
            // board's row from the check boxes stored with it.
            visble_list = new Dictionary<string, CheckBox[]>();
            speed_calc = new Dictionary<string, double[]>();
            // The blower list is declared here because box 1 sets it in every case. Later boxes
            // assign it only for Axis3 boards.
            ulong[] mtr_ppr_lst, bld_ppr_lst, blw_ppr_lst;
            string ip;
            int idx;
            double motor_per_speed, blade_per_speed, blower_per_speed;

            // Reset so the maximum covers only the boards selected for this start.
            max_speed = 0;
            // Same test as monitor_list: enabled and with a selection. A box disabled for lack of
            // boards is skipped even if it has an index.
            if(readOnlyComboBox1.Enabled && readOnlyComboBox1.SelectedIndex >= 0)
            {
                // Row 1 gets check boxes 1 and 2 and checkBoxC1. Element 0 (checkBox1) is what the
                // Set_* methods map to case 0.
                visble_list.Add(readOnlyComboBox1.Text, new[] { checkBox1, checkBox2, checkBoxC1 });
                // The board text is split at dots. The first three parts plus ".xx" form the
                // network key, and the fourth part is the board index. For example, "p0.p1.p2.7"
                // gives key "p0.p1.p2.xx" and index 7. Text with fewer than four parts, or a
                // fourth part that is not numeric, throws here.
                var ib = readOnlyComboBox1.Text.Split('.');
                ip = ib[0] + "." + ib[1] + "." + ib[2] + ".xx";
                idx = Convert.ToInt32(ib[3]);
                // The key and index must exist in the shared network list, and the param entries
                // read below must exist. A missing key throws, and the start stops.
                var param_list = Program.App.share.network_list[ip][idx].param;
                // The parameter values are ulong, as the ulong[] lists below show. All arithmetic
                // mixing them with Math.PI or the d literals is done in double.
                var mtr_den_30_01 = param_list["30-01"].value;
                var blh_den_30_21 = param_list["30-21"].value;
                var mtr_ppr_30_02 = param_list["30-02"].value;
                var blh_ppr_30_22 = param_list["30-22"].value;
                // The four motor entries and the four blade entries. Only each list's maximum is
                // used, to size the scale.
                mtr_ppr_lst = new[] { param_list["09-01"].value, param_list["09-02"].value, param_list["09-03"].value, param_list["09-04"].value };
                bld_ppr_lst = new[] { param_list["09-21"].value, param_list["09-22"].value, param_list["09-23"].value, param_list["09-24"].value };
                
                // Zeroed so that an unlisted speed_mode leaves zero factors instead of last box's
                // values.
                motor_per_speed = 0;
                blade_per_speed = 0;
                switch(speed_mode)
                {
                    case Speed_Mode.m_min:
                        // m/min factor is pulses times PI, divided by the denominator and by 100.
                        // For example, 100 and 10 give 100 × 3.1416 / 10 / 100 = 0.314.
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d;
                        break;
                    case Speed_Mode.m_sec:
                        // m/sec is the m/min factor divided by 60. For example, 0.314 becomes
                        // about 0.00524.
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d / 60d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d / 60d;
                        break;
                    case Speed_Mode.ft_min:
                        // ft/min: the ulong is multiplied by 10 first, then divided by 25.4 and by
                        // 12, then multiplied by PI and divided by the denominator. For example,
                        // 100 and 10 give 1000 / 25.4 / 12 × 3.1416 / 10, about 1.031.
                        motor_per_speed = (mtr_ppr_30_02 * 10 / 25.4 / 12d) * Math.PI / mtr_den_30_01;
                        blade_per_speed = (blh_ppr_30_22 * 10 / 25.4 / 12d) * Math.PI / blh_den_30_21;
                        break;
                    case Speed_Mode.RPM:
                        // In RPM mode the factor is 1, so samples pass through unscaled.
                        motor_per_speed = 1;
                        blade_per_speed = 1;
                        break;
                    default:
                        break;
                }
                // Non-Axis3 boards keep a zero blower factor, so their C speed values come out as
                // 0.0, and their C cells show "-" anyway.
                blower_per_speed = 0;
                // An all-zero list gives a blower maximum of 0 for boards without a blower.
                blw_ppr_lst = new ulong[4];
                // Only Axis3 boards have the blower parameters read below. The same axis test
                // drives checkBoxC1 in the selection handler.
                if(Program.App.share.network_list[ip][idx].axis == clsNodeProperty.axis_type.Axis3)
                {
                    var blower_den_30_51 = param_list["30-51"].value;
                    var blower_ppr_30_52 = param_list["30-52"].value;
                    // The four blower entries, used the same way as the motor and blade lists.
                    blw_ppr_lst = new[] { param_list["09-41"].value, param_list["09-42"].value, param_list["09-43"].value, param_list["09-44"].value };
                    switch (speed_mode)
                    {
                        case Speed_Mode.m_min:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d;
                            break;
                        case Speed_Mode.m_sec:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d / 60d;
                            break;
                        case Speed_Mode.ft_min:
                            blower_per_speed = (blower_ppr_30_52 * 10 / 25.4 / 12d) * Math.PI / blower_den_30_51;
                            break;
                        case Speed_Mode.RPM:
                            blower_per_speed = 1;
                            break;
                        default:
                            break;
                    }
                }
                double motor_max_speed, blade_max_speed, blower_max_speed;
                // The highest list entry times the factor gives this board's top motor speed. For
                // example, 3000 × 0.314 gives about 942.5 m/min.
                motor_max_speed = mtr_ppr_lst.Max() * motor_per_speed;
                blade_max_speed = bld_ppr_lst.Max() * blade_per_speed;
                blower_max_speed = blw_ppr_lst.Max() * blower_per_speed;
                // The running maximum keeps the largest motor or blade speed over all boards
                // handled so far.
                if (motor_max_speed > max_speed) max_speed = motor_max_speed;
                if (blade_max_speed > max_speed) max_speed = blade_max_speed;

                // Stored under the full board text, the same key as visble_list, so Set_RPM_Value
                // finds both with one ip.
                speed_calc.Add(readOnlyComboBox1.Text, new[] { motor_per_speed, blade_per_speed, blower_per_speed });
            }
            // Box 2 repeats box 1's steps, with row check boxes 3, 4 and C2.
            if(readOnlyComboBox2.Enabled && readOnlyComboBox2.SelectedIndex >= 0)
            {
                // checkBox3 as element 0 maps this board to case 1 in the Set_* methods.
                visble_list.Add(readOnlyComboBox2.Text, new[] { checkBox3, checkBox4, checkBoxC2 });
                var ib = readOnlyComboBox2.Text.Split('.');
                ip = ib[0] + "." + ib[1] + "." + ib[2] + ".xx";
                idx = Convert.ToInt32(ib[3]);
                var param_list = Program.App.share.network_list[ip][idx].param;
                var mtr_den_30_01 = param_list["30-01"].value;
                var blh_den_30_21 = param_list["30-21"].value;
                var mtr_ppr_30_02 = param_list["30-02"].value;
                var blh_ppr_30_22 = param_list["30-22"].value;
                mtr_ppr_lst = new[] { param_list["09-01"].value, param_list["09-02"].value, param_list["09-03"].value, param_list["09-04"].value };
                bld_ppr_lst = new[] { param_list["09-21"].value, param_list["09-22"].value, param_list["09-23"].value, param_list["09-24"].value };

                motor_per_speed = 0;
                blade_per_speed = 0;
                switch (speed_mode)
                {
                    case Speed_Mode.m_min:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d;
                        break;
                    case Speed_Mode.m_sec:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d / 60d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d / 60d;
                        break;
                    case Speed_Mode.ft_min:
                        motor_per_speed = (mtr_ppr_30_02 * 10 / 25.4 / 12d) * Math.PI / mtr_den_30_01;
                        blade_per_speed = (blh_ppr_30_22 * 10 / 25.4 / 12d) * Math.PI / blh_den_30_21;
                        break;
                    case Speed_Mode.RPM:
                        motor_per_speed = 1;
                        blade_per_speed = 1;
                        break;
                    default:
                        break;
                }
                // Zeroed for non-Axis3 boards, as in box 1.
                blower_per_speed = 0;
                if (Program.App.share.network_list[ip][idx].axis == clsNodeProperty.axis_type.Axis3)
                {
                    var blower_den_30_51 = param_list["30-51"].value;
                    var blower_ppr_30_52 = param_list["30-52"].value;
                    blw_ppr_lst = new[] { param_list["09-41"].value, param_list["09-42"].value, param_list["09-43"].value, param_list["09-44"].value };
                    switch (speed_mode)
                    {
                        case Speed_Mode.m_min:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d;
                            break;
                        case Speed_Mode.m_sec:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d / 60d;
                            break;
                        case Speed_Mode.ft_min:
                            blower_per_speed = (blower_ppr_30_52 * 10 / 25.4 / 12d) * Math.PI / blower_den_30_51;
                            break;
                        case Speed_Mode.RPM:
                            blower_per_speed = 1;
                            break;
                        default:
                            break;
                    }
                }
                // Only motor and blade speeds feed max_speed in this block.
                double motor_max_speed, blade_max_speed;
                motor_max_speed = mtr_ppr_lst.Max() * motor_per_speed;
                blade_max_speed = bld_ppr_lst.Max() * blade_per_speed;
                if (motor_max_speed > max_speed) max_speed = motor_max_speed;
                if (blade_max_speed > max_speed) max_speed = blade_max_speed;

                // Factors are saved under box 2's text.
                speed_calc.Add(readOnlyComboBox2.Text, new[] { motor_per_speed, blade_per_speed, blower_per_speed });
            }
            // Box 3 repeats the same steps, with row check boxes 5, 6 and C3.
            if(readOnlyComboBox3.Enabled && readOnlyComboBox3.SelectedIndex >= 0)
            {
                // checkBox5 as element 0 maps this board to case 2.
                visble_list.Add(readOnlyComboBox3.Text, new[] { checkBox5, checkBox6, checkBoxC3 });
                var ib = readOnlyComboBox3.Text.Split('.');
                ip = ib[0] + "." + ib[1] + "." + ib[2] + ".xx";
                idx = Convert.ToInt32(ib[3]);
                var param_list = Program.App.share.network_list[ip][idx].param;
                var mtr_den_30_01 = param_list["30-01"].value;
                var blh_den_30_21 = param_list["30-21"].value;
                var mtr_ppr_30_02 = param_list["30-02"].value;
                var blh_ppr_30_22 = param_list["30-22"].value;
                mtr_ppr_lst = new[] { param_list["09-01"].value, param_list["09-02"].value, param_list["09-03"].value, param_list["09-04"].value };
                bld_ppr_lst = new[] { param_list["09-21"].value, param_list["09-22"].value, param_list["09-23"].value, param_list["09-24"].value };

                motor_per_speed = 0;
                blade_per_speed = 0;
                switch (speed_mode)
                {
                    case Speed_Mode.m_min:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d;
                        break;
                    case Speed_Mode.m_sec:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d / 60d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d / 60d;
                        break;
                    case Speed_Mode.ft_min:
                        motor_per_speed = (mtr_ppr_30_02 * 10 / 25.4 / 12d) * Math.PI / mtr_den_30_01;
                        blade_per_speed = (blh_ppr_30_22 * 10 / 25.4 / 12d) * Math.PI / blh_den_30_21;
                        break;
                    case Speed_Mode.RPM:
                        motor_per_speed = 1;
                        blade_per_speed = 1;
                        break;
                    default:
                        break;
                }
                blower_per_speed = 0;
                if (Program.App.share.network_list[ip][idx].axis == clsNodeProperty.axis_type.Axis3)
                {
                    var blower_den_30_51 = param_list["30-51"].value;
                    var blower_ppr_30_52 = param_list["30-52"].value;
                    blw_ppr_lst = new[] { param_list["09-41"].value, param_list["09-42"].value, param_list["09-43"].value, param_list["09-44"].value };
                    switch (speed_mode)
                    {
                        case Speed_Mode.m_min:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d;
                            break;
                        case Speed_Mode.m_sec:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d / 60d;
                            break;
                        case Speed_Mode.ft_min:
                            blower_per_speed = (blower_ppr_30_52 * 10 / 25.4 / 12d) * Math.PI / blower_den_30_51;
                            break;
                        case Speed_Mode.RPM:
                            blower_per_speed = 1;
                            break;
                        default:
                            break;
                    }
                }
                double motor_max_speed, blade_max_speed;
                motor_max_speed = mtr_ppr_lst.Max() * motor_per_speed;
                blade_max_speed = bld_ppr_lst.Max() * blade_per_speed;
                if (motor_max_speed > max_speed) max_speed = motor_max_speed;
                if (blade_max_speed > max_speed) max_speed = blade_max_speed;

                // Factors are saved under box 3's text.
                speed_calc.Add(readOnlyComboBox3.Text, new[] { motor_per_speed, blade_per_speed, blower_per_speed });
            }
            // Box 4 repeats the same steps, with row check boxes 7, 8 and C4.
            if(readOnlyComboBox4.Enabled && readOnlyComboBox4.SelectedIndex >= 0)
            {
                // checkBox7 as element 0 maps this board to case 3.
                visble_list.Add(readOnlyComboBox4.Text, new[] { checkBox7, checkBox8, checkBoxC4 });
                var ib = readOnlyComboBox4.Text.Split('.');
                ip = ib[0] + "." + ib[1] + "." + ib[2] + ".xx";
                idx = Convert.ToInt32(ib[3]);
                var param_list = Program.App.share.network_list[ip][idx].param;
                var mtr_den_30_01 = param_list["30-01"].value;
                var blh_den_30_21 = param_list["30-21"].value;
                var mtr_ppr_30_02 = param_list["30-02"].value;
                var blh_ppr_30_22 = param_list["30-22"].value;
                mtr_ppr_lst = new[] { param_list["09-01"].value, param_list["09-02"].value, param_list["09-03"].value, param_list["09-04"].value };
                bld_ppr_lst = new[] { param_list["09-21"].value, param_list["09-22"].value, param_list["09-23"].value, param_list["09-24"].value };

                motor_per_speed = 0;
                blade_per_speed = 0;
                switch (speed_mode)
                {
                    case Speed_Mode.m_min:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d;
                        break;
                    case Speed_Mode.m_sec:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d / 60d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d / 60d;
                        break;
                    case Speed_Mode.ft_min:
                        motor_per_speed = (mtr_ppr_30_02 * 10 / 25.4 / 12d) * Math.PI / mtr_den_30_01;
                        blade_per_speed = (blh_ppr_30_22 * 10 / 25.4 / 12d) * Math.PI / blh_den_30_21;
                        break;
                    case Speed_Mode.RPM:
                        motor_per_speed = 1;
                        blade_per_speed = 1;
                        break;
                    default:
                        break;
                }
                blower_per_speed = 0;
                if (Program.App.share.network_list[ip][idx].axis == clsNodeProperty.axis_type.Axis3)
                {
                    var blower_den_30_51 = param_list["30-51"].value;
                    var blower_ppr_30_52 = param_list["30-52"].value;
                    blw_ppr_lst = new[] { param_list["09-41"].value, param_list["09-42"].value, param_list["09-43"].value, param_list["09-44"].value };
                    switch (speed_mode)
                    {
                        case Speed_Mode.m_min:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d;
                            break;
                        case Speed_Mode.m_sec:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d / 60d;
                            break;
                        case Speed_Mode.ft_min:
                            blower_per_speed = (blower_ppr_30_52 * 10 / 25.4 / 12d) * Math.PI / blower_den_30_51;
                            break;
                        case Speed_Mode.RPM:
                            blower_per_speed = 1;
                            break;
                        default:
                            break;
                    }
                }
                double motor_max_speed, blade_max_speed;
                motor_max_speed = mtr_ppr_lst.Max() * motor_per_speed;
                blade_max_speed = bld_ppr_lst.Max() * blade_per_speed;
                if (motor_max_speed > max_speed) max_speed = motor_max_speed;
                if (blade_max_speed > max_speed) max_speed = blade_max_speed;

                // Factors are saved under box 4's text.
                speed_calc.Add(readOnlyComboBox4.Text, new[] { motor_per_speed, blade_per_speed, blower_per_speed });
            }
            // Box 5 repeats the same steps, with row check boxes 9, 10 and C5.
            if(readOnlyComboBox5.Enabled && readOnlyComboBox5.SelectedIndex >= 0)
            {
                // checkBox9 as element 0 maps this board to case 4.
                visble_list.Add(readOnlyComboBox5.Text, new[] { checkBox9, checkBox10, checkBoxC5 });
                var ib = readOnlyComboBox5.Text.Split('.');
                ip = ib[0] + "." + ib[1] + "." + ib[2] + ".xx";
                idx = Convert.ToInt32(ib[3]);
                var param_list = Program.App.share.network_list[ip][idx].param;
                var mtr_den_30_01 = param_list["30-01"].value;
                var blh_den_30_21 = param_list["30-21"].value;
                var mtr_ppr_30_02 = param_list["30-02"].value;
                var blh_ppr_30_22 = param_list["30-22"].value;
                mtr_ppr_lst = new[] { param_list["09-01"].value, param_list["09-02"].value, param_list["09-03"].value, param_list["09-04"].value };
                bld_ppr_lst = new[] { param_list["09-21"].value, param_list["09-22"].value, param_list["09-23"].value, param_list["09-24"].value };

                motor_per_speed = 0;
                blade_per_speed = 0;
                switch (speed_mode)
                {
                    case Speed_Mode.m_min:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d;
                        break;
                    case Speed_Mode.m_sec:
                        motor_per_speed = (mtr_ppr_30_02 * Math.PI) / mtr_den_30_01 / 100d / 60d;
                        blade_per_speed = (blh_ppr_30_22 * Math.PI) / blh_den_30_21 / 100d / 60d;
                        break;
                    case Speed_Mode.ft_min:
                        motor_per_speed = (mtr_ppr_30_02 * 10 / 25.4 / 12d) * Math.PI / mtr_den_30_01;
                        blade_per_speed = (blh_ppr_30_22 * 10 / 25.4 / 12d) * Math.PI / blh_den_30_21;
                        break;
                    case Speed_Mode.RPM:
                        motor_per_speed = 1;
                        blade_per_speed = 1;
                        break;
                    default:
                        break;
                }
                blower_per_speed = 0;
                if (Program.App.share.network_list[ip][idx].axis == clsNodeProperty.axis_type.Axis3)
                {
                    var blower_den_30_51 = param_list["30-51"].value;
                    var blower_ppr_30_52 = param_list["30-52"].value;
                    blw_ppr_lst = new[] { param_list["09-41"].value, param_list["09-42"].value, param_list["09-43"].value, param_list["09-44"].value };
                    switch (speed_mode)
                    {
                        case Speed_Mode.m_min:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d;
                            break;
                        case Speed_Mode.m_sec:
                            blower_per_speed = (blower_ppr_30_52 * Math.PI) / blower_den_30_51 / 100d / 60d;
                            break;
                        case Speed_Mode.ft_min:
                            blower_per_speed = (blower_ppr_30_52 * 10 / 25.4 / 12d) * Math.PI / blower_den_30_51;
                            break;
                        case Speed_Mode.RPM:
                            blower_per_speed = 1;
                            break;
                        default:
                            break;
                    }
                }
                double motor_max_speed, blade_max_speed;
                motor_max_speed = mtr_ppr_lst.Max() * motor_per_speed;
                blade_max_speed = bld_ppr_lst.Max() * blade_per_speed;
                if (motor_max_speed > max_speed) max_speed = motor_max_speed;
                if (blade_max_speed > max_speed) max_speed = blade_max_speed;

                // Factors are saved under box 5's text.
                speed_calc.Add(readOnlyComboBox5.Text, new[] { motor_per_speed, blade_per_speed, blower_per_speed });
            }

            // This block rounds max_speed up to a step boundary and derives split_count. Every
            // branch adds at least one whole step, so the top of the scale is above the real
            // maximum.
            double rem;
            // With no board selected, max_speed is 0. m_min then gives 10 with 1 step, and RPM
            // gives 1000 with 1 step.
            switch (speed_mode)
            {
                case Speed_Mode.m_min:
                    // The step is 10. A remainder of 5 or more adds two steps, otherwise one. For
                    // example, 47 gives (4 + 2) × 10 = 60 with 6 steps, and 42 gives (4 + 1) × 10
                    // = 50 with 5 steps.
                    rem = max_speed % 10;
                    if (rem >= 5)
                        max_speed = (((int)(max_speed / 10)) + 2) * 10;
                    else
                        max_speed = (((int)(max_speed / 10)) + 1) * 10;
                    split_count = (int)(max_speed / 10);
                    break;
                case Speed_Mode.m_sec:
                    // The step is 0.2, with half a step (0.1) as the threshold. For example, 0.73
                    // has a remainder of about 0.13, so it becomes (3 + 2) × 0.2 = 1.0 with 5
                    // steps.
                    rem = max_speed % 0.2;
                    if (rem >= 0.1)
                        max_speed = (((int)(max_speed / 0.2)) + 2) * 0.2;
                    else
                        max_speed = (((int)(max_speed / 0.2)) + 1) * 0.2;
                    split_count = (int)(max_speed / 0.2);
                    break;
                case Speed_Mode.ft_min:
                    double tmp;
                    // tmp counts 20-unit steps. At 10 steps or more (200 ft/min and up), two steps
                    // are added, otherwise one. For example, 130 becomes 140, and 250 becomes (12
                    // + 2) × 20 = 280.
                    tmp = max_speed / 20;
                    if (tmp >= 10)
                        max_speed = (((int)(max_speed / 20)) + 2) * 20;
                    else
                        max_speed = (((int)(max_speed / 20)) + 1) * 20;
                    // The count uses 40 per step, not the 20 used for rounding. So 280 gives 7
                    // steps of 40, and 140 gives 3 steps of about 46.7.
                    split_count = (int)(max_speed / 40);
                    break;
                case Speed_Mode.RPM:
                    // div counts 500-RPM steps. Below 250 steps (125000 RPM), two steps are added,
                    // otherwise one. For example, 3000 gives (6 + 2) × 500 = 4000.
                    double div = max_speed / 500;
                    if (div < 250)
                        max_speed = (((int)(max_speed / 500)) + 2) * 500;
                    else
                        max_speed = (((int)(max_speed / 500)) + 1) * 500;
                    // The count uses 1000 per step, so 4000 gives 4 steps.
                    split_count = (int)(max_speed / 1000);
                    break;
            }
            // Double division. With max_speed 60 and split_count 6, each step is 10.
            label_unit_value = max_speed / split_count;
        }

        /// <summary>
        /// Returns a board's A, B and C check boxes from the last Create_chk_list, in a new
        /// three-element array. For a board that is not listed, all three entries are null, so
        /// callers must test them.
        /// </summary>
        public CheckBox[] Get_Monitor_Visble(string ip)
        {
            // A fresh array each call, so callers cannot change the stored visble_list entry
            // through it.
            var obj = new CheckBox[3];
            if(visble_list.ContainsKey(ip))
            {
                obj[0] = (visble_list[ip][0]);
                obj[1] = (visble_list[ip][1]);
                obj[2] = (visble_list[ip][2]);
            }
            return obj;
        }

        /// <summary>
        /// Keeps box 1's board unique among the five boxes and sets up row 1. On a valid pick, A
        /// and B are checked, and C is checked and enabled only for Axis3 boards. Clearing the box
        /// unchecks all three.
        /// </summary>
        private void readOnlyComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = (ComboBox)sender;
            if (cmb.SelectedIndex >= 0)
            {
                // Counts the five box texts equal to this box's text, including this box itself. A
                // count of 2 or more means another box already holds the board.
                int dup = (new[] { readOnlyComboBox1.Text, readOnlyComboBox2.Text, readOnlyComboBox3.Text, readOnlyComboBox4.Text, readOnlyComboBox5.Text })
                    .Count(ip => (ip == cmb.Text));
                if(dup >= 2)
                {
                    // Setting the index to -1 raises this handler again, and the else branch then
                    // unchecks row 1's boxes. The label is set to "-" after that.
                    cmb.SelectedIndex = -1;
                    label_ib1.Text = "-";
                }
                else
                {
                    // A and B are always shown for a newly picked board.
                    checkBox1.Checked = true;
                    checkBox2.Checked = true;
                    // The board's axis type decides whether row 1 has a C channel.
                    var ibtype = clsshare_method.ChkIBType(Program.App.share, cmb.Text);
                    if (ibtype == clsNodeProperty.axis_type.Axis3)
                    {
                        checkBoxC1.Checked = true;
                        // The Enabled state set here is what Set_Current_Value and Set_RPM_Value
                        // test to show C values or "-".
                        checkBoxC1.Enabled = true;
                    }
                    else
                    {
                        checkBoxC1.Checked = false;
                        checkBoxC1.Enabled = false;
                    }
                    // The row heading shows the picked board right away, before any start.
                    label_ib1.Text = cmb.Text;
                }
            }
            else
            {
                // Clearing a selection unchecks the row but leaves its label and C Enabled state
                // unchanged.
                checkBox1.Checked = checkBox2.Checked = checkBoxC1.Checked = false;
            }
        }

        /// <summary>
        /// Same rules as box 1, for row 2: checkBox3, checkBox4, checkBoxC2 and label_ib2.
        /// </summary>
        private void readOnlyComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = (ComboBox)sender;
            if (cmb.SelectedIndex >= 0)
            {
                int dup = (new[] { readOnlyComboBox1.Text, readOnlyComboBox2.Text, readOnlyComboBox3.Text, readOnlyComboBox4.Text, readOnlyComboBox5.Text })
                    .Count(ip => (ip == cmb.Text));
                if(dup >= 2)
                {
                    // Rejects a board already held by another box. The re-raised handler unchecks
                    // row 2.
                    cmb.SelectedIndex = -1;
                    label_ib2.Text = "-";
                }
                else
                {
                    checkBox3.Checked = true;
                    checkBox4.Checked = true;
                    // The Axis3 test controls checkBoxC2 and so row 2's C cells.
                    var ibtype = clsshare_method.ChkIBType(Program.App.share, cmb.Text);
                    if (ibtype == clsNodeProperty.axis_type.Axis3)
                    {
                        checkBoxC2.Checked = true;
                        checkBoxC2.Enabled = true;
                    }
                    else
                    {
                        checkBoxC2.Checked = false;
                        checkBoxC2.Enabled = false;
                    }
                    label_ib2.Text = cmb.Text;
                }
            }
            else
            {
                // An empty selection unchecks all of row 2's boxes.
                checkBox3.Checked = checkBox4.Checked = checkBoxC2.Checked = false;
            }
        }

        /// <summary>
        /// Same rules, for row 3: checkBox5, checkBox6, checkBoxC3 and label_ib3.
        /// </summary>
        private void readOnlyComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = (ComboBox)sender;
            if (cmb.SelectedIndex >= 0)
            {
                int dup = (new[] { readOnlyComboBox1.Text, readOnlyComboBox2.Text, readOnlyComboBox3.Text, readOnlyComboBox4.Text, readOnlyComboBox5.Text })
                    .Count(ip => (ip == cmb.Text));
                if(dup >= 2)
                {
                    // Rejects a board already held by another box. The re-raised handler unchecks
                    // row 3.
                    cmb.SelectedIndex = -1;
                    label_ib3.Text = "-";
                }
                else
                {
                    checkBox5.Checked = true;
                    checkBox6.Checked = true;
                    // The Axis3 test controls checkBoxC3.
                    var ibtype = clsshare_method.ChkIBType(Program.App.share, cmb.Text);
                    if (ibtype == clsNodeProperty.axis_type.Axis3)
                    {
                        checkBoxC3.Checked = true;
                        checkBoxC3.Enabled = true;
                    }
                    else
                    {
                        checkBoxC3.Checked = false;
                        checkBoxC3.Enabled = false;
                    }
                    label_ib3.Text = cmb.Text;
                }
            }
            else
            {
                // An empty selection unchecks row 3.
                checkBox5.Checked = checkBox6.Checked = checkBoxC3.Checked = false;
            }
        }

        /// <summary>
        /// Same rules, for row 4: checkBox7, checkBox8, checkBoxC4 and label_ib4.
        /// </summary>
        private void readOnlyComboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = (ComboBox)sender;
            if (cmb.SelectedIndex >= 0)
            {
                int dup = (new[] { readOnlyComboBox1.Text, readOnlyComboBox2.Text, readOnlyComboBox3.Text, readOnlyComboBox4.Text, readOnlyComboBox5.Text })
                    .Count(ip => (ip == cmb.Text));
                if (dup >= 2)
                {
                    // Rejects a board already held by another box. The re-raised handler unchecks
                    // row 4.
                    cmb.SelectedIndex = -1;
                    label_ib4.Text = "-";
                }
                else
                {
                    checkBox7.Checked = true;
                    checkBox8.Checked = true;
                    // The Axis3 test controls checkBoxC4.
                    var ibtype = clsshare_method.ChkIBType(Program.App.share, cmb.Text);
                    if (ibtype == clsNodeProperty.axis_type.Axis3)
                    {
                        checkBoxC4.Checked = true;
                        checkBoxC4.Enabled = true;
                    }
                    else
                    {
                        checkBoxC4.Checked = false;
                        checkBoxC4.Enabled = false;
                    }
                    label_ib4.Text = cmb.Text;
                }
            }
            else
            {
                // An empty selection unchecks row 4.
                checkBox7.Checked = checkBox8.Checked = checkBoxC4.Checked = false;
            }
        }

        /// <summary>
        /// Same rules, for row 5: checkBox9, checkBox10, checkBoxC5 and label_ib5.
        /// </summary>
        private void readOnlyComboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = (ComboBox)sender;
            if (cmb.SelectedIndex >= 0)
            {
                int dup = (new[] { readOnlyComboBox1.Text, readOnlyComboBox2.Text, readOnlyComboBox3.Text, readOnlyComboBox4.Text, readOnlyComboBox5.Text })
                    .Count(ip => (ip == cmb.Text));
                if(dup >= 2)
                {
                    // Rejects a board already held by another box. The re-raised handler unchecks
                    // row 5.
                    cmb.SelectedIndex = -1;
                    label_ib5.Text = "-";
                }
                else
                {
                    checkBox9.Checked = true;
                    checkBox10.Checked = true;
                    // The Axis3 test controls checkBoxC5.
                    var ibtype = clsshare_method.ChkIBType(Program.App.share, cmb.Text);
                    if (ibtype == clsNodeProperty.axis_type.Axis3)
                    {
                        checkBoxC5.Checked = true;
                        checkBoxC5.Enabled = true;
                    }
                    else
                    {
                        checkBoxC5.Checked = false;
                        checkBoxC5.Enabled = false;
                    }
                    label_ib5.Text = cmb.Text;
                }
            }
            else
            {
                // An empty selection unchecks row 5.
                checkBox9.Checked = checkBox10.Checked = checkBoxC5.Checked = false;
            }
        }

        /// <summary>
        /// Closing raises FormClosing, which stops and closes the monitor window as well.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

}	// end of LDProgrammer
