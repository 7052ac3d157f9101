/*
 * Starts and stops live capture from a set of networked controllers, records what they send, and
 * replays a chosen record onto the blocks of the open frmLD windows. The start click pings every
 * address in the static iplistdata and sends each one a start command over clstcp_com, then runs
 * UdpConnect on a background thread. UdpConnect sorts incoming datagrams by their first byte and
 * turns a type-6 packet into a clslogdata record, through log_add, when the controller's state
 * differs from the last record. The stop click, which the stop trigger can also call from the
 * receive thread, moves the records into main.ViewData and fills the list view. Selecting a row
 * runs data_select and ld_view, which decode the packets into monitor_data and refresh the blocks;
 * log_save and save_bin write logs and settings to disk.
 */
using LDProgrammer.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;

namespace LDProgrammer
{
    public partial class frmmonitor : Form
    {
        /// <summary>
        /// The owning main form: its ViewData is the list the rows show, its MdiChildren supply the
        /// frmLD windows, and Get_Select_Form picks the window that is redrawn after ld_view.
        /// </summary>
        private Form1 main;
        /// <summary>
        /// Sender address of the last datagram. Only the UdpConnect loop writes it, and it is the
        /// key into udp3, udp4 and iplistdata for that packet.
        /// </summary>
        private string ip_address = "";
        /// <summary>
        /// Set true by Load and false by FormClosing. It is static, so code outside this form can
        /// see whether the monitor form is open.
        /// </summary>
        public static bool flag = false;
        /// <summary>
        /// True from a successful start until stop or close. The start click, stop click and
        /// FormClosing each branch on it, and stop does its work only while it is set.
        /// </summary>
        public static bool monitor_flag = false;
        /// <summary>
        /// Per controller address, the last type-3, type-4 and type-6 packets that passed the
        /// change check, keyed by packet type. Its keys decide which controllers get start and stop
        /// commands and which UDP senders are accepted. Each start replaces every entry with
        /// zero-filled arrays, so the first type-6 packet from a controller counts as a change.
        /// </summary>
        public static Dictionary<string, Dictionary<byte, byte[]>> iplistdata = new Dictionary<string, Dictionary<byte, byte[]>>();
        /// <summary>
        /// The record built by the latest log_add call. A new object is made per call, so every
        /// list entry is a separate record even though the field is reused.
        /// </summary>
        private clslogdata log = new clslogdata();
        /// <summary>
        /// Records gathered during the current run. After log_add returns it holds at most 1000
        /// entries, because the 1001st entry moves the whole list into clon_data and empties it.
        /// </summary>
        public List<clslogdata> log_data = new List<clslogdata>();
        /// <summary>
        /// Snapshot of log_data taken when it passes 1000 entries; each rollover replaces it. The
        /// timer writes it to a file when auto-save is on, and the stop click borrows its last 100
        /// entries when fewer than 100 new records remain.
        /// </summary>
        private List<clslogdata> clon_data;
        /// <summary>
        /// Set by log_add after a rollover while auto-save is on; the timer writes clon_data and
        /// clears this flag again.
        /// </summary>
        private bool log_write;
        /// <summary>
        /// When true, the stop click puts all of log_data into ViewData and saves it, and each
        /// 1000-entry rollover is written out by the timer.
        /// </summary>
        public static bool auto_save = false;
        /// <summary>
        /// When true, ld_view passes every block whose status or values changed to the frmLD with
        /// the same address through ctrl_view.
        /// </summary>
        public static bool auto_screen = false;
        /// <summary>
        /// While the list is filtered to one address, entry k is the ViewData index shown on row k;
        /// empty means rows and ViewData line up one for one. data_select, the search and the
        /// comment editor read rows through it.
        /// </summary>
        public List<int> selectIndex = new List<int>();
        /// <summary>
        /// Pairs of frmLD Name and ip_address gathered at stop; log_save writes each pair as one
        /// line of ld_setting.csv.
        /// </summary>
        public List<string[]> ldData = new List<string[]>();
        /// <summary>
        /// Only stores the owner; every other setup step runs in Load.
        /// </summary>
        public frmmonitor(Form1 _main)
        {
            this.InitializeComponent();
            this.main = _main;
        }

        /// <summary>
        /// Shows any records kept from an earlier run and sets frmLD.online_flag, prepares the
        /// decode target, resets the blocks for replay and fills the address filter. Load must run
        /// before a row is selected, because ld_view writes into monitor_data.
        /// </summary>
        private void frmmonitor_Load(object sender, EventArgs e)
        {
            // ViewData is empty on a first open, so the list stays empty and the frmLD flag is
            // left as it is.
            if (this.main.ViewData.Count != 0)
            {
                this.list_add();
                frmLD.online_flag = true;
            }

            // monitor_data is created once per form instance. Values decoded for an earlier
            // selection stay in it until ld_view overwrites them.
            if (this.monitor_data == null)
            {
                this.monitor_data = new clsmonitordata();
            }            

            // block_true does nothing while ViewData is empty, so on a first open the blocks are
            // not marked online yet.
            this.block_true();

            this.ComboBoxItemAdd();

            // Raised last, after the list, blocks and combo box are ready.
            frmmonitor.flag = true;
        }

        /// <summary>
        /// The datagram just received. UdpClient.Receive returns a new array for each datagram, so
        /// the references kept in udp3, udp4, iplistdata and the log records keep their own
        /// contents.
        /// </summary>
        private byte[] bytes = new byte[1024];
        /// <summary>
        /// Newest type-3 packet per address, stored as it arrives and used when the next type-6
        /// packet decides whether to log.
        /// </summary>
        private Dictionary<string, byte[]> udp3 = new Dictionary<string, byte[]>();
        /// <summary>
        /// Newest type-4 packet per address, handled like udp3.
        /// </summary>
        private Dictionary<string, byte[]> udp4 = new Dictionary<string, byte[]>();
        /// <summary>
        /// Per address, the type-3 packet in effect at the selected row. data_select fills it and
        /// ld_view reads it.
        /// </summary>
        private SortedDictionary<string, byte[]> data3 = new SortedDictionary<string, byte[]>();
        /// <summary>
        /// Per address, the type-4 packet in effect at the selected row; ld_view drops its first
        /// three bytes and reads D words from the rest.
        /// </summary>
        private SortedDictionary<string, byte[]> data4 = new SortedDictionary<string, byte[]>();
        /// <summary>
        /// Per address, the type-6 packet in effect at the selected row; ld_view decodes it into
        /// the D words from index 400 up.
        /// </summary>
        private SortedDictionary<string, byte[]> data6 = new SortedDictionary<string, byte[]>();
        /// <summary>
        /// Addresses in the order they first appear up to the selected row. ld_view decodes and
        /// updates blocks per address in this order.
        /// </summary>
        private LinkedList<string> Call_Node = new LinkedList<string>();
        /// <summary>
        /// Per address, the block list each frmLD's Get_Enable_Block returns, gathered by
        /// block_true. Only these blocks get new states in ld_view.
        /// </summary>
        private Dictionary<string, List<CBlock>> enable_blocks_list = new Dictionary<string, List<CBlock>>();
        /// <summary>
        /// Row currently painted Aqua, or -1 when none. The start click resets it because it clears
        /// the rows.
        /// </summary>
        private int select_line = -1;
        /// <summary>
        /// Row index to the search color it carries. The selection handler reads it to choose which
        /// color a row returns to when the selection moves away.
        /// </summary>
        private Dictionary<int, Color> search_list = new Dictionary<int, Color>();       
        /// <summary>
        /// While monitoring, runs the same shutdown as the stop click but keeps no records and
        /// leaves the controls alone. The UDP socket is closed first so the receive thread leaves
        /// its loop. Then each controller is connected, sent the stop command and closed in turn,
        /// and the timer is stopped. Last, the blocks of every frmLD are set offline and flag is
        /// lowered.
        /// </summary>
        private void frmmonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (monitor_flag)
            {
                if (udpconnect)
                {
                    this.udpconnect = false;
                    if (this.udp_server != null)
                    {
                        this.udp_server.Close();
                    }
                }
                clstcp_com client = null;
                foreach (string key in iplistdata.Keys)
                {
                    client = new clstcp_com(key);
                    client.Connect();
                    client.Monitor_Stop();
                    client.Closed();
                }
                this.timer_logwrite.Stop();
                frmmonitor.monitor_flag = false;
            }
            this.block_false();
            flag = false;
        }
              
