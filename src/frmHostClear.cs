/*
 * Shows live error status for every node in share.network_list and lets the user clear errors or
 * error history over TCP. On load it adds one list row per node IP, opens a UDP channel and
 * broadcasts a discovery packet, and the timer repeats that broadcast on each tick. Each 20-byte
 * reply is passed to the UI thread, stored in Error_Info under the sender's IP and summarised as
 * Error or NoError for motor A and motor B in that row. Selecting a row puts its IP in label_ip,
 * and Error_Detail_Update then colours one label per error bit for each motor from Error_Info,
 * again on every tick. The Clear button and the context menu open short TCP sessions to the chosen
 * node or nodes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HASP_NET_WINDOWS;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace LDProgrammer
{
    public partial class frmHostClear : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared application state, read in Load for the board series and the node list.
        /// </summary>
        clsshare share;
        /// <summary>
        /// UDP channel created in Load and closed in FormClosing; the timer and FormClosing both
        /// depend on Load having run first.
        /// </summary>
        CUdpComm udp;
        /// <summary>
        /// Local address given to the UDP channel before the first broadcast.
        /// </summary>
        string IP;
        /// <summary>
        /// Delegate wrapping Error_Update, so BeginInvoke can run it on the form's thread with (ip,
        /// MA byte, MB byte).
        /// </summary>
        Action<string, byte, byte> error_update;
        /// <summary>
        /// Latest two status bytes per node IP: index 0 is motor A and index 1 is motor B. An IP
        /// has no entry until its first 20-byte reply arrives, and Error_Detail_Update treats a
        /// missing entry as no errors.
        /// </summary>
        Dictionary<string, byte[]> Error_Info = new Dictionary<string, byte[]>();

        /// <summary>
        /// The UDP argument is not stored; Load creates its own channel.
        /// </summary>
        public frmHostClear(clsshare _share, CUdpComm _udp, string _ip)
        {
            InitializeComponent();
            share = _share;
            IP = _ip;
        }

        /// <summary>
        /// The motor power labels are shown only for the IB_P series. Each node in every group of
        /// network_list gets a row of IP, "-", "-", and the "-" values stay until a reply from that
        /// IP replaces them. The delegate is built before the receive handler is attached, because
        /// the handler uses it.
        /// </summary>
        private void frmHostClear_Load(object sender, EventArgs e)
        {
            if (share.IB_Type == IB_Series.IB_P)
            {
                label13.Visible = true;
                lbl_MotorPower_A.Visible = true;
                lbl_MotorPower_B.Visible = true;
            }
            foreach (KeyValuePair<string, SortedDictionary<int, clsNodeProperty>> node in share.network_list)
            {
                foreach (KeyValuePair<int, clsNodeProperty> item in node.Value)
                {
                    // Column 0 holds the IP that Error_Update, the click handlers and the context
                    // menu read back as the node key.
                    listView1.Items.Add(new ListViewItem(new string[] { item.Value.IP_Address, "-", "-" }));
                }
            }
            error_update = new Action<string, byte, byte>(Error_Update);
            udp = new CUdpComm();
            udp.IPAddr = IP;
            udp.Discovery = true;
            udp.Send(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, "255.255.255.255", CUdpComm.Port);
            udp.OnRcv += new CUdpComm.OnReceiveHandler(udp_OnRcv);
            // The timer interval is set to 1000 ms in the designer.
            timer1.Start();
        }

        /// <summary>
        /// Replies of any other length are ignored. For a 20-byte reply, bytes 13 and 14 are taken
        /// as the motor A and motor B status. BeginInvoke queues Error_Update on the form's thread,
        /// because WinForms controls should only be changed from the thread that owns them.
        /// </summary>
        private void udp_OnRcv(IPAddress ipAddress, byte[] bData, CUdpComm.Enum_UdpType enumUdpType)
        {
            if (bData.Length == 20)
            {
                this.BeginInvoke(error_update, new object[] { ipAddress.ToString(), bData[13], bData[14] });
            }
        }

        /// <summary>
        /// Looks for rows whose IP text equals the sender's IP and does not stop at the first
        /// match, so a duplicated IP updates every matching row. The pair (ma, mb) is stored in
        /// Error_Info, and then each status column is set from its byte: zero shows NoError in
        /// black and any nonzero value shows Error in red.
        /// </summary>
        private void Error_Update(string ip, byte ma, byte mb)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                string ipij = listView1.Items[i].SubItems[0].Text;
                if (ip == ipij)
                {
                    bool ref_screen = true;

                    if (Error_Info.ContainsKey(ip))  // Check if the key is already exist
                    {
                        if (Error_Info[ip] != new byte[] { ma, mb })
                        {
                            Error_Info[ip] = new byte[] { ma, mb };
                        }
                        else
                        {
                            ref_screen = false;
                        }
                    }
                    else
                    {
                        // This is the first reply from this IP, so it gets an entry and the row is
                        // always redrawn.
                        Error_Info.Add(ip, new byte[] { ma, mb });
                    }


                    if (ref_screen)
                    {
                        // Needed so the ForeColor set on each subitem below is drawn, instead of
                        // the item's own style.
                        listView1.Items[i].UseItemStyleForSubItems = false;

                        // MA, MB Status update
                        if (ma == 0)
                        {
                            // Text and colour are written only when the shown text differs, so an
                            // unchanged status leaves the subitem as it is.
                            if (listView1.Items[i].SubItems[1].Text != LDProgrammer.Properties.Resources.HostClear_NoError)
                            {
                                listView1.Items[i].SubItems[1].Text = LDProgrammer.Properties.Resources.HostClear_NoError;
                                listView1.Items[i].SubItems[1].ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (listView1.Items[i].SubItems[1].Text != LDProgrammer.Properties.Resources.HostClear_Error)
                            {
                                listView1.Items[i].SubItems[1].Text = LDProgrammer.Properties.Resources.HostClear_Error;
                                listView1.Items[i].SubItems[1].ForeColor = Color.Red;
                            }
                        }
                        if (mb == 0)
                        {
                            if (listView1.Items[i].SubItems[2].Text != LDProgrammer.Properties.Resources.HostClear_NoError)
                            {
                                listView1.Items[i].SubItems[2].Text = LDProgrammer.Properties.Resources.HostClear_NoError;
                                listView1.Items[i].SubItems[2].ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (listView1.Items[i].SubItems[2].Text != LDProgrammer.Properties.Resources.HostClear_Error)
                            {
                                listView1.Items[i].SubItems[2].Text = LDProgrammer.Properties.Resources.HostClear_Error;
                                listView1.Items[i].SubItems[2].ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// label_ip showing "-" means no node has been picked yet, and the user gets message 201.
        /// Otherwise the node is pinged; if the ping fails, nothing is sent and no message is
        /// shown. If it answers, value 1 is written to the UnderVoltage parameter index of motor A,
        /// motor B, or both, depending on the radio button.
        /// </summary>
        private void button_host_clear_Click(object sender, EventArgs e)
        {
            string ip = label_ip.Text;
            if (ip != "-")
            {
                if (Monitorclass.ping(ip))
                {
                    // Stays true unless every write finishes without throwing. The finally block
                    // then shows message 185 when b is true and message 189 when it is false.
                    bool b = true;
                    clstcp_com clstcp_com = new clstcp_com(ip);
                    try
                    {
                        clstcp_com.Connect();

                        if (radioButton_All.Checked)
                        {
                            clstcp_com.Write_Parameter_Single((int)TCPIP_Index.UnderVoltage, (int)Enum_Motor.Motor_A, (int)PUB_DefineConstants.COMMAND_WRITE_Parameter, (uint)1);
                            clstcp_com.Write_Parameter_Single((int)TCPIP_Index.UnderVoltage, (int)Enum_Motor.Motor_B, (int)PUB_DefineConstants.COMMAND_WRITE_Parameter, (uint)1);
                        }
                        else if (radioButton_MA.Checked) clstcp_com.Write_Parameter_Single((int)TCPIP_Index.UnderVoltage, (int)Enum_Motor.Motor_A, (int)PUB_DefineConstants.COMMAND_WRITE_Parameter, (uint)1);
                        else clstcp_com.Write_Parameter_Single((int)TCPIP_Index.UnderVoltage, (int)Enum_Motor.Motor_B, (int)PUB_DefineConstants.COMMAND_WRITE_Parameter, (uint)1);
                        b = false;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Runs on success and on failure, so the TCP session is closed before the
                        // result message appears.
                        clstcp_com.Closed();
                        if (b) { MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_185.ToString()); }
                        else { MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_189.ToString()); }
                    }
                }

                // Sets Enabled to true on every top-level control of the form, whether or not the
                // ping succeeded.
                foreach (Control c in this.Controls)
                {
                    c.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_201.ToString());
            }
        }

        /// <summary>
        /// For each motor byte in Error_Info (i = 0 for A, i = 1 for B), every Error_Code flag is
        /// tested with a mask. The matching label turns red when its bit is set and white when it
        /// is not. For example, a motor A byte with only the UnderVoltage and MotorPortError bits
        /// set makes lbl_UnderVoltage_A and lbl_MPort_A red and the other six A labels white. The B
        /// labels follow byte 1 in the same way.
        /// </summary>
        private void Error_Detail_Update(string ip)
        {
            try
            {
                if (Error_Info.ContainsKey(ip))
                {
                    byte[] err_mab = Error_Info[ip];

                    // err_mab always has two entries, because Error_Update only stores two-byte
                    // arrays.
                    for (int i = 0; i < 2; i++)  // i=0-> MA, i=1 -> MB
                    {
                        // Under Voltage Error
                        if ((err_mab[i] & (byte)Error_Code.UnderVoltage) == (byte)Error_Code.UnderVoltage)
                        {
                            if (i == 0) { lbl_UnderVoltage_A.BackColor = Color.Red; }
                            else { lbl_UnderVoltage_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_UnderVoltage_A.BackColor = Color.White; }
                            else { lbl_UnderVoltage_B.BackColor = Color.White; }
                        }

                        // Motor Port Error
                        if ((err_mab[i] & (byte)Error_Code.MotorPortError) == (byte)Error_Code.MotorPortError)
                        {
                            if (i == 0) { lbl_MPort_A.BackColor = Color.Red; }
                            else { lbl_MPort_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_MPort_A.BackColor = Color.White; }
                            else { lbl_MPort_B.BackColor = Color.White; }
                        }


                        // Motor Overheat Error
                        if ((err_mab[i] & (byte)Error_Code.MotorOverheat) == (byte)Error_Code.MotorOverheat)
                        {
                            if (i == 0) { lbl_MThermal_A.BackColor = Color.Red; }
                            else { lbl_MThermal_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_MThermal_A.BackColor = Color.White; }
                            else { lbl_MThermal_B.BackColor = Color.White; }
                        }

                        // PCB Overheat Error
                        if ((err_mab[i] & (byte)Error_Code.PCB_Overheat) == (byte)Error_Code.PCB_Overheat)
                        {
                            if (i == 0) { lbl_PCB_A.BackColor = Color.Red; }
                            else { lbl_PCB_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_PCB_A.BackColor = Color.White; }
                            else { lbl_PCB_B.BackColor = Color.White; }
                        }

                        // Device Locked Error
                        if ((err_mab[i] & (byte)Error_Code.DeviceLock) == (byte)Error_Code.DeviceLock)
                        {
                            if (i == 0) { lbl_Lock_A.BackColor = Color.Red; }
                            else { lbl_Lock_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_Lock_A.BackColor = Color.White; }
                            else { lbl_Lock_B.BackColor = Color.White; }
                        }

                        // Connect Was Broken Error
                        if ((err_mab[i] & (byte)Error_Code.ConnectBroken) == (byte)Error_Code.ConnectBroken)
                        {
                            if (i == 0) { lbl_Disconnected_A.BackColor = Color.Red; }
                            else { lbl_Disconnected_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_Disconnected_A.BackColor = Color.White; }
                            else { lbl_Disconnected_B.BackColor = Color.White; }
                        }

                        // Mechanical Lock Error
                        if ((err_mab[i] & (byte)Error_Code.MechanicalLock) == (byte)Error_Code.MechanicalLock)
                        {
                            if (i == 0) { lbl_Jam_A.BackColor = Color.Red; }
                            else { lbl_Jam_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_Jam_A.BackColor = Color.White; }
                            else { lbl_Jam_B.BackColor = Color.White; }
                        }

                        // Motor Overtime Error
                        if ((err_mab[i] & (byte)Error_Code.MotorOvertime) == (byte)Error_Code.MotorOvertime)
                        {
                            if (i == 0) { lbl_Stimer_A.BackColor = Color.Red; }
                            else { lbl_Stimer_B.BackColor = Color.Red; }
                        }
                        else
                        {
                            if (i == 0) { lbl_Stimer_A.BackColor = Color.White; }
                            else { lbl_Stimer_B.BackColor = Color.White; }
                        }
                    }
                }
                else
                {
                    // The IP has no reply yet, so all sixteen detail labels are reset to white and
                    // no colours from a previously selected node remain.
                    lbl_UnderVoltage_A.BackColor = Color.White;
                    lbl_UnderVoltage_B.BackColor = Color.White;
                    lbl_Disconnected_A.BackColor = Color.White;
                    lbl_Disconnected_B.BackColor = Color.White;
                    lbl_Jam_A.BackColor = Color.White;
                    lbl_Jam_B.BackColor = Color.White;
                    lbl_Lock_A.BackColor = Color.White;
                    lbl_Lock_B.BackColor = Color.White;
                    lbl_MPort_A.BackColor = Color.White;
                    lbl_MPort_B.BackColor = Color.White;
                    lbl_MThermal_A.BackColor = Color.White;
                    lbl_MThermal_B.BackColor = Color.White;
                    lbl_PCB_A.BackColor = Color.White;
                    lbl_PCB_B.BackColor = Color.White;
                    lbl_Stimer_A.BackColor = Color.White;
                    lbl_Stimer_B.BackColor = Color.White;
                }
            }
            catch
            {
            }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmHostClear_FormClosing(object sender, FormClosingEventArgs e)
        {
            udp.Close();
            udp.OnRcv -= new CUdpComm.OnReceiveHandler(udp_OnRcv);
        }

        /// <summary>
        /// Sends the discovery broadcast again so that Error_Info and the list stay current. When a
        /// node is selected, its detail labels are redrawn from the newest stored bytes, so they
        /// change without another click.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            udp.Discovery = true;
            udp.Send_Only(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, "255.255.255.255", CUdpComm.Port);
            if (label_ip.Text != "-") Error_Detail_Update(label_ip.Text);
        }

        /// <summary>
        /// When nothing is selected, SelectedItems[0] throws. The empty catch swallows that, so
        /// label_ip and the detail labels keep the last node shown.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            try
            {
                string IP = listView1.SelectedItems[0].SubItems[0].Text;
                label_ip.Text = IP;
                Error_Detail_Update(IP);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Relies on the context menu only opening while a row is selected, which
        /// contextMenuStrip1_Opening enforces.
        /// </summary>
        private void errorHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string IP = listView1.SelectedItems[0].SubItems[0].Text;
            frmErrorHistroy frm = new frmErrorHistroy(IP);
            frm.ShowDialog();
        }

        /// <summary>
        /// Cancels the menu when no row is selected (the index throws and the catch cancels) or
        /// when the selected IP text is empty. Every menu item can therefore assume
        /// SelectedItems[0] exists.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                string IP = listView1.SelectedItems[0].SubItems[0].Text;
                if (IP != "") e.Cancel = false;
                else e.Cancel = true;
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Once confirmed, only rows whose motor A column is no longer "-" are visited, meaning
        /// nodes that have answered at least one discovery packet. Each is pinged once and asked to
        /// clear its error history over TCP. A failed ping, a false result or an exception marks
        /// the whole run as failed, but the loop still goes on to the remaining nodes, and one
        /// summary message (750 or 754) is shown at the end.
        /// </summary>
        private void clearHistoryAllNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_708, " Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                bool success_flag = true;
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    if (listView1.Items[i].SubItems[1].Text != "-")
                    {
                        string IP = listView1.Items[i].SubItems[0].Text;
                        if (Monitorclass.ping_once(IP))
                        {
                            using (clstcp_com clstcp_com = new clstcp_com(IP))
                            {
                                try
                                {
                                    clstcp_com.Connect();
                                    if (!clstcp_com.Clear_Error_History()) success_flag = false;
                                }
                                catch
                                {
                                    success_flag = false;
                                }
                                finally { clstcp_com.Closed(); }
                            }
                        }
                        else success_flag = false;
                    }
                }
                if (success_flag)
                {
                    MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_750);
                }
                else MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_754);
            }
        }

        /// <summary>
        /// Clears the error history of the selected node only, after confirmation and a successful
        /// ping. If the ping fails, nothing is sent and no message is shown. Otherwise message 785
        /// reports success and message 790 reports a false result or an exception.
        /// </summary>
        private void clearHistory1NodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string IP = listView1.SelectedItems[0].SubItems[0].Text;
            if (DialogResult.Yes == MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_763, IP + " Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                if(Monitorclass.ping(IP))
                {
                    bool success = false;
                    using (clstcp_com clstcp_com = new clstcp_com(IP))
                    {
                        try
                        {
                            clstcp_com.Connect();
                            success = clstcp_com.Clear_Error_History();
                        }
                        catch
                        {
                            success = false;
                        }
                        finally
                        {
                            clstcp_com.Closed();
                        }
                    }
                    if (success)
                    {
                        MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_785);
                    }
                    else
                    {
                        MessageBox.Show(LDProgrammer.Properties.Resources.frmHostClear_790, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Reuses the click handler, which ignores its arguments, so keyboard selection changes
        /// update label_ip and the detail labels the same way a mouse click does.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            listView1_Click(null, null);
        }
    }
}
