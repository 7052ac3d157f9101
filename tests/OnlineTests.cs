using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LDProgrammer.Properties;
using Xunit;

namespace LDProgrammer.Tests
{
    /// <summary>Stand-in units on 127.0.0.51-52 (broadcast 127.0.0.59), where the program broadcasts.</summary>
    public sealed class OnlineUnits : IBUnitFixture
    {
        /// <summary>
        /// Net is the key under which this network is stored in network_list and in
        /// CNetworkState.node_list; Host is the PC-side address.
        /// </summary>
        public const string U1 = "127.0.0.51", U2 = "127.0.0.52", Net = "127.0.0.xx", Host = "127.0.0.50";

        public OnlineUnits() : base("127.0.0.59", U1, U2)
        {
            // The field is static, so the target object is null; from here on, broadcasts made by
            // CUdpComm in this process go to the address this fixture's IBUnit listens on.
            typeof(CUdpComm).GetField("broadcast_address", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, System.Net.IPAddress.Parse("127.0.0.59"));
        }
    }

    /// <summary>The Online jobs of the main window against the unit stand-in.</summary>
    [Collection("App")]
    public class OnlineTests : IClassFixture<OnlineUnits>
    {
        const string U1 = OnlineUnits.U1, U2 = OnlineUnits.U2, Pc = OnlineUnits.Host;

        /// <summary>A project with nodes 51 and 52 on 127.0.0.xx; ladder L1 (L2) run by node logic_nodes[0] ([1]).</summary>
        static frmMain Project(params int[] logic_nodes)
        {
            // FilePass is deleted and recreated with an empty Logic folder, so no .bin or project
            // file from an earlier test is visible.
            frmMain main = App.Main();
            frmMain.FilePass = Path.Combine(Path.GetTempPath(), "ldp-online");
            if (Directory.Exists(frmMain.FilePass))
            {
                Directory.Delete(frmMain.FilePass, true);
            }
            Directory.CreateDirectory(Path.Combine(frmMain.FilePass, "Logic"));
            frmMain.Project_Name = "on.prj2";
            frmMain.Default_PC_Address = Pc;
            Program.mac_chk_less = true;
            main.share = new clsshare { IB_Type = IB_Series.IB_E };
            // Both nodes are registered under Net with their unit addresses; LogicName is "L1" or
            // "L2" only for nodes listed in logic_nodes.
            main.share.network_list[OnlineUnits.Net] = new SortedDictionary<int, clsNodeProperty>
            {
                { 51, new clsNodeProperty(51) { IP_Address = U1, LogicName = Logic(logic_nodes, 51) } },
                { 52, new clsNodeProperty(52) { IP_Address = U2, LogicName = Logic(logic_nodes, 52) } },
            };
            main.Tree_Reflesh();
            // Adds one ladder per listed node through the menu; the dialog handler runs during the
            // click, so it sees the current i and names the ladders L1, L2 in the order of
            // logic_nodes.
            for (int i = 0; i < logic_nodes.Length; i++)
            {
                // The licence is raised to Pro only around the click and then put back.
                LicenceType lic = Program.lisence;
                Program.lisence = LicenceType.Pro;
                using (new Dialogs(f =>
                {
                    App.Field<TextBox>(f, "textBox_Name").Text = "L" + (i + 1);
                    App.Field<TextBox>(f, "textBox_Writer").Text = "me";
                    Dialogs.Handler(f, "button_OK_Click");
                }))
                {
                    App.Click("addToolStripMenuItem3_Click");
                }
                Program.lisence = lic;
            }
            return main;
        }

        static string Logic(int[] logic_nodes, int node)
        {
            // Example: Logic([52], 52) finds index 0 and gives "L1"; Logic([52], 51) gives "".
            int i = Array.IndexOf(logic_nodes, node);
            return i < 0 ? "" : "L" + (i + 1);
        }

        /// <summary>File &gt; Import Logic of a .bin the test writes; node then runs it.</summary>
        static void Import(frmMain main, string name, int node)
        {
            // The file dialog is answered with a .bin written straight into FilePass; after import
            // the project's ld_list must hold the name.
            using (new Dialogs(Dialogs.Pick(LogicBin.Write(frmMain.FilePass, name, 51, 20))))
            {
                App.Click("inportToolStripMenuItem_Click");
            }
            Assert.True(main.share.ld_list.ContainsKey(name));
            main.share.network_list[OnlineUnits.Net][node].LogicName = name;
        }

