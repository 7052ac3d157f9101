/*
 * Checks how clsCommandCheck.command_chk judges typed instructions: known names, operand kinds,
 * device ranges, operand counts, sub-command values and multi-word ranges. It also checks the
 * name-to-mode table and one binary encode/decode round trip. Every check goes through Chk, which
 * also asserts that the output block_parm changes only when the entry is accepted.
 */
using System.Linq;
using Xunit;
using E = LDProgrammer.clsCommandCheck.Err_Type;
using F = LDProgrammer.clsItemList.Func;

namespace LDProgrammer.Tests
{
    /// <summary>clsCommandCheck.command_chk: the rules an instruction typed in frmCommandInput must meet.</summary>
    public class CommandCheckTests
    {
        /// <summary>
        /// A static constructor runs once, before any test in this class touches the command
        /// tables.
        /// </summary>
        static CommandCheckTests()
        {
            // frmMain's static constructor fills the command tables, as at program start
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
        }

        /// <summary>Checks one entry; a refused entry must leave the caller's block_parm in place.</summary>
        static E Chk(string func, string a1 = "", string a2 = "", string a3 = "", byte sub = 0) => Chk(out _, func, a1, a2, a3, sub);

        /// <summary>
        /// The three operands always go to command_chk as one array in order, and sub is passed as
        /// the sub-command byte.
        /// </summary>
        static E Chk(out block_parm p, string func, string a1 = "", string a2 = "", string a3 = "", byte sub = 0)
        {
            block_parm old = new block_parm();
            p = old;
            E err = new clsCommandCheck().command_chk(func, new[] { a1, a2, a3 }, sub, ref p);
            // The check runs both ways: an accepted entry must differ from the starting
            // block_parm.
            Assert.True(err == E.No_Err ? p != old : p == old);
            return err;
        }

        [Fact]
        public void UnknownInstructionIsCommandErr()
        {
            // An empty name, an unknown name and MPS all give Command_Err, whatever operands
            // follow.
            Assert.Equal(E.Command_Err, Chk(""));
            Assert.Equal(E.Command_Err, Chk("XYZ", "X0"));
            Assert.Equal(E.Command_Err, Chk("MPS"));
        }

        [Fact]
        public void BitInstructionOperandKindsAndDeviceRanges()
        {
            Assert.Equal(E.No_Err, Chk(out block_parm p, "LD", "X0"));
            // For a bare bit device, label holds the device and source is -1.
            Assert.Equal((F.LD, "LD", "X0", -1), (p.mode, p.command_No, p.label, p.source));
            Assert.Equal(E.No_Err, Chk(out p, "OUT", "D10.15"));
            // "D10.15" splits into label "D10" and source 15, the bit number.
            Assert.Equal((F.OUT, "D10", 15), (p.mode, p.label, p.source));
            // Each pair is a device and its size, so the last index is size-1; for example, X799
            // passes and X800 gives Arg1_Err.
            foreach (var (dev, size) in new[] { ("X", 800), ("Y", 800), ("M", 600), ("D", 850), ("T", 64), ("C", 64), ("PC", 48), ("S", 64) })
            {
                // D is only accepted here as a bit of a word, so each D case gets ".0": D849.0
                // passes and D850.0 fails.
                string a = dev == "D" ? ".0" : "";
                Assert.Equal(E.No_Err, Chk("LDF", dev + (size - 1) + a));
                Assert.Equal(E.Arg1_Err, Chk("LDF", dev + size + a));
            }
            // These are all refused as bit operands: empty, SD and P devices, K constants, a bit
            // suffix on a bit device, bit 16 and a negative index.
            foreach (string a in new[] { "", "SD5", "P1", "K1", "X1.2", "D1.16", "X-1" })
            {
                Assert.Equal(E.Arg1_Err, Chk("LD", a));
            }
            // Each instruction has its own operand rules: OUT refuses X0 and SET refuses a whole D
            // word, while RST takes D5.
            Assert.Equal(E.Arg1_Err, Chk("OUT", "X0"));
            Assert.Equal(E.Arg1_Err, Chk("SET", "D5"));
            Assert.Equal(E.No_Err, Chk("RST", "D5"));
            Assert.Equal(E.No_Err, Chk("SET", "S63"));
            Assert.Equal(E.No_Err, Chk(out p, "INC", "D849"));
            Assert.Equal(F.INC, p.mode);
            Assert.Equal(E.Arg1_Err, Chk("DEC", "M1"));
            Assert.Equal(E.Arg1_Err, Chk("INC", "D1.1"));
            // P labels run from 0 to 65535, and P65536 is out of range.
            Assert.Equal(E.No_Err, Chk("LBL", "P0"));
            Assert.Equal(E.No_Err, Chk("JMP", "P65535"));
            Assert.Equal(E.Arg1_Err, Chk("JMP", "P65536"));
            Assert.Equal(E.Arg1_Err, Chk("LBL", "X1"));
            // INV takes no operand, so it is accepted with an empty label.
            Assert.Equal(E.No_Err, Chk(out p, "INV"));
            Assert.Equal((F.INV, ""), (p.mode, p.label));
            Assert.Equal(E.Arg1_Err, Chk("MEP", "M1"));
        }

