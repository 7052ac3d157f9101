/*
 * Holds static lookup tables: display-text-to-code dictionaries and ordered choice lists for each
 * setting Type, plus a name-to-opcode table for instruction mnemonics and operand rules for named
 * commands. clsItem_Init must run once before any lookup. It fills the shared timer choice list
 * and then calls Command_Init, which loads Comand and commandlist and copies each commandlist
 * opcode into Comand. Get_Command_Mode and Check_Function_Out then classify a mnemonic by the byte
 * Comand holds for it. ld_command and argument describe each commandlist entry and the values its
 * operand slots accept.
 */
using System.Collections.Generic;

namespace LDProgrammer
{
	/// <summary>
	/// All members are static, so the tables are shared by every caller in the process and filled
	/// by clsItem_Init.
	/// </summary>
	public class clsItemList
	{
		public const int Byte_bit_count = 8;
		/// <summary>
		/// Get_Command_Mode maps opcodes onto these values. None, XB and NOP are aliases equal to
		/// Non, LD and LDI, so a result of LD also compares equal to XB. ST and END are never
		/// returned there.
		/// </summary>
		public enum Func
		{
			Non,
			ST,
			LD,
			LDI,
			OUT,
			FB,
			END,
			LBL,
			JMP,
			SET,
			RST,
			LDP,
			LDF,
			INV,
			MEP,
			INC,
			DEC,
			None = Non, XB = LD, NOP = LDI
		}

        /// <summary>
        /// Selects which table Get_Parameter_List and Get_select_item build. A member with no case
        /// in a method, such as textbox and checkbox in both, yields an empty collection.
        /// </summary>
        public enum Type
        {
            textbox,
            checkbox,
            auto_host,
            dark_light,
            MotorType,
            Direction,
            Brake,
			EMBrake,
			Gear,
            Timer,
            MotorLockTime,
            CurrentLimit,
            PCBRelease,
            PCBDetection,
            Enable_Disable,
            ServoCurrentLimit,
			Motor_port_type,
        }

        /// <summary>
        /// Timer choices filled by clsItem_Init. Get_select_item returns this very instance for
        /// Type.Timer.
        /// </summary>
        static List<string> timer1 = new List<string>();
        static List<string> PCBDetection = new List<string>();

		/// <summary>
		/// Must run exactly once before the lookups. A second call appends the list entries again,
		/// and Command_Init throws ArgumentException when Comand.Add meets a key that is already
		/// present.
		/// </summary>
		public static void clsItem_Init()
		{

			//timer
			for (double i = 0; i <= 255 * 0.1; i += 0.5)
			{
				// The loop runs i = 0, 0.5, 1.0 … 25.5, because the bound is 25.5 and 0.5 steps
				// add exactly in binary. That gives 52 strings from "0.0" to "25.5". ToString uses
				// the current culture, so the decimal separator may be a comma.
				timer1.Add(i.ToString("0.0"));
			}

			// The same 16 values, in the same order, as the list Get_select_item builds for
			// Type.PCBDetection.
			PCBDetection.Add("0");
			PCBDetection.Add("10");
			PCBDetection.Add("20");
			PCBDetection.Add("25");
			PCBDetection.Add("30");
			PCBDetection.Add("40");
			PCBDetection.Add("45");
			PCBDetection.Add("50");
			PCBDetection.Add("55");
			PCBDetection.Add("60");
			PCBDetection.Add("65");
			PCBDetection.Add("70");
			PCBDetection.Add("75");
			PCBDetection.Add("80");
			PCBDetection.Add("85");
			PCBDetection.Add("90");
			
			// Runs last, so the command tables load after the choice lists. It throws if it is
			// reached again.
			Command_Init();

		}

