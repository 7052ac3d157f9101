using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// The LD Recorder's main window (MDI): the ladder's view (frmLD) for the unit that runs it, and
    /// frmmonitor, which records the unit's monitor data and replays it in the view.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>The PC address the unit sends its monitor data to.</summary>
        public static string PC_IPaddress = "";
        /// <summary>Folder that holds the recordings; file_path is the recording's folder in it ("" = not chosen yet).</summary>
        public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LD Recorder");
        public static string file_path = "";
        /// <summary>The recorded ladders by name (their logic_path is the .lpg2).</summary>
        public static SortedList<string, clsLDData> ld_list = new SortedList<string, clsLDData>();
        /// <summary>The moments listed by frmmonitor.</summary>
        public List<clslogdata> ViewData = new List<clslogdata>();

        clsshare share = new clsshare();
        frmmonitor monitor;
        readonly string logic_file, ip_address;

        public Form1(string _logic_file, string _ip_address, string _pc_address)
        {
            InitializeComponent();
            logic_file = _logic_file;
            ip_address = _ip_address;
            PC_IPaddress = _pc_address;
        }

        /// <summary>
        /// Loads the ladder, opens its view for the unit, registers the unit and shows frmmonitor.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            clsLDData data;
            using (FileStream fs = new FileStream(logic_file, FileMode.Open))
            {
                data = (clsLDData)new BinaryFormatter { Binder = new clsTypeBinder() }.Deserialize(fs);
            }
            data.logic_path = logic_file;
            ld_list[data.Name] = data;
            share.ld_list[data.Name] = data;

            frmLD form = new frmLD(data, share);
            if (data.Logic_param != null)
            {
                foreach (lien_parmeter p in data.Logic_param)
                {
                    form.Add_Line(p);
                }
            }
            form.Copy_Parameter(null);
            form.ip_address = ip_address;
            form.MdiParent = this;
            form.Show();
            form.WindowState = FormWindowState.Maximized;
            form.FB_Reflesh();

            frmmonitor.iplistdata[ip_address] = new Dictionary<byte, byte[]>();
            monitor = new frmmonitor(this);
            monitor.TopLevel = false;
            monitor.Dock = DockStyle.Right;
            Controls.Add(monitor);
            monitor.Show();
        }

        /// <summary>Closing while recording ends the unit's stream (frmmonitor's FormClosing).</summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (monitor != null)
            {
                monitor.Close();
            }
        }

        /// <summary>The ladder view in front.</summary>
        public frmLD Get_Select_Form()
        {
            return ActiveMdiChild as frmLD ?? MdiChildren.OfType<frmLD>().FirstOrDefault();
        }
    }
}
