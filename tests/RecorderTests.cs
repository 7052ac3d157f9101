/*
 * Tests the ladder recorder against a simulated unit on a loopback address. Ladder writes a small
 * serialized ladder, and Recorder opens the recorder's Form1 on it with the unit address and this
 * PC's address. The tests then drive its frmmonitor by calling private handlers through
 * reflection. Record starts monitoring, waits for log rows, changes the unit over a TCP force
 * connection, waits for a row showing the change, stops, and clears the forces in a finally block.
 * Every test body runs on the shared UI thread through Ui.Run, and Dialogs answers each modal
 * window in the order it opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using LDProgrammer.Properties;
using Xunit;

namespace LDProgrammer.Tests
{
    /// <summary>A stand-in unit on 127.0.0.61 (broadcast 127.0.0.69) for the LD Recorder.</summary>
    public sealed class RecorderUnits : IBUnitFixture
    {
        public const string U1 = "127.0.0.61";

        /// <summary>
        /// The fixture base takes the broadcast address first and the unit's own address second.
        /// </summary>
        public RecorderUnits() : base("127.0.0.69", U1)
        {
        }
    }

    /// <summary>The LD Recorder: started from Online > LD Recorder, then its own windows in this process.</summary>
    [Collection("App")]
    public class RecorderTests : IClassFixture<RecorderUnits>
    {
        const string U1 = RecorderUnits.U1;
        /// <summary>The address the unit sends to: frmmonitor takes only this PC's own addresses, as frmMonitorStart offers them.</summary>
        static readonly string Pc = Dns.GetHostAddresses(Dns.GetHostName()).First(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();

        /// <summary>Writes dir\Logic\name.lpg2 (LD X0 - OUT Y0; GT (&gt;) D10 K5 - OUT Y1; END), with a .bin when built.</summary>
        static string Ladder(string dir, string name, bool built)
        {
            // A built ladder carries compile_end_flag and also gets a .bin file below, so the flag
            // and the file always agree.
            clsLDData ld = new clsLDData(name) { compile_end_flag = built };
            // Each array is one ladder line: the first cell's function and label, then the last
            // cell's function and label; the "FB" line is the comparison and the "Non" line holds
            // END.
            foreach (string[] cells in new[] { new[] { "LD", "X0", "OUT", "Y0" }, new[] { "FB", "D10", "OUT", "Y1" }, new[] { "Non", "", "END", "" } })
            {
                lien_parmeter line = new lien_parmeter();
                // All ten cells first get ST (or Non on the END line); cells 0 and 9 are
                // overwritten below, so only cells 1 to 8 keep that mode.
                for (int i = 0; i < 10; i++)
                {
                    line.lien_parm[i].mode = cells[0] == "Non" ? clsItemList.Func.Non : clsItemList.Func.ST;
                }
                // Enum.Parse throws unless the text is a member name of clsItemList.Func, so "LD",
                // "FB", "Non", "OUT" and "END" must all exist there.
                line.lien_parm[0].mode = (clsItemList.Func)Enum.Parse(typeof(clsItemList.Func), cells[0]);
                line.lien_parm[0].label = cells[1];
                line.lien_parm[9].mode = (clsItemList.Func)Enum.Parse(typeof(clsItemList.Func), cells[2]);
                line.lien_parm[9].label = cells[3];
                // The comparison cell gets its command text, K5 as its second operand and a length
                // of 1. With D10 = 7 it holds, since 7 > 5, which the row-selection test relies
                // on.
                if (cells[0] == "FB")
                {
                    line.lien_parm[0].command_No = "GT (>)";
                    line.lien_parm[0].label2 = "K5";
                    line.lien_parm[0].length = 1;
                }
                ld.Logic_param.Add(line);
            }
            Directory.CreateDirectory(Path.Combine(dir, "Logic"));
            string file = Path.Combine(dir, "Logic", name + ".lpg2");
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                // BinaryFormatter writes the whole clsLDData graph, so every type reachable from
                // it, lien_parmeter included, must be serializable.
                new BinaryFormatter().Serialize(fs, ld);
            }
            if (built)
            {
                // Path.ChangeExtension turns R1.lpg2 into R1.bin; the 32 zero bytes only need to
                // exist, and the save test checks that this file is copied.
                File.WriteAllBytes(Path.ChangeExtension(file, ".bin"), new byte[32]);
            }
            return file;
        }

        /// <summary>The recorder's window for the ladder, as its Main makes it, shown.</summary>
        static Form1 Recorder(string lpg2)
        {
            // file_path, ld_list and iplistdata are static, so they are cleared before each new
            // recorder; otherwise an earlier test's ladder and addresses would carry over.
            Form1.file_path = "";
            Form1.ld_list.Clear();
            frmmonitor.iplistdata.Clear();
            // Ladder path, unit address and PC address, the same three arguments the launched exe
            // receives on its command line in the menu test.
            Form1 f = new Form1(lpg2, U1, Pc);
            f.Show();
            return f;
        }

        static frmmonitor Monitor(Form1 f)
        {
            // The monitor window is a private field of Form1, read through reflection.
            return App.Field<frmmonitor>(f, "monitor");
        }

        /// <summary>Start; once rows come, change changes the unit's data; Stop once a row shows it (logged); the unit's force is then removed.</summary>
        static void Record(frmmonitor m, Action change, Func<clslogdata, bool> logged)
        {
            try
            {
                // The start handler is called directly with a null sender, as a button click would
                // call it.
                m.button_m_start_Click(null, EventArgs.Empty);
                Assert.True(frmmonitor.monitor_flag);
                // Waits up to the default 5 seconds for the first logged row before changing
                // anything.
                Assert.True(Pump(() => m.log_data.Count > 0));
                // the stream may begin mid-set (its first row is then a partial set): let a whole set come first
                Thread.Sleep(300);
                change();
                // Only the newest row is tested; if no row meets logged within 5 seconds, Pump
                // returns false and the assertion fails.
                Assert.True(Pump(() => logged(m.log_data.Last())));
                Dialogs.Handler(m, "button_m_stop_Click");
                Assert.False(frmmonitor.monitor_flag);
            }
            finally
            {
                // Runs even after a failed assertion, so the next test starts with X0 and X100
                // unforced and D10 back at 0.
                Unit(null);
            }
        }

        /// <summary>Force X100, then X0, on (and D10 = d) on the unit; null removes the forces.</summary>
        static void Unit(bool? x0, int d = 0)
        {
            // Opens a fresh TCP connection to the unit for each call and closes it at the end.
            clstcp_com tcp = new clstcp_com(U1);
            Assert.True(tcp.Connect());
            // x0 != null switches forcing on and x0 == true is the forced value. So Unit(true)
            // forces on, Unit(false) forces off, and Unit(null) removes the force.
            Assert.True(tcp.Force_Monitor_Setting(x0 != null, 0, 100, 0, x0 == true));
            Assert.True(tcp.Force_Monitor_Setting(x0 != null, 0, 0, 0, x0 == true));
            // D10 is written on every call, so Unit(true) and Unit(null) both reset it to 0 unless
            // d is given.
            Assert.True(tcp.Force_Write_Value(10, d));
            tcp.Closed();
        }

        static bool X0(clslogdata d)
        {
            // Bit 0 of byte 3 of LogData3 is X0, the same position the search test highlights for
            // "0".
            return (d.LogData3[3] & 1) == 1;
        }

        /// <summary>
        /// Five seconds unless a shorter wait is passed.
        /// </summary>
        static bool Pump(Func<bool> cond, int s = 5) => Ui.Pump(cond, s);

        /// <summary>A click on a row of the log.</summary>
        static void Select(frmmonitor m, int row)
        {
            ListView list = App.Field<ListView>(m, "listView_log");
            // The row is focused as well as passed in the event args, as a real click leaves both.
            list.Items[row].Focused = true;
            typeof(frmmonitor).GetMethod("listView_log_ItemSelectionChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(m, new object[] { list, new ListViewItemSelectionChangedEventArgs(list.Items[row], row, true) });
        }

        [Fact]
        public void LDRecorder_FromMenu_StartsRecorderWithLadderAndAddresses_Records() => Ui.Run(() =>
        {
            frmMain main = App.Main();
            using (TempDir dir = new TempDir())
            {
                // The project folder name contains a space; the launched recorder receives this
                // path on its command line.
                frmMain.FilePass = Path.Combine(dir.Path, "my project");
                Directory.CreateDirectory(Path.Combine(frmMain.FilePass, "Logic"));
                frmMain.Project_Name = "rec.prj2";
                Program.mac_chk_less = true;
                // ladders open in the editor only under a licence that may edit them
                LicenceType lic = Program.lisence;
                Program.lisence = LicenceType.Custom;
                main.share = new clsshare { IB_Type = IB_Series.IB_E };
                // Node 61 on the loopback network runs the ladder R1, which is why frmMonitorStart
                // later offers U1 for it.
                main.share.network_list["127.0.0.xx"] = new SortedDictionary<int, clsNodeProperty> { { 61, new clsNodeProperty(61) { IP_Address = U1, LogicName = "R1" } } };
                main.Tree_Reflesh();
                // Imports N1 without a .bin and then R1 with one, each by typing its path into the
                // file dialog.
                using (new Dialogs(Dialogs.Pick(Ladder(Path.Combine(dir.Path, "in"), "N1", false))))
                {
                    App.Click("inportToolStripMenuItem_Click");
                }
                using (new Dialogs(Dialogs.Pick(Ladder(Path.Combine(dir.Path, "in"), "R1", true))))
                {
                    App.Click("inportToolStripMenuItem_Click");
                }
                // No answers are queued, so any modal window that appears while showing the main
                // window is cancelled.
                using (new Dialogs())
                {
                    main.Show();
                }
                TreeView tree = App.Field<TreeView>(main, "treeView_Exploer");
                MethodInfo click = typeof(frmMain).GetMethod("treeView_Exploer_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                var texts = new List<string>();
                foreach (string name in new[] { "N1", "R1" })
                {
                    // Nodes[0].Nodes[1] is the Logic folder. Clicking a ladder's Program item
                    // opens it in the editor, and Pump waits until the selected editor is that
                    // ladder.
                    click.Invoke(main, new object[] { tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[1].Nodes[name].Nodes["Program"], MouseButtons.Left, 1, 0, 0) });
                    Assert.True(Pump(() => main.Get_Select_Form() != null && main.Get_Select_Form().Name == name));
                    // With the unbuilt N1 selected, LD Recorder only shows a message box, whose
                    // text becomes the first entry of texts.
                    if (name == "N1")
                    {
                        using (new Dialogs(Dialogs.Note(texts)))
                        {
                            App.Click("lDRecorderToolStripMenuItem_Click");
                        }
                    }
                }
                Program.lisence = lic;
                // with its .bin: frmMonitorStart offers the node that runs it and this PC; the handler then starts the recorder
                // beside the running exe, which is the test host's here (LDProgrammer.exe's is "LD Recorder/" in the build output)
                string[] offered = null;
                // With R1 selected, the first window is frmMonitorStart. The step records its
                // offered addresses, picks this PC and presses OK; the second step notes the
                // message box that follows.
                using (new Dialogs(f =>
                {
                    ComboBox ib = App.Field<ComboBox>(f, "comboBox_IB"), pc = App.Field<ComboBox>(f, "comboBox_PC");
                    offered = ib.Items.Cast<string>().Concat(pc.Items.Cast<string>()).ToArray();
                    pc.SelectedItem = Pc;
                    Dialogs.Handler(f, "button_OK_Click");
                }, Dialogs.Note(texts)))
                {
                    App.Click("lDRecorderToolStripMenuItem_Click");
                }
                // The unit's combo items are joined before the PC's, so after filtering to the two
                // addresses the order is U1 then Pc.
                Assert.Equal(new[] { U1, Pc }, offered.Where(a => a == U1 || a == Pc));
                Assert.Equal(new[] { Resources.frmMain_4659, Resources.frmMain_4648 }, texts);

                // the recorder as the handler starts it from the program's folder: it runs until it is closed
                string exe = Path.GetDirectoryName(new Uri(typeof(frmMain).Assembly.CodeBase).LocalPath) + @"\LD Recorder\dratazo Configurator for Ethernet IP and Profinet.exe";
                Assert.True(File.Exists(exe));
                using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(exe, frmMain.FilePass + "\\Logic\\" + "R1" + ".lpg2" + " " + U1 + " " + Pc))
                {
                    // WaitForExit returning false means the process was still running after 3
                    // seconds; it is then killed.
                    Assert.False(p.WaitForExit(3000));
                    p.Kill();
                }
                // Closes the editor windows and hides the main window before the recorder runs in
                // this process.
                foreach (Form f in main.MdiChildren)
                {
                    f.Close();
                }
                main.Hide();

                // recording, in this process
                Form1 rec = Recorder(Path.Combine(frmMain.FilePass, "Logic", "R1.lpg2"));
                frmmonitor m = Monitor(rec);
                frmLD view = rec.Get_Select_Form();
                Assert.Equal("R1", view.Name);
                Assert.Equal(U1, view.ip_address);
                Record(m, () => Unit(true), X0);
                // Every logged row has a matching item in the log list.
                Assert.Equal(m.log_data.Count, App.Field<ListView>(m, "listView_log").Items.Count);
                // Every viewed row came from the unit's address.
                Assert.All(rec.ViewData, d => Assert.Equal(U1, d.ip));
                // the unit's stream has ended
                using (UdpClient u = new UdpClient(40002))
                {
                    u.Client.ReceiveTimeout = 600;
                    IPEndPoint ep = null;
                    Assert.Throws<SocketException>(() => { while (true) { u.Receive(ref ep); if (ep.Address.ToString() == U1) break; } });
                }
                rec.Close();

                // a ladder file that holds another program's object is refused unbuilt
                int built = Foreign.Built;
                using (Form1 bad = new Form1(Foreign.Write(Path.Combine(frmMain.FilePass, "Logic", "X.lpg2")), U1, Pc))
                {
                    // Form1_Load is private, so its failure arrives wrapped in
                    // TargetInvocationException.
                    Assert.Throws<TargetInvocationException>(() => typeof(Form1).GetMethod("Form1_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bad, new object[] { bad, EventArgs.Empty }));
                }
                // An unchanged count shows the Foreign object in X.lpg2 was never constructed
                // while the file was refused.
                Assert.Equal(built, Foreign.Built);
            }
        });

        [Fact]
        public void Triggers_StartAndEndRecording_InvalidRefused() => Ui.Run(() =>
        {
            using (TempDir dir = new TempDir())
            {
                Form1 rec = Recorder(Ladder(dir.Path, "R1", true));
                frmmonitor m = Monitor(rec);
                var texts = new List<string>();
                try
                {
                    using (new Dialogs(t =>
                    {
                        // The first start press has only the start trigger checked and no value.
                        // It raises the one message box, answered by the Note step; the fields are
                        // then filled and the second press is accepted.
                        App.Field<CheckBox>(t, "checkBox_TriggerStart").Checked = true;
                        Dialogs.Handler(t, "button_monitorStart_Click");
                        App.Field<TextBox>(t, "textBox_value1").Text = "0";
                        App.Field<ComboBox>(t, "comboBox_iplist1").SelectedIndex = 0;
                        App.Field<CheckBox>(t, "checkBox_TriggerStop").Checked = true;
                        App.Field<TextBox>(t, "textBox_value2").Text = "0";
                        App.Field<RadioButton>(t, "radioButton_OFF2").Checked = true;
                        App.Field<ComboBox>(t, "comboBox_iplist2").SelectedIndex = 0;
                        Dialogs.Handler(t, "button_monitorStart_Click");
                    }, Dialogs.Note(texts)))
                    {
                        Dialogs.Handler(m, "button_trigger_Click");
                    }
                    Assert.Equal(new[] { Resources.frmTriggerSetting_130 }, texts);
                    Assert.True(frmmonitor.monitor_flag);
                    // Monitoring is on, but no row arrives within one second while the start
                    // trigger is unmet.
                    Assert.False(Pump(() => m.log_data.Count > 0, 1));
                    Unit(true);
                    // Forcing X0 on meets the start trigger and logs exactly one row.
                    Assert.True(Pump(() => m.log_data.Count == 1));
                    Unit(false);
                    // Forcing X0 off meets the stop trigger, and monitoring ends by itself.
                    Assert.True(Pump(() => !frmmonitor.monitor_flag));
                }
                finally
                {
                    Unit(null);
                }
                // Two rows: the one that met the start trigger and the one that met the stop
                // trigger, with X0 on and then off.
                Assert.Equal(2, App.Field<ListView>(m, "listView_log").Items.Count);
                Assert.Equal(new[] { true, false }, rec.ViewData.Select(X0));
                rec.Close();
            }
        });

        [Fact]
        public void SelectingARow_ShowsThatMoment_InTheLadder() => Ui.Run(() =>
        {
            using (TempDir dir = new TempDir())
            {
                Form1 rec = Recorder(Ladder(dir.Path, "R1", true));
                frmmonitor m = Monitor(rec);
                // The row must show X0 on and D10 at 7. D10 is read as one byte of LogData4 at 3 +
                // 2 * 10 = 23.
                Record(m, () => Unit(true, 7), d => X0(d) && d.LogData4[3 + 2 * 10] == 7);
                frmLD view = rec.Get_Select_Form();
                CBlock x0 = view.project[0].block_list[0], gt = view.project[1].block_list[0];
                // The last row has X0 on and D10 = 7, so the view goes online with X0 on and the
                // comparison true, since 7 > 5.
                Select(m, rec.ViewData.Count - 1);
                Assert.True(frmLD.online_flag && x0.online_flag);
                Assert.True(x0.now_status);
                Assert.Equal(7UL, gt.now_data[0]);
                Assert.True(gt.now_status);
                // Row 0 was logged before the change, with X0 off and D10 at 0, so both blocks
                // read false (0 > 5 fails).
                Select(m, 0);
                Assert.False(x0.now_status);
                Assert.Equal(0UL, gt.now_data[0]);
                Assert.False(gt.now_status);
                rec.Close();
            }
        });

        [Fact]
        public void Search_HighlightsMatchingRows_CommentKept() => Ui.Run(() =>
        {
            using (TempDir dir = new TempDir())
            {
                Form1 rec = Recorder(Ladder(dir.Path, "R1", true));
                frmmonitor m = Monitor(rec);
                Record(m, () => Unit(true), X0);
                ListView list = App.Field<ListView>(m, "listView_log");
                Dialogs.Handler(m, "button_logsearch_Click");
                // The search window is modeless, so it is taken from the open forms rather than
                // answered by Dialogs.
                frmlogsearch s = Application.OpenForms.OfType<frmlogsearch>().Last();
                // X0 is bit 0 of byte 3, X100 bit 0 of byte 16: X and Y come in blocks of 100 numbers, 13 bytes each
                foreach (Tuple<string, int> x in new[] { Tuple.Create("0", 3), Tuple.Create("100", 16) })
                {
                    App.Field<TextBox>(s, "textBox_no").Text = x.Item1;
                    Dialogs.Handler(s, "button_search_Click");
                    // Each row is yellow exactly when its bit is set and white otherwise.
                    Assert.Equal(rec.ViewData.Select(d => (d.LogData3[x.Item2] & 1) == 1 ? System.Drawing.Color.Yellow : System.Drawing.Color.White), list.Items.Cast<ListViewItem>().Select(i => i.BackColor));
                    // Unit(true) forces both X0 and X100, so the last row matches both searches.
                    Assert.Equal(System.Drawing.Color.Yellow, list.Items[list.Items.Count - 1].BackColor);
                }
                s.Close();

                // Focusing row 0 and double-clicking opens the comment dialog for that row.
                list.Items[0].Focused = true;
                using (new Dialogs(f =>
                {
                    App.Field<TextBox>(f, "textBox_comment").Text = "first";
                    Dialogs.Handler(f, "button_OK_Click");
                }))
                {
                    typeof(frmmonitor).GetMethod("listView_log_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m, new object[] { list, EventArgs.Empty });
                }
                Assert.Equal("first", rec.ViewData[0].comment);
                // The comment shows in the list's third column and marks the log as unsaved.
                Assert.Equal("first", list.Items[0].SubItems[2].Text);
                Assert.True(m.saveFlag);
                rec.Close();
            }
        });

        [Fact]
        public void Save_WritesLogLadderAndSettings_InTheChosenFolder() => Ui.Run(() =>
        {
            using (TempDir dir = new TempDir())
            {
                Form1 rec = Recorder(Ladder(dir.Path, "R1", true));
                frmmonitor m = Monitor(rec);
                Record(m, () => Unit(true), X0);
                string to = Path.Combine(dir.Path, "records");
                // The save dialog takes a folder and a name, and the files land in folder\name.
                using (new Dialogs(f =>
                {
                    App.Field<TextBox>(f, "textBox_path").Text = to;
                    App.Field<TextBox>(f, "textBox_name").Text = "run1";
                    Dialogs.Handler(f, "button_OK_Click");
                }))
                {
                    Dialogs.Handler(m, "button_save_Click");
                }
                string saved = Path.Combine(to, "run1");
                // Single fails unless exactly one .log file was written.
                string log = Directory.GetFiles(saved, "*.log").Single();
                using (FileStream fs = new FileStream(log, FileMode.Open))
                {
                    clslogsave l = (clslogsave)new BinaryFormatter().Deserialize(fs);
                    // The saved log's rows carry the same timestamps, in the same order, as the
                    // viewed rows.
                    Assert.Equal(rec.ViewData.Select(d => d.now), l.save_data.Select(d => d.now));
                }
                // The ladder is copied byte for byte into a logic subfolder, next to its .bin and
                // a settings file.
                Assert.Equal(File.ReadAllBytes(Path.Combine(dir.Path, "Logic", "R1.lpg2")), File.ReadAllBytes(Path.Combine(saved, "logic", "R1.lpg2")));
                Assert.True(File.Exists(Path.Combine(saved, "logic", "R1.bin")));
                // The settings file holds one line per ladder: its name and the unit address.
                Assert.Equal(new[] { "R1," + U1 }, File.ReadAllLines(Path.Combine(saved, "logic", "ld_setting.csv")));
                rec.Close();
            }
        });
    }
}
