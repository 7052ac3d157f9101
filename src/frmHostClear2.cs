/*
 * Shows the error state of every networked unit and lets the user clear errors or error histories.
 * On load the form lists each unit's IP from share.network_list, sends a four-byte request to each
 * unit over UDP and starts a one-second timer that repeats the request. Replies arrive in
 * udp_OnRcv, which decodes three 16-bit status words (ma, mb, mc) and posts them to the UI thread.
 * Error_Update caches them in Error_Info and paints the list columns, and Error_Detail_Update
 * turns the cached words for the selected IP into the red or white flag labels. Clearing is done
 * over TCP through clstcp_com after a ping check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmHostClear2 : Form
    {
        /// <summary>
        /// Source of network_list, a nested collection whose inner values carry each unit's
        /// IP_Address; it is read on load, on every timer tick and when building the history
        /// dialog's unit list.
        /// </summary>
        private clsshare share;
        /// <summary>
        /// Created in Load rather than taken from the constructor, and closed with its handler
        /// detached in FormClosing.
        /// </summary>
        private CUdpComm udp;
        /// <summary>
        /// Last status words received per unit IP as {ma, mb, mc}; written only by Error_Update and
        /// read by Error_Detail_Update, both on the UI thread, so no locking is used.
        /// </summary>
        private Dictionary<string, int[]> Error_Info = new Dictionary<string, int[]>();   //エラー詳細情報

        /// <summary>
        /// Local address handed to the UDP client's IPAddr in Load.
        /// </summary>
        private string IP;
        /// <summary>
        /// Held as a typed delegate so udp_OnRcv can pass it to BeginInvoke with an argument array.
        /// </summary>
        private Action<string, int, int, int> error_update;

        /// <summary>
        /// The form's layout must exist before the fields are set, because Load and the handlers
        /// below touch the designer controls.
        /// </summary>
        public frmHostClear2(clsshare _share, CUdpComm _udp,string _ip)
        {
            this.InitializeComponent();
            share = _share;
            IP = _ip;
        }

        private void frmHostClear_Load(object sender, EventArgs e)
        {
            // Adds one row per unit, so list row order follows the enumeration order of
            // network_list, and every row starts with "-" in all three status columns.
            foreach (var pair in share.network_list)
            {
                foreach (var kvp in pair.Value)
                {
                    // Column 0 holds the IP and is the key Error_Update and the menu handlers
                    // match on; columns 1 to 3 stay "-" until a reply arrives for that unit.
                    listView1.Items.Add(new ListViewItem(new string[] { kvp.Value.IP_Address, "-", "-", "-" }));
                }
            }
            // The delegate is bound before OnRcv is attached, so a reply arriving right after the
            // first send always finds it set.
            error_update = this.Error_Update;
            udp = new CUdpComm();
            udp.IPAddr = IP;
            udp.Discovery = true;
            // The receive handler must be attached before the sends below, otherwise replies to
            // the initial request would be lost.
            udp.OnRcv += new CUdpComm.OnReceiveHandler(udp_OnRcv);


            // Sends the same four 0xFF bytes to each unit on CUdpComm.Port so the first status
            // arrives before the timer's first tick one second later.
            foreach (var pair in share.network_list)
            {
                foreach (var kvp in pair.Value)
                {

                    // The initial request picks Send_Only or Send by UDP_CLIENT_ENABLE, whereas
                    // timer1_Tick always uses Send_Only.
                    if (udp.UDP_CLIENT_ENABLE)
                    {
                        udp.Send_Only(new byte[] { 255, 255, 255, 255 }, kvp.Value.IP_Address, CUdpComm.Port);
                    }
                    else
                    {
                        udp.Send(new byte[] { 255, 255, 255, 255 }, kvp.Value.IP_Address, CUdpComm.Port);
                    }
                }
            }
            // The timer's 1000 ms interval is set in the layout code, so polling repeats every
            // second until the form closes.
            timer1.Start();
        }

        void udp_OnRcv(IPAddress ipAddress, byte[] bData, CUdpComm.Enum_UdpType enumUdpType)
        {

            // Only 80- and 100-byte packets are treated as status replies; every other length,
            // including the echo of a short request, is ignored.
            if (bData.Length == 80 || bData.Length == 100)
            {

                int Error_Power = 0;
                int Error_Fault = 0;

                // Both words are little-endian pairs: with bData[60] = 0x05 and bData[61] = 0x01,
                // Error_Power is 0x01 << 8 | 0x05 = 0x0105 (261).
                Error_Power = bData[61] << 8 | bData[60];
                Error_Fault = bData[63] << 8 | bData[62];
                int Error_Fault3 = 0;
                // An 80-byte packet carries no third word, so mc stays 0 and that column shows no
                // error.
                if (bData.Length == 100)
                {
                    Error_Fault3 = bData[89] << 8 | bData[88];
                }

                // The receive event is not assumed to be on the UI thread, so list and label
                // updates are posted to the form's thread with BeginInvoke.
                this.BeginInvoke(error_update, new object[] { ipAddress.ToString(), Error_Power, Error_Fault, Error_Fault3 });
                // Posted after the Error_Update call, so it runs after Error_Info has been updated
                // and repaints the detail flags only when the reply is from the IP currently shown
                // in label_ip.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    if (label_ip.Text == ipAddress.ToString())
                    {
                        Error_Detail_Update(ipAddress.ToString());
                    }
                });
            }
        }

        /// <summary>
        /// Finds every list row whose column 0 equals the sender's IP, caches the three words and
        /// sets columns 1 to 3 (ma, mb, mc) to the error or no-error text. A zero word means no
        /// error and any nonzero word means error, regardless of which bits are set.
        /// </summary>
        void Error_Update(string ip, int ma, int mb, int mc)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                string _ip = listView1.Items[i].SubItems[0].Text;
                if (ip == _ip)
                {
                    // Shows the raw words as four hex digits, 261 becoming "0105"; the labels
                    // reflect whichever unit replied last, not the selected one.
                    labelA.Text = ma.ToString("X4");
                    labelB.Text = mb.ToString("X4");
                    labelC.Text = mc.ToString("X4");

                    // Skips the column writes when the reply matches the cached triple. If the
                    // same IP is in two rows, the first row stores the triple and the second then
                    // compares equal, so only the first row's columns are updated.
                    bool value_write = true; //万一前回と同じ値の場合にリスト書き込みしない為のフラグ。

                    //エラー情報を格納
                    if (Error_Info.ContainsKey(ip))    //前回と同じ値の場合は書き込みしない
                    {
                        // SequenceEqual compares element by element, so {0x0105, 0, 0} against a
                        // fresh {0x0105, 0, 0} counts as unchanged even though the arrays are
                        // different objects.
                        if (!Error_Info[ip].SequenceEqual(new int[] { ma, mb, mc }))
                        {
                            Error_Info[ip] = new int[] { ma, mb, mc };
                        }
                        else
                        {
                            value_write = false;
                        }
                    }
                    else
                    {
                        Error_Info.Add(ip, new int[] { ma, mb, mc });
                    }


                    if(value_write)
                    {
                        // Subitem ForeColor is ignored while the item style is applied to all
                        // subitems, so this must be turned off before the red and black colours
                        // below take effect.
                        listView1.Items[i].UseItemStyleForSubItems = false;

                        // Each column is rewritten only when its text actually changes, which
                        // avoids repainting the list every second for units whose state is stable.
                        if (ma == 0)
                        {
                            if (listView1.Items[i].SubItems[1].Text != Properties.Resources.HostClear_NoError)
                            {
                                listView1.Items[i].SubItems[1].Text = Properties.Resources.HostClear_NoError;
                                listView1.Items[i].SubItems[1].ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (listView1.Items[i].SubItems[1].Text != Properties.Resources.HostClear_Error)
                            {
                                listView1.Items[i].SubItems[1].Text = Properties.Resources.HostClear_Error;
                                listView1.Items[i].SubItems[1].ForeColor = Color.Red;
                            }
                        }

                        if (mb == 0)
                        {
                            if (listView1.Items[i].SubItems[2].Text != Properties.Resources.HostClear_NoError)
                            {
                                listView1.Items[i].SubItems[2].Text = Properties.Resources.HostClear_NoError;
                                listView1.Items[i].SubItems[2].ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (listView1.Items[i].SubItems[2].Text != Properties.Resources.HostClear_Error)
                            {
                                listView1.Items[i].SubItems[2].Text = Properties.Resources.HostClear_Error;
                                listView1.Items[i].SubItems[2].ForeColor = Color.Red;
                            }
                        }

                        if (mc == 0)
                        {
                            if (listView1.Items[i].SubItems[3].Text != Properties.Resources.HostClear_NoError)
                            {
                                listView1.Items[i].SubItems[3].Text = Properties.Resources.HostClear_NoError;
                                listView1.Items[i].SubItems[3].ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (listView1.Items[i].SubItems[3].Text != Properties.Resources.HostClear_Error)
                            {
                                listView1.Items[i].SubItems[3].Text = Properties.Resources.HostClear_Error;
                                listView1.Items[i].SubItems[3].ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
        
        }

        /// <summary>
        /// Sends an error clear to the unit shown in label_ip for the motor chosen by the radio
        /// buttons. The radio group starts with All checked.
        /// </summary>
        private void button_host_clear_Click(object sender, EventArgs e)
        {

            string ip = label_ip.Text;
            // "-" marks that no unit has been picked yet, so the user gets a message instead of a
            // connection attempt.
            if (ip != "-")
            {
                // An unreachable unit skips the TCP session silently, with no message, and only
                // the re-enable step below runs.
                if (Monitorclass.ping(ip))
                {
                    bool cmd_err = true;
                    clstcp_com com = new clstcp_com(ip);
                    try
                    {
                        com.Connect();
                        // All writes parameter 25 three times, with second argument 1, 2 and 3,
                        // which correspond to the MA, MB and MC choices below.
                        if (radioButton_All.Checked)
                        {
                            com.Write_Parameter_Single(25, 1, 1, 1);
                            com.Write_Parameter_Single(25, 2, 1, 1);
                            com.Write_Parameter_Single(25, 3, 1, 1);
                        }
                        else if (radioButton_MA.Checked)
                        {
                            com.Write_Parameter_Single(25, 1, 1, 1);
                        }
                        else if (radioButton_MC.Checked)
                        {
                            com.Write_Parameter_Single(25, 3, 1, 1);
                        }
                        else
                        {
                            // MB is the remaining case, used when neither All, MA nor MC is
                            // checked.
                            com.Write_Parameter_Single(25, 2, 1, 1);
                        }
                        // Reached only if Connect and every write returned without throwing, so
                        // cmd_err stays true after any exception.
                        cmd_err = false;
                    }
                    finally
                    {
                        // The connection is closed and a result message is shown even on failure;
                        // with no catch here, the exception still propagates after the message.
                        com.Closed();
                        if (cmd_err == true)
                        {
                            MessageBox.Show(Properties.Resources.frmHostClear2_245);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.frmHostClear2_249);
                        }
                    }
                }
                // Re-enables every top-level control on the form whether or not the ping
                // succeeded.
                foreach (Control o in this.Controls)
                {
                    o.Enabled = true;
                }

            }
            else
            {
                MessageBox.Show(Properties.Resources.frmHostClear2_261);
            }
        }

        /// <summary>
        /// Colours the eleven flag labels in each of the three rows from the cached words for ip.
        /// Word i = 0 drives the _A labels, 1 the _B labels and 2 the _C labels.
        /// </summary>
        private void Error_Detail_Update(string ip)
        {
            try
            {
                if (Error_Info.ContainsKey(ip))
                {
                    int[] ar = Error_Info[ip];

                    // Each bit from 0x0001 to 0x0400 sets one label red when set and white when
                    // clear; for 0x0105 the UnderVoltage, MThermal and SoftError1 labels turn red
                    // and the rest white. Bits above 0x0400 are not shown.
                    for (int i = 0; i <= 2; i++)
                    {
                        if ((ar[i] & 0x0001) == 0x0001) // 電圧異常
                        {
                            if (i == 0)
                            {
                                lbl_UnderVoltage_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_UnderVoltage_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_UnderVoltage_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_UnderVoltage_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_UnderVoltage_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_UnderVoltage_C.BackColor = Color.White;
                            }
                        }


                        if ((ar[i] & 0x0002) == 0x0002) // モータポート異常
                        {
                            if (i == 0)
                            {
                                lbl_MPort_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_MPort_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_MPort_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_MPort_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_MPort_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_MPort_C.BackColor = Color.White;
                            }
                        }

                        if ((ar[i] & 0x0004) == 0x0004) // モータ過熱検出
                        {
                            if (i == 0)
                            {
                                lbl_MThermal_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_MThermal_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_MThermal_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_MThermal_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_MThermal_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_MThermal_C.BackColor = Color.White;
                            }
                        }


                        if ((ar[i] & 0x0008) == 0x0008) // ドライブ部温度異常
                        {
                            if (i == 0)
                            {
                                lbl_PCB_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_PCB_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_PCB_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_PCB_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_PCB_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_PCB_C.BackColor = Color.White;
                            }
                        }


                        if ((ar[i] & 0x0010) == 0x0010) // Lock回路出力異常
                        {
                            if (i == 0)
                            {
                                lbl_Lock_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_Lock_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_Lock_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_Lock_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_Lock_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_Lock_C.BackColor = Color.White;
                            }
                        }

                        if ((ar[i] & 0x0020) == 0x0020) //通信切断検出
                        {
                            if (i == 0)
                            {
                                lbl_Disconnected_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_Disconnected_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_Disconnected_C.BackColor = Color.Red;
                            }

                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_Disconnected_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_Disconnected_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_Disconnected_C.BackColor = Color.White;
                            }
                        }


                        if ((ar[i] & 0x0040) == 0x0040) //サーボオン有効化失敗。
                        {
                            if (i == 0)
                            {
                                lbl_MotorPower_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_MotorPower_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_MotorPower_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_MotorPower_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_MotorPower_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_MotorPower_C.BackColor = Color.White;
                            }
                        }


                        if ((ar[i] & 0x0080) == 0x0080) //ジャム検出
                        {
                            if (i == 0)
                            {
                                lbl_Jam_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_Jam_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_Jam_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_Jam_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_Jam_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_Jam_C.BackColor = Color.White;
                            }
                        }

                        if ((ar[i] & 0x0100) == 0x0100) //ソフトウェアエラー１
                        {
                            if (i == 0)
                            {
                                lbl_SoftError1_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_SoftError1_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_SoftError1_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_SoftError1_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_SoftError1_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_SoftError1_C.BackColor = Color.White;
                            }
                        }

                        if ((ar[i] & 0x0200) == 0x0200) //ソフトウェアエラー２
                        {
                            if (i == 0)
                            {
                                lbl_SoftError2_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_SoftError2_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_SoftError2_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_SoftError2_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_SoftError2_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_SoftError2_C.BackColor = Color.White;
                            }
                        }

                        // 0x0400 is the highest bit mapped; together with the ten bits above it
                        // this gives eleven labels per word.
                        if ((ar[i] & 0x0400) == 0x0400) //出力Hレベルストップ
                        {
                            if (i == 0)
                            {
                                lbl_OutputStop_A.BackColor = Color.Red;
                            }
                            else if (i == 1)
                            {
                                lbl_OutputStop_B.BackColor = Color.Red;
                            }
                            else
                            {
                                lbl_OutputStop_C.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                lbl_OutputStop_A.BackColor = Color.White;
                            }
                            else if (i == 1)
                            {
                                lbl_OutputStop_B.BackColor = Color.White;
                            }
                            else
                            {
                                lbl_OutputStop_C.BackColor = Color.White;
                            }
                        }
                    }
                }
                else
                {
                    // With no reply cached for this IP yet, all 33 flag labels are reset to white
                    // so flags left from a previously selected unit do not remain.
                    lbl_MotorPower_A.BackColor = Color.White;
                    lbl_MotorPower_B.BackColor = Color.White;
                    lbl_UnderVoltage_A.BackColor = Color.White;
                    lbl_UnderVoltage_B.BackColor = Color.White;
                    lbl_Disconnected_A.BackColor = Color.White;
                    lbl_Disconnected_B.BackColor = Color.White;
                    lbl_Lock_A.BackColor = Color.White;
                    lbl_Lock_B.BackColor = Color.White;
                    lbl_PCB_A.BackColor = Color.White;
                    lbl_PCB_B.BackColor = Color.White;
                    lbl_MThermal_A.BackColor = Color.White;
                    lbl_MThermal_B.BackColor = Color.White;
                    lbl_MPort_A.BackColor = Color.White;
                    lbl_MPort_B.BackColor = Color.White;
                    lbl_OutputStop_A.BackColor = Color.White;
                    lbl_OutputStop_B.BackColor = Color.White;
                    lbl_Jam_A.BackColor = Color.White;
                    lbl_Jam_B.BackColor = Color.White;
                    lbl_SoftError1_A.BackColor = Color.White;
                    lbl_SoftError1_B.BackColor = Color.White;
                    lbl_SoftError2_A.BackColor = Color.White;
                    lbl_SoftError2_B.BackColor = Color.White;

                    lbl_MotorPower_C.BackColor = Color.White;
                    lbl_UnderVoltage_C.BackColor = Color.White;
                    lbl_Disconnected_C.BackColor = Color.White;
                    lbl_Lock_C.BackColor = Color.White;
                    lbl_PCB_C.BackColor = Color.White;
                    lbl_MThermal_C.BackColor = Color.White;
                    lbl_MPort_C.BackColor = Color.White;
                    lbl_OutputStop_C.BackColor = Color.White;
                    lbl_Jam_C.BackColor = Color.White;
                    lbl_SoftError1_C.BackColor = Color.White;
                    lbl_SoftError2_C.BackColor = Color.White;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closing the form triggers FormClosing, which shuts down the UDP client.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmHostClear_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closes the client and detaches udp_OnRcv so replies stop reaching a form that is
            // closing.
            udp.Close();
            udp.OnRcv -= new CUdpComm.OnReceiveHandler(udp_OnRcv);
        }

        /// <summary>
        /// Runs on the UI thread once per second; it repeats the status request to every unit and
        /// refreshes the selected unit's flags from the cache without waiting for the replies.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //1秒毎にUDP通信を行ないエラー情報を収集する。
            udp.Discovery = true;
            foreach (var pair in share.network_list)
            {
                foreach (var kvp in pair.Value)
                {
                    // Always uses Send_Only here; replies are handled asynchronously by udp_OnRcv.
                    udp.Send_Only(new byte[] { 255, 255, 255, 255 }, kvp.Value.IP_Address, CUdpComm.Port);
                }
            }
            // Uses the cached words, so the detail view may lag one reply behind until udp_OnRcv's
            // own refresh runs.
            if (label_ip.Text != "-")
            {
                Error_Detail_Update(label_ip.Text);
            }

        }

        /// <summary>
        /// Copies the selected row's IP into label_ip, which becomes the target of the clear button
        /// and of the detail refresh. With nothing selected, SelectedItems[0] throws, the catch
        /// swallows it, and label_ip keeps its previous value.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            try
            {
                string listip = listView1.SelectedItems[0].SubItems[0].Text;
                label_ip.Text = listip;
                Error_Detail_Update(listip);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires for deselection as well as selection; a call with nothing selected falls into the
        /// swallowed exception above and changes nothing.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            listView1_Click(null, null);
        }

        /// <summary>
        /// Opens the modal error history dialog for the selected unit, passing every unit's IP as
        /// well.
        /// </summary>
        private void errorHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //ユニットの情報を収集
            string[] ar;
            List<string> newar = new List<string>();
            foreach (var pair in share.network_list)
            {
                foreach (var kvp in pair.Value)
                {
                    newar.Add(kvp.Value.IP_Address);
                }
            }
            ar = newar.ToArray();

            // Relies on contextMenuStrip1_Opening having cancelled the menu when no row is
            // selected, because SelectedItems[0] would otherwise throw here.
            frmErrorHistroy histroy = new frmErrorHistroy(listView1.SelectedItems[0].SubItems[0].Text, ar);
            histroy.ShowDialog();
        }

        /// <summary>
        /// Lets the list's context menu open only when a row with a non-empty IP is selected; no
        /// selection throws, and that path also cancels.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                string ip = listView1.SelectedItems[0].SubItems[0].Text;
                if (ip != "")
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// After confirmation, clears the error history on every unit that has replied at least
        /// once and shows one combined result message.
        /// </summary>
        private void clearHistoryAllNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(Properties.Resources.frmHostClear2_1106, " Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk))
            {
                bool b = true;
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    // Column 1 still "-" means no status reply has arrived for that unit, so it is
                    // skipped and does not count as a failure.
                    if (listView1.Items[i].SubItems[1].Text != "-")
                    {
                        string ip = listView1.Items[i].SubItems[0].Text;
                        // Unlike the single-node clear, this uses ping_once, and an unreachable
                        // unit marks the whole run as failed while the loop continues with the
                        // other units.
                        if (Monitorclass.ping_once(ip))
                        {
                            using (clstcp_com com = new clstcp_com(ip))
                            {
                                try
                                {
                                    com.Connect();
                                    // A false return, an exception from Connect or the clear, or a
                                    // failed ping all set b to false; the connection is still
                                    // closed in finally.
                                    if (false == com.Clear_Error_History())
                                    {
                                        b = false;
                                    }
                                }
                                catch
                                {
                                    b = false;
                                }
                                finally
                                {
                                    com.Closed();
                                }
                            }
                        }
                        else
                        {
                            b = false;
                        }
                    }
                }
                // b is true only if every unit that was tried succeeded, so one failure among many
                // yields the failure message.
                if (b)
                {
                    MessageBox.Show(Properties.Resources.frmHostClear2_1148);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.frmHostClear2_1152);
                }
            }
        }

        /// <summary>
        /// Clears the error history of the selected unit after confirmation. SelectedItems[0] is
        /// read before the dialog, so this depends on the menu opening only with a selection.
        /// </summary>
        private void clearHistory1NodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ip = listView1.SelectedItems[0].SubItems[0].Text;
            if (DialogResult.Yes == MessageBox.Show(Properties.Resources.frmHostClear2_1161, ip + " Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {
                // If the ping fails, nothing happens and no message is shown.
                if (Monitorclass.ping(ip))
                {
                    // Starts false so the failure message is shown unless Clear_Error_History
                    // returns true.
                    bool b = false;
                    using (clstcp_com com = new clstcp_com(ip))
                    {
                        try
                        {
                            // There is no catch, so an exception from Connect or the clear
                            // propagates after Closed runs and neither result message is shown.
                            com.Connect();
                            b = com.Clear_Error_History();
                        }
                        finally
                        {
                            com.Closed();
                        }
                    }
                    if (b)
                    {
                        MessageBox.Show(Properties.Resources.frmHostClear2_1183);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.frmHostClear2_1188, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

            }
        }

    }
}