        /// <summary>
        /// Lets UdpConnect run on a thread-pool thread through BeginInvoke, so the blocking receive
        /// loop stays off the UI thread.
        /// </summary>
        private delegate void ThreadMethodDelegate();        
        /// <summary>
        /// Loop condition for UdpConnect. Stop and close clear it before closing the socket, so the
        /// loop ends once Receive throws or returns.
        /// </summary>
        private bool udpconnect;
        /// <summary>
        /// Socket that UdpConnect opens, kept here so the UI thread can close it and end a pending
        /// Receive.
        /// </summary>
        private UdpClient udp_server;
        private ThreadMethodDelegate threadMethodDelegate = null;

        /// <summary>
        /// Decoded bit and word arrays for one address at a time. ld_view reuses them for every
        /// address in Call_Node, overwriting the previous address's values before updating that
        /// address's blocks.
        /// </summary>
        private clsmonitordata monitor_data;
        /// <summary>
        /// Back color the selected row had before it was painted Aqua, so it can be restored later.
        /// The search keeps it up to date while that row stays selected.
        /// </summary>
        Color select_linecolor = new Color();
        /// <summary>
        /// Waiting window, created and shown by a successful start and closed by stop.
        /// </summary>
        private frmmonitor_wait monitor_wait;

        /// <summary>
        /// Start trigger device letter, passed to comandChk to find the byte and bit in the type-3
        /// packet.
        /// </summary>
        public string TriggerStartCommand = "";
        /// <summary>
        /// Only packets from this address are tested against the start trigger.
        /// </summary>
        public string TriggerStartIP = "";
        /// <summary>
        /// Stop trigger device letter, used the same way as the start trigger letter.
        /// </summary>
        public string TriggerStopCommand = "";
        /// <summary>
        /// Only packets from this address are tested against the stop trigger.
        /// </summary>
        public string TriggerStopIP = "";
        
        /// <summary>
        /// Static so the comment dialog and this form share it. The double click stores the old
        /// comment here and treats a different value after ShowDialog as the new comment.
        /// </summary>
        static public string CommentValue = "";
        /// <summary>
        /// The log search window. It is reused while its flag is set and replaced once that flag is
        /// false.
        /// </summary>
        private frmlogsearch search;
        /// <summary>
        /// Set when a comment is edited, so log_save writes even when log_data is empty; log_save
        /// clears it after writing.
        /// </summary>
        public bool saveFlag = false;

        /// <summary>
        /// Device number for the start trigger, combined with TriggerStartCommand in comandChk.
        /// </summary>
        public int TriggerStartValue { get; set; }
        /// <summary>
        /// Bit value, 0 or 1, the start trigger waits for; it is compared with a single shifted and
        /// masked bit.
        /// </summary>
        public int TriggerStartStatus { get; set; }

        /// <summary>
        /// Device number for the stop trigger.
        /// </summary>
        public int TriggerStopValue { get; set; }
        /// <summary>
        /// Bit value, 0 or 1, that ends monitoring when the stop trigger sees it.
        /// </summary>
        public int TriggerStopStatus { get; set; }

        /// <summary>
        /// While true, type-6 packets from TriggerStartIP are logged only once the trigger bit
        /// matches, and the first match disarms it. A start click during monitoring also disarms
        /// it, so that controller's changes are then logged without waiting.
        /// </summary>
        public bool TriggerStart = false;
        public bool TriggerStartHold = false;

        /// <summary>
        /// While true, packets from TriggerStopIP are logged, and a match on the trigger bit stops
        /// monitoring from the receive thread.
        /// </summary>
        public bool TriggerStop = false;
        public bool TriggerStopHold = false;

