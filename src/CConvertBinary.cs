/*
 * Translates between the editor's mnemonic records (clsNemoniccs) and the 6-byte-per-instruction
 * image sent to the PLC, and builds or reads the 32-byte header that goes with that image.
 * Convert_to_binary walks the mnemonic list in order. For each record it parses each operand
 * string into a prefix and a number, looks up the opcode in clsItemList.Comand and the per-command
 * layout in clsItemList.commandlist, and packs the record according to that command's binary_mode.
 * CreateHeaderBlock stamps the current time, a version byte, an 8-bit sum and the record count
 * over a finished body, and BinaryHeaderToNemonics reads the time and name back. BinaryToNemonics
 * walks a body in 6-byte steps and rebuilds records from the same two tables, adding back the
 * min_K offset the encoder subtracted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LDProgrammer
{
    /// <summary>
    /// PLCに転送するLDのバイナリを作るクラス
    /// </summary>
    static class CConvertBinary
    {
        /// <summary>
        /// ニーモニック表記のリストをバイナリデータに変換する
        /// </summary>
        /// <param name="nemoniclist">変換元リスト</param>
        /// <param name="binary">結果のバイナリリスト</param>
        /// <returns>成功すればTrue</returns>
        public static bool Convert_to_binary(List<clsNemoniccs> nemoniclist,out byte[] binary)
        {
            
            // Collects the encoded records. Every AddRange below adds exactly 6 bytes, so the
            // result length is always a multiple of 6, even on an early false return;
            // CreateHeaderBlock divides by 6 to count records.
            List<byte> templist = new List<byte>();

            
            //ニーモニックリストをうごかして、バイトに変換してAddする
            foreach(clsNemoniccs i in nemoniclist){
                // END and END_LINE carry no operands and become fixed marker records at the end of
                // the loop. Every other function name goes through operand parsing and packing,
                // including names missing from the lookup tables.
                if(i.Function != "END" && i.Function != "END_LINE")
                {
                    // Set when an operand is a constant (K, or H rewritten to K). binary_mode 2
                    // uses these flags to choose the operand-combination code.
                    bool[] k_flag_arg = new bool[2];  //K形式引数のフラグ
                    // Holds each operand's prefix: "PC" or "SD" for the two-letter kinds,
                    // otherwise the first character, with "H" rewritten to "K". An entry stays
                    // null if parsing throws before it is set.
                    string[] arg_string = new string[2];  //引数の文字表現
                    // Record layout: byte 0 is the opcode, byte 1 holds the flags and operand
                    // type, bytes 2-3 hold arg1 big-endian, and bytes 4-5 hold arg2 or a
                    // mode-specific value. Any byte not written stays 0.
                    byte[] tempbyte = new byte[6];  //byteに変換した命令
                    int arg1=0, arg2=0;  //引数の数字


                    //arg1のビット表現
                    try
                    {
                        // The two-letter prefixes are tested first, so "PC12" is not read as a "P"
                        // operand and "SD3" is not read as an "S" operand. A null Argument1 throws
                        // here, the bare catch absorbs it, and the record is still encoded with
                        // arg1 0.
                        if (i.Argument1.StartsWith("PC"))
                        {
                            arg1 = Convert.ToInt32(i.Argument1.Remove(0, 2));
                            arg_string[0] = "PC";
                        }
                        else if (i.Argument1.StartsWith("SD"))
                        {
                            arg1 = Convert.ToInt32(i.Argument1.Remove(0, 2));
                            arg_string[0] = "SD";
                        }
                        else
                        {
                            // Any other operand is one prefix letter followed by a number. An
                            // empty string makes Substring throw ArgumentOutOfRangeException,
                            // which the bare catch absorbs, leaving arg1 at 0 and arg_string[0]
                            // null.
                            arg_string[0] = i.Argument1.Substring(0, 1);
                            if (arg_string[0] == "H")
                            {
                                // Hex constant: the digits after "H" are parsed in base 16 and may
                                // have a leading minus. For example "H1F" gives 31 and "H-10"
                                // gives -16.
                                string argstr = i.Argument1.Remove(0, 1);
                                if (argstr.StartsWith("-"))
                                {
                                    arg1 = -Convert.ToInt32(argstr.Remove(0, 1),16);
                                }
                                else
                                {
                                    arg1 = Convert.ToInt32(argstr, 16);
                                }
                                // From here on a hex constant is handled exactly like a K
                                // constant, including the min_K offset applied below.
                                arg_string[0] = "K";
                            }
                            else
                            {
                                // Operand address after the one-letter prefix, for example "D100"
                                // gives 100. A non-numeric tail makes the whole conversion fail.
                                arg1 = Convert.ToInt32(i.Argument1.Remove(0, 1));
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // A non-numeric operand aborts the whole conversion: binary receives only
                        // the records finished before this one, and the method returns false.
                        // Other exceptions fall to the empty catch, and the record is still
                        // encoded with whatever arg1 and prefix were reached. Overflow, a null
                        // operand and an empty operand are such cases.
                        binary = templist.ToArray();
                        return false;
                    }
                    catch
                    { }

                    //arg2のビット表現
                    try
                    {
                        // The second operand is parsed by the same rules as the first.
                        if (i.Argument2.StartsWith("PC"))
                        {
                            arg2 = Convert.ToInt32(i.Argument2.Remove(0, 2));
                            arg_string[1] = "PC";
                        }
                        else if (i.Argument2.StartsWith("SD"))
                        {
                            arg2 = Convert.ToInt32(i.Argument2.Remove(0, 2));
                            arg_string[1] = "SD";
                        }
                        else
                        {
                            arg_string[1] = i.Argument2.Substring(0, 1);
                            if (arg_string[1] == "H")
                            {
                                string argstr = i.Argument2.Remove(0, 1);
                                if (argstr.StartsWith("-"))
                                {
                                    arg2 = -Convert.ToInt32(argstr.Remove(0, 1), 16);
                                }
                                else
                                {
                                    arg2 = Convert.ToInt32(argstr, 16);
                                }
                                arg_string[1] = "K";
                            }
                            else
                            {
                                arg2 = Convert.ToInt32(i.Argument2.Remove(0, 1));
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // Same early exit as for the first operand: the earlier records are
                        // returned and the result is false.
                        binary = templist.ToArray();
                        return false;
                    }
                    catch
                    { }

                    //バイト命令表記
                    if (clsItemList.Comand.ContainsKey(i.Function))
                    {
                        // An unknown function name leaves byte 0 at 0.
                        tempbyte[0] = clsItemList.Comand[i.Function];
                    }
                    
                    

                    //引数の型
                    #region 引数の型
                    if (i.AND_Flag)
                        tempbyte[1] += 16;
                    else if (i.OR_Flag)
                        tempbyte[1] += 32;

                    // The high nibble of byte 1 already holds the contact mode: 0x10 for AND, 0x20
                    // for OR, 0x00 for neither. The low nibble gets the first operand's kind: X 0,
                    // Y 1, M 2, D 3, C 4, PC 5, T 6, S 7. SD and other prefixes add nothing. For
                    // example, an AND contact on M20 gives byte 1 = 0x12.
                    switch (arg_string[0])
                    {
                        case "X":
                            tempbyte[1] += 0;
                            break;
                        case "Y":
                            tempbyte[1] += 1;
                            break;
                        case "M":
                            tempbyte[1] += 2;
                            break;
                        case "D":
                            tempbyte[1] += 3;
                            break;
                        case "C":
                            tempbyte[1] += 4;
                            break;
                        case "PC":
                            tempbyte[1] += 5;
                            break;
                        case "T":
                            tempbyte[1] += 6;
                            break;
                        // A constant leaves the low nibble at 0. It is stored as an offset from
                        // the command's min_K instead. For example, with min_K -100, K5 is stored
                        // as 105, and BinaryToNemonics adds min_K back.
                        case "K":
                            k_flag_arg[0] = true;
                            if (clsItemList.commandlist.ContainsKey(i.Function))
                                arg1 -= clsItemList.commandlist[i.Function].arg1.min_K;
                            break;
                        case "S":
                            tempbyte[1] += 7;
                            break;
                    }
                    

                    // Only a constant second operand changes anything here. It is offset by min_K
                    // like the first one, except for ZRST, whose second constant keeps its written
                    // value.
                    switch (arg_string[1])
                    {
                        case "K":
                            k_flag_arg[1] = true;
                            if (clsItemList.commandlist.ContainsKey(i.Function) && i.Function != "ZRST")
                                arg2 -= clsItemList.commandlist[i.Function].arg2.min_K;
                            break;
                    }

                    #endregion
                    
                    // Commands absent from commandlist get the bit-contact layout that follows.
                    // All others are packed by their binary_mode.
                    ld_command com_info = null;   
                    //ニーモニックのmin_Kからmax_Kまでを２バイトで表現する機能に対応させる
                    if (clsItemList.commandlist.ContainsKey(i.Function))
                        com_info = clsItemList.commandlist[i.Function];


                    //arg1,arg2をバイトに突っ込む
                    if (com_info == null)
                    {
                        // Masking with 0xff before Convert.ToByte keeps each byte in range. A
                        // negative value is stored as its low 16 bits in two's complement, so -16
                        // becomes FF F0, and values above 65535 lose their high bits.
                        tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                        tempbyte[3] = Convert.ToByte(arg1 & 0xff);

                        // Bytes 4-5 hold a 16-bit one-hot mask of the selected bit, high byte
                        // first. Bit 3 gives 00 08. Bit 10 puts 04 in byte 4, while 1 << 10 cast
                        // to byte leaves 00 in byte 5. A negative Source_bit[0] means no bit and
                        // leaves both bytes 0.
                        if(i.Source_bit[0]>=0)
                        {
                            if (i.Source_bit[0] > 7)
                                tempbyte[4] = (byte)(1 << (i.Source_bit[0] - 8));
                            else
                                tempbyte[4] = 0;

                            tempbyte[5] = (byte)(1 << i.Source_bit[0]);
                        }
                        else
                        {
                            tempbyte[5] = 0;
                        }

                        // continue skips the binary_mode switch, which needs a non-null com_info.
                        templist.AddRange(tempbyte);
                        continue;
                    }

                    // A binary_mode with no case below adds no bytes, so that record is left out
                    // of the output.
                    switch (com_info.binary_mode)
                    {
                        //最も多い形式、引数２つ、内部の型を使用しない機能
                        case 0:
                            // Plain layout: byte 1 keeps the AND/OR flags and the first operand's
                            // type, and both operands go in as 16-bit big-endian values.
                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg2 >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg2 & 0xff);
                            templist.AddRange(tempbyte);
                            break;

                        //引数の型が書かれて、引数が２つの機能
                        case 1:
                            // Byte 1 is rebuilt from scratch, dropping the AND/OR flags and the
                            // first operand's type. It ends up 1 when the second operand is a D
                            // register and 0 otherwise.
                            tempbyte[1] = 0;
                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg2 >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg2 & 0xff);
                            
                            if(arg_string[1]=="D")
                                tempbyte[1] = 1;

                            templist.AddRange(tempbyte);
                            break;

                        //内部の型があり、引数が２つ
                        case 2:
                            // Keeps the AND/OR high nibble and clears the operand type, which is
                            // replaced by a code for the operand combination.
                            tempbyte[1] &= 0xf0;
                            // MOV's code depends on the source operand alone: C 2, SD 3, T 5, PC
                            // 6, constant 1. Any other source, such as D, is coded from Length[0],
                            // where 1 to 4 give 0, 4, 8, 12. For example, MOV from D10 with
                            // Length[0] 2 sets the low nibble to 4.
                            if (i.Function == "MOV")
                            {
                                if (i.Argument1.StartsWith("C"))
                                    tempbyte[1] += 2;
                                else if (i.Argument1.StartsWith("SD"))
                                    tempbyte[1] += 3;
                                else if (i.Argument1.StartsWith("T"))
                                    tempbyte[1] += 5;
                                else if (i.Argument1.StartsWith("PC"))
                                    tempbyte[1] += 6;
                                else if (k_flag_arg[0])
                                    tempbyte[1] += 1;
                                else
                                {
                                    // A Length[0] outside 1 to 4 leaves the low nibble 0, the same
                                    // code as length 1.
                                    switch (i.Length[0])
                                    {
                                        case 1:
                                            tempbyte[1] += 0;
                                            break;
                                        case 2:
                                            tempbyte[1] += 4;
                                            break;
                                        case 3:
                                            tempbyte[1] += 8;
                                            break;
                                        case 4:
                                            tempbyte[1] += 12;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else
                            {
                            #region 型判別
                                // Other commands use a table keyed on both operands. Every pair
                                // that involves T, C or PC also adds 0x10 to the opcode, so one
                                // nibble value means different pairs under the two opcodes. A
                                // constant with D gives nibble 1 and the opcode unchanged, while T
                                // with a constant gives nibble 1 and opcode + 0x10. Pairs not
                                // listed keep the cleared nibble and the original opcode.
                                if (k_flag_arg[0])
                                {
                                    // Prefixes are tested with StartsWith. Testing "D" before "SD"
                                    // and "C" before "PC" is sound because neither longer prefix
                                    // starts with the shorter one.
                                    if (i.Argument2.StartsWith("D"))
                                        tempbyte[1] += 1;
                                    else if (i.Argument2.StartsWith("SD"))
                                        tempbyte[1] += 10;
                                    else if (i.Argument2.StartsWith("T"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 0;
                                    }
                                    else if (i.Argument2.StartsWith("C"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 5;
                                    }
                                    else if (i.Argument2.StartsWith("PC"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 10;
                                    }
                                }
                                else if (i.Argument1.StartsWith("SD"))
                                {
                                    if (k_flag_arg[1])
                                        tempbyte[1] += 11;
                                    else if (i.Argument2.StartsWith("SD"))
                                        tempbyte[1] += 13;
                                    else if (i.Argument2.StartsWith("D"))
                                        tempbyte[1] += 15;
                                }
                                else if (i.Argument1.StartsWith("T"))
                                {
                                    if (k_flag_arg[1])
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 1;
                                    }
                                    else if (i.Argument2.StartsWith("T"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 2;
                                    }
                                    else if (i.Argument2.StartsWith("D"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 4;
                                    }
                                }
                                else if (i.Argument1.StartsWith("C"))
                                {
                                    if (k_flag_arg[1])
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 6;
                                    }
                                    else if (i.Argument2.StartsWith("C"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 7;
                                    }
                                    else if (i.Argument2.StartsWith("D"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 9;
                                    }
                                }
                                else if (i.Argument1.StartsWith("PC"))
                                {
                                    if (k_flag_arg[1])
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 11;
                                    }
                                    else if (i.Argument2.StartsWith("PC"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 12;
                                    }
                                    else if (i.Argument2.StartsWith("D"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 14;
                                    }
                                }
                                else if (i.Argument1.StartsWith("D"))
                                {
                                    // A constant first operand is caught by the first branch, so
                                    // it never reaches the register branches. Here it is the
                                    // second operand that may be a constant. The D-to-D case
                                    // reuses MOV's Length[0] coding.
                                    if (k_flag_arg[1])
                                        tempbyte[1] += 2;
                                    else if (i.Argument2.StartsWith("SD"))
                                        tempbyte[1] += 14;
                                    else if (i.Argument2.StartsWith("T"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 3;
                                    }
                                    else if (i.Argument2.StartsWith("C"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 8;
                                    }
                                    else if (i.Argument2.StartsWith("PC"))
                                    {
                                        tempbyte[0] += 0x10;
                                        tempbyte[1] += 13;
                                    }
                                    else if (i.Argument2.StartsWith("D"))
                                    {
                                        switch (i.Length[0])
                                        {
                                            case 1:
                                                tempbyte[1] += 0;
                                                break;
                                            case 2:
                                                tempbyte[1] += 4;
                                                break;
                                            case 3:
                                                tempbyte[1] += 8;
                                                break;
                                            case 4:
                                                tempbyte[1] += 12;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            #endregion
                            }

                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg2 >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg2 & 0xff);
                            templist.AddRange(tempbyte);
                            break;

                        //引数３つで、引数2が2バイトまで使える機能
                        case 3:
                            // Byte 1's high nibble gets the operand length minus one, replacing
                            // the flags and type: lengths 1 to 4 give 0x00, 0x10, 0x20, 0x30. A
                            // Length[0] of 0 gives -1, which is skipped, so byte 1 keeps the flags
                            // and type set earlier.
                            int temp_length = i.Length[0] - 1;

                            if (temp_length >= 0)
                                tempbyte[1] = (byte)(temp_length << 4);


                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg2 >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg2 & 0xff);
                            templist.AddRange(tempbyte);
                            break;

                        //引数の型があり、引数が３つのとき
                        case 4:
                            // FMOV picks its opcode from the first operand: 0x8A for a constant,
                            // 0x89 for a D register, otherwise the looked-up opcode stays. Every
                            // other mode-4 command is forced to 0x8E.
                            if (i.Function.Equals("FMOV"))
                            {
                                if (k_flag_arg[0])
                                    tempbyte[0] = 0x8A;
                                else if (i.Argument1.StartsWith("D"))
                                    tempbyte[0] = 0x89;
                            }
                            else
                            {
                                tempbyte[0] = 0x8E;
                            }

                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg2 >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg2 & 0xff);

                            // Byte 1 carries the third argument, read as hex after "H" or as
                            // decimal after "K". Convert.ToByte throws OverflowException above
                            // 255, and a malformed value throws FormatException. Neither throw is
                            // inside a try, so the exception leaves the method instead of
                            // producing a false return.
                            if (i.Argument3.StartsWith("H"))
                                tempbyte[1] = Convert.ToByte(i.Argument3.Replace("H", ""), 16);
                            else
                                tempbyte[1] = Convert.ToByte(i.Argument3.Replace("K", ""));

                            templist.AddRange(tempbyte);

                            break;

                        //引数の型、引数３つの場合の例外1，引数１が使われていないタイプ
                        case 5:
                            // The third argument is parsed the same way but kept as an int,
                            // because it fills bytes 4-5 as a 16-bit value.
                            int temp;
                            if (i.Argument3.StartsWith("H"))
                                temp = Convert.ToInt32(i.Argument3.Replace("H", ""), 16);
                            else
                                temp = Convert.ToInt32(i.Argument3.Replace("K", ""));

                            // The second operand moves into byte 1, and only its low 8 bits
                            // survive the cast; arg2 300 would store 44.
                            tempbyte[1] = (byte)arg2;
                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((temp >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(temp & 0xff);

                            templist.AddRange(tempbyte);

                            break;

                        //引数の型、引数３つの場合の例外2，引数１が使われていないタイプ
                        case 6:
                            int temp2;
                            if (i.Argument3.StartsWith("H"))
                                temp2 = Convert.ToInt32(i.Argument3.Replace("H", ""), 16);
                            else
                                temp2 = Convert.ToInt32(i.Argument3.Replace("K", ""));

                            // Here the third argument is truncated into byte 1, while arg2 keeps
                            // its usual place in bytes 4-5.
                            tempbyte[1] = (byte)temp2;
                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg2 >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg2 & 0xff);

                            templist.AddRange(tempbyte);

                            break; 
                        
                        //引数の型、引数３つの場合の例外3，引数２が64bitをとるケース
                        case 7:
                            //第３引数の番地を抜き出して２バイトにしておく
                            int D_address = Convert.ToInt32(i.Argument3.TrimStart('D'));

                            //第一引数と第２引数でバイナリ表現を決める
                            if (arg_string[0] == "D")
                            {
                                // The opcode offset comes from the operand kinds: D with D adds 0,
                                // D with anything else adds 1, and any non-D first operand adds 2.
                                // A constant counts as non-D because its prefix was rewritten to
                                // "K".
                                if (arg_string[1] != "D")
                                    tempbyte[0] += 0x1;
                            }
                            else
                                tempbyte[0] += 0x2;

                            // Only the low 8 bits of the third argument's D address fit in byte 1.
                            // TrimStart removes every leading 'D', and a non-numeric remainder
                            // throws out of the method.
                            tempbyte[1] = (byte)D_address;
                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg2 >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg2 & 0xff);

                            templist.AddRange(tempbyte);

                            break;

                        //引数の型、引数３つの場合の例外4，演算部の判定方法が違う
                        case 8:
                            // fun_flag is added to the opcode, and arg_buffer fills bytes 4-5. A D
                            // source with a D third argument gives +6 and the address. A D source
                            // with a K or H constant gives +0 and the constant. A non-D source
                            // with a D third argument gives +4 and the address. Any other case
                            // leaves both at 0, so the third argument is not stored.
                            byte fun_flag = 0;
                            int arg_buffer = 0;

                            if (i.Argument1.StartsWith("D"))
                            {
                                if (i.Argument3.StartsWith("D"))
                                {
                                    arg_buffer = Convert.ToInt32(i.Argument3.TrimStart('D'));
                                    fun_flag = 6;
                                }
                                else
                                {
                                    if (i.Argument3.StartsWith("K"))
                                        arg_buffer = Convert.ToInt32(i.Argument3.TrimStart('K'));
                                    else if (i.Argument3.StartsWith("H"))
                                        arg_buffer = Convert.ToInt32(i.Argument3.TrimStart('H'),16);

                                    fun_flag = 0;
                                }
                            }
                            else if (i.Argument3.StartsWith("D"))
                            {
                                arg_buffer = Convert.ToInt32(i.Argument3.TrimStart('D'));
                                fun_flag = 4;
                            }

                            tempbyte[0] += fun_flag;
                            // As in mode 5, byte 1 gets only the low 8 bits of the second operand.
                            tempbyte[1] = (byte)arg2;
                            tempbyte[2] = Convert.ToByte((arg1 >> 8) & 0xff);
                            tempbyte[3] = Convert.ToByte(arg1 & 0xff);
                            tempbyte[4] = Convert.ToByte((arg_buffer >> 8) & 0xff);
                            tempbyte[5] = Convert.ToByte(arg_buffer & 0xff);

                            templist.AddRange(tempbyte);
                            break;
                    }
                }
                else if(i.Function=="END_LINE")
                {
                    // Line-terminator record: opcode 0xFE followed by five zero bytes.
                    // BinaryToNemonics maps it back to END_LINE.
                    byte[] terminate_x_line ={ 0xfe, 0x0, 0x0, 0x0, 0, 0 };
                    templist.AddRange(terminate_x_line);
                }
                else
                {
                    // Only END reaches this branch. It becomes the 0xFF terminator record.
                    byte[] terminate = { 0xff, 0x0, 0x0, 0x0, 0, 0 };
                    templist.AddRange(terminate);
                }
            }
            // Reached only when no operand raised FormatException. The whole encoded body is
            // returned with true.
            binary = templist.ToArray();
            return true;
        }


        /// <summary>
        /// Builds the 32-byte header. Bytes 0-1 hold the creation date, 2-3 the time, 4 the
        /// version, 5 the checksum, 6-7 the record count and 8-31 the name. BinaryHeaderToNemonics
        /// reads bytes 0-3 and 8-31 back.
        /// </summary>
        public static byte[] CreateHeaderBlock(int ver,string name,byte[] binarybody)
        {
            byte[] headerblock = new byte[32];

            // The name field is pre-filled with ASCII spaces (0x20), so a short name ends up
            // space-padded. BinaryHeaderToNemonics trims the padding off.
            for (int i = 8; i < 32; i++)
            {
                headerblock[i] = 0x20;
            }

            DateTime now = DateTime.Now;

            // The date is packed into 16 bits: years since 2000 in bits 9-15, month in bits 5-8,
            // day in bits 0-4. The seven year bits hold offsets 0 to 127.
            short str = (short)(((now.Year - 2000) << 9) + (now.Month << 5) + now.Day);
            headerblock[0] = (byte)((str >> 8) & 0xff);
            headerblock[1] = (byte)(str & 0xff);
            // The time is packed the same way: hour in bits 11-15, minute in bits 5-10, halved
            // seconds in bits 0-4. An odd second is rounded down, so 59 seconds is stored as 29
            // and read back as 58.
            str = (short)((now.Hour << 11) + (now.Minute << 5) + now.Second / 2);
            headerblock[2] = (byte)((str >> 8) & 0xff);
            headerblock[3] = (byte)(str & 0xff);

            // Only the low 8 bits of ver are kept.
            headerblock[4] = (byte)ver;

            // The checksum is the sum of all body bytes modulo 256. A body whose bytes sum to
            // 0x1234 gives 0x34.
            ulong totalchack = 0;
            foreach (byte i in binarybody)
            {
                totalchack += (ulong)i;
            }
            headerblock[5] = (byte)(totalchack & 0xff);

            
            // Record count, since every encoded record is 6 bytes. It is stored big-endian in two
            // bytes, so counts above 65535 wrap.
            int len = binarybody.Count() / 6;
            headerblock[6] = (byte)((len >> 8) & 0xff);
            headerblock[7] = (byte)(len & 0xff);
            
            //nameをヘッダーに記載
            Encoding ascii = Encoding.ASCII;
            // GetBytes replaces the 24-byte array, so bname is as long as the encoded name. The
            // branches below copy at most 24 bytes, cutting off longer names.
            byte[] bname = new byte[24];
            bname = ascii.GetBytes(name);
            
            
            if (bname.Length <= 24)
            {
                for (int i = 0; i < bname.Length; i++)
                {
                    headerblock[8 + i] = bname[i];
                }
            }
            else
            {
                for (int i = 0; i < 24; i++)
                {
                    headerblock[8 + i] = bname[i];
                }
            }

            return headerblock;
        }


        /// <summary>
        /// Reverses CreateHeaderBlock's date, time and name fields. The version, checksum and count
        /// bytes are not read. The header must have at least 32 bytes.
        /// </summary>
        public static string BinaryHeaderToNemonics(byte[] header,out DateTime createdata)
        {
            // Unpacks years since 2000 (7 bits), month (4 bits) and day (5 bits) from the
            // big-endian first two bytes.
            int d = (header[0] << 8) + header[1];
            int Year = ((d>>9) &0x7f ) + 2000;
            int month = (d >> 5) & 0xF;
            int day = d & 0x1F;

            int t = (header[2] << 8) + header[3];
            int hour = (t>>11) & 0x1F;
            int min = (t >> 5) & 0x3F;
            // Seconds were halved when packed, so the decoded value is always even.
            int sec = (t & 0x1F) *2;

            // DateTime's constructor throws ArgumentOutOfRangeException for out-of-range fields,
            // such as a month or day of 0. Nothing here catches it.
            createdata = new DateTime(Year, month, day, hour, min, sec);

            Encoding ascii = Encoding.ASCII;
            // Trim removes the 0x20 padding from CreateHeaderBlock. It also strips any spaces at
            // the start or end of the name itself.
            string name = ascii.GetString(header, 8, 24).Trim();

            return name;
        }

        /// <summary>
        /// Appends one record to nemolist for each 6-byte record, in order. The list is not cleared
        /// first.
        /// </summary>
        public static void BinaryToNemonics(byte[] body, ref List<clsNemoniccs> nemolist)
        {
            // A trailing partial record makes the indexing throw. Like any exception inside a
            // record, it is caught at the end of the loop body, so that record is dropped and
            // decoding carries on with the next step.
            for (int i = 0; i < body.Length; i += 6)
            {
                try
                {
                    byte[] comm = { body[i], body[i + 1], body[i + 2], body[i + 3], body[i + 4], body[i + 5] };

                    // Opcodes 0xFE and 0xFF are the END_LINE and END markers. Anything lower is an
                    // instruction.
                    if (comm[0] < 0xfe)
                    {
                        bool AND_Flag = false;
                        bool OR_Flag = false;
                        string arg1 = "";
                        string arg2 = "";
                        int arg1_num = 0;
                        int bit_num = -1;
                        int bit_num2 = -1;
                        byte arg1_length = 0;
                        byte arg2_length = 0;
                        // Stays -1 unless binary_mode 3 sets it from byte 1's high nibble.
                        int del_tbl = -1;

                        //functionをバイナリから取得、バイトを後で書くリストから引いてるから時間がかかりそう
                        string function = (from com in clsItemList.Comand where com.Value == comm[0] select com.Key).FirstOrDefault() ?? "";

                        //modeを取得
                        switch (comm[1] >> 4)
                        {
                            // A high nibble of 1 in byte 1 means AND and 2 means OR, matching the
                            // 0x10 and 0x20 the encoder adds. Other values set neither flag.
                            case 1:
                                AND_Flag = true;
                                break;
                            case 2:
                                OR_Flag = true;
                                break;
                        }

                        //arg1, arg2にバイナリからニーモニックに直して格納していく
                        if (comm[0] == 6 || comm[0] == 128)
                        {
                            // For opcodes 6 and 128, the 16-bit operand becomes a "P" label, and
                            // the commandlist-based decoding is skipped.
                            arg1 = "P" + Convert.ToString((comm[2] << 8) | comm[3]);
                        }
                        else
                        {

                            // The low nibble of byte 1 gives the first operand's kind, and bytes
                            // 2-3 give its number. T uses only byte 3, so a T number above 255 is
                            // not recovered. Values above 7 leave arg1 empty and the number 0.
                            switch (comm[1] & 0xf)
                            {
                                case 0:
                                    arg1 = "X";
                                    arg1_num = (comm[2] << 8) | comm[3];
                                    break;
                                case 1:
                                    arg1 = "Y";
                                    arg1_num = (comm[2] << 8) | comm[3];
                                    break;
                                case 2:
                                    arg1 = "M";
                                    arg1_num = (comm[2] << 8) | comm[3];
                                    break;
                                case 3:
                                    arg1 = "D";
                                    arg1_num = (comm[2] << 8) | comm[3];
                                    break;
                                case 4:
                                    arg1 = "C";
                                    arg1_num = (comm[2] << 8) | comm[3];
                                    break;
                                case 5:
                                    arg1 = "PC";
                                    arg1_num = (comm[2] << 8) | comm[3];
                                    break;
                                case 6:
                                    arg1 = "T";
                                    arg1_num = comm[3];
                                    break;
                                case 7:
                                    arg1 = "K";
                                    arg1_num = (comm[2] << 8) | comm[3];
                                    // Undoes the encoder's min_K offset: a stored 105 with min_K
                                    // -100 reads back as K5.
                                    if (clsItemList.commandlist.ContainsKey(function))
                                        arg1_num += clsItemList.commandlist[function].arg1.min_K;
                                    break;
                            }

                            ld_command func_info = null;
                            if (clsItemList.commandlist.ContainsKey(function))
                                func_info = clsItemList.commandlist[function];

                            if (func_info == null)
                            {
                                arg1 += arg1_num.ToString();
                                // Bytes 4 and 5 are the encoder's 16-bit one-hot bit mask (bits
                                // 8 to 15 in byte 4), so they carry no length.
                                int bit_mask = (comm[4] << 8) | comm[5];
                                // A zero mask means no bit was selected, matching the encoder's
                                // output for a negative Source_bit.
                                if (bit_mask == 0)
                                {
                                    bit_num = -1;
                                    arg1_length = 0;
                                }
                                else
                                {
                                    for (int j = 0; j <= 15; j++)
                                    {
                                        // Equals 1 only when j is the highest set bit, so a
                                        // one-hot mask yields its bit number.
                                        if ((bit_mask >> j) == 1)
                                        {
                                            bit_num = j;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Commands whose mode is true get their AND/OR flags cleared, even
                                // when byte 1's high nibble set them.
                                if (func_info.mode == true)
                                {
                                    AND_Flag = false;
                                    OR_Flag = false;
                                }

                                // Decoding covers binary_mode 0 to 3. For any other mode, arg1
                                // stays the bare prefix chosen above and arg2 stays empty.
                                switch (func_info.binary_mode)
                                {
                                    //バイナリ仕様，引数は2つ、内部型なし
                                    case 0:
                                        {
                                            arg1 += arg1_num.ToString();

                                            // Mode 0 reads byte 4 as the operand length and byte 5
                                            // as an 8-bit one-hot bit mask; 0x20 gives bit 5. A
                                            // zero mask clears both the bit and the length.
                                            arg1_length = comm[4];

                                            if (comm[5] == 0)
                                            {
                                                bit_num = -1;
                                                arg1_length = 0;
                                            }
                                            else
                                            {
                                                for (int j = 0; j <= 7; j++)
                                                {
                                                    if ((comm[5] >> j) == 1)
                                                    {
                                                        bit_num = j;
                                                        break;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    //バイナリ仕様，引数は２つ，内部型あり
                                    case 1:
                                        {
                                            // Timer and counter names force the prefix. Other
                                            // names keep the prefix decoded from byte 1's low
                                            // nibble.
                                            switch (function)
                                            {
                                                case "TON":
                                                    arg1 = "T";
                                                    break;
                                                case "CTU":
                                                    arg1 = "C";
                                                    break;
                                                case "PCT":
                                                    arg1 = "PC";
                                                    break;
                                            }

                                            // Only byte 3 supplies the number, appended as decimal
                                            // text. Bytes 4-5 become a K constant with no min_K
                                            // adjustment.
                                            arg1 += comm[3];
                                            arg2 = "K" + ((comm[4] << 8) | comm[5]);

                                            bit_num = -1;
                                            bit_num2 = -1;

                                            break;
                                        }

                                    //バイナリ仕様，引数は２つ，内部型＋（長さ＋）
                                    case 2:
                                        {
                                            // Inverse of the encoder's MOV and D-to-D codes. Codes
                                            // 0, 4, 8 and 12 are D to D with lengths 1 to 4, 1 is
                                            // a constant to D, and 2 is D to a constant. Other
                                            // codes keep the earlier prefix for arg1 and give arg2
                                            // no prefix. For example, code 4 with bytes 2-5 of 00
                                            // 64 00 C8 gives D100, D200 and length 2.
                                            switch (comm[1] & 0xf)
                                            {
                                                case 0:
                                                    arg1_length = 1;
                                                    arg1 = "D";
                                                    arg2 = "D";
                                                    break;
                                                case 1:
                                                    arg1_length = 1;
                                                    arg1 = "K";
                                                    arg2 = "D";
                                                    break;
                                                case 2:
                                                    arg1_length = 1;
                                                    arg1 = "D";
                                                    arg2 = "K";
                                                    break;
                                                case 4:
                                                    arg1_length = 2;
                                                    arg1 = "D";
                                                    arg2 = "D";
                                                    break;
                                                case 8:
                                                    arg1_length = 3;
                                                    arg1 = "D";
                                                    arg2 = "D";
                                                    break;
                                                case 12:
                                                    arg1_length = 4;
                                                    arg1 = "D";
                                                    arg2 = "D";
                                                    break;
                                            }

                                            arg1 += ((comm[2] << 8) | comm[3]).ToString();
                                            arg2 += ((comm[4] << 8) | comm[5]).ToString();

                                            bit_num = -1;
                                            bit_num2 = -1;

                                            break;
                                        }

                                    //バイナリ仕様，引数が3つ
                                    case 3:
                                        {
                                            // Each operand is produced only when the command
                                            // enables it. For arg2, min_K is added back to the
                                            // 16-bit value in bytes 4-5.
                                            if (func_info.arg1_enable) arg1 += arg1_num.ToString();
                                            else arg1 = "";

                                            if (func_info.arg2_enable) arg2 = "K" + (((comm[4] << 8) | comm[5]) + func_info.arg2.min_K);
                                            else arg2 = "";

                                            bit_num = -1;
                                            bit_num2 = -1;

                                            arg1_length = 0;
                                            arg2_length = 0;

                                            // del_tbl takes byte 1's high nibble. These are the
                                            // same bits that set AND_Flag or OR_Flag above when
                                            // mode is false.
                                            del_tbl = (comm[1] >> 4) & 0xf;

                                            break;
                                        }
                                }
                            }
                        }

                        // Length and Source_bit keep 0 and -1 wherever a mode did not set them.
                        // Out_flag is derived from the opcode by clsItemList.Check_Function_Out.
                        clsNemoniccs temp_nemo = new clsNemoniccs(AND_Flag, OR_Flag, function, arg1, arg2, del_tbl) {
                            Length = new byte[] { arg1_length, arg2_length }, Source_bit = new int[] { bit_num, bit_num2 } ,
                            Out_flag = clsItemList.Check_Function_Out(comm[0]) };

                        nemolist.Add(temp_nemo);
                    }
                    else if (comm[0] == 0xfe)
                    {
                        nemolist.Add(new clsNemoniccs("END_LINE"));
                    }
                    else if(comm[0] == 0xff)
                    {
                        nemolist.Add(new clsNemoniccs("END"));
                    }
                }
                catch
                {}
            }
        }
    }
}