		/// <summary>
		/// Returns a new dictionary from display text to the numeric code for the setting, and
		/// callers look up the chosen text to get the code. Codes are not always consecutive, and
		/// not always in listing order.
		/// </summary>
		public static Dictionary<string, int> Get_Parameter_List(Type type)
		{
            Dictionary<string, int> items = new Dictionary<string, int>();


            switch (type)
            {
				case Type.auto_host:
					items.Add(Properties.Resources.ItemList_auto, 0);
					items.Add(Properties.Resources.ItemList_host, 1);
					break;
				case Type.dark_light:
					items.Add(Properties.Resources.ItemList_dark, 0);
					items.Add(Properties.Resources.ItemList_light, 1);
					break;
				// Codes skip 6, going from 5 to 7, and the catch-all entry uses 255.
				case Type.MotorType:
                    items.Add(Properties.Resources.ItemList_NA,0);
                    items.Add("FE/VE", 1);
                    items.Add("FS", 2);
                    items.Add("FP", 3);
                    items.Add("FH",4);
					items.Add("KT/KTA/KTB", 5);
					items.Add("WEA/WEB", 7);
					items.Add("LS", 8);
					items.Add(Properties.Resources.ItemList_Other, 255);
					break;
                case Type.Motor_port_type:
                    items.Add(Properties.Resources.ItemList_Motor, 0);
                    items.Add(Properties.Resources.ItemList_PortNch, 1);
                    break;
                case Type.Direction:
                    items.Add("CW", 0);
                    items.Add("CCW", 1);
					break;
				// Entries are added in display order, but Coast carries 1 and Servo carries 2.
				case Type.Brake:
					items.Add(Properties.Resources.ItemList_Dynamic, 0);
					items.Add(Properties.Resources.ItemList_Servo, 2);
					items.Add(Properties.Resources.ItemList_Coast, 1);
					break;
				case Type.EMBrake:
					items.Add(Properties.Resources.ItemList_Normal, 0);
					items.Add(Properties.Resources.ItemList_Disengage, 1);
					break;
				case Type.Gear:
					items.Add(Properties.Resources.ItemList_1stage75, 0);
					items.Add(Properties.Resources.ItemList_1stage, 1);
					items.Add(Properties.Resources.ItemList_2stage, 2);
					items.Add(Properties.Resources.ItemList_3stage, 3);
					items.Add(Properties.Resources.ItemList_1stage30, 4);
					items.Add(Properties.Resources.ItemList_2stage90, 5);
					items.Add(Properties.Resources.ItemList_3stage270, 6);
					break;
				case Type.MotorLockTime:
					items.Add("0.5sec", 0);
					items.Add("1.0sec", 1);
					break;
                // Code n stands for n × 0.1 A, so 7 gives "0.7A". There is no entry for 0.
                case Type.ServoCurrentLimit:
					items.Add("0.1A", 1);
					items.Add("0.2A", 2);
					items.Add("0.3A", 3);
					items.Add("0.4A", 4);
					items.Add("0.5A", 5);
					items.Add("0.6A", 6);
					items.Add("0.7A", 7);
					items.Add("0.8A", 8);
					items.Add("0.9A", 9);
					items.Add("1.0A", 10);
					break;
                // Code n stands for n × 0.25 A, so 2 gives 0.50 A and 28 gives 7.00 A. Codes 0 and
                // 1 have no text.
                case Type.CurrentLimit:
                    items.Add("0.50A", 2);
                    items.Add("0.75A", 3);
                    items.Add("1.00A", 4);
                    items.Add("1.25A", 5);
                    items.Add("1.50A", 6);
                    items.Add("1.75A", 7);
                    items.Add("2.00A", 8);
                    items.Add("2.25A", 9);
                    items.Add("2.50A", 10);
                    items.Add("2.75A", 11);
                    items.Add("3.00A", 12);
                    items.Add("3.25A", 13);
                    items.Add("3.50A", 14);
                    items.Add("3.75A", 15);
                    items.Add("4.00A", 16);
                    items.Add("4.25A", 17);
                    items.Add("4.50A", 18);
                    items.Add("4.75A", 19);
                    items.Add("5.00A", 20);
                    items.Add("5.25A", 21);
                    items.Add("5.50A", 22);
                    items.Add("5.75A", 23);
                    items.Add("6.00A", 24);
                    items.Add("6.25A", 25);
                    items.Add("6.50A", 26);
                    items.Add("6.75A", 27);
                    items.Add("7.00A", 28);
                    break;
                // Code n stands for 45 + 5n, so 9 gives "90" and 13 gives "110".
                case Type.PCBDetection:
                    items.Add("45", 0);
					items.Add("50", 1);
					items.Add("55", 2);
					items.Add("60", 3);
					items.Add("65", 4);
					items.Add("70", 5);
					items.Add("75", 6);
					items.Add("80", 7);
					items.Add("85", 8);
					items.Add("90", 9);
					items.Add("95", 10);
					items.Add("100", 11);
					items.Add("105", 12);
					items.Add("110", 13);
					break;
                // Code n stands for 40 + 5n, one step below PCBDetection, so 0 gives "40" and 13
                // gives "105".
                case Type.PCBRelease:
                    items.Add("40", 0);
                    items.Add("45", 1);
                    items.Add("50", 2);
                    items.Add("55", 3);
                    items.Add("60", 4);
                    items.Add("65", 5);
                    items.Add("70", 6);
                    items.Add("75", 7);
                    items.Add("80", 8);
                    items.Add("85", 9);
                    items.Add("90", 10);
                    items.Add("95", 11);
                    items.Add("100", 12);
                    items.Add("105", 13);
                    break;
                case Type.Timer:
                    // i = 0..25 gives 26 entries: the text is i × 0.1 with one decimal and the
                    // code is i × 10, so i = 12 gives "1.2" with code 120. The "0.0" format rounds
                    // float error such as 0.30000000000000004 to "0.3", which keeps the keys
                    // unique.
                    for (int i =0; i <= 25; i++)
                    {
                        items.Add((i * 0.1).ToString("0.0"), i * 10);
                    }
                    break;
                case Type.Enable_Disable:
                    items.Add(Properties.Resources.ItemList_Disable, 0);
                    items.Add(Properties.Resources.ItemList_Enable, 1);
					break;
			}
            return items;
		}
			
