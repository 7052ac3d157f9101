using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LDProgrammer
{
    /// <summary>
    /// Checks one instruction typed in frmCommandInput against clsItemList's tables and builds its block_parm.
    /// </summary>
    public class clsCommandCheck
    {
        public enum Err_Type
        {
            No_Err,
            Command_Err,
            Arg1_Err,
            Arg2_Err,
            Arg3_Err,
            Axis_Err,
            Length_Err
        }

        /// <summary>Device counts, the sizes of clsLDData.Comment_* and MonitorData.</summary>
        static readonly Dictionary<string, int> Device_Size = new Dictionary<string, int>()
        {
            { "X", 800 }, { "Y", 800 }, { "M", 600 }, { "D", 850 }, { "T", 64 }, { "C", 64 }, { "PC", 48 }, { "S", 64 }, { "SD", 100 }, { "P", 0x10000 }
        };

        /// <summary>
        /// Operand kinds of the other instructions, as frmMonitor and frmIOMonitor read them; "D." is a D bit (D10.5), "D" a whole word.
        /// </summary>
        static readonly string[] Contact = { "X", "Y", "M", "D.", "T", "C", "PC", "S" }, Coil = { "Y", "M", "D.", "T", "C", "PC", "S" };
        static readonly Dictionary<string, string[]> Bit_Operand = new Dictionary<string, string[]>()
        {
            { "LD", Contact }, { "LDI", Contact }, { "LDP", Contact }, { "LDF", Contact }, { "OUT", Coil }, { "SET", Coil },
            { "RST", Coil.Concat(new[] { "D" }).ToArray() }, { "INC", new[] { "D" } }, { "DEC", new[] { "D" } },
            { "LBL", new[] { "P" } }, { "JMP", new[] { "P" } }, { "INV", new string[0] }, { "MEP", new string[0] },
        };

        static readonly Regex Device = new Regex(@"^(PC|SD|[XYMDTCSP])(\d+)(?:\.(\d+))?$");
        static readonly Regex Const = new Regex(@"^(?:K(-?\d+)|H(-?)([0-9A-F]+))$");

        public clsCommandCheck()
        {
        }

        /// <summary>
        /// Checks func with its operands args[0..2] and subCmd (1-based list index, 0 = none).
        /// On No_Err result is replaced by the new cell (its Up/Down links are the caller's).
        /// </summary>
        public Err_Type command_chk(string func, string[] args, byte subCmd, ref block_parm result)
        {
            func = (func ?? "").Trim();
            block_parm p = new block_parm() { command_No = func };
            Operand[] op = new Operand[3];
            for (int i = 0; i < 3; i++)
            {
                op[i] = Operand.Parse(args != null && i < args.Length && args[i] != null ? args[i].Trim() : "");
            }

            if (Bit_Operand.ContainsKey(func))
            {
                p.mode = (clsItemList.Func)System.Enum.Parse(typeof(clsItemList.Func), func);
                string[] kinds = Bit_Operand[func];
                Operand a = op[0];
                if (kinds.Length == 0 ? a.Text != "" : !(a.InRange() && kinds.Contains(a.Bit < 0 ? a.Kind : a.Kind + ".")))
                {
                    return Err_Type.Arg1_Err;
                }
                if (op[1].Text != "") return Err_Type.Arg2_Err;
                if (op[2].Text != "") return Err_Type.Arg3_Err;
            }
            else if (clsItemList.commandlist.ContainsKey(func))
            {
                ld_command com = clsItemList.commandlist[func];
                p.mode = clsItemList.Func.FB;
                bool[] enable = { com.arg1_enable, com.arg2_enable, com.arg3_enable };
                argument[] arg = { com.arg1, com.arg2, com.arg3 };
                for (int i = 0; i < 3; i++)
                {
                    if (enable[i] ? !op[i].Fits(arg[i]) : op[i].Text != "")
                    {
                        return Err_Type.Arg1_Err + i;
                    }
                }

                int words = 1;
                if (com.axis_set)
                {
                    // The sub-command lists hold two entries: "1"/"2" (word length) for binary_mode 2, "MA"/"MB" for 3.
                    if (subCmd < 1 || subCmd > 2) return Err_Type.Axis_Err;
                    p.length = subCmd;
                    if (com.binary_mode == 3) p.sub_cmd = subCmd - 1;
                    else words = subCmd;
                }
                // Ranges of D words (MOV/compares: the word length; FMOV/BMOV: the count) and ZRST's start plus count must stay inside the device.
                if (func == "FMOV" || func == "BMOV") words = op[2].Value;
                if (func == "ZRST" ? op[0].Value + op[1].Value > Device_Size[op[0].Kind]
                    : op.Any(o => o.Kind == "D" && o.Value + words > Device_Size["D"]))
                {
                    return Err_Type.Length_Err;
                }
            }
            else
            {
                return Err_Type.Command_Err;
            }

            p.label = op[0].Label;
            p.source = op[0].Bit;
            p.label2 = op[1].Label;
            p.label3 = op[2].Label;
            result = p;
            return Err_Type.No_Err;
        }

        /// <summary>One operand: a device (X12, D10.5, PC3, SD5, P1) or a constant (K5, K-3, H1F).</summary>
        class Operand
        {
            public string Text = "", Kind, Label = "";
            public int Value, Bit = -1;
            bool ok = true;

            public static Operand Parse(string s)
            {
                Operand o = new Operand() { Text = s };
                Match m = Device.Match(s);
                Match k = Const.Match(s);
                if (m.Success)
                {
                    o.Kind = m.Groups[1].Value;
                    o.ok = int.TryParse(m.Groups[2].Value, out o.Value);
                    if (m.Groups[3].Success)
                    {
                        o.ok &= int.TryParse(m.Groups[3].Value, out o.Bit) && o.Bit < 16;
                        if (!o.ok) o.Bit = 0;
                    }
                    o.Label = o.Kind + o.Value;
                }
                else if (k.Success)
                {
                    o.Kind = "K";
                    long v;
                    o.ok = k.Groups[1].Success ? long.TryParse(k.Groups[1].Value, out v) : long.TryParse(k.Groups[3].Value, System.Globalization.NumberStyles.HexNumber, null, out v);
                    if (k.Groups[2].Value == "-") v = -v;
                    o.ok &= v >= int.MinValue && v <= int.MaxValue;
                    o.Value = (int)v;
                    o.Label = k.Groups[1].Success ? "K" + o.Value : s;
                }
                return o;
            }

            /// <summary>A device number below the device size; a bit only on D.</summary>
            public bool InRange()
            {
                return ok && Kind != null && Kind != "K" && Value < Device_Size[Kind] && (Bit < 0 || Kind == "D");
            }

            /// <summary>Allowed by one ld_command argument: its kind flags, min_K..max_K for constants, no D bit (D_source is never set).</summary>
            public bool Fits(argument a)
            {
                switch (Kind)
                {
                    case "K": return ok && a.K && Value >= a.min_K && Value <= a.max_K;
                    case "X": return a.X && InRange();
                    case "Y": return a.Y && InRange();
                    case "M": return a.M && InRange();
                    case "D": return a.D && Bit < 0 && InRange();
                    case "T": return a.T && InRange();
                    case "C": return a.C && InRange();
                    case "PC": return a.PC && InRange();
                    case "S": return a.S && InRange();
                    case "SD": return a.SD && InRange();
                }
                return false;
            }
        }
    }
}
