/*
 * Lets the user set acceleration and deceleration times and a mode for two rotation directions,
 * then draws matching speed-time graphs. The combo indexes 0 to 25 stand for 0.0 to 2.5 seconds in
 * 0.1 s steps. Update stores copies of the RPM and speed arrays and redraws both graphs. The two
 * SelectedIndexChanged handlers read that shared state and draw four trapezoids, for the fastest
 * speed and three slower ones, and they draw nothing while Motor_RPM is still null. GetParameter
 * copies stored values from a clsNodeProperty into the combos, and SetParameter writes them back,
 * using AXIS_Setting to choose the key set.
 */
using LDProgrammer.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class ucSSSDGraph : UserControl
    {
        /// <summary>
        /// Selects which block of "04-xx" keys and which pair of bits in "30-31" GetParameter and
        /// SetParameter use: A uses 04-01 to 04-16 with bits 0x01 and 0x02, B uses 04-21 to 04-36
        /// with 0x04 and 0x08, and C uses 04-41 to 04-56 with 0x10 and 0x20.
        /// </summary>
        public enum axis
        {
            A = 0,
            B,
            C
        }

        private axis _axis_setting = axis.A;
        /// <summary>
        /// Fixed en-US culture, so every formatted number uses a '.' decimal point whatever the
        /// machine's regional settings are.
        /// </summary>
        private CultureInfo cultureinfo = new CultureInfo("en-US");
        /// <summary>
        /// Only its ending matters: "min" shows speed[0] itself, "sec" shows speed[0] divided by
        /// 60, and any other ending shows Motor_RPM[0]. It is also appended after the number in the
        /// speed caption.
        /// </summary>
        public string unit = "m/min";
        /// <summary>
        /// Read by GetParameter and SetParameter on each call, so set it before either one is
        /// called.
        /// </summary>
        public axis AXIS_Setting { set { _axis_setting = value; } get { return _axis_setting; } }
        /// <summary>
        /// Indexes 0 to 3 are read. Index 0 is the reference speed, and indexes 1 to 3 are the
        /// slower speeds drawn as red, blue and green curves.
        /// </summary>
        public ulong[] Motor_RPM;
        /// <summary>
        /// Has the same four-entry layout as Motor_RPM. speed[0] is the divisor in SetParameter's
        /// scaled branch and the source of the displayed acceleration values.
        /// </summary>
        public double[] speed;

        /// <summary>
        /// Expose the two group box captions so the host can relabel the directions.
        /// </summary>
        public string Title_CW { get => groupBox_SSSD_CW.Text; set => groupBox_SSSD_CW.Text = value; }
        public string Title_CCW { get => groupBox_SSSD_CCW.Text; set => groupBox_SSSD_CCW.Text = value; }

        /// <summary>
        /// The legend is drawn once here. Its four coloured strokes match the pens used for the
        /// four curves in the handlers: orange for the top speed, then red, blue and green for
        /// slower speeds 1 to 3.
        /// </summary>
        public ucSSSDGraph()
        {
            InitializeComponent();
            Bitmap bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawString(Resources.frmProperty_2874, new Font("MS UI Gothic", 7f), Brushes.Black, new PointF(10f, 5f));
            graphics.DrawLine(new Pen(Brushes.DarkOrange, 2f), new Point(5, 18), new Point(50, 18));
            graphics.DrawString(Resources.frmProperty_2877, new Font("MS UI Gothic", 7f), Brushes.Black, new PointF(10f, 25f));
            graphics.DrawLine(new Pen(Brushes.Red, 2f), new Point(5, 38), new Point(50, 38));
            graphics.DrawString(Resources.frmProperty_2880, new Font("MS UI Gothic", 7f), Brushes.Black, new PointF(10f, 45f));
            graphics.DrawLine(new Pen(Brushes.DodgerBlue, 2f), new Point(5, 58), new Point(50, 58));
            graphics.DrawString(Resources.frmProperty_2883, new Font("MS UI Gothic", 7f), Brushes.Black, new PointF(10f, 65f));
            graphics.DrawLine(new Pen(Brushes.ForestGreen, 2f), new Point(5, 78), new Point(50, 78));
            // One Bitmap instance serves as the legend image for both direction groups.
            pictureBox1.Image = bitmap;
            pictureBox2.Image = bitmap;
        }

        /// <summary>
        /// Adds an overload beside Control.Update(). A call with no arguments still reaches the
        /// base repaint, not this method.
        /// </summary>
        public void Update(ulong[] _Motor_RPM, double[] _speed, string _unit = "")
        {
            // LINQ ToArray makes new arrays, so later changes to the caller's arrays do not reach
            // the graphs. A null argument throws here.
            Motor_RPM = _Motor_RPM.ToArray();
            speed = _speed.ToArray();
            // Both graphs are redrawn only when a unit is given and every RPM is above zero.
            // Otherwise the arrays are stored but the pictures and unit stay as they were. Min on
            // an empty array throws.
            if (_unit != "" && Motor_RPM.Min() > 0)
            {
                unit = _unit;
                // The handlers ignore sender and e, so null is passed to run them directly as
                // redraw routines.
                cmb_Acc_ma_cw_SelectedIndexChanged(null, null);
                cmb_Acc_ma_ccw_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Each SelectedIndex assignment raises SelectedIndexChanged, so once Motor_RPM is set the
        /// graph is redrawn after every line. A stored value outside 0 to 25 (or 0 to 1 for the
        /// mode combos) makes the ComboBox throw.
        /// </summary>
        public void GetParameter(clsNodeProperty property)
        {
            switch (AXIS_Setting)
            {
                case axis.A:
                    // The four base slots are four apart: CW accel, CCW accel, CW decel, CCW
                    // decel. This is the same order SetParameter's loop index i follows.
                    cmb_Acc_ma_cw.SelectedIndex = (int)property.param["04-01"].value;
                    cmb_Acc_ma_ccw.SelectedIndex = (int)property.param["04-05"].value;
                    cmb_dec_ma_cw.SelectedIndex = (int)property.param["04-09"].value;
                    cmb_dec_ma_ccw.SelectedIndex = (int)property.param["04-13"].value;
                    // A set bit picks index 1 ("m/s2") and a clear bit picks index 0 ("sec"). For
                    // example, a "30-31" value of 0x03 puts both axis-A mode combos on "m/s2".
                    if ((property.param["30-31"].value & 0x01) == 0x01) { cmb_ma_cw_mode.SelectedIndex = 1; } else { cmb_ma_cw_mode.SelectedIndex = 0; }
                    if ((property.param["30-31"].value & 0x02) == 0x02) { cmb_ma_ccw_mode.SelectedIndex = 1; } else { cmb_ma_ccw_mode.SelectedIndex = 0; }
                    break;
                case axis.B:
                    cmb_Acc_ma_cw.SelectedIndex = (int)property.param["04-21"].value;
                    cmb_Acc_ma_ccw.SelectedIndex = (int)property.param["04-25"].value;
                    cmb_dec_ma_cw.SelectedIndex = (int)property.param["04-29"].value;
                    cmb_dec_ma_ccw.SelectedIndex = (int)property.param["04-33"].value;
                    // Axis B reads the next bit pair, 0x04 for CW and 0x08 for CCW.
                    if ((property.param["30-31"].value & 0x04) == 0x04) { cmb_ma_cw_mode.SelectedIndex = 1; } else { cmb_ma_cw_mode.SelectedIndex = 0; }
                    if ((property.param["30-31"].value & 0x08) == 0x08) { cmb_ma_ccw_mode.SelectedIndex = 1; } else { cmb_ma_ccw_mode.SelectedIndex = 0; }
                    break;
                case axis.C:
                    cmb_Acc_ma_cw.SelectedIndex = (int)property.param["04-41"].value;
                    cmb_Acc_ma_ccw.SelectedIndex = (int)property.param["04-45"].value;
                    cmb_dec_ma_cw.SelectedIndex = (int)property.param["04-49"].value;
                    cmb_dec_ma_ccw.SelectedIndex = (int)property.param["04-53"].value;
                    // Axis C reads bits 0x10 for CW and 0x20 for CCW.
                    if ((property.param["30-31"].value & 0x10) == 0x10) { cmb_ma_cw_mode.SelectedIndex = 1; } else { cmb_ma_cw_mode.SelectedIndex = 0; }
                    if ((property.param["30-31"].value & 0x20) == 0x20) { cmb_ma_ccw_mode.SelectedIndex = 1; } else { cmb_ma_ccw_mode.SelectedIndex = 0; }
                    break;
            }
        }
        /// <summary>
        /// For each of the four ramps, the combo index is stored in the base slot and then copied
        /// or scaled into the three slots that follow it. The "30-31" mode bits are then updated.
        /// In the scaled branch the speed array must hold at least four entries.
        /// </summary>
        public void SetParameter(clsNodeProperty property)
        {
            switch (AXIS_Setting)
            {
                case axis.A:
                    // A switch block is one scope, so these two variables are also visible in the
                    // B and C sections, and every loop pass assigns them before use.
                    ulong mode;
                    ulong time;
                    // i selects the ramp: 0 is CW accel, 1 is CCW accel, 2 is CW decel and 3 is
                    // CCW decel. Base key = 4*i+1, and the derived keys are 4*i+2 to 4*i+4. For i
                    // = 1 the base is 04-05 and the derived keys are 04-06, 04-07 and 04-08.
                    for (int i = 0; i < 4; i++)
                    {
                        mode = 0;
                        time = 0;
                        switch (i)
                        {
                            case 0:
                                property.param["04-01"].value = (ulong)cmb_Acc_ma_cw.SelectedIndex;
                                time = property.param["04-01"].value;
                                if (cmb_ma_cw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 1:
                                property.param["04-05"].value = (ulong)cmb_Acc_ma_ccw.SelectedIndex;
                                time = property.param["04-05"].value;
                                if (cmb_ma_ccw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 2:
                                property.param["04-09"].value = (ulong)cmb_dec_ma_cw.SelectedIndex;
                                time = property.param["04-09"].value;
                                if (cmb_ma_cw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 3:
                                property.param["04-13"].value = (ulong)cmb_dec_ma_ccw.SelectedIndex;
                                time = property.param["04-13"].value;
                                if (cmb_ma_ccw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                        }
                        // In "sec" mode every speed gets the same ramp time, so the three derived
                        // slots are copies of the base value.
                        if (mode == 0)
                        {
                            property.param["04-" + (i * 4 + 2).ToString("00")].value = time;
                            property.param["04-" + (i * 4 + 3).ToString("00")].value = time;
                            property.param["04-" + (i * 4 + 4).ToString("00")].value = time;
                        }
                        else
                        {
                            // In "m/s2" mode each ramp time is scaled by the speed ratio, so
                            // slower speeds reach their level sooner. For example, with time 10
                            // and speed {60, 30, 15, 6}, the results are 5, Math.Round(2.5) = 2
                            // (round-half-to-even), and 1.
                            property.param["04-" + (i * 4 + 2).ToString("00")].value = (ulong)Math.Round(time * speed[1] / speed[0]);
                            property.param["04-" + (i * 4 + 3).ToString("00")].value = (ulong)Math.Round(time * speed[2] / speed[0]);
                            property.param["04-" + (i * 4 + 4).ToString("00")].value = (ulong)Math.Round(time * speed[3] / speed[0]);
                        }
                    }
                    // For axis A, "30-31" is overwritten with 0 or 0x01, which clears any other
                    // bits before 0x02 is possibly ORed in.
                    if (cmb_ma_cw_mode.SelectedIndex == 0) { property.param["30-31"].value = 0; } else { property.param["30-31"].value = 0x01; }
                    if (cmb_ma_ccw_mode.SelectedIndex == 0) { } else { property.param["30-31"].value |= 0x02; }
                    break;
                // Same scheme as axis A, with every key shifted by 20: base keys 04-21, 25, 29 and
                // 33, and derived keys from 4*i+22.
                case axis.B:
                    for (int i = 0; i < 4; i++)
                    {
                        mode = 0;
                        time = 0;
                        switch (i)
                        {
                            case 0:
                                property.param["04-21"].value = (ulong)cmb_Acc_ma_cw.SelectedIndex;
                                time = property.param["04-21"].value;
                                if (cmb_ma_cw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 1:
                                property.param["04-25"].value = (ulong)cmb_Acc_ma_ccw.SelectedIndex;
                                time = property.param["04-25"].value;
                                if (cmb_ma_ccw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 2:
                                property.param["04-29"].value = (ulong)cmb_dec_ma_cw.SelectedIndex;
                                time = property.param["04-29"].value;
                                if (cmb_ma_cw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 3:
                                property.param["04-33"].value = (ulong)cmb_dec_ma_ccw.SelectedIndex;
                                time = property.param["04-33"].value;
                                if (cmb_ma_ccw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                        }
                        if (mode == 0)
                        {
                            property.param["04-" + (i * 4 + 22).ToString("00")].value = time;
                            property.param["04-" + (i * 4 + 23).ToString("00")].value = time;
                            property.param["04-" + (i * 4 + 24).ToString("00")].value = time;
                        }
                        else
                        {
                            property.param["04-" + (i * 4 + 22).ToString("00")].value = (ulong)Math.Round(time * speed[1] / speed[0]);
                            property.param["04-" + (i * 4 + 23).ToString("00")].value = (ulong)Math.Round(time * speed[2] / speed[0]);
                            property.param["04-" + (i * 4 + 24).ToString("00")].value = (ulong)Math.Round(time * speed[3] / speed[0]);
                        }
                    }
                    // Axis B only ORs its bits in and never clears them, so a bit already set
                    // stays set when its combo is back on "sec".
                    if (cmb_ma_cw_mode.SelectedIndex != 0) { property.param["30-31"].value |= 0x04; }
                    if (cmb_ma_ccw_mode.SelectedIndex == 0) { } else { property.param["30-31"].value |= 0x08; }
                    break;
                // Same scheme as axis A, with keys shifted by 40: base keys 04-41, 45, 49 and 53,
                // and derived keys from 4*i+42.
                case axis.C:
                    for (int i = 0; i < 4; i++)
                    {
                        mode = 0;
                        time = 0;
                        switch (i)
                        {
                            case 0:
                                property.param["04-41"].value = (ulong)cmb_Acc_ma_cw.SelectedIndex;
                                time = property.param["04-41"].value;
                                if (cmb_ma_cw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 1:
                                property.param["04-45"].value = (ulong)cmb_Acc_ma_ccw.SelectedIndex;
                                time = property.param["04-45"].value;
                                if (cmb_ma_ccw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 2:
                                property.param["04-49"].value = (ulong)cmb_dec_ma_cw.SelectedIndex;
                                time = property.param["04-49"].value;
                                if (cmb_ma_cw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                            case 3:
                                property.param["04-53"].value = (ulong)cmb_dec_ma_ccw.SelectedIndex;
                                time = property.param["04-53"].value;
                                if (cmb_ma_ccw_mode.SelectedIndex == 1) { mode = 1; }
                                break;
                        }
                        if (mode == 0)
                        {
                            property.param["04-" + (i * 4 + 42).ToString("00")].value = time;
                            property.param["04-" + (i * 4 + 43).ToString("00")].value = time;
                            property.param["04-" + (i * 4 + 44).ToString("00")].value = time;
                        }
                        else
                        {
                            property.param["04-" + (i * 4 + 42).ToString("00")].value = (ulong)Math.Round(time * speed[1] / speed[0]);
                            property.param["04-" + (i * 4 + 43).ToString("00")].value = (ulong)Math.Round(time * speed[2] / speed[0]);
                            property.param["04-" + (i * 4 + 44).ToString("00")].value = (ulong)Math.Round(time * speed[3] / speed[0]);
                        }
                    }
                    // Like axis B, axis C only ORs in bits 0x10 and 0x20.
                    if (cmb_ma_cw_mode.SelectedIndex != 0) { property.param["30-31"].value |= 0x10; }
                    if (cmb_ma_ccw_mode.SelectedIndex == 0) { } else { property.param["30-31"].value |= 0x20; }
                    break;
            }
        }

        /// <summary>
        /// Caption text for the reference speed. For example, speed[0] = 45 gives "45.0" for a unit
        /// ending in "min", "0.75" for one ending in "sec", and otherwise Motor_RPM[0] as a whole
        /// number.
        /// </summary>
        private string Speed1_String
        {
            get
            {
                if (unit.EndsWith("min")) { return Math.Round(speed[0], 1).ToString("0.0", cultureinfo); }
                else if (unit.EndsWith("sec")) { return Math.Round(speed[0] / 60, 2).ToString("0.00", cultureinfo); }
                return Motor_RPM[0].ToString();
            }
        }

        /// <summary>
        /// Bound to all three CW combos, and also called from Update. It rebuilds the CW graph, the
        /// two acceleration labels and the speed caption.
        /// </summary>
        private void cmb_Acc_ma_cw_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception, such as an empty or too-short array, ends drawing silently. Images
            // and labels already changed in this pass stay changed, and the rest keep their old
            // state.
            try
            {
                Bitmap bitmap;
                Graphics graph;
                Size size = pictureBox_MA_CW.Size;
                bitmap = new Bitmap(size.Width, pictureBox_MA_CW.Size.Height);
                graph = Graphics.FromImage(bitmap);
                // Until Update has supplied data, the handler returns before drawing anything.
                if (Motor_RPM == null) { return; }
                int index = Array.IndexOf(Motor_RPM, Motor_RPM.Max());
                switch (index)
                {
                    case 0:
                        if (unit.EndsWith("min")) { Math.Round(speed[0], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[0] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[0].ToString(); }
                        break;
                    case 1:
                        if (unit.EndsWith("min")) { Math.Round(speed[1], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[1] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[1].ToString(); }
                        break;
                    case 2:
                        if (unit.EndsWith("min")) { Math.Round(speed[2], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[2] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[2].ToString(); }
                        break;
                    case 3:
                        if (unit.EndsWith("min")) { Math.Round(speed[3], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[3] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[3].ToString(); }
                        break;
                }
                // Plot y runs downward over a 90-pixel height, and the largest RPM spans 80
                // pixels. For example, RPM {1800, 900, 450, 180} gives a plateau at y = 90 -
                // 1800/1800*80 = 10.
                float PixelsPerRev = 90 - Motor_RPM[0] / (float)Motor_RPM.Max() * 80;

                // Height of the reference plateau above the bottom edge. In the example above it
                // is 80 pixels, and slower curves use it multiplied by their RPM ratio.
                float MotorDecimalRev = 90f - PixelsPerRev;
                // Trapezoid at 2 pixels per 0.1 s. Index 25 (2.5 s) puts the acceleration corner
                // at x = 50 and the deceleration corner at 200 - 50 - 2 = 148. These are the same
                // bounds the clamps below enforce.
                Point[] pnts = new Point[] {
                new Point(0,pictureBox_MA_CW.Height),
                new Point((int)(cmb_Acc_ma_cw.SelectedIndex * 2),(int)PixelsPerRev),
                new Point(pictureBox_MA_CW.Width - (int)(cmb_dec_ma_cw.SelectedIndex * 2) - 2,(int)PixelsPerRev),
                new Point(pictureBox_MA_CW.Width -2,pictureBox_MA_CW.Size.Height),
            };
                // The orange reference curve is drawn first, and the slower curves are drawn over
                // it.
                graph.DrawLines(new Pen(Brushes.DarkOrange, 2), pnts);
                double Acc_ma = 0;
                double Dec_ma = 0;
                // The speed is divided by 60 and then by the ramp time in seconds. For example,
                // speed[0] = 60 with index 5 (0.5 s) gives 1.0 / 0.5 = 2.00.
                Acc_ma = speed[0] / 60;
                Dec_ma = Acc_ma;
                label66.Text = Resources.frmProperty_Acceleration + (Acc_ma / (double)((double)cmb_Acc_ma_cw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
                label67.Text = Resources.frmProperty_Deceleration + (Dec_ma / (double)((double)cmb_dec_ma_cw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
                // A global flag in frmMain picks feet or metres for the suffix, and the number
                // itself is not converted.
                if (frmMain.unit_type)
                {
                    // The unit suffix is skipped when the formatted number's text contains
                    // "Infinity".
                    if (!label66.Text.Contains("Infinity")) { label66.Text += " ft/s2"; }
                    if (!label67.Text.Contains("Infinity")) { label67.Text += " ft/s2"; }
                }
                else
                {
                    if (!label66.Text.Contains("Infinity")) { label66.Text += " m/s2"; }
                    if (!label67.Text.Contains("Infinity")) { label67.Text += " m/s2"; }
                }
                // A zero ramp time always shows the name followed by " -", whatever was formatted
                // above.
                if (cmb_Acc_ma_cw.SelectedIndex == 0) { label66.Text = Resources.frmProperty_Acceleration + " -"; }
                if (cmb_dec_ma_cw.SelectedIndex == 0) { label67.Text = Resources.frmProperty_Deceleration + " -"; }
                // Slower RPMs relative to Motor_RPM[0]. These stay 0 when Motor_RPM[0] is 0, so
                // all three slower curves then lie flat on the bottom edge. For example, {1800,
                // 900, 450, 180} gives 0.5, 0.25 and 0.1.
                float[] SlowRPM_Ratio = new float[3];
                if (Motor_RPM[0] != 0)
                {
                    SlowRPM_Ratio[0] = (float)Motor_RPM[1] / (float)Motor_RPM[0];
                    SlowRPM_Ratio[1] = (float)Motor_RPM[2] / (float)Motor_RPM[0];
                    SlowRPM_Ratio[2] = (float)Motor_RPM[3] / (float)Motor_RPM[0];
                }
                // The start and end points are shared with the reference curve. Only the two
                // plateau corners change for each slower speed.
                Point[] rpmAcc = new Point[4];
                rpmAcc[0] = pnts[0];
                rpmAcc[3] = pnts[3];
                // In "sec" mode the corners keep the reference x positions, so each slower curve
                // takes the same time with a gentler slope. Its height in the example is 90 -
                // round(80*0.5) = 50.
                if (cmb_ma_cw_mode.SelectedIndex == 0)
                {
                    rpmAcc[1] = new Point(pnts[1].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                    rpmAcc[2] = new Point(pnts[2].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                }
                else
                {
                    // In "m/s2" mode the ramp width shrinks by the ratio so the slope matches the
                    // reference. For example, index 20 gives a reference corner at x = 40, and
                    // ratio 0.5 moves it to 20.
                    rpmAcc[1] = new Point((int)(Math.Round((double)(pnts[1].X * SlowRPM_Ratio[0]))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                    // The deceleration corner is measured back from the right end at x = 198. A
                    // reference corner at 158 with ratio 0.5 gives 198 - 40*0.5 = 178.
                    rpmAcc[2] = new Point((int)(Math.Round((198f - ((198f - (float)pnts[2].X) * SlowRPM_Ratio[0])))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                }
                // Keeps the corners inside the 2.5-second ramp zones (x ≤ 50 on the left, x ≥ 148
                // on the right). This matters when a ratio exceeds 1.
                if (rpmAcc[1].X > 50) { rpmAcc[1].X = 50; }
                if (rpmAcc[2].X < 148) { rpmAcc[2].X = 148; }
                graph.DrawLines(new Pen(Brushes.Red, 2), rpmAcc);
                // Same steps for slower speed 2 (ratio index 1), drawn in blue.
                if (cmb_ma_cw_mode.SelectedIndex == 0)
                {
                    rpmAcc[1] = new Point(pnts[1].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                    rpmAcc[2] = new Point(pnts[2].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                }
                else
                {
                    rpmAcc[1] = new Point((int)(Math.Round((double)(pnts[1].X * SlowRPM_Ratio[1]))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                    rpmAcc[2] = new Point((int)(Math.Round((198f - ((198f - (float)pnts[2].X) * SlowRPM_Ratio[1])))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                }
                if (rpmAcc[1].X > 50) { rpmAcc[1].X = 50; }
                if (rpmAcc[2].X < 148) { rpmAcc[2].X = 148; }
                graph.DrawLines(new Pen(Brushes.DodgerBlue, 2), rpmAcc);
                // Same steps for slower speed 3 (ratio index 2), drawn in green.
                if (cmb_ma_cw_mode.SelectedIndex == 0)
                {
                    rpmAcc[1] = new Point(pnts[1].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                    rpmAcc[2] = new Point(pnts[2].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                }
                else
                {
                    rpmAcc[1] = new Point((int)(Math.Round((double)(pnts[1].X * SlowRPM_Ratio[2]))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                    rpmAcc[2] = new Point((int)(Math.Round((198f - ((198f - (float)pnts[2].X) * SlowRPM_Ratio[2])))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                }
                if (rpmAcc[1].X > 50) { rpmAcc[1].X = 50; }
                if (rpmAcc[2].X < 148) { rpmAcc[2].X = 148; }
                graph.DrawLines(new Pen(Brushes.ForestGreen, 2), rpmAcc);

                // The dotted grid is drawn after the curves, so it lies on top of them.
                Pen GrayPen = new Pen(Color.Gray);
                GrayPen.DashStyle = DashStyle.Dot;
                // Lines at x = 10 to 50 mark every 0.5 s of acceleration (5 indexes at 2 pixels
                // each), matching the "0.5 1.5 2.5 (sec)" label under the graph.
                for (int x = 10; x <= 50; x += 10)
                {
                    graph.DrawLine(GrayPen, new Point(x, 90), new Point(x, 0));
                }
                int width = pictureBox_MA_CW.Width;
                // Mirrors the left grid, shifted 2 pixels like the curve's right end. The lines
                // land at x = 148 to 188 for a 200-pixel box.
                for (int x = width - 50; x <= width - 10; x += 10)
                {
                    graph.DrawLine(GrayPen, new Point(x - 2, 90), new Point(x - 2, 0));
                }
                // One horizontal guide is drawn at each plateau height: the reference first, then
                // the three slower speeds.
                graph.DrawLine(GrayPen, new Point(0, pnts[1].Y), new Point(width, pnts[1].Y));
                graph.DrawLine(GrayPen, new Point(0, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0]))), new Point(width, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0]))));
                graph.DrawLine(GrayPen, new Point(0, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1]))), new Point(width, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1]))));
                graph.DrawLine(GrayPen, new Point(0, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2]))), new Point(width, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2]))));

                Pen x_Pen = new Pen(Color.Blue);
                Pen y_Pen = new Pen(Color.Gray);
                // Refresh repaints the box at once instead of waiting for the next paint message.
                pictureBox_MA_CW.Image = bitmap;
                pictureBox_MA_CW.Refresh();
                // The speed caption is drawn right-aligned against the right edge of a 55 by 84
                // box, starting 5 pixels from the top.
                Bitmap bmp = new Bitmap(pictureBox5.Width, pictureBox5.Height);
                Graphics graphics = Graphics.FromImage(bmp);
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Far;
                var ss = Speed1_String + unit;
                var size2 = graphics.MeasureString(ss, new Font("MS UI Gothic", 9));
                // When number and unit together are wider than the box, the unit moves to a second
                // line.
                if (size2.Width > pictureBox5.Width) { ss = Speed1_String + "\n" + unit; }
                graphics.DrawString(ss, new Font("MS UI Gothic", 9), Brushes.Black, new PointF(pictureBox5.Width, 5), strFormat);
                pictureBox5.Image = bmp;
            }
            catch { }
        }

        /// <summary>
        /// CCW counterpart of the CW handler, bound to the three CCW combos. It uses the same
        /// scales, clamps and label rules.
        /// </summary>
        private void cmb_Acc_ma_ccw_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Bitmap bitmap;
                Graphics graph;
                // The bitmap size comes from pictureBox_MA_CW. The designer sizes both graph boxes
                // 200 by 90, so the image fits pictureBox_MA_CCW.
                Size size = pictureBox_MA_CW.Size;
                bitmap = new Bitmap(size.Width, pictureBox_MA_CW.Size.Height);
                graph = Graphics.FromImage(bitmap);
                if (Motor_RPM == null) { return; }
                int index = Array.IndexOf(Motor_RPM, Motor_RPM.Max());
                switch (index)
                {
                    case 0:
                        if (unit.EndsWith("min")) { Math.Round(speed[0], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[0] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[0].ToString(); }
                        break;
                    case 1:
                        if (unit.EndsWith("min")) { Math.Round(speed[1], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[1] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[1].ToString(); }
                        break;
                    case 2:
                        if (unit.EndsWith("min")) { Math.Round(speed[2], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[2] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[2].ToString(); }
                        break;
                    case 3:
                        if (unit.EndsWith("min")) { Math.Round(speed[3], 1).ToString("0.0", cultureinfo); }
                        else if (unit.EndsWith("sec")) { Math.Round(speed[3] / 60, 2).ToString("0.00", cultureinfo); }
                        else { Motor_RPM[3].ToString(); }
                        break;
                }
                float PixelsPerRev = 90 - Motor_RPM[0] / (float)Motor_RPM.Max() * 80;

                float MotorDecimalRev = 90f - PixelsPerRev;
                // The trapezoid follows the CCW acceleration and deceleration combos, at the same
                // 2 pixels per 0.1 s.
                Point[] pnts = new Point[] {
                new Point(0,pictureBox_MA_CCW.Height),
                new Point((int)(cmb_Acc_ma_ccw.SelectedIndex * 2),(int)PixelsPerRev),
                new Point(pictureBox_MA_CCW.Width - (int)(cmb_dec_ma_ccw.SelectedIndex * 2) - 2,(int)PixelsPerRev),
                new Point(pictureBox_MA_CCW.Width -2,pictureBox_MA_CCW.Size.Height),
            };
                graph.DrawLines(new Pen(Brushes.DarkOrange, 2), pnts);
                float AccPerRev = 80f / cmb_Acc_ma_ccw.SelectedIndex;
                double Acc_ma = 0;
                double Dec_ma = 0;
                Acc_ma = speed[0] / 60;
                Dec_ma = Acc_ma;
                // Uses speed[0]/60 divided by the CCW ramp time in seconds. Index 0 is replaced by
                // the dash form further down.
                label68.Text = Resources.frmProperty_Acceleration + (Acc_ma / (double)((double)cmb_Acc_ma_ccw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
                label69.Text = Resources.frmProperty_Deceleration + (Dec_ma / (double)((double)cmb_dec_ma_ccw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
                if (frmMain.unit_type)
                {
                    if (!label68.Text.Contains("Infinity")) { label68.Text += " ft/s2"; }
                    if (!label69.Text.Contains("Infinity")) { label69.Text += " ft/s2"; }
                }
                else
                {
                    if (!label68.Text.Contains("Infinity")) { label68.Text += " m/s2"; }
                    if (!label69.Text.Contains("Infinity")) { label69.Text += " m/s2"; }
                }
                if (cmb_Acc_ma_ccw.SelectedIndex == 0) { label68.Text = Resources.frmProperty_Acceleration + " -"; }
                if (cmb_dec_ma_ccw.SelectedIndex == 0) { label69.Text = Resources.frmProperty_Deceleration + " -"; }

                float[] SlowRPM_Ratio = new float[3];
                if (Motor_RPM[0] != 0)
                {
                    SlowRPM_Ratio[0] = (float)Motor_RPM[1] / (float)Motor_RPM[0];
                    SlowRPM_Ratio[1] = (float)Motor_RPM[2] / (float)Motor_RPM[0];
                    SlowRPM_Ratio[2] = (float)Motor_RPM[3] / (float)Motor_RPM[0];
                }
                Point[] rpmAcc = new Point[4];
                rpmAcc[0] = pnts[0];
                rpmAcc[3] = pnts[3];
                // The mode test uses the CCW mode combo, so each direction can scale its slower
                // curves independently.
                if (cmb_ma_ccw_mode.SelectedIndex == 0)
                {
                    rpmAcc[1] = new Point(pnts[1].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                    rpmAcc[2] = new Point(pnts[2].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                }
                else
                {
                    rpmAcc[1] = new Point((int)(Math.Round((double)(pnts[1].X * SlowRPM_Ratio[0]))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                    rpmAcc[2] = new Point((int)(Math.Round((198f - ((198f - (float)pnts[2].X) * SlowRPM_Ratio[0])))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0])));
                }
                if (rpmAcc[1].X > 50) { rpmAcc[1].X = 50; }
                if (rpmAcc[2].X < 148) { rpmAcc[2].X = 148; }
                graph.DrawLines(new Pen(Brushes.Red, 2), rpmAcc);
                if (cmb_ma_ccw_mode.SelectedIndex == 0)
                {
                    rpmAcc[1] = new Point(pnts[1].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                    rpmAcc[2] = new Point(pnts[2].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                }
                else
                {
                    rpmAcc[1] = new Point((int)(Math.Round((double)(pnts[1].X * SlowRPM_Ratio[1]))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                    rpmAcc[2] = new Point((int)(Math.Round((198f - ((198f - (float)pnts[2].X) * SlowRPM_Ratio[1])))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1])));
                }
                if (rpmAcc[1].X > 50) { rpmAcc[1].X = 50; }
                if (rpmAcc[2].X < 148) { rpmAcc[2].X = 148; }
                graph.DrawLines(new Pen(Brushes.DodgerBlue, 2), rpmAcc);
                if (cmb_ma_ccw_mode.SelectedIndex == 0)
                {
                    rpmAcc[1] = new Point(pnts[1].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                    rpmAcc[2] = new Point(pnts[2].X, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                }
                else
                {
                    rpmAcc[1] = new Point((int)(Math.Round((double)(pnts[1].X * SlowRPM_Ratio[2]))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                    rpmAcc[2] = new Point((int)(Math.Round((198f - ((198f - (float)pnts[2].X) * SlowRPM_Ratio[2])))), 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2])));
                }
                if (rpmAcc[1].X > 50) { rpmAcc[1].X = 50; }
                if (rpmAcc[2].X < 148) { rpmAcc[2].X = 148; }
                graph.DrawLines(new Pen(Brushes.ForestGreen, 2), rpmAcc);

                Pen GrayPen = new Pen(Color.Gray);
                GrayPen.DashStyle = DashStyle.Dot;
                for (int x = 10; x <= 50; x += 10)
                {
                    graph.DrawLine(GrayPen, new Point(x, 90), new Point(x, 0));
                }
                // The grid width comes from the CW box, which the designer sizes the same as the
                // CCW box.
                int width = pictureBox_MA_CW.Width;
                for (int x = width - 50; x <= width - 10; x += 10)
                {
                    graph.DrawLine(GrayPen, new Point(x - 2, 90), new Point(x - 2, 0));
                }
                graph.DrawLine(GrayPen, new Point(0, pnts[1].Y), new Point(width, pnts[1].Y));
                graph.DrawLine(GrayPen, new Point(0, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0]))), new Point(width, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[0]))));
                graph.DrawLine(GrayPen, new Point(0, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1]))), new Point(width, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[1]))));
                graph.DrawLine(GrayPen, new Point(0, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2]))), new Point(width, 90 - (int)(Math.Round(MotorDecimalRev * SlowRPM_Ratio[2]))));

                Pen x_Pen = new Pen(Color.Blue);
                Pen y_Pen = new Pen(Color.Gray);
                pictureBox_MA_CCW.Image = bitmap;
                pictureBox_MA_CCW.Refresh();
                // The caption bitmap takes pictureBox5's size but is shown in pictureBox6. The
                // designer sizes both boxes 55 by 84.
                Bitmap bmp = new Bitmap(pictureBox5.Width, pictureBox5.Height);
                Graphics graphics = Graphics.FromImage(bmp);
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Far;
                var ss = Speed1_String + unit;
                var size2 = graphics.MeasureString(ss, new Font("MS UI Gothic", 9));
                // The wrap test compares against pictureBox6's width, as in the CW handler.
                if (size2.Width > pictureBox6.Width) { ss = Speed1_String + "\n" + unit; }
                graphics.DrawString(ss, new Font("MS UI Gothic", 9), Brushes.Black, new PointF(pictureBox6.Width, 5), strFormat);
                pictureBox6.Image = bmp;
            }
            catch { }
        }
    }
}