		/// <summary>
		/// Returns the ordered choice strings for a setting. Entries need not match
		/// Get_Parameter_List for the same Type: Brake starts with Coast here, MotorType shows
		/// "FP/VP" where the dictionary has "FP", and MotorLockTime offers "1" to "4". A list index
		/// is therefore not a parameter code.
		/// </summary>
		public static List<string> Get_select_item(Type type)
		{
			List<string> select_items = new List<string>();

			switch (type)
			{
				case Type.auto_host:
					select_items.Add(Properties.Resources.ItemList_auto);
					select_items.Add(Properties.Resources.ItemList_host);
					break;
				case Type.dark_light:
                    select_items.Add(Properties.Resources.ItemList_dark);
                    select_items.Add(Properties.Resources.ItemList_light);
					break;
				case Type.MotorType:
                    select_items.Add(Properties.Resources.ItemList_NA);
                    select_items.Add("FE/VE");
                    select_items.Add("FS");
                    select_items.Add("FP/VP");
					select_items.Add("FH");
                    select_items.Add(Properties.Resources.ItemList_Other);
					break;
				case Type.Direction:
                    select_items.Add("CW");
                    select_items.Add("CCW");
					break;
				case Type.Brake:
					select_items.Add(Properties.Resources.ItemList_Coast);
					select_items.Add(Properties.Resources.ItemList_Dynamic);
					select_items.Add(Properties.Resources.ItemList_Servo);
					break;
				case Type.EMBrake:
					select_items.Add(Properties.Resources.ItemList_Normal);
					select_items.Add(Properties.Resources.ItemList_Disengage);
					break;
				case Type.Gear:
					select_items.Add(Properties.Resources.ItemList_1stage75);
					select_items.Add(Properties.Resources.ItemList_1stage);
					select_items.Add(Properties.Resources.ItemList_2stage);
					select_items.Add(Properties.Resources.ItemList_3stage);
					select_items.Add(Properties.Resources.ItemList_1stage30);
					select_items.Add(Properties.Resources.ItemList_2stage90);
					select_items.Add(Properties.Resources.ItemList_3stage270);
					break;
				case Type.Timer:
					// Returns the shared static list, not a copy. It is empty before clsItem_Init
					// runs, and any change a caller makes to it is seen by every later caller.
					return timer1;
				case Type.MotorLockTime:
                    select_items.Add("1");
                    select_items.Add("2");
                    select_items.Add("3");
                    select_items.Add("4");
					break;
                case Type.CurrentLimit:
                    select_items.Add("1.0A");
                    select_items.Add("2.0A");
                    select_items.Add("3.0A");
                    select_items.Add("4.0A");
                    break;
                case Type.PCBDetection:
                    select_items.Add("0");
                    select_items.Add("10");
                    select_items.Add("20");
					select_items.Add("25");
                    select_items.Add("30");
					select_items.Add("40");
                    select_items.Add("45");
					select_items.Add("50");
					select_items.Add("55");
					select_items.Add("60");
					select_items.Add("65");
					select_items.Add("70");
					select_items.Add("75");
					select_items.Add("80");
					select_items.Add("85");
					select_items.Add("90");
					break;
				case Type.PCBRelease:
					select_items.Add("0");
					select_items.Add("10");
					select_items.Add("20");
					select_items.Add("25");
					select_items.Add("30");
					select_items.Add("40");
					select_items.Add("45");
					select_items.Add("50");
					select_items.Add("55");
					select_items.Add("60");
					select_items.Add("65");
					select_items.Add("70");
					select_items.Add("75");
					select_items.Add("80");
					select_items.Add("85");
					select_items.Add("90");
					break;

			}
			return select_items;	
		}