        [Fact]
        public void ExtraOperandsAreRefused()
        {
            // A surplus operand is reported at its own position, so the error is Arg2_Err or
            // Arg3_Err.
            Assert.Equal(E.Arg2_Err, Chk("LD", "X0", "X1"));
            Assert.Equal(E.Arg3_Err, Chk("OUT", "Y0", "", "Y1"));
            Assert.Equal(E.Arg2_Err, Chk("MEP", "", "M1"));
            Assert.Equal(E.Arg3_Err, Chk("TON", "T0", "K1", "K2"));
            // RZP with sub-command 1 refuses any first operand.
            Assert.Equal(E.Arg1_Err, Chk("RZP", "M1", "", "", 1));
        }

        [Fact]
        public void FunctionBlockOperandsFollowTheTable()
        {
            Assert.Equal(E.No_Err, Chk(out block_parm p, "TON", "T0", "K10"));
            // Function blocks all get mode F.FB; the name stays in command_No and the operands are
            // kept as typed.
            Assert.Equal((F.FB, "TON", "T0", "K10", ""), (p.mode, p.command_No, p.label, p.label2, p.label3));
            Assert.Equal(E.No_Err, Chk(out p, "CTU", "C1", "H1F"));
            Assert.Equal("H1F", p.label2);
            Assert.Equal(E.No_Err, Chk("PCT", "PC47", "D3"));
            Assert.Equal(E.Arg1_Err, Chk("TON", "C0", "K1"));
            Assert.Equal(E.Arg1_Err, Chk("TON", "T64", "K1"));
            Assert.Equal(E.Arg2_Err, Chk("TON", "T0", "M1"));
            Assert.Equal(E.Arg2_Err, Chk("TON", "T0", "D1.2"));
            Assert.Equal(E.Arg2_Err, Chk("TON", "T0", ""));
            // K operands for TON run from 0 to 65535, and HFFFFF is refused. MRA with sub-command
            // 1 instead takes signed values from -32768 to 32767.
            Assert.Equal(E.No_Err, Chk("TON", "T0", "K65535"));
            Assert.Equal(E.Arg2_Err, Chk("TON", "T0", "K65536"));
            Assert.Equal(E.Arg2_Err, Chk("TON", "T0", "HFFFFF"));
            Assert.Equal(E.Arg2_Err, Chk("TON", "T0", "K-1"));
            Assert.Equal(E.No_Err, Chk("MRA", "M0", "K-32768", "", 1));
            Assert.Equal(E.Arg2_Err, Chk("MRA", "M0", "K32768", "", 1));
            // A ZRST count of K0 is refused, and so is X as the start device.
            Assert.Equal(E.Arg2_Err, Chk("ZRST", "D0", "K0"));
            Assert.Equal(E.Arg1_Err, Chk("ZRST", "X0", "K1"));
            Assert.Equal(E.No_Err, Chk(out p, "FMOV", "K0", "D0", "K255"));
            Assert.Equal("K255", p.label3);
            // The FMOV count accepts K255 and refuses K256.
            Assert.Equal(E.Arg3_Err, Chk("FMOV", "K0", "D0", "K256"));
            Assert.Equal(E.Arg3_Err, Chk("SFTR", "D0", "D1", "K16"));
            Assert.Equal(E.Arg3_Err, Chk("ADD", "D0", "K1", "K2"));
            // Comparisons take SD and T as word operands but refuse M.
            Assert.Equal(E.No_Err, Chk("EQ (=)", "SD5", "T3", "", 1));
            Assert.Equal(E.Arg1_Err, Chk("EQ (=)", "M5", "K3", "", 1));
        }

