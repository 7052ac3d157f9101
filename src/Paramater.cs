/*
 * Serializable parameter data for ladder rows. Each lien_parmeter holds a row comment, a row
 * number and exactly ten block_parm slots, all created in its constructor. Each block_parm holds
 * one block's mode, labels, sources and flags.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace LDProgrammer
{
    [Serializable()]
    public class lien_parmeter
    {
        public block_parm[] lien_parm = new block_parm[10];
        public string comment = "";
        public string No = "";

        public lien_parmeter()
        {
            for (int i = 0; i <= 9; i++)
            {
                lien_parm[i] = new block_parm();
            }
        }
    }

    [Serializable()]
    public class block_parm
    {
        public byte length;
        public byte length2;
        public clsItemList.Func mode;
        public string label = "";
        /// <summary>
        /// -1 means no source. clsLDData.Ltype stores the ladder's licence value in source2 of slot
        /// 9 of the last row.
        /// </summary>
        public int source = -1;
        public string label2 = "";
        public int source2 = -1;
        //times拡張
        [OptionalField]
        public string label3 = "";
        //BIN拡張
        public int sub_cmd = -1;
        public bool Up_flag;
        public bool Down_flag;
        public string command_No ="";
    }

}