        /// <summary>
        /// Maps every mnemonic, including each commandlist name, to its opcode byte. The empty
        /// string maps to 0, so Get_Command_Mode("") returns Func.Non.
        /// </summary>
        public static SortedDictionary<string, byte> Comand = new SortedDictionary<string, byte>();
        /// <summary>
        /// Named commands keyed by display text, each holding its opcode and operand rules.
        /// Command_Init copies each opcode into Comand under the same key.
        /// </summary>
        public static SortedDictionary<string, ld_command> commandlist= new SortedDictionary<string, ld_command>();

        /// <summary>
        /// Opcodes 0x80 and above are the ones Check_Function_Out reports as true. Among the fixed
        /// mnemonics these are JMP, OUT, RST, SET, INC and DEC.
        /// </summary>
        private static void Command_Init()
        {
            Comand.Add("LD", 0x01);
            Comand.Add("LDI", 0x02);
            Comand.Add("LDP", 0x03);
            Comand.Add("LDF", 0x04);
			Comand.Add("INV", 0x05);
			Comand.Add("LBL", 0x06);
			Comand.Add("MEP", 0x07);
			Comand.Add("MPS", 0x20);
			Comand.Add("MRD", 0x21);
			Comand.Add("MPP", 0x22);
			Comand.Add("ANB", 0x23);
			Comand.Add("ORB", 0x24);
			Comand.Add("", (byte)0);
			Comand.Add("OUT", 0x81);
			Comand.Add("JMP", 0x80);
			Comand.Add("RST", 0x83);
			Comand.Add("SET", 0x87);
			Comand.Add("INC", 0x90);
			Comand.Add("DEC", 0x91);

			// The six comparison entries use the two-operand constructor with mode false, axis_set
			// true and binary mode 2. Their opcodes, 0x30 to 0x35, are below 0x80.
			commandlist.Add("EQ (=)"	, new ld_command(0x30, false, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, new argument() { D = true ,K = true,T = true,C = true,PC=true,SD=true}, true, 2));
			commandlist.Add("GT (>)"	, new ld_command(0x31, false, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, true, 2));
			commandlist.Add("GE (>=)"	, new ld_command(0x32, false, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, true, 2));
			commandlist.Add("LT (<)"	, new ld_command(0x33, false, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, true, 2));
			commandlist.Add("LE (<=)"	, new ld_command(0x34, false, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, true, 2));
			commandlist.Add("NE (!=)"	, new ld_command(0x35, false, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, new argument() { D = true, K = true, T = true, C = true, PC = true, SD = true }, true, 2));
			// Each of these six entries restricts arg1 to one flag, allows K or D in arg2, and
			// sets axis_set false with binary mode 1.
			commandlist.Add("TON"		, new ld_command(0xa0, true , new argument() { T = true }, new argument() { K = true, D = true }, false, 1));
			commandlist.Add("CTU"		, new ld_command(0xa1, true , new argument() { C = true }, new argument() { K = true, D = true }, false, 1));
			commandlist.Add("PCT"		, new ld_command(0xa2, true , new argument() { PC  = true }, new argument() { K = true, D = true }, false, 1));
			commandlist.Add("TOF"		, new ld_command(0x8c, true , new argument() { T = true }, new argument() { K = true, D = true }, false, 1));
			commandlist.Add("TP"        , new ld_command(0x8d, true , new argument() { T = true }, new argument() { K = true, D = true }, false, 1));
			commandlist.Add("CTD"		, new ld_command(0x8b, true , new argument() { C = true }, new argument() { K = true, D = true }, false, 1));
			// arg2 is limited to -0x8000..0x7fff, that is -32768 to 32767, the signed 16-bit
			// range.
			commandlist.Add("MRA"		, new ld_command(0xb2, true , new argument() { M = true }, new argument() { K = true, min_K = -0x8000, max_K = 0x7fff }, true, 3));
			commandlist.Add("MRI"		, new ld_command(0xb3, true , new argument() { M = true }, new argument() { K = true, min_K = -0x8000, max_K = 0x7fff }, true, 3));
			// Uses the constructor without operands, so arg1_enable and arg2_enable are both
			// false.
			commandlist.Add("RZP"		, new ld_command(0xb4, true , true, 3));
			commandlist.Add("MRIC", new ld_command(0xb5, true, new argument() { M = true }, new argument() { K = true, min_K = -0x8000, max_K = 0x7fff }, true, 3));
			commandlist.Add("MOV"		, new ld_command(0x82, true , new argument() { D = true, K = true, C = true, SD = true, PC = true, T=true }, new argument() { D = true }, true, 2));
			// Only min_K is set, so arg2 keeps the default max_K of 0xffff and the limits become 1
			// and 65535.
			commandlist.Add("ZRST"		, new ld_command(0x88, true , new argument() { D = true, M = true }, new argument() { K = true, min_K = 1 }, false, 0));
			// The three-operand constructor leaves axis_set false. arg3 is limited to 1..255 here.
			commandlist.Add("FMOV"		, new ld_command(0x89, true , new argument() { D = true, K = true, min_K = 0}, new argument() { D = true }, new argument() { K = true, max_K = 0xff, min_K = 1},  4));
			// Opcode 0x8B is the same byte CTD carries, so Comand holds two keys with that value.
			commandlist.Add("BMOV"		, new ld_command(0x8B, true , new argument() { D = true}, new argument() { D = true }, new argument() { K = true, max_K = 0xff, min_K = 1},  4));
			commandlist.Add("ANDD"		, new ld_command(0xC0, true , new argument() { D = true, K = true}, new argument() { D = true }, new argument() { D = true , K = true}, 8));
			commandlist.Add("ORD"		, new ld_command(0xC1, true , new argument() { D = true, K = true}, new argument() { D = true }, new argument() { D = true , K = true}, 8));
			// arg3 is limited to 1..15 for both shift entries.
			commandlist.Add("SFTR"		, new ld_command(0xC2, true , new argument() { D = true }, new argument() { D = true }, new argument() { K = true, max_K = 0xF, min_K = 1}, 6));
			commandlist.Add("SFTL"		, new ld_command(0xC3, true , new argument() { D = true }, new argument() { D = true }, new argument() { K = true, max_K = 0xF, min_K = 1}, 6));
			commandlist.Add("ADD"		, new ld_command(0xD0, true , new argument() { D = true, K = true }, new argument() { D = true, K = true}, new argument() { D = true }, 7));
			commandlist.Add("SUB"		, new ld_command(0xD3, true , new argument() { D = true, K = true }, new argument() { D = true, K = true}, new argument() { D = true}, 7));
			commandlist.Add("MUL"		, new ld_command(0xD6, true , new argument() { D = true, K = true }, new argument() { D = true, K = true}, new argument() { D = true }, 7));
			commandlist.Add("DIV"		, new ld_command(0xD9, true , new argument() { D = true, K = true }, new argument() { D = true, K = true}, new argument() { D = true }, 7));

			// Runs after the fixed mnemonics, so every commandlist entry can be resolved through
			// Comand. A name already present there would make Add throw.
			foreach (var pair in commandlist)
			{
				Comand.Add(pair.Key, pair.Value.Com_No);
			}
        }
	
