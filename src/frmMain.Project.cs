/*
 * Handles the project-level commands of the main window: closing with a save prompt, saving,
 * adding and deleting network nodes and ladders, importing ladders and starting or stopping
 * monitoring from the explorer tree. Each command checks FilePass first and does nothing while no
 * project is open. The model lives in share (network_list for nodes, ld_list for ladders), and
 * every change to it is mirrored by hand in treeView_Exploer, whose root has the Device folder at
 * Nodes[0] and the Logic folder at Nodes[1]. The tree context menus set tree_select_network or
 * tree_select_Name before the delete helpers read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;

using System.Xml;

namespace LDProgrammer
{
    public partial class frmMain : Form
    {
        #region Member Function
        /// <summary>
        /// フォームが閉じる前に確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors while asking, saving or closing child windows are swallowed so that closing
            // the form is never blocked by an exception.
            try
            {
                // A non-empty tree means a project is open, so only then is the user asked whether
                // to save.
                if (this.treeView_Exploer.Nodes.Count > 0)
                {
                    DialogResult result = MessageBox.Show(Properties.Resources.frmMain_1116, "dratazo Configurator for EtherNet/IP and PROFINET", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Child editors are closed before saving, so their own close handlers run
                        // before share is written to disk.
                        foreach (Form form in MdiChildren)
                        {
                            form.Close();
                        }
                        this.saveToolStripMenuItem_Click(sender, e);
                    }
                    else if (result == DialogResult.No)
                    {
                        // If the project file was never written, the folder belongs to a new,
                        // unsaved project and is removed along with everything in it; a saved
                        // project is left as it is on disk.
                        if (!File.Exists(FilePass + "\\" + Project_Name))
                        {
                            try
                            {
                                Directory.Delete(FilePass + "\\", true);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // Cancel keeps the window open and skips the monitoring stop and the
                        // settings written below.
                        e.Cancel = true;
                        return;
                    }
                }
                // Monitoring is stopped before the editors close, and the short pause gives the
                // editors time to end their update work first.
                if (online_flag)
                {
                    this.stopToolStripMenuItem1_Click(null, null);
                    System.Threading.Thread.Sleep(100);
                }
                foreach (Form form in MdiChildren)
                {
                    form.Close();
                }
            }
            catch
            {
            }
            // Runs even when the block above failed, so colour settings and the language choice
            // are still kept.
            try
            {
                this.Set_Color_Setting();
                // The language menu is stored as a marker file named "ja" in the project folder
                // under the user's Personal folder: switching to Japanese creates it, and
                // switching to English deletes it.
                if (Program.language == LANGUAGE.en && this.japaneseToolStripMenuItem.Checked == true)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project\\";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    File.Create(path + "ja");
                }
                else if (Program.language == LANGUAGE.ja && this.englishToolStripMenuItem.Checked == true)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project\\";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    if (File.Exists(path + "ja"))
                    {
                        File.Delete(path + "ja");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクトを上書き保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving needs an open project; FilePass stays "" until one is opened or created.
            if (FilePass == "")
            {
                return;
            }

            // Under a Custom licence, ladders with a lower licence type trigger a prompt: Yes
            // raises all of them to Custom, No saves them unchanged, and Cancel aborts the save.
            if (Program.lisence == LicenceType.Custom)
            {
                // This relies on the LicenceType enum order, where every value below Custom counts
                // as a lower licence.
                bool flag = share.ld_list.Values.Any(ld => ld.Ltype < LicenceType.Custom);
                if (flag == true)
                {
                    string str = Properties.Resources.frmMain_1724;
                    DialogResult result = MessageBox.Show(str, "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        foreach (clsLDData ld in share.ld_list.Values)
                        {
                            ld.Ltype = LicenceType.Custom;
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            // The project file goes to FilePass\Project_Name first, then each ladder is written to
            // its own .lpg2 file under FilePass\Logic.
            string path = FilePass + "\\" + Project_Name;
            this.Binary_Write(path);
            this.Biary_Write_Logic();
        }

        /// <summary>
        /// プロジェクトを名前を付けて保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveAsdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without an open project there is nothing to save, so the menu item does nothing.
            if (FilePass != "")
            {
                using (frmProjectSetting form = new frmProjectSetting(share.IB_Type))
                {
                    form.Text = "Save As";
                    form.ShowDialog();
                    // On OK the target folder and its Logic subfolder are created (CreateDirectory
                    // leaves existing ones alone), and the project and ladders are written to the
                    // FilePass and Project_Name in force after the dialog closes.
                    if (form.Result == DialogResult.OK)
                    {
                        Directory.CreateDirectory(FilePass);
                        Directory.CreateDirectory(FilePass + "\\Logic");
                        string str = FilePass + "\\" + Project_Name;
                        this.Binary_Write(str);
                        this.Biary_Write_Logic();
                    }
                    // The tree is rebuilt whether or not the dialog was confirmed.
                    Tree_Reflesh();
                }
            }
        }

        /// <summary>
        /// Device追加メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (FilePass == "")
            {
                return;
            }

            string network_add = "";
            bool flag = false;
            // On the Device folder, or on any node that is not a network (level 2), the dialog
            // starts from the template address with an editable network; on a network node the
            // address is fixed to that network and the dialog is read-only.
            if (treeView_Exploer.SelectedNode.Name == Properties.Resources.maintree_Device)
            {
                network_add = "192.168.1.xx";
                flag = true;
            }
            else if (treeView_Exploer.SelectedNode.Level == 2)
            {
                network_add = treeView_Exploer.SelectedNode.Text;
            }
            else
            {
                network_add = "192.168.1.xx";
                flag = true;
            }

            // The dialog edits this template property; for each chosen ID a clone of from.property
            // becomes a separate node, so nodes never share settings.
            clsNodeProperty node = new clsNodeProperty(0);
            frmPropertyAddRange from = new frmPropertyAddRange(share, node, network_add);
            if (flag == false)
            {
                from.Read_Only = true;
            }
            from.ShowDialog();
            // ID 0 is skipped, and so are IDs already in the network, so repeated or overlapping
            // ranges never replace existing nodes.
            foreach (int id in from.NodeIDs)
            {
                if (id != 0)
                {
                    // A network entry is created the first time one of its nodes is added, keyed
                    // by the address template such as "192.168.1.xx".
                    if (!share.network_list.ContainsKey(from.Network_Address))
                    {
                        share.network_list.Add(from.Network_Address, new SortedDictionary<int, clsNodeProperty>());
                    }

                    if (!share.network_list[from.Network_Address].ContainsKey(id))
                    {
                        clsNodeProperty pp = from.property.Clone();
                        pp.NodeID = id;
                        pp.IP_Address = from.Network_Address.Replace("xx", id.ToString());
                        // This copy of the octets has its first two fields replaced by "225" and
                        // "0" and is used only to derive the packed values below; pp.IP_Address
                        // keeps the real address.
                        string[] temp = pp.IP_Address.Split('.');
                        temp[0] = "225";
                        temp[1] = "0";
                        if (pp.param["30-30"].value == 1)
                        {
                            ulong _temp = 0;
                            for (int i = 0; i < 4; i++)
                            {
                                _temp <<= 8;
                                _temp |= Convert.ToUInt64(temp[i]);
                            }
                            pp.param["11-08"].value = _temp;
                        }
                        // When parameter "19-01" is 1, the first three octets are packed and
                        // shifted left by 8, leaving the low byte for a neighbour ID: 225.0.1
                        // gives 0xE1000100.
                        if (pp.param["19-01"].value == 1)
                        {
                            ulong _temp = 0;
                            for (int i = 0; i < 3; i++)
                            {
                                _temp <<= 8;
                                _temp |= Convert.ToUInt64(temp[i]);
                            }
                            _temp <<= 8;
                            // "11-01" gets the previous ID and "11-02" the next, wrapping around 1
                            // to 254: ID 1 links 254 and 2, ID 254 links 253 and 1, and ID 5 links
                            // 4 and 6.
                            if (id == 1)
                            {
                                pp.param["11-01"].value = _temp | 254;
                                pp.param["11-02"].value = _temp | (uint)(id + 1);
                            }
                            else if (id == 254)
                            {
                                pp.param["11-01"].value = _temp | (uint)(id - 1);
                                pp.param["11-02"].value = _temp | 1;
                            }
                            else
                            {
                                pp.param["11-01"].value = _temp | (uint)(id - 1);
                                pp.param["11-02"].value = _temp | (uint)(id + 1);
                            }
                        }
                        share.network_list[from.Network_Address].Add(id, pp);

                        string[] _network_address = pp.IP_Address.Split('.');
                        TreeNodeCollection _Nodes = treeView_Exploer.Nodes[0].Nodes[0].Nodes;
                        int index = 0;
                        bool new_network = true;
                        // Finds the position of the network's tree node; when none matches, index
                        // ends equal to the child count, which is exactly where the node added
                        // below will land.
                        foreach (object node_tree in _Nodes)
                        {
                            if ((node_tree as TreeNode).Text == from.Network_Address)
                            {
                                new_network = false;
                                break;
                            }
                            index++;
                        }

                        // The node's comment is reset to its board type name and shown in the tree
                        // label, e.g. Node5(Axis2) after the localized prefix.
                        pp.Comment = pp.axis.ToString();
                        string tree_name = Properties.Resources.maintree_Node + id.ToString() + "(" + pp.Comment + ")";
                        string tree_name2 = "Node" + id.ToString();
                        if (new_network)
                        {
                            // The network node is keyed by its address, so Delete_Device can later
                            // find it through Nodes[address].
                            treeView_Exploer.Nodes[0].Nodes[0].Nodes.Add(from.Network_Address, from.Network_Address, 2, 2);
                        }
                        // Node entries are keyed "Node" plus the ID; Delete_Device parses the ID
                        // back out of this key.
                        treeView_Exploer.Nodes[0].Nodes[0].Nodes[index].Nodes.Add(tree_name2, tree_name, 1, 1);

                        int last_Node = treeView_Exploer.Nodes[0].Nodes[0].Nodes[index].Nodes.Count - 1;
                        // Every node gets Property and Logic children, with image indexes 3 and 4.
                        treeView_Exploer.Nodes[0].Nodes[0].Nodes[index].Nodes[last_Node].Nodes.Add("Property", Properties.Resources.maintree_Property, 3, 3);
                        treeView_Exploer.Nodes[0].Nodes[0].Nodes[index].Nodes[last_Node].Nodes.Add("Logic", Properties.Resources.maintree_Logic, 4, 4);
                        share.network_list[from.Network_Address][id].IP_Address = from.Network_Address.Replace("xx", id.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// TreeExploer上でData削除
        /// </summary>
        private void Delete_Device()
        {
            if (FilePass == "")
            {
                return;
            }

            // tree_select_network is set by the right-click handler only for a network node under
            // Device, so a match means the whole network, with all its nodes, is removed.
            if (tree_select_network == this.treeView_Exploer.SelectedNode.Text)
            {
                share.network_list.Remove(this.tree_select_network);
                this.treeView_Exploer.Nodes[0].Nodes[0].Nodes[this.tree_select_network].Remove();
            }
            else if (treeView_Exploer.SelectedNode.Parent.Parent.Name == "Device")
            {
                // Any failure while parsing the key or looking up the network is swallowed and
                // nothing is removed.
                try
                {
                    // The ID comes from the tree key, e.g. "Node12" gives 12, not from the
                    // displayed label, which also carries the comment.
                    int id = Convert.ToInt32(this.treeView_Exploer.SelectedNode.Name.Replace("Node", ""));
                    string network_add = this.treeView_Exploer.SelectedNode.Parent.Text;
                    // The model entry and its tree node are removed together, so the tree and
                    // network_list stay in step.
                    if (share.network_list[network_add].ContainsKey(id))
                    {
                        share.network_list[network_add].Remove(id);
                        this.treeView_Exploer.Nodes[0].Nodes[0].Nodes[network_add].Nodes["Node" + id.ToString()].Remove();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Device Del メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tree_select_Name = treeView_Exploer.SelectedNode.Text;
            this.Delete_Device();
        }

        /// <summary>
        /// Logic追加Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.Add_Logic();
        }

        /// <summary>
        /// Logic追加
        /// </summary>
        private void Add_Logic()
        {
            // Adding a ladder needs an open project, since the ladder is saved under
            // FilePass\Logic.
            if (FilePass == "")
            {
                return;
            }

            string logic_name = "";
            string writer_name = "";
            clsLDData newLogic = new clsLDData("");
            LicenceType createLect = LicenceType.Pro;
            // The dialog fills newLogic with the board types and default comments and returns the
            // name, writer and licence type; on Cancel logic_name stays "" and nothing is added.
            using (frmInformation form = new frmInformation(newLogic))
            {
                if (DialogResult.OK == form.ShowDialog())
                {
                    logic_name = form.logic_name;
                    writer_name = form.writer_name;
                    createLect = form.createLogicType;
                }
            }

            // An empty name or a name already in ld_list adds nothing, because the name is the key
            // in both ld_list and the Logic tree folder.
            if (logic_name != "" && !share.ld_list.ContainsKey(logic_name))
            {
                // The count is taken before the add, so num is the index of the new ladder node.
                int num = treeView_Exploer.Nodes[0].Nodes[1].Nodes.Count;
                // The Program child is labelled with the first board type, e.g. "(Axis2)".
                string tree_name = "(" + newLogic.comment_type[0] + ")";
                treeView_Exploer.Nodes[0].Nodes[1].Nodes.Add(logic_name, logic_name, 4, 4);
                treeView_Exploer.Nodes[0].Nodes[1].Nodes[num].Nodes.Add("Program", Properties.Resources.maintree_Program + tree_name, 4, 4);
                treeView_Exploer.Nodes[0].Nodes[1].Nodes[num].Nodes.Add("Device List", Properties.Resources.maintree_DeviceList, 5, 5);
                treeView_Exploer.Nodes[0].Nodes[1].Nodes[num].Nodes.Add("Information", Properties.Resources.maintree_Information, 6, 6);
                clsLDData new_ld_Data = new clsLDData(logic_name);
                new_ld_Data.writer_name = writer_name;
                new_ld_Data.created_date = DateTime.Now;
                new_ld_Data.comment_type = newLogic.comment_type;
                // An editor is created only to build the start line and the end line for the
                // chosen licence type, then it is detached by clearing frmld, so the ladder is
                // stored without an open window.
                frmLD data2 = new frmLD(new_ld_Data, share);
                new_ld_Data.frmld = data2;
                data2.Text = logic_name;
                data2.Add_Line();
                data2.Add_End_Line(createLect);
                share.ld_list.Add(logic_name, new_ld_Data);
                new_ld_Data.frmld = null;
                // Default device comments come from Comment.xml next to the program, or
                // Comment_ja.xml when running in Japanese; if the file is missing the ladder keeps
                // the comments from its constructor.
                string str = Application.StartupPath + "\\Comment.xml";
                if (Program.language == LANGUAGE.ja)
                {
                    str = Application.StartupPath + "\\Comment_ja.xml";
                }
                if (File.Exists(str))
                {
                    XmlDocument Axis_XML = new XmlDocument();
                    // With no resolver, loading never fetches external entities or DTDs referenced
                    // by the file.
                    Axis_XML.XmlResolver = null;
                    Axis_XML.Load(str);

                    XmlElement root = Axis_XML.DocumentElement;
                    int index = 0;
                    // Each X, Y, D, T, PC, S or SD element fills the array of the same letter;
                    // other element names are ignored.
                    foreach (XmlNode element_db in root)
                    {
                        if (element_db.Name == "X")
                        {
                            try
                            {
                                // Attributes are read in document order: Index sets the slot, and
                                // every other attribute writes its value into that slot, so Index
                                // must come first, and an element without Index reuses the
                                // previous element's slot.
                                foreach (XmlAttribute attr in element_db.Attributes)
                                {
                                    if (attr.Name == "Index")
                                    {
                                        index = Convert.ToInt32(attr.Value);
                                    }
                                    else
                                    {
                                        // A bad Index or a slot outside the array throws, and the
                                        // catch just skips the rest of this element.
                                        new_ld_Data.Comment_X[index] = attr.Value;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        else if (element_db.Name == "Y")
                        {
                            try
                            {
                                foreach (XmlAttribute attr in element_db.Attributes)
                                {
                                    if (attr.Name == "Index")
                                    {
                                        index = Convert.ToInt32(attr.Value);
                                    }
                                    else
                                    {
                                        new_ld_Data.Comment_Y[index] = attr.Value;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        else if (element_db.Name == "D")
                        {
                            try
                            {
                                foreach (XmlAttribute attr in element_db.Attributes)
                                {
                                    if (attr.Name == "Index")
                                    {
                                        index = Convert.ToInt32(attr.Value);
                                    }
                                    else
                                    {
                                        new_ld_Data.Comment_D[index] = attr.Value;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        else if (element_db.Name == "T")
                        {
                            try
                            {
                                foreach (XmlAttribute attr in element_db.Attributes)
                                {
                                    if (attr.Name == "Index")
                                    {
                                        index = Convert.ToInt32(attr.Value);
                                    }
                                    else
                                    {
                                        new_ld_Data.Comment_T[index] = attr.Value;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        else if (element_db.Name == "PC")
                        {
                            try
                            {
                                foreach (XmlAttribute attr in element_db.Attributes)
                                {
                                    if (attr.Name == "Index")
                                    {
                                        index = Convert.ToInt32(attr.Value);
                                    }
                                    else
                                    {
                                        new_ld_Data.Comment_PC[index] = attr.Value;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        else if (element_db.Name == "S")
                        {
                            try
                            {
                                foreach (XmlAttribute attr in element_db.Attributes)
                                {
                                    if (attr.Name == "Index")
                                    {
                                        index = Convert.ToInt32(attr.Value);
                                    }
                                    else
                                    {
                                        new_ld_Data.Comment_S[index] = attr.Value;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        else if (element_db.Name == "SD")
                        {
                            try
                            {
                                foreach (XmlAttribute attr in element_db.Attributes)
                                {
                                    if (attr.Name == "Index")
                                    {
                                        index = Convert.ToInt32(attr.Value);
                                    }
                                    else
                                    {
                                        new_ld_Data.Comment_SD[index] = attr.Value;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // For each of the eight slots whose board type is not Axis2, X and Y comments in
                // the range j*100 to j*100+99 are taken from the dialog instead of the XML, e.g.
                // slot 2 covers 200 to 299.
                for (int j = 0; j < 8; j++)
                {
                    if (new_ld_Data.comment_type[j] != clsNodeProperty.axis_type.Axis2)
                    {
                        int temp = j * 100;
                        for (int i = 0; i < 100; i++)
                        {
                            new_ld_Data.Comment_X[temp + i] = newLogic.Comment_X[temp + i];
                            new_ld_Data.Comment_Y[temp + i] = newLogic.Comment_Y[temp + i];
                        }
                        // Slot 0 also replaces the whole PC, S and SD tables with copies of the
                        // dialog's arrays.
                        if (j == 0)
                        {
                            new_ld_Data.Comment_PC = newLogic.Comment_PC.ToArray();
                            new_ld_Data.Comment_S = newLogic.Comment_S.ToArray();
                            new_ld_Data.Comment_SD = newLogic.Comment_SD.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logic削除
        /// </summary>
        private void Delete_Logic()
        {
            if (FilePass == "")
            {
                return;
            }

            // Collects every node in every network whose LogicName is the selected ladder.
            List<clsNodeProperty> list = new List<clsNodeProperty>();
            foreach (SortedDictionary<int, clsNodeProperty> node_dic in share.network_list.Values)
            {
                IEnumerable<clsNodeProperty> enumerable_2 = node_dic.Values.Where(node => node.LogicName == this.tree_select_Name);
                list.AddRange(enumerable_2);
            }
            // A ladder still assigned to a node cannot be deleted; the error text depends on the
            // project's board series.
            if (list.Any() == true)
            {
                if (share.IB_Type == IB_Series.IB_P)
                {
                    MessageBox.Show(Properties.Resources.frmMain_1747, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.frmMain_1752, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            // The open editor is found by its caption, which equals the ladder name, and is closed
            // before the model entry goes away.
            if (share.ld_list.ContainsKey(this.tree_select_Name) == true)
            {
                foreach (Form form in MdiChildren)
                {
                    if (form.Text == tree_select_Name)
                    {
                        form.Close();
                        break;
                    }
                }

                share.ld_list.Remove(this.tree_select_Name);
                
                // Only the .lpg2 file is deleted from the Logic folder.
                if (File.Exists(FilePass + "\\Logic\\" + this.tree_select_Name + ".lpg2"))
                {
                    File.Delete(FilePass + "\\Logic\\" + this.tree_select_Name + ".lpg2");
                }
                // The tree node is found by key, which Add_Logic set to the ladder name.
                this.treeView_Exploer.Nodes[0].Nodes[1].Nodes[this.tree_select_Name].Remove();
            }
        }

        /// <summary>
        /// Logic Import Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Import_Logic();
        }

        /// <summary>
        /// Projectから取り込むプログラムを指定
        /// </summary>
        private void Import_Logic()
        {
            // Importing needs an open project, since files are copied into FilePass\Logic.
            if (FilePass == "")
            {
                return;
            }

            using (OpenFileDialog fd = new OpenFileDialog())
            {
                fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
                fd.Filter = "Logic_File(*.lpg2)|*.lpg2|Binary_File(*.bin)|*.bin";
                fd.FilterIndex = 1;
                fd.CheckFileExists = true;
                fd.CheckPathExists = true;
                fd.Multiselect = true;
                DialogResult result = fd.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // SafeFileName is the first selected file, so its extension decides whether
                    // every selected file is read as an .lpg2 ladder or as a .bin image.
                    if (fd.SafeFileName.EndsWith(".lpg2"))
                    {
                        // The type binder is shared by every file; each file is read in its own
                        // try, so one unreadable or failing file skips only itself.
                        BinaryFormatter formatter = new BinaryFormatter { Binder = new clsTypeBinder() };
                        foreach (string file_pass in fd.FileNames)
                        {
                            try
                            {
                                using (FileStream stream = new FileStream(file_pass, FileMode.Open))
                                {
                                    clsLDData temp = (clsLDData)formatter.Deserialize(stream);
                                    // A ladder whose name already exists in the project is
                                    // skipped, keeping the one already there.
                                    if (!share.ld_list.ContainsKey(temp.Name))
                                    {
                                        //ほかのバージョンからの交換
                                        OldLogic_Addtional_Data(ref temp);

                                        if (temp.comment_type == null)
                                        {
                                            temp.comment_type = new clsNodeProperty.axis_type[8] {
                                                    clsNodeProperty.axis_type.Axis2,
                                                    clsNodeProperty.axis_type.Axis2,
                                                    clsNodeProperty.axis_type.Axis2,
                                                    clsNodeProperty.axis_type.Axis2,
                                                    clsNodeProperty.axis_type.Axis2,
                                                    clsNodeProperty.axis_type.Axis2,
                                                    clsNodeProperty.axis_type.Axis2,
                                                    clsNodeProperty.axis_type.Axis2 };
                                        }

                                        // Ladders without a licence type are treated as Custom.
                                        if (temp.Ltype == LicenceType.Non)
                                        {
                                            temp.Ltype = LicenceType.Custom;
                                        }
                                        share.ld_list.Add(temp.Name, temp);
                                        string file_name = Path.GetFileName(file_pass);
                                        // The .lpg2 is copied into the Logic folder; a .bin beside
                                        // it is copied too, and without one the compile date, size
                                        // and end flag are cleared, marking the ladder as not
                                        // compiled.
                                        File.Copy(file_pass, FilePass + "\\Logic\\" + file_name);
                                        if (file_name.EndsWith(".lpg2"))
                                        {
                                            if (File.Exists(file_pass.Replace(".lpg2", ".bin")))
                                            {
                                                File.Copy(file_pass.Replace(".lpg2", ".bin"), FilePass + "\\Logic\\" + file_name.Replace(".lpg2", ".bin"));
                                            }
                                            else
                                            {
                                                temp.compile_date_time = "";
                                                temp.logic_size = 0;
                                                temp.compile_end_flag = false;
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (fd.SafeFileName.EndsWith(".bin"))
                    {
                        // Each binary is checked and imported on its own; the return value is not
                        // used here.
                        foreach (string file_pass in fd.FileNames)
                        {
                            this.Inport_Logic_Binary(file_pass);
                        }
                    }
                    // The tree is rebuilt from share after any import, so imported ladders appear
                    // under Logic.
                    Tree_Reflesh();
                }
            }
        }

        /// <summary>
        /// バイナリーのインポート
        /// </summary>
        /// <param name="file_pass"></param>
        /// <returns></returns>
        private bool Inport_Logic_Binary(string file_pass)
        {
            // Returns false when reading throws or the header byte 4 is below 51; a checksum
            // mismatch or a duplicate name adds nothing but still returns true.
            bool success = true;
            try
            {
                List<byte> temp = new List<byte>();
                ulong sum_temp = 0;
                int ld_size = 0;
                using (FileStream stream = new FileStream(file_pass, FileMode.Open))
                {
                    int i = 0;
                    try
                    {
                        while (true)
                        {
                            // The first 32 bytes are the header; once byte 7 is read, bytes 6 and
                            // 7 give the body length in 6-byte units, big-endian, e.g. 0x01 0x2C
                            // gives 300 units, which is 1800 bytes.
                            if (i < 32)
                            {
                                temp.Add((byte)stream.ReadByte());
                                if (i == 7)
                                {
                                    ld_size = (temp[6] << 8) | temp[7];
                                }
                            }
                            else
                            {
                                // After the header, the whole body is read in one call and its
                                // bytes are summed for the checksum.
                                byte[] temp2 = new byte[ld_size * 6];
                                stream.Read(temp2, 0, ld_size * 6);
                                foreach (byte byte_temp in temp2)
                                {
                                    sum_temp += byte_temp;
                                }
                                break;
                            }
                            i++;
                        }
                    }
                    catch
                    {
                    }
                }
                if (temp.Count == 32)
                {
                    // Header byte 4 selects the board type below; values under 51 are rejected
                    // with a message.
                    if (temp[4] >= 51)
                    {
                        // Bytes 0 and 1 pack the year offset from 2000 (7 bits), month (4 bits)
                        // and day (5 bits) from high to low.
                        int year_day = (temp[0] << 8) | temp[1];
                        int year = 2000 + ((year_day >> 9) & 0x7F);
                        int month = (year_day >> 5) & 0xF;
                        int day = year_day & 0x1F;
                        // Bytes 2 and 3 pack hour (5 bits), minute (6 bits) and seconds in
                        // two-second steps (5 bits): 0x8A2F gives hour 17, minute 17 and 15 * 2 =
                        // 30 seconds.
                        int hour_sec = (temp[2] << 8) | temp[3];
                        int hour = (hour_sec >> 11) & 0x1F;
                        int min = (hour_sec >> 5) & 0x3F;
                        int sec = (hour_sec & 0x1F) * 2;
                        DateTime compile_time = new DateTime(year, month, day, hour, min, sec);
                        // The ladder name is the last 24 header bytes as ASCII, with surrounding
                        // whitespace trimmed.
                        string ld_name = System.Text.Encoding.ASCII.GetString(temp.ToArray(), 8, 24).Trim();
                        byte sum = temp[5];
                        // Header byte 5 must equal the low byte of the body's byte sum, otherwise
                        // nothing is imported.
                        if (sum == (byte)(sum_temp & 0xFF))
                        {
                            if (share.ld_list.ContainsKey(ld_name))
                            {
                                MessageBox.Show(Properties.Resources.frmMain_4316 + "\r\n" + file_pass);
                            }
                            else
                            {
                                clsLDData new_logic = new clsLDData(ld_name);
                                new_logic.sum_data = sum;
                                // A binary import has no ladder to edit, so the logic and its line
                                // parameters stay null and only the compiled image is kept.
                                new_logic.Logic = null;
                                new_logic.Logic_param = null;
                                new_logic.created_date = compile_time;
                                new_logic.build_date = compile_time;
                                // The size counts the body plus the 32-byte header, e.g. 300 units
                                // give 1800 + 32 = 1832 bytes.
                                new_logic.logic_size = ld_size * 6 + 32;
                                // Values 51, 52 and 53 set board slot 0 to Axis2, Axis3 and IO;
                                // other values keep the constructor's default.
                                switch (temp[4])
                                {
                                    case 51:
                                        new_logic.comment_type[0] = clsNodeProperty.axis_type.Axis2;
                                        break;
                                    case 52:
                                        new_logic.comment_type[0] = clsNodeProperty.axis_type.Axis3;
                                        break;
                                    case 53:
                                        new_logic.comment_type[0] = clsNodeProperty.axis_type.IO;
                                        break;
                                    default:
                                        break;
                                }
                                share.ld_list.Add(ld_name, new_logic);
                                // The image is stored as <name>.bin in the Logic folder, named by
                                // the header, not by the source file name.
                                File.Copy(file_pass, FilePass + "\\Logic\\" + ld_name + ".bin");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.frmMain_4545 + "\r\n" + file_pass);
                        success = false;
                    }
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Logic削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ladder node's text is its name, which Delete_Logic uses to find the model entry,
            // the open editor and the file.
            this.tree_select_Name = treeView_Exploer.SelectedNode.Text;
            this.Delete_Logic();
        }

        /// <summary>
        /// Logic Import Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Import_Logic();
        }

        /// <summary>
        /// Tree上でモニター開始を命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monitorStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the Program child is selected, the ladder node above it is used and selected
            // instead, so the monitoring icon is set on the ladder node.
            string logic_name = treeView_Exploer.SelectedNode.Text;
            if (logic_name == Properties.Resources.maintree_Program)
            {
                logic_name = treeView_Exploer.SelectedNode.Parent.Text;
                treeView_Exploer.SelectedNode = treeView_Exploer.SelectedNode.Parent;
            }
            var forms = MdiChildren;
            // Resets the shared placement point that frmLD keeps for new editor windows.
            frmLD.Last_Location = new Point();
            frmLD form = null;
            var forms_Name = forms.Where(_frm => _frm.Text == logic_name);
            // The ladder's editor is matched by caption; with none open, a new one is built from
            // the stored data.
            if (forms_Name.Count() == 0)
            {
                if (share.ld_list.ContainsKey(logic_name) == true)
                {
                    form = new frmLD(logic_name, share);
                    form.Text = logic_name;
                    form.Name = logic_name;
                    // Lines are rebuilt from Logic_param in order, then settings are copied from
                    // the ladder's stored editor, if any, before the window is shown.
                    for (int i = 0; i < share.ld_list[logic_name].Logic_param.Count; i++)
                    {
                        form.Add_Line(share.ld_list[logic_name].Logic_param[i]);
                    }
                    form.Copy_Parameter(share.ld_list[logic_name].frmld);
                    form.MdiParent = this;
                    form.Text = logic_name;
                    form.Name = logic_name;
                    form.Show();
                    // The new editor starts minimized, so monitoring runs without covering the
                    // windows already open.
                    form.WindowState = FormWindowState.Minimized;
                    form.AutoScroll = true;
                    form.Set_Link_Node();
                    form.FB_Reflesh();
                }
            }
            else
            {
                form = forms_Name.First() as frmLD;
                if (form.WindowState != FormWindowState.Minimized)
                {
                    form.Activate();
                }
                else
                {
                    form.WindowState = FormWindowState.Minimized;
                    form.Activate();
                    form.WindowState = FormWindowState.Maximized;
                }
            }
            // The icon changes to 7 only when monitoring actually started; a failed start leaves
            // the tree as it was.
            if (form != null && form.Monitor_Update_Start())
            {
                treeView_Exploer.SelectedNode.ImageIndex = 7;
                treeView_Exploer.SelectedNode.SelectedImageIndex = 7;
            }
        }

        /// <summary>
        /// Tree上でモニター停止を命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monitorStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As when starting, a selected Program child is resolved to its ladder node, which is
            // where the icon lives.
            string logic_name = treeView_Exploer.SelectedNode.Text;
            if (logic_name == Properties.Resources.maintree_Program)
            {
                logic_name = treeView_Exploer.SelectedNode.Parent.Text;
                treeView_Exploer.SelectedNode = treeView_Exploer.SelectedNode.Parent;
            }
            var forms = MdiChildren;
            frmLD.Last_Location = new Point();
            frmLD form = null;
            var forms_Name = forms.Where(_frm => _frm.Text == logic_name);
            // Monitoring can only be running in an open editor, so with none open nothing is done.
            if (forms_Name.Any() == true)
            {
                form = forms_Name.First() as frmLD;
                // On success the icon returns to 4, the same image the main stop command gives
                // every ladder node.
                if (form.Monitor_Update_Stop())
                {
                    treeView_Exploer.SelectedNode.ImageIndex = 4;
                    treeView_Exploer.SelectedNode.SelectedImageIndex = 4;
                }
            }
        }
        #endregion Member Function
    }
}