        /// <summary>
        /// When idle, this offers to save leftover records and resets the capture buffers. It then
        /// requires every address to answer a ping, Form1.PC_IPaddress to be one of this machine's
        /// IPv4 addresses, and the start command to succeed, before starting the receive thread and
        /// timer. Each failed check shows its own error and leaves monitoring off. When monitoring
        /// is already on with the start trigger armed, the click only disarms it.
        /// </summary>
        public void button_m_start_Click(object sender, EventArgs e)
        {
            if (!frmmonitor.monitor_flag)
            {
                // Old records are dropped whether or not the user chooses to save them, so a new
                // run never mixes with the previous one.
                if (this.log_data.Count != 0)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(Resources.frmmonitor_377, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        this.log_save();
                    }
                    this.log_data.Clear();
                }
                // clon_data is null until the first rollover, so it is cleared only if it exists.
                if (this.clon_data != null)
                {
                    this.clon_data.Clear();
                }
                // With no addresses configured there is nothing to monitor, and the else branch
                // shows an error.
                if (frmmonitor.iplistdata.Count != 0)
                {
                    //接続し情報を取得するIP Address　リストの作成
                    LinkedList<string> ipaddress = new LinkedList<string>();
                    // Fresh zero-filled arrays per address let the first type-6 packet be compared
                    // even when no type-3 or type-4 packet has arrived yet.
                    this.udp3 = new Dictionary<string, byte[]>();
                    this.udp4 = new Dictionary<string, byte[]>();

                    foreach (string key in frmmonitor.iplistdata.Keys)
                    {
                        ipaddress.AddLast(key);
                        this.udp3.Add(key, new byte[1024]);
                        this.udp4.Add(key, new byte[1024]);
                    }

                    // The keys are copied into ipaddress first, so this loop replaces values
                    // without enumerating the dictionary it changes.
                    foreach (string key in ipaddress)
                    {
                        frmmonitor.iplistdata[key] = new Dictionary<byte, byte[]>();
                        // Zero baselines for packet types 3, 4 and 6; UdpConnect compares incoming
                        // packets against these until the first record replaces them.
                        frmmonitor.iplistdata[key][3] = new byte[1024];         
                        frmmonitor.iplistdata[key][4] = new byte[1024];
                        frmmonitor.iplistdata[key][6] = new byte[1024];
                    }
                    
                    clstcp_com client = null;
                    {
                        //リスト内のIP address のPingチェック
                        bool ping_check = true;
                        foreach (string ad in iplistdata.Keys)
                        {
                            // Each ping waits at most 100 ms, and the first address that fails
                            // ends the check.
                            if (ping_once(ad) == false)
                            {
                                ping_check = false;
                                break;
                            }
                        }
                        {
                            //PCのIP Address　チェック
                            if (ping_check == true)
                            {
                                ping_check = false;
                                // Only IPv4 addresses of this host are compared, as strings, with
                                // the configured PC address. Without a match the controllers are
                                // not told to start.
                                IPAddress[] hostadd = Dns.GetHostAddresses(Dns.GetHostName());
                                foreach (System.Net.IPAddress ip in hostadd)
                                {
                                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                    {
                                        if (Form1.PC_IPaddress == ip.ToString())
                                        {
                                            ping_check = true;
                                            break;
                                        }                                        
                                    }
                                }
                                if (ping_check == true)
                                {   
                                    client = null;
                                    // Each controller is connected, sent the start command with
                                    // the PC address, and closed in turn; the value left in
                                    // ping_check decides whether capture begins.
                                    foreach (string ad in iplistdata.Keys)
                                    {
                                        client = new clstcp_com(ad);
                                        client.Connect();
                                        ping_check = client.Monitor_Start(Form1.PC_IPaddress);
                                        client.Closed();
                                    }                                    
                                    if (ping_check == true)
                                    {
                                        // udpconnect must be true before the loop starts, or
                                        // UdpConnect would exit at once.
                                        this.udpconnect = true;
                                        this.threadMethodDelegate = new ThreadMethodDelegate(this.UdpConnect);
                                        this.threadMethodDelegate.BeginInvoke(null, null);

                                        // The timer ticks every 500 ms on the UI thread and writes
                                        // rollover snapshots when log_write is set.
                                        this.timer_logwrite.Start();
                                        frmmonitor.monitor_flag = true;
                                        // frmLD.online_flag goes false for the run. The rows,
                                        // selected row and filter indexes are cleared because they
                                        // pointed into the old ViewData.
                                        frmLD.online_flag = false;
                                        select_line = -1;
                                        this.listView_log.Items.Clear();
                                        this.selectIndex.Clear();

                                        // Blocks go offline and the log controls are locked until
                                        // stop enables them again, so the old view cannot be used
                                        // while ViewData is about to change.
                                        this.block_false();
                                        this.button_save.Enabled = false;
                                        this.button_logsearch.Enabled = false;
                                        this.button_trigger.Enabled = false;
                                        this.button_select.Enabled = false;
                                        this.comboBox_iplist.Enabled = false;

                                        // The wait window is owned by this form and shown without
                                        // blocking, so the start click returns and the receive
                                        // thread keeps running.
                                        monitor_wait = new frmmonitor_wait();
                                        monitor_wait.StartPosition = FormStartPosition.CenterScreen;
                                        AddOwnedForm(monitor_wait);                                                                                                                       
                                        monitor_wait.Show();
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(Resources.frmmonitor_512, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(Resources.frmmonitor_519, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(Resources.frmmonitor_526, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Resources.frmmonitor_533, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }                
            }
            else if(monitor_flag && TriggerStart)
            {
                // Disarming here makes the receive loop log that controller on every change from
                // now on.
                this.TriggerStart = false;
            }
        }

        /// <summary>
        /// Ends a run and publishes its records. This method runs on the UI thread when clicked and
        /// on the receive thread when the stop trigger fires, which is why the list, buttons and
        /// wait window are updated through Invoke when InvokeRequired. After the socket closes and
        /// each controller gets the stop command, the records go into main.ViewData. The list is
        /// rebuilt, the blocks are reset for replay, and the frmLD name and address pairs are
        /// recorded. Auto-save then writes the log, and the controls come back.
        /// </summary>
        private void button_m_stop_Click(object sender, EventArgs e)
        {
            int i;

            if (frmmonitor.monitor_flag)
            {
                // Closing the socket ends the current Receive, so the receive loop stops.
                if (this.udpconnect)
                {
                    this.udpconnect = false;
                    if (this.udp_server != null)
                    {
                        this.udp_server.Close();
                    }
                }
                clstcp_com client = null;
                // Each controller gets its own connection, stop command and close, in the order of
                // the iplistdata keys.
                foreach (string key in frmmonitor.iplistdata.Keys)
                {
                    client = new clstcp_com(key);
                    client.Connect();
                    client.Monitor_Stop();
                    client.Closed();
                }                
                // With nothing logged, ViewData keeps the previous run's records and the list is
                // not rebuilt.
                if (this.log_data.Count != 0)
                {
                    if (!frmmonitor.auto_save)
                    {
                        // Without auto-save and with fewer than 100 new records, the view first
                        // gets up to the last 100 entries of the rollover snapshot. For example,
                        // with 1001 entries in clon_data and 40 in log_data, indexes 901 to 1000
                        // are added and then the 40, giving 140 rows.
                        if (this.log_data.Count < 100)
                        {
                            this.main.ViewData.Clear();
                            if (this.clon_data != null)
                            {
                                if (this.clon_data.Count - 100 > 0)
                                {
                                    for (i = clon_data.Count - 100; i < this.clon_data.Count; i++)
                                    {
                                        this.main.ViewData.Add(clon_data[i]);
                                    }
                                }
                                else
                                {
                                    for (i = clon_data.Count; i < this.clon_data.Count; i++)
                                    {
                                        this.main.ViewData.Add(clon_data[i]);
                                    }
                                }
                            }
                            foreach (clslogdata data in this.log_data)
                            {
                                this.main.ViewData.Add(data);
                            }
                        }
                        else
                        {
                            // With 100 or more new records, the view holds just this batch, copied
                            // so that later clearing log_data does not empty ViewData.
                            this.main.ViewData = new List<clslogdata>(this.log_data);
                        }
                    }
                    else
                    {
                        // With auto-save on, earlier 1000-entry batches have already been written
                        // by the timer, so the view holds just the last batch.
                        this.main.ViewData = new List<clslogdata>(this.log_data);
                    }
                    
                    // From the receive thread, Invoke runs list_add on the UI thread, which owns
                    // the list view.
                    if (this.listView_log.InvokeRequired)
                    {
                        Action act1 = () =>
                        {
                            this.list_add();
                        };
                        this.Invoke(act1);
                    }
                    else
                    {
                        list_add();
                    }
                }                    
                // Capture is marked over before block_true runs, so frmLD windows go back online
                // and enable_blocks_list is rebuilt for replaying the new records.
                this.timer_logwrite.Stop();
                frmmonitor.monitor_flag = false;
                frmLD.online_flag = true;
                this.block_true();

                // Built from the frmLD windows open at this moment; log_save writes it to
                // ld_setting.csv.
                this.ldData.Clear();
                foreach (Form f in this.main.MdiChildren)
                {
                    if (f is frmLD)
                    {
                        frmLD child = (frmLD)f;
                        this.ldData.Add(new string[] { child.Name, child.ip_address});
                    }
                }

                // Runs after ViewData was filled above, so the saved file holds this run's final
                // records. log_save may open a folder dialog first when no folder is set.
                if(frmmonitor.auto_save)
                {
                    this.log_save();
                }    
                
                // The controls are re-enabled, and the combo box is refilled and reset to entry 0,
                // which button_select treats as no filter.
                if (this.button_save.InvokeRequired)
                {
                    Action act1 = () =>
                    {
                        this.button_save.Enabled = true;                        
                        this.button_logsearch.Enabled = true;
                        this.button_trigger.Enabled = true;
                        this.button_select.Enabled = true;
                        this.comboBox_iplist.Enabled = true;
                        this.ComboBoxItemAdd();
                    };
                    this.Invoke(act1);
                }
                else
                {
                    this.button_save.Enabled = true;                    
                    this.button_logsearch.Enabled = true;
                    this.button_trigger.Enabled = true;
                    this.button_select.Enabled = true;
                    this.comboBox_iplist.Enabled = true;
                    this.ComboBoxItemAdd();
                }
                // monitor_wait is created by the same successful start that sets monitor_flag, so
                // it exists whenever this branch runs.
                if(this.monitor_wait.InvokeRequired)
                {
                    Action act1 = () =>
                    {
                        this.monitor_wait.Close();
                    };
                    this.Invoke(act1);
                }
                else
                {
                    this.monitor_wait.Close();
                }
            }
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // Same path the auto-save takes, including the folder prompt when no folder is set.
            this.log_save();
        }

        /// <summary>
        /// Opens the search window, or brings an open one back to normal size. A new window is made
        /// when none exists or the last one's flag is false, and its results come back through
        /// search_log_search.
        /// </summary>
        private void button_logsearch_Click(object sender, EventArgs e)
        {              
            if (this.search != null)
            {
                if (this.search.flag == false)
                {
                    this.search = new frmlogsearch();
                    AddOwnedForm(this.search);
                    this.search.log_search += new Action<string, int, int, string, Color>(this.search_log_search);                
                    this.search.Show();
                }
                else
                {
                    this.search.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                this.search = new frmlogsearch();
                AddOwnedForm(this.search);
                this.search.log_search += new Action<string, int, int, string, Color>(this.search_log_search);                
                this.search.Show();
            }
        }

        /// <summary>
        /// Filters rows by address. Entry 0 shows every ViewData record and leaves selectIndex
        /// empty. Any other entry shows the records with that ip and stores their ViewData indexes.
        /// For example, with ViewData addresses A, B, A and A chosen, rows 0 and 1 show records 0
        /// and 2, and selectIndex becomes {0, 2}.
        /// </summary>
        private void button_select_Click(object sender, EventArgs e)
        {
            string selectIP = "";
            if(!this.comboBox_iplist.SelectedIndex.Equals(0))
            {
                selectIP = this.comboBox_iplist.Text;
            }
            // A new empty list is made even for entry 0, so an unfiltered view leaves selectIndex
            // empty, which every reader treats as rows matching ViewData directly.
            selectIndex = new List<int>();            
            // Repainting is held off during the bulk add and resumes at EndUpdate.
            this.listView_log.BeginUpdate();
            this.listView_log.Items.Clear();                        
            for(int i = 0; i < main.ViewData.Count; i++)
            {
                if (selectIP.Equals(""))
                {
                    // Row columns are time with milliseconds, sender address and comment, the same
                    // layout list_add uses.
                    this.listView_log.Items.Add(new ListViewItem(new String[] { main.ViewData[i].now.ToString("HH:mm:ss.fff"), main.ViewData[i].ip, main.ViewData[i].comment }));                    
                }
                else
                {
                    if(main.ViewData[i].ip.Equals(selectIP))
                    {
                        this.listView_log.Items.Add(new ListViewItem(new String[] { main.ViewData[i].now.ToString("HH:mm:ss.fff"), main.ViewData[i].ip, main.ViewData[i].comment }));
                        selectIndex.Add(i);
                    }
                }
            }            
            this.listView_log.EndUpdate();            
        }

        /// <summary>
        /// Opens the trigger dialog modally once addresses exist. Both triggers are set false
        /// first, so a half-edited setting never acts on incoming packets.
        /// </summary>
        private void button_trigger_Click(object sender, EventArgs e)
        {
            if (iplistdata.Count != 0)
            {
                //新しくトリガ操作するとき動作停止にしておく
                TriggerStart = false;
                TriggerStop = false;

                frmTriggerSetting trigger_form = new frmTriggerSetting(this);
                trigger_form.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Resources.frmmonitor_769, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Receive loop on a background thread. It binds CUdpComm.Port, drops datagrams from
        /// senders not in iplistdata, and files packets by their first byte. Type-3 and type-4
        /// packets are only stored; a type-6 packet runs the change check, applies the triggers,
        /// logs, and makes the three packets the new baseline. Closing the socket from another
        /// thread makes Receive throw, and the empty catch ends the loop without an error.
        /// </summary>
        public void UdpConnect()
        {
            bool log_save_flag = false;
            UdpClient udpServer = new UdpClient(CUdpComm.Port);
            this.udp_server = udpServer;

            // This starting endpoint is overwritten by Receive with the real sender of each
            // datagram.
            System.Net.IPEndPoint remoteEP = new System.Net.IPEndPoint(System.Net.IPAddress.Broadcast, CUdpComm.Port);

            try
            {
                while (this.udpconnect)
                {
                    // Blocks until a datagram arrives or the socket is closed.
                    this.bytes = udpServer.Receive(ref remoteEP);
                    this.ip_address = remoteEP.Address.ToString();
                    // Packets from addresses outside the monitored set are ignored.
                    if (iplistdata.ContainsKey(this.ip_address))
                    {
                        // Type 3 is only stored; it is logged together with the next type-6 packet
                        // from the same controller.
                        if (this.bytes[0].Equals(3))
                        {
                            this.udp3[this.ip_address] = this.bytes;
                        }
                        else if (this.bytes[0].Equals(4))
                        {
                            this.udp4[this.ip_address] = this.bytes;
                        }
                        else if (this.bytes[0].Equals(6))
                        {
                            // Only a type-6 packet can produce a record. The flag starts false so
                            // no result from a previous packet carries over.
                            log_save_flag = false;
                            ////ウォッチデータ3か4に変化がある場合出力する
                            if (!iplistdata[this.ip_address][3].SequenceEqual(this.udp3[this.ip_address]) && (iplistdata[this.ip_address][4].SequenceEqual(this.udp4[this.ip_address]) && iplistdata[this.ip_address][6].SequenceEqual(this.bytes)))
                            {
                                for (int d = 0; d < udp3[this.ip_address].Length; d++)
                                {
                                    if (d < 628 || 663 < d)
                                    {
                                        if (iplistdata[this.ip_address][3][d] != udp3[this.ip_address][d])
                                        {
                                            log_save_flag = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (!iplistdata[this.ip_address][4].SequenceEqual(this.udp4[this.ip_address]) || !iplistdata[this.ip_address][6].SequenceEqual(this.bytes))
                            {
                                log_save_flag = true;
                            }
                            if (log_save_flag)
                            {
                                // With the start trigger armed for this controller, the record is
                                // kept only when the trigger bit in the newest type-3 packet
                                // equals TriggerStartStatus.
                                if (this.TriggerStart && TriggerStartIP.Equals(this.ip_address))
                                {
                                    int comandByte = 0;
                                    int comandBit = 0;

                                    // For example, command M with value 20 gives byte 213 and bit
                                    // 4, so checkValue is bit 4 of udp3[ip][213].
                                    comandChk(this.TriggerStartCommand, this.TriggerStartValue, out comandByte, out comandBit);

                                    int checkValue = (udp3[this.ip_address][comandByte] >> comandBit) & 1;

                                    if (checkValue == this.TriggerStartStatus)
                                    {
                                        log_add(this.ip_address, this.udp3[this.ip_address], this.udp4[this.ip_address], this.bytes);
                                        //監視開始動作解除
                                        this.TriggerStart = false;
                                    }
                                }
                                //監視終了トリガ時
                                else if (this.TriggerStop && TriggerStopIP.Equals(this.ip_address))
                                {
                                    log_add(this.ip_address, this.udp3[this.ip_address], this.udp4[this.ip_address], this.bytes);
                                    //監視停止条件成立チェック
                                    int comandByte = 0;
                                    int comandBit = 0;

                                    comandChk(TriggerStopCommand, TriggerStopValue, out comandByte, out comandBit);

                                    int checkValue = (udp3[this.ip_address][comandByte] >> comandBit) & 1;

                                    if (checkValue == this.TriggerStopStatus)
                                    {
                                        //監視停止動作解除
                                        this.TriggerStop = false;
                                        // Called on this receive thread. Stop clears udpconnect
                                        // and closes the socket, so after the baseline update
                                        // below the loop condition fails and the loop ends.
                                        this.button_m_stop_Click(null, null);
                                    }
                                }
                                else
                                {
                                    // Controllers without an armed trigger are logged on every
                                    // detected change.
                                    this.log_add(this.ip_address, this.udp3[this.ip_address], this.udp4[this.ip_address], this.bytes);
                                }
                                // The baseline moves forward even when the start trigger held a
                                // record back, so the next type-6 packet is compared with this
                                // one.
                                iplistdata[this.ip_address][3] = this.udp3[this.ip_address];
                                iplistdata[this.ip_address][4] = this.udp4[this.ip_address];
                                iplistdata[this.ip_address][6] = this.bytes;
                            }
                        }
                    }
                }
                udpServer.Close();                
            }
            catch
            {       
            }
            finally
            {
                udpServer.Close();                
            }
        }
        
        /// <summary>
        /// Builds a record that holds the three packets and the current time, and appends it. The
        /// 1001st entry triggers a rollover: the whole list is copied into clon_data and emptied.
        /// With auto-save on, log_write is set so the next timer tick writes that copy.
        /// </summary>
        public void log_add(string _ip, byte[] _data3, byte[] _data4, byte[] _data6)
        {
            log = new clslogdata();
            log.ip = _ip;
            log.LogData3 = _data3;
            log.LogData4 = _data4;
            log.LogData6 = _data6;
            log.now = DateTime.Now;
            this.log_data.Add(log);
            if (this.log_data.Count > 1000)
            {
                this.clon_data = new List<clslogdata>(this.log_data);
                if (!this.log_write && frmmonitor.auto_save)
                {
                    this.log_write = true;
                }
                this.log_data.Clear();
            }
        }

        /// <summary>
        /// Rebuilds every row from main.ViewData in order, so selectIndex does not apply to what
        /// this shows.
        /// </summary>
        public void list_add()
        {            
            this.listView_log.BeginUpdate();
            this.listView_log.Items.Clear();
            foreach (clslogdata data in this.main.ViewData)
            {
                listView_log.Items.Add(new ListViewItem(new String[] { data.now.ToString("HH:mm:ss.fff"), data.ip, data.comment }));
            }
            this.listView_log.EndUpdate();
        }

        /// <summary>
        /// Sends one echo request with a 100 ms timeout and reports success only for a Success
        /// reply. Any exception, such as a name that cannot be resolved, counts as a failure.
        /// </summary>
        public static bool ping_once(string ip_address)
        {
            bool ret = false;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply res = ping.Send(ip_address, 100);
                    if (res.Status == IPStatus.Success)
                    {
                        ret = true;
                    }
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Runs on the UI thread. When a rollover snapshot is waiting, it is written to its own
        /// file and emptied, and the flag is cleared so it is written only once.
        /// </summary>
        private void timer_logwrite_Tick(object sender, EventArgs e)
        {            
            if (this.log_write)
            {
                // clon_data is set before log_write is raised, so it is not null here.
                if (this.clon_data.Count != 0)
                {
                    this.save_bin(this.clon_data);
                    this.clon_data.Clear();
                    this.log_write = false;
                }
            }
        }

        /// <summary>
        /// Saves when there are unsaved records or an edited comment. Without a target folder it
        /// asks for one, and nothing is written if the folder is still empty afterwards. It writes
        /// main.ViewData to a time-named log file, empties log_data, and copies each project's
        /// .lpg2 and .bin into the logic folder when the write times differ. Last, it writes
        /// ld_setting.csv from ldData.
        /// </summary>
        public void log_save()
        {
            if (this.log_data.Any() || this.saveFlag)
            {
                if (Form1.file_path.Equals(""))
                {
                    frmfoldersetting setting = new frmfoldersetting();
                    setting.ShowDialog();
                }
                if (!Form1.file_path.Equals(""))
                {
                    // The logic folder sits under Form1.path joined with Form1.file_path, next to
                    // the log files save_bin writes.
                    if (!Directory.Exists(Path.Combine(Form1.path, Form1.file_path, "Logic")))
                    {
                        Directory.CreateDirectory(Path.Combine(Form1.path, Form1.file_path, "logic"));
                    }
                    // The saved records are main.ViewData, not log_data, so they are what the list
                    // shows, comments included.
                    this.save_bin(this.main.ViewData);
                    this.log_data.Clear();
                    
                    foreach(clsLDData data in Form1.ld_list.Values)
                    {
                        // The project is copied when the last-write time of the source .lpg2
                        // differs from the copy's. A copy that does not exist yet also gets a
                        // different time, so a first save copies everything.
                        if (System.IO.File.GetLastWriteTime(data.logic_path) != System.IO.File.GetLastWriteTime(Path.Combine(Form1.path, Form1.file_path, "logic", data.Name + ".lpg2")))
                        {
                            File.Copy(data.logic_path, Path.Combine(Form1.path, Form1.file_path, "logic", data.Name + ".lpg2"), true);
                            // The .bin source path comes from the .lpg2 path by replacing the file
                            // name Name.lpg2 with Name.bin.
                            File.Copy(data.logic_path.Replace(data.Name + ".lpg2", data.Name + ".bin"), Path.Combine(Form1.path, Form1.file_path, "logic", data.Name + ".bin"), true);
                        }
                    }
                    // The file is overwritten each time and written in the system's default
                    // encoding, one name,address line per entry.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(Form1.path, Form1.file_path, "logic", "ld_setting.csv"), false, Encoding.Default))
                    {
                        foreach (string[] ip in this.ldData)
                        {
                            sw.WriteLine(ip[0] + "," + ip[1]);
                        }
                        sw.Close();
                    }
                    this.saveFlag = false;
                }
            }
        }

        /// <summary>
        /// Wraps the records in a clslogsave and serializes it with BinaryFormatter to a .log file
        /// named after the current time down to the second, in the folder under Form1.path.
        /// FileMode.Create replaces the file, so two saves within the same second leave only the
        /// second one.
        /// </summary>
        private void save_bin(List<clslogdata> _data)
        {
            BinaryFormatter formatter = new BinaryFormatter();

            clslogsave log_save = new clslogsave();
            log_save.save_data = _data;

            string time_filename = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        
            using (FileStream fs = new FileStream(Path.Combine(Form1.path, Form1.file_path, time_filename + ".log"), FileMode.Create))
            {
                formatter.Serialize(fs, log_save);
               
                fs.Close();
            }
        }

        /// <summary>
        /// Uses the Aqua back color as the selection mark instead of the list view's own selection.
        /// The handler detaches itself while it runs, so clearing e.Item.Selected does not call it
        /// again. The old row gets back White or its stored color, the new row's color is saved and
        /// replaced by Aqua, and data_select replays the records up to that row.
        /// </summary>
        private void listView_log_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.listView_log.ItemSelectionChanged -= listView_log_ItemSelectionChanged;
            if (e.IsSelected)
            {
                e.Item.Selected = false;
            }
            int i = 0;
            ListView view = (ListView)sender;
            // The focused row is the one the user clicked; its built-in selection has just been
            // cleared.
            i = view.FocusedItem.Index;
            if (i != select_line)
            {
                try
                {
                    // A row without a search hit returns to White; a search hit returns to the
                    // color saved when it was selected.
                    if (!search_list.Keys.Any(a => a == this.select_line) || search_list.Count == 0)
                    {
                        // The try also covers select_line being -1 or past the last row after the
                        // list was rebuilt; the resulting index error is swallowed.
                        this.listView_log.Items[this.select_line].BackColor = Color.White;
                    }
                    else
                    {
                        this.listView_log.Items[this.select_line].BackColor = select_linecolor;                        
                    }
                }
                catch
                {
                }
                // The color is stored before painting Aqua, so it can be restored when the
                // selection moves on.
                select_linecolor = this.listView_log.Items[i].BackColor;
                this.listView_log.Items[i].BackColor = Color.Aqua;
                this.data_select(i);                
            }
            select_line = i;
            this.listView_log.ItemSelectionChanged += listView_log_ItemSelectionChanged;
        }
        /// <summary>
        /// Replays the records from the first row through the selected one, in order. data3, data4
        /// and data6 then hold, for each address, the packets of its latest record at or before
        /// that row. For example, with rows A1, B1, A2 and row 2 selected, A holds A2's packets and
        /// B holds B1's, and Call_Node is A then B. In a filtered view each row is turned into its
        /// ViewData record through selectIndex.
        /// </summary>
        private void data_select(int _index)
        {
            this.Call_Node.Clear();
            clslogdata log;            
            for (int i = 0; i <= _index; i++)
            {
                if(this.selectIndex.Any())
                {
                    log = this.main.ViewData[this.selectIndex[i]];
                }
                else
                {
                    log = this.main.ViewData[i];
                }
                
                if (this.data3.ContainsKey(log.ip))
                {
                    this.data3[log.ip] = log.LogData3;
                }
                else
                {
                    this.data3.Add(log.ip, log.LogData3);
                }

                if (this.data4.ContainsKey(log.ip))
                {
                    this.data4[log.ip] = log.LogData4;
                }
                else
                {
                    this.data4.Add(log.ip, log.LogData4);
                }

                if (this.data6.ContainsKey(log.ip))
                {
                    this.data6[log.ip] = log.LogData6;
                }
                else
                {
                    this.data6.Add(log.ip, log.LogData6);
                }

                // Addresses are added once, in order of first appearance, and ld_view visits them
                // in that order.
                if (!this.Call_Node.Contains(log.ip))
                {
                    this.Call_Node.AddLast(log.ip);
                }
            }
            // ld_view refreshes the blocks only after every record up to the row has been applied.
            this.ld_view();
        }
        /// <summary>
        /// For each address in Call_Node, decodes its stored packets into monitor_data and then
        /// sets now_status and now_data on that address's enabled blocks. The type-3 packet gives
        /// X, Y, M bits, timer, counter and S bits and words, PC counters and SD words at fixed
        /// offsets. Type 4 fills D words 0 to 399 and type 6 the D words after them. Changed blocks
        /// are pushed to their frmLD when auto_screen is on, and the selected frmLD is redrawn
        /// after each address.
        /// </summary>
        private void ld_view()
        {
            List<byte> byte3 = new List<byte>();
            List<byte> byte4 = new List<byte>();
            List<byte> byte6 = new List<byte>();
            foreach (string ip in this.Call_Node)
            {
                byte3 = new List<byte>();
                lock (this.data3)
                {
                    if (data3.ContainsKey(ip))
                    {
                        byte3.AddRange(this.data3[ip]);
                    }
                }
                if (byte3.Any())
                {
                    byte[] b = byte3.ToArray();
                    //X Y
                    int m = 0;
                    // X bits come from 104 bytes at offset 3 and Y bits from 104 bytes at offset
                    // 107, one bit per number. m counts numbers and the inner loop stops at each
                    // multiple of 100. With eight bits a byte, as comandChk assumes, each 13-byte
                    // group gives 100 numbers and the top four bits of its last byte are skipped.
                    for (int n = 0; n < 104; n++)
                    {
                        Byte temp_o = b[3 + n];
                        Byte temp_p = b[107 + n];
                        for (int k = 0; k < clsmonitordata.Byte_bit_count; k++)
                        {
                            if (((temp_o >> k) & 0x01) == 1)
                            {
                                monitor_data.X_data[m] = true;
                            }
                            else
                            {
                                monitor_data.X_data[m] = false;
                            }
                            if (((temp_p >> k) & 0x01) == 1)
                            {
                                monitor_data.Y_data[m] = true;
                            }
                            else
                            {
                                monitor_data.Y_data[m] = false;
                            }
                            m++;
                            if (m % 100 == 0 && m != 0)
                            {
                                break;
                            }
                        }
                        // M bits come from 75 bytes starting at offset 211, read in the same pass
                        // over n.
                        if (n < 75)
                        {
                            Byte temp_m = b[211 + n];
                            for (int l = 0; l < clsmonitordata.Byte_bit_count; l++)
                            {
                                if (((temp_m >> l) & 0x01) == 1)
                                {
                                    monitor_data.M_data[clsItemList.Byte_bit_count * n + l] = true;
                                }
                                else
                                {
                                    monitor_data.M_data[clsItemList.Byte_bit_count * n + l] = false;
                                }
                            }
                        }
                    }
                    //T
                    for (int j = 0; j < 64; j++)
                    {
                        if (((b[286 + (j / clsmonitordata.Byte_bit_count)] & (0x01 << (j % clsmonitordata.Byte_bit_count))) != 0x00))
                        {
                            monitor_data.Timer_EN[j] = true;
                        }
                        else
                        {
                            monitor_data.Timer_EN[j] = false;
                        }
                        monitor_data.Timer_data[j] = b[(294 + 2 * j)] + (b[(295 + 2 * j)] << 8);
                        if ((b[422 + (j / clsmonitordata.Byte_bit_count)] & (0x01 << (j % clsmonitordata.Byte_bit_count))) != 0x00)
                        {
                            monitor_data.Count_EN[j] = true;
                        }
                        else
                        {
                            monitor_data.Count_EN[j] = false;
                        }
                        monitor_data.Count_data[j] = b[430 + 2 * j] + (b[431 + 2 * j] << 8);
                        if ((b[826 + (j / clsmonitordata.Byte_bit_count)] & (0x01 << (j % clsmonitordata.Byte_bit_count))) != 0x00)
                        {
                            monitor_data.S_Data[j] = true;
                        }
                        else
                        {
                            monitor_data.S_Data[j] = false;
                        }
                    }
                    //PC
                    for (int j = 0; j < 32; j++)
                    {
                        if ((b[558 + (j / 8)] & (0x01 << (j % 8))) != 0x00)
                        {
                            monitor_data.PCount_EN[j] = true;
                        }
                        else
                        {
                            monitor_data.PCount_EN[j] = false;
                        }
                        monitor_data.PCount_data[j] = b[562 + 2 * j] + (b[563 + 2 * j] << 8);
                    }
                    //SD
                    for (int j = 0; j < 100; j++)
                    {
                        monitor_data.SD_Data[j] = b[626 + 2 * j] + (b[627 + 2 * j] << 8);
                    }
                    // Only a type-3 packet that is exactly 868 bytes long carries PC counters 32
                    // to 47, with enable bits at 834 and words from 836.
                    if (b.Length == 868)
                    {
                        for (int j = 0; j < 16; j++)
                        {
                            if ((b[834 + (j / 8)] & (0x01 << (j % 8))) != 0x00)
                            {
                                monitor_data.PCount_EN[(j + 32)] = true;
                            }
                            else
                            {
                                monitor_data.PCount_EN[(j + 32)] = false;
                            }
                            monitor_data.PCount_data[(j + 32)] = b[836 + 2 * j] + (b[837 + 2 * j] << 8);
                        }
                    }
                }

                // The first three bytes of the type-4 packet are removed, and the next 800 bytes
                // become D words 0 to 399, low byte first.
                lock (this.data4)
                {
                    byte4 = new List<byte>();
                    lock (this.data4)
                    {
                        if (data4.ContainsKey(ip))
                        {
                            byte4.AddRange(this.data4[ip]);
                            byte4.RemoveRange(0, 3);
                        }
                    }
                    if (byte4.Any())
                    {
                        for (int j = 0; j < 400; j++)
                        {
                            this.monitor_data.D_data[j] = byte4[2 * j] + (byte4[2 * j + 1] << 8);
                        }
                    }
                }

                // The first three bytes of the type-6 packet are removed, and each following byte
                // pair becomes a D word from index 400 upward. The count depends on the packet
                // length: 200 remaining bytes give D400 to D499.
                lock (this.data6)
                {
                    byte6 = new List<byte>();
                    lock (this.data6)
                    {
                        if (data6.ContainsKey(ip))
                        {
                            byte6.AddRange(this.data6[ip]);
                            byte6.RemoveRange(0, 3);
                        }
                    }
                    if (byte6.Any())
                    {
                        int j = 0;
                        for (int m = 0; m < byte6.Count(); m += 2)
                        {
                            this.monitor_data.D_data[400 + j] = byte6[m] + (byte6[(m + 1)] << 8);
                            j++;
                        }
                    }
                }

                // Addresses without a frmLD in enable_blocks_list are decoded but change no
                // blocks.
                if (this.enable_blocks_list.ContainsKey(ip))
                {
                    List<CBlock> blocklist = (List<CBlock>)this.enable_blocks_list[ip];

                    foreach (CBlock block in blocklist)
                    {
                        // Contacts and outputs show the device bit as it is. The label is matched
                        // with Contains in the order X, Y, M, D, PC, C, T, S, so the first letter
                        // found decides; PC is tested before C, and S excludes SD. For D,
                        // block.source picks the bit: a value of 5 with source 2 gives bit 1,
                        // true.
                        if (block.mode == clsItemList.Func.LD || block.mode == clsItemList.Func.LDP || block.mode == clsItemList.Func.OUT || block.mode == clsItemList.Func.SET)
                        {
                            if (block.label.Contains("X"))
                            {
                                if (monitor_data.X_data[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("Y"))
                            {
                                if (monitor_data.Y_data[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("M"))
                            {
                                if (monitor_data.M_data[block.address[0]])  
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("D"))
                            {
                                int Bit = block.source; 
                                if (((this.monitor_data.D_data[block.address[0]] >> Bit) & 0x01) == 1)
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("PC"))
                            {
                                if (monitor_data.PCount_EN[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("C"))
                            {
                                if (monitor_data.Count_EN[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("T"))
                            {
                                if (monitor_data.Timer_EN[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (!block.label.StartsWith("SD") && block.label.StartsWith("S"))
                            {
                                if (monitor_data.S_Data[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                        }
                        else if (block.mode == clsItemList.Func.LDI || block.mode == clsItemList.Func.LDF || block.mode == clsItemList.Func.RST)
                        {
                            if (block.label.Contains("X"))
                            {
                                if (!monitor_data.X_data[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("Y"))
                            {
                                if (!monitor_data.Y_data[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("M"))
                            {
                                if (!monitor_data.M_data[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("D"))
                            {
                                if (block.mode == clsItemList.Func.RST)
                                {
                                    if (monitor_data.D_data[block.address[0]] == 0)
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                }
                                else
                                {
                                    int Bit = block.source; 
                                    if (((this.monitor_data.D_data[block.address[0]] >> Bit) & 0x01) == 0)
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                }
                            }
                            else if (block.label.Contains("PC"))
                            {
                                if (!monitor_data.PCount_EN[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("C"))
                            {
                                if (!monitor_data.Count_EN[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (block.label.Contains("T"))
                            {
                                if (!monitor_data.Timer_EN[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                            else if (!block.label.StartsWith("SD") && block.label.StartsWith("S"))
                            {
                                if (!monitor_data.S_Data[block.address[0]])
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                        }
                        else if (block.mode == clsItemList.Func.FB)
                        {
                            try
                            {
                                if (block.length > 1)
                                {
                                    if (block.label.StartsWith("K") || block.label.StartsWith("H"))
                                    {
                                        block.now_data[0] = (ulong)block.address[0];
                                    }
                                    else
                                    {
                                        ulong temp = 0;
                                        for (int i = 0; i < block.length; i++)
                                        {
                                            uint temp2 = (uint)monitor_data.D_data[block.address[0] + i];
                                            temp <<= 16;
                                            temp |= temp2;
                                        }
                                        block.now_data[0] = temp;
                                    }
                                }
                                else
                                {
                                    if(block.label.StartsWith("K") || block.label.StartsWith("H"))
                                    {
                                        block.now_data[0] = (ulong)block.address[0];
                                    }
                                    else if (block.label.StartsWith("C"))
                                    {
                                        block.now_data[0] = (ulong)monitor_data.Count_data[block.address[0]];
                                    }
                                    else if (block.label.StartsWith("SD"))
                                    {
                                        block.now_data[0] = (ulong)monitor_data.SD_Data[block.address[0]];
                                    }
                                    else if (block.label.StartsWith("PC"))
                                    {
                                        block.now_data[0] = (ulong)monitor_data.PCount_data[block.address[0]];
                                    }
                                    else if (block.label.StartsWith("T"))
                                    {
                                        block.now_data[0] = (ulong)monitor_data.Timer_data[block.address[0]];
                                    }
                                    else
                                    {
                                        block.now_data[0] = (ulong)monitor_data.D_data[block.address[0]];
                                    }                                    
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (block.length > 1)
                                {
                                    if (block.label2.StartsWith("K") || block.label2.StartsWith("H"))
                                    {
                                        block.now_data[1] = (ulong)block.address[1];
                                    }
                                    else
                                    {
                                        ulong temp = 0;
                                        for (int i = 0; i < block.length; i++)
                                        {
                                            uint temp2 = (uint)monitor_data.D_data[block.address[1] + i];
                                            temp <<= 16;
                                            temp |= temp2;
                                        }
                                        block.now_data[1] = temp;
                                    }
                                }
                                else
                                {
                                    if (block.label2.StartsWith("K") || block.label2.StartsWith("H"))
                                    {
                                        block.now_data[1] = (ulong)block.address[1];
                                    }  
                                    else if (block.label2.StartsWith("SD"))
                                    {
                                        block.now_data[1] = (ulong)monitor_data.SD_Data[block.address[1]];
                                    }
                                    else if (block.label2.StartsWith("C"))
                                    {
                                        block.now_data[1] = (uint)monitor_data.Count_data[block.address[1]];
                                    }
                                    else if (block.label2.StartsWith("PC"))
                                    {
                                        block.now_data[1] = (uint)monitor_data.PCount_data[block.address[1]];
                                    }
                                    else if (block.label2.StartsWith("T"))
                                    {
                                        block.now_data[1] = (uint)monitor_data.Timer_data[block.address[1]];
                                    }
                                    else
                                    {
                                        block.now_data[1] = (ulong)monitor_data.D_data[block.address[1]];
                                    }                                    
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (block.length > 1)
                                {
                                    if (block.label3.StartsWith("K") || block.label3.StartsWith("H"))
                                    {
                                        block.now_data[2] = (uint)block.address[2];
                                    }
                                    else
                                    {
                                        ulong temp = 0;
                                        for (int i = 0; i < block.length; i++)
                                        {
                                            uint temp2 = (uint)monitor_data.D_data[block.address[2] + i];
                                            temp <<= 16;
                                            temp |= temp2;
                                        }
                                        block.now_data[2] = temp;
                                    }
                                }
                                else
                                {
                                    if (block.label3.StartsWith("K") || block.label3.StartsWith("H"))
                                    {
                                        block.now_data[2] = (uint)block.address[2];
                                    }
                                    else if (block.label3.StartsWith("SD"))
                                    {
                                        block.now_data[2] = (uint)monitor_data.SD_Data[block.address[2]];
                                    }
                                    else if (block.label3.StartsWith("C"))
                                    {
                                        block.now_data[2] = (uint)monitor_data.Count_data[block.address[2]];
                                    }
                                    else if (block.label3.StartsWith("PC"))
                                    {
                                        block.now_data[2] = (uint)monitor_data.PCount_data[block.address[2]];
                                    }
                                    else if (block.label3.StartsWith("T"))
                                    {
                                        block.now_data[2] = (uint)monitor_data.Timer_data[block.address[2]];
                                    }
                                    else
                                    {
                                        block.now_data[2] = (uint)monitor_data.D_data[block.address[2]];
                                    }                                    
                                }
                            }
                            catch
                            {
                            }
                            
                            // Comparisons use operands 0 and 1 as unsigned 64-bit numbers. Timer,
                            // counter and PCT commands use the enable bit of address 0, MOV shows
                            // false, and an unlisted command leaves the status unchanged.
                            switch (block.command_No)
                            {                                
                                case "EQ (=)":
                                    if (block.now_data[0] == block.now_data[1])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "GT (>)":
                                    if (block.now_data[0] > block.now_data[1])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "GE (>=)":
                                    if (block.now_data[0] >= block.now_data[1])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "LT (<)":
                                    if (block.now_data[0] < block.now_data[1])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "LE (<=)":
                                    if (block.now_data[0] <= block.now_data[1])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "NE (!=)":
                                    if (block.now_data[0] != block.now_data[1])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "TON":
                                case "TOF":
                                case "TP":
                                    if (monitor_data.Timer_EN[block.address[0]])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "CTU":
                                case "CTD":
                                    if (monitor_data.Count_EN[block.address[0]])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                case "MOV":
                                    block.now_status = false;
                                    break;
                                case "PCT":
                                    if (monitor_data.PCount_EN[block.address[0]])
                                    {
                                        block.now_status = true;
                                    }
                                    else
                                    {
                                        block.now_status = false;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (block.mode == clsItemList.Func.INC || block.mode == clsItemList.Func.DEC)
                        {
                            block.old_data[0] = block.now_data[0];
                            block.now_data[0] = (ulong)monitor_data.D_data[block.address[0]];
                            if (block.label.Contains("D"))
                            {
                                if (block.now_data[0] - block.old_data[0] == 1)
                                {
                                    block.now_status = true;
                                }
                                else
                                {
                                    block.now_status = false;
                                }
                            }
                        }
                        // A block counts as changed when its status or any of its three values
                        // differs from what was last pushed. The remembered values are then
                        // updated, so the next replay reports only new changes.
                        if (block.now_status != block.old_status || block.now_data[0] != block.old_data[0] || block.now_data[1] != block.old_data[1] || block.now_data[2] != block.old_data[2])
                        {
                            if (frmmonitor.auto_screen)
                            {
                                foreach (Form f in this.main.MdiChildren)
                                {
                                    if (f is frmLD && ((frmLD)f).ip_address == ip)
                                    {
                                        ((frmLD)f).ctrl_view(block);
                                        break;
                                    }
                                }
                            }
                            block.old_status = block.now_status;
                            block.old_data[0] = block.now_data[0];
                            block.old_data[1] = block.now_data[1];
                            block.old_data[2] = block.now_data[2];
                        }
                    }
                    // The frmLD chosen by the main form is redrawn once per address, after all of
                    // that address's blocks are set.
                    frmLD ld = this.main.Get_Select_Form();
                    if (ld != null)
                    {
                        ld.reDraw();
                    }
                }
            }
        }

        /// <summary>
        /// Prepares blocks for replay, but only when ViewData has records. For each frmLD, every
        /// block is marked online, and its enabled block list is stored under the window's
        /// ip_address, where a later window with the same address replaces an earlier one. Status
        /// and the first two data slots are zeroed so the next ld_view reports every block as
        /// changed.
        /// </summary>
        public void block_true()
        {
            if (this.main.ViewData.Count != 0)
            {
                foreach (Form f in this.main.MdiChildren)
                {
                    if (f is frmLD)
                    {
                        frmLD child = (frmLD)f;
                        List<CBlock> blocklist = new List<CBlock>();
                        blocklist = child.Get_Enable_Block();

                        foreach (clsLine temp in child.project)
                        {
                            foreach (CBlock block in temp.block_list)
                            {                                
                                block.online_flag = true;                                
                            }
                        }
                        if (this.enable_blocks_list.ContainsKey(child.ip_address))
                        {
                            this.enable_blocks_list[child.ip_address] = blocklist;
                        }
                        else
                        {
                            this.enable_blocks_list.Add(child.ip_address, blocklist);
                        }
                        foreach (CBlock block in blocklist)
                        {
                            block.now_status = false;
                            block.old_status = false;
                            block.now_data[0] = 0;
                            block.now_data[1] = 0;
                            block.old_data[0] = 0;
                            block.old_data[1] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks every block of every open frmLD offline. This runs at start and at close, while
        /// replay is not active.
        /// </summary>
        private void block_false()
        {
            foreach (Form f in this.main.MdiChildren)
            {
                if (f is frmLD)
                {
                    frmLD child = (frmLD)f;
                    
                    foreach (clsLine temp in child.project)
                    {
                        foreach (CBlock block in temp.block_list)
                        {                            
                            block.online_flag = false;                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the current batch and the rows, but main.ViewData keeps its records, so list_add
        /// or the filter can show them again.
        /// </summary>
        public void data_delete()
        {
            this.log_data.Clear();
            this.listView_log.Items.Clear();
        }

        /// <summary>
        /// Removes every search mark and paints rows White again, except the Aqua row, whose stored
        /// color is left as it is.
        /// </summary>
        private void backcolor_del()
        {
            this.search_list.Clear();
            for (int i = 0; i < this.listView_log.Items.Count; i++)
            {                
                if (! this.listView_log.Items[i].BackColor.Equals(Color.Aqua))
                {
                    this.listView_log.Items[i].BackColor = Color.White;
                }                
            }
        }

        /// <summary>
        /// Applies a search from frmlogsearch: device letter, number, wanted bit, address and
        /// highlight color; an empty letter clears all marks. First the old marks of this color are
        /// removed: rows in this color go White, and Plum rows, which hold two marks, fall back to
        /// the other color. Then rows whose record comes from that address and has the wanted
        /// type-3 bit get the color, or Plum when they already carry the other one. The Aqua row is
        /// tracked through select_linecolor.
        /// </summary>
        private void search_log_search(string arg1, int arg2, int arg3, string ip, Color arg5)
        {
            if ((arg1 == ""))
            {
                this.backcolor_del();
            }
            else
            {
                List<int> deleteKey = new List<int>();
                foreach (var node in this.search_list)
                {
                    if (node.Value.Equals(arg5))
                    {
                        deleteKey.Add(node.Key);
                    }
                }
                foreach (var key in deleteKey)
                {
                    this.search_list.Remove(key);
                }
                int not_num = 0;
                int not_bit = 0;
                this.comandChk(arg1, arg2, out not_num, out not_bit);
                List<clslogdata> selectData;
                // The records are lined up with the rows, through selectIndex when filtered, so
                // position m is both the row and its record.
                if (this.selectIndex.Any())
                {
                    selectData = new List<clslogdata>();
                    foreach (int x in this.selectIndex)
                    {
                        selectData.Add(this.main.ViewData[x]);
                    }
                }
                else
                {
                    selectData = new List<clslogdata>(this.main.ViewData);
                }
                int m = 0;
                foreach (clslogdata n  in selectData)
                {
                    if (this.listView_log.Items[m].BackColor == arg5)
                    {
                        this.listView_log.Items[m].BackColor = Color.White;
                    }

                    else
                    {

                        Color temp = this.listView_log.Items[m].BackColor;
                        // Plum marks a row hit by both search colors. Removing one color leaves
                        // the other: with a Yellow search, Plum becomes Lime, otherwise it becomes
                        // Yellow.
                        if (temp.Equals(Color.Plum))
                        {
                            if (arg5.Equals(Color.Yellow))
                            {
                                this.listView_log.Items[m].BackColor = Color.Lime;
                            }
                            else
                            {
                                this.listView_log.Items[m].BackColor = Color.Yellow;
                            }
                            
                        }
                        else
                        {
                            Color checkColor = this.listView_log.Items[m].BackColor;
                            if (checkColor.Equals(Color.Aqua))
                            {
                                if (this.select_linecolor.Equals(Color.Plum))
                                {
                                    if (arg5.Equals(Color.Yellow))
                                    {
                                        this.select_linecolor = Color.Lime;
                                    }
                                    else
                                    {
                                        this.select_linecolor = Color.Yellow;
                                    }
                                }
                            }
                        }
                        
                    }
                    // A record matches when it comes from the chosen address and the type-3 bit
                    // from comandChk equals the wanted value.
                    if ((((n.ip == ip) && ((n.LogData3[not_num] >> not_bit) & 0x01) == arg3)))
                    {
                        Color temp = this.listView_log.Items[m].BackColor;
                        // A row that already has a different search color becomes Plum. For
                        // example, a Yellow hit that the Lime search also matches turns Plum.
                        if (!temp.Equals(arg5) && ! temp.Equals(Color.White))
                        {
                            Color temp2 = this.listView_log.Items[m].BackColor;
                            if (temp2.Equals(Color.Aqua))
                            {
                                if (this.select_linecolor.Equals(Color.White) || this.select_linecolor.Equals(arg5))
                                {
                                    this.select_linecolor = arg5;
                                    this.searchListAdd(m, arg5);   
                                }
                                else
                                {
                                    this.select_linecolor = Color.Plum;
                                    this.searchListAdd(m, Color.Plum);
                                }
                            }
                            else
                            {
                                this.listView_log.Items[m].BackColor = Color.Plum;
                                this.searchListAdd(m, Color.Plum);
                            }
                        }
                        else
                        {
                            // A row with no mark, or one already in this color, gets the color
                            // directly. On the Aqua row the color is stored in select_linecolor
                            // instead, so it shows once the selection moves.
                            if (this.listView_log.Items[m].BackColor.Equals(Color.Aqua))
                            {
                                this.select_linecolor = arg5;
                            }
                            else
                            {
                                this.listView_log.Items[m].BackColor = arg5;
                            }
                            this.searchListAdd(m, arg5);                           
                        }                        
                    }
                    m++;
                }
            }
        }

        /// <summary>
        /// Adds the row's color or replaces the one already stored.
        /// </summary>
        private void searchListAdd(int _key, Color _color)
        {
            if (this.search_list.ContainsKey(_key))
            {
                this.search_list[_key] = _color;
            }
            else
            {
                this.search_list.Add(_key, _color);
            }
        }
            
        /// <summary>
        /// Edits the comment of the focused row. If CommentValue differs after the dialog closes,
        /// the row is rebuilt with the new text, the record in ViewData is updated (through
        /// selectIndex when filtered), and saveFlag is set so log_save will run. The rebuilt row
        /// gets a new item, so it is painted Aqua again to stay marked as selected.
        /// </summary>
        private void listView_log_DoubleClick(object sender, EventArgs e)
        {
            int index = 0;
            ListView view = (ListView)sender;
            index = view.FocusedItem.Index;
           
            string temp = this.listView_log.Items[index].SubItems[2].Text;
            CommentValue = temp;
            frmcomment comment = new frmcomment(temp);
            comment.ShowDialog();
            if (!temp.Equals(CommentValue))
            {
                this.saveFlag = true;
                string s1 = this.listView_log.Items[index].SubItems[0].Text;
                string s2 = this.listView_log.Items[index].SubItems[1].Text;

                listView_log.Items[index] = new ListViewItem(new string[] { s1, s2, CommentValue });
                if (this.selectIndex.Any())
                {
                    this.main.ViewData[this.selectIndex[index]].comment = CommentValue;
                }
                else
                {
                    this.main.ViewData[index].comment = CommentValue;
                }
                this.listView_log.Items[index].BackColor = Color.Aqua;

            }        
        }

        /// <summary>
        /// Maps a device letter and number to the byte and bit of the type-3 packet that hold it.
        /// The base offsets must match the ones ld_view decodes: X at 3, Y at 107, M at 211, T
        /// enable at 286, C enable at 422, and anything else at the PC enable bits at 558. X and Y
        /// come in blocks of 100 numbers, 13 bytes each, eight numbers a byte: X with value 110
        /// gives byte 3 + 13 + 10 / 8 = 17 and bit 10 % 8 = 2. Any command not listed falls
        /// through to the PC offsets.
        /// </summary>
        private void comandChk(string _command, int _value, out int _byte, out int _bit)
        {
            if (_command.Equals("X"))
            {
                _byte = 3 + _value / 100 * 13 + _value % 100 / 8;
                _bit = _value % 100 % 8;
            }
            else if (_command.Equals("Y"))
            {
                // For example, Y with value 205 gives byte 107 + 26 + 0 = 133 and bit 5.
                _byte = 107 + _value / 100 * 13 + _value % 100 / 8;
                _bit = _value % 100 % 8;
            }
            else if (_command.Equals("M"))
            {
                // M, T and C have no grouping, eight numbers a byte: M with value 20 gives byte
                // 213 and bit 4.
                _byte = 211 + _value / 8;
                _bit = _value % 8;
            }
            else if (_command.Equals("T"))
            {
                _byte = 286 + _value / 8;
                _bit = _value % 8;
            }
            else if (_command.Equals("C"))
            {
                _byte = 422 + _value / 8;
                _bit = _value % 8;
            }
            else
            {
                // For example, value 10 here gives byte 559 and bit 2.
                _byte = 558 + _value / 8;
                _bit = _value % 8;
            }
        }

        /// <summary>
        /// Entry 0 is a fixed resource text that button_select treats as no filter; the entries
        /// after it are the monitored addresses. Selecting 0 at the end means a refill never leaves
        /// a stale address chosen.
        /// </summary>
        public void ComboBoxItemAdd()
        {
            this.comboBox_iplist.Items.Clear();
            this.comboBox_iplist.Items.Add(Resources.frmmonitor_2423);
            foreach (string ip in frmmonitor.iplistdata.Keys)
            {
                this.comboBox_iplist.Items.Add(ip);
            }
            this.comboBox_iplist.SelectedIndex = 0;
        }
    }    
}
