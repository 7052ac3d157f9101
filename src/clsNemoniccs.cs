/*
 * Holds one instruction: a function name, up to three string arguments, an optional sub-command
 * and AND/OR flags, plus writable source-bit, length and output fields. The constructors differ
 * only in which of these they set; any argument not passed becomes an empty string and sub_cmd
 * becomes -1.
 */
namespace LDProgrammer
{
    public class clsNemoniccs
    {
        public readonly string Function;
        /// <summary>
        /// Both flags stay false except in the two constructors that take AND and OR.
        /// </summary>
        public readonly bool AND_Flag;
        public readonly bool OR_Flag;
        public readonly int sub_cmd;
        public readonly string Argument1;
        public readonly string Argument2;
        public readonly string Argument3;    
        /// <summary>
        /// Starts as two -1 entries, and Length as two zero bytes; no constructor changes either of
        /// them.
        /// </summary>
        public int[] Source_bit=new int[]{-1,-1};
        public byte[] Length=new byte[2];
        public bool Out_flag;

        public clsNemoniccs(string fun)
        {
            Function = fun;
            sub_cmd = -1;
            Argument1 = "";
            Argument2 = "";
            Argument3 = "";
        }
        public clsNemoniccs(string fun, string arg1)
        {
            Function = fun;
            sub_cmd = -1;
            Argument1 = arg1;
            Argument2 = "";
            Argument3 = "";
        }
        public clsNemoniccs(bool AND, bool OR, string fun, string arg1)
        {
            Function = fun;
            sub_cmd = -1;
            Argument1 = arg1;
            Argument2 = "";
            Argument3 = "";
            AND_Flag = AND;
            OR_Flag = OR;
        }
        public clsNemoniccs(string fun, string arg1, string arg2, int _sub_cmd)
        {
            Function = fun;
            sub_cmd = _sub_cmd;
            Argument1 = arg1;
            Argument2 = arg2;
            Argument3 = "";
        }
        public clsNemoniccs(bool AND, bool OR, string fun, string arg1, string arg2, int _sub_cmd)
        {
            Function = fun;
            sub_cmd = _sub_cmd;
            Argument1 = arg1;
            Argument2 = arg2;
            Argument3 = "";
            AND_Flag = AND;
            OR_Flag = OR;
        }
        /// <summary>
        /// Only this overload sets Argument3, and it takes no sub-command.
        /// </summary>
        public clsNemoniccs(string fun, string arg1, string arg2, string arg3)
        {
            Function = fun;
            sub_cmd = -1;
            Argument1 = arg1;
            Argument2 = arg2;
            Argument3 = arg3;
        }
    }

}
