using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Fitting diagnosis (Online > 金具診断): graphs of the motor currents and speeds of up to five boards,
    /// chosen and started in frmCurrentMonitorSetting, which this window opens and which closes it.
    /// After Current_Monitor_Start (0C 03) each board sends datagrams to PC:40002, PC being the address chosen in frmSelectIP:
    /// packet type 7, two reserved bytes, then six little-endian Int16 values:
    /// current A, B, C in tenths of an ampere and speed A, B, C in rpm (as the monitor packets 3, 4, 6).
    /// </summary>
    public partial class frmCurrentMonitor2 : Form
    {
        /// <summary>Samples kept per channel: the graph width and the min/max/average window.</summary>
        private const int SAMPLE_COUNT = 200;
        private readonly frmCurrentMonitorSetting setting;
        private readonly string pc_ip;
        private string[] monitor_ips = new string[0];
        private UdpClient udp;
        private Dictionary<string, LinkedList<int>[]> current_list = new Dictionary<string, LinkedList<int>[]>();
        private Dictionary<string, LinkedList<int>[]> rpm_list = new Dictionary<string, LinkedList<int>[]>();

        public frmCurrentMonitor2(string[] ib_list, string ip)
        {
            InitializeComponent();
            pc_ip = ip;
            setting = new frmCurrentMonitorSetting(ib_list, this);
        }

        private void frmCurrentMonitor2_Load(object sender, EventArgs e)
        {
            setting.Show();
        }

        /// <summary>
        /// Starts the stream on every board selected in the setting window; false (all stopped again)
        /// when none is selected or a board or the PC port cannot be reached.
        /// </summary>
        public bool Start()
        {
            string[] ips = setting.monitor_list;
            if (ips == null)
            {
                return false;
            }
            current_list = ips.ToDictionary(ip => ip, ip => new[] { new LinkedList<int>(), new LinkedList<int>(), new LinkedList<int>() });
            rpm_list = ips.ToDictionary(ip => ip, ip => new[] { new LinkedList<int>(), new LinkedList<int>(), new LinkedList<int>() });
            try
            {
                udp = Open_Receiver(IPAddress.Parse(pc_ip), ips);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.frmMSM_Monitor_338 + "\n" + pc_ip, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            monitor_ips = ips;
            foreach (string ip in ips)
            {
                if (!Stream_Start(ip, pc_ip))
                {
                    Stop();
                    MessageBox.Show(Properties.Resources.frmMSM_Monitor_351 + "\n" + ip, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            timer_sample.Interval = setting.INTERVAL == frmCurrentMonitorSetting.interval._10msec ? 10 : setting.INTERVAL == frmCurrentMonitorSetting.interval._100msec ? 100 : 1000;
            timer_sample.Start();
            return true;
        }

        /// <summary>Stops the stream on the boards started last and releases the port; does nothing when not running.</summary>
        public void Stop()
        {
            timer_sample.Stop();
            if (udp != null)
            {
                udp.Close();
                udp = null;
            }
            foreach (string ip in monitor_ips)
            {
                Stream_Stop(ip);
            }
            monitor_ips = new string[0];
        }

        /// <summary>
        /// Opens PC:40002 and keeps, in Monitorclass.current_data, the last current datagram of each
        /// board in ips until the returned client is closed. Throws when the port cannot be opened.
        /// </summary>
        private static UdpClient Open_Receiver(IPAddress pc, ICollection<string> ips)
        {
            lock (Monitorclass.current_data)
            {
                Monitorclass.current_data.Clear();
            }
            Monitorclass.current_update_flag = false;
            Monitorclass.current_ip = "";
            UdpClient receiver = new UdpClient(new IPEndPoint(pc, CUdpComm.Port));
            new Thread(() =>
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    while (true)
                    {
                        byte[] data = receiver.Receive(ref from);
                        string ip = from.Address.ToString();
                        if (data.Length >= 15 && data[0] == 7 && ips.Contains(ip))
                        {
                            lock (Monitorclass.current_data)
                            {
                                Monitorclass.current_data[ip] = data;
                                Monitorclass.current_ip = ip;
                                Monitorclass.current_update_flag = true;
                            }
                        }
                    }
                }
                catch
                {
                    // The client was closed.
                }
            }) { IsBackground = true }.Start();
            return receiver;
        }

        /// <summary>Tells the board to send its currents to pc.</summary>
        private static bool Stream_Start(string ip, string pc)
        {
            using (clstcp_com tcp = new clstcp_com(ip))
            {
                bool ok = tcp.Connect() && tcp.Current_Monitor_Start(pc);
                tcp.Closed();
                return ok;
            }
        }

        private static void Stream_Stop(string ip)
        {
            using (clstcp_com tcp = new clstcp_com(ip))
            {
                if (tcp.Connect())
                {
                    tcp.Current_Monitor_Stop();
                    tcp.Closed();
                }
            }
        }

        /// <summary>The board's latest values, or null before its first datagram.</summary>
        private static byte[] Latest(string ip)
        {
            byte[] data;
            lock (Monitorclass.current_data)
            {
                Monitorclass.current_data.TryGetValue(ip, out data);
            }
            return data;
        }

        private static int Int16_At(byte[] data, int index)
        {
            return (short)(data[index] | (data[index + 1] << 8));
        }

        private static void Add_Sample(LinkedList<int>[] lists, int a, int b, int c)
        {
            int[] values = { a, b, c };
            for (int ch = 0; ch < 3; ch++)
            {
                lists[ch].AddLast(values[ch]);
                if (lists[ch].Count > SAMPLE_COUNT)
                {
                    lists[ch].RemoveFirst();
                }
            }
        }

        /// <summary>Takes one sample of each board's latest values, while the boards are sending.</summary>
        private void timer_sample_Tick(object sender, EventArgs e)
        {
            if (!Monitorclass.current_update_flag)
            {
                return;
            }
            Monitorclass.current_update_flag = false;
            DateTime now = DateTime.Now;
            foreach (string ip in monitor_ips)
            {
                byte[] data = Latest(ip);
                if (data == null)
                {
                    continue;
                }
                current_value current = new current_value(Int16_At(data, 3), Int16_At(data, 5), now, Int16_At(data, 7));
                rpm_value rpm = new rpm_value(Int16_At(data, 9), Int16_At(data, 11), now, Int16_At(data, 13));
                Add_Sample(current_list[ip], current.Current_A, current.Current_B, current.Current_C);
                Add_Sample(rpm_list[ip], rpm.RPM_A, rpm.RPM_B, rpm.RPM_C);
                setting.Set_Current_Value(ip, current_list[ip][0], current_list[ip][1], current_list[ip][2]);
                setting.Set_RPM_Value(ip, rpm_list[ip][0], rpm_list[ip][1], rpm_list[ip][2]);
            }
            pictureBox_current.Invalidate();
            pictureBox_speed.Invalidate();
        }

        private void pictureBox_current_Paint(object sender, PaintEventArgs e)
        {
            // Current in A; the scale is the largest sample rounded up to a whole ampere.
            double max = Math.Max(1, Math.Ceiling(current_list.Values.SelectMany(l => l).Select(l => l.Any() ? l.Max() : 0).DefaultIfEmpty(0).Max() / 10d));
            Draw_Graph(e.Graphics, pictureBox_current.ClientRectangle, "A", max, 5, current_list, (ip, ch) => 0.1);
        }

        private void pictureBox_speed_Paint(object sender, PaintEventArgs e)
        {
            // Speed in the unit chosen in the setting window, on the range it computed.
            string unit = new[] { "rpm", "m/min", "m/sec", "ft/min" }[(int)setting.speed_mode];
            Draw_Graph(e.Graphics, pictureBox_speed.ClientRectangle, unit, setting.max_speed, setting.split_count, rpm_list,
                (ip, ch) => setting.speed_calc.ContainsKey(ip) ? setting.speed_calc[ip][ch] : 0);
        }

        /// <summary>Draws the grid and one line for each channel whose check box is on, in that check box's colour.</summary>
        private void Draw_Graph(Graphics g, Rectangle r, string unit, double max, int divisions, Dictionary<string, LinkedList<int>[]> lists, Func<string, int, double> factor)
        {
            g.Clear(Color.White);
            Rectangle plot = new Rectangle(r.Left + 50, r.Top + 10, r.Width - 60, r.Height - 20);
            if (max <= 0 || divisions <= 0 || plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            g.DrawString(unit, Font, Brushes.Black, r.Left + 2, r.Top);
            for (int i = 0; i <= divisions; i++)
            {
                float y = plot.Bottom - plot.Height * i / (float)divisions;
                g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                g.DrawString((max * i / divisions).ToString("0.##"), Font, Brushes.Black, r.Left + 2, y - 6);
            }
            g.DrawRectangle(Pens.Gray, plot);
            foreach (var pair in lists)
            {
                CheckBox[] visible = setting.Get_Monitor_Visble(pair.Key);
                for (int ch = 0; ch < 3; ch++)
                {
                    if (visible[ch] == null || !visible[ch].Checked || pair.Value[ch].Count < 2)
                    {
                        continue;
                    }
                    double k = factor(pair.Key, ch);
                    PointF[] points = pair.Value[ch].Select((v, i) => new PointF(
                        plot.Left + plot.Width * i / (float)(SAMPLE_COUNT - 1),
                        plot.Bottom - (float)Math.Max(0, Math.Min(plot.Height, plot.Height * v * k / max)))).ToArray();
                    using (Pen pen = new Pen(visible[ch].FlatAppearance.CheckedBackColor, 2))
                    {
                        g.DrawLines(pen, points);
                    }
                }
            }
        }
    }
}
