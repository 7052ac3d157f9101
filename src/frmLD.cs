/*
 * Edits and live-monitors one stored ladder. Each stored line in lddata.Logic_param has a clsLine
 * at the same index in project, and every edit (insert, remove, paste, delete, undo) changes both
 * lists together before Renumber and reDraw re-index and re-lay out the rows. Painting walks
 * project from the top, and mouse hits run the same row geometry backwards to find a line and
 * block. Monitoring asks a node over TCP to start sending; one shared background UDP thread stores
 * each node's newest packets by sender address in Monitorclass, and timer_Monitor decodes them for
 * Call_Node on every tick. A static counter opens the UDP socket for the first monitoring view and
 * closes it with the last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Ladder editor (MDI child). One clsLine per stored line of clsLDData.Logic_param; the lines
    /// and their blocks are drawn on pictureBox_LD, scrolled by vScrollBar1. While it is open,
    /// share.ld_list[Name].frmld points at it (set in Copy_Parameter).
    /// </summary>
    public partial class frmLD : Form
    {
        /// <summary>レイアウト中の行の左上 (clsLine.Line_Reflesh が進める)</summary>
        public static Point Last_Location;
        /// <summary>
        /// Bounds of the rectangular shift selection, set by Move_Select; being static, they are
        /// shared by every open view.
        /// </summary>
        public static int Start_Row, Start_Colum, End_Row, End_Colum;
        /// <summary>
        /// Width of the line-number column to the left of column 0; block columns start after it,
        /// and Hit, scrollIntoView and the paint rails offset by it.
        /// </summary>
        public static readonly int LINE_NO_WIDTH = 30;

        /// <summary>
        /// 表示倍率を掛ける
        /// </summary>
        public static int applyMag(int px)
        {
            // Rounds rather than truncates, e.g. 25 px at a magnification of 1.5 gives 37.5, which
            // Math.Round takes to 38.
            return (int)Math.Round(px * frmMain.倍率);
        }

        clsshare share;
        clsLDData lddata;
        /// <summary>
        /// Display lines, index-aligned with lddata.Logic_param; Insert_Line and Remove_Line keep
        /// the two in step, and a line's index is its row number.
        /// </summary>
        public List<clsLine> project = new List<clsLine>();
        /// <summary>
        /// Anchor of the selection; a shift range spans from it to shift_select_block.
        /// </summary>
        public CBlock now_select_block;
        public CBlock shift_select_block;
        /// <summary>
        /// Row that Shift+Insert and Shift+Delete act on; Renumber pulls it back inside the list.
        /// </summary>
        public int Select_Line;
        /// <summary>コピーした範囲が行全体のとき、貼付けで行を挿入する</summary>
        public bool 貼付け挿入フラグ;
        /// <summary>
        /// Undo stack with the newest entry last; Copy_Parameter hands the same list object on to a
        /// view that replaces this one.
        /// </summary>
        public List<undo> undolist = new List<undo>();
        /// <summary>このラダーを実行するノードのIP ("" = なし)</summary>
        public string Call_Node = "";
        /// <summary>LD Recorder: the unit whose recorded data this view replays</summary>
        public string ip_address = "";
        /// <summary>LD Recorder: recorded data is being replayed (not while recording)</summary>
        public static bool online_flag;

        /// <summary>
        /// Copied cells as (row offset, column offset, parameter copy) from the top-left of the
        /// copied area; being static, it lets a paste go into another view.
        /// </summary>
        static List<Tuple<int, int, block_parm>> clip;
        /// <summary>
        /// Receive socket shared by all monitoring views; udp_users counts how many are using it.
        /// </summary>
        static UdpClient udp;
        static int udp_users;
        /// <summary>
        /// True while this view monitors a node; editing keys and Undo are refused then.
        /// </summary>
        bool online;
        /// <summary>
        /// Values last decoded for Call_Node, replaced on every timer tick.
        /// </summary>
        MonitorData monitor_data;
        /// <summary>
        /// Vertical scroll position as a fraction of Maximum, saved by setVScrollRatio and applied
        /// again by setVSsrollValueByRatio after Maximum changes.
        /// </summary>
        double ratio;
        /// <summary>
        /// Block last right-clicked; the context menu acts on it.
        /// </summary>
        CBlock menu_block;

        public frmLD(string ldName, clsshare share) : this(share.ld_list[ldName], share)
        {
        }

        public frmLD(clsLDData data, clsshare _share)
        {
            InitializeComponent();
            share = _share;
            lddata = data;
            Name = Text = data.Name;
            // Item order is fixed: each item's Tag is its index here, and both the Opening and
            // ItemClicked handlers work by these indices.
            string[] items = { Properties.Resources.frmLD_Cut, Properties.Resources.frmLD_Copy, Properties.Resources.frmLD_Paste, Properties.Resources.frmLD_Delete,
                Properties.Resources.frmLD_InsertLine, Properties.Resources.frmLD_DeleteLine, Properties.Resources.frmLD_ChangeMonitorNode, Properties.Resources.frmLD_ForceON,
                Properties.Resources.frmLD_ForceOFF, Properties.Resources.frmLD_ForceRemove, Properties.Resources.frmLD_DeviceList, Properties.Resources.frmLD_ScreenUpdate };
            for (int i = 0; i < items.Length; i++)
            {
                contextMenuStrip_LD.Items.Add(items[i]).Tag = i;
            }
        }

        #region 行の作成
        /// <summary>
        /// 既存の行から表示を作る (Logic_param には追加しない)。別スレッドから呼ばれる。
        /// </summary>
        public void Add_Line(lien_parmeter p)
        {
            // The new line is numbered with the current count, so lines must be added in stored
            // order.
            project.Add(New_Line(p, project.Count));
        }

        /// <summary>
        /// 空の行を末尾に追加
        /// </summary>
        public void Add_Line()
        {
            // The parameter is stored before the display line is built, which keeps both lists the
            // same length.
            lien_parmeter p = new lien_parmeter();
            lddata.Logic_param.Add(p);
            Add_Line(p);
        }

        /// <summary>
        /// END行を追加し、ライセンス種別を記録する
        /// </summary>
        public void Add_End_Line(LicenceType t)
        {
            lien_parmeter p = new lien_parmeter();
            // END goes into column 9, the output column, and source2 carries the licence type as
            // an int.
            p.lien_parm[9].mode = clsItemList.Func.END;
            p.lien_parm[9].source2 = (int)t;
            lddata.Logic_param.Add(p);
            Add_Line(p);
        }

        clsLine New_Line(lien_parmeter p, int no)
        {
            // Built at an empty location; reDraw places it later through Line_Reflesh.
            clsLine line = new clsLine(lddata.Name, no, Point.Empty, share, p);
            line.textbox_line.Text = no.ToString();
            line.lbl_Line_Comment.Text = p.comment;
            // The comment band is shown only for a non-empty comment, which also changes the line
            // height counted by setVScrollMax.
            line.Line_Comment_Flag = !string.IsNullOrEmpty(p.comment);
            return line;
        }

        /// <summary>
        /// 前の編集画面の状態を引き継ぎ、共有データにこの画面を登録する
        /// </summary>
        public void Copy_Parameter(frmLD previous)
        {
            // A view replacing another for the same ladder keeps its node and undo history; the
            // undo list is the same object, so both views see one history.
            if (previous != null && previous != this)
            {
                Call_Node = previous.Call_Node;
                undolist = previous.undolist;
            }
            // Registering here makes lddata point at this view from now on.
            lddata.frmld = this;
        }

        void Insert_Line(int at, lien_parmeter p)
        {
            lddata.Logic_param.Insert(at, p);
            // The new line is numbered 'at', but the lines after it keep their old numbers and Row
            // values until Renumber runs.
            project.Insert(at, New_Line(p, at));
        }

        void Remove_Line(int at)
        {
            // Selection pointing into the removed line is cleared; shift_select_block is always
            // cleared since it may lie in any row.
            if (now_select_block != null && now_select_block.Row == at)
            {
                now_select_block = null;
            }
            shift_select_block = null;
            lddata.Logic_param.RemoveAt(at);
            // The clsLine is disposed before it leaves the list, and the stored parameter is
            // removed too, so indices stay aligned.
            project[at].Dispose();
            project.RemoveAt(at);
        }

        void Renumber()
        {
            // Rewrites each shown number and every block's Row after lines were inserted or
            // removed.
            for (int i = 0; i < project.Count; i++)
            {
                project[i].textbox_line.Text = i.ToString();
                foreach (CBlock b in project[i].block_list)
                {
                    b.Row = i;
                }
            }
            // After a removal Select_Line may be past the end, e.g. with 5 lines left and
            // Select_Line 5 it becomes 4.
            Select_Line = Math.Min(Select_Line, project.Count - 1);
        }
        #endregion

        #region 選択
        public List<CBlock> Get_click_list()
        {
            // Clicked blocks in row order, then column order.
            return project.SelectMany(l => l.block_list).Where(b => b.click_flag).ToList();
        }

        public List<CBlock> Get_Enable_Block()
        {
            // Blocks whose mode comes after Func.ST in the enum order; Force marks only these.
            return project.SelectMany(l => l.block_list).Where(b => b.mode > clsItemList.Func.ST).ToList();
        }

        CBlock Selected()
        {
            // Prefers the anchor while it is still clicked, otherwise the first clicked block.
            return now_select_block != null && now_select_block.click_flag ? now_select_block : Get_click_list().FirstOrDefault();
        }

        /// <summary>
        /// 矢印キーで選択を動かす。shift では now_select_block からの範囲を選ぶ。
        /// </summary>
        void Move_Select(int dr, int dc, bool shift)
        {
            // With Shift the move goes on from the range's far end, so repeated Shift+arrows grow
            // or shrink the range from the fixed anchor.
            CBlock from = shift && shift_select_block != null ? shift_select_block : Selected();
            // Row is clamped to the list and column to 0-9, e.g. Right at column 9 stays at 9;
            // with nothing selected the move starts at row 0, column 0 and the step is ignored.
            int r = from == null ? 0 : Math.Max(0, Math.Min(project.Count - 1, from.Row + dr));
            int c = from == null ? 0 : Math.Max(0, Math.Min(9, from.Colum + dc));
            CBlock b = project[r].block_list[c];
            // Every previous selection is cleared before the new one is marked.
            foreach (CBlock x in Get_click_list())
            {
                x.click_flag = false;
            }
            // Marks the rectangle between anchor and new end, e.g. anchor (2,3) and end (4,1)
            // marks rows 2-4 and columns 1-3.
            if (shift && now_select_block != null)
            {
                shift_select_block = b;
                Start_Row = Math.Min(b.Row, now_select_block.Row);
                End_Row = Math.Max(b.Row, now_select_block.Row);
                Start_Colum = Math.Min(b.Colum, now_select_block.Colum);
                End_Colum = Math.Max(b.Colum, now_select_block.Colum);
                for (int i = Start_Row; i <= End_Row; i++)
                {
                    for (int j = Start_Colum; j <= End_Colum; j++)
                    {
                        project[i].block_list[j].click_flag = true;
                    }
                }
            }
            else
            {
                now_select_block = b;
                shift_select_block = null;
                b.click_flag = true;
            }
            Select_Line = r;
            scrollIntoView(b, false);
        }

        /// <summary>
        /// ブロックが見えるようにスクロールする。top では先頭に置く。
        /// </summary>
        public void scrollIntoView(CBlock block, bool top)
        {
            int bottom = block.Symbol_Top + block.Height;
            // If the block's right edge is past the view or its left edge is under the line-number
            // column, scroll so the right edge just fits (or the left edge sits next to the
            // column), capped at Maximum - LargeChange + 1; e.g. view width 400 and Right 450 at
            // value 0 gives 51.
            if (block.Right >= hScrollBar1.Value + pictureBox_LD.Width || block.Left < hScrollBar1.Value + LINE_NO_WIDTH)
            {
                hScrollBar1.Value = Math.Max(0, Math.Min(block.Right >= hScrollBar1.Value + pictureBox_LD.Width ? block.Right + 1 - pictureBox_LD.Width : block.Left - LINE_NO_WIDTH, hScrollBar1.Maximum - hScrollBar1.LargeChange + 1));
            }
            // Vertical test uses Top, which includes the comment band, and bottom as Symbol_Top +
            // Height.
            if (top || block.Top < vScrollBar1.Value)
            {
                Set_Scroll(block.Top);
            }
            else if (bottom > vScrollBar1.Value + pictureBox_LD.Height)
            {
                Set_Scroll(bottom - pictureBox_LD.Height);
            }
            pictureBox_LD.Invalidate();
        }
        #endregion

        #region 編集
        /// <summary>
        /// キー操作: 文字/Enter で命令入力、矢印で選択 (Shift で範囲)、Delete で消去、
        /// Ctrl+X/C/V、Shift+Insert/Delete で行の挿入/削除、Ctrl+F で検索。
        /// </summary>
        public void frmLD_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyData;
            Keys code = k & Keys.KeyCode;
            // Arrow keys with no modifier or only Shift; Keys.Left, Up, Right and Down are
            // consecutive in the enum, so one range test catches all four.
            if (code >= Keys.Left && code <= Keys.Down && (k & Keys.Modifiers & ~Keys.Shift) == 0)
            {
                Move_Select(code == Keys.Up ? -1 : code == Keys.Down ? 1 : 0, code == Keys.Left ? -1 : code == Keys.Right ? 1 : 0, (k & Keys.Shift) != 0);
            }
            else if (k == (Keys.Control | Keys.F))
            {
                // Only one search window is opened at a time.
                if (!frmsearch.show_flag)
                {
                    new frmsearch().Show(Program.App);
                }
            }
            else if (k == (Keys.Control | Keys.C))
            {
                // Copy works while monitoring or read-only since it changes no data.
                Copy();
            }
            else if (!online && lddata.IsEdit)
            {
                // Editing keys work only when not monitoring and the ladder is editable; after any
                // key here, even one that changed nothing, the rows are renumbered and re-laid
                // out.
                switch (k)
                {
                    case Keys.Shift | Keys.Insert:
                        // The empty line goes in above the selected row and pushes it down; the
                        // undo entry with count 1 removes it again.
                        int at = Math.Max(0, Math.Min(Select_Line, project.Count - 1));
                        Insert_Line(at, new lien_parmeter());
                        undo.Add_undo(new undo { line = at, count = 1 }, undolist);
                        break;
                    case Keys.Shift | Keys.Delete:
                        // The last line is never deleted: Select_Line must be below Count - 1.
                        if (Select_Line >= 0 && Select_Line < project.Count - 1)
                        {
                            // Undo keeps the removed parameter object so it can put the same line
                            // back.
                            undo.Add_undo(new undo { line = Select_Line, removed = new List<lien_parmeter> { lddata.Logic_param[Select_Line] } }, undolist);
                            Remove_Line(Select_Line);
                        }
                        break;
                    case Keys.Control | Keys.X:
                        Copy();
                        Delete_Cells();
                        break;
                    case Keys.Control | Keys.V:
                        Paste();
                        break;
                    case Keys.Delete:
                        Delete_Cells();
                        break;
                    case Keys.Enter:
                        Edit(' ');
                        break;
                    default:
                        // Letters without Ctrl or Alt open command input with that letter; Keys.A
                        // to Keys.Z have the codes of 'A' to 'Z', so the cast gives the uppercase
                        // letter.
                        if (code >= Keys.A && code <= Keys.Z && (k & (Keys.Control | Keys.Alt)) == 0)
                        {
                            Edit((char)code);
                        }
                        break;
                }
                Renumber();
                reDraw();
            }
            pictureBox_LD.Invalidate();
        }

        /// <summary>
        /// 選択中のブロックを frmCommandInput で編集する (' ' = 既存の内容から)
        /// </summary>
        void Edit(char c)
        {
            CBlock b = Selected();
            // Without a selection there is nothing to edit, and the last line is not editable.
            if (b == null || b.Row == project.Count - 1)
            {
                return;
            }
            using (frmCommandInput frm = new frmCommandInput(b, c, lddata))
            {
                // update_param can be null even on OK; then nothing changes and no undo entry is
                // made.
                if (frm.ShowDialog() == DialogResult.OK && frm.update_param != null)
                {
                    // The undo entry is taken before the parameters are overwritten.
                    undo.Add_undo(b, undolist);
                    // Up_flag and Down_flag are kept across the copy, so replacing the instruction
                    // leaves the vertical links as they were.
                    bool up = b.parm.Up_flag, down = b.parm.Down_flag;
                    CBlock.Copy_Param(frm.update_param, b.parm);
                    b.parm.Up_flag = up;
                    b.parm.Down_flag = down;
                }
            }
            if (Program.App != null)
            {
                // Focus is given back after the dialog closes.
                Program.App.Panel_Foucse();
            }
        }

        void Copy()
        {
            // Cells of the last line are never copied.
            List<CBlock> l = Get_click_list().Where(b => b.Row < project.Count - 1).ToList();
            if (l.Any())
            {
                // Offsets are from the top-left of the selection's bounding box, e.g. blocks at
                // (3,2) and (4,5) are stored as (0,0) and (1,3).
                int r0 = l.Min(b => b.Row), c0 = l.Min(b => b.Colum);
                // Parameters are copied so later edits to the source do not change the clip.
                clip = l.Select(b => Tuple.Create(b.Row - r0, b.Colum - c0, CBlock.Copy_Param(b.parm, new block_parm()))).ToList();
                // Whole lines are copied when the count equals ten times the rows spanned, e.g.
                // rows 2-3 fully selected gives 20; each row holds at most ten blocks, so this is
                // true only if every spanned row is fully selected.
                貼付け挿入フラグ = l.Count == (l.Max(b => b.Row) - r0 + 1) * 10;
            }
        }

        void Paste()
        {
            CBlock t = Selected();
            // Paste onto the last line is allowed only for whole lines, which are inserted above
            // it.
            if (t == null || clip == null || (t.Row == project.Count - 1 && !貼付け挿入フラグ))
            {
                return;
            }
            undo u = new undo();
            int c0 = t.Colum;
            // Whole-line paste inserts highest row offset + 1 empty lines at the target row, e.g.
            // a 2-row clip at row 5 fills new rows 5 and 6, and it always starts at column 0.
            if (貼付け挿入フラグ)
            {
                u.line = t.Row;
                u.count = clip.Max(x => x.Item1) + 1;
                for (int i = 0; i < u.count; i++)
                {
                    Insert_Line(t.Row + i, new lien_parmeter());
                }
                Renumber();
                c0 = 0;
            }
            foreach (var x in clip)
            {
                // Cells falling on the last line or past column 9 are dropped, e.g. column offset
                // 3 pasted at column 8 lands at 11 and is skipped.
                int r = u.line >= 0 ? u.line + x.Item1 : t.Row + x.Item1, c = c0 + x.Item2;
                if (r < project.Count - 1 && c <= 9)
                {
                    block_parm p = project[r].block_list[c].parm;
                    // Each overwritten cell's old parameters are saved so Undo can restore them by
                    // row and column.
                    u.blocks.Add(Tuple.Create(r, c, CBlock.Copy_Param(p, new block_parm())));
                    CBlock.Copy_Param(x.Item3, p);
                }
            }
            undo.Add_undo(u, undolist);
        }

        void Delete_Cells()
        {
            // The last line is left out, as in Copy.
            List<CBlock> l = Get_click_list().Where(b => b.Row < project.Count - 1).ToList();
            if (l.Any())
            {
                // The undo entry is recorded from the blocks before they are cleared.
                undo.Add_undo(l, undolist);
                foreach (CBlock b in l)
                {
                    bool up = b.parm.Up_flag, down = b.parm.Down_flag;
                    // Cells are reset to a fresh block_parm but keep their vertical links.
                    CBlock.Copy_Param(new block_parm(), b.parm);
                    b.parm.Up_flag = up;
                    b.parm.Down_flag = down;
                }
            }
        }

        /// <summary>
        /// 最後の編集を元に戻す (メニューとツールバーの Undo から呼ぶ)
        /// </summary>
        public void Undo()
        {
            // Nothing is undone while monitoring; the Undo button state is refreshed either way.
            if (undolist.Any() && !online)
            {
                undo u = undolist.Last();
                undolist.RemoveAt(undolist.Count - 1);
                // Cells are restored before line changes are undone, since their indices were
                // recorded with any pasted lines still in place; inserted lines are then removed
                // one at a time at u.line and removed lines put back.
                foreach (var c in u.blocks)
                {
                    CBlock.Copy_Param(c.Item3, project[c.Item1].block_list[c.Item2].parm);
                }
                if (u.line >= 0)
                {
                    for (int i = 0; i < u.count; i++)
                    {
                        Remove_Line(u.line);
                    }
                    for (int i = 0; u.removed != null && i < u.removed.Count; i++)
                    {
                        Insert_Line(u.line + i, u.removed[i]);
                    }
                }
                Renumber();
                reDraw();
            }
            Set_Undo_Button();
        }

        void Set_Undo_Button()
        {
            if (Program.App != null)
            {
                // The toolbar button follows this view's undo list.
                Program.App.UndotoolStripButton.Enabled = undolist.Any();
            }
        }

        void Edit_Line_Comment(clsLine line)
        {
            // Comments change only while editable and not monitoring.
            if (online || !lddata.IsEdit)
            {
                return;
            }
            using (frmInputComment frm = new frmInputComment(line.lienparam.comment))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // On OK the text goes to both the stored line and its label; Cancel leaves
                    // both as they were.
                    line.lienparam.comment = line.lbl_Line_Comment.Text = frm.comment;
                    // An empty comment hides the band, and the scroll maximum is recomputed since
                    // the line height changes.
                    line.Line_Comment_Flag = frm.comment != "";
                    setVScrollMax();
                    reDraw();
                }
            }
        }
        #endregion

        #region 描画とスクロール
        private void pictureBox_LD_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(clsColorInfor.Background);
            // The horizontal scroll moves the drawing; the vertical offset is subtracted by hand
            // for each line.
            g.TranslateTransform(-hScrollBar1.Value, 0);
            Pen pen = new Pen(clsColorInfor.Line);
            int off = vScrollBar1.Value;
            // x of the right rail: line-number column plus ten block widths.
            int right = LINE_NO_WIDTH + applyMag(CBlock.WIDTH_DEFAULT) * 10;
            foreach (clsLine line in project)
            {
                CBlock b0 = line.block_list[0];
                int top = b0.Top - off, bt = b0.Symbol_Top - off, h = b0.Height;
                // Lines wholly above the view are skipped and the first line starting below it
                // ends the loop, which depends on reDraw laying lines out in list order.
                if (bt + h < 0)
                {
                    continue;
                }
                if (top > pictureBox_LD.Height)
                {
                    break;
                }
                line.write_lineComment(g, 0, top + clsLine.LINE_COMMENT_HEIGHT);
                line.write_textbox_line(g, 0, bt);
                // Left and right rails for this line, from the top of the comment band to the
                // bottom of the blocks.
                g.DrawLine(pen, LINE_NO_WIDTH, top, LINE_NO_WIDTH, bt + h);
                g.DrawLine(pen, right, top, right, bt + h);
                // 出力のある行では、最後の条件から出力までの空きを線でつなぐ
                bool output = line.block_list[9].mode > clsItemList.Func.ST;
                // Rightmost non-empty column among 0-8, or -1 if there is none; empty cells after
                // it up to column 8 get a wire, e.g. 3 draws wires in columns 4-8.
                int last = line.block_list.Take(9).Where(b => b.mode > clsItemList.Func.Non).Select(b => b.Colum).DefaultIfEmpty(-1).Max();
                foreach (CBlock b in line.block_list)
                {
                    b.write(e, b.Left, bt);
                    if (output && b.mode == clsItemList.Func.Non && b.Colum > last && b.Colum < 9)
                    {
                        g.DrawLine(pen, b.Left, bt + h / 2, b.Right, bt + h / 2);
                    }
                }
            }
        }

        /// <summary>
        /// 画面上の点から行とブロックを求める (ブロック = null は行番号欄)
        /// </summary>
        bool Hit(Point p, out clsLine line, out CBlock block, out int localY)
        {
            // The view point is turned into content coordinates by adding both scroll offsets.
            int y = p.Y + vScrollBar1.Value;
            p.X += hScrollBar1.Value;
            foreach (clsLine l in project)
            {
                CBlock b0 = l.block_list[0];
                // A line's band runs from Top, including its comment band, to Symbol_Top + Height.
                if (y >= b0.Top && y < b0.Symbol_Top + b0.Height)
                {
                    // Column = (x - number column) / block width, e.g. width 60 and x 155 give 2;
                    // points in the number column or past column 9 report the line with a null
                    // block.
                    int c = (p.X - LINE_NO_WIDTH) / b0.Width;
                    line = l;
                    block = p.X >= LINE_NO_WIDTH && c < 10 ? l.block_list[c] : null;
                    // localY is measured from the line's top, comment band included.
                    localY = y - b0.Top;
                    return true;
                }
            }
            line = null;
            block = null;
            localY = 0;
            return false;
        }

        private void pictureBox_LD_MouseDown(object sender, MouseEventArgs e)
        {
            clsLine line;
            CBlock block;
            int y;
            // Presses outside any block, including on the number column, do nothing here.
            if (!Hit(e.Location, out line, out block, out y) || block == null)
            {
                return;
            }
            // Only single presses select.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                line.Function_Click(block);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right-clicking a block already in the selection keeps a multi-block selection
                // for the menu.
                if (!block.click_flag)
                {
                    line.Function_Click(block);
                }
                menu_block = block;
                contextMenuStrip_LD.Show(pictureBox_LD, e.Location);
            }
            pictureBox_LD.Invalidate();
        }

        private void pictureBox_LD_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            clsLine line;
            CBlock block;
            int y;
            if (e.Button == MouseButtons.Left && Hit(e.Location, out line, out block, out y))
            {
                if (block != null)
                {
                    line.Function_DoubleClick(block, e, y);
                }
                else
                {
                    // A double-click on the number column edits the line comment.
                    Edit_Line_Comment(line);
                }
                pictureBox_LD.Invalidate();
            }
        }

        /// <summary>
        /// マウスホイールでスクロール
        /// </summary>
        public void FormScroll(int delta)
        {
            // One wheel notch of 120 scrolls one default block height; integer division drops
            // partial notches, e.g. 240 gives 2 rows and 60 gives none.
            Set_Scroll(vScrollBar1.Value - delta / 120 * applyMag(CBlock.HEIGHT_DEFAULT));
        }

        void Set_Scroll(int v)
        {
            // Clamped to 0 through Maximum - LargeChange + 1, e.g. Maximum 1000 and LargeChange
            // 300 give 701; the inner Max keeps the upper limit at 0 or above when content is
            // shorter than the view.
            vScrollBar1.Value = Math.Max(0, Math.Min(v, Math.Max(0, vScrollBar1.Maximum - vScrollBar1.LargeChange + 1)));
            pictureBox_LD.Invalidate();
        }

        public void setVScrollRatio()
        {
            // 0 when there is no range, which avoids dividing by zero.
            ratio = vScrollBar1.Maximum > 0 ? (double)vScrollBar1.Value / vScrollBar1.Maximum : 0;
        }

        public void setVScrollBar()
        {
            // LargeChange is the view height, so the clamp in Set_Scroll leaves the last page
            // filling the view; at least 1 when the box has no height.
            vScrollBar1.LargeChange = Math.Max(1, pictureBox_LD.Height);
            vScrollBar1.SmallChange = applyMag(CBlock.HEIGHT_DEFAULT);
            // Horizontal range is fixed at the number column plus ten block widths plus 2.
            hScrollBar1.Maximum = LINE_NO_WIDTH + applyMag(CBlock.WIDTH_DEFAULT) * 10 + 2;
            hScrollBar1.LargeChange = Math.Max(1, pictureBox_LD.Width);
            hScrollBar1.SmallChange = applyMag(CBlock.WIDTH_DEFAULT);
            // The current horizontal value is clamped again after the range or view width changed.
            hScrollBar1.Value = Math.Max(0, Math.Min(hScrollBar1.Value, hScrollBar1.Maximum - hScrollBar1.LargeChange + 1));
            Set_Scroll(vScrollBar1.Value);
        }

        /// <summary>
        /// 全行の高さをスクロールの最大にする
        /// </summary>
        public void setVScrollMax()
        {
            // Each line adds its comment band if shown, frmMain.comment_Hight and one block
            // height.
            vScrollBar1.Maximum = project.Sum(l => (l.Line_Comment_Flag ? clsLine.LINE_COMMENT_HEIGHT : 0) + frmMain.comment_Hight + applyMag(CBlock.HEIGHT_DEFAULT));
        }

        /// <summary>
        /// 全行を配置し直して描く
        /// </summary>
        public void reDraw()
        {
            // Each Line_Reflesh places its line at Last_Location and moves it on, so the cursor is
            // reset and lines are refreshed in order.
            Last_Location = new Point(0, 0);
            foreach (clsLine line in project)
            {
                line.Line_Reflesh(0);
            }
            setVScrollMax();
            pictureBox_LD.Invalidate();
        }

        /// <summary>
        /// LD Recorder: draws a block whose replayed state changed
        /// </summary>
        public void ctrl_view(CBlock block)
        {
            // The whole picture box is repainted, not only the block's area.
            pictureBox_LD.Invalidate();
        }

        public void setVSsrollValueByRatio()
        {
            Set_Scroll((int)(ratio * vScrollBar1.Maximum));
        }

        /// <summary>
        /// ファンクションブロックを描き直す
        /// </summary>
        public void FB_Reflesh()
        {
            // Layout runs first so setVScrollBar clamps against the new Maximum.
            reDraw();
            setVScrollBar();
        }

        /// <summary>
        /// hScrollBar1 is wired to this handler too.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            pictureBox_LD.Invalidate();
        }

        private void frmLD_MouseWheel(object sender, MouseEventArgs e)
        {
            FormScroll(e.Delta);
        }

        private void frmLD_Load(object sender, EventArgs e)
        {
            FB_Reflesh();
        }

        private void pictureBox_LD_Resize(object sender, EventArgs e)
        {
            setVScrollBar();
        }
        #endregion

        #region コンテキストメニュー
        private void contextMenuStrip_LD_Opening(object sender, CancelEventArgs e)
        {
            // Without a right-clicked block the menu does not open.
            CBlock b = menu_block;
            if (b == null)
            {
                e.Cancel = true;
                return;
            }
            // Force items need an online block labelled with X.
            bool x = b.online_flag && b.label.StartsWith("X");
            for (int i = 0; i < 10; i++)
            {
                // Items 0-5 (edit commands) show only offline, item 6 (change monitor node) only
                // online, items 7-9 (force) only for online X blocks; items 10 and 11 are not
                // changed here.
                contextMenuStrip_LD.Items[i].Visible = i < 6 ? !b.online_flag : i == 6 ? b.online_flag : x;
            }
            for (int i = 7; i < 10; i++)
            {
                // Force items are enabled for modes from XB to NOP in enum order, and for LDP and
                // LDF.
                contextMenuStrip_LD.Items[i].Enabled = (b.mode >= clsItemList.Func.XB && b.mode <= clsItemList.Func.NOP) || b.mode == clsItemList.Func.LDP || b.mode == clsItemList.Func.LDF;
            }
        }

        private void contextMenuStrip_LD_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            CBlock b = menu_block;
            // The menu is closed before any command opens a dialog.
            contextMenuStrip_LD.Close();
            switch ((int)e.ClickedItem.Tag)
            {
                case 0:
                    // Edit commands go through the key handler, so they get its online and IsEdit
                    // checks and its renumber and redraw.
                    frmLD_KeyDown(null, new KeyEventArgs(Keys.X | Keys.Control));
                    break;
                case 1:
                    frmLD_KeyDown(null, new KeyEventArgs(Keys.C | Keys.Control));
                    break;
                case 2:
                    frmLD_KeyDown(null, new KeyEventArgs(Keys.V | Keys.Control));
                    break;
                case 3:
                    frmLD_KeyDown(null, new KeyEventArgs(Keys.Delete));
                    break;
                case 4:
                    // Line commands act on the right-clicked row.
                    Select_Line = b.Row;
                    frmLD_KeyDown(null, new KeyEventArgs(Keys.Insert | Keys.Shift));
                    break;
                case 5:
                    Select_Line = b.Row;
                    frmLD_KeyDown(null, new KeyEventArgs(Keys.Delete | Keys.Shift));
                    break;
                case 6:
                    string node;
                    // Switches only when Monitorclass gives a different node that answers ping;
                    // stopping first releases the socket count and stored data of the old node.
                    if (Monitorclass.used_node_check(share, Name, out node) && node != Call_Node && Monitorclass.ping(node))
                    {
                        Monitor_Update_Stop();
                        Monitor_Update_Start(node);
                    }
                    break;
                case 7:
                    Force(b, true, true);
                    break;
                case 8:
                    Force(b, true, false);
                    break;
                case 9:
                    Force(b, false, false);
                    break;
                case 10:
                    Program.App.TreeViewClick(Name);
                    break;
                case 11:
                    FB_Reflesh();
                    break;
            }
        }

        /// <summary>
        /// 強制ON/OFF/解除を送り、同じラベルのブロックに印を付ける
        /// </summary>
        void Force(CBlock b, bool set, bool value)
        {
            string dev;
            // CBlock.Device splits the label into device letters and number.
            int num = CBlock.Device(b.label, out dev);
            try
            {
                clstcp_com tcp = new clstcp_com(Call_Node);
                tcp.Connect();
                // Device type is sent as its index in X, Y, M, D, C, T, and an unknown letter (-1)
                // is sent as 0; a negative source is sent as 0.
                tcp.Force_Monitor_Setting(set, Math.Max(0, Array.IndexOf(new[] { "X", "Y", "M", "D", "C", "T" }, dev)), num, Math.Max(0, b.source), value);
                tcp.Closed();
            }
            catch
            {
            }
            // Force marks go on every enabled block with the same label even when sending failed,
            // because the exceptions above are ignored.
            foreach (CBlock i in Get_Enable_Block().Where(i => i.label == b.label))
            {
                i.force_flag = set;
                i.forece_value = value;
            }
            pictureBox_LD.Invalidate();
        }
        #endregion

        #region モニター
        /// <summary>
        /// 接続先ノードを表示する
        /// </summary>
        public void Set_Link_Node()
        {
            toolStripStatusLabel_Node.Text = Call_Node;
        }

        public bool Get_Online_Mode()
        {
            return online;
        }

        /// <summary>
        /// ノード (省略時は Call_Node、なければ選択) のモニターを開始する
        /// </summary>
        public bool Monitor_Update_Start(string node = "")
        {
            // Without a node argument the view's own Call_Node is used.
            if (node == "")
            {
                node = Call_Node;
            }
            // With no node at all, Monitorclass.used_node_check supplies one; if that fails or
            // ping fails, monitoring does not start.
            if ((node == "" && !Monitorclass.used_node_check(share, Name, out node)) || !Monitorclass.ping(node))
            {
                return false;
            }
            try
            {
                clstcp_com tcp = new clstcp_com(node);
                // Start passes this PC's address, the same one the UDP socket binds to below.
                bool ok = tcp.Connect() && tcp.Monitor_Start(frmMain.PC_Address_String);
                tcp.Closed();
                if (!ok)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            Call_Node = node;
            // The first monitoring view opens the shared socket on CUdpComm.Port and starts the
            // receiver; if binding fails udp stays null but the count still rises, which keeps the
            // decrement in Monitor_Update_Stop balanced.
            if (udp_users++ == 0)
            {
                try
                {
                    udp = new UdpClient(new IPEndPoint(IPAddress.Parse(frmMain.PC_Address_String), CUdpComm.Port));
                    // Background thread, so it does not keep the process running; it gets the
                    // socket as its argument.
                    new Thread(Udp_Receive) { IsBackground = true }.Start(udp);
                }
                catch
                {
                    udp = null;
                }
            }
            Set_Online(true);
            Set_Link_Node();
            timer_Monitor.Start();
            return true;
        }

        /// <summary>
        /// モニターを停止し、強制を解除する
        /// </summary>
        public bool Monitor_Update_Stop()
        {
            // A view that is not monitoring returns false and does not touch the socket count, so
            // closing an offline view is harmless.
            if (!online)
            {
                return false;
            }
            timer_Monitor.Stop();
            bool ok = Monitorclass.Monitor_Stop(share, Name, new clstcp_com(Call_Node));
            // The last user closes the socket, which makes the blocked Receive throw and ends the
            // receive thread.
            if (--udp_users == 0 && udp != null)
            {
                udp.Close();
                udp = null;
            }
            // This node's stored packets are removed under the same locks the receive thread uses.
            foreach (var d in new[] { Monitorclass.data3, Monitorclass.data4, Monitorclass.data6 })
            {
                lock (d)
                {
                    d.Remove(Call_Node);
                }
            }
            monitor_data = null;
            Set_Online(false);
            pictureBox_LD.Invalidate();
            return ok;
        }

        void Set_Online(bool on)
        {
            online = on;
            // Paint and the context menu read each block's flag.
            foreach (CBlock b in project.SelectMany(l => l.block_list))
            {
                b.online_flag = on;
            }
        }

        /// <summary>
        /// 最新のモニターデータ (null = ライブデータなし)
        /// </summary>
        public MonitorData Get_Monitor_Data()
        {
            // Returns null while offline even if old data is still held.
            return online ? monitor_data : null;
        }

        /// <summary>
        /// ユニットからのモニターパケット (先頭バイト 3, 4, 6) を送信元ごとに Monitorclass に置く
        /// </summary>
        static void Udp_Receive(object o)
        {
            UdpClient u = (UdpClient)o;
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                // Loops until Receive throws, e.g. when the socket is closed; each sender's newest
                // packet of a type replaces the older one.
                while (true)
                {
                    byte[] b = u.Receive(ref ep);
                    // The first byte picks the store, and other types are dropped.
                    SortedDictionary<string, byte[]> d = b[0] == 3 ? Monitorclass.data3 : b[0] == 4 ? Monitorclass.data4 : b[0] == 6 ? Monitorclass.data6 : null;
                    if (d != null)
                    {
                        lock (d)
                        {
                            d[ep.Address.ToString()] = b;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        static byte[] Packet(SortedDictionary<string, byte[]> d, string ip)
        {
            // Locks the same dictionary the receive thread writes.
            lock (d)
            {
                byte[] b;
                return d.TryGetValue(ip, out b) ? b : null;
            }
        }

        static bool Bit(byte[] b, int at, int i)
        {
            // Bit i of a bit field starting at byte 'at', lowest bit first, e.g. i = 10 reads byte
            // at+1, bit 2.
            return ((b[at + i / 8] >> (i % 8)) & 1) == 1;
        }

        static int Word(byte[] b, int at)
        {
            // Unsigned 16-bit little-endian value, e.g. bytes 0x34, 0x12 give 0x1234 = 4660.
            return b[at] + (b[at + 1] << 8);
        }

        /// <summary>
        /// パケットをデバイスの値に直す。3: X/Y (100点ずつ13バイト), M, T, C, PC, SD, S;
        /// 4: D0-D399; 6: D400以降。いずれも3バイトのヘッダの後。
        /// </summary>
        static MonitorData Decode(string ip)
        {
            byte[] b3 = Packet(Monitorclass.data3, ip), b4 = Packet(Monitorclass.data4, ip), b6 = Packet(Monitorclass.data6, ip);
            // Any of the three packets may be missing; the result is null only when all are.
            if (b3 == null && b4 == null && b6 == null)
            {
                return null;
            }
            MonitorData m = new MonitorData();
            try
            {
                if (b3 != null)
                {
                    // X and Y come in 8 groups of 100 bits, 13 bytes per group; X starts at byte 3
                    // and Y at 107 = 3 + 8 × 13, e.g. X250 is group 2, bit 50: byte 35, bit 2.
                    for (int i = 0; i < 800; i++)
                    {
                        m.X_data[i] = Bit(b3, 3 + i / 100 * 13, i % 100);
                        m.Y_data[i] = Bit(b3, 107 + i / 100 * 13, i % 100);
                    }
                    for (int i = 0; i < 600; i++)
                    {
                        // 600 M bits take 75 bytes, 211 to 285, and timers start right after at
                        // 286.
                        m.M_data[i] = Bit(b3, 211, i);
                    }
                    for (int j = 0; j < 64; j++)
                    {
                        // Each group of 64 enable bits takes 8 bytes and each group of 64 words
                        // takes 128, so timers span 286-421, counters 422-557, and S bits take
                        // 826-833.
                        m.Timer_EN[j] = Bit(b3, 286, j);
                        m.Timer_data[j] = Word(b3, 294 + 2 * j);
                        m.Count_EN[j] = Bit(b3, 422, j);
                        m.Count_data[j] = Word(b3, 430 + 2 * j);
                        m.S_Data[j] = Bit(b3, 826, j);
                    }
                    for (int j = 0; j < 32; j++)
                    {
                        // 32 pulse-counter bits take 4 bytes, so words start at 562, and SD's 100
                        // words follow at 626-825.
                        m.PCount_EN[j] = Bit(b3, 558, j);
                        m.PCount_data[j] = Word(b3, 562 + 2 * j);
                    }
                    for (int j = 0; j < 100; j++)
                    {
                        m.SD_Data[j] = Word(b3, 626 + 2 * j);
                    }
                    // The 16 extra pulse counters are read only when the packet is exactly 868
                    // bytes, where they end.
                    for (int j = 0; j < 16 && b3.Length == 868; j++)
                    {
                        m.PCount_EN[32 + j] = Bit(b3, 834, j);
                        m.PCount_data[32 + j] = Word(b3, 836 + 2 * j);
                    }
                }
                // Word j uses bytes 3+2j and 4+2j, so a short packet stops at its last whole word.
                for (int j = 0; b4 != null && j < 400 && 4 + 2 * j < b4.Length; j++)
                {
                    m.D_data[j] = Word(b4, 3 + 2 * j);
                }
                // D400 onward is bounded by both the packet and D_data's length.
                for (int j = 0; b6 != null && 400 + j < m.D_data.Length && 4 + 2 * j < b6.Length; j++)
                {
                    m.D_data[400 + j] = Word(b6, 3 + 2 * j);
                }
            }
            catch
            {
            }
            // A short type-3 packet throws partway; values read before that are kept and the rest
            // stay as MonitorData created them.
            return m;
        }

        private void timer_Monitor_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread every 200 ms and decodes whatever the receive thread stored
            // last.
            monitor_data = Decode(Call_Node);
            pictureBox_LD.Invalidate();
        }
        #endregion

        private void frmLD_Activated(object sender, EventArgs e)
        {
            // Makes the Undo button follow the view that was activated.
            Set_Undo_Button();
        }

        private void frmLD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping on close releases this view's share of the UDP socket.
            Monitor_Update_Stop();
            if (Program.App != null)
            {
                Program.App.UndotoolStripButton.Enabled = false;
            }
        }
    }
}
