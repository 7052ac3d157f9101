/*
 * Shows the stored error records of one or more devices, identified by IP address, as a tree with
 * one node per address and a list with one row per decoded record entry. On load, a
 * BackgroundWorker pings every address in parallel and reads a 36-byte record from each reachable
 * device through clstcp_com. It stores the bytes, or null, in the history dictionary and reports
 * each result to the UI thread, which colors that node and advances the progress bar. Once loading
 * ends, the starting address is displayed from the cache, and only then is AfterSelect hooked.
 * Refresh, reload and Clear act live on select_ip and overwrite its cache entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using LDProgrammer.Properties;

namespace LDProgrammer
{
    public partial class frmErrorHistroy : Form
    {
        /// <summary>
        /// Holds the address that the list shows and that Refresh, reload and Clear act on. The
        /// constructor sets it, and each tree selection replaces it with the node text.
        /// RunWorkerCompleted looks it up as a node key, so it must be one of the addresses in
        /// ib_list.
        /// </summary>
        string select_ip;

        /// <summary>
        /// Lists the addresses the background load queries. Each one also names a tree node and a
        /// history key, and their count sets the progress bar range.
        /// </summary>
        string[] ib_list;

        /// <summary>
        /// Holds the record most recently read or displayed. Read_Error_History, the node handler
        /// and Create_History_Data write it. The background worker keeps each record in a local
        /// instead, so its threads don't write here.
        /// </summary>
        byte[] Error_Data;

        /// <summary>
        /// Builds the form for a single device: the address list holds only that address, and its
        /// node starts gray, the color it keeps if no record can be read.
        /// </summary>
        public frmErrorHistroy(string _ip)
        {
            InitializeComponent();
            select_ip = _ip;
            ib_list = new string[] { _ip };
            this.treeView1.Nodes.Add(_ip, _ip);
            this.treeView1.Nodes[_ip].ForeColor = Color.Gray;
        }

        /// <summary>
        /// Builds the form for several devices, with one gray node per address keyed by the address
        /// text; ip picks the node that is selected and shown once loading ends. Each address must
        /// appear only once, because Add_History uses Dictionary.Add, which throws on a repeated
        /// key and so ends the load with an error message.
        /// </summary>
        public frmErrorHistroy(string ip, string[] ibs)
        {
            select_ip = ip;
            ib_list = ibs;
            InitializeComponent();
            TreeNode tn;

            foreach (var s in ibs)
            {
                tn = new TreeNode(s);
                tn.ForeColor = Color.Gray;

                this.treeView1.Nodes.Add(s, s);
                this.treeView1.Nodes[s].ForeColor = Color.Gray;

            }
        }

        /// <summary>
        /// Disables the buttons while the worker runs, so Refresh, Clear and Close can't act before
        /// history is filled; RunWorkerCompleted enables them again.
        /// </summary>
        private void frmErrorHistroy_Load(object sender, EventArgs e)
        {
            button_clear.Enabled = false;
            button1.Enabled = false;
            button_Refresh.Enabled = false;

            // ProgressChanged adds 100 for each finished address, so three addresses give a
            // Maximum of 300 and a full bar after the third report.
            progressBar1.Maximum = ib_list.Count() * 100;

            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Carries one address and its record from a worker thread to ProgressChanged through the
        /// UserState of ReportProgress. The record is null when the device was unreachable or the
        /// read failed.
        /// </summary>
        class error_history_result
        {
            public string ip = "";

            public byte[] ErrorData;

            public error_history_result(string _ip, byte[] _data)
            {
                ip = _ip;
                ErrorData = _data;
            }
        }

        /// <summary>
        /// Caches the record for each address. A null value means the ping failed, or the read
        /// threw or returned nothing. The node handler reads only from here, so a node can be
        /// displayed only after its address has been stored.
        /// </summary>
        Dictionary<string, byte[]> history = new Dictionary<string, byte[]>();

        /// <summary>
        /// Serves only as the monitor for history, because parallel workers call Add_History at the
        /// same time and Dictionary does not support concurrent writes.
        /// </summary>
        object lock_history = true;

        /// <summary>
        /// Uses Dictionary.Add, so an address that is already present throws ArgumentException;
        /// Read_Error_History instead overwrites its entry through the indexer.
        /// </summary>
        private void Add_History(string ip, byte[] value)
        {
            lock (lock_history)
            {
                history.Add(ip, value);
            }
        }

        /// <summary>
        /// Pings each address with at most 15 concurrent tasks, reads the record from each
        /// reachable device and stores the bytes, or null, per address through Add_History.
        /// </summary>
        private void Create_History_Data(string[] iblist)
        {

            ParallelOptions po = new ParallelOptions();

            // 스레드 수 조정(15개의 스레드로 수행)
            po.MaxDegreeOfParallelism = 15;

            Parallel.ForEach(iblist, po, ib =>
            {
                
                if (Monitorclass.ping_once(ib))
                {
                    this.listView1.BeginUpdate();

                    this.listView1.Items.Clear();

                    using (clstcp_com cs = new clstcp_com(ib))
                    {
                        try
                        {
                            cs.Connect();

                            Error_Data = cs.Read_Error_History();
                        }
                        finally
                        {
                            cs.Closed();
                        }
                    }

                    if (Error_Data != null)
                    {
                        Add_History(ib, Error_Data);
                    }
                    else
                    {

                        Add_History(ib, null);
                    }
                }
                else
                {
                    Add_History(ib, null);
                }    
            });


            this.Invoke(new Action(delegate ()
            {

                return;
            }));
        }

        /// <summary>
        /// Reads the selected device's record live, caches it, recolors its node and fills the list
        /// with one row per entry. It returns false when the ping fails, the connect or read
        /// throws, or no data arrives, and true otherwise. Every path that calls BeginUpdate
        /// reaches EndUpdate before returning.
        /// </summary>
        private bool Read_Error_History()
        {
            // A failed ping returns false before BeginUpdate, leaving the list and the node color
            // as they were.
            if (Monitorclass.ping(select_ip))
            {
                this.listView1.BeginUpdate();

                // The rows are cleared before the read, so any failure after this point leaves the
                // list empty.
                this.listView1.Items.Clear();

                using (clstcp_com cs = new clstcp_com(select_ip))
                {
                    try
                    {
                        cs.Connect();

                        Error_Data = cs.Read_Error_History();
                    }
                    catch (Exception)
                    {
                        // Balances the earlier BeginUpdate so the list repaints; Closed still runs
                        // in the finally block.
                        this.listView1.EndUpdate();

                        return false;
                    }
                    finally
                    {
                        cs.Closed();
                    }
                }

                if (Error_Data != null)
                {
                    // The indexer overwrites the entry stored during the load, so later node
                    // clicks show this fresher record.
                    history[select_ip] = Error_Data;

                    bool b_error = false;

                    // A record is 36 bytes: 4 leading bytes that are skipped, then 16 two-byte
                    // entries. A record of any other length leaves b_error false, so the node
                    // turns blue and no rows are added below.
                    int rcv_len = 36;
                    if (Error_Data.Length == rcv_len)
                    {
                        for (int i = 4; i < rcv_len; i += 2)
                        {
#pragma warning disable CS0219 // A variável 'Err_type' é atribuída, mas seu valor nunca é usado
                            int Err_type = (Error_Data[i + 1]);
#pragma warning restore CS0219 // A variável 'Err_type' é atribuída, mas seu valor nunca é usado
                            // Builds the 14-bit code from the low 6 bits of the high byte times
                            // 256 plus the low byte, leaving out the two type bits. The first
                            // entry with a non-zero code marks the node red; an entry whose only
                            // set bits are type bits does not count.
                            int Err_code = (Error_Data[i + 1] & 0x3f) * 256 + Error_Data[i];

                            if (Err_code != 0)
                            {
                                b_error = true;
                                break;
                            }
                        }
                    }

                    if (b_error)
                    {
                        this.treeView1.Nodes[select_ip].ForeColor = Color.Red;
                    }
                    else
                    {
                        this.treeView1.Nodes[select_ip].ForeColor = Color.Blue;

                    }

                }
                else
                {
                    // A null record returns the node to gray, the same color as a device that
                    // could not be reached.
                    this.treeView1.Nodes[select_ip].ForeColor = Color.Gray;

                    this.listView1.EndUpdate();

                    return false;
                }


                int rcv_len2 = 36;
                if (Error_Data.Length == rcv_len2)
                {
                    int s_pos2 = 4;

                    for (int i = s_pos2; i < rcv_len2; i += 2)
                    {
                        string motname = "-";
                        string errorname = "";

                        // The top two bits of the high byte choose the source: 1 and 2 are motors
                        // A and B, 3 is the controller board, and 0 normally gives no source, so
                        // the row shows a dash and empty text.
                        int Err_type = (Error_Data[i + 1] & 0xc0) >> 6;
                        // For the bytes 0x05, 0x41, the type is 1 (motor A) and the code is 0x01 *
                        // 256 + 5 = 261 = 0x105, which sets bits 0, 2 and 8.
                        int Err_code = (Error_Data[i + 1] & 0x3f) * 256 + Error_Data[i];

                        // A type-0 entry whose high byte is exactly 0x20 is treated as motor C;
                        // its code then holds 0x2000 plus the low byte.
                        if (Err_type == 0)
                        {
                            if(Error_Data[i+1] == 0x20)
                                Err_type = 4;
                        }


                        switch (Err_type)
                        {
                            case 1:
                            case 2:
                            case 4://motor >> error

                                if (Err_type == 1)
                                    motname = Properties.Resources.ErrorHistroy_MotorA;
                                else if (Err_type == 2)
                                    motname = Properties.Resources.ErrorHistroy_MotorB;
                                else if (Err_type == 4)
                                {
                                    motname = Properties.Resources.ErrorHistroy_MotorC;
                                    // Clears bit 13, the 0x20 marker, so the bytes 0x00, 0x20
                                    // decode to code 0 (released) and 0x03, 0x20 decode to 3 (low
                                    // voltage and back-EMF).
                                    Err_code = Err_code & 0b0001111111111111;
                                }

                                // The code has at most 14 bits, so k from 0 to 13 covers all of
                                // them. Each set bit from 0 to 10 appends its text, separated by a
                                // comma, and bits 11 to 13 add nothing. For example, 0x105 gives
                                // the low-voltage, motor-thermal and first soft-error texts. A
                                // zero code gives the release text on the first pass.
                                for (int k = 0; k < 14; k++)
                                {
                                    if (Err_code == 0)
                                    {
                                        errorname = Properties.Resources.ErrorHistroy_ErrorRelease;
                                        break;
                                    }

                                    if ((Err_code & (1 << k)) != 0)
                                    {
                                        switch (k)
                                        {
                                            case 0:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_LowVoltage;

                                                break;

                                            case 1:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_BackEMFErrorMotorportcurrentlimit;

                                                break;

                                            case 2:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_M_Thermal;

                                                break;

                                            case 3:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_PCB_Thermal;
                                                break;

                                            case 4:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_Lock;
                                                break;

                                            case 5:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_Disconnect;
                                                break;

                                            case 6:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_MotorPowerOFF;
                                                break;

                                            case 7:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_JAM;
                                                break;

                                            case 8:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_SoftError1;
                                                break;

                                            case 9:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_SoftError2;
                                                break;

                                            case 10:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_OutputStop;
                                                break;

                                            default:
                                                break;


                                        }
                                    }
                                }


                                break;

                            case 3:
                                // The board name follows the global firmware type, not anything in
                                // this entry, so every address is labeled the same way.
                                if (Program.App.share.IB_Type == FirmwareType.NXP)
                                {
                                    motname = "NXP";
                                }
                                else
                                {
                                    motname = "Rin32";
                                };

                                if (Err_code == 0)
                                {
                                    errorname = Properties.Resources.ErrorHistroy_ErrorRelease;
                                }
                                else
                                {
                                    // Only the low 4 bits choose the text, so a non-zero code such
                                    // as 0x10 reads as a flush error. Values 5 to 15 leave
                                    // errorname empty, and the row shows only the board name.
                                    switch (Err_code & 15)
                                    {
                                        case 0:
                                            errorname = "Flush Error";
                                            break;
                                        case 1:
                                            errorname = "SDRAM Error";
                                            break;
                                        case 2:
                                            errorname = "FPGA Error";
                                            break;
                                        case 3:
                                            errorname = "PHY(1) Error";
                                            break;
                                        case 4:
                                            errorname = "PHY(2) Error";
                                            break;

                                    }
                                }


                                break;

                        }

                        // Rows are numbered from 1 in record order, and only the first row gets
                        // the ErrorHistroy_New suffix. A 36-byte record always yields 16 rows.
                        if (listView1.Items.Count == 0)
                        {
                            listView1.Items.Add(new ListViewItem(new string[] { (listView1.Items.Count + 1).ToString() + Properties.Resources.ErrorHistroy_New, motname, errorname }));
                        }
                        else
                        {
                            listView1.Items.Add(new ListViewItem(new string[] { (listView1.Items.Count + 1).ToString(), motname, errorname }));
                        }
                    }
                }

                // Ends the BeginUpdate from above, so the rebuilt list draws once.
                this.listView1.EndUpdate();

            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the form; this button stays disabled until the background load completes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Read_Error_History();
        }

        /// <summary>
        /// Re-reads only the selected address; the other nodes keep their cached colors and
        /// records.
        /// </summary>
        private void button_Refresh_Click(object sender, EventArgs e)
        {
            Read_Error_History();
        }
        /// <summary>
        /// Clears the stored errors on the selected device and then re-reads it, so the list and
        /// node show the cleared record. A failed ping does nothing and shows no message. An
        /// exception from Connect or Clear_Error_History leaves through the click handler after
        /// Closed has run.
        /// </summary>
        private void Clear_Err_History()
        {
            if (Monitorclass.ping(select_ip))
            {
                bool ret = false;

                using (clstcp_com cs = new clstcp_com(select_ip))
                {
                    try
                    {
                        cs.Connect();

                        ret = cs.Clear_Error_History();
                    }
                    finally
                    {
                        cs.Closed();
                    }
                }

                if (ret)
                {
                    Read_Error_History();
                }
                else
                {
                    MessageBox.Show(Properties.Resources.frmErrorHistroy_503, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            // Only Yes goes on to clear; No leaves the device untouched.
            if (DialogResult.Yes == MessageBox.Show(Properties.Resources.frmErrorHistroy_511, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {
                Clear_Err_History();
            }
        }

        /// <summary>
        /// Shows the selected node's cached record without contacting the device. It reads
        /// SelectedNode rather than e, because AfterSelect passes null. The history lookup throws
        /// KeyNotFoundException for an address not yet stored, which is why AfterSelect is hooked
        /// only after the load completes.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            select_ip = this.treeView1.SelectedNode.Text;

            label2.Text = this.treeView1.SelectedNode.Text;

            // A null entry leaves the list empty after the Clear below.
            Error_Data = history[select_ip];


            this.listView1.SuspendLayout();

            this.listView1.Items.Clear();

            if (Error_Data != null)
            {
                int rcv_len = 36;
                if (Error_Data.Length == rcv_len)
                {
                    int s_pos2 = 4;

                    for (int i = s_pos2; i < rcv_len; i += 2)
                    {

                        string motname = "-";
                        string errorname = "";

                        // Decodes the same way as Read_Error_History: the same type and code
                        // split, the 0x20 motor-C rule, the bit texts and the board texts. The
                        // only difference is that motor C gets a literal name instead of a
                        // resource string.
                        int Err_type = (Error_Data[i + 1] & 0xc0) >> 6;
                        int Err_code = (Error_Data[i + 1] & 0x3f) * 256 + Error_Data[i];

                        if (Err_type == 0)
                        {
                            if (Error_Data[i + 1] == 0x20)
                                Err_type = 4;
                        }

                        switch (Err_type)
                        {

                            case 1:
                            case 2:
                            case 4:
                                if (Err_type == 1)
                                    motname = Properties.Resources.ErrorHistroy_MotorA;
                                else if (Err_type == 2)
                                    motname = Properties.Resources.ErrorHistroy_MotorB;
                                else if (Err_type == 4)
                                {
                                    motname = "Motor C";
                                    Err_code = Err_code & 0b0001111111111111;
                                }

                                for (int k = 0; k < 14; k++)
                                {
                                    if (Err_code == 0)
                                    {
                                        errorname = Properties.Resources.ErrorHistroy_ErrorRelease;
                                        break;
                                    }

                                    if ((Err_code & (1 << k)) != 0)
                                    {
                                        switch (k)
                                        {
                                            case 0:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_LowVoltage;
                                                break;

                                            case 1:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_BackEMFErrorMotorportcurrentlimit;
                                                break;

                                            case 2:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_M_Thermal;
                                                break;

                                            case 3:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_PCB_Thermal;
                                                break;

                                            case 4:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_Lock;
                                                break;

                                            case 5:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_Disconnect;
                                                break;

                                            case 6:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_MotorPowerOFF;
                                                break;

                                            case 7:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_JAM;
                                                break;

                                            case 8:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_SoftError1;
                                                break;

                                            case 9:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_SoftError2;
                                                break;

                                            case 10:
                                                if (errorname != "")
                                                { errorname += " , "; }
                                                errorname += Properties.Resources.ErrorHistroy_OutputStop;
                                                break;

                                            default:
                                                break;


                                        }

                                    }
                                }

                                break;

                            case 3:
                                if (Program.App.share.IB_Type == FirmwareType.NXP)
                                {
                                    motname = "NXP";
                                }
                                else
                                {
                                    motname = "Rin32";
                                };

                                if (Err_code == 0)
                                {
                                    errorname = Properties.Resources.ErrorHistroy_ErrorRelease;
                                }
                                else
                                {
                                    switch (Err_code & 15)
                                    {
                                        case 0:
                                            errorname = "Flush Error";
                                            break;
                                        case 1:
                                            errorname = "SDRAM Error";
                                            break;
                                        case 2:
                                            errorname = "FPGA Error";
                                            break;
                                        case 3:
                                            errorname = "PHY(1) Error";
                                            break;
                                        case 4:
                                            errorname = "PHY(2) Error";
                                            break;

                                    }
                                }


                                break;

                        }

                        // Row numbering and the New suffix on the first row match
                        // Read_Error_History. The node color is not changed here; only the load
                        // and Read_Error_History set it.
                        if (listView1.Items.Count == 0)
                        {
                            listView1.Items.Add(new ListViewItem(new string[] { (listView1.Items.Count + 1).ToString() + Properties.Resources.ErrorHistroy_New, motname, errorname }));
                        }
                        else
                        {
                            listView1.Items.Add(new ListViewItem(new string[] { (listView1.Items.Count + 1).ToString(), motname, errorname }));
                        }
                    }
                }
            }

            this.listView1.ResumeLayout();
        }

        /// <summary>
        /// Runs on a pool thread with up to 15 addresses in flight. Each iteration keeps its record
        /// in a local, so threads never share a buffer, and a failed connect or read is caught and
        /// stored as null. An exception outside that try, such as one from ping_once, ends
        /// Parallel.ForEach with an AggregateException that reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ParallelOptions po = new ParallelOptions();

            // 스레드 수 조정(15개의 스레드로 수행)
            po.MaxDegreeOfParallelism = 15;

            Parallel.ForEach(ib_list, po, ib =>
            {
               byte[] data = null;

                if (Monitorclass.ping_once(ib))
                {

                    using (clstcp_com cs = new clstcp_com(ib))
                    {
                        try
                        {
                            cs.Connect();

                            data = cs.Read_Error_History();
                        }
                        catch (Exception)
                        {
                            data = null;
                        }
                        finally
                        {
                            cs.Closed();
                        }
                    }

                }

                // Every address is stored whether or not it was reachable, so each node has a
                // history entry once the loop ends.
                Add_History(ib, data);

                // The percentage argument is ignored. ProgressChanged runs on the UI thread and
                // advances the bar by a fixed 100 for each address.
                backgroundWorker1.ReportProgress(0, new error_history_result(ib, data));


            });
        }

        /// <summary>
        /// Runs on the UI thread once per address. A null record leaves the node gray from the
        /// constructor. Otherwise, an entry with a non-zero 14-bit code turns it red, and a clean
        /// record or one that isn't 36 bytes turns it blue.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value += 100;

            error_history_result result = (error_history_result)e.UserState;

            if (result.ErrorData != null)
            {
                bool b_error = false;

                int rcv_len = 36;
                if (result.ErrorData.Length == rcv_len)
                {
                    for (int i = 4; i < rcv_len; i += 2)
                    {
#pragma warning disable CS0219 // A variável 'Err_type' é atribuída, mas seu valor nunca é usado
                        int Err_type = (result.ErrorData[i + 1]);
#pragma warning restore CS0219 // A variável 'Err_type' é atribuída, mas seu valor nunca é usado
                        int Err_code = (result.ErrorData[i + 1] & 0x3f) * 256 + result.ErrorData[i];

                        if (Err_code != 0)
                        {
                            b_error = true;
                            break;
                        }
                    }
                }

                if (b_error)
                {
                    this.treeView1.Nodes[result.ip].ForeColor = Color.Red;
                }
                else
                {
                    this.treeView1.Nodes[result.ip].ForeColor = Color.Blue;

                }

            }
        }

        /// <summary>
        /// Enables the buttons and resets the bar whether or not the load failed. On error, it
        /// shows the message and returns before AfterSelect is hooked, so selecting a node then
        /// shows nothing.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            button_clear.Enabled = true;
            button1.Enabled = true;
            button_Refresh.Enabled = true;
            progressBar1.Value = 0;

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Setting SelectedNode while AfterSelect is still unhooked avoids a second decode, and
            // the direct call below does the display. If select_ip has no node, SelectedNode
            // becomes null and the handler throws on SelectedNode.Text.
            treeView1.SelectedNode = treeView1.Nodes[select_ip];
            treeView1_NodeMouseClick(null, new TreeNodeMouseClickEventArgs(this.treeView1.SelectedNode, MouseButtons.Left, 0, 0, 0));

            // Hooked only now, after every address is in history, so a selection can't look up a
            // missing key; Load starts the worker once per form, so this is added once.
            treeView1.AfterSelect += treeView1_AfterSelect;

        }

        /// <summary>
        /// Passes null event arguments; the handler works from SelectedNode alone.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeView1_NodeMouseClick(sender, null);
        }
    }
}
