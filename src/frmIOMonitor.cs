/*
 * Shows one device family at a time, picked in the toolbar combo box, as grid rows of device
 * number, comment, live value and two "*" marks: one for devices the ladder logic reads and one
 * for devices it writes. Init scans lddata.Logic_param to fill the Used_* (read) and Used_*_OUT
 * (written) flag arrays, and the combo box handler calls it before rebuilding every row. The timer
 * then rewrites only the value column from the MonitorData snapshot from lddata.frmld, relying on
 * grid row i being device i. Edited or pasted comments go back into lddata's Comment_* arrays, and
 * an edited value is sent through clstcp_com.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// I/Oモニター表示Form
    /// </summary>
    public partial class frmIOMonitor : Form
    {
        /// <summary>
        /// リレー図Data
        /// </summary>
        private clsLDData lddata;

        /// <summary>
        /// 参照されているX share
        /// </summary>
        private bool[] Used_X;

        /// <summary>
        /// 参照されているY share
        /// </summary>
        private bool[] Used_Y;

        /// <summary>
        /// 参照されているM share
        /// </summary>
        private bool[] Used_M;

        /// <summary>
        /// 参照されているD share
        /// </summary>
        private bool[] Used_D;

        /// <summary>
        /// 参照されているT share
        /// </summary>
        private bool[] Used_T;

        /// <summary>
        /// 参照されているC share
        /// </summary>
        private bool[] Used_C;

        /// <summary>
        /// 参照されているPC share
        /// </summary>
        private bool[] Used_PC;

        /// <summary>
        /// 参照されているS share
        /// </summary>
        private bool[] Used_S;


        /// <summary>
        /// 出力に参照されているY share
        /// </summary>
        private bool[] Used_Y_OUT;

        /// <summary>
        /// 出力に参照されているM share
        /// </summary>
        private bool[] Used_M_OUT;

        /// <summary>
        /// 出力に参照されているD share
        /// </summary>
        private bool[] Used_D_OUT;

        /// <summary>
        /// 出力に参照されているT share
        /// </summary>
        private bool[] Used_T_OUT;

        /// <summary>
        /// 出力に参照されているC share
        /// </summary>
        private bool[] Used_C_OUT;

        /// <summary>
        /// 出力に参照されているPC share
        /// </summary>
        private bool[] Used_PC_OUT;

        /// <summary>
        /// 出力に参照されているS share
        /// </summary>
        private bool[] Used_S_OUT;

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            /// >>>リレー図を検索し、使用されているビットを洗い出す
            Used_X = new bool[lddata.Comment_X.Length];
            // Each flag array is sized from the matching Comment_* array, so lddata sets how many
            // devices each family has. Fresh arrays are made on every call, so flags from an
            // earlier scan never linger after the logic changes.
            Used_Y = new bool[lddata.Comment_Y.Length];
            Used_M = new bool[lddata.Comment_M.Length];
            Used_D = new bool[lddata.Comment_D.Length];
            Used_T = new bool[lddata.Comment_T.Length];
            Used_C = new bool[lddata.Comment_C.Length];
            Used_PC = new bool[lddata.Comment_PC.Length];
            Used_S = new bool[lddata.Comment_S.Length];
            // The written-flag arrays mirror the read arrays for every family except X. The scan
            // never records X as written; X labels found in output functions still go to Used_X.
            Used_Y_OUT = new bool[lddata.Comment_Y.Length];
            Used_M_OUT = new bool[lddata.Comment_M.Length];
            Used_D_OUT = new bool[lddata.Comment_D.Length];
            Used_T_OUT = new bool[lddata.Comment_T.Length];
            Used_C_OUT = new bool[lddata.Comment_C.Length];
            Used_PC_OUT = new bool[lddata.Comment_PC.Length];
            Used_S_OUT = new bool[lddata.Comment_S.Length];

            // When Logic_param is null, every flag stays false and every row is built with empty
            // mark columns.
            if (lddata.Logic_param != null)
            {
                string[] tmp;
                // Every block of every lien_parmeter entry is visited, in list order. Marks only
                // ever go from false to true, so the order in which blocks are met does not change
                // the result.
                foreach (lien_parmeter c in lddata.Logic_param)
                {
                    foreach (block_parm bp in c.lien_parm)
                    {
                        // Only blocks whose mode is Func.LD or later in the enum's order are
                        // examined. Blocks with an earlier mode are passed over without touching
                        // any flag.
                        if (bp.mode >= clsItemList.Func.LD)
                        {
                            // The three operand labels are gathered here so the generic branches
                            // below can classify each one by its prefix.
                            tmp = new string[] { bp.label, bp.label2,bp.label3 };

                            //Funcの場合
                            if (bp.mode == clsItemList.Func.FB)
                            {
                                //出力に使われるFuncならば
                                if (clsItemList.Check_Function_Out(bp.command_No))
                                {
                                    // MOV, FMOV, BMOV and ZRST address a run of consecutive
                                    // devices, so they are expanded into ranges here. Any other
                                    // output function falls to the per-label scan further down.
                                    if (bp.command_No == "MOV")
                                    {
                                        // MOV spans bp.length words. label is the source and is
                                        // marked read only when it starts with D; any other source
                                        // prefix marks nothing. label2 is the destination and is
                                        // marked written. Example: D10 to D20 with length 2 marks
                                        // D10 and D11 read, and D20 and D21 written.
                                        for (int i = 0; i < bp.length; i++)
                                        {
                                            if (bp.label.StartsWith("D"))
                                            {
                                                Used_D[Convert.ToInt16(bp.label.Remove(0, 1)) + i] = true;
                                            }
                                            // The destination is always recorded as a D word,
                                            // whatever its prefix, because only its first
                                            // character is removed before parsing. These range
                                            // loops sit outside any try, so a label that fails to
                                            // parse, or an index past the array, ends Init with
                                            // the exception.
                                            Used_D_OUT[Convert.ToInt16(bp.label2.Remove(0, 1)) + i] = true;
                                        }
                                    }
                                    else if (bp.command_No == "FMOV" || bp.command_No == "BMOV")
                                    {
                                        // FMOV and BMOV take their word count from label3 rather
                                        // than from bp.length.
                                        int cnt = 0;
                                        if (bp.label3.StartsWith("H"))
                                        {
                                            // An H prefix means the count is hexadecimal, so "H10"
                                            // gives 16 and "H1A" gives 26.
                                            cnt = Convert.ToInt32(bp.label3.Remove(0, 1), 16);
                                        }
                                        else
                                        {
                                            // Any other one-character prefix is dropped and the
                                            // rest is read as decimal, so "K10" gives 10.
                                            cnt = Convert.ToInt32(bp.label3.Remove(0, 1));
                                        }
                                        // The source and destination are marked as for MOV, over
                                        // cnt words. A count of zero marks nothing.
                                        for (int i = 0; i < cnt; i++)
                                        {
                                            if (bp.label.StartsWith("D"))
                                            {
                                                Used_D[Convert.ToInt16(bp.label.Remove(0, 1)) + i] = true;
                                            }
                                            Used_D_OUT[Convert.ToInt16(bp.label2.Remove(0, 1)) + i] = true;
                                        }
                                    }
                                    else if (bp.command_No == "ZRST")
                                    {
                                        // ZRST takes label as the first device and uses the digits
                                        // of label2 as a number of devices. Label M10 with label2
                                        // M5 marks M10 through M14 as written. Only M, D and Y
                                        // prefixes are handled; any other prefix marks nothing.
                                        if (bp.label.StartsWith("M"))
                                        {
                                            // The bound is parsed again on every pass of the loop.
                                            // A non-numeric label2 throws before the first mark is
                                            // made.
                                            for (int i = 0; i < Convert.ToInt16(bp.label2.Remove(0, 1)); i++)
                                            {
                                                Used_M_OUT[Convert.ToInt16(bp.label.Remove(0, 1)) + i] = true;
                                            }
                                        }
                                        else if (bp.label.StartsWith("D"))
                                        {
                                            // This is the same range marking for a D start device,
                                            // with the count again taken from the digits of
                                            // label2.
                                            for (int i = 0; i < Convert.ToInt16(bp.label2.Remove(0, 1)); i++)
                                            {
                                                Used_D_OUT[Convert.ToInt16(bp.label.Remove(0, 1)) + i] = true;
                                            }
                                        }
                                        else if (bp.label.StartsWith("Y"))
                                        {
                                            // This is the same range marking for a Y start device,
                                            // recorded in the written Y flags.
                                            for (int i = 0; i < Convert.ToInt16(bp.label2.Remove(0, 1)); i++)
                                            {
                                                Used_Y_OUT[Convert.ToInt16(bp.label.Remove(0, 1)) + i] = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For the remaining output functions, each of the three
                                        // labels is classified by its prefix. X still counts as
                                        // read, and every other family is recorded as written.
                                        foreach (string s in tmp)
                                        {
                                            // Each label has its own try. An empty, null or
                                            // non-numeric label, or an index beyond the array,
                                            // therefore skips only that label (calling StartsWith
                                            // on a null label throws, and the throw is caught).
                                            try
                                            {
                                                if (s.StartsWith("X"))
                                                {
                                                    // An X operand of an output function is still an
                                                    // input, so it goes to the read array.
                                                    Used_X[Convert.ToInt16(s.Remove(0, 1))] = true;
                                                }
                                                else if (s.StartsWith("Y"))
                                                {
                                                    Used_Y_OUT[Convert.ToInt16(s.Remove(0, 1))] = true;
                                                }
                                                else if (s.StartsWith("M"))
                                                {
                                                    Used_M_OUT[Convert.ToInt16(s.Remove(0, 1))] = true;
                                                }
                                                else if (s.StartsWith("D"))
                                                {
                                                    Used_D_OUT[Convert.ToInt16(s.Remove(0, 1))] = true;
                                                }
                                                else if (s.StartsWith("T"))
                                                {
                                                    Used_T_OUT[Convert.ToInt16(s.Remove(0, 1))] = true;
                                                }
                                                else if (s.StartsWith("C"))
                                                {
                                                    Used_C_OUT[Convert.ToInt16(s.Remove(0, 1))] = true;
                                                }
                                                else if (s.StartsWith("SD"))
                                                {
                                                    //何もしない
                                                }
                                                else if (s.StartsWith("S"))
                                                {
                                                    // S is reached only for labels that are not SD,
                                                    // because the SD test above catches those first. If
                                                    // the two tests were swapped, SD5 would be read as
                                                    // an S label whose digits are "D5".
                                                    Used_S_OUT[Convert.ToInt16(s.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("PC"))
                                                {
                                                    // PC names have a two-character prefix, so two
                                                    // characters are removed: PC3 gives index 3. P
                                                    // matches none of the earlier one-letter tests, so
                                                    // PC labels reach this branch.
                                                    Used_PC_OUT[Convert.ToInt16(bp.label.Remove(0, 2))] = true;
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                else
                                {
                                    // Function blocks that do not write a result only read their
                                    // operands, so each label marks the read array of its family.
                                    foreach (string s in tmp)
                                    {
                                        try
                                        {
                                            if (s.StartsWith("X"))
                                            {
                                                Used_X[Convert.ToInt16(s.Remove(0, 1))] = true;
                                            }
                                            else if (s.StartsWith("Y"))
                                            {
                                                Used_Y[Convert.ToInt16(s.Remove(0, 1))] = true;
                                            }
                                            else if (s.StartsWith("M"))
                                            {
                                                Used_M[Convert.ToInt16(s.Remove(0, 1))] = true;
                                            }
                                            else if (s.StartsWith("D"))
                                            {
                                                Used_D[Convert.ToInt16(s.Remove(0, 1))] = true;

                                                // For D operands the block length widens the read
                                                // range: D100 with length 3 marks D100, D101 and
                                                // D102, and a length of 0 or 1 marks only D100.
                                                for (int i = 1; i < bp.length; i++)
                                                {
                                                    Used_D[Convert.ToInt16(s.Remove(0, 1)) + i] = true;
                                                }

                                            }
                                            else if (s.StartsWith("T"))
                                            {
                                                Used_T[Convert.ToInt16(s.Remove(0, 1))] = true;
                                            }
                                            else if (s.StartsWith("C"))
                                            {
                                                Used_C[Convert.ToInt16(s.Remove(0, 1))] = true;
                                            }
                                            else if (s.StartsWith("SD"))
                                            {
                                                //何もしない
                                            }
                                            else if (s.StartsWith("S"))
                                            {
                                                // As in the output branch, S is tested only after SD
                                                // has been excluded, because SD labels also start
                                                // with S.
                                                Used_S[Convert.ToInt16(s.Remove(0, 1))] = true;
                                            }
                                            else if (bp.label.StartsWith("PC"))
                                            {
                                                // PC drops two prefix characters, as in the output
                                                // branch.
                                                Used_PC[Convert.ToInt16(bp.label.Remove(0, 2))] = true;
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                            else
                            {
                                // Contacts, coils and INC/DEC share a single try, so a label that
                                // fails to parse or falls out of range skips the whole block.
                                try
                                {
                                    switch (bp.mode)
                                    {
                                        // The contact modes LD, LDI, LDP and LDF read the device
                                        // named in label, so they mark the read array of its
                                        // family.
                                        case clsItemList.Func.LD:
                                        case clsItemList.Func.LDI:
                                        case clsItemList.Func.LDP:
                                        case clsItemList.Func.LDF:
                                            {
                                                // The prefixes are tested in the same order as in
                                                // the function-block branches, with SD tested ahead
                                                // of S.
                                                if (bp.label.StartsWith("X"))
                                                {
                                                    Used_X[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("Y"))
                                                {
                                                    Used_Y[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("M"))
                                                {
                                                    Used_M[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("D"))
                                                {
                                                    Used_D[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("T"))
                                                {
                                                    Used_T[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("C"))
                                                {
                                                    Used_C[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("SD"))
                                                {
                                                    //何もしない
                                                }
                                                else if (bp.label.StartsWith("S"))
                                                {
                                                    Used_S[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("PC"))
                                                {
                                                    Used_PC[Convert.ToInt16(bp.label.Remove(0, 2))] = true;
                                                }
                                                break;
                                            }
                                        // OUT, SET and RST change the device named in label, so
                                        // they mark its written flag. There is no X test here; an
                                        // X label matches none of these prefixes and marks
                                        // nothing.
                                        case clsItemList.Func.OUT:
                                        case clsItemList.Func.SET:
                                        case clsItemList.Func.RST:
                                            {
                                                // C is tested before S, and PC is tested last. The
                                                // two-letter PC prefix starts with P, so it does not
                                                // match C or S and reaches its own branch.
                                                if (bp.label.StartsWith("Y"))
                                                {
                                                    Used_Y_OUT[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("M"))
                                                {
                                                    Used_M_OUT[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("D"))
                                                {
                                                    Used_D_OUT[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("T"))
                                                {
                                                    Used_T_OUT[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("C"))
                                                {
                                                    Used_C_OUT[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("S"))
                                                {
                                                    Used_S_OUT[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                }
                                                else if (bp.label.StartsWith("PC"))
                                                {
                                                    Used_PC_OUT[Convert.ToInt16(bp.label.Remove(0, 2))] = true;
                                                }
                                                break;
                                            }
                                        // INC and DEC are recorded as writing a D word whatever
                                        // their label's prefix, because only the first character
                                        // is removed before parsing.
                                        case clsItemList.Func.INC:
                                        case clsItemList.Func.DEC:
                                            {
                                                Used_D_OUT[Convert.ToInt16(bp.label.Remove(0, 1))] = true;
                                                break;
                                            }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
            }

            /// <<<<リレー図を検索し、使用されているビットを洗い出す
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_lddata"></param>
        public frmIOMonitor(clsLDData _lddata)
        {
            // InitializeComponent already enables the 500 ms timer. Its Tick is delivered through
            // the message loop, so it cannot run before lddata is assigned on the next line.
            InitializeComponent();
            // The Comment_* arrays reached through lddata are the same arrays the caller holds, so
            // comment edits made in this form change them directly.
            lddata = _lddata;
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmIOMonitor_Load(object sender, EventArgs e)
        {
            // The logic name is written to the status bar once, on load, and is not updated
            // afterwards.
            toolStripStatusLabel_LogicName.Text = lddata.Name;
        }

        /// <summary>
        /// 表示対象の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripComboBox1_TextChanged(object sender, EventArgs e)
        {
            // The value column may be edited only while lddata.frmld exists and the combo box text
            // is exactly "D". The timer applies the same rule on every tick, because frmld can
            // appear or vanish while the form is open.
            if (this.lddata.frmld != null)
            {
                if (this.toolStripComboBox1.Text == "D")
                {
                    dataGridView1.Columns[2].ReadOnly = false;
                }
                else
                {
                    dataGridView1.Columns[2].ReadOnly = true;
                }
            }
            else
            {
                dataGridView1.Columns[2].ReadOnly = true;
            }

            // Init runs before the grid is rebuilt, so the read and written marks reflect the
            // logic as it stands at the moment of the switch.
            this.Init();

            string mark_IN;
            string mark_OUT;

            // Without frmld there is no snapshot: data stays null and every row shows "-" in the
            // value column.
            MonitorData data = null;
            if (lddata.frmld != null)
            {
                data = lddata.frmld.Get_Monitor_Data();
            }

            // SelectedIndex picks the family: 0 X, 1 Y, 2 M, 3 D, 4 T, 5 C, 6 PC, 7 S, 8 SD. The
            // timer, CellEndEdit and the paste handler all use the same mapping.
            switch (this.toolStripComboBox1.SelectedIndex)
            {
                case 0:
                    {
                        // Rows are rebuilt from scratch, in device order, so row i is device i.
                        // CellEndEdit, the timer and the paste handler all depend on this index
                        // match.
                        dataGridView1.Rows.Clear();
                        // One try covers the whole loop. If data.X_data is shorter than Comment_X,
                        // the rows added before the exception stay and the remaining devices are
                        // simply not listed.
                        try
                        {
                            for (int i = 0; i < lddata.Comment_X.Length; i++)
                            {
                                if (Used_X[i])
                                {
                                    // The five cells are added in column order: number, comment,
                                    // value, read mark, written mark. For X the written mark is
                                    // always empty.
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                if (data != null)
                                {

                                    // Bit families show "1" or "0" as text, and the timer later
                                    // overwrites the value with the same two strings.
                                    if (data.X_data[i])
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_X[i], "1", mark_IN, "");
                                    }
                                    else
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_X[i], "0", mark_IN, "");
                                    }
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_X[i], "-", mark_IN, "");
                                }

                            }
                        }
                        catch { }
                        break;
                    }
                case 1:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            for (int i = 0; i < lddata.Comment_Y.Length; i++)
                            {
                                if (Used_Y[i])
                                {
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                // Y rows carry both marks, because a Y output can be read by
                                // contacts and written by coils.
                                if (Used_Y_OUT[i])
                                {
                                    mark_OUT = "*";
                                }
                                else
                                {
                                    mark_OUT = "";
                                }

                                if (data != null)
                                {

                                    if (data.Y_data[i])
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_Y[i], "1", mark_IN, mark_OUT);
                                    }
                                    else
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_Y[i], "0", mark_IN, mark_OUT);
                                    }
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_Y[i], "-", mark_IN, mark_OUT);
                                }

                            }
                        }
                        catch { }
                        break;
                    }
                case 2:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            for (int i = 0; i < lddata.Comment_M.Length; i++)
                            {
                                if (Used_M[i])
                                {
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                if (Used_M_OUT[i])
                                {
                                    mark_OUT = "*";
                                }
                                else
                                {
                                    mark_OUT = "";
                                }


                                // M rows follow the same scheme as Y: "1" or "0" from M_data, plus
                                // both marks.
                                if (data != null)
                                {
                                    if (data.M_data[i])
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_M[i], "1", mark_IN, mark_OUT);
                                    }
                                    else
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_M[i], "0", mark_IN, mark_OUT);
                                    }
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_M[i], "-", mark_IN, mark_OUT);
                                }
                            }
                        }
                        catch { }
                        break;
                    }
                case 3:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            for (int i = 0; i < lddata.Comment_D.Length; i++)
                            {
                                if (Used_D[i])
                                {
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                if (Used_D_OUT[i])
                                {
                                    mark_OUT = "*";
                                }
                                else
                                {
                                    mark_OUT = "";
                                }

                                if (data != null)
                                {
                                    // D words are shown in plain decimal on the first fill. The
                                    // next tick rewrites them, in hex when frmMain.hex_flag is
                                    // set.
                                    dataGridView1.Rows.Add(i, lddata.Comment_D[i], data.D_data[i].ToString(), mark_IN, mark_OUT);
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_D[i], "-", mark_IN, mark_OUT);
                                }
                            }
                        }
                        catch { }
                        break;
                    }
                case 4:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            for (int i = 0; i < lddata.Comment_T.Length; i++)
                            {
                                if (Used_T[i])
                                {
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                if (Used_T_OUT[i])
                                {
                                    mark_OUT = "*";
                                }
                                else
                                {
                                    mark_OUT = "";
                                }

                                if (data != null)
                                {

                                    // On the first fill the T value column shows the Timer_EN bit
                                    // as "1" or "0". From the next tick on it shows Timer_data
                                    // instead.
                                    if (data.Timer_EN[i])
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_T[i], "1", mark_IN, mark_OUT);
                                    }
                                    else
                                    {
                                        dataGridView1.Rows.Add(i, lddata.Comment_T[i], "0", mark_IN, mark_OUT);
                                    }
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_T[i], "-", mark_IN, mark_OUT);
                                }

                            }
                        }
                        catch { }
                        break;
                    }
                case 5:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            for (int i = 0; i < lddata.Comment_C.Length; i++)
                            {
                                if (Used_C[i])
                                {
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                if (Used_C_OUT[i])
                                {
                                    mark_OUT = "*";
                                }
                                else
                                {
                                    mark_OUT = "";
                                }

                                if (data != null)
                                {
                                    // Counters show the numeric Count_data value; the timer
                                    // refreshes it from the same array.
                                    dataGridView1.Rows.Add(i, lddata.Comment_C[i], data.Count_data[i].ToString(), mark_IN, mark_OUT);
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_C[i], "-", mark_IN, mark_OUT);
                                }

                            }
                        }
                        catch { }
                        break;
                    }
                case 6:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            for (int i = 0; i < lddata.Comment_PC.Length; i++)
                            {
                                if (Used_PC[i])
                                {
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                if (Used_PC_OUT[i])
                                {
                                    mark_OUT = "*";
                                }
                                else
                                {
                                    mark_OUT = "";
                                }

                                if (data != null)
                                {
                                    // PC rows take their value from PCount_data, indexed by device
                                    // number like every other family.
                                    dataGridView1.Rows.Add(i, lddata.Comment_PC[i], data.PCount_data[i].ToString(), mark_IN, mark_OUT);
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_PC[i], "-", mark_IN, mark_OUT);
                                }

                            }
                        }
                        catch { }
                        break;
                    }
                case 7:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            for (int i = 0; i < lddata.Comment_S.Length; i++)
                            {
                                if (Used_S[i])
                                {
                                    mark_IN = "*";
                                }
                                else
                                {
                                    mark_IN = "";
                                }

                                if (Used_S_OUT[i])
                                {
                                    mark_OUT = "*";
                                }
                                else
                                {
                                    mark_OUT = "";
                                }

                                if (data != null)
                                {
                                    // S rows show S_Data converted with ToString, both here and on
                                    // each tick.
                                    dataGridView1.Rows.Add(i, lddata.Comment_S[i], data.S_Data[i].ToString(), mark_IN, mark_OUT);
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_S[i], "-", mark_IN, mark_OUT);
                                }

                            }
                        }
                        catch { }
                        break;
                    }
                case 8:
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            // SD devices have no flag arrays, so both mark columns stay empty for
                            // every SD row.
                            for (int i = 0; i < lddata.Comment_SD.Length; i++)
                            {
                                mark_IN = "";
                                mark_OUT = "";

                                if (data != null)
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_SD[i], data.SD_Data[i].ToString(), mark_IN, mark_OUT);
                                }
                                else
                                {
                                    dataGridView1.Rows.Add(i, lddata.Comment_SD[i], "-", mark_IN, mark_OUT);
                                }

                            }
                        }
                        catch { }
                        break;
                    }
            }

        }

        /// <summary>
        /// 値の変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //Commentの変更時
            if (e.ColumnIndex == 1)
            {
                // A cell cleared to null is stored as an empty comment rather than as null.
                string cmt = "";
                if (dataGridView1[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    cmt = dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString();
                }

                // The family is taken from the combo box at the moment editing ends. There is no
                // case for SD (8), so an edited SD comment is not stored in lddata.
                switch (this.toolStripComboBox1.SelectedIndex)
                {
                    case 0:
                        // e.RowIndex serves as the device number, which holds only because rows
                        // are built in device order.
                        lddata.Comment_X[e.RowIndex] = cmt;
                        break;
                    case 1:
                        lddata.Comment_Y[e.RowIndex] = cmt;
                        break;
                    case 2:
                        lddata.Comment_M[e.RowIndex] = cmt;
                        break;
                    case 3:
                        lddata.Comment_D[e.RowIndex] = cmt;
                        break;
                    case 4:
                        lddata.Comment_T[e.RowIndex] = cmt;
                        break;
                    case 5:
                        lddata.Comment_C[e.RowIndex] = cmt;
                        break;
                    case 6:
                        lddata.Comment_PC[e.RowIndex] = cmt;
                        break;
                    case 7:
                        lddata.Comment_S[e.RowIndex] = cmt;
                        break;
                }
            }
            //Valueの変更時
            else if (e.ColumnIndex == 2)
            {
                // The outer try absorbs any parse failure and a missing frmld. In either case
                // nothing is sent.
                try
                {
                    int value = 0;
                    if (dataGridView1[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        // ToUInt16 accepts 0 to 65535. Negative, too large or non-numeric text
                        // throws, and so does hex text such as "0xFF" as shown when hex_flag is
                        // set, so no write happens.
                        value = Convert.ToUInt16(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString());
                    }

                    // The target node comes from lddata.frmld.Call_Node. If frmld is null, this
                    // throws inside the outer try and the edit is not sent.
                    string _Node = lddata.frmld.Call_Node;
                    // A new connection is made for every edit: connect, send the value for the
                    // edited row's index, then close.
                    clstcp_com com = new clstcp_com(_Node);
                    try
                    {
                        com.Connect();
                        // The edited row index goes to Force_Write_Value as the device number. The
                        // value column can be edited only while D is shown, so edits arrive here
                        // from D rows.
                        com.Force_Write_Value(e.RowIndex, value);
                        com.Closed();
                    }
                    catch { }



                }
                catch { }
            }

        }

        /// <summary>
        /// 再読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer already enables the timer. Start sets it running again if it was
            // stopped, and has no extra effect while it is running.
            timer1.Start();
        }

        /// <summary>
        /// 値の更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A fresh snapshot is taken on each 500 ms tick. Only the value cells are rewritten;
            // the comments and marks stay as built by the combo box handler.
            MonitorData data = null;
            try
            {
                if (lddata.frmld != null)
                {
                    data = lddata.frmld.Get_Monitor_Data();
                }

                // With no snapshot, the indicator is hidden and the value column is locked. The
                // values already shown stay on screen until data comes back.
                if (data == null)
                {
                    toolStripLabel2.Visible = false;
                    dataGridView1.Columns[2].ReadOnly = true;
                }
                else
                {
                    // Flipping the visibility on each tick makes the green label blink while data
                    // arrives: 500 ms shown, then 500 ms hidden.
                    if (toolStripLabel2.Visible)
                    {
                        toolStripLabel2.Visible = false;
                    }
                    else
                    {
                        toolStripLabel2.Visible = true;
                    }

                    // This is the same editing rule as in the combo box handler. Checking the
                    // current state first means ReadOnly is set only when it actually changes.
                    if (this.toolStripComboBox1.Text == "D")
                    {
                        if (dataGridView1.Columns[2].ReadOnly == true)
                        {
                            dataGridView1.Columns[2].ReadOnly = false;
                        }
                    }
                    else
                    {
                        if (dataGridView1.Columns[2].ReadOnly == false)
                        {
                            dataGridView1.Columns[2].ReadOnly = true;
                        }
                    }

                    // The loop updates existing rows by index, so it assumes the grid was built
                    // for the same family. If there are fewer rows than devices, Rows[i] throws
                    // and the rest of that family is skipped.
                    switch (this.toolStripComboBox1.SelectedIndex)
                    {
                        case 0:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_X.Length; i++)
                                    {
                                        if (data != null)
                                        {
                                            if (data.X_data[i])
                                            {
                                                dataGridView1.Rows[i].Cells[2].Value = "1";
                                            }
                                            else
                                            {
                                                dataGridView1.Rows[i].Cells[2].Value = "0";
                                            }
                                        }
                                    }
                                }
                                catch { }

                                break;
                            }
                        case 1:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_Y.Length; i++)
                                    {
                                        if (data != null)
                                        {
                                            if (data.Y_data[i])
                                            {
                                                dataGridView1.Rows[i].Cells[2].Value = "1";
                                            }
                                            else
                                            {
                                                dataGridView1.Rows[i].Cells[2].Value = "0";
                                            }
                                        }
                                    }
                                }
                                catch { }
                                break;
                            }
                        case 2:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_M.Length; i++)
                                    {
                                        // Unlike X and Y, there is no null test here; it isn't
                                        // needed, because this branch runs only when data is
                                        // non-null.
                                        if (data.M_data[i])
                                        {
                                            dataGridView1.Rows[i].Cells[2].Value = "1";
                                        }
                                        else
                                        {
                                            dataGridView1.Rows[i].Cells[2].Value = "0";
                                        }
                                    }
                                }
                                catch { }

                                break;
                            }
                        case 3:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_D.Length; i++)
                                    {
                                        // frmMain.hex_flag chooses the format: a word holding 255
                                        // shows as "0xFF" when the flag is set and as "255" when
                                        // it is not.
                                        if (frmMain.hex_flag)
                                        {
                                            dataGridView1.Rows[i].Cells[2].Value = "0x" + data.D_data[i].ToString("X");
                                        }
                                        else
                                        {
                                            dataGridView1.Rows[i].Cells[2].Value = data.D_data[i].ToString();
                                        }
                                    }
                                }
                                catch { }
                                break;
                            }
                        case 4:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_T.Length; i++)
                                    {
                                        // After the first tick, T rows show Timer_data rather than
                                        // the Timer_EN bit shown by the initial fill.
                                        dataGridView1.Rows[i].Cells[2].Value = data.Timer_data[i].ToString();

                                    }
                                }
                                catch { }
                                break;
                            }
                        case 5:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_C.Length; i++)
                                    {
                                        // Counter values are refreshed from Count_data, one row
                                        // per device in device order.
                                        dataGridView1.Rows[i].Cells[2].Value = data.Count_data[i].ToString();

                                    }
                                }
                                catch { }
                                break;
                            }
                        case 6:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_PC.Length; i++)
                                    {
                                        dataGridView1.Rows[i].Cells[2].Value = data.PCount_data[i].ToString();

                                    }
                                }
                                catch { }
                                break;
                            }
                        case 7:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_S.Length; i++)
                                    {
                                        dataGridView1.Rows[i].Cells[2].Value = data.S_Data[i].ToString();

                                    }
                                }
                                catch { }
                                break;
                            }
                        case 8:
                            {
                                try
                                {
                                    for (int i = 0; i < lddata.Comment_SD.Length; i++)
                                    {
                                        // SD values are refreshed like the others, although SD
                                        // rows carry no marks and their comments are not stored
                                        // back.
                                        dataGridView1.Rows[i].Cells[2].Value = data.SD_Data[i].ToString();

                                    }
                                }
                                catch { }
                                break;
                            }

                    }
                }
            }
            catch { }
        }

        //DataGridViewにExcelの様にクリップボードからの貼り付けを行います
        /// <summary>
        /// DataGridView用Key制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The handler is attached only to dataGridView1, so the cast always yields that grid.
            DataGridView MyDataGridView = (DataGridView)sender;

            int startCol, startRow;

            //カレントセルの位置
            startCol = MyDataGridView.CurrentCellAddress.X;
            // With Delete or Backspace, the branch below only blanks the current grid cell. It
            // writes nothing to the lddata comment arrays.
            startRow = MyDataGridView.CurrentCellAddress.Y;

            //Deleteキー、Backキーが入力された場合
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                //何も入力されていない状態を作る
                MyDataGridView[startCol, startRow].Value = "";
            }
            //Ctrl+Vが押された場合
            else if (((Keys.Control & e.Modifiers) == Keys.Control) && e.KeyCode == Keys.V)
            {
                // Clipboard.GetText returns an empty string when the clipboard holds no text, and
                // the early return below then ends the paste.
                string clipBoardString = Clipboard.GetText();

                // CRLF is replaced first, then any lone CR, so Windows, old Mac and Unix line ends
                // all become one break each: "a\r\nb" gives two lines, not three.
                clipBoardString = clipBoardString.Replace("\r\n", "\n");
                clipBoardString = clipBoardString.Replace("\r", "\n");

                //改行で分割する
                string[] lines = clipBoardString.Split('\n');
                //EnterだけがClipBoardに入っている場合は、Pasteしない。
                if (clipBoardString.Trim('\n').Length == 0)
                {
                    // The clipboard is empty or holds only line breaks, so nothing is pasted.
                    return;
                }
                // The flag stays true until a non-empty line is seen. It lets the loop drop the
                // empty last element that a final newline leaves: "a\nb\n" splits into "a", "b"
                // and "", and only two rows are written.
                bool flag_enterOnlyFlag = true;

                //改行数分処理を繰り返す
                for (int countLines = 0; countLines <= lines.GetLength(0) - 1; countLines++)
                {
                    //最後の改行を無視する
                    if (countLines >= lines.GetLength(0) - 1 && "".Equals(lines[countLines]) && !flag_enterOnlyFlag )
                    {
                        break;
                    }

                    //空の行でないかフラグを立てる
                    if (!"".Equals(lines[countLines]))
                    {
                        flag_enterOnlyFlag = false;
                    }

                    //タブで分割する
                    string[] columns = lines[countLines].Split('\t');
                    int countColumns;
                    // countColumns indexes the tab-separated fields of the line. countColumns2 is
                    // the grid column offset from startCol, and it advances only when a field is
                    // actually written.
                    int countColumns2 = 0;


                    //タブ数分処理を繰り返し
                    for (countColumns = 0; countColumns <= columns.GetLength(0) - 1; countColumns++)
                    {
                        //CurrentCellからデータを反映していく
                        if (startCol + countColumns2 == 1 &&
                            startCol + countColumns2 >= 0 && startCol + countColumns2 < MyDataGridView.ColumnCount &&
                                                startRow + countLines >= 0 && startRow + countLines < MyDataGridView.RowCount)
                        {

							//表示されていなかったら何もしない
							if (MyDataGridView[startCol + countColumns2, startRow + countLines].Visible == false)
							{
								countColumns--;
								continue;
							}



                            //行が足りなければ追加する。
                            if (startRow + countLines == MyDataGridView.RowCount - 1 && MyDataGridView.AllowUserToAddRows)
                            {
                                MyDataGridView.RowCount = MyDataGridView.RowCount + 1;
                            }

                            // Only column 1 qualifies, and only while the offset is 0, so the
                            // current cell must be in the comment column. From cell (1,5), the
                            // text "a\tb\nc" puts "a" in row 5 and "c" in row 6, and drops "b".
                            // Lines that would fall past the last row are skipped.
                            MyDataGridView[startCol + countColumns2, startRow + countLines].Value = columns[countColumns];


                            if (startCol + countColumns2 == 1)
                            {

                                // The paste stores the comment into lddata itself, in the same way
                                // as the comment branch of CellEndEdit. A null cell value becomes
                                // an empty comment.
                                string cmt = "";
                                if (dataGridView1[startCol + countColumns2, startRow + countLines].Value != null)
                                {
                                    cmt = dataGridView1[startCol + countColumns2, startRow + countLines].Value.ToString();
                                }

                                // The family again comes from the combo box index. As with typed
                                // edits, SD (8) has no case, so pasted SD comments stay only in
                                // the grid.
                                switch (this.toolStripComboBox1.SelectedIndex)
                                {
                                    case 0:
                                        lddata.Comment_X[startRow + countLines] = cmt;
                                        break;
                                    case 1:
                                        lddata.Comment_Y[startRow + countLines] = cmt;
                                        break;
                                    case 2:
                                        lddata.Comment_M[startRow + countLines] = cmt;
                                        break;
                                    case 3:
                                        lddata.Comment_D[startRow + countLines] = cmt;
                                        break;
                                    case 4:
                                        lddata.Comment_T[startRow + countLines] = cmt;
                                        break;
                                    case 5:
                                        lddata.Comment_C[startRow + countLines] = cmt;
                                        break;
                                    case 6:
                                        lddata.Comment_PC[startRow + countLines] = cmt;
                                        break;
                                    case 7:
                                        lddata.Comment_S[startRow + countLines] = cmt;
                                        break;
                                }
                            }


                            // Moving the offset on to column 2 makes the column-1 test fail for
                            // the remaining fields of this line.
                            countColumns2++;
                        }
                    }
                }
            }
        }



    }
}
