/*
 * Shows a table of network nodes with each node's build time, logic text, percentage counters,
 * serial number, firmware versions, master/slave and backup flags and MAC text, and offers
 * per-node actions from a context menu. On load one row is built per node in share.network_list,
 * and Reload sends a 4-byte request to every address over a CUdpComm socket; replies arrive on
 * udp_OnRcv on the socket's thread. For the IB_P series, replies are parked in discovery_result
 * under dicvoery_lock and drained one per tick by timer_tcp_Tick, which also reads the device name
 * over TCP and fills the row through column_update. For other series, udp_OnRcv decodes the reply
 * itself and marshals the update with BeginInvoke, finding the row through listview_point. Menu
 * actions open short clstcp_com sessions to zero or read counter parameters, open the lifetime
 * write dialog, export the table to CSV, or pull the backed-up logic from a node into
 * share.ld_list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace LDProgrammer
{
    public partial class frmLifeTime : Form
    {
        /// <summary>
        /// Hex widths used for version text: X2 gives two digits, X4 four and X8 eight, padded with
        /// leading zeros, so 0x1A prints as "1A", "001A" or "0000001A".
        /// </summary>
        const string FORMAT2 = "X2";
        const string FORMAT4 = "X4";
        const string FORMAT8 = "X8";

        /// <summary>
        /// Created by the first Reload and kept for the form's lifetime, so later reloads reuse the
        /// same socket and the same receive handler; closed in frmLifeTime_FormClosed.
        /// </summary>
        public CUdpComm udp = null;
        clsshare share;
        frmwait frm;
        System.Windows.Forms.ColumnHeader columnHeader_DeviceName;
        /// <summary>
        /// Local address handed to the UDP client as IPAddr; stays empty when the single-argument
        /// constructor is used.
        /// </summary>
        string pc_address = "";
        /// <summary>
        /// Maps a row's IP text to its row index so udp_OnRcv finds the row without scanning;
        /// filled once by Init_listview_point and never changed afterwards.
        /// </summary>
        Dictionary<string, int> listview_point = new Dictionary<string, int>();
        /// <summary>
        /// Used only as the lock object that guards discovery_result between the UDP receive
        /// thread, Reload and timer_tcp_Tick.
        /// </summary>
        object dicvoery_lock = true; //discovery_result用
        /// <summary>
        /// Holds, per IP, the first IB_P reply since the last Reload; udp_OnRcv adds,
        /// timer_tcp_Tick removes and Reload clears, each under dicvoery_lock.
        /// </summary>
        Dictionary<string,byte[]> discovery_result = new Dictionary<string,byte[]>();//クリティカルセクション用変数

        public frmLifeTime(clsshare _share)
        {
            InitializeComponent();
            this.share = _share;
            // The setting is static on Control, so it lifts the cross-thread check for every
            // control in the process; Reload and its Parallel.For write to listView1 from pool
            // threads and rely on it.
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Same as the first constructor, but also records the PC address that Reload gives to the
        /// UDP client.
        /// </summary>
        public frmLifeTime(clsshare _share,string _pc_address)
        {
            InitializeComponent();
            this.share = _share;
            this.pc_address = _pc_address;
            CheckForIllegalCrossThreadCalls = false;
        }

        //起動時にリストビューのアイテムを作成する
        private void frmLifeTime_Load(object sender, EventArgs e)
        {
            //iBカートの場合はデバイスネームの欄生成
            if (share.IB_Type == IB_Series.IB_P)
            {
                // The device-name column exists only for the IB_P series; timer_tcp_Tick writes
                // into it, and only IB_P replies are queued for that tick.
                columnHeader_DeviceName = new System.Windows.Forms.ColumnHeader();
                if(Program.language == LANGUAGE.ja)
                    columnHeader_DeviceName.Text = "デバイス名";
                else
                    columnHeader_DeviceName.Text = "Device Name";
                columnHeader_DeviceName.Width = 100;
                // Inserting at position 1 shifts the Index of every later column, so all cell
                // access below goes through each header's Index instead of a fixed number.
                this.listView1.Columns.Insert(1,columnHeader_DeviceName);
                if (Program.language == LANGUAGE.ja)
                    this.columnHeader_firm.Text = "ファームVer(Rin32/R8C)";
                else
                    this.columnHeader_firm.Text = "Firm Ver(Rin32/R8C)";
            }

            // Sized after the optional insert, so every new row gets exactly one subitem per
            // column and the SubItems lookups by header Index stay in range.
            String[] getSubItem = new string[listView1.Columns.Count];

            //行作成して、IPアドレスを入力してリストビューインデックスを作成
            foreach (var networklist in share.network_list)
            {
                // One row per node across all networks; a node listed twice yields two rows with
                // the same IP text.
                foreach (var node in networklist.Value)
                {
                    listView1.Items.Add(new ListViewItem(getSubItem));
                    // Writes the address into the row just added, the last one in the list.
                    listView1.Items[listView1.Items.Count - 1].SubItems[columnHeader_ip.Index].Text = node.Value.IP_Address;
                }
            }
            //並列化
            Parallel.For(0, this.listView1.Items.Count, i =>
            {
                // Red IP text marks a node that has not answered yet; the receive path turns it
                // black. Every other cell gets a dash placeholder until a reply fills it.
                this.listView1.Items[i].SubItems[columnHeader_ip.Index].ForeColor = System.Drawing.Color.Red;
                for (int j = 0; j < this.listView1.Items[i].SubItems.Count; j++)
                {
                    if (j != columnHeader_ip.Index)
                    {
                        this.listView1.Items[i].SubItems[j].Text = "-";
                    }
                }
            });

            // Must run after the rows exist and before replies arrive; a reply for a non-IB_P
            // series whose IP is missing from listview_point is dropped.
            Init_listview_point();

            // Reload is then started on a pool thread with update=false, because the cells were
            // just reset above, so the sends and their 50 ms pauses do not hold up the UI.
            backgroundWorker1.WorkerReportsProgress = true;

            //情報を更新する
            Task.Factory.StartNew(() => this.Reload(false));

            // The Lite licence hides the load-logic menu item here; contextMenuStrip1_Opening also
            // hides item 4 for the same licence.
            if (Program.lisence == LicenceType.Lite)
            {
                this.loadLogicToolStripMenuItem.Visible = false;
            }

        }

        //リストのアイテムとリストのポイントの関係性を辞書に格納する
        private void Init_listview_point()
        {
            // A duplicate IP makes Add throw; the empty catch skips it, so the first row with that
            // IP is the one udp_OnRcv updates.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                try
                {
                    listview_point.Add(listView1.Items[i].SubItems[columnHeader_ip.Index].Text, i);
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// 再アクセス
        /// 接続されているノードに対してブロードキャストする
        /// </summary>
        /// <param name="update">リストビューをクリアを行うかどうかのフラグ</param>
        private void Reload(bool update = true)
        {
            // Clearing before sending drops replies left from an earlier round, so each IP can
            // queue one fresh reply for this round.
            lock (dicvoery_lock)
            {
                discovery_result.Clear();//線形探査バッファのクリア
            }
            //一括で初期化 アイテム数が多いとものすごく時間がかかる
            if (update)
            {
                // BeginUpdate stops redrawing while every row is reset; EndUpdate repaints once at
                // the end.
                this.listView1.BeginUpdate();

                // Same reset as on load: IP text red, every other cell a dash.
                Parallel.For(0, this.listView1.Items.Count, i =>
                {
                    this.listView1.Items[i].SubItems[columnHeader_ip.Index].ForeColor = System.Drawing.Color.Red;
                    for (int j = 0; j < this.listView1.Items[i].SubItems.Count; j++)
                    {
                        if (j != columnHeader_ip.Index)
                        {
                            this.listView1.Items[i].SubItems[j].Text = "-";
                        }
                    }
                });

                this.listView1.EndUpdate();
            }

            // First call builds the socket and subscribes udp_OnRcv; later calls take the else
            // branch, so the handler is subscribed only once per form.
            if (udp == null)
            {
                udp = new CUdpComm();      //Udp通信クラスの生成
                udp.IPAddr = pc_address;   //PCのIPアドレスの取得
                udp.Discovery = true;      //Discoveryフレーム要求受信の設定
                byte[] bData = new byte[] { 0xff, 0xff, 0xff, 0xff };
                udp.OnRcv += new CUdpComm.OnReceiveHandler(udp_OnRcv); //OnReceive時にudp_OnRcvに送る
                // The try wraps both loops, so an exception from any send ends the round and the
                // nodes after it get no request this time.
                try
                {
                    foreach (var networklist in share.network_list)
                    {
                        foreach (var node in networklist.Value)
                        {
                            // On the first round Send_Only is used when the client reports
                            // UDP_CLIENT_ENABLE and Send otherwise; later rounds always use
                            // Send_Only.
                            if (udp.UDP_CLIENT_ENABLE)
                            {
                                udp.Send_Only(bData, node.Value.IP_Address, CUdpComm.Port);   //bDataをノードへ送信
                            }
                            else
                            {
                                udp.Send(bData, node.Value.IP_Address, CUdpComm.Port);   //bDataをノードへ送信
                            }
                            // Sends are spaced 50 ms apart, so 20 nodes spend about 1 s sleeping
                            // per round, which runs on the pool thread rather than the UI thread.
                            Thread.Sleep(50);
                        }
                    }
                }
                catch { }

            }
            //もう既に通信ソケットが開かれてる場合、ブロードキャストフレームを送信
            else
            {
                // Same request and 50 ms spacing as the first round; again one exception ends the
                // round for the remaining nodes.
                try
                {
                    byte[] bData = new byte[] { 0xff, 0xff, 0xff, 0xff };
                    foreach (var networklist in share.network_list)
                        foreach (var node in networklist.Value)
                        {
                            udp.Send_Only(bData, node.Value.IP_Address, CUdpComm.Port);   //bDataをノードへ送信
                            Thread.Sleep(50);
                        }
                }
                catch { }
            }
        }

        /// <summary>
        /// Called for every datagram the socket receives. For IB_P, replies whose first byte is 1
        /// or 2 are queued; for other series, replies whose first byte is 0 are decoded at once on
        /// the UI thread. Any other first byte is ignored.
        /// </summary>
        private void udp_OnRcv(IPAddress ipAddress, byte[] bData, CUdpComm.Enum_UdpType enumUdpType)
        {
            // The IP string is the key in both dictionaries and is matched against the IP cell
            // text, so all three must use the same textual form.
            string ip = ipAddress.ToString();

            switch (share.IB_Type)
            {
                case IB_Series.IB_P:
                    // Only the first reply per IP is stored until timer_tcp_Tick removes it;
                    // another reply from the same IP before then is discarded.
                    if (bData[0] == 1 || bData[0] == 2)
                    {
                        lock (this.dicvoery_lock)
                        {
                            if (!discovery_result.ContainsKey(ip))
                            {
                                this.discovery_result.Add(ip, bData);
                            }
                        }
                    }
                    break;
                default:
                    if (bData[0] == 0)
                    {
                        // Replies from an address with no row are ignored; the work is queued with
                        // BeginInvoke, so it runs later on the UI thread and the handler returns
                        // at once.
                        if (listview_point.ContainsKey(ip))
                            this.BeginInvoke(new Action(() =>
                            {
                                int i = listview_point[ip];
                                // Writes only when the row at the stored index still shows this
                                // IP.
                                if (ip == this.listView1.Items[i].SubItems[columnHeader_ip.Index].Text)
                                {
                                    //列の更新
                                    DateTime buildtime;
                                    String logic = "";
                                    Int32 iRay = 0;
                                    Int32 jRay = 0;
                                    Int32 kRay = 0;
                                    Int32 sRay = 0;
                                    String _mac = "";

                                    //通信中
                                    this.listView1.Items[i].SubItems[columnHeader_ip.Index].ForeColor = System.Drawing.Color.Black;

                                    // The IP text turns black before decoding, so a node that
                                    // answered stays black even when decoding below throws.
                                    try
                                    {

                                        Byte _com = bData[0];

                                        // Bytes 13–14 form a big-endian 16-bit date: bits 15–9 are
                                        // years after 2000, bits 8–5 the month and bits 4–0 the
                                        // day.
                                        Int32 datetime = bData[13] << 8 | bData[14];
                                        Int32 year = 2000 + ((datetime >> 9) & 0x7F);
                                        Int32 month = (datetime >> 5) & 0x0F;
                                        Int32 day = (datetime & 0x1F);
                                        // Bytes 15–16 hold the time: bits 15–11 hour, 10–5 minute,
                                        // 4–0 seconds in 2-second steps; 0x5A0F gives hour 11,
                                        // minute 16 and 15×2 = 30 seconds, so 11:16:30.
                                        datetime = bData[15] << 8 | bData[16];
                                        Int32 hour = (datetime >> 11) & 0x1F;
                                        Int32 minuite = (datetime >> 5) & 0x3F;
                                        Int32 sec = (datetime & 0x1F) * 2;
                                        // A month or day of 0 makes the DateTime constructor
                                        // throw; the catch then leaves both the build-time and
                                        // logic cells as the dash from the reset.
                                        buildtime = new DateTime(year, month, day, hour, minuite, sec);
                                        this.listView1.Items[i].SubItems[columnHeader_buildtime.Index].Text = buildtime.ToString();

                                        // 24 ASCII bytes from offset 21, with surrounding
                                        // whitespace trimmed; a frame shorter than 45 bytes makes
                                        // GetString throw and the catch skips the cell.
                                        logic = System.Text.Encoding.ASCII.GetString(bData, 21, 24);
                                        logic = logic.Trim();
                                        this.listView1.Items[i].SubItems[columnHeader_logic.Index].Text = logic;


                                    }
                                    catch { }
                                    // Separate try, so a frame that throws here still keeps the
                                    // date and logic text already written.
                                    try
                                    {
                                        int j;
                                        // Bytes 49–52 little-endian into the serial number, shown
                                        // with eight hex digits: 78 56 34 12 becomes "12345678".
                                        for (j = 0; j < 4; ++j)
                                        {
                                            sRay = sRay | (bData[49 + j] << (8 * j));
                                        }

                                        // Two 16-bit little-endian counters from 45–46 and 47–48;
                                        // the third comes from 86–87 only in 100-byte frames and
                                        // otherwise stays 0, shown as 000%.
                                        for (j = 0; j < 2; ++j)
                                        {
                                            iRay = iRay | (bData[45 + j] << (8 * j));
                                            jRay = jRay | (bData[47 + j] << (8 * j));
                                            if (bData.Length == 100) kRay = kRay | (bData[86 + j] << (8 * j));
                                        }
                                        // Each counter is divided by 150 with integer division and
                                        // printed with three digits: a raw 7500 shows "050%", and
                                        // 7649 also shows "050%".
                                        this.listView1.Items[i].SubItems[columnHeader_ma.Index].Text = (iRay / 150).ToString("000") + "% / " + (jRay / 150).ToString("000") + "% / " + (kRay / 150).ToString("000") + "%";
                                        this.listView1.Items[i].SubItems[columnHeader_Seri.Index].Text = sRay.ToString("X8");

                                        string format = FORMAT4;
                                        UInt32 iRY_FirmVer;
                                        UInt32 iR8C_msVerGet1;
                                        UInt32 iR8C_msVerGet2;
                                        // A non-zero pair at 53–54 is the firmware version, 16-bit
                                        // little-endian; when both are zero a 100-byte frame
                                        // supplies it from 70–73, and any other length shows 0.
                                        if (bData[53] == 0x00 && bData[54] == 0x00)
                                        {
                                            if (bData.Length == 100)
                                            {
                                                // A zero byte 71 means a 16-bit value in 72–73
                                                // printed with X4; otherwise bytes 70–73 are one
                                                // 32-bit little-endian value printed with X8.
                                                if (bData[71] == 0x00)
                                                {
                                                    iRY_FirmVer = (UInt32)(bData[72] | (bData[73] << 8));
                                                }
                                                else
                                                {
                                                    iRY_FirmVer = (UInt32)(bData[70] | (bData[71] << 8) | (bData[72] << 16) | (bData[73] << 24));
                                                    format = FORMAT8;
                                                }
                                            }
                                            else
                                                iRY_FirmVer = 0;
                                        }
                                        else
                                            iRY_FirmVer = (UInt32)(bData[53] | (bData[54] << 8));

                                        // The R8C parts start at two hex digits and widen to X4 or
                                        // X8 only when the extended fields of a 100-byte frame are
                                        // used.
                                        string format_R8C = FORMAT2;
                                        if (bData[55] == 0)
                                        {
                                            // Byte 55 of zero falls back to offsets 74–77 with the
                                            // same 16-bit or 32-bit rule as the firmware field,
                                            // picked by byte 75.
                                            if (bData.Length == 100)
                                            {
                                                if (bData[75] == 0x00)
                                                {
                                                    iR8C_msVerGet1 = (UInt32)(bData[76] | (bData[77] << 8));
                                                    format_R8C = FORMAT4;
                                                }
                                                else
                                                {
                                                    iR8C_msVerGet1 = (UInt32)(bData[74] | (bData[75] << 8) | (bData[76] << 16) | (bData[77] << 24));
                                                    format_R8C = FORMAT8;
                                                }

                                            }
                                            else
                                                iR8C_msVerGet1 = 0;
                                        }
                                        else
                                        {
                                            // With bit 7 clear only the low five bits are kept, so
                                            // 0x25 shows "05"; with bit 7 set the whole byte
                                            // stays, so 0x85 shows "85". The masked value is
                                            // written back into bData.
                                            if ((bData[55] & 0x80) == 0x00)
                                            {
                                                bData[55] &= 0x1F;
                                            }
                                            iR8C_msVerGet1 = (UInt32)(bData[55]);
                                        }
                                        // Byte 56 follows the same rules as byte 55, with the
                                        // extended fields at 78–81 and the choice made by byte 79.
                                        if (bData[56] == 0)
                                        {
                                            if (bData.Length == 100)
                                            {
                                                if (bData[79] == 0x00)
                                                {
                                                    iR8C_msVerGet2 = (UInt32)(bData[80] | (bData[81] << 8));
                                                    // The second R8C value only widens X2 to X4 and
                                                    // never narrows an X8 picked for the first, so both
                                                    // halves print with the same width.
                                                    if (format_R8C == FORMAT2)
                                                    {
                                                        format_R8C = FORMAT4;
                                                    }
                                                }
                                                else
                                                {
                                                    iR8C_msVerGet2 = (UInt32)(bData[78] | (bData[79] << 8) | (bData[80] << 16) | (bData[81] << 24));
                                                    format_R8C = FORMAT8;
                                                }
                                            }
                                            else
                                                iR8C_msVerGet2 = 0;
                                        }
                                        else
                                        {
                                            if ((bData[56] & 0x80) == 0x00)
                                            {
                                                bData[56] &= 0x1F;
                                            }
                                            iR8C_msVerGet2 = (UInt32)(bData[56]);
                                        }
                                        // Bytes 57–58 little-endian; shown only in the non-IB_P
                                        // text.
                                        UInt32 iR8C_slvVerGet = (UInt32)(bData[57] | (bData[58] << 8));
                                        // Bytes 82–85 as one 32-bit little-endian value when the
                                        // frame has at least 86 bytes, else 0; when byte 83 is
                                        // zero only 84–85 count, so bytes ?? 00 34 12 give 0x1234.
                                        UInt32 reserve_v = bData.Length >= 86 ? (UInt32)(bData[82] | (bData[83] << 8) | (bData[84] << 16) | (bData[85] << 24)) : 0;
                                        if (bData.Length >= 86 && bData[83] == 0)
                                        {
                                            reserve_v = (UInt32)(bData[84] | (bData[85] << 8));
                                        }

                                        // Non-IB_P text reads firmware / value 57–58 /
                                        // R8C1-R8C2-reserve, for example "0112 / 0003 / 05-06-00",
                                        // with every R8C-related part in format_R8C.
                                        if (share.IB_Type == IB_Series.IB_P)
                                        {
                                            this.listView1.Items[i].SubItems[columnHeader_firm.Index].Text = iRY_FirmVer.ToString(format) + " / " + iR8C_msVerGet1.ToString(format_R8C) + "-" + iR8C_msVerGet2.ToString(format_R8C);
                                        }
                                        else
                                        {
                                            this.listView1.Items[i].SubItems[columnHeader_firm.Index].Text = iRY_FirmVer.ToString(format)
                                                                                                                           + " / " + iR8C_slvVerGet.ToString(FORMAT4)
                                                                                                                           + " / " + iR8C_msVerGet1.ToString(format_R8C)
                                                                                                                           + "-" + iR8C_msVerGet2.ToString(format_R8C)
                                                                                                                           + "-" + reserve_v.ToString(format_R8C);
                                        }

                                        // Byte 59 flags: bit 7 selects Slave or Master, bit 4 the
                                        // first half of the AutoDL text, bit 5 the second half,
                                        // bit 6 the Backup cell; 0xB0 gives Slave, "Done / Done"
                                        // and Backup "NA".
                                        bool is_slv = (bData[59] & 0x80) > 0;
                                        bool is_accessing = (bData[59] & 0x40) > 0;
                                        bool is_autoDL_enb = (bData[59] & 0x20) > 0;
                                        bool is_autoDL_done = (bData[59] & 0x10) > 0;
                                        if (is_slv)
                                            this.listView1.Items[i].SubItems[columnHeader_MS.Index].Text = "Slave";
                                        else
                                            this.listView1.Items[i].SubItems[columnHeader_MS.Index].Text = "Master";
                                        if (is_autoDL_done)
                                            this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text = "Done / ";
                                        else
                                            this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text = "NA / ";
                                        if (is_autoDL_enb)
                                            this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text += "Done";
                                        else
                                            this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text += "NA";
                                        if (is_accessing)
                                            this.listView1.Items[i].SubItems[columnHeader_Backup.Index].Text = "Done";
                                        else
                                            this.listView1.Items[i].SubItems[columnHeader_Backup.Index].Text = "NA";

                                        int c;
                                        // Bytes 64–69 as six two-digit hex groups joined by five
                                        // dashes, in the form XX-XX-XX-XX-XX-XX.
                                        for (c = 0; c < 6; ++c)
                                        {
                                            _mac += bData[64 + c].ToString("X2");
                                            if (c < 5)
                                            {
                                                _mac += "-";
                                            }
                                        }
                                        this.listView1.Items[i].SubItems[columnHeader_mac.Index].Text = _mac;
                                    }
                                    catch { }
                                }
                            }));
                    }
                    break;
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Moves the wait dialog held in frm forward one step per progress report.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            frm.Increment();
        }

        /// <summary>
        /// Fills the bar and closes the wait dialog once the worker finishes.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            frm.Bar_Max();
            frm.Close();
        }


        //再探索
        private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reload with update=true resets every row to dashes and red before resending, so a
            // node that no longer answers stays red.
            Task.Factory.StartNew(() => this.Reload());
        }

        //タイマー割り込み設定
        private void mAToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The clicked item's text decides which pair of parameters is zeroed.
            String item = sender.ToString();

            try
            {
                DialogResult result = MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_765, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (result == DialogResult.Yes)
                {
                    // Takes the Text of the selected item at the IP column's position; an index
                    // out of range throws, and the outer catch ends the action with no message.
                    string IP = listView1.SelectedItems[columnHeader_ip.Index].Text;
                    // A single ping gates the TCP session; on failure no connection is tried and
                    // an error text matching the series is shown.
                    if (Monitorclass.ping_once(IP))
                    {
                        clstcp_com Slave_Unit = new clstcp_com(IP);
                        Slave_Unit.Connect();

                        //タイマー割り当てモード設定
                        if (item == LDProgrammer.Properties.Resources.LifeTime_MA)
                        {
                            // Writes 0 to addresses 2 and 3 (first argument 20);
                            // setLifeTimeToolStripMenuItem_Click reads address 2 for the master
                            // value, so that value then shows 000.0. The other item zeroes 22 and
                            // 23, where address 22 is the slave value read there.
                            Slave_Unit.Write_Parameter_Single(20, 2, 2, 0);
                            Slave_Unit.Write_Parameter_Single(20, 3, 2, 0);
                        }
                        else
                        {
                            Slave_Unit.Write_Parameter_Single(20, 22, 2, 0);
                            Slave_Unit.Write_Parameter_Single(20, 23, 2, 0);
                        }
                        // The connection is closed only when both writes return; an exception
                        // jumps to the outer catch without closing it.
                        Slave_Unit.Closed();
                    }
                    else
                    {
                        if (share.IB_Type == IB_Series.IB_P)
                        {
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_796, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_800, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch { }

        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            //バックグラウンド中にキャンセルさせない
            if (backgroundWorker1.IsBusy)
            {
                // Cancelling stops the menu from opening while the worker runs; the checks below
                // still run and update item visibility.
                e.Cancel = true;
            }
            // While online the whole menu is disabled, though it still opens unless cancelled
            // above.
            if (frmMain.online_flag)
            {
                contextMenuStrip1.Enabled = false;
            }
            else
            {
                contextMenuStrip1.Enabled = true;
            }

            if (Program.lisence == LicenceType.Lite)
            {
                // Index 4 is a fixed menu position, so reordering the menu changes which item the
                // Lite licence hides.
                this.contextMenuStrip1.Items[4].Visible = false;
            }

            //そもそも選択されていない場合は処理をしない
            if (listView1.SelectedItems.Count > 0)
            {
                ListViewItem item = listView1.SelectedItems[0];
                var node_ip = listView1.SelectedItems[0].Text;
                // The first selected row's Text, its first cell, is passed to ChkIBType as the
                // node address.
                var _tmp_iBType = clsshare_method.ChkIBType(this.share, node_ip);
                // IO nodes hide the lifetime read and write items and return; other types show
                // both and show the third-axis item only for Axis3.
                if (_tmp_iBType == clsNodeProperty.axis_type.IO)
                {
                    this.setLifeTimeToolStripMenuItem.Visible = false;
                    this.writeToolStripMenuItem.Visible = false;
                    return;
                }
                else
                {
                    this.setLifeTimeToolStripMenuItem.Visible = true;
                    this.writeToolStripMenuItem.Visible = true;
                    if (_tmp_iBType == clsNodeProperty.axis_type.Axis3)
                    {
                        mCToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        mCToolStripMenuItem.Visible = false;
                    }
                }
            }
        }

        private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog exportCSV = new SaveFileDialog();

            // The dialog starts on the desktop with a default name from the current local time in
            // the yyyyMMdd_HHmmss pattern.
            exportCSV.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            exportCSV.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            exportCSV.Filter = "CSV_File(*.csv)|*.csv";
            exportCSV.FilterIndex = 1;

            DialogResult result = exportCSV.ShowDialog();
            if (result == DialogResult.OK)
            {
                // append=false overwrites any existing file; text is written in Program.encode.
                using (StreamWriter SW = new StreamWriter(exportCSV.FileName, false, Program.encode))
                {
                    foreach (ColumnHeader head in this.listView1.Columns)
                    {
                        // Every cell, headers included, is followed by a comma, so each line ends
                        // with a trailing comma; lines end with a bare \n and cell text is written
                        // as shown, without quoting.
                        SW.Write(head.Text + ",");
                    }
                    SW.Write("\n");
                    // The column count bounds each row; every row has that many subitems because
                    // it was built from an array of that length.
                    int max = this.listView1.Columns.Count;
                    foreach (ListViewItem item in this.listView1.Items)
                    {
                        for (int i = 0; i < max; ++i)
                        {
                            SW.Write(item.SubItems[i].Text + ",");
                        }
                        SW.Write("\n");
                    }
                }
            }
        }

        //マスターのライフタイムを進める
        private void setLifeTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }

            // Same selection lookup as the timer-reset handler: the selected item at the IP
            // column's position supplies the address.
            string IP = listView1.SelectedItems[columnHeader_ip.Index].Text;
            var _type = clsshare_method.ChkIBType(this.share, IP);
            // IO nodes have no lifetime values, so nothing is read for them.
            if (_type == clsNodeProperty.axis_type.IO)
            {
                return;
            }

            String fir_SL_times = "";   //マスタースレーブ間の販売回数
            String fir_MA_times = "";   //マスター単体の販売回数 
            String thi_MA_times = "";   //3軸目の販売回数

            if (Monitorclass.ping_once(IP))
            {
                // Loops until all values are read and the write dialog is shown, or the user picks
                // Cancel in the retry box; each pass opens a fresh connection.
                while (true)
                {
                    // en-US keeps the decimal separator a period whatever the system culture, so
                    // the strings handed to frmLifeTimeWrite have a fixed form.
                    CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                    {
                        bool ma_MA, ma_SL, th_MA;
                        ma_MA = ma_SL = th_MA = false;
                        UInt64 regfield;

                        //TCPコネクション作成

                        clstcp_com Slave_Unit = new clstcp_com(IP);
                        Slave_Unit.Connect();

                        double s = 0;
                        // The raw value is divided by 150.0 and formatted "000.0": 7575 becomes
                        // 50.5 and then "050.5".
                        if (Slave_Unit.Read_Parameter_Single(20, 2, 2, out regfield))//マスターPLCのタイマー回路
                        {
                            s = regfield / 150.0;
                            fir_MA_times = s.ToString("000.0", provider);
                            ma_MA = true;
                        }
                        if (Slave_Unit.Read_Parameter_Single(20, 22, 2, out regfield))//スレーブとの間のタイマー
                        {
                            s = regfield / 150.0;
                            fir_SL_times = s.ToString("000.0", provider);
                            ma_SL = true;
                        }
                        // Address 42 is read only for Axis3 nodes and is the one the third-axis
                        // menu item zeroes.
                        if (_type == clsNodeProperty.axis_type.Axis3)
                        {
                            if (Slave_Unit.Read_Parameter_Single(20, 42, 2, out regfield))//3軸目
                            {
                                s = regfield / 150.0;
                                thi_MA_times = s.ToString("000.0", provider);
                                th_MA = true;
                            }
                        }
                        // Closed before any dialog, so no connection stays open while a dialog
                        // waits.
                        Slave_Unit.Closed();
                        if (_type == clsNodeProperty.axis_type.Axis3)
                        {
                            // All three reads must succeed for Axis3; a partial read offers Retry,
                            // which repeats every read.
                            if (ma_MA && ma_SL && th_MA)
                            {
                                // Shown modally with the node IP as title; Close after ShowDialog
                                // returns releases the form.
                                frmLifeTimeWrite lf = new frmLifeTimeWrite(IP, fir_MA_times, fir_SL_times, thi_MA_times);
                                lf.Text = IP;
                                lf.ShowDialog();
                                lf.Close();
                                break;
                            }

                            else
                            {

                                DialogResult msg = MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_951, "Error", MessageBoxButtons.RetryCancel);

                                if (msg == DialogResult.Cancel) break;
                            }
                        }
                        else
                        {
                            // Non-Axis3 nodes need only the master and slave values.
                            if (ma_MA && ma_SL)
                            {
                                frmLifeTimeWrite lf = new frmLifeTimeWrite(IP, fir_MA_times, fir_SL_times);
                                lf.Text = IP;
                                lf.ShowDialog();
                                lf.Close();
                                break;
                            }

                            else
                            {
                                DialogResult msg = MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_951, "Error", MessageBoxButtons.RetryCancel);
                                if (msg == DialogResult.Cancel) break;
                            }

                        }
                    }
                }
            }
            else
            {
                // The ping failure text depends on the series, as in the timer-reset handlers.
                if (share.IB_Type == IB_Series.IB_P)
                {
                    MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_964, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_968, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Pulls the gzip backup of a node's logic over TCP, confirms which logic to load, rebuilds
        /// a clsLDData from it and adds or replaces it in share.ld_list, asking about name
        /// conflicts.
        /// </summary>
        private void loadLogicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string IP = "";
            string logicName = "";
            bool flag = false;
            try
            {
                // The same selected-item lookup; an exception there or an empty address ends the
                // action silently.
                IP = listView1.SelectedItems[columnHeader_ip.Index].Text;
            }
            catch
            {
                return;
            }
            if (IP == "")
            {
                return;
            }
            //キャンセル時にはなにもしない

            if (Monitorclass.ping(IP))
            {

                // Reached only when Monitorclass.ping succeeds; a failed ping ends the method with
                // no message.
                string filename = "";                       // ロジック書き込みパス
                DateTime transferDate = DateTime.MinValue;  // ロジックビルド日時 基本的にLDPが送る時に自分のデータを元に埋める
                string backupName = "";                     // バックアップロジック名
                DateTime backupDate = DateTime.Now;          // バックアップビルド日時
                int backupSize = 0;                         // サイズ =>zipファイルサイズ

                // The first session reads the logic header and the backup description, then closes
                // before any dialog; the same object reconnects later for the download.
                clstcp_com Slave_Unit = new clstcp_com(IP);
                Slave_Unit.Connect();
                Slave_Unit.Read_Heder_Information(out logicName, out transferDate);
                flag = Slave_Unit.Read_Zip_Information(out backupName, out backupDate, out backupSize);
                Slave_Unit.Closed();
                // A failed backup query stops before any dialog.
                if (!flag)
                {
                    MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_1011, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (flag)
                {
                    // 取消しなどでバックアップがない場合 + バックアップ中は「NA」が入っているので早めに抜ける
                    if (backupName == "" || backupName == "NA")
                    {
                        MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_1019, IP);
                        return;
                    }
                    // ロジック書き込みパスはロジック名
                    filename = frmMain.FilePass + "\\Logic\\" + logicName;
                    // A mismatch in name or build time shows both and asks whether to load the
                    // backup; OK makes the backup name the target, Cancel ends. For a language
                    // other than ja or en the message stays empty.
                    if (logicName != backupName || transferDate != backupDate)
                    {
                        string message = "";
                        switch (Program.language)
                        {
                            case LANGUAGE.ja:
                                message = "Logic\n";
                                message += "  ロジック名 : " + logicName + "\n";
                                message += "  ビルド時間 : " + transferDate + "\n";
                                message += "Backup\n";
                                message += "  Logic name : " + backupName + "\n";
                                message += "  Build time : " + backupDate + "\n";
                                message += "\nThere is a possibility that the logic and the backup are different.";
                                message += "\n次のロジックをロードしますか \"" + backupName + "\" ?";
                                break;
                            case LANGUAGE.en:
                                message = "Logic\n";
                                message += "  Logic name : " + logicName + "\n";
                                message += "  Build time : " + transferDate + "\n";
                                message += "Backup\n";
                                message += "  Logic name : " + backupName + "\n";
                                message += "  Build time : " + backupDate + "\n";
                                message += "\nThere is a possibility that the logic and the backup are different.";
                                message += "\nDo you want to load \"" + backupName + "\" ?";
                                break;
                        }

                        if (DialogResult.OK == MessageBox.Show(message, "Confirm load ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        {
                            logicName = backupName;
                            filename = frmMain.FilePass + "\\Logic\\" + logicName;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        string message = "";
                        switch (Program.language)
                        {
                            case LANGUAGE.ja:
                                message = "ロジック名 : " + logicName + "\n";
                                message += "ビルド時間 : " + transferDate + "\n";
                                message += "\n次のロジックをロードしますか? " + "\"" + logicName + "\" ";
                                break;
                            case LANGUAGE.en:
                                message = "Logic name : " + logicName + "\n";
                                message += "Build time : " + transferDate + "\n";
                                message += "\nDo you want to load \"" + logicName + "\" ?";
                                break;
                        }

                        // Matching logic and backup still need an OK before the download starts.
                        if (DialogResult.OK != MessageBox.Show(message, IP, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                            return;
                    }

                    // The second session carries the chunked download and is closed after the size
                    // check.
                    Slave_Unit.Connect();

                    // Chunks are appended here; the loop runs the ceiling of backupSize/506 times:
                    // 1200 bytes gives about 2.37, so i takes 0, 1 and 2, three reads, each with i
                    // cast to Int16 as the chunk number.
                    List<byte> logic = new System.Collections.Generic.List<byte>(); // LDPでzipを受けてロジックを再構築する
                    // バックアップ読み出しの分割コマンドの回数
                    for (double i = 0; i < (backupSize / 506d); i++)
                    {
                        byte[] readingData = new byte[0];
                        readingData = Slave_Unit.Read_Zip((Int16)i);

                        // 変なデータが帰ってきた時の保険
                        if (readingData == null)
                            break;
                        // A null chunk stops the reads early; the size check below then rejects
                        // the partial result.
                        logic.AddRange(readingData);
                    }

                    if (logic.Any())
                    {
                        // Only a total of exactly backupSize bytes is written out; a shorter or
                        // longer result sets flag false and leads to the final error message.
                        if (backupSize == logic.Count)
                        {
                            using (FileStream readingFile = new FileStream(filename + "_READ.gz", FileMode.Create))
                            {
                                readingFile.Write(logic.ToArray(), 0, backupSize);
                                readingFile.Close();
                            }
                            // The decompression result becomes flag, so a failed decompress also
                            // ends in the error message; the .gz file is deleted either way.
                            flag = clsZip.gzDecompression(filename + "_READ.gz", filename + "_tmp");
                            File.Delete(filename + "_READ.gz");
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    else
                    {
                        flag = false;
                    }

                    Slave_Unit.Closed();
                }

                // ここからLDPのデータフォーマットを開いて取り込み開始
                clsLDData data = null;
                if (flag)
                {
                    // The decompressed file is read back as a clsLDData with BinaryFormatter,
                    // using clsTypeBinder as the binder that resolves the stored type names.
                    BinaryFormatter bf = new BinaryFormatter { Binder = new clsTypeBinder() };
                    try
                    {
                        FileStream fileStream = new System.IO.FileStream(filename + "_tmp", FileMode.Open);
                        data = ((clsLDData)bf.Deserialize(fileStream));

                        // ロジック名取得
                        logicName = data.Name;

                        // data is passed by reference to OldLogic_Addtional_Data before the
                        // defaults below are applied.
                        Program.App.OldLogic_Addtional_Data(ref data);

                        //axis_type配列のないものはそのまま2に
                        if (data.comment_type == null)
                        {
                            // A logic without comment_type gets eight Axis2 entries.
                            data.comment_type = new clsNodeProperty.axis_type[]{    clsNodeProperty.axis_type.Axis2,
                                                                                    clsNodeProperty.axis_type.Axis2,
                                                                                    clsNodeProperty.axis_type.Axis2,
                                                                                    clsNodeProperty.axis_type.Axis2,
                                                                                    clsNodeProperty.axis_type.Axis2,
                                                                                    clsNodeProperty.axis_type.Axis2,
                                                                                    clsNodeProperty.axis_type.Axis2,
                                                                                    clsNodeProperty.axis_type.Axis2};
                        }
                        //ライセンスがnoneは手動でLTで読み込み
                        if (data.Ltype == 0)
                        {
                            // A licence value of 0 becomes LicenceType.Custom so the logic carries
                            // a named licence type.
                            data.Ltype = LicenceType.Custom;
                        }

                        // The stream is closed and the temp file deleted only on success; any
                        // exception goes to the catch, which sets flag false.
                        fileStream.Close();
                        File.Delete(filename + "_tmp");
                    }
                    catch
                    {
                        flag = false;
                    }
                }

                if (flag)
                {
                    int operate = 0;
                    // Name-conflict loop: Yes replaces, No lets the user rename in frmInformation
                    // and re-checks the new name, Cancel or a closed rename dialog stops. operate
                    // ends as 1 to replace, 2 to add, 0 for nothing.
                    while (true)
                    {
                        if (share.ld_list.ContainsKey(logicName))
                        {
                            //読み出したファイル名ページを探してクローズする
                            string messageText = "";
                            switch (Program.language)
                            {
                                case LANGUAGE.ja:
                                    messageText = "ロジック名 : " + "\"" + logicName + "\"\n" + "同じ名前のロジックがすでに存在します。\n上書きしますか？";
                                    break;
                                case LANGUAGE.en:
                                    messageText = "Logic name : " + "\"" + logicName + "\"" + "\nThe logic with the same name already exists." + "\nDo you want to replace it?";
                                    break;
                            }
                            // Button2 (No) is the default, so Enter leads to the rename path and
                            // not to replacing.
                            DialogResult info = MessageBox.Show(messageText, "Confirm File Replace", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2);
                            if (info == DialogResult.Yes)
                            {
                                operate = 1;
                                break;
                            }
                            else if (info == DialogResult.No)
                            {
                                //ロジック名の情報を表示
                                using (frmInformation frmInformation = new frmInformation(data.Name, data.created_date, data.build_date, data.logic_size, data.writer_name, true))
                                {
                                    DialogResult result = frmInformation.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        logicName = frmInformation.logic_name;
                                        data.Name = logicName;
                                        // continue tests the new name again, so a rename to
                                        // another existing name asks once more.
                                        continue;
                                    }
                                    else
                                    {
                                        operate = 0;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                operate = 0;
                                break;
                            }
                        }
                        else
                        {
                            operate = 2;
                            break;
                        }
                    }
                    switch (operate)
                    {
                        case 1:
                            // Any open MDI page titled with the logic name is closed before its
                            // data is replaced.
                            foreach (Form ldpage in Program.App.MdiChildren)
                            {
                                if (ldpage.Text == logicName)
                                {
                                    ldpage.Close();
                                }
                            }
                            //リストロジックを上書き
                            share.ld_list[logicName] = data;
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_1179);
                            Program.App.Tree_Reflesh();
                            break;
                        case 2:
                            // Added under data.Name, which equals logicName here whether or not a
                            // rename happened.
                            share.ld_list.Add(data.Name, data);
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_1183);
                            Program.App.Tree_Reflesh();
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Shown for every failure after the download starts: size mismatch, failed
                    // decompress or failed deserialize.
                    MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_1193);
                }
            }
        }

        private void frmLifeTime_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // udp is null when no Reload reached socket creation; the resulting exception is
                // absorbed by the catch.
                udp.Close();
            }
            catch { }
        }

        private void timer_tcp_Tick(object sender, EventArgs e)
        {
            Dictionary<string, byte[]> work_discovery = null;
            lock (dicvoery_lock)
            {
                // Takes one entry per tick, whichever First returns, and removes it, copying it
                // out under the lock so the TCP call below runs without holding it; ten queued
                // replies take ten ticks.
                if (discovery_result.Any())
                {
                    work_discovery = new Dictionary<string, byte[]>();
                    var key = discovery_result.First().Key;
                    work_discovery.Add(key, discovery_result.First().Value);//First->最上位の要素をコピー
                    discovery_result.Remove(key);//first->最上位の要素を削除
                }
            }

            if (work_discovery != null)
            {
                foreach (var result in work_discovery)
                {
                    //エントリ受信
                    string sender_ip = result.Key;
                    //デバイス名受信
                    string device_name = "";

                    clstcp_com Slave_Unit = new clstcp_com(sender_ip);
                    // When Connect fails the name stays empty, and the row still gets the decoded
                    // columns with an empty device name.
                    if (Slave_Unit.Connect())
                    {
                        Slave_Unit.Read_Device_Name(out device_name);
                        Slave_Unit.Closed();
                    }

                    // Linear scan for the row; only the first row with that IP is updated.
                    for (int i = 0; i < this.listView1.Items.Count; i++)
                    {
                        if (sender_ip == this.listView1.Items[i].SubItems[columnHeader_ip.Index].Text)
                        {
                            column_update(i, result.Value);
                            // Relies on the device-name column, which only the IB_P branch of load
                            // creates; only IB_P replies reach this queue.
                            this.listView1.Items[i].SubItems[columnHeader_DeviceName.Index].Text = device_name;
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// UI-thread decoder for queued IB_P replies; it reads the same offsets as the non-IB_P
        /// branch of udp_OnRcv, but shows two percentages and always takes 82–85 as one 32-bit
        /// value.
        /// </summary>
        private void column_update(int i,byte[] bData)
        {

            //列の更新
            DateTime buildtime;
            String logic = "";
            Int32 OutFirm = 0;
            Int32 InFirm = 0;
            Int32 SeriFirm = 0;
            String _mac = "";


            // Black IP text marks an answered node, set before decoding so it survives a decode
            // exception.
            this.listView1.Items[i].SubItems[columnHeader_ip.Index].ForeColor = System.Drawing.Color.Black;

            try
            {

                Byte _com = bData[0];

                // Same packed date and time as in udp_OnRcv: year bits 15–9 after 2000, month 8–5,
                // day 4–0, then hour, minute and 2-second units.
                Int32 datetime = bData[13] << 8 | bData[14];
                Int32 year = 2000 + ((datetime >> 9) & 0x7F);
                Int32 month = (datetime >> 5) & 0x0F;
                Int32 day = (datetime & 0x1F);
                datetime = bData[15] << 8 | bData[16];
                Int32 hour = (datetime >> 11) & 0x1F;
                Int32 minuite = (datetime >> 5) & 0x3F;

                Int32 sec = (datetime & 0x1F) * 2;
                // An invalid field makes the constructor throw, and the catch leaves the
                // build-time and logic cells unchanged.
                buildtime = new DateTime(year, month, day, hour, minuite, sec);
                this.listView1.Items[i].SubItems[columnHeader_buildtime.Index].Text = buildtime.ToString();

                // 24 ASCII bytes from offset 21, trimmed; a frame shorter than 45 bytes throws
                // into the catch.
                logic = System.Text.Encoding.ASCII.GetString(bData, 21, 24).Trim();

                this.listView1.Items[i].SubItems[columnHeader_logic.Index].Text = logic;

            }
            catch { }

            // Separate try, so the date and logic already written remain when a short frame throws
            // here.
            try
            {
                int j;
                for (j = 0; j < 4; ++j)
                {
                    // Bytes 49–52 little-endian for the serial, shown with X8.
                    SeriFirm = SeriFirm | (bData[49 + j] << (8 * j));
                }

                for (j = 0; j < 2; ++j)//本機AD
                {
                    OutFirm = OutFirm | (bData[45 + j] << (8 * j));
                    InFirm = InFirm | (bData[47 + j] << (8 * j));
                }

                // Only two counters here, each divided by 150 with integer division: raw 3000 and
                // 15000 show "020% / 100%".
                this.listView1.Items[i].SubItems[columnHeader_ma.Index].Text = (OutFirm / 150).ToString("000") + "% / " + (InFirm / 150).ToString("000") + "%";
                this.listView1.Items[i].SubItems[columnHeader_Seri.Index].Text = SeriFirm.ToString("X8");
                UInt32 iRY_FirmVer;
                string format = "X4";
                // Firmware field: 53–54 if non-zero, else 70–73 in a 100-byte frame with byte 71
                // choosing 16-bit X4 or 32-bit X8, else 0.
                if (bData[53] == 0x00 && bData[54] == 0x00)
                {
                    if (bData.Length == 100)
                    {
                        if (bData[71] == 0x00)
                        {
                            iRY_FirmVer = (UInt32)(bData[72] | (bData[73] << 8));
                        }
                        else
                        {
                            iRY_FirmVer = (UInt32)(bData[70] | (bData[71] << 8) | (bData[72] << 16) | (bData[73] << 24));
                            format = "X8";
                        }
                    }
                    else
                        iRY_FirmVer = 0;
                }
                else
                    iRY_FirmVer = (UInt32)(bData[53] | (bData[54] << 8));

                UInt32 iR8C_msVerGet1;
                string format_R8C = "X2";
                // Byte 55 of zero uses 74–77 in a 100-byte frame; otherwise bit 7 clear keeps only
                // the low five bits, written back into bData.
                if (bData[55] == 0)
                {
                    if (bData.Length == 100)
                    {
                        if (bData[75] == 0x00)
                        {
                            iR8C_msVerGet1 = (UInt32)(bData[76] | (bData[77] << 8));
                            format_R8C = "X4";
                        }
                        else
                        {
                            iR8C_msVerGet1 = (UInt32)(bData[74] | (bData[75] << 8) | (bData[76] << 16) | (bData[77] << 24));
                            format_R8C = "X8";
                        }

                    }
                    else
                        iR8C_msVerGet1 = 0;
                }
                else
                {
                    if ((bData[55] & 0x80) == 0x00)
                    {
                        bData[55] &= 0x1F;
                    }
                    iR8C_msVerGet1 = (UInt32)(bData[55]);
                }
                UInt32 iR8C_msVerGet2;
                // Byte 56 mirrors byte 55 with 78–81, and can only widen the shared R8C format,
                // never narrow it.
                if (bData[56] == 0)
                {
                    if (bData.Length == 100)
                    {
                        if (bData[79] == 0x00)
                        {
                            iR8C_msVerGet2 = (UInt32)(bData[80] | (bData[81] << 8));
                            if (format_R8C == "X2")
                            {
                                format_R8C = "X4";
                            }
                        }
                        else
                        {
                            iR8C_msVerGet2 = (UInt32)(bData[78] | (bData[79] << 8) | (bData[80] << 16) | (bData[81] << 24));
                            format_R8C = "X8";
                        }
                    }
                    else
                        iR8C_msVerGet2 = 0;
                }
                else
                {
                    if ((bData[56] & 0x80) == 0x00)
                    {
                        bData[56] &= 0x1F;
                    }
                    iR8C_msVerGet2 = (UInt32)(bData[56]);
                }

                UInt32 iR8C_slvVerGet = (UInt32)(bData[57] | (bData[58] << 8));
                // Bytes 82–85 as one 32-bit little-endian value when the frame has at least 86
                // bytes, else 0; printed with format_R8C only for non-IB_P series.
                UInt32 reserve_v = bData.Length >= 86 ? (UInt32)(bData[82] | (bData[83] << 8)| (bData[84] << 16) | (bData[85] << 24)) : 0;
                if (share.IB_Type == IB_Series.IB_P)
                {
                    this.listView1.Items[i].SubItems[columnHeader_firm.Index].Text = iRY_FirmVer.ToString(format) + " / " + iR8C_msVerGet1.ToString(format_R8C) + "-" + iR8C_msVerGet2.ToString(format_R8C);
                }
                else
                {
                    this.listView1.Items[i].SubItems[columnHeader_firm.Index].Text = iRY_FirmVer.ToString(format) + " / " + iR8C_slvVerGet.ToString("X4") + " / " + iR8C_msVerGet1.ToString(format_R8C) + "-" + iR8C_msVerGet2.ToString(format_R8C) + "-" + reserve_v.ToString(format_R8C);
                }
                // Same byte-59 flags as in udp_OnRcv: bit 7 Slave/Master, bit 4 and bit 5 the two
                // AutoDL halves, bit 6 the Backup cell.
                bool is_slv = (bData[59] & 0x80) > 0;
                bool is_accessing = (bData[59] & 0x40) > 0;
                bool is_autoDL_enb = (bData[59] & 0x20) > 0;
                bool is_autoDL_done = (bData[59] & 0x10) > 0;
                if (is_slv)
                    this.listView1.Items[i].SubItems[columnHeader_MS.Index].Text = "Slave";
                else
                    this.listView1.Items[i].SubItems[columnHeader_MS.Index].Text = "Master";
                if (is_autoDL_done)
                    this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text = "Done / ";
                else
                    this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text = "NA / ";
                if (is_autoDL_enb)
                    this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text += "Done";
                else
                    this.listView1.Items[i].SubItems[columnHeader_AutoDL.Index].Text += "NA";
                if (is_accessing)
                    this.listView1.Items[i].SubItems[columnHeader_Backup.Index].Text = "Done";
                else
                    this.listView1.Items[i].SubItems[columnHeader_Backup.Index].Text = "NA";

                int c;
                // Bytes 64–69 as six dash-joined two-digit hex groups.
                for (c = 0; c < 6; ++c)
                {
                    _mac += bData[64 + c].ToString("X2");
                    if (c < 5)
                    {
                        _mac += "-";
                    }
                }
                this.listView1.Items[i].SubItems[columnHeader_mac.Index].Text = _mac;
            }
            catch { }

        }

        /// <summary>
        /// Third-axis counterpart of the timer-reset handler; it is shown only for Axis3 nodes by
        /// contextMenuStrip1_Opening.
        /// </summary>
        private void mCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String item = sender.ToString();

            try
            {
                DialogResult result = MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_765, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (result == DialogResult.Yes)
                {
                    // The address comes from the same selected-item lookup; any exception ends the
                    // action through the outer catch with no message.
                    string IP = listView1.SelectedItems[columnHeader_ip.Index].Text;
                    if (Monitorclass.ping_once(IP))
                    {
                        clstcp_com Slave_Unit = new clstcp_com(IP);
                        Slave_Unit.Connect();

                        //タイマー割り当てモード設定

                        Slave_Unit.Write_Parameter_Single(20, 42, 2, 0);
                        // With address 42 this zeroes the pair whose first member
                        // setLifeTimeToolStripMenuItem_Click reads as the third-axis value, which
                        // then shows 000.0.
                        Slave_Unit.Write_Parameter_Single(20, 43, 2, 0);
                        Slave_Unit.Closed();
                    }
                    else
                    {
                        if (share.IB_Type == IB_Series.IB_P)
                        {
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_796, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmLifeTime_800, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch { }

        }
    }
}