        /// <summary>Pumps the UI until cond holds or s seconds pass.</summary>
        static bool Pump(Func<bool> cond, int s = 3) => Ui.Pump(cond, s);

        /// <summary>Runs a form's handler with the control that raised it.</summary>
        static void Call(object f, string name, object sender)
        {
            // Finds public and non-public instance methods and passes EventArgs.Empty as the event
            // data.
            f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(f, new[] { sender, EventArgs.Empty });
        }

        static T Open<T>() where T : Form
        {
            // Last returns the most recently opened form of type T.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// A negative write means read: Param(U1, 20, 2) returns the current value, while Param(U1,
        /// 20, 2, 1500) writes 1500 and returns 1500. Both branches use size 2, and the write
        /// branch assigns v inside the expression so v is set on either path.
        /// </summary>
        static ulong Param(string ip, int idx, int sub, long write = -1)
        {
            clstcp_com tcp = new clstcp_com(ip);
            Assert.True(tcp.Connect());
            ulong v;
            Assert.True(write < 0 ? tcp.Read_Parameter_Single(idx, sub, 2, out v) : tcp.Write_Parameter_Single(idx, sub, 2, (uint)(v = (ulong)write)));
            tcp.Closed();
            return v;
        }

        [Fact]
        public void Discovery_FindsTheUnits() => Ui.Run(() =>
        {
            Project();
            // Clears node_list so the assertions see only units this discovery found.
            CNetworkState.node_list.Clear();
            using (new Dialogs(f =>
            {
                ComboBox gw = App.Field<ComboBox>(f, "cmbox_GatewayIpAddress");
                // Adds and selects Pc as the gateway, starts discovery, and pumps until both units
                // are listed under Net before closing the dialog.
                gw.SelectedIndex = gw.Items.Add(Pc);
                Dialogs.Handler(f, "btn_Discovery_Click");
                Pump(() => CNetworkState.node_list.ContainsKey(OnlineUnits.Net) && CNetworkState.node_list[OnlineUnits.Net].Count == 2);
                Dialogs.Handler(f, "btn_Close_Click");
            }))
            using (frmDiscovery frm = new frmDiscovery())
            {
                frm.ShowDialog();
            }
            Thread.Sleep(100);
            Assert.Equal(new[] { 51, 52 }, CNetworkState.node_list[OnlineUnits.Net].OrderBy(n => n));
            // Choosing Pc in the discovery dialog must leave it as the program's PC address.
            Assert.Equal(Pc, frmMain.PC_Address_String);
        });

        [Fact]
        public void HostClear_ReadsErrorState_ClearsHostAndHistory() => Ui.Run(() =>
        {
            frmHostClear2 hc = new frmHostClear2(Project().share, null, Pc);
            hc.Show();
            ListView list = App.Field<ListView>(hc, "listView1");
            // Waits until each unit's row reports HostClear_NoError in its second column.
            Assert.True(Pump(() => list.Items.Cast<ListViewItem>().All(i => i.SubItems[1].Text == Resources.HostClear_NoError)));
            list.Items[0].Selected = true;
            Dialogs.Handler(hc, "listView1_Click");
            // Host clear applies to all, and afterwards registers 25/1 to 25/3 on U1 must each
            // read 1.
            App.Field<RadioButton>(hc, "radioButton_All").Checked = true;
            var texts = new List<string>();
            using (new Dialogs(Dialogs.Note(texts)))
            {
                Dialogs.Handler(hc, "button_host_clear_Click");
            }
            Assert.Equal(new ulong[] { 1, 1, 1 }, new[] { 1, 2, 3 }.Select(s => Param(U1, 25, s)));
            // The history clear is confirmed with Yes and its closing note accepted; texts holds
            // every note in the order shown, checked against three resources at the end.
            using (new Dialogs(Dialogs.Note(texts, DialogResult.Yes), Dialogs.Note(texts)))
            {
                Dialogs.Handler(hc, "clearHistoryAllNodeToolStripMenuItem_Click");
            }
            hc.Close();
            Assert.Equal(new[] { Resources.frmHostClear2_249, Resources.frmHostClear2_1106, Resources.frmHostClear2_1148 }, texts);
        });

        [Fact]
        public void ErrorHistory_ListsEachUnit() => Ui.Run(() =>
        {
            frmHostClear2 hc = new frmHostClear2(Project().share, null, Pc);
            hc.Show();
            // Row 1 is U2, which the error history dialog must show in label2 while listing both
            // units.
            App.Field<ListView>(hc, "listView1").Items[1].Selected = true;
            TreeNode[] nodes = null;
            string shown = null;
            using (new Dialogs(f =>
            {
                // Waits for button1 to be enabled before reading the tree and label, and the
                // button's handler closes the dialog.
                Pump(() => App.Field<Button>(f, "button1").Enabled);
                nodes = App.Field<TreeView>(f, "treeView1").Nodes.Cast<TreeNode>().ToArray();
                shown = App.Field<Label>(f, "label2").Text;
                Dialogs.Handler(f, "button1_Click");
            }))
            {
                Dialogs.Handler(hc, "errorHistoryToolStripMenuItem_Click");
            }
            hc.Close();
            Assert.Equal(new[] { U1, U2 }, nodes.Select(n => n.Text));
            Assert.All(nodes, n => Assert.Equal(System.Drawing.Color.Blue, n.ForeColor));
            Assert.Equal(U2, shown);
        });

        [Fact]
        public void LifeTime_ReadsAndWrites() => Ui.Run(() =>
        {
            frmMain main = Project();
            // The numbers fit 150 counts per percent: 1500 in 20/2 shows 010%, 300 in 20/3 shows
            // 002%. Writing 20 and 5 stores 3000 in 20/2 and 750 = 5 × 150 in 20/22.
            Param(U1, 20, 2, 1500);
            Param(U1, 20, 3, 300);
            frmLifeTime lt = new frmLifeTime(main.share, Pc);
            lt.Show();
            ListView list = App.Field<ListView>(lt, "listView1");
            int ma = App.Field<ColumnHeader>(lt, "columnHeader_ma").Index;
            // The column is found by its header's index, so its position in the list does not
            // matter.
            Assert.True(Pump(() => list.Items[0].SubItems[ma].Text == "010% / 002% / 000%"));
            list.Items[0].Selected = true;
            var texts = new List<string>();
            string shown = null;
            using (new Dialogs(f =>
            {
                // Captures the write dialog's starting values, enters 20 and 5 and writes; the
                // note that follows is answered Yes and recorded.
                shown = App.Field<TextBox>(f, "textBox_ma").Text + " " + App.Field<TextBox>(f, "textBox_sl").Text;
                App.Field<TextBox>(f, "textBox_ma").Text = "20";
                App.Field<TextBox>(f, "textBox_sl").Text = "5";
                Dialogs.Handler(f, "button_write_Click");
            }, Dialogs.Note(texts, DialogResult.Yes)))
            {
                Dialogs.Handler(lt, "setLifeTimeToolStripMenuItem_Click");
            }
            Assert.Equal("010.0 000.0", shown);
            Assert.Equal(new[] { Resources.frmLifeTimeWrite_59 }, texts);
            Assert.Equal(3000UL, Param(U1, 20, 2));
            Assert.Equal(750UL, Param(U1, 20, 22));
            // Reload must show the new 020% for motor A.
            Dialogs.Handler(lt, "reloadToolStripMenuItem_Click");
            Assert.True(Pump(() => list.Items[0].SubItems[ma].Text == "020% / 002% / 000%"));
            // Load Logic of a backup that holds another program's object builds none of it
            string foreign = Foreign.Write(Path.Combine(frmMain.FilePass, "foreign")), gz = foreign + ".gz";
            clsZip.gzCompression(foreign, gz);
            clstcp_com tcp = new clstcp_com(U1);
            // The zip header is taken from a .bin named FOREIGN, and the length given is the gzip
            // file's, so the backup on the unit matches what Load Logic will read.
            Assert.True(tcp.Connect() && tcp.Clear_Zip() && tcp.Write_Zip_Information(File.ReadAllBytes(LogicBin.Write(frmMain.FilePass, "FOREIGN", 51, 1)).Take(32).ToArray(), (int)new FileInfo(gz).Length));
            tcp.Closed();
            Assert.True(CommsTests.Upload(U1, "user3", gz));
            // Built is read before loading, so an unchanged count afterwards shows the load built
            // none of the foreign object.
            int built = Foreign.Built;
            list.Items[0].Selected = true;
            using (new Dialogs(Dialogs.Answer(DialogResult.OK), Dialogs.Answer(DialogResult.OK)))
            {
                Dialogs.Handler(lt, "loadLogicToolStripMenuItem_Click");
            }
            Assert.Equal(built, Foreign.Built);
            lt.Close();
        });

        /// <summary>Whether a colour was painted by a form's Paint handler of the picture box.</summary>
        static bool Paints(Form f, string box, System.Drawing.Color c)
        {
            // Calls the form's Paint handler for the box into an offscreen bitmap of the box's
            // size, then checks every pixel for an exact ARGB match.
            PictureBox pb = App.Field<PictureBox>(f, box);
            using (var bmp = new System.Drawing.Bitmap(pb.Width, pb.Height))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                f.GetType().GetMethod(box + "_Paint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { pb, new PaintEventArgs(g, pb.ClientRectangle) });
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) return true;
            }
            return false;
        }

