/*
 * Implements the main MDI window's project tree and menus: it builds an explorer tree from the
 * shared project data, opens editors and dialogs when tree items are clicked, passes keys and menu
 * commands to the active ladder editor, and creates, opens and closes projects. Tree_Reflesh
 * builds the node hierarchy, and the click handler finds its way back to the data through that
 * hierarchy, so the two must stay in step. Level 0 is the project, level 1 is the Device and Logic
 * folders, level 2 is networks or ladder programs, level 3 is nodes or program items, and level 4
 * is a node's Property and Logic items. The object in share and the folder in FilePass are
 * replaced or cleared together whenever a project is created, opened or closed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace LDProgrammer
{
    public partial class frmMain : Form
    {
        #region 項目編集
        #region Menu

        #region Project
        private void japanseToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers are detached before Checked is changed, so setting the flags here does
            // not raise either handler again. They are reattached at the end.
            japaneseToolStripMenuItem.CheckedChanged -= japanseToolStripMenuItem_CheckedChanged;
            englishToolStripMenuItem.CheckedChanged -= englishToolStripMenuItem_CheckedChanged;
            japaneseToolStripMenuItem.Checked = true;
            if (japaneseToolStripMenuItem.Checked)
            {
                // The two language items are kept mutually exclusive. The new language only takes
                // effect after a restart.
                englishToolStripMenuItem.Checked = false;
                MessageBox.Show("You must restart the application to apply the changes.");
            }
            japaneseToolStripMenuItem.CheckedChanged += japanseToolStripMenuItem_CheckedChanged;
            englishToolStripMenuItem.CheckedChanged += englishToolStripMenuItem_CheckedChanged;
        }
        #region ﾋﾟｸﾁｬ出力
        private void panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            // The handler detaches itself while it forwards the scroll, so a wheel event that
            // arrives during the scroll is not handled by it. It reattaches after a 1 ms pause.
            panel1.MouseWheel -= new MouseEventHandler(panel1_MouseWheel);
            frmLD frm = Get_Select_Form();
            if (frm != null)
            {
                // e.Delta is passed through unchanged, so its sign and size decide the scroll
                // direction and distance in the active ladder editor.
                frm.FormScroll(e.Delta);
            }
            Thread.Sleep(1);
            panel1.MouseWheel += new MouseEventHandler(panel1_MouseWheel);
        }
        #endregion
        #endregion

        #region Edit
        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLD frm = Get_Select_Form();
            if (frm != null)
            {
                // The menu command reaches the editor through its key handler as a synthetic key
                // combination. The menu and the keyboard therefore share one code path in frmLD,
                // and this combination must match what that handler expects.
                frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.Insert | Keys.Space | Keys.Shift));
            }
        }

        private void deletToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLD frm = Get_Select_Form();
            if (frm != null)
            {
                // Same pattern as Insert: a synthetic Delete combination is sent through the
                // editor's key handler.
                frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.Delete | Keys.Space | Keys.Shift));
            }
        }

        private void commentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // comment_Hight is the extra row height used when comments are shown: 30 when the menu
            // item is checked, 0 when it is not.
            comment_flag = commentToolStripMenuItem.Checked;
            if (comment_flag)
            {
                comment_Hight = 30;
            }
            else
            {
                comment_Hight = 0;
            }
            // Only ladder editors react. Other MDI children such as device monitors are skipped by
            // the type check.
            foreach (Form frm in this.MdiChildren)
            {
                // The ratio is captured before the scroll bar and its maximum are recomputed for
                // the new row height, and it is applied again after the redraw. Keep this order so
                // the view stays at the same relative position when comment rows appear or
                // disappear.
                if (frm is frmLD)
                {
                    ((frmLD)frm).setVScrollRatio();
                    ((frmLD)frm).setVScrollBar();
                    ((frmLD)frm).setVScrollMax();
                    ((frmLD)frm).setVScrollBar();
                    ((frmLD)frm).reDraw();
                    ((frmLD)frm).setVSsrollValueByRatio();
                }
            }
        }

        /// <summary>
        /// Returns the active MDI child as a ladder editor. When no child is active the cast yields
        /// null; when the active child is another form type the cast throws and the catch returns
        /// null. Callers therefore only need a null check.
        /// </summary>
        public frmLD Get_Select_Form()
        {
            try
            {
                return (frmLD)this.ActiveMdiChild;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #endregion

        #region Tree作成と更新

        /// <summary>
        /// Rebuilds the whole explorer tree from share. Node keys ("Device", "Logic",
        /// "Node&lt;n&gt;", "Program", ...) and texts are what the click handlers later match
        /// against.
        /// </summary>
        public void Tree_Reflesh()
        {
            treeView_Exploer.Nodes.Clear();
            treeView_Exploer.Nodes.Add(Project_Name);
            // The Device folder text includes the current IB_Type, so changing the type needs a
            // rebuild to show it.
            treeView_Exploer.Nodes[0].Nodes.Add("Device", LDProgrammer.Properties.Resources.maintree_Device + "[" + share.IB_Type.ToString() + "]", 1, 1);
            treeView_Exploer.Nodes[0].Nodes.Add("Logic", LDProgrammer.Properties.Resources.maintree_Logic, 1, 1);

            // data.count is the enumeration position. Because networks are added to a freshly
            // cleared folder in the same order, it equals the index of the child just added, and
            // the inner loop uses it to reach that child.
            foreach (var data in share.network_list.Select((data, count) => new { data, count }))
            {
                treeView_Exploer.Nodes[0].Nodes[0].Nodes.Add(data.data.Key.ToString(), data.data.Key.ToString(), 2, 2);
                
                foreach (var data_node in share.network_list[data.data.Key])
                {
                    // Keys of 255 and above mark end nodes and get no tree entry. For example,
                    // nodes 1, 2 and 255 produce only Node1 and Node2.
                    if (data_node.Key >= 255)
                    {
                        continue;   //終了Nodeは飛ばす
                    }

                    clsNodeProperty prop = share.network_list[data.data.Key][data_node.Key];
                    string Comment_Txt = "";

                    //Node名の後ろにコメントを付ける。
                    if (prop.Comment != null && prop.Comment != "")
                    {
                        Comment_Txt = " (" + prop.Comment + ")";
                    }
                    else
                    {
                        // A node with no comment is given its axis type as the comment. This
                        // writes into the shared node property, not just into the label.
                        prop.Comment = data_node.Value.axis.ToString();
                        Comment_Txt = " (" + prop.Comment + ")";
                    }

                    //Node1つ
                    treeView_Exploer.Nodes[0].Nodes[0].Nodes[data.count].Nodes.Add("Node" + data_node.Key.ToString(), LDProgrammer.Properties.Resources.maintree_Node + data_node.Key.ToString() + Comment_Txt, 1, 1);
                    // i is the index of the node entry just added, used to hang its Property and
                    // Logic children under it.
                    int i = treeView_Exploer.Nodes[0].Nodes[0].Nodes[data.count].Nodes.Count - 1;
                    treeView_Exploer.Nodes[0].Nodes[0].Nodes[data.count].Nodes[i].Nodes.Add("Property", LDProgrammer.Properties.Resources.maintree_Property, 3, 3);
                    treeView_Exploer.Nodes[0].Nodes[0].Nodes[data.count].Nodes[i].Nodes.Add("Logic", LDProgrammer.Properties.Resources.maintree_Logic, 4, 4);
                }
            }

            foreach (var data in share.ld_list.Select((data, count) => new { data, count }))
            {
                // The key and text of each ladder entry are the program name. frm_FormClosing
                // later finds the entry by that key using the form's Name.
                treeView_Exploer.Nodes[0].Nodes[1].Nodes.Add(data.data.Key, data.data.Key, 4, 4);

                // Program and Device List items exist only for editable programs. Information is
                // always added, so it is child index 2 when IsEdit is true and index 0 otherwise.
                if (share.ld_list[data.data.Key].IsEdit)
                {
                    if (share.ld_list[data.data.Key].comment_type != null)
                    {
                        // The Program label shows only the first of the program's comment types.
                        treeView_Exploer.Nodes[0].Nodes[1].Nodes[data.count].Nodes.Add("Program", LDProgrammer.Properties.Resources.maintree_Program + "(" + share.ld_list[data.data.Key].comment_type[0].ToString() + ")", 4, 4);
                    }
                    else
                    {
                        treeView_Exploer.Nodes[0].Nodes[1].Nodes[data.count].Nodes.Add("Program", LDProgrammer.Properties.Resources.maintree_Program, 4, 4);
                    }
                    treeView_Exploer.Nodes[0].Nodes[1].Nodes[data.count].Nodes.Add("Device List", LDProgrammer.Properties.Resources.maintree_DeviceList, 5, 5);
                }
                treeView_Exploer.Nodes[0].Nodes[1].Nodes[data.count].Nodes.Add("Information", LDProgrammer.Properties.Resources.maintree_Information, 6, 6);
            }

            this.Refresh();
        }
        #endregion

        #region ﾂﾘｰのｱｲﾃﾑ操作
        //クリックによる図面と入力画面の表示
        private void treeView_Exploer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Level 3 covers Program, Device List and Information under a ladder program, and also
            // node entries under a network. The grandparent text check keeps network nodes out of
            // this branch.
            int level = e.Node.Level;
            //ラダー,入力画面,FB以下
            if (level == 3)
            {
                //ラダーの時
                if (e.Node.Parent.Parent.Text == LDProgrammer.Properties.Resources.maintree_Logic)
                {
                    //プログラム呼び出し
                    //プログラム既に編集されていて、開かれていた場合。
                    string Parent = e.Node.Parent.Text;
                    //プログラム編集画面を開いていた場合はアクティブにしてやる。
                    //プログラム編集画面の場合
                    if (e.Node.Text.StartsWith(LDProgrammer.Properties.Resources.maintree_Program))
                    {
                        //フォーム位置を原点に持ってきて見えるようにしておく.
                        frmLD.Last_Location = new Point(0, 0);
                        // Open editors are matched by window Text, which is set to the program
                        // name when the editor is created.
                        IEnumerable<Form> check = from form in MdiChildren
                                                  where form.Text == Parent
                                                  select form;
                        // No editor is open yet. loadingLDList stops a second click from starting
                        // another load while the background load for the same program is still
                        // running.
                        if (check.Count() == 0)
                        {
                            if (!loadingLDList.Contains(Parent) && share.ld_list.ContainsKey(Parent))
                            {
                                loadingLDList.Add(Parent);
                                frmLD frm2 = new frmLD(Parent, share);
                                // The wait dialog is sized to the number of logic lines and
                                // advances once per line reported by the worker.
                                frmwait pleasewait = new frmwait(share.ld_list[Parent].Logic_param.Count);
                                pleasewait.Show();
                                BackgroundWorker bworker = new BackgroundWorker();
                                bworker.WorkerReportsProgress = true;
                                // DoWork adds every stored line to the still-hidden editor, then
                                // copies the saved editor parameters.
                                bworker.DoWork += (a, b) =>
                                {
                                    frm2.Text = Parent;
                                    frm2.Name = Parent;
                                    for (int i = 0; i < share.ld_list[Parent].Logic_param.Count; i++)
                                    {
                                        frm2.Add_Line(share.ld_list[Parent].Logic_param[i]);
                                        bworker.ReportProgress(i);
                                    }
                                    frm2.Copy_Parameter(share.ld_list[Parent].frmld);
                                };
                                bworker.ProgressChanged += (a, b) =>
                                {
                                    pleasewait.Increment();
                                };
                                // RunWorkerCompleted is raised on the UI thread, since the worker
                                // was started from it. It attaches the editor to this MDI parent,
                                // shows it, clears the caller node because the program was opened
                                // from its own entry, and hooks the close handlers. Finally it
                                // removes the name from loadingLDList so the program can be opened
                                // again later.
                                bworker.RunWorkerCompleted += (a, b) =>
                                {
                                    frm2.MdiParent = this;
                                    frm2.Text = Parent;
                                    frm2.Name = Parent;
                                    frm2.SuspendLayout();
                                    frm2.Show();
                                    frm2.Call_Node = ""; 
                                    frm2.Set_Link_Node();
                                    frm2.FB_Reflesh();
                                    frm2.FormClosing += new FormClosingEventHandler(frm_FormClosing);
                                    frm2.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                                    pleasewait.Close();
                                    frm2.ResumeLayout();
                                    frm2.AutoScroll = true;
                                    loadingLDList.Remove(Parent);
                                };
                                bworker.RunWorkerAsync();
                            }
                            // Returns whether or not a load was started. A program name missing
                            // from ld_list is silently ignored.
                            return;
                        }
                        else
                        {
                            //ｵﾝﾗｲﾝﾓｰﾄﾞｵﾌﾗｲﾝﾓｰﾄﾞの処理を同じ処理でやる。
                            if (!online_flag)
                            {
                                ((frmLD)check.First()).Call_Node = ""; //自分を呼び出す人の情報を消す。
                                ((frmLD)check.First()).Set_Link_Node();
                            }
                            //ﾌｫｰﾑが最小化されていた場合は、標準化する。
                            if (check.First().WindowState != FormWindowState.Minimized)
                            {
                                // An editor that is not minimized is only brought to the front.
                                check.First().Activate();
                                return;
                            }
                            else
                            {
                                // A minimized editor is activated while still minimized and then
                                // maximized, so it ends up in front at full size.
                                check.First().WindowState = FormWindowState.Minimized;
                                check.First().Activate();
                                check.First().WindowState = FormWindowState.Maximized;
                                return;
                            }
                        }
                    }
                    else if (e.Node.Text == LDProgrammer.Properties.Resources.maintree_DeviceList)
                    {
                        // Device List windows are identified by program name plus the DeviceList
                        // resource suffix, so each program has at most one monitor window.
                        string iofrm_name = Parent + LDProgrammer.Properties.Resources.DeviceList;
                        IEnumerable<Form> check = from form in MdiChildren
                                                  where form.Text == iofrm_name
                                                  select form;
                        if (check.Any())
                        {
                            check.First().Activate();
                            check.First().WindowState = FormWindowState.Normal;
                            return;
                        }
                        frmIOMonitor frm = new frmIOMonitor(share.ld_list[Parent]);
                        frm.Name = Parent + LDProgrammer.Properties.Resources.DeviceList;
                        frm.Text = Parent + LDProgrammer.Properties.Resources.DeviceList;
                        frm.MdiParent = this;
                        frm.Show();
                        return;
                    }
                    else if (e.Node.Text == LDProgrammer.Properties.Resources.maintree_Information)
                    {
                        string LDName = e.Node.Parent.Text;
                        if (share.ld_list.ContainsKey(LDName))
                        {
                            clsLDData ld = share.ld_list[LDName];
                            // The Information dialog is modal. On OK, only the program name and
                            // writer name are copied back into the program data.
                            frmInformation frm2 = new frmInformation(ld.Name, ld.created_date, ld.build_date, ld.logic_size, ld.writer_name, false);
                            if (DialogResult.OK == frm2.ShowDialog())
                            {
                                ld.Name = frm2.logic_name;
                                ld.writer_name = frm2.writer_name;
                                // Index 2 is the Information item of an editable program (Program,
                                // Device List, Information). Only then does a Program item exist
                                // whose label needs refreshing.
                                if (e.Node.Index == 2)
                                {
                                    string type = "(" + ld.comment_type[0].ToString() + ")";
                                    foreach (object obj in treeView_Exploer.Nodes[0].Nodes[1].Nodes)
                                    {
                                        if (obj is TreeNode)
                                        {
                                            TreeNode node = (TreeNode)obj;
                                            // The ladder entry whose text equals the program's
                                            // current name gets its Program label rebuilt from
                                            // comment_type[0].
                                            if (node.Text == ld.Name)
                                            {
                                                node.Nodes[0].Text = LDProgrammer.Properties.Resources.maintree_Program + type;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (level == 4)
            {

                // At level 4 the parent is a node entry and the grandparent is its network. The
                // node number is parsed from the entry key, so "Node12" gives 12.
                string name = e.Node.Parent.Parent.Text.ToString();
                string node_id = e.Node.Parent.Name.Replace("Node", "");
                int node = Convert.ToInt32(node_id);
                if (e.Node.Text == LDProgrammer.Properties.Resources.maintree_Property)
                {
                    //Onlineのﾌﾟﾛﾊﾟﾃｨは開けない。
                    if (online_flag)
                    {
                        // Node properties cannot be edited while online.
                        return;
                    }
                    // Before the property dialog opens, every life-time window's UDP client is
                    // closed and cleared.
                    foreach (Form frm in this.MdiChildren)
                    {
                        if (frm is frmLifeTime)
                        {
                            frmLifeTime life = (frmLifeTime)frm;
                            if (life.udp != null)
                            {
                                life.udp.Close();
                                life.udp = null;
                            }
                        }
                    }
                    // The tree selection is cleared before the modal dialog opens.
                    treeView_Exploer.SelectedNode = null;
                    clsNodeProperty c_Node = share.network_list[name][node];

                    //ﾌﾟﾛﾊﾟﾃｨを開く
                    frmProperty Form = new frmProperty(share, c_Node);
                    //Start Index追加対応に伴い、呼び出し方変更
                    Form.ShowDialog(this);
                }
                // A "Network" item at this level returns here without further handling.
                if (e.Node.Text == "Network") //Nodeを追加できるようにしておくためだけの条件
                {
                    return;
                }
                //ラダー図面と、FB
                if (e.Node.Text == LDProgrammer.Properties.Resources.maintree_Logic)
                {
                    // The node's Logic item opens the ladder program assigned to that node. An
                    // empty LogicName means no program is assigned, and nothing happens.
                    clsNodeProperty c_Node = share.network_list[name][node];
                    string LogicName = c_Node.LogicName;
                    if (LogicName != "")
                    {
                        //プログラム呼び出し
                        //プログラム既に編集されていて、開かれていた場合。
                        //プログラム編集画面を開いていた場合はアクティブにしてやる。
                        frmLD.Last_Location = new Point(0, 0);
                        // Open editors are again matched by window Text, the same check used for
                        // Program items.
                        IEnumerable<Form> check = from form in MdiChildren
                                                  where form.Text == LogicName
                                                  select form;
                        if (!check.Any())
                        {
                            if (!loadingLDList.Contains(LogicName) && share.ld_list.ContainsKey(LogicName))
                            {
                                // Only editable programs are loaded. Other programs show a message
                                // instead of opening.
                                if (share.ld_list[LogicName].IsEdit)
                                {
                                    loadingLDList.Add(LogicName);
                                    frmLD frm2 = new frmLD(LogicName, share);
                                    frmwait pleasewait = new frmwait(share.ld_list[LogicName].Logic_param.Count);
                                    pleasewait.Show();
                                    BackgroundWorker bworker = new BackgroundWorker();
                                    bworker.WorkerReportsProgress = true;
                                    bworker.DoWork += (a, b) =>
                                    {
                                        frm2.Text = LogicName;
                                        frm2.Name = LogicName;
                                        for (int i = 0; i < share.ld_list[LogicName].Logic_param.Count; i++)
                                        {
                                            frm2.Add_Line(share.ld_list[LogicName].Logic_param[i]);
                                            bworker.ReportProgress(i);
                                        }
                                        frm2.Copy_Parameter(share.ld_list[LogicName].frmld);
                                    };
                                    bworker.ProgressChanged += (a, b) =>
                                    {
                                        pleasewait.Increment();
                                    };
                                    bworker.RunWorkerCompleted += (a, b) =>
                                    {
                                        frm2.MdiParent = this;
                                        frm2.Text = LogicName;
                                        frm2.Name = LogicName;
                                        frm2.Show();
                                        frm2.WindowState = FormWindowState.Maximized;
                                        frm2.AutoScroll = true;
                                        if (!frm2.Get_Online_Mode())
                                        {
                                            // Call_Node records the calling node as the network
                                            // text with "xx" removed, followed by the node number.
                                            // For example, network "Lxx" and node 3 give "L3". It
                                            // is not recorded while the editor is in online mode.
                                            frm2.Call_Node = e.Node.Parent.Parent.Text.ToString().Replace("xx", "") + node.ToString(); //自分を呼び出す人の情報を保存
                                        }
                                        frm2.Set_Link_Node();
                                        frm2.FB_Reflesh();
                                        frm2.FormClosing += new FormClosingEventHandler(frm_FormClosing);
                                        frm2.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                                        pleasewait.Close();
                                        frm2.ResumeLayout();
                                        frm2.AutoScroll = true;
                                        loadingLDList.Remove(LogicName);
                                    };
                                    bworker.RunWorkerAsync();
                                }
                                else
                                {
                                    MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_750);
                                }
                            }
                            // Reached after starting a load, showing the message, or finding the
                            // program missing or already loading.
                            return;
                        }
                        else
                        {
                            //ｵﾝﾗｲﾝﾓｰﾄﾞ中は、呼び出しを更新しないようにする。
                            if (!((frmLD)check.First()).Get_Online_Mode())
                            {
                                ((frmLD)check.First()).Call_Node = e.Node.Parent.Parent.Text.ToString().Replace("xx", "") + node.ToString(); //自分を呼び出す人の情報を保存
                            }
                            ((frmLD)check.First()).Set_Link_Node();
                            check.First().WindowState = FormWindowState.Maximized;//最大化にしておく
                            check.First().Activate();
                            ((frmLD)check.First()).Refresh();
                            return;
                        }
                    }
                }
            }
        }
        //プログラム編集画面が閉じられたら、ｼｪｱの参照を切る。
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the program's reference to its editor once the window has closed. Any
            // exception here is swallowed.
            try
            {
                Form f = (Form)sender;
                string LDName = "";
                if (f is frmLD)
                {
                    // Only ladder editors supply a program name. For other forms no ladder entry
                    // is cleared.
                    LDName = f.Text;
                }
                f = null;
                if (share.ld_list.ContainsKey(LDName))
                {
                    share.ld_list[LDName].frmld = null;
                }
            }
            catch { }
        }
        //ｵﾝﾗｲﾝ中はﾂﾘｰ表示を戻す
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While online, closing an editor resets its ladder entry icon to image 4. The entry
            // is found by the form's Name used as the node key. A missing entry gives a null node,
            // whose exception is caught.
            if (online_flag)
            {
                try
                {
                    Form f = (Form)sender;
                    TreeNode n = treeView_Exploer.Nodes[0].Nodes[1].Nodes[f.Name];
                    n.ImageIndex = 4;
                    n.SelectedImageIndex = 4;
                }
                catch { }
            }
        }
        #endregion

        #region Key入力関係
        //矢印ｷｰの通常の移動ではなく、ﾌｫｰｶｽのある要素を選択出力のﾌｫｰﾑに移動させる。
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Intercepts keys before normal control routing, so the arrow keys do not move focus
            // between controls.
            try
            {
                //現状のKey入力をｻﾎﾟｰﾄしている一部のだけ処理する
                //矢印Key,文字ｷｰ
                if ((int)keyData >= 0x41 && (int)keyData <= 0x5A || keyData == Keys.Return ||
                    keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down)
                {
                    frmLD frm = Get_Select_Form();
                    if (frm != null)
                    {
                        frm.frmLD_KeyDown(null, new KeyEventArgs(keyData)); ;
                    }
                    //モニタｰ画面以外ではｷｰを処理済みとする。
                    if (!(this.ActiveMdiChild is frmIOMonitor))
                    {
                        return true;
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch
            {
                // On any exception the key is reported as not handled.
                return false;
            }
        }
        //各図面ｴﾃﾞｨﾀにｷｰ情報を渡す。
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+O and Ctrl+N are ignored while online, but still marked as handled. Ctrl+S
                // saves in any mode.
                if (e.KeyData == (Keys.Control | Keys.O))
                {
                    if (!online_flag)
                    {
                        openProjectToolStripMenuItem_Click(null, null);
                    }
                    return;
                }
                else if (e.KeyData == (Keys.Control | Keys.S))
                {
                    saveToolStripMenuItem_Click(null, null);
                    return;
                }
                else if (e.KeyData == (Keys.Control | Keys.N))
                {
                    if (!online_flag)
                    {
                        newProjectToolStripMenuItem_Click(null, null);
                    }
                    return;
                }
                frmLD frm = Get_Select_Form();
                if (frm != null)
                {
                    // The modifier states are stored for other code, then the key is forwarded to
                    // the active ladder editor.
                    Shift_flag = e.Shift;
                    Control_flag = e.Control;
                    //ｺﾝﾄﾛｰﾙｷｰは除く。
                    if (e.KeyValue != 17)
                    {
                        frm.frmLD_KeyDown(sender, e);
                    }
                }
            }
            catch { }
        }
        //各図面ｴﾃﾞｨﾀにｷｰ情報を渡す。
        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Updating the flags on key up clears them when Shift or Control is released.
                Shift_flag = e.Shift;
                Control_flag = e.Control;
            }
            catch { }
        }

        #region ﾌｫｰｶｽを合せる
        //親のﾌｫｰﾑをｱｸﾃｨﾌﾞにする。(特に意味はない）
        public void Panel_Foucse()
        {
            // Moves focus to the main panel, so mouse wheel events go to panel1 and its handler.
            try
            {
                panel1.Focus();
            }
            catch { }
        }
        #endregion
        #endregion

        #region ﾌｧｲﾙ操作
        #region 新規作成
        //新規作成
        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // save_check closes all child windows and returns false only when the user cancels. In
            // that case nothing else happens.
            if (save_check())
            {
                frmProjectSetting frmProjectSetting = new frmProjectSetting();
                frmProjectSetting.ShowDialog();
                if (frmProjectSetting.Result == DialogResult.OK)
                {
                    // Creates the project folder from the current FilePass, with a Logic subfolder
                    // for program files.
                    Directory.CreateDirectory(FilePass);			//ﾌｧｲﾙ作成
                    Directory.CreateDirectory(FilePass + "\\Logic");	//ﾌｧｲﾙ作成

                    treeView_Exploer.Nodes.Clear();
                    // Only the root and the two folders are created. The new project has no
                    // networks or programs yet.
                    treeView_Exploer.Nodes.Add(Project_Name, Project_Name, 0, 0);
                    treeView_Exploer.Nodes[0].Nodes.Add("Device", LDProgrammer.Properties.Resources.maintree_Device + "[" + frmProjectSetting.ib_type.ToString() + "]", 1, 1);
                    treeView_Exploer.Nodes[0].Nodes.Add("Logic", LDProgrammer.Properties.Resources.maintree_Logic, 1, 1);
                    // share is replaced with a fresh object that carries the chosen IB_Type,
                    // discarding any previous project data.
                    share = new clsshare();
                    share.IB_Type = frmProjectSetting.ib_type;
                }
                else
                {
                    // When the setting dialog is not confirmed, the project state is reset to
                    // empty.
                    share = new clsshare();
                    treeView_Exploer.Nodes.Clear();
                    FilePass = "";
                }
            }

        }
        #endregion

        #region ﾌｧｲﾙｵｰﾌﾟﾝ
        //ﾌｧｲﾙｵｰﾌﾟﾝ
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (save_check())
            {
                using (OpenFileDialog opfd = new OpenFileDialog())
                {
                    // The dialog starts in a project folder under the user's documents, or in the
                    // documents folder itself when that does not exist.
                    opfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
                    if (!Directory.Exists(opfd.InitialDirectory))
                    {
                        opfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    opfd.Filter = "ProjectFile(*.prj2)|*.prj2";
                    opfd.FilterIndex = 0;
                    opfd.Title = "Open Project";
                    opfd.RestoreDirectory = true;
                    opfd.CheckFileExists = true;
                    opfd.CheckPathExists = true;
                    if (opfd.ShowDialog() == DialogResult.OK)
                    {
                        // Project_Name becomes the file name with its extension, and FilePass the
                        // directory that contains it.
                        Project_Name = opfd.SafeFileName;
                        FilePass = Path.GetDirectoryName(opfd.FileName);
                        // Binary_Read loads the project file. When it succeeds, every program is
                        // reloaded from the Logic subfolder into a new ld_list.
                        if (Binary_Read(opfd.FileName))
                        {
                            share.ld_list = new SortedList<string, clsLDData>();
                            BinaryFormatter formatter;
                            FileStream fs;
                            foreach (string logicfile in Directory.GetFiles(FilePass + "\\Logic", "*.lpg2"))
                            {
                                // A new formatter with the custom type binder is created for each
                                // program file.
                                formatter = new BinaryFormatter { Binder = new clsTypeBinder() };
                                try
                                {
                                    fs = new FileStream(logicfile, FileMode.Open);
                                    clsLDData data = (clsLDData)formatter.Deserialize(fs);

                                    // The steps below adjust older program files to the current
                                    // fields before they are added.
                                    OldLogic_Addtional_Data(ref data);
                                    // V2.3.3になって追加したcomment_typeの読み込み追加
                                    if (data.comment_type == null)
                                    {
                                        // Program files without comment types get eight Axis2
                                        // entries. The loop below reads exactly eight entries.
                                        data.comment_type = new clsNodeProperty.axis_type[8] {
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                            clsNodeProperty.axis_type.Axis2,
                                        };
                                    }
                                    // 　V2.3.3になって追加したライセンスタイプの追加、互換処理
                                    if (data.Ltype == LicenceType.NONE)
                                    {
                                        // A program with no licence type is treated as Custom.
                                        data.Ltype = LicenceType.Custom;
                                    }
                                    // V2.3.3以下のComment_Typeの変更
                                    for (int i = 0; i < 8; i++)
                                    {
                                        // Older comment type values are mapped: None becomes Axis2
                                        // and Axis2_Ring becomes Axis3.
                                        if (data.comment_type[i] == clsNodeProperty.axis_type.None)
                                        {
                                            data.comment_type[i] = clsNodeProperty.axis_type.Axis2;
                                        }
                                        else if (data.comment_type[i] == clsNodeProperty.axis_type.Axis2_Ring)
                                        {
                                            data.comment_type[i] = clsNodeProperty.axis_type.Axis3;
                                        }
                                        else if (data.comment_type[i] == clsNodeProperty.axis_type.IO)
                                        {
                                            data.comment_type[i] = clsNodeProperty.axis_type.IO;
                                        }
                                    }
                                    // Programs are keyed by their stored Name, not by file name. A
                                    // second file with the same Name makes Add throw, and the
                                    // catch skips that file like any unreadable one.
                                    share.ld_list.Add(data.Name, data);
                                    fs.Close();
                                }
                                catch { }
                            }
                            // The tree is rebuilt only after all program files have been
                            // processed.
                            Tree_Reflesh();
                        }
                        else
                        {
                            MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_982, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Cancelling the file dialog also clears the project, because save_check
                        // has already closed the child windows.
                        share = new clsshare();
                        treeView_Exploer.Nodes.Clear();
                        FilePass = "";
                    }
                }
            }
        }
        #endregion

        #region ﾌｧｲﾙを閉じる
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no project loaded (empty tree) there is nothing to confirm, and only the reset
            // below runs.
            if (treeView_Exploer.Nodes.Count > 0)
            {
                DialogResult ret = MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_1013, "dratazo Configurator for EtherNet/IP and PROFINET", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    // Yes closes every child window first and then saves the project.
                    foreach (Form frm in this.MdiChildren)
                    {
                        frm.Close();
                    }
                    saveToolStripMenuItem_Click(sender, e);
                }
                else if (ret == DialogResult.No)
                {
                    // No deletes the whole project folder, but only when the project file does not
                    // exist there, as with a new project that was never saved. Deletion errors are
                    // ignored.
                    if (!File.Exists(FilePass + "\\" + Project_Name))
                    {
                        try
                        {
                            Directory.Delete(FilePass + "\\", true);
                        }
                        catch { }
                    }
                }
                else
                {
                    return;
                }
            }
            // Reached after Yes, after No, or when no project is loaded. Cancel has already
            // returned, so the project is never reset on Cancel.
            share = new clsshare();
            treeView_Exploer.Nodes.Clear();
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();

            }
            FilePass = "";
        }
        #endregion

        #region プロジェクトを閉じるか
        /// <summary>
        /// Asks whether to keep the current project before it is replaced. It returns false only on
        /// Cancel.
        /// </summary>
        private bool save_check()
        {
            if (treeView_Exploer.Nodes.Count != 0)
            {
                // Child windows are closed before the question is asked, so they are closed even
                // when the user then cancels.
                foreach (Form frm in this.MdiChildren)
                {
                    frm.Close();
                }
                DialogResult result = MessageBox.Show(LDProgrammer.Properties.Resources.frmMain_1077, "dratazo Configurator for EtherNet/IP and PROFINET", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                if (result == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(null, null);
                }
                else if (result == DialogResult.No)
                {
                    // As in closeToolStripMenuItem_Click, No removes the project folder only when
                    // the project file was never written.
                    if (!File.Exists(FilePass + "\\" + Project_Name))
                    {
                        try
                        {
                            Directory.Delete(FilePass + "\\", true);
                        }
                        catch { }
                    }
                }
                return true;
            }
            // With no project loaded the caller may go ahead without asking.
            return true;
        }
        #endregion

        #endregion
        #endregion
    }
}
