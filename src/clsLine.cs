/*
 * Builds and drives one ladder row in the editor. The constructor creates ten CBlock controls,
 * each passed its lien_parmeter slot by ref, plus a line-number label and a row-comment label.
 * Click handlers update the owning frmLD's selection (now_select_block, shift_select_block and the
 * static Start/End range) and each block's click_flag. A context menu turns editing commands into
 * synthetic key events for frmLD_KeyDown and sends online force commands to the monitored node
 * through clstcp_com. Line_Reflesh places the row and advances the shared frmLD.Last_Location, so
 * rows must be laid out top to bottom in order. The write_ methods paint the line number and row
 * comment onto a Graphics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace LDProgrammer
{
    [Serializable()]
    public class clsLine : IDisposable
    {
        /// <summary>
        /// Height in pixels of the row-comment strip. Whenever Line_Comment_Flag is set, this
        /// height is added above the blocks in layout, painting and double-click hit testing.
        /// </summary>
        public static readonly int LINE_COMMENT_HEIGHT = 19;
        public static readonly int LINE_COMMENT_WIDTH = 1040;
        /// <summary>
        /// One font shared by every row, used only to draw the row comment.
        /// </summary>
        private static readonly Font fnt = new Font("MS UI Gothic", frmMain.FontSize_Main);
        /// <summary>
        /// When true, the row reserves LINE_COMMENT_HEIGHT above its blocks. Line_Reflesh,
        /// write_textbox_line, write_lineComment and Function_DoubleClick all offset by it.
        /// </summary>
        public bool Line_Comment_Flag;
        private clsshare share;
        public lien_parmeter lienparam;
        /// <summary>
        /// Releases only the reference to the block list. The labels and the menu are left as they
        /// are.
        /// </summary>
        public void Dispose()
        {
            block_list = null;
        }
        public string frmLD_Name = "";
        /// <summary>
        /// Handlers cast SourceControl to CBlock, so this menu must be opened from a block.
        /// </summary>
        [NonSerialized()]
        ContextMenuStrip contextmenu_strip = new ContextMenuStrip();
        [NonSerialized()]
        public List<CBlock> block_list = new List<CBlock>();
        [NonSerialized()]
        public Label textbox_line = new Label();
        [NonSerialized()]
        public Label lbl_Line_Comment = new Label();

        /// <summary>
        /// 辛嶽徨
        /// </summary>
        public clsLine(string frmLD_Name, int No, Point Init, clsshare _share, lien_parmeter _lienparam)
        {
            // share must be set before the block loop, because each block looks up its clsLDData
            // in share.ld_list. If frmLD_Name is not registered there, block.lddata is not
            // assigned.
            share = _share;
            this.frmLD_Name = frmLD_Name;
            this.lienparam = _lienparam;

            ContextMenu_Init();
            // Must match the ten slots lien_parmeter allocates, since slot i is read for block i.
            const int BLOCK_NUMBER = 10;
            for (int i = 0; i < BLOCK_NUMBER; i++)
            {
                // ref passes the array slot itself, so CBlock can read it or replace the entry in
                // lienparam.lien_parm.
                CBlock block = new CBlock(i, No, Init, ref lienparam.lien_parm[i]);

                if (share.ld_list.ContainsKey(this.frmLD_Name))
                {
                    block.lddata = share.ld_list[this.frmLD_Name];
                }

                block.Name = this.frmLD_Name;
                block_list.Add(block);
            }

            // 行番号部のGUIコンポーネントを初期化
            textbox_line.AutoSize = false;
            // 行コメント部のGUIコンポーネントを初期化
            lbl_Line_Comment.Size = new Size(clsLine.LINE_COMMENT_WIDTH, clsLine.LINE_COMMENT_HEIGHT);
            lbl_Line_Comment.BackColor = clsColorInfor.Background_line;
            lbl_Line_Comment.ForeColor = clsColorInfor.LineComment;

            textbox_line.BackColor = System.Drawing.Color.WhiteSmoke;
            textbox_line.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        /// <summary>
        /// ファンクションのダブルクリック制御
        /// </summary>
        public void Function_DoubleClick(object sender, EventArgs e, int localY)
        {
            // Online, double-clicking an FB block opens a force-value dialog for the operand under
            // the cursor. Offline, the block is selected and an Enter key is forwarded to the
            // form's key handler.
            CBlock block = (CBlock)sender;
            if (block.online_flag)
            {
                if (block.mode == clsItemList.Func.FB)
                {
                    // localY is made block-local by removing the device-comment height and, when
                    // shown, the row-comment strip. Example: Height 60, comment_Hight 20, row
                    // comment on, localY 70 gives 70-20-19 = 31, which is above 20 and below 40,
                    // so the middle third uses label. A local Y of 40 or more uses label2, and the
                    // top third does nothing.
                    Point target_local = new Point(0, localY - frmMain.comment_Hight - (Line_Comment_Flag ? LINE_COMMENT_HEIGHT : 0));
                    int h = block.Height;
                    if (h / 3 < target_local.Y)
                    {
                        frmForce_Value frm;
                        if ((h * 2) / 3 > target_local.Y)
                        {
                            frm = new frmForce_Value(block.label);
                        }
                        else
                        {
                            frm = new frmForce_Value(block.label2);
                        }
                        // The dialog appears only when force_ok_flag is already true after
                        // construction. A returned force_value of -1 sends nothing.
                        if (frm.force_ok_flag == true && DialogResult.OK == frm.ShowDialog() && frm.force_value != -1)
                        {
                            // Writes to the node the form is currently monitoring. A connection or
                            // write error is swallowed, and the value simply is not written.
                            string Node = share.ld_list[this.frmLD_Name].frmld.Call_Node;
                            clstcp_com tcp = new clstcp_com(Node);
                            try
                            {
                                tcp.Connect();
                                tcp.Force_Write_Value(frm.address, frm.force_value);
                                tcp.Closed();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                // The braced step after this if runs on every offline double-click, whether or not
                // the flag was already set.
                if (block.click_flag == false)
                {
                    block.click_flag = true;
                }
                {
                    frmLD frm = share.ld_list[this.frmLD_Name].frmld;
                    frm.frmLD_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                }
            }
        }

        /// <summary>
        /// ファンクションのクリック制御
        /// </summary>
        public void Function_Click(CBlock block)
        {
            // Entry point for selecting a block from code. It passes a null EventArgs, which the
            // private handler never reads.
            Function_Click(block, null);
        }

        /// <summary>
        /// ファンクションのクリック制御
        /// </summary>
        private void Function_Click(object sender, EventArgs e)
        {
            // Panel_Foucse runs only when Program.App is set.
            Program.App?.Panel_Foucse();
            CBlock block = (CBlock)sender;
            frmLD frm = share.ld_list[this.frmLD_Name].frmld;
            // A Shift-click records the far corner of a range. A plain click makes this block the
            // anchor, or clears the anchor when the block is already selected, because the toggle
            // below will deselect it.
            if (Control.ModifierKeys == Keys.Shift)
            {
                //shiftキー押下中はshift_select_block
                frm.shift_select_block = block;
            }
            else
            {
                if (block.click_flag == false)
                {
                    frm.now_select_block = block;
                }
                else
                {
                    frm.now_select_block = null;
                }
                frm.shift_select_block = null;
            }
            // Select_Line follows the clicked row in both paths, and paste-insert mode is
            // cancelled.
            frm.Select_Line = block.Row;

            frm.貼付け挿入フラグ = false;
            // Collects every selected block across all rows of the form before this click changes
            // any flag.
            List<CBlock> l = new List<CBlock>();

            foreach (clsLine line in frm.project)
            {
                l.AddRange(from block_1 in line.block_list where block_1.click_flag select block_1);
            }

            // The range path needs an existing selection and an anchor. Without them it changes no
            // click flags.
            if (Control.ModifierKeys == Keys.Shift)
            {
                if (l.Any())
                {
                    if (frm.now_select_block != null)
                    {
                        // Start and End are normalized to the top-left and bottom-right corners.
                        // Example: anchor at row 5, column 2 and Shift block at row 3, column 6
                        // give Start (3,2) and End (5,6). Equal rows take the else branches, which
                        // still give Start_Row equal to End_Row.
                        if (frm.shift_select_block.Colum >= frm.now_select_block.Colum)
                        {
                            if (frm.shift_select_block.Row > frm.now_select_block.Row)
                            {
                                frmLD.Start_Row = frm.now_select_block.Row;
                                frmLD.Start_Colum = frm.now_select_block.Colum;
                                frmLD.End_Row = frm.shift_select_block.Row;
                                frmLD.End_Colum = frm.shift_select_block.Colum;
                            }
                            else
                            {
                                frmLD.Start_Row = frm.shift_select_block.Row;
                                frmLD.Start_Colum = frm.now_select_block.Colum;
                                frmLD.End_Row = frm.now_select_block.Row;
                                frmLD.End_Colum = frm.shift_select_block.Colum;
                            }
                        }
                        else
                        {
                            if (frm.shift_select_block.Row > frm.now_select_block.Row)
                            {
                                frmLD.Start_Row = frm.now_select_block.Row;
                                frmLD.Start_Colum = frm.shift_select_block.Colum;
                                frmLD.End_Row = frm.shift_select_block.Row;
                                frmLD.End_Colum = frm.now_select_block.Colum;
                            }
                            else
                            {
                                frmLD.Start_Row = frm.shift_select_block.Row;
                                frmLD.Start_Colum = frm.shift_select_block.Colum;
                                frmLD.End_Row = frm.now_select_block.Row;
                                frmLD.End_Colum = frm.now_select_block.Colum;
                            }
                        }
                        // Deselects previously selected blocks outside the new rectangle, leaving
                        // the clicked block alone.
                        foreach (var i in l)
                        {
                            if (block != i)
                            {
                                if (i.click_flag)
                                {
                                    if (frmLD.Start_Row <= i.Row && i.Row <= frmLD.End_Row)
                                    {
                                        if (frmLD.Start_Colum > i.Colum || i.Colum > frmLD.End_Colum)
                                        {
                                            i.click_flag = false;
                                        }
                                    }
                                    else
                                    {
                                        i.click_flag = false;
                                    }
                                }
                            }
                        }
                        // Selects every block inside the rectangle, inclusive at both ends. Rows
                        // index frm.project and columns index block_list, so both bounds must be
                        // valid indexes.
                        for (int f = frmLD.Start_Row; f <= frmLD.End_Row; f++)
                        {
                            for (int j = frmLD.Start_Colum; j <= frmLD.End_Colum; j++)
                            {
                                frm.project[f].block_list[j].click_flag = true;
                            }
                        }
                        // Returning here skips the plain-click toggle below.
                        return;
                    }
                }
            }
            else
            {
                // Plain click: every other selection is cleared, then this block toggles. A second
                // click on a selected block therefore leaves nothing selected, in line with
                // now_select_block being set to null above.
                foreach (CBlock b in l)
                {
                    if (block != b && b.click_flag)
                    {
                        b.click_flag = false;
                    }
                }
                if (block.click_flag)
                {
                    block.click_flag = false;
                    return;
                }
                else
                {
                    block.click_flag = true;
                }
            }
        }

        /// <summary>
        /// ファンクションの描画制御
        /// </summary>
        private void Function_Paint(object sender, PaintEventArgs e)
        {
            CBlock block = (CBlock)sender;
            // Draws the block at its own origin, with no offset.
            block.write(e, 0, 0);
        }

        /// <summary>
        /// 座標の初期化
        /// </summary>
        /// <param name="y"></param>
        public void Line_Reflesh(int y)
        {
            // Add_Height records the row-comment strip so the line-number label can cover it as
            // well.
            int Add_Height = 0;
            int No = 0;
            foreach (CBlock b in block_list)
            {
                // Each block positions itself from the current Last_Location, using its column
                // index No and the row value y.
                b.ReLocation(No, y, frmLD.Last_Location, Line_Comment_Flag);
                No++;
            }
            textbox_line.Location = new Point(frmLD.Last_Location.X, frmLD.Last_Location.Y);
            //行コメント部の位置設定
            this.lbl_Line_Comment.Location = new Point((frmLD.Last_Location.X + 30), (frmLD.Last_Location.Y));
            // The comment width scales with the zoom factor 倍率, while the height stays fixed.
            this.lbl_Line_Comment.Size = new System.Drawing.Size((int)Math.Round(clsLine.LINE_COMMENT_WIDTH * frmMain.倍率), clsLine.LINE_COMMENT_HEIGHT);
            // With a row comment, Last_Location first moves down by 19 so the blocks sit below the
            // strip.
            if (this.Line_Comment_Flag)
            {
                // y位置の修正
                frmLD.Last_Location = new Point(frmLD.Last_Location.X, frmLD.Last_Location.Y + clsLine.LINE_COMMENT_HEIGHT);
                Add_Height = clsLine.LINE_COMMENT_HEIGHT;
                this.lbl_Line_Comment.Visible = true;
            }
            else
            {
                // 行コメント部を非表示
                this.lbl_Line_Comment.Visible = false;
            }
            // Row height is Round(60 × 倍率), plus comment_Hight when device comments are shown.
            // Example: 倍率 1.5, comment_Hight 20 and a row comment give a label 90+20+19 = 129
            // high, and Last_Location.Y advances 19 then 110, which is 129 in total.
            if (frmMain.comment_flag)
            {
                textbox_line.Size = new System.Drawing.Size(30, (int)Math.Round(60 * frmMain.倍率) + frmMain.comment_Hight + Add_Height);
                frmLD.Last_Location = new Point(frmLD.Last_Location.X, (frmLD.Last_Location.Y + (int)Math.Round(60 * frmMain.倍率) + frmMain.comment_Hight));
            }
            else
            {
                // Without device comments the same example gives a label height of 90+19 = 109 and
                // a total advance of 109.
                textbox_line.Size = new System.Drawing.Size(30, (((int)Math.Round(60 * frmMain.倍率)) + Add_Height));
                frmLD.Last_Location = new Point(frmLD.Last_Location.X, frmLD.Last_Location.Y + (int)Math.Round(60 * frmMain.倍率));
            }
        }

        /// <summary>
        /// コンテクストメニュー初期化
        /// </summary>
        private void ContextMenu_Init()
        {
            // Item order matters because contextmenu_strip_Opening addresses items by index 0 to
            // 9. menu_Click matches on the item text, so renaming an item breaks its command.
            contextmenu_strip.Opening += new System.ComponentModel.CancelEventHandler(contextmenu_strip_Opening);
            contextmenu_strip.Items.Add("Cut"); //0
            contextmenu_strip.Items.Add("Copy");//1
            contextmenu_strip.Items.Add("Paste");//2
            contextmenu_strip.Items.Add("Delete");//3
            contextmenu_strip.Items.Add("Insert Line");//4
            contextmenu_strip.Items.Add("Delete Line");//5

            contextmenu_strip.Items.Add("Change Monitor Node");//6
            contextmenu_strip.Items.Add("Force ON");//7
            contextmenu_strip.Items.Add("Force OFF");//8
            contextmenu_strip.Items.Add("Force Remove");//9
            //device list
            contextmenu_strip.Items.Add("Device List");//10
            contextmenu_strip.Items.Add("Screen Update");//11

            // Every item shares the single menu_Click handler.
            for (int i = 0; i < contextmenu_strip.Items.Count ; i++)
            {
                contextmenu_strip.Items[i].Click += new System.EventHandler(menu_Click);
            }
        }

        /// <summary>
        /// コンテクストメニューの10進数メソッド
        /// </summary>
        private void dec_menu_Click(object sender, System.EventArgs e)
        {
            // hex_flag is a static on frmMain, so this setting is not per ladder.
            frmMain.hex_flag = false;
            foreach (clsLine line in this.share.ld_list[this.frmLD_Name].frmld.project)
            {
                var blocklist = from block in line.block_list where block.mode > clsItemList.Func.None select block;

                foreach (CBlock block in blocklist)
                {
                }
            }
        }
        /// <summary>
        /// コンテクストメニューの16進数メソッド
        /// </summary>
        private void hex_menu_Click(object sender, System.EventArgs e)
        {
            // Same as the decimal handler, but sets the static flag to hexadecimal.
            frmMain.hex_flag = true;
            foreach (clsLine line in this.share.ld_list[this.frmLD_Name].frmld.project)
            {
                var blocklist = from block in line.block_list where block.mode > clsItemList.Func.None select block;

                foreach (CBlock block in blocklist)
                {
                }
            }
        }

        /// <summary>
        /// コンテクストメニュー表示時
        /// </summary>
        private void contextmenu_strip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A right-click on an unselected block first selects it through the same path as a
            // left click.
            CBlock ctr = (CBlock)contextmenu_strip.SourceControl;

            //右クリック時に選択されていなければクリックする
            if (ctr.click_flag == false)
            {
                Function_Click(contextmenu_strip.SourceControl as CBlock, e as EventArgs);
            }

            // Online, the editing items 0 to 5 are hidden, and items 7 to 9 are shown only for
            // labels starting with X. Item 6 stays hidden in both online branches, and only its
            // Enabled state follows the block. This handler never changes items 10 and 11.
            if (frmMain.online_flag == true)
            {
                if (ctr.label.StartsWith("X") == false)
                {
                    contextmenu_strip.Items[0].Visible = false;// CUT
                    contextmenu_strip.Items[1].Visible = false;// COPY

                    contextmenu_strip.Items[2].Visible = false;// Paste
                    contextmenu_strip.Items[3].Visible = false;// Delete

                    contextmenu_strip.Items[4].Visible = false;// Insert Line
                    contextmenu_strip.Items[5].Visible = false;// Delete Line
                    contextmenu_strip.Items[6].Visible = false;// change monotor node
                    contextmenu_strip.Items[7].Visible = false;// force on
                    contextmenu_strip.Items[8].Visible = false;// force off
                    contextmenu_strip.Items[9].Visible = false;// reset
                }
                else
                {
                    contextmenu_strip.Items[0].Visible = false;// CUT
                    contextmenu_strip.Items[1].Visible = false;// COPY
                    contextmenu_strip.Items[2].Visible = false;// Paste
                    contextmenu_strip.Items[3].Visible = false;// Delete
                    contextmenu_strip.Items[4].Visible = false;// Insert Line
                    contextmenu_strip.Items[5].Visible = false;// Delete Line

                    contextmenu_strip.Items[6].Visible = false;// change monotor node
                    contextmenu_strip.Items[7].Visible = true;// force on
                    contextmenu_strip.Items[8].Visible = true;// force off
                    contextmenu_strip.Items[9].Visible = true;// reset
                }

                if (ctr.online_flag)
                {
                    contextmenu_strip.Items[6].Enabled = true;
                }
                else
                {
                    contextmenu_strip.Items[6].Enabled = false;
                }
                if (ctr.online_flag)
                {
                    // && binds tighter than ||, so the test is (XB ≤ mode ≤ NOP) or LDP or LDF.
                    // The range depends on the declared order of clsItemList.Func.
                    if (((int)ctr.mode >= ((int)clsItemList.Func.XB)) && ((int)ctr.mode <= ((int)clsItemList.Func.NOP)) || ctr.mode == clsItemList.Func.LDP || ctr.mode == clsItemList.Func.LDF)
                    {
                        contextmenu_strip.Items[7].Enabled = true;
                        contextmenu_strip.Items[8].Enabled = true;
                        contextmenu_strip.Items[9].Enabled = true;
                    }
                    else
                    {
                        contextmenu_strip.Items[7].Enabled = false;
                        contextmenu_strip.Items[8].Enabled = false;
                        contextmenu_strip.Items[9].Enabled = false;
                    }
                }
                else
                {
                    contextmenu_strip.Items[7].Enabled = false;
                    contextmenu_strip.Items[8].Enabled = false;
                    contextmenu_strip.Items[9].Enabled = false;
                }
            }
            else
            {
                // Offline shows exactly the six editing items and hides items 6 to 9.
                contextmenu_strip.Items[0].Visible = true;// CUT
                contextmenu_strip.Items[1].Visible = true;// COPY
                contextmenu_strip.Items[2].Visible = true;// Paste
                contextmenu_strip.Items[3].Visible = true;// Delete
                contextmenu_strip.Items[4].Visible = true;// Insert Line
                contextmenu_strip.Items[5].Visible = true;// Delete Line
                contextmenu_strip.Items[6].Visible = false;// change monotor node
                contextmenu_strip.Items[7].Visible = false;// force on
                contextmenu_strip.Items[8].Visible = false;// force off
                contextmenu_strip.Items[9].Visible = false;// reset
            }
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        private void clsLine_Click(object sender, EventArgs e)
        {
        }
        #region private void menu_Click(object sender, System.EventArgs e)

        /// <summary>
        /// コンテクストメニューのクリックメソッド
        /// </summary>
        private void menu_Click(object sender, System.EventArgs e)
        {
            // Every menu command acts on the right-clicked block from SourceControl, not on the
            // form's current selection.
            frmLD frm = share.ld_list[this.frmLD_Name].frmld;
            CBlock ctr = (CBlock)contextmenu_strip.SourceControl;

            clstcp_com tcp;
            //コンテキストメニュー強制ON/OFF機能
            bool mexp_flag = false;
            string node = "";
            int mode = 0;
            int num = 0;
            int source = 0;
            // For an online block, the first of X, Y, M, D, C, T found anywhere in the label sets
            // mode 0 to 5, and the text after the first character is parsed as num. Example:
            // "M105" gives mode 2 and num 105. A parse failure is swallowed, leaving num and
            // source at 0, and a label with none of the letters keeps mode 0.
            if (ctr.online_flag == true)
            {
                try
                {
                    ////state、numの設定
                    if (ctr.label.Contains("X") == true)
                    {
                        mode = 0;
                    }
                    else if (ctr.label.Contains("Y") == true)
                    {
                        mode = 1;
                    }
                    else if (ctr.label.Contains("M") == true)
                    {
                        mode = 2;
                    }
                    else if (ctr.label.Contains("D") == true)
                    {
                        mode = 3;
                    }
                    else if (ctr.label.Contains("C") == true)
                    {
                        mode = 4;
                    }
                    else if (ctr.label.Contains("T") == true)
                    {
                        mode = 5;
                    }
                    string num_str = ctr.label.Remove(0, 1);
                    num = Convert.ToInt32(num_str);
                    // Only a positive source is sent, so block_parm's default of -1 goes out as 0.
                    if (ctr.source > 0)
                    {
                        source = ctr.source;
                    }
                }
                catch { }
            }

            // ToString on a menu item returns its text, which must match the strings added in
            // ContextMenu_Init exactly.
            string obj = sender.ToString();
            switch (obj)
            {
                case "Cut":
                    // Editing commands are replayed as key events so they run the same code as the
                    // keyboard shortcuts.
                    frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.X | Keys.Control));
                    break;
                case "Copy":
                    frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.C | Keys.Control));
                    break;
                case "Paste":
                    frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.V | Keys.Control));
                    break;
                case "Delete":
                    this.share.ld_list[this.frmLD_Name].frmld.Get_click_list();
                    frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.Delete));
                    break;
                case "Insert Line":
                    frm.Select_Line = ctr.Row;
                    // Select_Line is set first so the handler acts on the right-clicked row. The
                    // combined Keys flags form a code passed to frmLD_KeyDown rather than a real
                    // key press.
                    frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift));
                    break;
                case "Delete Line":
                    // The last row cannot be deleted from the menu. Example: with 5 rows, Delete
                    // Line on row 4 does nothing.
                    if (ctr.Row != frm.project.Count() - 1)
                    {
                        frm.Select_Line = ctr.Row;
                        frm.frmLD_KeyDown(null, new KeyEventArgs(Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift));
                    }
                    break;
                case "Change Monitor Node":
                    // The node switches only when used_node_check returns true, the candidate
                    // differs from Call_Node and it answers a ping. Monitoring stops on the old
                    // node before it starts on the new one, and Call_Node is updated last.
                    mexp_flag = Monitorclass.used_node_check(share,this.frmLD_Name, out node);
                    if (node == frm.Call_Node)
                    {
                        mexp_flag = false;
                    }
                    if (mexp_flag)
                    {
                        mexp_flag = Monitorclass.ping(node);
                        tcp = new clstcp_com(node);
                    }
                    if (mexp_flag)
                    {
                        frm.Monitor_Update_Stop();
                    }
                    else
                    {
                        break;
                    }
                    tcp = new clstcp_com(node);
                    frm.Monitor_Update_Start(node);
                    frm.Call_Node = node;
                    break;
                case "Force ON":
                    try
                    {
                        tcp = new clstcp_com(frm.Call_Node);
                        tcp.Connect();
                        // The three force items differ only in the first and last arguments: ON
                        // passes true and true, OFF passes true and false, and Remove passes false
                        // and false.
                        tcp.Force_Monitor_Setting(true, mode, num, source, true);
                        tcp.Closed();
                    }
                    catch
                    { }
                    //強制ON/OFF機能
                    var item_list_on = frm.Get_Enable_Block();
                    // Local force marks are set on every enabled block with the same label, even
                    // when the TCP call failed, because errors above are swallowed.
                    foreach (var item in from item in item_list_on where item.label == ctr.label select item)
                    {
                        item.force_flag = true;
                        item.forece_value = true;
                    }
                    break;
                case "Force OFF":
                    try
                    {
                        tcp = new clstcp_com(frm.Call_Node);
                        tcp.Connect();
                        tcp.Force_Monitor_Setting(true, mode, num, source, false);
                        tcp.Closed();
                    }
                    catch
                    { }
                    //強制ON/OFF機能
                    var item_list_off = frm.Get_Enable_Block();
                    // Same as Force ON, but the marked blocks show the forced value as false.
                    foreach (var item in from item in item_list_off where item.label == ctr.label select item)
                    {
                        item.force_flag = true;
                        item.forece_value = false;
                    }
                    break;
                case "Force Remove":
                    try
                    {
                        tcp = new clstcp_com(frm.Call_Node);
                        tcp.Connect();
                        tcp.Force_Monitor_Setting(false, mode, num, source, false);
                        tcp.Closed();
                    }
                    catch
                    { }
                    //強制ON/OFF機能
                    var item_list = frm.Get_Enable_Block();
                    // Clears the force mark on every enabled block with this label.
                    foreach (var item in from item in item_list where item.label == ctr.label select item)
                    {
                        item.force_flag = false;
                        item.forece_value = false;
                    }
                    break;
                case "Device List":
                    Program.App.TreeViewClick(this.frmLD_Name);
                    break;
                case "Screen Update":
                    // Redraws the form's blocks.
                    frm.FB_Reflesh();
                    break;
            }
        }
        #endregion
        #region private void Write_Screen(string label, int offsetX, int offsetY)

        /// <summary>
        /// LineBoxを描く
        /// </summary>
        public void write_textbox_line(Graphics g, int offsetX, int offsetY)
        {
            // The fill reaches above offsetY by the device-comment and row-comment heights, so
            // offsetY is the top of the block area, not of the row. Example: comment_Hight 20 with
            // a row comment starts the fill 39 px above offsetY.
            int Add_Height = frmMain.comment_Hight + (Line_Comment_Flag ? LINE_COMMENT_HEIGHT : 0);
            g.FillRectangle(new SolidBrush(Control.DefaultBackColor), offsetX, offsetY - Add_Height,  frmLD.LINE_NO_WIDTH, frmLD.applyMag(CBlock.HEIGHT_DEFAULT) + Add_Height);

            string label = textbox_line.Text;

            // The number comes from textbox_line.Text, so that label must hold the line number
            // before painting.
            g.DrawString(label, CBlock.fnt, Brushes.Black, new Point(offsetX, offsetY));
        }
        #endregion

        #region private void write_lineComment(Grapgics g, int offsetX, int offsetY)
        /// <summary>
        /// 行コメントを描く
        /// </summary>
        public void write_lineComment(Graphics g, int offsetX, int offsetY)
        {
            // Nothing is drawn without a row comment. The strip sits LINE_COMMENT_HEIGHT above
            // offsetY, right of the line-number column, and its width scales through applyMag
            // while its height does not.
            if (Line_Comment_Flag)
            {
                g.FillRectangle(new System.Drawing.SolidBrush(clsColorInfor.Background_line),  frmLD.LINE_NO_WIDTH + offsetX, offsetY - clsLine.LINE_COMMENT_HEIGHT,
                    frmLD.applyMag(clsLine.LINE_COMMENT_WIDTH), clsLine.LINE_COMMENT_HEIGHT);
                g.DrawString(lbl_Line_Comment.Text, fnt, new System.Drawing.SolidBrush(clsColorInfor.LineComment),
                    new Point( frmLD.LINE_NO_WIDTH + offsetX, offsetY - clsLine.LINE_COMMENT_HEIGHT));
            }
        }
        #endregion
    }
}