		/// <summary>
		/// Classifies a mnemonic by its byte in Comand. Every commandlist name, and MPS, MRD, MPP,
		/// ANB and ORB, falls to the default and returns FB. Because the indexer is used without a
		/// check, an unknown name throws KeyNotFoundException and null throws
		/// ArgumentNullException.
		/// </summary>
		public static Func Get_Command_Mode(string strcom)
		{
			Func ret = Func.Non;

			switch (Comand[strcom])
			{
				case 0:
					ret = Func.Non;
					break;
				case 0x01:
					ret = Func.LD;
					break;
				case 0x02:
					ret = Func.LDI;
					break;
				case 0x03:
					ret = Func.LDP;
					break;
				case 0x04:
					ret = Func.LDF;
					break;
				case 0x05:
					ret = Func.INV;
					break;
				case 0x06:
					ret = Func.LBL;
					break;
				case 0x07:
					ret = Func.MEP;
					break;
				case 0x83:
					ret = Func.RST;
					break;
				case 0x87:
					ret = Func.SET;
					break;
				case 0x81:
					ret = Func.OUT;
					break;
				case 0x80:
					ret = Func.JMP;
					break;
				case 0x90:
					ret = Func.INC;
					break;
				case 0x91:
					ret = Func.DEC;
					break;
				default:
					ret = Func.FB;
					break;
			}
			return ret;

		}

