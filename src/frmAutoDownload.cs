/*
 * Writes stored parameters and logic files to a chosen set of networked nodes and shows two status
 * cells per node in a checked list. For each selected IP the code looks up the addresses one below
 * and one above it in the shared node table; those entries supply the parameter bytes and logic
 * file names written to the selected IP. A click on button1 collects the checked rows and starts a
 * background worker. The worker runs four passes in a fixed order: parameter writes, the down-side
 * logic upload, the up-side logic upload, then header verification. All passes share the result
 * dictionary and the counter prog_count, and progress reports that carry an IP string make the UI
 * thread repaint every row from result; the form refuses to close while the worker runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace LDProgrammer
{
    public partial class frmAutoDownload : Form
    {
        /// <summary>
        /// Per-IP status pair: index 0 is the down side (last octet minus one) and index 1 is the
        /// up side (plus one). Load adds a key for every node, so later code indexes any listed IP
        /// without a missing-key check; worker threads write entries while ProgressChanged reads
        /// them.
        /// </summary>
        private Dictionary<string, string[]> result = new Dictionary<string, string[]>();
        /// <summary>
        /// IPs of the rows that were checked when button1 was clicked. Rebuilt on each click and
        /// read by every parallel pass of the worker.
        /// </summary>
        private List<string> auto_download_setting = new List<string>();

        /// <summary>
        /// Status texts loaded from resources. Code compares result entries against them by string
        /// equality: Failed decides red colouring, and Checking or NA decide which sides get
        /// verified.
        /// </summary>
        private string PropertyCompleted = LDProgrammer.Properties.Resources.AutoDownload_PropertyCompleted;
        private string AutoDownloadCompleted = LDProgrammer.Properties.Resources.AutoDownload_Completed;
        private string Checking = LDProgrammer.Properties.Resources.AutoDownload_Checking;
        private string NA = LDProgrammer.Properties.Resources.AutoDownload_NA;
        private string Failed = LDProgrammer.Properties.Resources.AutoDownload_Failed;

        /// <summary>
        /// Supplies share.network_list, which is read both in Load and again by the worker.
        /// </summary>
        private clsshare share;
        /// <summary>
        /// Running progress total shared by all passes. Each step adds 100, and the value is sent
        /// as ProgressPercentage, so it is an absolute bar value rather than a percent.
        /// </summary>
        int prog_count = 0;
        public frmAutoDownload(clsshare _share)
        {
            InitializeComponent();
            share = _share;
        }

        /// <summary>
        /// Builds one row per node across all networks and seeds result with "-" for both sides.
        /// Dictionary.Add throws if the same IP occurs twice.
        /// </summary>
        private void frmAutoDonload_Load(object sender, EventArgs e)
        {
            foreach (var network in share.network_list)
            {
                foreach (var node in network.Value)
                {
                    // Item styling is turned off so that the per-cell red ForeColor set in
                    // ProgressChanged shows instead of being overridden by the row style.
                    listView1.Items.Add(new ListViewItem(new string[] { node.Value.IP_Address, "-", "-" }) { UseItemStyleForSubItems = false });
                    result.Add(node.Value.IP_Address, new string[] { "-", "-" });
                }
            }
            // Checkboxes have to be enabled before the rows can be checked below.
            listView1.CheckBoxes = true;
            checkBox1.Checked = true;
            // The direct call checks every row even when the assignment above raises no
            // CheckedChanged, so all nodes start out selected.
            checkBox1_CheckedChanged(checkBox1, null);
        }

        /// <summary>
        /// Snapshots the checked rows into auto_download_setting, blanks each row's status cells
        /// and colour, locks the controls and starts the worker. The list must be complete before
        /// RunWorkerAsync, because DoWork reads it from another thread.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            auto_download_setting.Clear();
            foreach (var item in listView1.Items)
            {
                var node = ((ListViewItem)item);
                string ip_addr = node.SubItems[0].Text;
                if (node.Checked)
                {
                    auto_download_setting.Add(ip_addr);
                }
                // Every row is reset to "-" and black, checked or not, because ProgressChanged
                // only ever turns cells red and never back.
                node.SubItems[1].Text = "-";
                node.SubItems[2].Text = "-";
                node.SubItems[1].ForeColor = Color.Black;
                node.SubItems[2].ForeColor = Color.Black;
            }
            // These controls stay disabled until RunWorkerCompleted re-enables them, so the
            // selection cannot change during a run.
            checkBox1.Enabled = false;
            listView1.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
            button_Close.Enabled = false;
            button1.Enabled = false;
            prog_count = 0;
        }

        /// <summary>
        /// Runs on the worker thread in four stages that must keep this order. Verification reads
        /// the Checking and NA statuses that the parameter and logic stages leave in result.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Lookup of every known node by IP; SortedDictionary.Add throws on a duplicate IP.
            // result is reset to "-" for all nodes, not only the selected ones.
            var node_list = new SortedDictionary<string, clsNodeProperty>();
            foreach (var network in share.network_list)
            {
                foreach (var node in network.Value)
                {
                    node_list.Add(node.Value.IP_Address, node.Value);
                    result[node.Value.IP_Address] = new string[] { "-", "-" };
                }
            }
            // Controls may only be touched on the UI thread, hence BeginInvoke.
            this.BeginInvoke((Action)(() =>
            {
                // Each selected IP contributes 500: 200 in the parameter stage, 100 in each logic
                // stage and 100 in verification. The two reset waits add 4 × 100 each, which gives
                // the 800. Example: 3 IPs give 3 × 500 + 800 = 2300.
                progressBar1.Maximum = auto_download_setting.Count * 500 + 800;
                progressBar1.Value = 0;
            }));
            // At most 15 IPs are processed at the same time.
            var parallel_option = new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 15 };
            System.Threading.Tasks.Parallel.ForEach(auto_download_setting, parallel_option, ip =>
             {
                 bool ping_flag = true;
                 result[ip] = new string[] { "-", "-" };
                 // An IP that fails this single ping skips all writes and falls through to the
                 // code after the if, which marks both sides Failed.
                 ping_flag = Monitorclass.ping_once(ip);
                 if (ping_flag)
                 {
                     string[] ip_item = ip.Split('.');
                     int addr = Convert.ToInt32(ip_item[3]);
                     int dichi_down = addr - 1;
                     if (dichi_down == 0)
                     {
                         dichi_down = 254;
                     }
                     int dichi_up = addr + 1;
                     if (dichi_up >= 255)
                     {
                         dichi_up = 1;
                     }
                     string ip_down = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_down.ToString();
                     string ip_up = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_up.ToString();
                     // One TCP connection serves both sides and is closed only after the up side
                     // is done.
                     clstcp_com client = new clstcp_com(ip);
                     client.Connect();
                     // Three byte buffers for the down neighbour's parameters. Each buffer is sent
                     // as its own group in a separate Write_Parameter_All call.
                     var d2 = new List<byte>();
                     var base1 = new List<byte>();
                     var base2 = new List<byte>();
                     // If the down neighbour is a known node, its parameters are packed and
                     // written. Otherwise the down-side settings on this IP are removed.
                     if (node_list.ContainsKey(ip_down))
                     {
                         // Parameters are packed in the order param.Values yields them. OD routes
                         // each one into d2, base1 or base2, and values with any other OD are left
                         // out.
                         foreach (var d2_item in node_list[ip_down].param.Values)
                         {
                             if (d2_item.OD <= 11) //基本設定
                             {
                                 // Values are written big-endian according to Length. Example:
                                 // Length 2 with value 0x1234 adds 0x12 then 0x34; Length 4 with
                                 // 0x01020304 adds 01 02 03 04. Any other Length adds nothing.
                                 switch (d2_item.Length)
                                 {
                                     case 1:
                                         d2.Add((byte)d2_item.value);
                                         break;

                                     case 2:
                                         d2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                         d2.Add((byte)((d2_item.value) & 0xFF));
                                         break;

                                     case 4:
                                         d2.Add((byte)((d2_item.value >> 24) & 0xFF));
                                         d2.Add((byte)((d2_item.value >> 16) & 0xFF));
                                         d2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                         d2.Add((byte)((d2_item.value) & 0xFF));
                                         break;

                                     default:
                                         break;
                                 }
                             }
                             else if (d2_item.OD == 30) //TP設定
                             {
                                 switch (d2_item.Length)
                                 {
                                     case 1:
                                         base1.Add((byte)d2_item.value);
                                         break;

                                     case 2:
                                         base1.Add((byte)((d2_item.value >> 8) & 0xFF));
                                         base1.Add((byte)((d2_item.value) & 0xFF));
                                         break;

                                     case 4:
                                         base1.Add((byte)((d2_item.value >> 24) & 0xFF));
                                         base1.Add((byte)((d2_item.value >> 16) & 0xFF));
                                         base1.Add((byte)((d2_item.value >> 8) & 0xFF));
                                         base1.Add((byte)((d2_item.value) & 0xFF));
                                         break;

                                     default:
                                         break;
                                 }
                             }
                             else if (16 <= d2_item.OD && d2_item.OD <= 19) //TP設定
                             {
                                 switch (d2_item.Length)
                                 {
                                     case 1:
                                         base2.Add((byte)d2_item.value);
                                         break;

                                     case 2:
                                         base2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                         base2.Add((byte)((d2_item.value) & 0xFF));
                                         break;

                                     case 4:
                                         base2.Add((byte)((d2_item.value >> 24) & 0xFF));
                                         base2.Add((byte)((d2_item.value >> 16) & 0xFF));
                                         base2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                         base2.Add((byte)((d2_item.value) & 0xFF));
                                         break;

                                     default:
                                         break;
                                 }
                             }
                         }
                         //寫入Property
                         ping_flag = false;
                         // The && short-circuits: if group 3 fails, groups 4 and 8 are not sent.
                         // Any failure leaves ping_flag false and marks the side Failed, and
                         // either way the side adds 100.
                         if (client.Write_Parameter_All(3, d2.ToArray()) && client.Write_Parameter_All(4, base1.ToArray()) && client.Write_Parameter_All(8, base2.ToArray()))
                         {
                             ping_flag = true;
                             result[ip][0] = PropertyCompleted;
                             prog_count += 100;
                         }
                         if (ping_flag == false)
                         {
                             result[ip][0] = Failed;
                             prog_count += 100;
                         }
                     }
                     else
                     {
                         // No down neighbour in the table: the down-side settings are removed, and
                         // success shows NA rather than a completed status.
                         ping_flag = client.Property_Remove_down();
                         if (ping_flag)
                         {
                             result[ip][0] = NA;
                             prog_count += 100;
                         }
                         else
                         {
                             result[ip][0] = Failed;
                             prog_count += 100;
                         }
                     }

                     //背景主線畫面改變
                     backgroundWorker1.ReportProgress(prog_count, ip);

                     // Fresh buffers, so bytes packed for the down side are not sent again with
                     // the up side.
                     d2 = new List<byte>();
                     base1 = new List<byte>();
                     base2 = new List<byte>();
                     //２台目
                     if (ping_flag)
                     {
                         // Reached only if the down side ended with ping_flag true. Otherwise the
                         // else below marks the up side Failed without contacting the device.
                         if (node_list.ContainsKey(ip_up))
                         {
                             // Same packing rules as the down side, but written to parameter
                             // groups 5, 6 and 9 instead of 3, 4 and 8.
                             foreach (var d2_item in node_list[ip_up].param.Values)
                             {
                                 if (d2_item.OD <= 11) //基本設定
                                 {
                                     switch (d2_item.Length)
                                     {
                                         case 1:
                                             d2.Add((byte)d2_item.value);
                                             break;

                                         case 2:
                                             d2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                             d2.Add((byte)((d2_item.value) & 0xFF));
                                             break;

                                         case 4:
                                             d2.Add((byte)((d2_item.value >> 24) & 0xFF));
                                             d2.Add((byte)((d2_item.value >> 16) & 0xFF));
                                             d2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                             d2.Add((byte)((d2_item.value) & 0xFF));
                                             break;

                                         default:
                                             break;
                                     }
                                 }
                                 else if (d2_item.OD == 30) //TP設定
                                 {
                                     switch (d2_item.Length)
                                     {
                                         case 1:
                                             base1.Add((byte)d2_item.value);
                                             break;

                                         case 2:
                                             base1.Add((byte)((d2_item.value >> 8) & 0xFF));
                                             base1.Add((byte)((d2_item.value) & 0xFF));
                                             break;

                                         case 4:
                                             base1.Add((byte)((d2_item.value >> 24) & 0xFF));
                                             base1.Add((byte)((d2_item.value >> 16) & 0xFF));
                                             base1.Add((byte)((d2_item.value >> 8) & 0xFF));
                                             base1.Add((byte)((d2_item.value) & 0xFF));
                                             break;

                                         default:
                                             break;
                                     }
                                 }
                                 else if (16 <= d2_item.OD && d2_item.OD <= 19) //TP設定
                                 {
                                     switch (d2_item.Length)
                                     {
                                         case 1:
                                             base2.Add((byte)d2_item.value);
                                             break;

                                         case 2:
                                             base2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                             base2.Add((byte)((d2_item.value) & 0xFF));
                                             break;

                                         case 4:
                                             base2.Add((byte)((d2_item.value >> 24) & 0xFF));
                                             base2.Add((byte)((d2_item.value >> 16) & 0xFF));
                                             base2.Add((byte)((d2_item.value >> 8) & 0xFF));
                                             base2.Add((byte)((d2_item.value) & 0xFF));
                                             break;

                                         default:
                                             break;
                                     }
                                 }
                             }
                             ping_flag = false;

                             // As on the down side, the && stops at the first group that fails.
                             if (client.Write_Parameter_All(5, d2.ToArray()) && client.Write_Parameter_All(6, base1.ToArray()) && client.Write_Parameter_All(9, base2.ToArray()))
                             {
                                 ping_flag = true;
                                 result[ip][1] = PropertyCompleted;
                                 prog_count += 100;
                             }
                             if (ping_flag == false)
                             {
                                 result[ip][1] = Failed;
                                 prog_count += 100;
                             }
                         }
                         else
                         {
                             // No up neighbour: the up-side settings are removed, and success
                             // shows NA.
                             ping_flag = client.Property_Remove_up();
                             if (ping_flag)
                             {
                                 result[ip][1] = NA;
                                 prog_count += 100;
                             }
                             else
                             {
                                 result[ip][1] = Failed;
                                 prog_count += 100;
                             }
                         }
                     }
                     else
                     {
                         // The down side failed, so the up side is not tried. It still adds 100,
                         // keeping every reachable IP at 200 for this stage.
                         prog_count += 100;
                         result[ip][1] = Failed;
                     }
                     // Closed after both sides are done. The two reports below carry the IP so the
                     // rows are repainted.
                     client.Closed();
                     //背景主線畫面改變
                     backgroundWorker1.ReportProgress(prog_count, ip);
                     //背景主畫面改變
                     backgroundWorker1.ReportProgress(prog_count, ip);
                     return;
                 }
                 // Unreachable IP: both sides are Failed, and 400 is added here. That equals this
                 // stage's 200 plus the 200 the two logic stages skip while the IP still does not
                 // answer ping.
                 result[ip][0] = Failed;
                 result[ip][1] = Failed;
                 try
                 {
                     prog_count += 100;
                     // Reports without a user state only move the bar. ProgressChanged repaints
                     // rows only when UserState is a string.
                     backgroundWorker1.ReportProgress(prog_count);
                     prog_count += 100;
                     backgroundWorker1.ReportProgress(prog_count);
                     prog_count += 100;
                     backgroundWorker1.ReportProgress(prog_count);
                     prog_count += 100;
                 }
                 catch
                 {
                     ping_flag = false;
                 }
                 backgroundWorker1.ReportProgress(prog_count, ip);
             });

            // The down-side uploads, including their reset wait and sum checks, finish before the
            // up side starts.
            logic_download_down(node_list);
            logic_download_up(node_list);

            // Short pause before the headers are read back.
            Thread.Sleep(500);
            // Final stage: each side still marked Checking or NA has its header read from the
            // device and compared with the expected one. Every selected IP adds 100 here.
            System.Threading.Tasks.Parallel.ForEach(auto_download_setting, parallel_option, ip =>
            {
                //IPアドレスの各ブロックを数値型に変換
                string[] ip_item = ip.Split('.');
                int addr = Convert.ToInt32(ip_item[3]);
                int dichi_down = addr - 1;
                if (dichi_down == 0)
                {
                    dichi_down = 254;
                }
                int dichi_up = addr + 1;
                if (dichi_up >= 255)
                {
                    dichi_up = 1;
                }
                string ip_down = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_down.ToString();
                string ip_up = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_up.ToString();

                // Sides in any other state, such as Failed, are not checked again.
                if (result[ip][0] == Checking || result[ip][0] == NA)
                {
                    // With no down neighbour, "NA" makes Check_WriteFile expect a header of 32
                    // bytes of 0xFF.
                    string logic_name = "NA";
                    if (node_list.ContainsKey(ip_down))
                    {
                        logic_name = node_list[ip_down].LogicName;
                    }
                    // Flag 1 reads the down-side header. The down side gets 12000 ms to match,
                    // while the up side below gets only 1000 ms.
                    if (!Check_WriteFile(ip, logic_name, 1, 12000))
                    {
                        result[ip][0] = Failed;
                    }
                    else
                    {
                        // After a successful check, only a side with a known neighbour becomes
                        // AutoDownloadCompleted; a side with no neighbour stays NA.
                        if (node_list.ContainsKey(ip_down))
                        {
                            result[ip][0] = AutoDownloadCompleted;
                        }
                    }
                }
                if (result[ip][1] == Checking || result[ip][1] == NA)
                {
                    string logic_name = "NA";
                    if (node_list.ContainsKey(ip_up))
                    {
                        logic_name = node_list[ip_up].LogicName;
                    }
                    // Flag 0 reads the up-side header.
                    if (!Check_WriteFile(ip, logic_name, 0, 1000))
                    {
                        result[ip][1] = Failed;
                    }
                    else
                    {
                        if (node_list.ContainsKey(ip_up))
                        {
                            result[ip][1] = AutoDownloadCompleted;
                        }
                    }
                }

                // This is the 100 of the verification stage in the 500-per-IP budget.
                prog_count += 100;
                backgroundWorker1.ReportProgress(prog_count, ip);
            });
        }

        /// <summary>
        /// Uploads each selected IP's down-neighbour logic file over FTP, or removes the down-side
        /// logic when there is no file or no neighbour. It then sends CUdpComm.NMT.Reset to the
        /// broadcast address, waits, and runs a sum check on every IP whose upload succeeded.
        /// </summary>
        private void logic_download_down(SortedDictionary<string, clsNodeProperty> node_list)
        {
            // Filled from parallel threads, hence the lock around Add.
            var sum_chk_list = new List<string>();
            var parallel_option = new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 15 };
            System.Threading.Tasks.Parallel.ForEach(auto_download_setting, parallel_option, ip =>
            {
                bool ping_flag = true;
                // IPs that do not answer ping are skipped entirely in this stage: no status change
                // and no progress added.
                ping_flag = Monitorclass.ping_once(ip);
                if (ping_flag)
                {
                    //IPアドレスの各ブロックを数値型に変換
                    string[] ip_item = ip.Split('.');
                    int addr = Convert.ToInt32(ip_item[3]);
                    int dichi_down = addr - 1;
                    if (dichi_down == 0)
                    {
                        dichi_down = 254;
                    }
                    int dichi_up = addr + 1;
                    if (dichi_up >= 255)
                    {
                        dichi_up = 1;
                    }
                    string ip_down = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_down.ToString();
                    string ip_up = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_up.ToString();
                    clstcp_com client = new clstcp_com(ip);
                    clsftp_win32 ftp = new clsftp_win32();

                    //ダウンライン
                    if (ping_flag)
                    {
                        if (node_list.ContainsKey(ip_down))
                        {
                            string logic_name = node_list[ip_down].LogicName;
                            // An empty name or "NA" means there is no logic file. In that case the
                            // down-side logic on the device is removed, and success is marked
                            // Checking so verification looks for an all-0xFF header.
                            if (logic_name != "" && logic_name != "NA")
                            {
                                // The down-side file is sent under the user1 login; the up pass
                                // uses user2. The file path is FilePass\Logic\<name>.bin.
                                ping_flag = ftp.Uploade(ip, "user1", frmMain.FilePass + @"\Logic\" + logic_name + ".bin");
                                Thread.Sleep(100);
                                if (ping_flag)
                                {
                                    lock (sum_chk_list)
                                    {
                                        sum_chk_list.Add(ip);
                                    }
                                    // A side already Failed in the parameter stage stays Failed.
                                    // Otherwise it moves to Checking, which queues it for
                                    // verification.
                                    if (result[ip][0] != Failed)
                                    {
                                        result[ip][0] = Checking;
                                    }
                                }
                                else
                                {
                                    result[ip][0] = Failed;
                                }
                                prog_count += 100;
                            }
                            else
                            {
                                client.Connect();
                                ping_flag = client.Logic_Remove_down();
                                client.Closed();
                                if (ping_flag)
                                {
                                    result[ip][0] = Checking;
                                    prog_count += 100;
                                }
                                else
                                {
                                    result[ip][0] = Failed;
                                    prog_count += 100;
                                }
                                Thread.Sleep(100);
                            }
                        }
                        else
                        {
                            // No down neighbour: the down-side logic is removed and success shows
                            // NA. Verification then expects an all-0xFF header.
                            client.Connect();
                            ping_flag = client.Logic_Remove_down();
                            client.Closed();
                            if (ping_flag)
                            {
                                result[ip][0] = NA;
                                prog_count += 100;
                            }
                            else
                            {
                                result[ip][0] = Failed;
                                prog_count += 100;
                            }
                            Thread.Sleep(100);
                        }
                    }
                    else
                    {
                        prog_count += 100;
                        result[ip][0] = Failed;
                    }

                    //背景主線畫面改変
                    backgroundWorker1.ReportProgress(prog_count, ip);
                }
            });

            // One broadcast after all uploads, then four waits of 5 s (20 s in total), each adding
            // 100. Invoke blocks the worker until the UI thread has set the bar.
            CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, CUdpComm.Broadcast_Address, "");
            for (int i = 0; i < 4; i++)
            {
                prog_count += 100;
                this.Invoke((Action)(() =>
                {
                    // ProgressBar.Value throws when set above Maximum, and unlike ProgressChanged
                    // nothing clamps it here. prog_count must therefore stay within the budget set
                    // in DoWork.
                    progressBar1.Value = prog_count; ;
                }));
                Thread.Sleep(5000);
            }

            // Sum checks run one IP at a time after the wait. A false result turns the down side
            // Failed, and each IP triggers a repaint.
            foreach (string ip in sum_chk_list)
            {
                using (var client = new clstcp_com(ip))
                {
                    client.Connect();
                    bool ping_flag = client.Logic_SumCheck_down();
                    client.Closed();
                    if (ping_flag == false)
                    {
                        result[ip][0] = Failed;
                    }
                }
                backgroundWorker1.ReportProgress(prog_count, ip);
            }
        }

        /// <summary>
        /// Mirror of logic_download_down for the up neighbour: it uses the user2 login,
        /// Logic_Remove_up and Logic_SumCheck_up, and writes result index 1. It runs only after the
        /// down stage's broadcast, wait and sum checks have finished.
        /// </summary>
        private void logic_download_up(SortedDictionary<string, clsNodeProperty> node_list)
        {
            var sum_chk_list = new List<string>();
            var parallel_option = new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 15 };
            System.Threading.Tasks.Parallel.ForEach(auto_download_setting, parallel_option, ip =>
            {
                bool ping_flag = true;
                ping_flag = Monitorclass.ping_once(ip);
                if (ping_flag)
                {
                    //IPアドレスの各ブロックを数値型に変換
                    string[] ip_item = ip.Split('.');
                    int addr = Convert.ToInt32(ip_item[3]);
                    int dichi_down = addr - 1;
                    if (dichi_down == 0)
                    {
                        dichi_down = 254;
                    }
                    int dichi_up = addr + 1;
                    if (dichi_up >= 255)
                    {
                        dichi_up = 1;
                    }
                    string ip_down = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_down.ToString();
                    string ip_up = ip_item[0] + "." + ip_item[1] + "." + ip_item[2] + "." + dichi_up.ToString();
                    clstcp_com client = new clstcp_com(ip);
                    clsftp_win32 ftp = new clsftp_win32();
                    if (ping_flag)
                    {
                        if (node_list.ContainsKey(ip_up))
                        {
                            string logic_name = node_list[ip_up].LogicName;
                            if (logic_name != "" && logic_name != "NA")
                            {
                                // Each up-side upload is preceded by a 1 s pause on its own
                                // thread.
                                Thread.Sleep(1000);
                                ping_flag = ftp.Uploade(ip, "user2", frmMain.FilePass + @"\Logic\" + logic_name + ".bin");
                                if (ping_flag)
                                {
                                    lock (sum_chk_list)
                                    {
                                        sum_chk_list.Add(ip);
                                    }
                                    if (result[ip][1] != Failed)
                                    {
                                        result[ip][1] = Checking;
                                    }
                                }
                                else
                                {
                                    result[ip][1] = Failed;
                                }
                                prog_count += 100;
                            }
                            else
                            {
                                // A name of "" or "NA" removes the up-side logic, and success
                                // marks the side Checking.
                                client.Connect();
                                ping_flag = client.Logic_Remove_up();
                                client.Closed();
                                if (ping_flag)
                                {
                                    result[ip][1] = Checking;
                                    prog_count += 100;
                                }
                                else
                                {
                                    result[ip][1] = Failed;
                                    prog_count += 100;
                                }
                            }
                        }
                        else
                        {
                            // No up neighbour: the up-side logic is removed and success shows NA.
                            client.Connect();
                            ping_flag = client.Logic_Remove_up();
                            client.Closed();
                            if (ping_flag)
                            {
                                result[ip][1] = NA;
                                prog_count += 100;
                            }
                            else
                            {
                                result[ip][1] = Failed;
                                prog_count += 100;
                            }
                        }
                    }
                    //背景主線畫面改変
                    backgroundWorker1.ReportProgress(prog_count, ip);
                }
            });
            // Same broadcast and 20 s wait as the down stage, adding another 400.
            CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, CUdpComm.Broadcast_Address, "");
            for (int i = 0; i < 4; i++)
            {
                prog_count += 100;
                this.Invoke((Action)(() =>
                {
                    progressBar1.Value = prog_count; ;
                }));
                Thread.Sleep(5000);
            }

            // A false sum check marks the up side Failed. Here the repaint is reported inside the
            // using block, once per uploaded IP.
            foreach (string ip in sum_chk_list)
            {
                using (var client = new clstcp_com(ip))
                {
                    client.Connect();
                    bool ping_flag = client.Logic_SumCheck_up();
                    client.Closed();
                    if (ping_flag == false)
                    {
                        result[ip][1] = Failed;
                    }
                    backgroundWorker1.ReportProgress(prog_count, ip);
                };
            }
        }

        /// <summary>
        /// Runs on the UI thread with prog_count as ProgressPercentage, clamped to Maximum.
        /// Example: with Maximum 2300, a report of 2400 shows 2300.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < progressBar1.Maximum)
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            else
            {
                progressBar1.Value = progressBar1.Maximum;
            }

            // Only reports whose user state is an IP repaint, and then every row is redrawn from
            // result, not only the reporting IP.
            if (e.UserState is string)
            {
                foreach (var item in listView1.Items)
                {
                    var node = ((ListViewItem)item);
                    node.SubItems[1].Text = result[node.SubItems[0].Text][0];
                    node.SubItems[2].Text = result[node.SubItems[0].Text][1];
                    // Cells are turned red but never set back here; button1_Click resets the
                    // colours.
                    if (result[node.SubItems[0].Text][0] == Failed)
                    {
                        node.SubItems[1].ForeColor = Color.Red;
                    }
                    if (result[node.SubItems[0].Text][1] == Failed)
                    {
                        node.SubItems[2].ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the bar whatever the final count is, shows the completion message and re-enables
        /// the controls that button1_Click disabled.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar1.Value = progressBar1.Maximum;
            MessageBox.Show(LDProgrammer.Properties.Resources.frmAutoDownload_1408);
            button_Close.Enabled = true;
            button1.Enabled = true;
            checkBox1.Enabled = true;
            listView1.Enabled = true;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing is refused while the worker runs, so the form and its controls remain for the
        /// worker's Invoke and progress calls until RunWorkerCompleted.
        /// </summary>
        private void frmAutoDonload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the master checkbox state to every row.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var item in listView1.Items)
            {
                var node = ((ListViewItem)item);
                if (checkBox1.Checked)
                {
                    node.Checked = true;
                }
                else
                {
                    node.Checked = false;
                }
            }
        }

        /// <summary>
        /// Polls the device until timeout ms have passed and reports whether its logic header
        /// matches the expected 32 bytes. up_down_flag 0 reads the up header; any other value reads
        /// the down header. It returns true at once on a match, false at once on a mismatch, and
        /// false when time runs out.
        /// </summary>
        private bool Check_WriteFile(string ip, string logic_name, int up_down_flag, int timeout)
        {
            bool flag = false;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (sw.ElapsedMilliseconds < timeout)
            {
                try
                {
                    if (Monitorclass.ping_once(ip))
                    {
                        // Expected header: the first 32 bytes of the logic file, or 32 × 0xFF when
                        // there is no logic name. A file shorter than 32 bytes makes Array.Copy
                        // throw, and the catch below turns that into retries until the timeout.
                        byte[] logic_name_byte = new byte[32];
                        if (logic_name != "" && logic_name != "NA")
                        {
                            byte[] temp = System.IO.File.ReadAllBytes(frmMain.FilePass + @"\Logic\" + logic_name + ".bin");
                            Array.Copy(temp, 0, logic_name_byte, 0, 32);
                        }
                        else
                        {
                            logic_name_byte = Enumerable.Repeat((byte)0xFF, 32).ToArray();
                        }
                        byte[] logic_head = new byte[32];
                        using (var client = new clstcp_com(ip))
                        {
                            // A failed connect or header read restarts the loop without the 50 ms
                            // pause. Leaving the using block still disposes the client.
                            if (client.Connect() == false)
                            {
                                continue;
                            }
                            if (up_down_flag == 0)
                            {
                                if (client.Read_Heder_Information_up(out logic_head) == false)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (client.Read_Heder_Information_down(out logic_head) == false)
                                {
                                    continue;
                                }
                            }
                            client.Closed();
                            // A header that was read but differs ends polling at once with false;
                            // only failed reads are retried.
                            if (logic_name_byte.SequenceEqual(logic_head) == false)
                            {
                                flag = false;
                                break;
                            }
                        }
                        // Reached only when the header read back equals the expected bytes.
                        flag = true;
                        break;
                    }
                }
                catch
                {
                }
                // Pause between attempts after a failed ping or a caught exception.
                Thread.Sleep(50);
            }
            sw.Stop();
            return flag;
        }
    }
}
