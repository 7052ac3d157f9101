/*
 * Event handlers for the main MDI form, all working on the shared project state: `share`,
 * `FilePass`, `Project_Name` and the explorer tree. When the form is first shown, it either
 * creates a project folder with a Logic subfolder, or reads the project file and deserializes
 * every logic file into `share.ld_list`. Tree context-menu handlers change node data in
 * `share.network_list` and mirror each change in `treeView_Exploer`. Its Device node lies directly
 * under the project root, and each network under it keys its entries as "Node" plus a number.
 * Other handlers open tool dialogs, start an external recorder, show per-language PDF manuals, or
 * export logic data as .lcmt files with the program parts stripped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace LDProgrammer
{
    public partial class frmMain : Form
    {
        #region イベント

        /// <summary>
        /// Keeps the Undo menu item in step with the toolbar Undo button, so other code only has to
        /// toggle the button's Enabled state.
        /// </summary>
        private void UndotoolStripButton_EnabledChanged(object sender, EventArgs e)
        {
            Program.App.undoToolStripMenuItem.Enabled = Program.App.UndotoolStripButton.Enabled;
        }

        private void TimeoutToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The dialog starts from the current `PingTimeout`, and its `TimeoutTime` is copied
            // back once the modal dialog closes.
            frmTimeoutSetting frm = new frmTimeoutSetting(PingTimeout);
            frm.ShowDialog();
            PingTimeout = frm.TimeoutTime;
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Both start-up paths end in the same branch below. With no `init_file_path`, the user
            // picks New or Open in `StartForm`. Otherwise the form is filled as an Open request
            // without being shown, e.g. "C:\p\proj.x" gives DirName "C:\p" and FileName "proj.x".
            StartForm form = new StartForm();
            if (Program.init_file_path == "")
            {
                form.ShowDialog();
            }
            else
            {
                form.Operate = StartForm.OperateType.OperateOpen;
                form.DirName = Path.GetDirectoryName(Path.GetFullPath(Program.init_file_path));
                form.FileName = Path.GetFileName(Program.init_file_path);
            }
            {
                // If `Operate` is neither New nor Open, nothing is loaded or created.
                if (form.Operate == StartForm.OperateType.OperateNew)
                {
                    // For a new project, `DirName` is the project folder itself. `CreateDirectory`
                    // does nothing when a folder already exists, so picking an existing folder
                    // still works.
                    FilePass = form.DirName;
                    Directory.CreateDirectory(FilePass);
                    Directory.CreateDirectory(FilePass + @"\Logic");
                    Project_Name = form.FileName;
                    treeView_Exploer.Nodes.Clear();
                    // The root node is keyed by the project name. The Device child comes first
                    // (its label shows the chosen type in brackets) and Logic second; later
                    // handlers rely on that order.
                    treeView_Exploer.Nodes.Add(Project_Name, Project_Name, 0, 0);
                    treeView_Exploer.Nodes[0].Nodes.Add("Device", LDProgrammer.Properties.Resources.maintree_Device + "[" + form.ib_type + "]", 1, 1);
                    treeView_Exploer.Nodes[0].Nodes.Add("Logic", LDProgrammer.Properties.Resources.maintree_Logic, 1, 1);
                    // A new project gets a fresh `clsshare` holding only the chosen `ib_type`.
                    share = new clsshare();
                    share.IB_Type = form.ib_type;
                }
                else if (form.Operate == StartForm.OperateType.OperateOpen)
                {

                    Project_Name = form.FileName;
                    FilePass = form.DirName;
                    // `Binary_Read` reads the project file at FilePass\Project_Name and reports
                    // success. Only on success is `ld_list` rebuilt from scratch from the *.lpg2
                    // files in the Logic subfolder.
                    if (Binary_Read(FilePass + @"\" + Project_Name))
                    {
                        share.ld_list = new SortedList<string, clsLDData>();
                        foreach (string filepath in Directory.GetFiles(FilePass + @"\Logic", "*.lpg2"))
                        {
                            // A new formatter is made for each file, with `clsTypeBinder` as its
                            // Binder, which decides how serialized type names resolve to types
                            // while deserializing.
                            BinaryFormatter Binaly_bf = new BinaryFormatter { Binder = new clsTypeBinder() };
                            // Any exception while loading one file is swallowed and that file is
                            // skipped, so the rest still load. This covers a stream that cannot be
                            // opened, a cast that fails, or a duplicate name.
                            try
                            {

                                FileStream Binaly_stream = new FileStream(filepath, FileMode.Open);

                                var listItem = (clsLDData)Binaly_bf.Deserialize(Binaly_stream);
                                // Passed by ref so `OldLogic_Addtional_Data` can amend or replace
                                // the item before the checks below.
                                OldLogic_Addtional_Data(ref listItem);
                                // Logic without `comment_type` gets eight entries, all Axis2.
                                if (listItem.comment_type == null)
                                {
                                    listItem.comment_type = new clsNodeProperty.axis_type[]
                                        {
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2
                                        };
                                }
                                // Data loaded with `NO_license` is treated as `Custom` from here
                                // on.
                                if (listItem.Ltype == LicenceType.NO_license)
                                {
                                    listItem.Ltype = LicenceType.Custom;
                                }
                                // Keyed by the Name stored inside the file, not the file name.
                                // `SortedList.Add` throws on a duplicate key, so a second file
                                // with the same Name is dropped by the catch below.
                                share.ld_list.Add(listItem.Name, listItem);
                                Binaly_stream.Close();

                            }
                            catch { }
                        }
                        // Runs once, after every logic file has been tried, so the tree shows the
                        // complete list.
                        Tree_Reflesh();

                    }
                    else
                    {
                        // On a failed project read, `ld_list` is left as it was and only the error
                        // box is shown.
                        MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_4545, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// 範囲削除メニューがクリックされた場合。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void deleteRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only once a project path is set. The selected node's parent label is the
            // network address the range dialog works on.
            if (FilePass != "")
            {
                frmDeleteRange frm = new frmDeleteRange(treeView_Exploer.SelectedNode.Parent.Text);
                frm.Read_Only = true;
                frm.ShowDialog();
                // Confirmation is asked once, on the first ID that exists in the network, and that
                // answer covers the rest. IDs not in the network are passed over without a prompt.
                // For example, with IDs 3, 4 and 5 where only 4 and 5 exist, the prompt appears at
                // 4, and Yes removes 4 and 5.
                bool Dialog_Out_Flag = true;
                DialogResult answer = System.Windows.Forms.DialogResult.Cancel;
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (int no in frm.NodeIDs)
                    {
                        // An exception for one ID, such as an unknown network address key, is
                        // swallowed and the loop goes on to the next ID.
                        try
                        {
                            if (share.network_list[frm.Network_Address].ContainsKey(no))
                            {
                                if (Dialog_Out_Flag)
                                {
                                    answer = MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_4583, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                    Dialog_Out_Flag = false;
                                }
                                if (DialogResult.Yes == answer)
                                {
                                    share.network_list[frm.Network_Address].Remove(no);
                                    // The tree path is root, then Device, then the node keyed by
                                    // network address, then "Node" plus the ID. The data entry is
                                    // removed first, then its tree node.
                                    treeView_Exploer.Nodes[0].Nodes[0].Nodes[frm.Network_Address].Nodes["Node" + no].Remove();
                                }
                                else
                                {
                                    // No stops the whole loop, so no later ID is removed either.
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                }

            }
        }

        private void lDRecorderToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Needs a selected LD editor window whose logic in `ld_list` (found by the window's
            // Name) has `compile_end_flag` set; otherwise one of the two warnings below is shown.
            frmLD lddialog = Get_Select_Form();
            if (lddialog != null)
            {
                if (((clsLDData)share.ld_list[lddialog.Name]).compile_end_flag)
                {
                    // Before the monitor dialog opens, every open `frmLifeTime` child has its UDP
                    // client closed and cleared.
                    foreach (System.Windows.Forms.Form childframe in MdiChildren)
                    {
                        if (childframe is frmLifeTime)
                        {
                            frmLifeTime netset = (frmLifeTime)childframe;
                            if (netset.udp != null)
                            {
                                netset.udp.Close();
                                netset.udp = null;
                            }
                        }
                    }
                    frmMonitorStart frm = new frmMonitorStart(share, lddialog.Name);
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        // The recorder is an executable in the "LD Recorder" folder under the
                        // start-up path. The logic file it gets is FilePass\Logic\<window
                        // name>.lpg2.
                        string Monitor_Program_Path = Application.StartupPath + @"\LD Recorder\dratazo Configurator for Ethernet IP and Profinet.exe";
                        string Logic_File_Path = FilePass + "\\Logic\\" + lddialog.Name + ".lpg2";
                        if (File.Exists(Logic_File_Path))
                        {
                            if (File.Exists(Monitor_Program_Path))
                            {
                                // Arguments are the quoted logic path, then the two addresses from
                                // the dialog, separated by spaces, e.g. "C:\p\Logic\Main.lpg2"
                                // followed by both addresses. `WaitForExit` blocks this UI thread
                                // until the recorder closes.
                                System.Diagnostics.Process p = System.Diagnostics.Process.Start(Monitor_Program_Path, "\"" + Logic_File_Path + "\" " + frm.IB_E_Address + " " + frm.PC_Address);
                                p.WaitForExit();
                            }
                            else
                            {
                                MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_4648, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_4653, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
                else
                {
                    MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_4659, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_4664, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }



        }

        private void jogMultiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The node numbers are the keys from `Get_Node_List`. The dialog opens only when at
            // least one node exists. `Select` is lazy, so `Any` and `ToArray` each enumerate the
            // list.
            var NodeNo_list = clsshare_method.Get_Node_List(share).Select(item => item.Key);
            if (NodeNo_list.Any())
            {
                frmJog_Control frm = new frmJog_Control(NodeNo_list.ToArray());
                frm.ShowDialog();
            }
        }

        private void 金具診断ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var NodeNo_list = clsshare_method.Get_Node_List(share).Select(item => item.Key);
            if (NodeNo_list.Any())
            {
                // An empty address after the selection dialog skips the monitor. The monitor is
                // modeless and owned by this form, so it stays open alongside the editor.
                string ip = "";
                using (frmSelectIP frmIP = new frmSelectIP())
                {
                    frmIP.ShowDialog();
                    ip = frmIP.IP_address;
                }
                if (ip != "")
                {
                    frmCurrentMonitor2 frm = new frmCurrentMonitor2(NodeNo_list.ToArray(), ip);
                    frm.Show(this);
                }
            }
        }

        private void commentToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The selected node is keyed "Node" plus its number and sits under a node whose label
            // is the network address, e.g. "Node12" gives 12.
            var node = treeView_Exploer.SelectedNode;
            string network_address = node.Parent.Text;
            int node_no = Convert.ToInt32(node.Name.Replace("Node", ""));
            var node_data = share.network_list[network_address][node_no];
            // A null comment is stored back as "", so the dialog and the label code below always
            // see a string.
            if (node_data.Comment == null)
            {
                node_data.Comment = "";
            }
            using (var frm = new frmInputComment(node_data.Comment))
            {
                // Input is capped at 50 characters. A null `frm.comment` after the dialog leaves
                // the data and the label unchanged.
                frm.MaxLength = 50;
                frm.ShowDialog();
                if (frm.comment != null)
                {
                    node_data.Comment = frm.comment;
                    // A non-empty comment is shown in brackets after the node label and number,
                    // e.g. "… 12 (Pump)"; an empty one leaves just the label and number.
                    if (node_data.Comment != "")
                    { node.Text = LDProgrammer.Properties.Resources.maintree_Node + node_no.ToString() + " (" + node_data.Comment + ")"; }
                    else
                    { node.Text = LDProgrammer.Properties.Resources.maintree_Node + node_no.ToString(); }
                }
            }
        }

        private void chaper1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same pattern runs for each chapter: the Manual folder under the start-up path,
            // the "en" subfolder unless the language is ja, then ChapterN.pdf. Any exception, such
            // as from a missing file, is swallowed so the menu does nothing.
            try
            {
                string pass = @"\en\Chapter1.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter1.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }


        }

        private void chapter2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter2.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter2.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }

        }

        private void chapter3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter3.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter3.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }

        }

        private void chapter4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter4.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter4.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }
        }

        private void chapter5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter5.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter5.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }
        }

        private void chapter6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter6.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter6.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }
        }

        private void chapter7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter7.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter7.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }
        }

        private void chapter8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter8.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter8.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }
        }

        private void chapter9ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter9.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter9.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }
        }

        private void chapter10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pass = @"\en\Chapter10.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Chapter10.pdf";
                }
                frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                frm.Show();
            }
            catch { }
        }

        private void toolStripButton_Update_Click(object sender, EventArgs e)
        {
            // Fills the PC address box with the host's IPv4 addresses only. Selecting the first
            // one raises `SelectedIndexChanged`, which sets `PC_Address`; with no addresses,
            // nothing is selected and `PC_Address` keeps its value.
            var hostaddress = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
            var seachable_ip = hostaddress.Where(ip => ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).Select(ip => ip.ToString());
            toolStripcmb_pcip.Items.Clear();
            toolStripcmb_pcip.Items.AddRange(seachable_ip.ToArray());
            if (toolStripcmb_pcip.Items.Count > 0)
            {
                toolStripcmb_pcip.SelectedIndex = 0;
            }
        }

        private void toolStripcmb_pcip_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only text that matches a list item is accepted. `Tag` holds the last accepted
            // address and restores the text otherwise. Focus then moves to the menu strip.
            string SelectIP = toolStripcmb_pcip.Text;
            if (toolStripcmb_pcip.Items.Contains(SelectIP))
            {
                toolStripcmb_pcip.Tag = SelectIP;
                PC_Address = IPAddress.Parse(SelectIP);
            }
            else
            {
                toolStripcmb_pcip.Text = (string)toolStripcmb_pcip.Tag;
            }
            menuStrip1.Focus();
        }

        private void toolStripMenuItemChangeIB_Click(object sender, EventArgs e)
        {
            // Finds the node data the same way as the comment handler: the network address from
            // the parent label, the number from "Node" plus the number.
            var node = treeView_Exploer.SelectedNode;
            string network_address = node.Parent.Text;
            int node_no = Convert.ToInt32(node.Name.Replace("Node", ""));
            var node_data = share.network_list[network_address][node_no];
            using (var frm = new frmChangeType(node_data))
            {
                var result = frm.ShowDialog();
                // Only on OK is the node's Comment overwritten with its axis value, after which
                // the whole tree is rebuilt to show it.
                if (result == DialogResult.OK)
                {
                    node_data.Comment = node_data.axis.ToString();
                    Tree_Reflesh();
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Exportメニューが押された場合。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected node's label is used as the logic key, so nothing happens unless a
            // logic entry is selected.
            string logic_name = treeView_Exploer.SelectedNode.Text;
            if (share.ld_list.ContainsKey(logic_name))
            {
                // Changes go to the clone. Name and writer are copied over explicitly, dates are
                // set to now, compile info is reset with `compile_end_flag` set, and `Logic` and
                // `Logic_param` are nulled. The .lcmt file so carries the rest of the data without
                // the program.
                var new_logicdata = share.ld_list[logic_name].Clone();
                new_logicdata.Name = share.ld_list[logic_name].Name;
                new_logicdata.writer_name = share.ld_list[logic_name].writer_name;
                new_logicdata.created_date = DateTime.Now;
                new_logicdata.build_date = DateTime.Now;
                new_logicdata.compile_date_time = "";
                new_logicdata.compile_end_flag = true;
                new_logicdata.Logic_param = null;
                new_logicdata.Logic = null;

                using (SaveFileDialog Binaly_sfd = new SaveFileDialog())
                {
                    Binaly_sfd.DefaultExt = ".lcmt";
                    Binaly_sfd.InitialDirectory = FilePass;
                    Binaly_sfd.Filter = "LadderComment_File(*.lcmt)|*.lcmt";
                    Binaly_sfd.FileName = logic_name;
                    if (DialogResult.OK == Binaly_sfd.ShowDialog())
                    {

                        // `FileMode.Create` overwrites an existing file of the chosen name. This
                        // formatter has no custom Binder, unlike the one used when loading.
                        using (FileStream Binaly_stream = new FileStream(Binaly_sfd.FileName, FileMode.Create))
                        {
                            BinaryFormatter Binaly_bf = new BinaryFormatter();
                            Binaly_bf.Serialize(Binaly_stream, new_logicdata);
                            Binaly_stream.Close();
                        }

                    }

                }
            }
        }

        //LDコメントファイルを一括出力
        private void SaveCommentLogic(string _directory)
        {
            // Writes one .lcmt per entry in `ld_list`, stripped in the same way as the single
            // export above. `_directory` is joined as plain text, so it must end with a separator,
            // e.g. "C:\out\" plus "Main" gives C:\out\Main.lcmt. Existing files are overwritten.
            foreach (clsLDData iterVal in share.ld_list.Values)
            {
                clsLDData new_logicdata = iterVal.Clone();
                new_logicdata.Name = iterVal.Name;
                new_logicdata.writer_name = iterVal.writer_name;
                new_logicdata.created_date = DateTime.Now;
                new_logicdata.build_date = DateTime.Now;
                new_logicdata.compile_date_time = "";
                new_logicdata.compile_end_flag = true;
                new_logicdata.Logic_param = null;
                new_logicdata.Logic = null;

                string Out_Path = _directory + new_logicdata.Name + ".lcmt";
                using (FileStream fs = new FileStream(Out_Path, FileMode.Create))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, new_logicdata);
                    fs.Close();
                }
            }
        }

        private void appendixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the chapter handlers, the appendix checks that the file exists first and
                // does nothing if it is missing.
                string pass = @"\en\Appendix.pdf";
                if (LDProgrammer.Program.language == LANGUAGE.ja)
                {
                    pass = @"\ja\Appendix.pdf";
                }
                if (File.Exists(Application.StartupPath + @"\Manual" + pass))
                {
                    frmPDF frm = new frmPDF(Application.StartupPath + @"\Manual" + pass);
                    frm.Show();
                }
            }
            catch { }
        }


        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // `components` holds designer-created items and is disposed only on an explicit
            // Dispose, not from the finalizer path; the base Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #endregion
    }
}