        [Fact]
        public void FittingDiagnosis_DrawsTwoBoards_StopEndsTheStreams() => Ui.Run(() =>
        {
            Project();
            // With no default PC address, the first menu click asks for one; cancelling it must
            // show exactly one dialog and open no setting form.
            frmMain.Default_PC_Address = "";
            // motor A of the first unit and motor B of the second run
            Param(U1, 21, 1, 1);
            Param(U1, 21, 3, 1);
            Param(U2, 21, 2, 1);
            Param(U2, 21, 4, 1);
            try
            {
                using (var d = new Dialogs(Dialogs.Answer(DialogResult.Cancel)))
                {
                    App.Click("金具診断ToolStripMenuItem_Click");
                    Assert.Single(d.Seen);
                }
                Assert.Empty(Application.OpenForms.OfType<frmCurrentMonitorSetting>());
                using (new Dialogs(f =>
                {
                    // The second click picks Pc in the address combo, which opens both the monitor
                    // and the setting form.
                    ComboBox ip = App.Field<ComboBox>(f, "comboBox_IP");
                    ip.SelectedIndex = ip.Items.Add(Pc);
                    Dialogs.Handler(f, "button_OK_Click");
                }))
                {
                    App.Click("金具診断ToolStripMenuItem_Click");
                }
                frmCurrentMonitor2 mon = Open<frmCurrentMonitor2>();
                frmCurrentMonitorSetting set = Open<frmCurrentMonitorSetting>();
                var drawn = new List<bool>();
                int after_stop;
                try
                {
                    // Selects the first unit for board 1 and the second for board 2, matching the
                    // motors switched on above.
                    App.Field<ComboBox>(set, "readOnlyComboBox1").SelectedIndex = 0;
                    App.Field<ComboBox>(set, "readOnlyComboBox2").SelectedIndex = 1;
                    App.Field<Button>(set, "button_start").PerformClick();
                    Label a1 = App.Field<Label>(set, "label_1A_MAX_C"), b2 = App.Field<Label>(set, "label_2B_MAX_C");
                    // Both maximum-current labels must reach 1.0A; their texts become the failure
                    // message.
                    Assert.True(Pump(() => a1.Text == "1.0A" && b2.Text == "1.0A"), a1.Text + " " + b2.Text);
                    // a line needs two samples
                    Pump(() => false, 1);
                    // board 2's motor B line (its check box's colour) in both graphs; it covers board 1's
                    // motor A line (same values) until its check box is cleared
                    CheckBox a_1 = App.Field<CheckBox>(set, "checkBox1"), b_2 = App.Field<CheckBox>(set, "checkBox4");
                    foreach (CheckBox line in new[] { b_2, a_1 })
                    {
                        drawn.Add(Paints(mon, "pictureBox_current", line.FlatAppearance.CheckedBackColor));
                        drawn.Add(Paints(mon, "pictureBox_speed", line.FlatAppearance.CheckedBackColor));
                        b_2.Checked = false;
                    }
                    App.Field<Button>(set, "button_stop").PerformClick();
                    // The socket binds only after stop, so any packet counted after 500 ms was
                    // sent after the stream should have ended.
                    using (var pc = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(Pc), 40002)))
                    {
                        Thread.Sleep(500);
                        after_stop = pc.Available;
                    }
                }
                finally
                {
                    // Closing the setting form must also close the monitor form, as the last
                    // assertion checks.
                    set.Close();
                }
                Assert.Equal(new[] { true, true, true, true }, drawn);
                Assert.Equal(0, after_stop);
                Assert.Empty(Application.OpenForms.OfType<frmCurrentMonitor2>());
            }
            finally
            {
                // Switches off all four registers 21/1 to 21/4 on both units even when an
                // assertion failed.
                foreach (string u in new[] { U1, U2 })
                {
                    foreach (int r in new[] { 1, 2, 3, 4 })
                    {
                        Param(u, 21, r, 0);
                    }
                }
            }
        });

        [Fact]
        public void Jog_PicksAUnit_RunsMotorA_SwitchesAnOutput() => Ui.Run(() =>
        {
            Project();
            var regs = new List<ulong[]>();
            // Reads U2's registers 21/1, 21/2, 21/3, 21/5 and 21/6, in that order, for each
            // snapshot in regs.
            Func<ulong[]> read = () => new[] { 1, 2, 3, 5, 6 }.Select(r => Param(U2, 21, r)).ToArray();
            using (new Dialogs(f =>
            {
                ComboBox ip = App.Field<ComboBox>(f, "comboBox_ip");
                // The unit combo lists both project units in order, and index 1 selects U2.
                Assert.Equal(new[] { U1, U2 }, ip.Items.Cast<string>());
                ip.SelectedIndex = 1;
                App.Field<Button>(f, "button_enable").PerformClick();
                regs.Add(read());
                App.Field<RadioButton>(f, "radioButton_CW_MA").Checked = true;
                App.Field<Button>(f, "button_MA").PerformClick();
                regs.Add(read());
                // A second press of button_MA turns motor A off again (21/3 back to 0); checkBox2
                // with button_ROut gives 2 in 21/5.
                App.Field<Button>(f, "button_MA").PerformClick();
                App.Field<CheckBox>(f, "checkBox2").Checked = true;
                App.Field<Button>(f, "button_ROut").PerformClick();
                regs.Add(read());
                App.Field<Button>(f, "bt_close").PerformClick();
            }))
            {
                App.Click("jogMultiToolStripMenuItem_Click");
            }
            // After the jog dialog closes, every register read is 0.
            regs.Add(read());
            // motor A and B enable, motor A command, outputs, output enable
            Assert.Equal(new[] { new ulong[] { 1, 1, 0, 0, 1 }, new ulong[] { 1, 1, 1, 0, 1 }, new ulong[] { 1, 1, 0, 2, 1 }, new ulong[5] }, regs);
            // U1 was never selected, so its motor A enable stays 0.
            Assert.Equal(0UL, Param(U1, 21, 1));
            // a jog form opened on one address enables that unit
            using (frmJog_Control jog = new frmJog_Control(U1))
            {
                jog.Show();
                App.Field<Button>(jog, "button_enable").PerformClick();
                Assert.Equal(1UL, Param(U1, 21, 1));
                jog.Close();
            }
            // Closing the jog form turns U1's enable back off.
            Assert.Equal(0UL, Param(U1, 21, 1));
        });

        [Fact]
        public void MonitorStart_ShowsForcedValues_Stop() => Ui.Run(() =>
        {
            // Project(52) gives ladder L1 to node 52, so monitoring L1 reaches U2, where the
            // values are forced.
            frmMain main = Project(52);
            clstcp_com tcp = new clstcp_com(U2);
            Assert.True(tcp.Connect());
            Assert.True(tcp.Force_Monitor_Setting(true, 0, 5, 0, true));
            Assert.True(tcp.Force_Write_Value(10, 0x1234));
            try
            {
                TreeView tree = App.Field<TreeView>(main, "treeView_Exploer");
                // The second child under the first root holds node 52, and L1 is looked up by key
                // under it.
                TreeNode node = tree.Nodes[0].Nodes[1].Nodes["L1"];
                tree.SelectedNode = node;
                using (new Dialogs(f => Dialogs.Handler(f, "button_OK_Click")))
                {
                    App.Click("monitorStartToolStripMenuItem_Click");
                }
                frmLD ld = main.MdiChildren.OfType<frmLD>().Single(f => f.Text == "L1");
                // The node's image index must be 7 while monitoring and 4 after stop.
                Assert.Equal(7, node.ImageIndex);
                // Forced input 5 and data 10 must appear in the ladder window's monitor data;
                // after stop, Get_Monitor_Data returns null.
                Assert.True(Pump(() => ld.Get_Monitor_Data() != null && ld.Get_Monitor_Data().X_data[5] && ld.Get_Monitor_Data().D_data[10] == 0x1234));
                App.Click("monitorStopToolStripMenuItem_Click");
                Assert.Equal(4, node.ImageIndex);
                Assert.Null(ld.Get_Monitor_Data());
                ld.Close();
            }
            finally
            {
                // Undoes the forcing even if an assertion failed, so U2 is left as the other tests
                // expect.
                tcp.Force_Monitor_Setting(false, 0, 5, 0, false);
                tcp.Closed();
            }
        });

        /// <summary>The control (NxP) version in a unit's status reply, once it answers again (≤ 5 s).</summary>
        static uint NxpVersion(string ip)
        {
            // Binds Pc with any free port and sends the status request up to 10 times with a 500
            // ms receive timeout, about 5 s in all; a timeout throws SocketException, which causes
            // a retry, and 0 is returned if no reply comes.
            using (var c = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(Pc), 0)))
            {
                c.Client.ReceiveTimeout = 500;
                System.Net.IPEndPoint ep = null;
                for (int i = 0; i < 10; i++)
                {
                    c.Send(new byte[] { 255, 255, 255, 255 }, 4, ip, 40002);
                    // The version is the UInt32 at offset 70 of the reply, read in the machine's
                    // byte order by BitConverter.
                    try { return BitConverter.ToUInt32(c.Receive(ref ep), 70); } catch (System.Net.Sockets.SocketException) { }
                }
            }
            return 0;
        }

        [Fact]
        public void FirmwareUpdate_WritesNxpImage_UnitsReportItsVersion() => Ui.Run(() =>
        {
            frmMain main = Project();
            string image = Path.Combine(frmMain.FilePass, "ib-e05.bin");
            // The image holds an ASCII header followed by 600 zero bytes; the units must later
            // report 0x10000200, the digits after VER_ in that header read as hex.
            File.WriteAllBytes(image, System.Text.Encoding.ASCII.GetBytes("IDK_IB-E05 VER_10000200 ").Concat(new byte[600]).ToArray());
            Form fw = null;
            using (new Dialogs(f =>
            {
                fw = f;
                ComboBox gw = App.Field<ComboBox>(f, "cmbox_GatewayIpAddress"), nets = App.Field<ComboBox>(f, "comboBox_iplist");
                gw.SelectedIndex = gw.Items.Add(Pc);
                Dialogs.Handler(f, "btn_Discovery_Click");
                // Waits up to 8 s for discovery to list a network, then selects Net.
                Pump(() => nets.Items.Count > 0, 8);
                nets.SelectedIndex = nets.Items.IndexOf(OnlineUnits.Net);
                // eb1 greys the units that are not eb1, and discovery keeps them so
                Label[] units = App.Field<GroupBox>(f, "groupBox2").Controls.OfType<Label>().Where(l => l.Text == "51" || l.Text == "52").ToArray();
                // Choosing eb1 and running one discovery tick must leave both unit labels dark
                // grey.
                App.Field<RadioButton>(f, "rbtn_eb1").Checked = true;
                Call(f, "timer_discovery_Tick", null);
                Assert.All(units, l => Assert.Equal(System.Drawing.Color.DarkGray, l.BackColor));
                App.Field<RadioButton>(f, "rbtn_nxp").Checked = true;
                // The file button opens the dialog answered by Dialogs.Pick(image) with the image
                // path.
                Call(f, "button_nxp_file_Click", App.Field<Button>(f, "button_nxp_file"));
                // the bar counts blocks, nodes or ticks as reported
                ProgressBar bar = App.Field<ProgressBar>(f, "progressBar1");
                // With Maximum 3, a ProgressChanged call reporting 2 must set the bar to 2.
                bar.Maximum = 3;
                f.GetType().GetMethod("backgroundWorker1_ProgressChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, new System.ComponentModel.ProgressChangedEventArgs(2, null) });
                Assert.Equal(2, bar.Value);
                // an image that can't be read leaves the units running
                TextBox path = App.Field<TextBox>(f, "textBox_nxp");
                // An update with a path that does not exist must leave U1 reporting status 1 after
                // 500 ms.
                path.Text = image + ".gone";
                Dialogs.Handler(f, "button_nxp_uppdate_Click");
                Thread.Sleep(500);
                clstcp_com tcp = new clstcp_com(U1);
                int status;
                Assert.True(tcp.Connect() && tcp.Get_Status(out status) && status == 1);
                tcp.Closed();
                path.Text = image;
                // The real update follows; its dialogs are answered by the three OK handlers, and
                // firmware_result on the captured form must list both nodes as OK.
                Dialogs.Handler(f, "button_nxp_uppdate_Click");
            }, Dialogs.Pick(image), Dialogs.Answer(DialogResult.OK), Dialogs.Answer(DialogResult.OK), Dialogs.Answer(DialogResult.OK)))
            using (frmFirmwareUpdate frm = new frmFirmwareUpdate())
            {
                // its end returns to the main window (Direct_Transitipn)
                frm.ShowDialog(main);
            }
            Assert.Equal(new[] { "[51, OK]", "[52, OK]" }, App.Field<System.Collections.IEnumerable>(fw, "firmware_result").Cast<object>().Select(r => r.ToString()));
            // NxpVersion waits for each unit to answer again, so both must report the image's
            // version after the update.
            Assert.Equal(new uint[] { 0x10000200, 0x10000200 }, new[] { U1, U2 }.Select(NxpVersion));
        });

        [Fact]
        public void LogicDownload_UncompiledLogic_SaysSo() => Ui.Run(() =>
        {
            // Node 51 is given ladder L1 but no .bin is built for it, so the download must end
            // with the frmLogicDL_Single_247 message.
            frmMain main = Project(51);
            string shown = null;
            using (new Dialogs(f =>
            {
                frmLogicDL_Single dl = (frmLogicDL_Single)f;
                // Reads the label only once the download's BackgroundWorker has finished.
                Pump(() => !App.Field<System.ComponentModel.BackgroundWorker>(dl, "backworker").IsBusy);
                shown = dl.Get_Label();
                f.Close();
            }))
            using (frmLogicDL_Single frm = new frmLogicDL_Single(main.share, main.share.network_list[OnlineUnits.Net][51]))
            {
                frm.ShowDialog();
            }
            Assert.Equal(Resources.frmLogicDL_Single_247, shown);
        });

        [Fact]
        public void LogicDownload_ImportedBin_UnitHoldsIt() => Ui.Run(() =>
        {
            frmMain main = Project();
            // Import puts L1.bin into the Logic folder and makes node 51 run L1, so this download
            // has a built image to send.
            Import(main, "L1", 51);
            string shown = null;
            using (new Dialogs(f =>
            {
                frmLogicDL_Single dl = (frmLogicDL_Single)f;
                // Waits up to 45 s for the download; DoEvents then runs pending UI work so the
                // label holds the final text before it is read.
                Pump(() => !App.Field<System.ComponentModel.BackgroundWorker>(dl, "backworker").IsBusy, 45);
                Application.DoEvents();
                shown = dl.Get_Label();
                f.Close();
            }))
            using (frmLogicDL_Single frm = new frmLogicDL_Single(main.share, main.share.network_list[OnlineUnits.Net][51]))
            {
                frm.ShowDialog();
            }
            Assert.Equal(Resources.frmLogicDL_Single_336, shown);
            clstcp_com tcp = new clstcp_com(U1);
            Assert.True(tcp.Connect());
            byte[] header;
            Assert.True(tcp.Read_Heder_Information(out header));
            // The unit's header must equal the first 32 bytes of the imported Logic/L1.bin, and
            // its own sum check must pass.
            Assert.Equal(File.ReadAllBytes(Path.Combine(frmMain.FilePass, "Logic", "L1.bin")).Take(32), header);
            Assert.True(tcp.Logic_SumCheck_Self());
            tcp.Closed();
        });

        [Fact]
        public void AutoDownload_WritesEachNodesNeighbours_ReportsCompleted() => Ui.Run(() =>
        {
            frmMain main = Project();
            Import(main, "L1", 51);
            Import(main, "L2", 52);
            // Distinct values 3 and 2 in "03-01" show which neighbour's parameters reached each
            // unit: U1's neighbour block must start with 2 from node 52, and U2's with 3 from node
            // 51.
            main.share.network_list[OnlineUnits.Net][51].param["03-01"].value = 3;
            main.share.network_list[OnlineUnits.Net][52].param["03-01"].value = 2;
            string[][] rows = null;
            var texts = new List<string>();
            using (new Dialogs(f =>
            {
                Dialogs.Handler(f, "button1_Click");
                // Waits up to 85 s until button1 is enabled again, then copies each row's address
                // and both status columns.
                Pump(() => App.Field<Button>(f, "button1").Enabled, 85);
                rows = App.Field<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text, i.SubItems[2].Text }).ToArray();
                Dialogs.Handler(f, "button_Close_Click");
            }, Dialogs.Note(texts)))
            using (frmAutoDownload frm = new frmAutoDownload(main.share))
            {
                frm.ShowDialog();
            }
            Assert.Equal(new[] { Resources.frmAutoDownload_1408 }, texts);
            string na = Resources.AutoDownload_NA, done = Resources.AutoDownload_Completed;
            // U1 reports completed only in the third column and U2 only in the second, matching
            // the down and up slots read back below.
            Assert.Equal(new[] { new[] { U1, na, done }, new[] { U2, done, na } }, rows);
            Func<string, byte[]> bin = n => File.ReadAllBytes(Path.Combine(frmMain.FilePass, "Logic", n + ".bin")).Take(32).ToArray();
            byte[] erased = Enumerable.Repeat((byte)0xFF, 32).ToArray(), down, up;
            // unit, down and up slot headers, the neighbour's block (whose first byte is its Motor Type MA), the removed block
            foreach (var u in new[] { Tuple.Create(U1, erased, bin("L2"), 5, 3, (byte)2), Tuple.Create(U2, bin("L1"), erased, 3, 5, (byte)3) })
            {
                clstcp_com tcp = new clstcp_com(u.Item1);
                Assert.True(tcp.Connect());
                // & rather than && runs both reads even if the first fails, which also lets the
                // compiler treat up as assigned.
                Assert.True(tcp.Read_Heder_Information_down(out down) & tcp.Read_Heder_Information_up(out up));
                Assert.Equal(new[] { u.Item2, u.Item3 }, new[] { down, up });
                // u.Item2 != erased compares references, and erased is the same array placed in
                // the tuple, so it is false exactly for an erased slot, whose sum check must then
                // fail.
                Assert.Equal(u.Item2 != erased, tcp.Logic_SumCheck_down());
                Assert.Equal(u.Item3 != erased, tcp.Logic_SumCheck_up());
                Assert.Equal(u.Item6, tcp.Read_Parameter_All((byte)u.Item4)[4]);
                // Bytes 4 to 7 of the block after the neighbour's block must be 0, 0, 4, 0xF0, and
                // the removed block must have length 4.
                Assert.Equal(new byte[] { 0, 0, 4, 0xF0 }, tcp.Read_Parameter_All((byte)(u.Item4 + 1)).Skip(4).Take(4));
                Assert.Equal(4, tcp.Read_Parameter_All((byte)u.Item5).Length);
                tcp.Closed();
            }
        });
    }
}
