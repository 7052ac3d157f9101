using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LDProgrammer
{
    /// <summary>
    /// ラダーのビルド: Logic_param → ニーモニック (clsNemoniccs) → CConvertBinary → FilePass\Logic\&lt;Name&gt;.bin
    /// </summary>
    public static class clsCompile
    {
        /// <summary>
        /// Adds the instructions of ladder to list: per line the conditions of columns 0-8 in series (the first loads,
        /// contacts and compares after it carry AND), the output of column 9 and END_LINE; END at the END line.
        /// Empty lines are skipped. Returns the first line it can't compile (branches, conditions without output), else -1.
        /// </summary>
        public static int Ladder_to_Nemonic(List<lien_parmeter> ladder, List<clsNemoniccs> list)
        {
            for (int r = 0; r < ladder.Count && ladder[r].lien_parm[9].mode != clsItemList.Func.END; r++)
            {
                block_parm[] cells = ladder[r].lien_parm;
                List<block_parm> used = cells.Where(p => p.mode > clsItemList.Func.ST).ToList();
                // 縦線 (分岐) は未対応
                if (cells.Any(p => p.Up_flag || p.Down_flag) || used.Any() && cells[9].mode <= clsItemList.Func.ST)
                {
                    return r;
                }
                foreach (block_parm p in used)
                {
                    // LD と LDI には別名 (XB, NOP) があるので ToString() に頼らない
                    string f = p.mode == clsItemList.Func.FB ? p.command_No : p.mode == clsItemList.Func.LD ? "LD" : p.mode == clsItemList.Func.LDI ? "LDI" : p.mode.ToString();
                    bool and = p != used[0] && p != cells[9] && p.mode != clsItemList.Func.INV && p.mode != clsItemList.Func.MEP;
                    clsNemoniccs n = string.IsNullOrEmpty(p.label3) ? new clsNemoniccs(and, false, f, p.label, p.label2, p.sub_cmd) : new clsNemoniccs(f, p.label, p.label2, p.label3);
                    n.Source_bit = new int[] { p.source, p.source2 };
                    n.Length = new byte[] { p.length, p.length2 };
                    n.Out_flag = clsItemList.Check_Function_Out(f);
                    list.Add(n);
                }
                if (used.Any())
                {
                    list.Add(new clsNemoniccs("END_LINE"));
                }
            }
            list.Add(new clsNemoniccs("END"));
            return -1;
        }

        /// <summary>
        /// Compiles ld to FilePass\Logic\&lt;Name&gt;.bin (header + body, version 51/52/53 for comment_type[0] Axis2/Axis3/IO),
        /// records the build in ld and writes the backup. Returns the line that failed, -1 when built.
        /// </summary>
        public static int Build(clsLDData ld)
        {
            List<clsNemoniccs> list = new List<clsNemoniccs>();
            int err = Ladder_to_Nemonic(ld.Logic_param, list);
            byte[] body;
            if (err >= 0)
            {
                return err;
            }
            CConvertBinary.Convert_to_binary(list, out body);
            clsNodeProperty.axis_type t = ld.comment_type[0];
            byte[] header = CConvertBinary.CreateHeaderBlock(t == clsNodeProperty.axis_type.Axis3 ? 52 : t == clsNodeProperty.axis_type.IO ? 53 : 51, ld.Name, body);
            File.WriteAllBytes(frmMain.FilePass + @"\Logic\" + ld.Name + ".bin", header.Concat(body).ToArray());
            CConvertBinary.BinaryHeaderToNemonics(header, out ld.build_date);
            ld.compile_date_time = ld.build_date.ToString();
            ld.logic_size = header.Length + body.Length;
            ld.sum_data = header[5];
            ld.compile_end_flag = true;
            // Ltype の設定がライセンスの変更時にバックアップを書く
            block_parm end = ld.Logic_param.Last().lien_parm[9];
            int type = end.source2;
            end.source2 = ~type;
            ld.Ltype = (LicenceType)type;
            return -1;
        }
    }
}