        [Fact]
        public void AxisCommandsNeedSubCommandOneOrTwo()
        {
            // These commands give Axis_Err unless the sub-command is 1 or 2.
            Assert.Equal(E.Axis_Err, Chk("EQ (=)", "D0", "K1", "", 0));
            Assert.Equal(E.Axis_Err, Chk("MOV", "K1", "D0", "", 3));
            Assert.Equal(E.Axis_Err, Chk("RZP", "", "", "", 0));
            Assert.Equal(E.No_Err, Chk(out block_parm p, "MOV", "K1", "D0", "", 2));
            // length follows the sub-command. sub_cmd is -1 for MOV, 1 for MRI and 0 for RZP. TON
            // ignores sub-command 7 and gets length 0.
            Assert.Equal((2, -1), (p.length, p.sub_cmd));
            Assert.Equal(E.No_Err, Chk(out p, "MRI", "M1", "K5", "", 2));
            Assert.Equal((2, 1), (p.length, p.sub_cmd));
            Assert.Equal(E.No_Err, Chk(out p, "RZP", "", "", "", 1));
            Assert.Equal((1, 0), (p.length, p.sub_cmd));
            Assert.Equal(E.No_Err, Chk(out p, "TON", "T0", "K1", "", 7));
            Assert.Equal((0, -1), (p.length, p.sub_cmd));
        }

        [Fact]
        public void WordRangesMustStayInsideTheDevice()
        {
            // The sub-command sets how many words are used. MOV to D849 with sub-command 2 would
            // need D849–D850, past the last word, D849.
            Assert.Equal(E.No_Err, Chk("MOV", "K1", "D849", "", 1));
            Assert.Equal(E.Length_Err, Chk("MOV", "K1", "D849", "", 2));
            Assert.Equal(E.No_Err, Chk("GT (>)", "D848", "K1", "", 2));
            Assert.Equal(E.Length_Err, Chk("EQ (=)", "D849", "D0", "", 2));
            // Counts are traced from the start device: FMOV D840 K10 covers D840–D849, but K11
            // reaches D850. BMOV D846 K5 also reaches D850. ZRST D800 K50 ends at D849, and M590
            // K10 ends at M599.
            Assert.Equal(E.No_Err, Chk("FMOV", "K0", "D840", "K10"));
            Assert.Equal(E.Length_Err, Chk("FMOV", "K0", "D840", "K11"));
            Assert.Equal(E.Length_Err, Chk("BMOV", "D846", "D0", "K5"));
            Assert.Equal(E.No_Err, Chk("ZRST", "D800", "K50"));
            Assert.Equal(E.Length_Err, Chk("ZRST", "D800", "K51"));
            Assert.Equal(E.No_Err, Chk("ZRST", "M590", "K10"));
            Assert.Equal(E.Length_Err, Chk("ZRST", "M590", "K11"));
            // A single-word ADD may use the last word, D849, as both source and destination.
            Assert.Equal(E.No_Err, Chk("ADD", "D849", "K1", "D849"));
        }

        [Fact]
        public void CommandModeFollowsTheOpcodeTable()
        {
            string[] names = { "LD", "LDI", "LDP", "LDF", "INV", "LBL", "MEP", "OUT", "JMP", "RST", "SET", "INC", "DEC", "MOV" };
            F[] modes = { F.LD, F.LDI, F.LDP, F.LDF, F.INV, F.LBL, F.MEP, F.OUT, F.JMP, F.RST, F.SET, F.INC, F.DEC, F.FB };
            // Get_Command_Mode maps each name to its mode in order, and MOV maps to F.FB.
            Assert.Equal(modes, names.Select(clsItemList.Get_Command_Mode).ToArray());
        }

        [Fact]
        public void BitOfAWordSurvivesEncodingAndDecoding()
        {
            // Source_bit[0] holds bit 9 of D100.
            var il = new System.Collections.Generic.List<clsNemoniccs> { new clsNemoniccs(false, false, "LD", "D100") { Source_bit = new[] { 9, -1 } } };
            byte[] body;
            Assert.True(CConvertBinary.Convert_to_binary(il, out body));
            var back = new System.Collections.Generic.List<clsNemoniccs>();
            // Decoding fills back through the ref list, and the argument and bit number must come
            // back unchanged.
            CConvertBinary.BinaryToNemonics(body, ref back);
            Assert.Equal(("D100", 9), (back[0].Argument1, back[0].Source_bit[0]));
        }
    }
}
