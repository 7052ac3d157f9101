/*
 * Represents one ladder cell as a WinForms control whose properties read and write the block_parm
 * it wraps, and draws that cell's symbol on request. Device splits a label such as "D10" into its
 * prefix and number. Get_Comment uses that pair to pick a comment list from lddata, and Bit_State
 * and Word_Value use it to index monitor data. write combines these: it uses live data from the
 * editor when it can get it, otherwise the replayed now_status and now_data, and picks the symbol
 * by mode. ReLocation stores the line-comment flag that Symbol_Top reads, so it must run whenever
 * that band is shown or hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// One ladder cell. It is bound to its line's stored block_parm, so every edit made through
    /// its properties reaches clsLDData.Logic_param. The editor (frmLD) draws it through write.
    /// Its bounds are the whole cell; the comment bands (line comment, device comments) sit above
    /// the symbol, which starts at Symbol_Top.
    /// </summary>
    public class CBlock : Control
    {
        /// <summary>
        /// Unmagnified cell size; the constructor and ReLocation pass both values through
        /// frmLD.applyMag before using them as bounds.
        /// </summary>
        public static readonly int HEIGHT_DEFAULT = 60;
        public static readonly int WIDTH_DEFAULT = 104;
        /// <summary>
        /// Built once when the type is first used, from the FontSize_Main value at that moment, and
        /// shared by every block; the comment font is one point smaller.
        /// </summary>
        public static Font fnt = new Font("MS UI Gothic", frmMain.FontSize_Main);
        static Font fnt_comment = new Font("MS UI Gothic", frmMain.FontSize_Main - 1);

        /// <summary>このブロックが表示するラインの格納先</summary>
        public block_parm parm;
        /// <summary>
        /// Source of the device comment lists and of the frmLD that supplies live monitor data;
        /// while null, Get_Comment returns "" and write shows no live state.
        /// </summary>
        public clsLDData lddata;
        /// <summary>
        /// Together with frmLD.online_flag, this decides in write whether the block shows live
        /// data, replayed data or none.
        /// </summary>
        public bool online_flag;
        public bool click_flag;
        public int Row;
        public int Colum;
        /// <summary>
        /// When set, write draws every line of the symbol in the Force colour instead of the Line
        /// colour.
        /// </summary>
        public bool force_flag;
        public bool forece_value;
        /// <summary>LD Recorder: replayed state (true when the block conducts) and operand values, and those last drawn</summary>
        public bool now_status, old_status;
        public ulong[] now_data = new ulong[3], old_data = new ulong[3];
        /// <summary>
        /// Set only by ReLocation; false until then, so Symbol_Top omits the line comment band for
        /// a block that has never been relocated.
        /// </summary>
        bool line_comment;

        public CBlock(int colum, int row, Point init, ref block_parm p)
        {
            parm = p;
            Colum = colum;
            Row = row;
            Location = init;
            // Height is the whole cell, comment bands included, which is why Symbol_Top adds
            // offsets to Top.
            Size = new Size(frmLD.applyMag(WIDTH_DEFAULT), frmLD.applyMag(HEIGHT_DEFAULT));
        }

        public clsItemList.Func mode { get { return parm.mode; } set { parm.mode = value; } }
        public string label { get { return parm.label; } set { parm.label = value; } }
        public string label2 { get { return parm.label2; } set { parm.label2 = value; } }
        public string label3 { get { return parm.label3 ?? ""; } set { parm.label3 = value; } }
        public int source { get { return parm.source; } set { parm.source = value; } }
        public int source2 { get { return parm.source2; } set { parm.source2 = value; } }
        /// <summary>
        /// The setter stores only the low byte in an unchecked context, so setting 300 reads back
        /// as 44.
        /// </summary>
        public int length { get { return parm.length; } set { parm.length = (byte)value; } }
        public int subcmd { get { return parm.sub_cmd; } set { parm.sub_cmd = value; } }
        public string command_No { get { return parm.command_No; } set { parm.command_No = value; } }

        /// <summary>label, label2, label3 のデバイス番号 (-1 = なし)</summary>
        public int[] address
        {
            // Rebuilt on every read from the current labels, so the array never goes stale but is
            // a fresh copy each time.
            get { return new int[] { Device(label, out _), Device(label2, out _), Device(label3, out _) }; }
        }

        /// <summary>シンボル部の上端（行コメントとデバイスコメントの下）</summary>
        public int Symbol_Top
        {
            // Example: with Top 100, the line comment shown and comment_Hight 20, the symbol
            // starts at 100 + LINE_COMMENT_HEIGHT + 20.
            get { return Top + (line_comment ? clsLine.LINE_COMMENT_HEIGHT : 0) + frmMain.comment_Hight; }
        }

        /// <summary>
        /// Copies every field of a block_parm into another and returns the target.
        /// </summary>
        public static block_parm Copy_Param(block_parm from, block_parm to)
        {
            // Field-by-field copy, including length2, which no property of this class exposes;
            // returning the target lets a caller pass a fresh block_parm and use the result
            // directly.
            to.mode = from.mode;
            to.label = from.label;
            to.label2 = from.label2;
            to.label3 = from.label3;
            to.source = from.source;
            to.source2 = from.source2;
            to.length = from.length;
            to.length2 = from.length2;
            to.sub_cmd = from.sub_cmd;
            to.Up_flag = from.Up_flag;
            to.Down_flag = from.Down_flag;
            to.command_No = from.command_No;
            return to;
        }

        /// <summary>
        /// "D10" gives D and 10, "SD5" SD and 5, "H1F" H and 31; -1 when there is no number.
        /// </summary>
        public static int Device(string lbl, out string dev)
        {
            dev = "";
            if (string.IsNullOrEmpty(lbl))
            {
                return -1;
            }
            int i = 0;
            // Takes the leading run of letters as the device prefix, so "SD5" stops at i = 2.
            while (i < lbl.Length && char.IsLetter(lbl[i]))
            {
                i++;
            }
            dev = lbl.Substring(0, i);
            try
            {
                // Only the prefix "H" switches to base 16. A bare prefix such as "D", or trailing
                // characters such as "D1A", make the conversion throw, which yields -1. A signed
                // number such as "D-5" returns -5, which is why callers test for n < 0.
                return Convert.ToInt32(lbl.Substring(i), dev == "H" ? 16 : 10);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// デバイスコメントを取得
        /// </summary>
        public string Get_Comment(string lbl)
        {
            string dev;
            int n = Device(lbl, out dev);
            // Labels without a number, and blocks not yet attached to ladder data, have no
            // comment.
            if (lddata == null || n < 0)
            {
                return "";
            }
            string[] list = null;
            // Any prefix not listed here, for example "H", leaves list null and so gives an empty
            // comment.
            switch (dev)
            {
                case "X": list = lddata.Comment_X; break;
                case "Y": list = lddata.Comment_Y; break;
                case "D": list = lddata.Comment_D; break;
                case "M": list = lddata.Comment_M; break;
                case "T": list = lddata.Comment_T; break;
                case "C": list = lddata.Comment_C; break;
                case "PC": list = lddata.Comment_PC; break;
                case "S": list = lddata.Comment_S; break;
                case "SD": list = lddata.Comment_SD; break;
            }
            // A number past the end of the list, or an empty entry in it, also gives "".
            return list != null && n < list.Length ? list[n] ?? "" : "";
        }

        /// <summary>
        /// モニターデータからビットの状態を取得 (null = 対象外)
        /// </summary>
        static bool? Bit_State(MonitorData d, string lbl, int bit)
        {
            string dev;
            int n = Device(lbl, out dev);
            try
            {
                switch (dev)
                {
                    // A missing number (-1), an index out of range or an absent array throws, and
                    // the empty catch turns that into null, the same as an unknown prefix.
                    case "X": return d.X_data[n];
                    case "Y": return d.Y_data[n];
                    case "M": return d.M_data[n];
                    case "S": return d.S_Data[n];
                    case "T": return d.Timer_EN[n];
                    case "C": return d.Count_EN[n];
                    case "PC": return d.PCount_EN[n];
                    // Word devices give one bit, chosen by bit: for D10 with bit 3 and D_data[10]
                    // = 8, (8 >> 3) & 1 is 1, so the bit is on.
                    case "D": return ((d.D_data[n] >> bit) & 1) == 1;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// モニターデータからワードの値を取得 (null = 対象外)
        /// </summary>
        static int? Word_Value(MonitorData d, string lbl)
        {
            string dev;
            int n = Device(lbl, out dev);
            try
            {
                switch (dev)
                {
                    case "D": return d.D_data[n];
                    case "T": return d.Timer_data[n];
                    case "C": return d.Count_data[n];
                    case "PC": return d.PCount_data[n];
                    case "SD": return d.SD_Data[n];
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Holds no recorded data and is used only by the replay overload of Operand, which appends
        /// a value only when Word_Value gives a result for the label against it.
        /// </summary>
        static readonly MonitorData no_data = new MonitorData();

        /// <summary>
        /// LD Recorder: the operand with its replayed value, for word devices as Operand shows them
        /// </summary>
        static string Operand(string lbl, int src, ulong v)
        {
            // Example: label "D10" with source 3 gives "D10.3" and no value, because a source of 0
            // or more names a bit. With source -1 and value 255, the text is "D10=HFF" when
            // hex_flag is set, otherwise "D10=255".
            string s = (lbl ?? "") + (src >= 0 ? "." + src : "");
            return src >= 0 || Word_Value(no_data, lbl) == null ? s : s + "=" + (frmMain.hex_flag ? "H" + v.ToString("X") : v.ToString());
        }

        static string Operand(string lbl, int src, MonitorData d)
        {
            string s = (lbl ?? "") + (src >= 0 ? "." + src : "");
            // Offline (d null) or with a bit operand, only the operand name is shown.
            int? v = d == null || src >= 0 ? null : Word_Value(d, lbl);
            return v == null ? s : s + "=" + (frmMain.hex_flag ? "H" + v.Value.ToString("X") : v.ToString());
        }

        /// <summary>
        /// ブロックを描く。x, y はシンボル部の左上。デバイスコメントはその上の帯に描く。
        /// </summary>
        public void write(PaintEventArgs e, int x, int y)
        {
            Graphics g = e.Graphics;
            // x and y are the symbol's top-left corner, but h is the full cell height. At
            // magnification 1 with y = 20, cy is 50 and cx is x + 52.
            int w = Width, h = Height, cy = y + h / 2, cx = x + w / 2;
            // Live monitor data is fetched only when the block is online and linked through lddata
            // to its editor; otherwise md is null.
            MonitorData md = online_flag && lddata != null && lddata.frmld != null ? lddata.frmld.Get_Monitor_Data() : null;
            Pen pen = new Pen(force_flag ? clsColorInfor.Force : clsColorInfor.Line);
            Brush br = new SolidBrush(clsColorInfor.Label);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            if (click_flag)
            {
                // The selection highlight extends upward over the device comment band as well as
                // the symbol.
                g.FillRectangle(new SolidBrush(clsColorInfor.Select), x, y - frmMain.comment_Hight, w, h + frmMain.comment_Hight);
            }
            // Relies on the declaration order of Func: only modes ordered after ST get a device
            // comment.
            if (frmMain.comment_flag && mode > clsItemList.Func.ST)
            {
                g.DrawString(Get_Comment(label), fnt_comment, new SolidBrush(clsColorInfor.Comment), new RectangleF(x, y - frmMain.comment_Hight, w, frmMain.comment_Hight), center);
            }
            if (parm.Up_flag)
            {
                // Symbol_Top - Top is the height of the bands above the symbol, so this vertical
                // link runs from the cell's top edge down to the wire.
                g.DrawLine(pen, x, y - (Symbol_Top - Top), x, cy);
            }
            if (parm.Down_flag)
            {
                g.DrawLine(pen, x, cy, x, y + h);
            }

            // the LD Recorder replays recorded states (frmmonitor sets now_status, inverted for LDI, LDF and RST)
            bool replay = md == null && online_flag && frmLD.online_flag;
            bool? on = replay ? now_status != (mode == clsItemList.Func.LDI || mode == clsItemList.Func.LDF || mode == clsItemList.Func.RST) : md == null ? null : Bit_State(md, label, source);
            // In replay, only FB blocks show a recorded value; for other modes md is null there,
            // so Operand returns just the name.
            string text = replay && mode == clsItemList.Func.FB ? Operand(label, source, now_data[0]) : Operand(label, source, md);
            switch (mode)
            {
                case clsItemList.Func.ST:
                    g.DrawLine(pen, x, cy, x + w, cy);
                    break;
                case clsItemList.Func.LD:
                case clsItemList.Func.LDI:
                case clsItemList.Func.LDP:
                case clsItemList.Func.LDF:
                    // A normal contact is filled while its bit is on, and an LDI contact while its
                    // bit is off; a null state fills neither.
                    if (on != null && on.Value == (mode != clsItemList.Func.LDI))
                    {
                        g.FillRectangle(new SolidBrush(clsColorInfor.Monitor_ON), cx - 8, cy - 12, 16, 24);
                    }
                    g.DrawLine(pen, x, cy, cx - 8, cy);
                    g.DrawLine(pen, cx + 8, cy, x + w, cy);
                    g.DrawLine(pen, cx - 8, cy - 12, cx - 8, cy + 12);
                    g.DrawLine(pen, cx + 8, cy - 12, cx + 8, cy + 12);
                    if (mode == clsItemList.Func.LDI)
                    {
                        g.DrawLine(pen, cx - 8, cy + 12, cx + 8, cy - 12);
                    }
                    else if (mode != clsItemList.Func.LD)
                    {
                        // d flips the arrow: LDP puts its tip at cy + 8 and LDF at cy - 8, with
                        // the wings 4 pixels back toward the centre.
                        int d = mode == clsItemList.Func.LDP ? -1 : 1;
                        g.DrawLine(pen, cx, cy - 8, cx, cy + 8);
                        g.DrawLine(pen, cx, cy - 8 * d, cx - 4, cy - 4 * d);
                        g.DrawLine(pen, cx, cy - 8 * d, cx + 4, cy - 4 * d);
                    }
                    // The operand sits in the band from y down to cy - 12, the top of the contact.
                    g.DrawString(text, fnt, br, new RectangleF(x, y, w, h / 2 - 12), center);
                    break;
                case clsItemList.Func.INV:
                case clsItemList.Func.MEP:
                    g.DrawLine(pen, x, cy, x + w, cy);
                    if (mode == clsItemList.Func.INV)
                    {
                        g.DrawLine(pen, cx - 6, cy + 10, cx + 6, cy - 10);
                    }
                    else
                    {
                        g.DrawLine(pen, cx, cy + 10, cx, cy - 10);
                        g.DrawLine(pen, cx, cy - 10, cx - 4, cy - 6);
                        g.DrawLine(pen, cx, cy - 10, cx + 4, cy - 6);
                    }
                    break;
                case clsItemList.Func.OUT:
                    if (on == true)
                    {
                        g.FillEllipse(new SolidBrush(clsColorInfor.Monitor_ON), cx - 12, cy - 12, 24, 24);
                    }
                    g.DrawLine(pen, x, cy, cx - 12, cy);
                    g.DrawLine(pen, cx + 12, cy, x + w, cy);
                    // The two 140-degree arcs, centred on 180 and 0 degrees, form the coil's left
                    // and right brackets around the wire gap.
                    g.DrawArc(pen, cx - 12, cy - 12, 24, 24, 110, 140);
                    g.DrawArc(pen, cx - 12, cy - 12, 24, 24, -70, 140);
                    g.DrawString(text, fnt, br, new RectangleF(x, y, w, h / 2 - 12), center);
                    break;
                case clsItemList.Func.FB:
                    g.DrawLine(pen, x, cy, x + 6, cy);
                    g.DrawLine(pen, x + w - 6, cy, x + w, cy);
                    // The FB box is split into three rows of h / 3: the command with its
                    // sub-command when that is 0 or more, the first operand, and the second
                    // operand followed by label3.
                    g.FillRectangle(new SolidBrush(clsColorInfor.Background), x + 6, y + 2, w - 12, h - 4);
                    g.DrawRectangle(pen, x + 6, y + 2, w - 12, h - 4);
                    g.DrawString(command_No + (subcmd >= 0 ? " " + subcmd : ""), fnt, br, new RectangleF(x + 6, y, w - 12, h / 3), center);
                    g.DrawString(text, fnt, br, new RectangleF(x + 6, y + h / 3, w - 12, h / 3), center);
                    // Trim drops the space left by an empty label3 or an empty second operand.
                    g.DrawString(((replay ? Operand(label2, source2, now_data[1]) : Operand(label2, source2, md)) + " " + label3).Trim(), fnt, br, new RectangleF(x + 6, y + h * 2 / 3, w - 12, h / 3), center);
                    break;
                // An empty cell draws no wire, so the rung shows a gap there unless an Up or Down
                // link was drawn above.
                case clsItemList.Func.Non:
                    break;
                default:
                    if (on == true)
                    {
                        g.FillRectangle(new SolidBrush(clsColorInfor.Monitor_ON), x + 8, cy - 10, w - 16, 20);
                    }
                    g.DrawLine(pen, x, cy, x + 8, cy);
                    g.DrawLine(pen, x + w - 8, cy, x + w, cy);
                    g.DrawRectangle(pen, x + 8, cy - 10, w - 16, 20);
                    // Any other mode is drawn as a boxed instruction labelled with its enum name
                    // and operand; END shows only its name.
                    g.DrawString(mode == clsItemList.Func.END ? "END" : mode + " " + text, fnt, br, new RectangleF(x + 8, cy - 10, w - 16, 20), center);
                    break;
            }
        }

        /// <summary>
        /// 位置の再設定。lastLocation は行の左上、y はそこからのずれ。
        /// </summary>
        public void ReLocation(int colum, int y, Point lastLocation, bool lineCommentShown)
        {
            // Row is not changed here; only the column and the line comment flag are updated.
            Colum = colum;
            line_comment = lineCommentShown;
            int w = frmLD.applyMag(WIDTH_DEFAULT);
            // Example at magnification 1: column 3 starts at lastLocation.X + LINE_NO_WIDTH + 312.
            // The height stays one cell whatever the line comment flag is.
            Bounds = new Rectangle(lastLocation.X + frmLD.LINE_NO_WIDTH + colum * w, lastLocation.Y + y, w, frmLD.applyMag(HEIGHT_DEFAULT));
        }
    }
}
