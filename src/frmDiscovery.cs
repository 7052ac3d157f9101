/*
 * Finds devices on the network by broadcasting UDP probes from a chosen local IPv4 address, then
 * lets the user rewrite the IP address, subnet mask and gateway of selected devices. A Discovery
 * click starts UdpConnect on a background thread. That loop sends three probes one second apart,
 * passes each valid reply to udp_OnRcv on the UI thread, and after a quiet period re-enables the
 * dialog and starts timer_discovery. Replies are grouped by their first three octets in the static
 * CNetworkState.node_list, and each device's mask and gateway go into mask_list. Each device
 * appears as a node label whose text is its last octet; colour is the selection state (gray
 * absent, blue selected, white deselected, green or red after a write). A Write click collects the
 * blue labels into change_list and hands the new settings to backgroundWorker1, which writes each
 * device over TCP and reports back per device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.Net;


namespace LDProgrammer
{
    /// <summary>
    /// Discovery接続の処理を扱うクラスです
    /// </summary>
    public partial class frmDiscovery : Form
    {
        // Discovery応答の返答時間を監視するストップウォッチ
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        // Discoveryで見つかったIPのリスト(UDP通信用)
        List<System.Net.IPAddress> discovery_result = new System.Collections.Generic.List<System.Net.IPAddress>();
        // Discoveryで見つかったIPのリスト(netmask,gateway確認用) Mainマスターとは別です。
        SortedDictionary<string, Cmask_gateway> mask_list = new SortedDictionary<string, Cmask_gateway>();

        // 前回までに保持していた、上位三ケタのアドレス（バックアップ用）
        private string gatewayIPAddress_old = "";
        /// <summary>
        /// UDP接続用フラグ
        /// </summary>
        private bool udpconnect;

        /// <summary>
        /// UDP通信クラス
        /// </summary>
        private CUdpComm udp;

        // 最後の四ケタ入力したIPアドレスリスト
        List<string> change_list = new System.Collections.Generic.List<string>();

        /// <summary>
        /// 初期化用関数
        /// </summary>
        public frmDiscovery()
        {
            // Creates every control, including the node labels that later code finds by comparing
            // their Text with a device's last octet, so it must run before any handler reads
            // groupBox2.Controls.
            InitializeComponent();
        }
        /// <summary>
        /// ロード時に呼ばれます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDiscovery_Load(object sender, EventArgs e)
        {

            // パソコンのネットワークアドレス一覧を取得します。
            System.Net.IPAddress[] ipadd = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

            // コントロールにセットする（Ipv6は除く）
            foreach (System.Net.IPAddress a in ipadd)
            {
                // Only IPv4 addresses are offered, because UdpConnect binds its socket with
                // IPAddress.Parse on the selected text and discovery relies on IPv4 broadcast.
                if (a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    // The stored text is used later both as the local bind address and as the
                    // saved default PC address.
                    cmbox_GatewayIpAddress.Items.Add(a.ToString());
                }
            }

            // 前回選択したIPアドレスが存在する場合はデフォルトになるように
            if (cmbox_GatewayIpAddress.Items.Contains(frmMain.PC_Address_String))
            {
                // Restores the address picked last time, so a known interface is preselected when
                // it still exists.
                int indx = cmbox_GatewayIpAddress.Items.IndexOf(frmMain.PC_Address_String);
                cmbox_GatewayIpAddress.SelectedIndex = indx;
            }
            else
            {
                // With no IPv4 address the combo stays empty, and btn_Discovery_Click then stops
                // with a message instead of starting discovery.
                if (cmbox_GatewayIpAddress.Items.Count != 0)
                {
                    cmbox_GatewayIpAddress.SelectedIndex = 0;
                }
            }

            // 表示用のアドレス欄は読み取り専用にする
            for (int a = 1; a <= 4; a++)
            {
                // The three display controls are filled only by comboBox1_SelectedIndexChanged, so
                // all four fields of each are locked.
                uctr_IPaddress.Set_Read_Only(a, true);
                uctr_submask.Set_Read_Only(a, true);
                uctlr_gateway.Set_Read_Only(a, true);
            }
            // 最終入力できないようにする
            uctIP_After.Set_Read_Only(4, true);
            // The new IP's last field stays "xx" because each device keeps its own last octet,
            // which DoWork appends; the mask's first field stays at its preset 255.
            uctMask_After.Set_Read_Only(1, true);

        }

        /// <summary>
        /// UDPが受信されたら下記が呼ばれる
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="bData"></param>
        /// <param name="enumUdpType"></param>
        private void udp_OnRcv(System.Net.IPAddress ipAddress,
      byte[] bData, CUdpComm.Enum_UdpType enumUdpType)
        {
            // 受信したIPのリスト表示用
            if (discovery_result.Contains(ipAddress) == false)
            {
                // A device answers every probe, so repeated replies are dropped here and each
                // address is processed once per discovery run.
                discovery_result.Add(ipAddress);

                string sIPAddress = ipAddress.ToString();
                string[] wks = sIPAddress.Split('.');
                string dispIP = wks[0] + "." + wks[1] + "." + wks[2] + ".xx";
                string mask;
                string gateway;

                // netmask, gatewayを取得します
                if (mask_list.ContainsKey(sIPAddress) == false)
                {
                    mask = bData[5].ToString() + "."
                        + bData[6].ToString() + "."
                        + bData[7].ToString() + "."
                        + bData[8].ToString();
                    gateway = bData[9].ToString() + "."
                        + bData[10].ToString() + "."
                        + bData[11].ToString() + "."
                        + bData[12].ToString();
                    // Keyed by the full address, so the first reply from a device decides the mask
                    // and gateway shown for it.
                    mask_list.Add(sIPAddress, new Cmask_gateway(mask, gateway));
                }

                // A new prefix gets an empty list of last octets; the key format with ".xx" must
                // match the combo text used everywhere else.
                if (CNetworkState.node_list.ContainsKey(dispIP) == false)
                {
                    CNetworkState.node_list.Add(dispIP, new System.Collections.Generic.List<int>());
                }

                // 格納します
                int wks4 = System.Convert.ToInt32(wks[3]);
                // The last octet is stored as an int, e.g. 15, and is later compared with node
                // label texts such as "15"; duplicates are skipped.
                if (CNetworkState.node_list[dispIP].Contains(wks4) == false)
                {
                    CNetworkState.node_list[dispIP].Add(wks4);
                }
            }
        }

        /// <summary>
        /// Lets btn_Discovery_Click start UdpConnect asynchronously through BeginInvoke, keeping
        /// the receive loop off the UI thread.
        /// </summary>
        private delegate void ThreadMethodDelegate(int port);

        /// <summary>
        /// UDP通信用スレッド
        /// </summary>
        /// <param name="port"></param>
        public void UdpConnect(int port)
        {
            // The socket is bound to the interface address the user selected in the combo box.
            UdpClient udpClient;
            string pc_ip = "";
            // The combo box belongs to the UI thread, so its text is read through Invoke, which
            // waits until the value is copied.
            this.Invoke(new Action(() => pc_ip = cmbox_GatewayIpAddress.Text));
            // Binding to the selected address and port makes probes leave through that interface
            // and receives replies arriving on it.
            udpClient = new UdpClient(new IPEndPoint(IPAddress.Parse(pc_ip), port));

            IPEndPoint anyIp;
            // Receive overwrites this endpoint with the sender of each packet, which is how the
            // device address is obtained.
            anyIp = new IPEndPoint(IPAddress.Broadcast, port);

            // The loop runs until FormClosed or RunWorkerCompleted clears this flag or an
            // exception ends it; btn_Discovery_Click reads it so a second click does not start a
            // second loop.
            udpconnect = true;

            try
            {
                // Receive returns a new array each time, so this first allocation only gives the
                // variable a value.
                byte[] bData = new byte[1024];
                // Receive is only called when data is waiting, so the loop never blocks and can
                // keep checking send timing and the stop flag.
                while (udpconnect)
                {
                    if (udpClient.Available > 0)
                    {
                        // 受信データの長さと先頭バイトを確認する
                        bData = udpClient.Receive(ref anyIp);
                        string ad = anyIp.Address.ToString();
                        // Replies shorter than 80 bytes or not starting with 0 are ignored; this
                        // also drops the loop's own four-byte probe.
                        if ((bData.Length >= 80) && (bData[0] == (byte)0x00))
                        {
                            // Replies are handled on the UI thread, which also reads the node lists.
                            byte[] rcv = bData;
                            // Copied into locals so the queued lambda keeps this reply's sender
                            // even after the next Receive overwrites anyIp.
                            IPAddress from = anyIp.Address;
                            // BeginInvoke queues the call and returns immediately, so receiving
                            // continues while the UI thread records the reply.
                            this.BeginInvoke((Action)(() => udp_OnRcv(from, rcv, CUdpComm.Enum_UdpType.Discovery_3)));

                        }
                    }

                    // discoveryパケットの送信
                    if (send_counter > 0)
                    {
                        // A probe is sent when no probe has been timed yet or more than 1000 ms
                        // passed since the last one; with send_counter 3 that means probes at
                        // about 0, 1 and 2 seconds.
                        if (sw.IsRunning == false ||
                            (sw.IsRunning && sw.ElapsedMilliseconds > 1000))
                        {
                            // The probe is four 0xff bytes sent to the broadcast address and port
                            // defined by CUdpComm.
                            byte[] data = { 0xff, 0xff, 0xff, 0xff };

                            udpClient.Send(data, data.Length, new IPEndPoint(CUdpComm.Broadcast_Address, CUdpComm.Port));
                            // Restarting the stopwatch after each send measures the gap to the
                            // next probe and, after the last one, the wait before finishing.
                            send_counter--;
                            sw.Reset();
                            sw.Start();
                            // Skips the end check in the same pass in which a probe was sent.
                            continue;
                        }
                    }

                    // 3秒経過したら終了させる
                    if (send_counter == 0 && sw.IsRunning && sw.ElapsedMilliseconds > 3000)
                    {
                        // After the last probe the loop waits more than 3000 ms for late replies,
                        // so one run takes about five seconds; sw.Stop makes IsRunning false, so
                        // this block runs once per run.
                        if (send_counter == 0)
                        {
                            sw.Stop();

                            // The UI work is queued to the UI thread: the list of prefixes is
                            // shown and the timer keeps adding replies that arrive after this
                            // point.
                            this.BeginInvoke((Action)(() =>
                            {
                                // ダイアログ画面を有効にする
                                this.Enabled = true;
                                // comboboxにアイテムがあるならば表示する
                                ComboBox_Item_Update();

                                // タイマースタート
                                timer_discovery.Start();
            
                            }));
                        }
                    }
                }
            }
            catch
            {
                //何らかの割り込みがあった時
                udpconnect = false;
            }
            finally
            {
                // When the loop ends the refresh timer stops and the bound port is released, so a
                // later discovery can bind it again.
                timer_discovery.Stop();
                udpClient.Close();
            }
        }
        

        /// <summary>
        /// UDPポートに対して、discoveryパケットを送信する数
        /// </summary>
        int send_counter;

        /// <summary>
        /// Discovery選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Discovery_Click(object sender, EventArgs e)
        {
            // The handler is removed and the button disabled while DoEvents runs below, so clicks
            // queued meanwhile do not re-enter this method; it is re-added at the end.
            this.btn_Discovery.Click -= new System.EventHandler(this.btn_Discovery_Click);
            this.btn_Discovery.Enabled = false;
            
            // An empty text means no local address is available to bind.
            if (cmbox_GatewayIpAddress.Text == "")
            {
                MessageBox.Show(Properties.Resources.frmDiscovery_123);
                // DialogResult.None keeps the dialog open after the message.
                this.DialogResult = DialogResult.None;
                return;
            }
            
            this.progressBar1.Value = 0;
            this.comboBox_Network.Enabled = false;
            // Only the first click starts the loop and clears old results; a click while the loop
            // runs just resets send_counter, so three more probes go out and earlier results stay.
            if (udpconnect == false)
            {
                
                threadMethodDelegate = new ThreadMethodDelegate(UdpConnect);
                threadMethodDelegate.BeginInvoke(CUdpComm.Port, null, null);


                // A new SortedList replaces the shared node list; keys sort as strings, which
                // fixes the order of entries in the combo box.
                CNetworkState.node_list = new SortedList<string, System.Collections.Generic.List<int>>();
                comboBox_Network.Items.Clear();
                comboBox_Network.Text = "";
                comboBox_Network.Tag = "";
                // All node labels return to gray before new results arrive.
                NetworkList_Clear();

                //　discoveryした時のみクリアすればよいです。
                //comboboxでIPアドレスを選択し直した時には再送しないため,クリアはDiscoveryした時のみです。
                discovery_result.Clear();

                // ディスカバリー結果のmask,gateway情報リストを一次クリアする
                mask_list.Clear();

                // The bind address cannot change while the loop uses it; RunWorkerCompleted
                // enables it again.
                cmbox_GatewayIpAddress.Enabled = false;
                btn_Discovery.Enabled = false;
            }
            // discoveryパケットの送信数
            send_counter = 3;
            // バックアップです。
            gatewayIPAddress_old = cmbox_GatewayIpAddress.Text;

            // 画面を更新してからボタンを再度有効にする
            Application.DoEvents();
            // The button is usable again so the user can send more probes into the running loop.
            btn_Discovery.Enabled = true;

            this.btn_Discovery.Click += new System.EventHandler(this.btn_Discovery_Click);

            // 選択したPCのアドレスを保存する
            frmMain.Default_PC_Address = cmbox_GatewayIpAddress.Text;
        }
        /// <summary>
        /// Holds the delegate used to start UdpConnect.
        /// </summary>
        private ThreadMethodDelegate threadMethodDelegate;

        /// <summary>
        /// コンボボックスのアイテムを表示します
        /// </summary>
        private void ComboBox_Item_Update()
        {
            // Adds each prefix found so far; entries already present are kept, so repeated updates
            // do not duplicate them.
            if (CNetworkState.node_list.Any())
            {
                foreach (var key in CNetworkState.node_list)
                {
                    string display_ip = key.Key;

                    //add　と　clearを繰り返すと項目が重複して表示されるため、ボタンを2回押されて見つかったときは
                    //追加しない
                    if (comboBox_Network.Items.Contains(display_ip) == false)
                    {
                        comboBox_Network.Items.Add(display_ip);
                    }


                }


            }

            if (comboBox_Network.Items.Count > 0)
            {
                // 先頭アイテムを選択
                comboBox_Network.SelectedIndex = -1;
                // Going through -1 first makes SelectedIndexChanged fire even when index 0 was
                // already selected, so the labels are repainted for the first prefix.
                comboBox_Network.SelectedIndex = 0;
                comboBox_Network.Enabled = true;
            }
            else
            {
                // With no prefixes found there is nothing to select, so the list stays disabled.
                comboBox_Network.Enabled = false;
            }
        }




        /// <summary>
        /// ×を選択した場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closing goes through frmDiscovery_FormClosing, which cancels it while a write is
            // running.
            this.Close();
        }

        /// <summary>
        /// 通信可能なIPアドレスを表示します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // クリアする
            NetworkList_Clear();

            // After a clear the text is empty, and every label stays gray.
            if (comboBox_Network.Text != "")
            {
                bool mask_gateway_chk = false;
                string ipaddress_comment = comboBox_Network.Text;

                // nodeリストにあれば
                if (CNetworkState.node_list.ContainsKey(ipaddress_comment) == true)
                {
                    // netmask gatewayのチェック用
                    uctr_IPaddress.Set_IP_Address(ipaddress_comment); // IP address

                    // This iterates a copy of the node list.
                    foreach (int nod in CNetworkState.node_list[ipaddress_comment].ToArray()) // node ip address
                    {
                        // Only direct children of groupBox2 are searched; a label matches when its
                        // Text equals the last octet, e.g. "15".
                        foreach (var ob in this.groupBox2.Controls)
                        {
                            if (ob is Label && ((Label)ob).Text == nod.ToString())
                            {
                                // 青に塗る
                                Label lbl = (Label)ob;
                                lbl.BackColor = Color.CornflowerBlue;

                                // Only the first matched node that has a stored reply fills the
                                // mask and gateway fields; other nodes in the prefix are not
                                // compared.
                                if (mask_gateway_chk == false)
                                {
                                    // 青に塗られたidだけ決定します。
                                    string[] wks = ipaddress_comment.Split('.');
                                    string sIPAddress = wks[0] + "." + wks[1] + "." + wks[2] + "." + nod.ToString();

                                    // 1個取り出します
                                    if (mask_list.ContainsKey(sIPAddress))
                                    {
                                        Cmask_gateway mask_gateway = mask_list[sIPAddress];
                                        uctr_submask.Set_IP_Address(mask_gateway._subnet); // mask
                                        uctlr_gateway.Set_IP_Address(mask_gateway._gateway);  // gateway
                                        mask_gateway_chk = true; // trueはつまり1回のみ入ります
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// ディスカバリーで使う、コントロールをクリアする
        /// </summary>
        private void NetworkList_Clear()
        {
            // Every direct Label child except label5 goes back to gray, which also clears white,
            // green and red marks.
            foreach (var a in groupBox2.Controls)
            {
                if (a is Label && a != label5)
                {
                    Label ctrl = (Label)a;
                    ctrl.BackColor = Color.DarkGray;
                }
            }

        }


        /// <summary>
        /// Writeが選択された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Write_Click(object sender, EventArgs e)
        {
            // 変更するリストをクリアする
            change_list = new List<string>();

            // Nothing is written unless a prefix is selected in comboBox_Network.
            if (comboBox_Network.SelectedIndex >= 0)
            {
                // subnetmaskのルールチェック
                if (ChkSubnetMask() == false)
                {
                    // The new mask failed ChkSubnetMask, so no device is contacted.
                    MessageBox.Show(Properties.Resources.frmDiscovery_484, "TCP/IP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string message = Properties.Resources.frmDiscovery_488;

                if (DialogResult.Yes == MessageBox.Show(message, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {

                    // "192.168.0.xx" becomes the prefix "192.168.0.", to which DoWork appends each
                    // node number.
                    string ip = comboBox_Network.Text.Replace("xx", "");

                    // 青色の（変更したいIP）を取得する。
                    foreach (var ob in CNetworkState.node_list[comboBox_Network.Text])
                    {
                        // For a non-empty node list, every blue label in groupBox2 is collected,
                        // and Contains keeps each text once across the outer passes; white labels
                        // are left out.
                        foreach (var obj in this.groupBox2.Controls)
                        {
                            if (obj is Label)
                            {
                                Label lbl = (Label)obj;

                                if (lbl.BackColor == Color.CornflowerBlue && change_list.Contains(lbl.Text) == false)
                                {
                                    change_list.Add(lbl.Text);
                                }

                            }
                        }
                    }

                    if (change_list.Any())
                    {
                        // udpを閉じる
                        try
                        {
                            udp.Close();
                        }
                        catch
                        {
                        }

                        // 昇順で並べる
                        change_list.Sort();
                        // change_list was sorted as strings, so "100" comes before "15"; the array
                        // order here is the order DoWork reads its arguments.
                        string[] massss = new string[4];
                        massss[0] = ip;
                        // The new IP's last field is "xx", so e.g. "10.0.1.xx" becomes the prefix
                        // "10.0.1.".
                        massss[1] = uctIP_After.Get_IP_Address().Replace("xx", "");
                        massss[2] = uctMask_After.Get_IP_Address();
                        massss[3] = uctGateway_After.Get_IP_Address();

                        this.progressBar1.Value = 0;
                        // Each device adds 100 when reported, e.g. three devices give a maximum of
                        // 300.
                        this.progressBar1.Maximum = change_list.Count() * 100;

                        // DoWork reads change_list directly; the groups are disabled next so the
                        // selection cannot change while it runs.
                        backgroundWorker1.RunWorkerAsync(massss);

                        btn_Close.Enabled = false;

                        groupBox1.Enabled = false;
                        groupBox2.Enabled = false;
                        groupBox3.Enabled = false;
                        groupBox4.Enabled = false;
                    }
                }

            }




        }
        /// <summary>
        /// バックグラウンドで飛ばしているときHWをはずされるとmessagebox表示時にScanのGUI表示して
        /// backgroundWorker1_ProgressChangedとbackgroundWorker1_RunWorkerCompletedが
        /// 不意に呼ばれ死にます。
        /// それを防止するためbackgroundWorker1.IsBusy中にFormCloseされたらクローズしないようにします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDiscovery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while devices are being written, so progress and completion never
            // run on a closed form.
            if (backgroundWorker1.IsBusy == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDiscovery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clearing the flag ends the UDP receive loop when the form closes; exceptions
                // from closing udp are ignored.
                udpconnect = false;
                udp.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// バックグラウンド処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The order matches the array built in button_Write_Click: old prefix, new prefix,
            // mask, gateway.
            string[] args = (string[])e.Argument;
            string updateip = args[0];          //更新前ip 
            string updateip_new = args[1];      //更新後ip
            string subnet = args[2];            //更新後のSubnet Mask
            string gateway = args[3];           //更新後のGateway


            foreach (string change_num in change_list)
            {
                // res starts false, so a device that does not answer the ping is reported as
                // failed without a TCP attempt; its number is then sent as the progress value and
                // res as the user state.
                bool res = false;
                //通信が失敗するタイミングもあるのでTryCatch
                try
                {
                    if (Monitorclass.ping_once(updateip + change_num))
                    {
                        using (clstcp_com com = new clstcp_com(updateip + change_num))
                        {
                            com.Connect();// 接続開始
                            // The device keeps its last octet under the new prefix, e.g. "10.0.1."
                            // plus "15".
                            res = com.Write_Network_Parameter(updateip_new + change_num, subnet, gateway);
                            com.Closed();// 接続終了
                        }
                    }
                }
                catch
                {
                    // Any exception while talking to one device marks only that device as failed,
                    // and the loop goes on with the next.
                    res = false;
                }
                //IPアドレスの下2桁数値とlableの書き換え成功したか判定
                backgroundWorker1.ReportProgress(Convert.ToInt32(change_num), res);//progress呼び出し
            }
        }

        /// <summary>
        /// Progress呼び出し時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Adds the 100 reserved for one device in button_Write_Click.
            progressBar1.Value += 100;

            //IPアドレスの下2桁数値チェック
            Label ChekLbl = null;

            foreach (var obj in this.groupBox2.Controls)
            {
                if (obj is Label)
                {
                    // ProgressPercentage holds the device's last octet, not a percentage, so the
                    // label with that text is the one to colour.
                    if (((Label)obj).Text == e.ProgressPercentage.ToString())
                    {
                        ChekLbl = (Label)obj;
                        break;
                    }

                }
            }


            // Success turns the label green and failure red; if no label matches, only the
            // progress bar changes.
            if ((bool)e.UserState)
            {
                if (ChekLbl != null)
                {
                    ChekLbl.BackColor = Color.LimeGreen;
                }

            }
            else
            {
                if (ChekLbl != null)
                {
                    ChekLbl.BackColor = Color.Red;
                }
            }

        }
        /// <summary>
        /// バックグラウンド処理完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // 再起動を促す
            CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, CUdpComm.Broadcast_Address, cmbox_GatewayIpAddress.Text);
            // The reset request is broadcast through the selected interface before the user is
            // told about it.
            MessageBox.Show(Properties.Resources.frmDiscovery_714);

            this.udp = null;
            // Clearing the flag ends any receive loop still running, so the next Discovery click
            // starts a new one; the labels keep their green or red marks.
            udpconnect = false;

            cmbox_GatewayIpAddress.Enabled = true;

            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            groupBox3.Enabled = true;
            groupBox4.Enabled = true;
            btn_Close.Enabled = true;

            // Allows devices to be reported again as new in the next discovery.
            discovery_result.Clear();

            // combobox更新
            comboBox_Network.Items.Clear();
            comboBox_Network.Text = "";
            comboBox_Network.Tag = "";
            comboBox_Network.Enabled = false;

        }

        /// <summary>
        /// cmbox_GatewayIpAddressがフォーカス受け取る直前にイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbox_GatewayIpAddress_Enter(object sender, EventArgs e)
        {
            // Shared by both combo boxes: the text at focus time is saved in Tag as the value to
            // restore.
            ComboBox target = (ComboBox)sender;

            target.Tag = target.Text;

        }

        /// <summary>
        /// cmbox_GatewayIpAddressがフォーカスを失う直前のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbox_GatewayIpAddress_Leave(object sender, EventArgs e)
        {
            ComboBox target = (ComboBox)sender;

            // Typed text that is not in the list is replaced with the value saved on Enter; e.g.
            // typing "abc" restores the previous address.
            if (target.Items.IndexOf(target.Text) == -1)
            {
                target.Text = (string)target.Tag;
            }
        }

        /// <summary>
        /// ディスカバリーで表示される、色付きのボックスを選択した場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label225_Click(object sender, EventArgs e)
        {
            // Shared click handler for every node label.
            Label target = (Label)sender;

            // Only found devices can be toggled, between blue (selected) and white (deselected);
            // gray, green and red labels ignore clicks.
            if (target.BackColor == Color.CornflowerBlue || target.BackColor == Color.White)
            {
                if (target.BackColor == Color.CornflowerBlue)
                {
                    target.BackColor = Color.White;
                }
                else
                {
                    target.BackColor = Color.CornflowerBlue;
                }
            }
        }


        /// <summary>
        /// Subnetmaskは1　0 1と並ぶと誤っているとする。
        /// </summary>
        /// <returns></returns>
        private bool ChkSubnetMask()
        {
            // The mask is read as a number and scanned from the lowest bit: zeros may appear only
            // below the first one, then all bits up to bit 31 must be ones.
            ulong mask = uctMask_After.Get_IP_Value();
            bool flip = false;
            for (int i = 0; i < 32; i++)
            {
                if (flip == true)
                {
                    if (((mask >> i) & 1) == 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (((mask >> i) & 1) == 1)
                    {
                        flip = true;
                    }
                }
            }
            // flip stays false only when no bit is set, so an all-zero mask is rejected.
            if (flip == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// udpのタイマーがイベントで呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_discovery_Tick(object sender, EventArgs e)
        {
            // コンボボックスが更新されていない時のみ更新
            if (comboBox_Network.Items.Count != CNetworkState.node_list.Count())
            {
                // When the combo has fewer entries than node_list, prefixes found after the first
                // update are added and the list is enabled.
                foreach (var key in CNetworkState.node_list)
                {
                    string display_ip = key.Key;

                    //add　と　clearを繰り返すと項目が重複して表示されるため、ボタンを2回押されて見つかったときは
                    //追加しない
                    if (comboBox_Network.Items.Contains(display_ip) == false)
                    {
                        comboBox_Network.Items.Add(display_ip);
                    }
                }
                comboBox_Network.Enabled = true;
            }

            // コンボボックスが選択されていれば
            if (comboBox_Network.SelectedIndex >= 0)
            {
                string ipaddress_comment = comboBox_Network.Text;
                // nodeリストにあれば
                if (CNetworkState.node_list.ContainsKey(ipaddress_comment) == true)
                {
                    // Copied to an array so the checks below use a fixed set of numbers.
                    int[] node_items = CNetworkState.node_list[ipaddress_comment].ToArray();

                    // node ip address
                    foreach (var ob in this.groupBox2.Controls)
                    {
                        if (ob is Label)
                        {
                            Label lbl = (Label)ob;

                            // 最終アドレスを格納
                            int last_ip_num = 0;
                            // Labels whose text is not a number are skipped.
                            if (Int32.TryParse(lbl.Text, out last_ip_num))
                            {
                                // 0以外のアドレス
                                if (last_ip_num != 0 && node_items.Contains(last_ip_num))
                                {
                                    // グレイならば
                                    if( lbl.BackColor == Color.DarkGray)
                                    {
                                        // 水色
                                        lbl.BackColor = Color.CornflowerBlue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