		/// <summary>
		/// Null or unknown names return false instead of throwing, and known names defer to the
		/// byte overload. For example, "OUT" (0x81) gives true, "LD" (0x01) gives false, and "EQ
		/// (=)" (0x30) gives false.
		/// </summary>
		public static bool Check_Function_Out(string ComNo)
		{
			if (ComNo != null)
			{
				if (Comand.ContainsKey(ComNo))
				{
					if( Check_Function_Out(Comand[ComNo]) )
					{
						return true;
					}
				}
			}
			return false;

		}
		/// <summary>
		/// Tests only the top bit of the opcode, so any value from 0x80 to 0xFF is true. For
		/// example, TON (0xa0) gives true and the empty name (0) gives false.
		/// </summary>
		public static bool Check_Function_Out(byte ComNo)
		{
			if (ComNo >= 0x80)
			{
				return true;
			}
			return false;
		}


	}


	/// <summary>
	/// One commandlist entry: an opcode, flags, and up to three operand rule sets. The readonly
	/// fields are set only by the constructors, and which argN_enable flags are true depends on the
	/// overload used.
	/// </summary>
	public class ld_command
	{
		public readonly byte Com_No;
		public readonly bool mode;
		public readonly bool arg1_enable;
		public readonly bool arg2_enable;
		public readonly bool arg3_enable;
		public readonly bool axis_set;
		public readonly byte binary_mode;

		/// <summary>
		/// These defaults stay in place when an overload does not supply an operand: every flag
		/// false, min_K 0 and max_K 0xffff.
		/// </summary>
		public argument arg1 = new argument();
		public argument arg2 = new argument();
		public argument arg3 = new argument();

		/// <summary>
		/// Starts empty, and no constructor sets it.
		/// </summary>
		public string cmd_comment = "";

		public ld_command(byte _com_no, bool _mode, argument _arg1, argument _arg2, bool _axis_set, byte _binary_mode)
		{
			Com_No = _com_no;
			mode = _mode;
			arg1_enable = true;
			arg1 = _arg1;
			arg2_enable = true;
			arg2 = _arg2;
			axis_set = _axis_set;
			binary_mode = _binary_mode;
		}
		/// <summary>
		/// One-operand overload. arg2 and arg3 keep their defaults, and their enable flags stay
		/// false.
		/// </summary>
		public ld_command(byte _com_no, bool _mode, argument _arg1, bool _axis_set, byte _binary_mode)
		{
			Com_No = _com_no;
			mode = _mode;
			arg1_enable = true;
			arg1 = _arg1;
			arg2_enable = false;
			axis_set = _axis_set;
			binary_mode = _binary_mode;
		}
		public ld_command(byte _com_no, bool _mode, bool _axis_set, byte _binary_mode)
		{
			Com_No = _com_no;
			mode = _mode;
			arg1_enable = false;
			arg2_enable = false;
			axis_set = _axis_set;
			binary_mode = _binary_mode;
		}
		/// <summary>
		/// Three-operand overload. axis_set is not assigned here, so it stays false.
		/// </summary>
		public ld_command(byte _com_no, bool _mode, argument _arg1, argument _arg2, argument _arg3,  byte _binary_mode)
		{
			Com_No = _com_no;
			mode = _mode;
			arg1_enable = true;
			arg1 = _arg1;
			arg2_enable = true;
			arg2 = _arg2;
			arg3_enable = true;
			arg3 = _arg3;
			binary_mode = _binary_mode;

		}


	}

	/// <summary>
	/// Operand rule set. commandlist sets the bool flags per entry through object initializers, and
	/// min_K and max_K hold numeric limits that default to 0 and 0xffff.
	/// </summary>
	public class argument
	{
		public int max_K = 0xffff;

		/// <summary>
		/// Sets both limits exactly as given, in one call.
		/// </summary>
		public void Value_Set( int _min , int _max)
		{
			min_K = _min;
			max_K = _max;
		}

		public bool X;
		public bool Y;
		public bool M;
		public bool D;
		public bool C;
		public bool PC;
		public bool T;
		public bool K;
		public bool SM;
		public bool SD;
		public bool S;

		public int min_K;
		public bool D_source;
		public bool D_length;
	}

}
