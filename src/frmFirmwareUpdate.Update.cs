/*
 * Runs firmware updates of networked nodes from this form, using the numeric labels in groupBox2
 * as a selection grid: DarkGray means absent or excluded, CornflowerBlue means selected, and White
 * or Window means available. An update button collects the selected ids into firmware_result, sets
 * Mode to 1, 2 or 3 and passes the image bytes to backgroundWorker1. DoWork sends the image to
 * each node in 512-byte blocks, in parallel or in turn, and records a state per node.
 * RunWorkerCompleted checks modes 2 and 3 by ping, broadcasts a Reset and reopens the UDP
 * exchange. Two timers repaint the grid from CNetworkState.node_list and from firmware_result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmFirmwareUpdate : Form
    {
        /// <summary>
        /// Rebuilds firmware_result from the grid and returns true only when at least one node was
        /// selected; the update buttons go no further on false. Each selected node starts as
        /// Result.Non, which timer_status_update_Tick leaves uncoloured.
        /// </summary>
        private bool Create_FirmwareUpdate_List()
        {
            // Sets the address prefix that DoWork and RunWorkerCompleted join to node ids: a
            // prefix shown as "A.B.C.xx" becomes "A.B.C.", and node 12 then gives "A.B.C.12".
            network_address = comboBox_iplist.Text.Replace("xx", "").Trim();
            // Clearing first drops the states of any earlier run, so only the current selection is
            // sent to.
            firmware_result.Clear();
            try
            {
                foreach (var item in groupBox2.Controls)
                {
                    if (item is Label)
                    {
                        Label lbl = (Label)item;
                        int lbl_id = 0;
                        try
                        {
                            // A label whose text is not a number leaves lbl_id at 0, and 0 is
                            // treated as "not a node", so such labels and any label reading "0"
                            // are never selected.
                            lbl_id = Convert.ToInt32(lbl.Text);
                        }
                        catch
                        {
                            ;
                        }
                        if (lbl_id != 0)
                        {
                            if (lbl.BackColor == Color.CornflowerBlue)
                            {
                                // The check skips a second label that shows an id already added,
                                // so each node id is updated at most once.
                                if (!firmware_result.ContainsKey(lbl_id))
                                {
                                    firmware_result.Add(lbl_id, Result.Non);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                ;
            }
            if (firmware_result.Any())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #region ボタンイベント関連

        /// <summary>
        /// Starts or cancels the update for Mode 1. While the button shows the caption compared
        /// below, a click starts an update; any other caption takes the cancel branch.
        /// </summary>
        private void button_nxp_uppdate_Click(object sender, EventArgs e)
        {
            if (button_nxp_uppdate.Text == Properties.Resources.frmFirmwareUpdate_1217)
            {
                if (textBox_nxp.Text != "")
                {
                    try
                    {
                        // Any exception here, including the one raised when udp is already null,
                        // is swallowed, so a click still works with no UDP object. Leaving udp
                        // null makes RunWorkerCompleted build a new one.
                        udp.Close();
                        udp = null;
                    }
                    catch
                    {
                        ;
                    }
                    discovery_result_update(button_nxp_file.Tag, true);
                    if (Create_FirmwareUpdate_List() == true)
                    {
                        if (DialogResult.OK == MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1234, "Firmware Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                        {
                            byte[] file_data = null;
                            // ReadBinFile fills file_data through ref; when it stays null nothing
                            // is sent and the form stays idle.
                            ReadBinFile(textBox_nxp.Text, ref file_data);
                            if (file_data != null)
                            {
                                // The Stop broadcast goes out before the worker starts.
                                // RunWorkerCompleted later sends the matching Reset in every mode.
                                CUdpComm.Send_Network_Message(CUdpComm.NMT.Stop, CUdpComm.Broadcast_Address, cmbox_GatewayIpAddress.Text);
                                // Mode must be set before RunWorkerAsync, because DoWork,
                                // Remove_Send_Write_Data, RunWorkerCompleted and
                                // Change_Update_Mode all read it.
                                Mode = 1;
                                backgroundWorker1.RunWorkerAsync(file_data);
                                // Change_Update_Mode runs after the worker has started; it
                                // disables the other controls and changes this button's caption,
                                // so the next click takes the cancel branch.
                                Change_Update_Mode(true);
                            }
                        }
                    }
                }
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1259, "Fimrware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    // CancelAsync only raises CancellationPending. The sequential path checks it
                    // before each node, and disabling the button prevents a second cancel prompt.
                    backgroundWorker1.CancelAsync();
                    button_nxp_uppdate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mode 2 counterpart of the Mode 1 handler, driven by textBox_r8 and button_r8_file.Tag.
        /// </summary>
        private void button_r8_update_Click(object sender, EventArgs e)
        {
            if (button_r8_update.Text == Properties.Resources.frmFirmwareUpdate_1275)
            {
                if (textBox_r8.Text != "")
                {
                    try
                    {
                        udp.Close();
                        udp = null;
                    }
                    catch
                    {
                        ;
                    }
                    discovery_result_update(button_r8_file.Tag, true);
                    if (Create_FirmwareUpdate_List() == true)
                    {
                        if (DialogResult.OK == MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1292, "Firmware Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                        {
                            byte[] file_data = null;
                            ReadBinFile(textBox_r8.Text, ref file_data);
                            if (file_data != null)
                            {
                                CUdpComm.Send_Network_Message(CUdpComm.NMT.Stop, CUdpComm.Broadcast_Address, cmbox_GatewayIpAddress.Text);
                                Mode = 2;
                                backgroundWorker1.RunWorkerAsync(file_data);
                                Change_Update_Mode(true);
                            }
                        }
                    }
                }
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1315, "Fimrware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    backgroundWorker1.CancelAsync();
                    button_r8_update.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mode 3 counterpart. It builds the list straight from the current grid, without calling
        /// discovery_result_update first.
        /// </summary>
        private void button_eb1_update_Click(object sender, EventArgs e)
        {
            if (button_eb1_update.Text == Properties.Resources.frmFirmwareUpdate_1331)
            {
                if (textBox_eb1.Text != "")
                {
                    try
                    {
                        udp.Close();
                        udp = null;
                    }
                    catch
                    {
                        ;
                    }
                    if (Create_FirmwareUpdate_List() == true)
                    {
                        if (DialogResult.OK == MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1346, "Firmware Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                        {
                            byte[] file_data = null;
                            ReadBinFile(textBox_eb1.Text, ref file_data);
                            if (file_data != null)
                            {
                                CUdpComm.Send_Network_Message(CUdpComm.NMT.Stop, CUdpComm.Broadcast_Address, cmbox_GatewayIpAddress.Text);
                                Mode = 3;
                                backgroundWorker1.RunWorkerAsync(file_data);
                                Change_Update_Mode(true);
                            }
                        }
                    }
                }
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1369, "Fimrware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    backgroundWorker1.CancelAsync();
                    button_eb1_update.Enabled = false;
                }
            }
        }
        #endregion
        #region BackgroundWorker関連
        /// <summary>
        /// Runs on a pool thread, so every control change is marshalled with Invoke or BeginInvoke.
        /// firmware_result is the only record of per-node results, and the timer and
        /// RunWorkerCompleted both read it.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke waits until the UI thread has detached checkBoxAll's handler and disabled it,
            // so the selection cannot change once the transfer begins.
            this.Invoke(new Action(() =>
            {
                checkBoxAll.CheckedChanged -= checkBoxAll_CheckedChanged;
                checkBoxAll.Enabled = false;
            }));

            byte[] fileData = (byte[])e.Argument;
            if (fileData != null)
            {
                Action WideFunc = null;
                Action NarrowFunc = null;

                int send_count_max = 0;
                int amari = 0;
                // Splits the image into 512-byte blocks, with amari as the size of the last one.
                // For 1300 bytes: 1300/512 = 2 remainder 276, so 3 blocks with a last block of
                // 276. For 1024 bytes: 2 blocks, and amari is 0, which becomes 512. A 0-byte image
                // gives 0 blocks.
                send_count_max = fileData.Length / 512;
                amari = 0;
                amari = (fileData.Length) % 512;
                if (amari != 0)
                {
                    send_count_max++;
                }
                if (amari == 0)
                {
                    amari = 512;
                }
                // frmMain.multi_firmup_flag picks the path. The parallel path handles every node
                // at once, shows node-level progress out of 100 and does not ping first. The
                // sequential path pings each node and shows block-level progress.
                if (frmMain.multi_firmup_flag)
                {
                    try
                    {
                        if (WideFunc == null)
                        {
                            WideFunc = new Action(() =>
                            {
                                progressBar1.Value = 0;
                                progressBar1.Style = ProgressBarStyle.Continuous;
                                progressBar1.Maximum = 100;
                            });
                        }
                        // BeginInvoke does not wait, so the bar is reset on the UI thread while
                        // the nodes are already being contacted.
                        this.BeginInvoke(WideFunc);

                        int progress_value = 0;
                        // The keys are copied with ToArray before the loop, so assigning states to
                        // existing keys inside the loop does not disturb an enumeration of the
                        // dictionary itself.
                        Parallel.ForEach(firmware_result.Keys.ToArray(), node_id =>
                        {
                            bool result = false;
                            string ip = network_address + node_id.ToString();
                            clstcp_com com = new clstcp_com(ip);
                            result = com.Connect();
                            if (result == true)
                            {
                                // Downloading is set only after Connect succeeds.
                                // timer_status_update_Tick paints it orange, and the final OK or
                                // NG below replaces it.
                                firmware_result[node_id] = Result.Downloading;
                                result = com.Change_Firmware_Mode(Mode);
                                if (result == true)
                                {
                                    // Remove_Send_Write_Data performs the whole transfer for this
                                    // node; any false from Connect, Change_Firmware_Mode or the
                                    // transfer leaves the node NG.
                                    result = Remove_Send_Write_Data(fileData, ip, com, amari, send_count_max);
                                }
                                com.Closed();
                            }
                            if (result == true)
                            {
                                firmware_result[node_id] = Result.OK;
                            }
                            else
                            {
                                firmware_result[node_id] = Result.NG;
                            }
                            // progress_value counts nodes finished against a bar Maximum of 100,
                            // so five nodes give reports 1 through 5.
                            progress_value++;
                            backgroundWorker1.ReportProgress(progress_value);
                        });
                        // A report of 0 fills the bar once every node has finished the first pass.
                        backgroundWorker1.ReportProgress(0);

                        // Modes 2 and 3 defer Binary_Update to this second pass, which runs only
                        // if at least one node finished the first pass OK. Mode 1 already called
                        // it inside Remove_Send_Write_Data.
                        if (Mode == 2 || Mode == 3)
                        {
                            if (firmware_result.ContainsValue(Result.OK))
                            {
                                if (NarrowFunc == null)
                                {
                                    NarrowFunc = new Action(() =>
                                    {
                                        progressBar1.Value = 0;
                                        progressBar1.Maximum = 90;
                                    });
                                }
                                this.BeginInvoke(NarrowFunc);
                                // The warning is queued with BeginInvoke, so the second pass
                                // starts without waiting for the user to close the box. IB_Type
                                // only chooses which text is shown.
                                this.BeginInvoke(new Action(() =>
                                {
                                    if (Program.App.share.IB_Type == IB_Series.IB_P)
                                    {
                                        MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1550, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1554, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                ));
                                int process_count = 1;
                                bool ok_flag = false;
                                // The copy taken with ToArray fixes each node's state at the start
                                // of the pass. Nodes that were NG are skipped but still advance
                                // the progress count.
                                Parallel.ForEach(firmware_result.ToArray(), readnode =>
                                {
                                    if (readnode.Value == Result.OK)
                                    {
                                        string ip = network_address + readnode.Key.ToString();
                                        bool result_read = false;
                                        try
                                        {
                                            clstcp_com com_read = new clstcp_com(ip);
                                            if (com_read.Connect() == true)
                                            {
                                                if (com_read.Binary_Update(Mode) == true)
                                                {
                                                    result_read = true;
                                                    // ok_flag becomes true if any node's Binary_Update
                                                    // succeeded, and that alone triggers the wait below.
                                                    ok_flag = true;
                                                }
                                                com_read.Closed();
                                            }
                                        }
                                        catch
                                        {
                                            ;
                                        }
                                        if (result_read == false)
                                        {
                                            // A node that was OK but fails to connect, fails
                                            // Binary_Update or throws is changed to NG; a success
                                            // leaves it OK.
                                            firmware_result[readnode.Key] = Result.NG;
                                        }
                                    }
                                    process_count++;
                                    backgroundWorker1.ReportProgress(process_count);
                                });
                                if (ok_flag == true)
                                {
                                    // Waits 900 × (100 + 50) ms, about 135 s, while counting the
                                    // bar up. Against a Maximum of 90, the reports above 90 are
                                    // dropped by the progress handler.
                                    for (int i = 0; i < 900; i++)
                                    {
                                        Thread.Sleep(100);
                                        Thread.Sleep(50);
                                        backgroundWorker1.ReportProgress(process_count);
                                        process_count++;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception stack)
                    {
                        // Any exception in the parallel path ends the work for all nodes. The
                        // stack trace travels as UserState, and the progress handler shown here
                        // uses only the number 100.
                        backgroundWorker1.ReportProgress(100, stack.StackTrace);
                    }
                }
                else
                {
                    // In this path the bar Maximum is the block count, so each node's transfer
                    // fills the bar from 1 to send_count_max.
                    if (NarrowFunc == null)
                    {
                        NarrowFunc = new Action(() =>
                        {
                            progressBar1.Value = 0;
                            progressBar1.Style = ProgressBarStyle.Blocks;
                            progressBar1.Maximum = send_count_max;
                        });
                    }
                    this.BeginInvoke(NarrowFunc);
                    // Nodes are handled one at a time in key order; a failure on one node does not
                    // stop the next.
                    foreach (var node_id in firmware_result.Keys.ToArray())
                    {
                        bool result = false;
                        string ip = network_address + node_id.ToString();
                        // A cancel requested from the update button marks this node and every
                        // later one NG without contacting them.
                        if (backgroundWorker1.CancellationPending == true)
                        {
                            result = false;
                        }
                        else if (Monitorclass.ping_once(ip) == true)
                        {
                            clstcp_com com = new clstcp_com(ip);
                            result = com.Connect();
                            if (result == true)
                            {
                                result = false;
                                firmware_result[node_id] = Result.Downloading;
                                result = com.Change_Firmware_Mode(Mode);
                                if (result == true)
                                {
                                    result = false;
                                    result = com.Remove_Firmware_Data(Mode);
                                    if (result == true)
                                    {
                                        if (com.Send_Binary_Info(Mode, fileData) == true)
                                        {
                                            // The break fires when the previous Write_Binary_Data
                                            // returned false, so the remaining blocks are not
                                            // sent.
                                            for (int i = 0; i < send_count_max; i++)
                                            {
                                                if (result == false)
                                                {
                                                    break;
                                                }
                                                byte[] local_data = null;
                                                // Only the last block has amari bytes. With 1300
                                                // bytes, block index 2 copies 276 bytes starting at
                                                // offset 1024.
                                                if ((i + 1) == send_count_max)
                                                {
                                                    local_data = new byte[amari];
                                                }
                                                else
                                                {
                                                    local_data = new byte[512];
                                                }
                                                Array.Copy(fileData, i * 512, local_data, 0, local_data.Length);
                                                // Block numbers passed to the node start at 1, so a
                                                // 3-block image is sent as blocks 1, 2 and 3.
                                                result = com.Write_Binary_Data(Mode, local_data, i + 1);
                                                backgroundWorker1.ReportProgress(i + 1);
                                            }
                                        }
                                        if (result == true)
                                        {
                                            // Binary_Send_Complete is called only when every block
                                            // succeeded, and also when the image had 0 blocks and
                                            // Send_Binary_Info succeeded.
                                            result = com.Binary_Send_Complete(Mode);
                                        }
                                        if (result == true)
                                        {
                                            // Only Mode 1 calls Binary_Update here; modes 2 and 3
                                            // do it in the pass further below.
                                            if (Mode == 1)
                                            {
                                                result = com.Binary_Update(Mode);
                                            }
                                        }
                                    }
                                }
                                com.Closed();
                            }
                        }
                        if (result == true)
                        {
                            firmware_result[node_id] = Result.OK;
                        }
                        else
                        {
                            firmware_result[node_id] = Result.NG;
                        }
                        // Fills the bar after every node, whether it ended OK or NG, before the
                        // next node resets it through its block reports.
                        backgroundWorker1.ReportProgress(0);
                    }
                    // Mirrors the parallel second pass, handling one node at a time. Here
                    // process_count is reported before it is incremented, so the first report is
                    // 1.
                    if (Mode == 2 || Mode == 3)
                    {
                        if (firmware_result.ContainsValue(Result.OK))
                        {
                            //終了検知：シングル処理
                            this.BeginInvoke(new Action(() =>
                            {
                                progressBar1.Value = 0;
                                progressBar1.Maximum = 90;
                            }));
                            this.BeginInvoke(new Action(() =>
                            {
                                if (Program.App.share.IB_Type == IB_Series.IB_P)
                                {
                                    MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1754, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1758, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }));
                            int process_count = 1;
                            bool ok_flag = false;
                            foreach (var components_node in firmware_result.ToArray())
                            {
                                if (components_node.Value == Result.OK)
                                {
                                    string ip = network_address + components_node.Key.ToString();
                                    bool result_read = false;
                                    try
                                    {
                                        clstcp_com com = new clstcp_com(ip);
                                        if (com.Connect() == true)
                                        {
                                            if (com.Binary_Update(Mode) == true)
                                            {
                                                result_read = true;
                                                ok_flag = true;
                                            }
                                            com.Closed();
                                        }
                                    }
                                    catch
                                    {
                                        ;
                                    }
                                    if (result_read == false)
                                    {
                                        firmware_result[components_node.Key] = Result.NG;
                                    }
                                }
                                backgroundWorker1.ReportProgress(process_count);
                                process_count++;
                            }
                            if (ok_flag == true)
                            {
                                // The wait here is 900 × 100 ms, about 90 s, and reports above the
                                // Maximum of 90 are dropped as before.
                                for (int i = 0; i < 900; i++)
                                {
                                    Thread.Sleep(100);
                                    backgroundWorker1.ReportProgress(process_count);
                                    process_count++;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One node of the parallel path: erases its firmware area, writes the image in 512-byte
        /// blocks (the last one amari bytes) and completes the transfer; mode 1 also applies it.
        /// </summary>
        private bool Remove_Send_Write_Data(byte[] fileData, string ip, clstcp_com com, int amari, int send_count_max)
        {
            // The && short-circuits, so Send_Binary_Info is called only after Remove_Firmware_Data
            // succeeds.
            bool result = com.Remove_Firmware_Data(Mode) && com.Send_Binary_Info(Mode, fileData);
            // The loop condition stops at the first block whose write returns false. Unlike the
            // sequential path, it reports no per-block progress.
            for (int i = 0; i < send_count_max && result; i++)
            {
                byte[] local_data = new byte[(i + 1) == send_count_max ? amari : 512];
                Array.Copy(fileData, i * 512, local_data, 0, local_data.Length);
                result = com.Write_Binary_Data(Mode, local_data, i + 1);
            }
            // Binary_Send_Complete runs only if the erase, the info and every block succeeded. In
            // modes 2 and 3 the result after this line is final.
            result = result && com.Binary_Send_Complete(Mode);
            if (result && Mode == 1)
            {
                result = com.Binary_Update(Mode);
            }
            return result;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // A report of 0 comes after each node or pass and fills the bar to its Maximum.
                // Any other value is the count of nodes, blocks or restart ticks so far.
                // ProgressBar.Value throws for a value outside Minimum..Maximum, and the catch
                // drops that report, leaving the bar as it was.
                if (e.ProgressPercentage == 0)
                {
                    progressBar1.Value = progressBar1.Maximum;
                }
                else
                {
                    progressBar1.Value = e.ProgressPercentage;
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. In modes 2 and 3 the ping check below blocks
        /// that thread until every OK node has answered or failed five tries.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            #region ローディングチェック
            if (Mode == 2 || Mode == 3)
            {
                try
                {
                    // Each node still OK is pinged up to 5 times with 50 ms between tries. A node
                    // that answers on the third try stays OK; one silent after 5 tries becomes NG.
                    Parallel.ForEach(firmware_result.ToArray(), node =>
                    {
                        Action NarrowFunc = null;
                        if (node.Value == Result.OK)
                        {
                            string ip = network_address + node.Key.ToString();
                            bool ok_flag = false;
                            int count = 0;
                            while (count < 5)
                            {
                                if (Monitorclass.ping_once(ip) == true)
                                {
                                    ok_flag = true;
                                    break;
                                }
                                count++;
                                Thread.Sleep(50);
                            }
                            if (ok_flag == false)
                            {
                                firmware_result[node.Key] = Result.NG;
                                if (NarrowFunc == null)
                                {
                                    NarrowFunc = new Action(() =>
                                    {
                                        // Matches any control in groupBox2 whose text equals the
                                        // node id, and turns it red directly instead of waiting
                                        // for the status timer.
                                        var search_lbl = groupBox2.Controls.Cast<Control>().Where(x => x.Text == node.Key.ToString());
                                        foreach (var lbl in search_lbl)
                                        {
                                            lbl.BackColor = Color.Red;
                                        }
                                    });
                                }
                                this.BeginInvoke(NarrowFunc);
                            }
                        }
                    });
                }
                catch (Exception)
                {
                    // An exception from any node's check is swallowed, and the Reset broadcast
                    // below still goes out.
                    ;
                }
                CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, CUdpComm.Broadcast_Address, cmbox_GatewayIpAddress.Text);
            }
            else
            {
                CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, CUdpComm.Broadcast_Address, cmbox_GatewayIpAddress.Text);
            }
            #endregion
            #region 結果表示
            // The gateway address and prefix are read here on the UI thread, before the pool task
            // uses them. Unlike network_address, ip_header is not trimmed.
            string pc_ip = cmbox_GatewayIpAddress.Text;
            string ip_header = comboBox_iplist.Text.Replace("xx", "");
            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
            {
                //Ladderサイト開通イベント関係
                if (udp == null)
                {
                    // The update buttons set udp to null before an update starts, so a fresh
                    // CUdpComm is normally built here.
                    udp = new CUdpComm(pc_ip, pc_ip, ip_header, 2);
                }
                // The login user name is sent as ASCII bytes in a broadcast. Create_Bloadcast's
                // return value then decides whether the receive loop runs at all.
                udp.Send_UDP_Bloadcast(Encoding.ASCII.GetBytes(Program.App.frmlogin.user));
                udpconnect = udp.Create_Bloadcast();
                Task udp_res_task = new Task(() =>
                {
                    // udpconnect is checked before each receive, so clearing it ends the loop
                    // after the current receive returns. An exception ends the loop at once.
                    while (udpconnect)
                    {
                        try
                        {
                            udp.Receive_UDP_Bloadcast(ref udp.recv_data, Program.App.frmlogin.mac_addr, Program.App.frmlogin.r8_mac_addr);
                        }
                        catch
                        {
                            break;
                        }
                    }
                    return;
                });
                udp_res_task.Start();

                DialogResult result;
                // The message box blocks this pool task, not the UI thread, until the user clicks
                // OK. Only then does the receive loop stop and the form switch.
                result = MessageBox.Show(Properties.Resources.frmFirmwareUpdate_1966, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    udpconnect = false;
                    // Polls every 100 ms until the receive task leaves Running, so udp is closed
                    // only after the loop has finished with it.
                    while (udp_res_task.Status == TaskStatus.Running)
                    {
                        Thread.Sleep(100);
                    }
                    udp.Close();
                    udp = null;
                    Program.App.Direct_Transitipn(Program.Form_Name.LD_Input, true);
                }
            });
            task.Start();
            #endregion
        }

        #endregion BackgroundWorker関連

        #region フォームイベント

        /// <summary>
        /// Clearing udpconnect stops any receive loop that is still running. Close exceptions are
        /// ignored because the form is already closed.
        /// </summary>
        private void frmFirmwareUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                udpconnect = false;
                if (udp != null)
                {
                    udp.Close();
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Toggles a node between selected (CornflowerBlue) and unselected (White). DarkGray nodes
        /// cannot be picked, and nothing changes while the worker is busy.
        /// </summary>
        private void label254_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy == false)
            {
                Label l = (Label)sender;
                if (l.BackColor != Color.DarkGray)
                {
                    if (l.BackColor == Color.CornflowerBlue)
                    {
                        l.BackColor = Color.White;
                    }
                    else
                    {
                        l.BackColor = Color.CornflowerBlue;
                    }
                }
            }
        }

        /// <summary>
        /// With true, it locks the form for the running Mode, and modes 2 and 3 both lock the r8
        /// controls. It also shows the legend that matches timer_status_update_Tick: Lime for OK,
        /// Red for NG, Orange for Downloading. With false, it re-enables both sets of controls.
        /// </summary>
        private void Change_Update_Mode(bool mode)
        {
            if (mode == true)
            {
                groupBox1.Enabled = false;
                comboBox_iplist.Enabled = false;
                btn_Close.Enabled = false;
                if (Mode == 1)
                {
                    textBox_nxp.Enabled = false;
                    button_nxp_file.Enabled = false;
                    button_nxp_uppdate.Text = Properties.Resources.frmFirmwareUpdate_2038;
                    groupBox4.Enabled = false;
                }
                else
                {
                    textBox_r8.Enabled = false;
                    button_r8_file.Enabled = false;
                    button_r8_update.Text = Properties.Resources.frmFirmwareUpdate_2045;
                    groupBox3.Enabled = false;
                }
                label_color1.BackColor = Color.Lime;
                label_color1_comment.Text = Properties.Resources.frmFirmwareUpdate_2050;
                label_color2.BackColor = Color.Red;
                label_color2_comment.Text = Properties.Resources.frmFirmwareUpdate_2053;
                label_color3.BackColor = Color.Orange;
                label_color3_comment.Text = Properties.Resources.frmFirmwareUpdate_2056;
            }
            else
            {
                groupBox1.Enabled = true;
                comboBox_iplist.Enabled = true;
                btn_Close.Enabled = true;
                textBox_nxp.Enabled = true;
                button_nxp_file.Enabled = true;
                button_nxp_uppdate.Text = Properties.Resources.frmFirmwareUpdate_2066;
                groupBox4.Enabled = true;
                textBox_r8.Enabled = true;
                button_r8_file.Enabled = true;
                button_r8_update.Text = Properties.Resources.frmFirmwareUpdate_2071;
                groupBox3.Enabled = true;
                button_nxp_uppdate.Enabled = true;
                button_r8_update.Enabled = true;
            }
        }

        /// <summary>
        /// Greys every node label except label5, which marks them all as absent until
        /// timer_discovery_Tick finds them again.
        /// </summary>
        private void NetworkList_Clear()
        {
            foreach (var item in groupBox2.Controls)
            {
                if (item is Label && item != this.label5)
                {
                    Label l = (Label)item;
                    l.BackColor = Color.DarkGray;
                }
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing is refused while the worker runs, so an update always reaches RunWorkerCompleted
        /// with the form still open.
        /// </summary>
        private void frmFirmwareUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs for both the radio button being unchecked and the one being checked. It enables the
        /// GroupBoxes whose Tag matches the radio's Tag, then refilters the grid.
        /// </summary>
        private void rbtn_firmuptype_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            foreach (var item in this.Controls)
            {
                if (item is GroupBox && ((Control)item).Tag == rb.Tag)
                {
                    ((Control)item).Enabled = rb.Checked;
                }
            }
            {
                // Marks every label as eligible again for timer_discovery_Tick, before the eb1
                // filter below takes the nodes it greys out of it.
                if (rb.Checked) Init_node_lbl_flag();
                // CNetworkState.node_list is indexed with the prefix text currently shown in the
                // combo box.
                if (comboBox_iplist.Text != "")
                {
                    string key = comboBox_iplist.Text;
                    int[] node_list = CNetworkState.node_list[key].ToArray();
                    foreach (var item in groupBox2.Controls)
                    {
                        if (item is Label)
                        {
                            Label l = (Label)item;
                            int id = 0;
                            try
                            {
                                id = Convert.ToInt32(l.Text);
                            }
                            catch
                            {
                                ;
                            }
                            if (id != 0)
                            {
                                // For eb1, a label is greyed and its Tag set to false when its
                                // full address (the prefix with "xx" replaced by the id) is not in
                                // eb1_list. That keeps timer_discovery_Tick from restoring it.
                                if (rb == rbtn_eb1 && rb.Checked == true)
                                {
                                    string eb_ip = key.Replace("xx", id.ToString());
                                    if (eb1_list.Contains(eb_ip) == false)
                                    {
                                        l.BackColor = Color.DarkGray;
                                        l.Tag = false;
                                    }
                                }
                                else
                                {
                                    // For the other radios, and when eb1 is unchecked, present
                                    // nodes that were greyed become available again, shown in
                                    // Window colour, but stay unselected.
                                    if (node_list.Contains(id) == true)
                                    {
                                        if (l.BackColor == Color.DarkGray)
                                        {
                                            l.BackColor = SystemColors.Window;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only the radio being checked calls discovery_result_update, with false, for the nxp
            // or r8c tag.
            if (rb.Checked)
            {
                string tag = (string)rb.Tag;
                if (tag == "nxp")
                {
                    discovery_result_update(button_nxp_file.Tag, false);
                }
                else if (tag == "r8c")
                {
                    discovery_result_update(button_r8_file.Tag, false);
                }
            }
            
        }

        /// <summary>
        /// Repaints node labels from firmware_result on each tick. Result.Non and ids outside the
        /// dictionary keep their current colour, and an empty dictionary leaves the grid unchanged.
        /// </summary>
        private void timer_status_update_Tick(object sender, EventArgs e)
        {
            if (firmware_result.Any())
            {
                foreach (var item in groupBox2.Controls)
                {
                    if (item is Label)
                    {
                        Label l = (Label)item;
                        int id = 0;
                        try
                        {
                            id = Convert.ToInt32(l.Text);
                        }
                        catch
                        {
                            ;
                        }
                        if (id != 0)
                        {
                            if (firmware_result.ContainsKey(id))
                            {
                                Result result = firmware_result[id];
                                switch (result)
                                {
                                    case Result.Non:
                                        break;
                                    case Result.OK:
                                        l.BackColor = Color.Lime;
                                        break;
                                    case Result.NG:
                                        l.BackColor = Color.Red;
                                        break;
                                    case Result.Downloading:
                                        l.BackColor = Color.Orange;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the check box state to every node label except label5 and DarkGray ones: checked
        /// selects them all, unchecked clears them all.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var item in groupBox2.Controls)
            {
                if (item is Label && item != this.label5)
                {
                    Label l = (Label)item;
                    if (l.BackColor != Color.DarkGray)
                    {
                        if (checkBoxAll.Checked)
                        {
                            l.BackColor = Color.CornflowerBlue;
                        }
                        else
                        {
                            l.BackColor = Color.White;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds any new prefixes from CNetworkState.node_list when the counts differ, but never
        /// removes one. It then syncs the grid for the selected prefix.
        /// </summary>
        private void timer_discovery_Tick(object sender, EventArgs e)
        {
            if (comboBox_iplist.Items.Count != CNetworkState.node_list.Count())
            {
                string ip_header;
                foreach (var item in CNetworkState.node_list)
                {
                    ip_header = item.Key;
                    if (comboBox_iplist.Items.Contains(ip_header) == false)
                    {
                        comboBox_iplist.Items.Add(ip_header);
                    }
                }
                comboBox_iplist.Enabled = true;
            }
            if (comboBox_iplist.SelectedIndex >= 0)
            {
                string key = comboBox_iplist.Text;
                if (CNetworkState.node_list.ContainsKey(key))
                {
                    int[] node_list = CNetworkState.node_list[key].ToArray();
                    foreach (var item in groupBox2.Controls)
                    {
                        if (item is Label)
                        {
                            Label l = (Label) item;
                            int lbl_id = 0;
                            // The (bool) cast assumes Init_node_lbl_flag or the eb1 filter has set
                            // each label's Tag. Labels whose Tag is false, or whose text is not a
                            // nonzero number, are left alone.
                            if ((bool) l.Tag && int.TryParse(l.Text, out lbl_id) && lbl_id != 0)
                            {
                                if (node_list.Contains(lbl_id))
                                {
                                    // Only a node that newly appears changes colour, and it
                                    // follows checkBoxAll, so nodes the user has already selected
                                    // or cleared keep their choice.
                                    if (l.BackColor == Color.DarkGray)
                                    {
                                        if (checkBoxAll.Checked)
                                        {
                                            l.BackColor = Color.CornflowerBlue;
                                        }
                                        else
                                        {
                                            l.BackColor = Color.White;
                                        }
                                    }
                                }
                                else
                                {
                                    // A node missing from the current list is greyed, which also
                                    // removes it from the selection Create_FirmwareUpdate_List
                                    // collects.
                                    l.BackColor = Color.DarkGray;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets every label's Tag to true, which timer_discovery_Tick requires before it will
        /// colour a label.
        /// </summary>
        private void Init_node_lbl_flag()
        {
            foreach (var item in groupBox2.Controls)
            {
                if (item is Label)
                {
                    Label l = (Label)item;
                    l.Tag = true;
                }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called explicitly, not from the
            // finalizer; the base Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
