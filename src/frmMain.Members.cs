using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmMain : Form
    {
        #region メンバ変数
        /// <summary>Open project; ladders are kept in ld_list.</summary>
        public clsshare share = new clsshare();
        /// <summary>Project folder; "" when no project is open.</summary>
        public static string FilePass = "";
        /// <summary>Project file name (xxx.prj2).</summary>
        public static string Project_Name = "";
        public static bool online_flag = false;
        /// <summary>Device comments shown under the ladder cells.</summary>
        public static bool comment_flag = false;
        /// <summary>Height of the comment row: 30 when shown, 0 when hidden.</summary>
        public static int comment_Hight = 0;
        public static bool hex_flag = false;
        /// <summary>Zoom factor of the ladder editor.</summary>
        public static double 倍率 = 1.0;
        public const float FontSize_Main = 9F;
        /// <summary>Ping timeout in ms.</summary>
        public static int PingTimeout = 1000;
        public static bool Shift_flag = false;
        public static bool Control_flag = false;
        /// <summary>Units shown: true feet, false metres.</summary>
        public static bool unit_type = false;
        private static string pc_address_string = "";
        /// <summary>Ladders whose editors are being loaded in the background.</summary>
        private List<string> loadingLDList = new List<string>();
        private string tree_select_Name = "";
        /// <summary>Network address of the network node last right-clicked in the tree.</summary>
        private string tree_select_network = "";
        #endregion

        /// <summary>Fills the command tables once, before any ladder code runs.</summary>
        static frmMain()
        {
            clsItemList.clsItem_Init();
        }

        public frmMain()
        {
            InitializeComponent();
            for (int i = 0; i < 8; i++)
            {
                imageList_tree.Images.Add(new Bitmap(16, 16));
            }
            panel1.MouseWheel += new MouseEventHandler(panel1_MouseWheel);
            japaneseToolStripMenuItem.Checked = Program.language == LANGUAGE.ja;
            englishToolStripMenuItem.Checked = Program.language == LANGUAGE.en;
            japaneseToolStripMenuItem.CheckedChanged += japanseToolStripMenuItem_CheckedChanged;
            englishToolStripMenuItem.CheckedChanged += englishToolStripMenuItem_CheckedChanged;
        }

        /// <summary>PC network address chosen in the toolbar.</summary>
        public IPAddress PC_Address
        {
            get { IPAddress ip; return IPAddress.TryParse(pc_address_string, out ip) ? ip : null; }
            set { pc_address_string = value.ToString(); }
        }

        /// <summary>Sets the PC address (the gateway chosen in the discovery and firmware dialogs).</summary>
        public static string Default_PC_Address
        {
            set { pc_address_string = value; }
        }

        public static string PC_Address_String
        {
            get { return pc_address_string; }
        }

        #region ファイル
        /// <summary>Loads the project (.prj2) into share; false when the file is not a project.</summary>
        public bool Binary_Read(string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    share = (clsshare)new BinaryFormatter { Binder = new clsTypeBinder() }.Deserialize(fs);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Binary_Write(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, share);
            }
        }

        /// <summary>Writes each ladder to FilePass\Logic\&lt;Name&gt;.lpg2.</summary>
        public void Biary_Write_Logic()
        {
            foreach (clsLDData ld in share.ld_list.Values)
            {
                using (FileStream fs = new FileStream(FilePass + "\\Logic\\" + ld.Name + ".lpg2", FileMode.Create))
                {
                    new BinaryFormatter().Serialize(fs, ld);
                }
            }
        }

        /// <summary>Fills the members that ladders saved by older versions lack ([OptionalField]).</summary>
        public void OldLogic_Addtional_Data(ref clsLDData data)
        {
            if (data.PG_Comment == null)
            {
                data.PG_Comment = new clsLDData("").PG_Comment;
            }
            if (data.comment_type == null)
            {
                data.comment_type = new clsLDData("").comment_type;
            }
            // Board types of old files, as File > Open converts them (the other open paths rely on this).
            for (int i = 0; i < data.comment_type.Length; i++)
            {
                if (data.comment_type[i] == clsNodeProperty.axis_type.None)
                {
                    data.comment_type[i] = clsNodeProperty.axis_type.Axis2;
                }
                else if (data.comment_type[i] == clsNodeProperty.axis_type.Axis2_Ring)
                {
                    data.comment_type[i] = clsNodeProperty.axis_type.Axis3;
                }
            }
            if (data.Logic_param != null)
            {
                foreach (lien_parmeter line in data.Logic_param)
                {
                    foreach (block_parm block in line.lien_parm)
                    {
                        if (block.label3 == null)
                        {
                            block.label3 = "";
                        }
                    }
                }
            }
        }
        #endregion

        private void Set_Color_Setting()
        {
            clsColorInfor.Save();
        }

        private void englishToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            japaneseToolStripMenuItem.CheckedChanged -= japanseToolStripMenuItem_CheckedChanged;
            englishToolStripMenuItem.CheckedChanged -= englishToolStripMenuItem_CheckedChanged;
            englishToolStripMenuItem.Checked = true;
            if (englishToolStripMenuItem.Checked)
            {
                japaneseToolStripMenuItem.Checked = false;
                MessageBox.Show("You must restart the application to apply the changes.");
            }
            japaneseToolStripMenuItem.CheckedChanged += japanseToolStripMenuItem_CheckedChanged;
            englishToolStripMenuItem.CheckedChanged += englishToolStripMenuItem_CheckedChanged;
        }

        /// <summary>Undoes the last edit of the active ladder editor.</summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Get_Select_Form()?.Undo();
        }

        /// <summary>Stops online mode: ends the monitoring of every open ladder editor.</summary>
        private void stopToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            foreach (clsLDData lddata in share.ld_list.Values)
            {
                if (lddata.frmld != null)
                {
                    lddata.frmld.Monitor_Update_Stop();
                }
            }
            if (treeView_Exploer.Nodes.Count > 0)
            {
                foreach (TreeNode node in treeView_Exploer.Nodes[0].Nodes[1].Nodes)
                {
                    node.ImageIndex = 4;
                    node.SelectedImageIndex = 4;
                }
            }
            online_flag = false;
        }

        /// <summary>Opens the Device List of a ladder, as its tree item does.</summary>
        public void TreeViewClick(string logicName)
        {
            string iofrm_name = logicName + LDProgrammer.Properties.Resources.DeviceList;
            Form open = MdiChildren.FirstOrDefault(form => form.Text == iofrm_name);
            if (open != null)
            {
                open.Activate();
                open.WindowState = FormWindowState.Normal;
                return;
            }
            frmIOMonitor frm = new frmIOMonitor(share.ld_list[logicName]);
            frm.Name = iofrm_name;
            frm.Text = iofrm_name;
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Right click: selects the node and shows the Device menu (levels 1-3 under Device) or the
        /// Logic menu (the Logic folder and its ladders), with the items that fit the level.
        /// </summary>
        private void treeView_Exploer_MouseUp(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView_Exploer.GetNodeAt(e.Location);
            if (e.Button != MouseButtons.Right || node == null || node.Level == 0)
            {
                return;
            }
            int level = node.Level;
            bool device = (level == 1 ? node : level == 2 ? node.Parent : node.Parent.Parent).Name == "Device";
            if (level > 3 || (!device && level == 3))
            {
                return;
            }
            treeView_Exploer.SelectedNode = node;
            tree_select_network = device && level == 2 ? node.Text : "";
            addToolStripMenuItem2.Visible = level < 3;
            delToolStripMenuItem.Visible = level > 1;
            deleteRangeToolStripMenuItem.Visible = level == 3;
            commentToolStripMenuItem1.Visible = level == 3;
            toolStripMenuItemChangeIB.Visible = level == 3;
            addToolStripMenuItem3.Visible = level == 1;
            inportToolStripMenuItem1.Visible = level == 1;
            deleteToolStripMenuItem.Visible = level == 2;
            exportToolStripMenuItem.Visible = level == 2;
            monitorStartToolStripMenuItem.Visible = level == 2;
            monitorStopToolStripMenuItem.Visible = level == 2;
            (device ? contextMenuStrip_Device : contextMenuStrip_Logic).Show(treeView_Exploer, e.Location);
        }
}
}
