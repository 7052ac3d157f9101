/*
 * Holds one ladder program as a serializable object: device comment tables, per-row block
 * parameters in Logic_param, and build and writer metadata, while the form, the clsLine list and
 * the load path are left out of serialization. Clone makes a deep copy through a BinaryFormatter
 * round trip in memory. The licence the program may be used under lives in source2 of slot 9 of
 * the last Logic_param row. Ltype reads and writes it there, and IsEdit weighs it against the
 * application's licence. Setting Ltype also rewrites or deletes the gzip backup under
 * Logic\backup, depending on compile_end_flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace LDProgrammer
{
    [Serializable()]
    public class clsLDData
    {
        /// <summary>
        /// With OptionalField, data saved without this field still deserializes, but the field is
        /// then null because field initializers do not run during binary deserialization. New
        /// instances get eight entries, each Axis2.
        /// </summary>
        [OptionalField]
        public clsNodeProperty.axis_type[] comment_type = new clsNodeProperty.axis_type[] {clsNodeProperty.axis_type.Axis2,clsNodeProperty.axis_type.Axis2,clsNodeProperty.axis_type.Axis2,clsNodeProperty.axis_type.Axis2,clsNodeProperty.axis_type.Axis2,clsNodeProperty.axis_type.Axis2,clsNodeProperty.axis_type.Axis2,clsNodeProperty.axis_type.Axis2 };

        /// <summary>フォーム</summary>
        [NonSerialized()]
        public frmLD frmld;
        /// <summary>FB</summary>
        [NonSerialized()]
        public List<clsLine> Logic = new List<clsLine>();
        /// <summary>ラダー名</summary>
        public string Name = "";
        /// <summary>Full path of the .lpg2 this was loaded from (the recorder sets it)</summary>
        [NonSerialized()]
        public string logic_path;
        /// <summary>作成日付</summary>
        public DateTime created_date;
        /// <summary>ビルド日付</summary>
        public DateTime build_date;
        /// <summary>書き込み者</summary>
        public string writer_name = "";
        /// <summary>書込み日付</summary>
        public string compile_date_time = "";
        /// <summary>
        /// Fixed-size comment tables, one per device group. Entries stay null until assigned, and
        /// Clone copies them with everything else.
        /// </summary>
        public string[] Comment_X = new string[800];
        public string[] Comment_Y = new string[800];
        public string[] Comment_D = new string[850];
        public string[] Comment_M = new string[600];
        public string[] Comment_T = new string[64];
        public string[] Comment_C = new string[64];
        public string[] Comment_PC = new string[48];
        public string[] Comment_S = new string[64];
        public string[] Comment_SD = new string[100];
        [OptionalField]
        public string[] PG_Comment = new string[] { "", "", null, null, null, null, null, null, null, null, null };
        /// <summary>
        /// One lien_parmeter per ladder row. Ltype depends on the last entry, which is why its
        /// getter treats a null or empty list as Custom.
        /// </summary>
        public List<lien_parmeter> Logic_param = new List<lien_parmeter>();
        public bool compile_end_flag = false;
        public int logic_size;
        public byte sum_data;

        /// <summary>
        /// 編集可能かをチェック
        /// </summary>
        /// <returns></returns>
        public bool IsEdit 
        {
            // A null Logic_param means there is nothing to edit, a Lite application never edits,
            // and a Pro application cannot edit a Custom ladder. Everything else is editable,
            // including NA. Example: a Pro application with a last row whose source2 equals
            // (int)Custom returns false.
            get
            {
                if (Logic_param == null)
                    return false;

                if (Program.lisence == LicenceType.Lite)
                {
                    return false;
                }
                else if (Program.lisence == LicenceType.Pro
                    && this.Ltype == LicenceType.Custom)
                {
                    //Proライセンスカスタムは省略する。
                    return false;
                }

                return true;
            } 
        }

        public clsLDData(string Name)
        {
            this.Name = Name;
        }
        /// <summary>
        /// Serializing and then deserializing gives a deep copy. NonSerialized members (frmld,
        /// Logic, logic_path) come back null in the copy, and every object reachable from
        /// serialized fields must be Serializable, or Serialize throws.
        /// </summary>
        public clsLDData Clone()
        {
            using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(mem, this);
                mem.Position = 0;
                return (clsLDData)bf.Deserialize(mem);
            }
        }

        /// <summary>
        /// このラダー図を利用可能なライセンスを取得または変更できます。
        /// </summary>
        public LicenceType Ltype
        {
            // Example: with source2 at block_parm's default of -1, or at 0, the result is NA. A
            // value from 1 up to (int)Custom is cast straight to LicenceType. With no rows the
            // result is Custom.
            get
            {
                if (Logic_param == null || Logic_param.Count == 0)
                {
                    return LicenceType.Custom;
                }

                else if (Logic_param.Last().lien_parm[9].source2 <= 0 || Logic_param.Last().lien_parm[9].source2 > (int)LicenceType.Custom)
                {
                    return LicenceType.NA;
                }
                else
                {
                    return (LicenceType)Logic_param.Last().lien_parm[9].source2;
                }
            }
            // Needs at least one row, because Last() is called before any count check. Only a
            // changed value is written back, so assigning the current licence touches no files.
            set
            {
                if (Logic_param != null && (int)value != Logic_param.Last().lien_parm[9].source2)
                {
                    //clsLDが持つ最後のブロックを編集
                    Logic_param.Last().lien_parm[9].source2 = (int)value;

                    // Any I/O failure while updating the backup is swallowed, so the licence
                    // change in memory stands even when the backup is not updated.
                    try
                    {
                        //ライセンス情報を変更した時は、バックアップも変更しておく。
                        if (this.compile_end_flag)
                        {
                            if (!System.IO.Directory.Exists(frmMain.FilePass + @"\Logic\backup\"))
                            {
                                System.IO.Directory.CreateDirectory(frmMain.FilePass + @"\Logic\backup\");
                            }

                            // Compiled data gets its backup refreshed. A clone is serialized into
                            // a temp file that is overwritten each time (FileMode.Create), and
                            // gzCompression then produces a file named after Name.
                            using (System.IO.FileStream fs = new System.IO.FileStream(frmMain.FilePass + @"\Logic\backup\" + "temp", System.IO.FileMode.Create))
                            {
                                clsLDData dwbuf = this.Clone();
                                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                bf.Serialize(fs, dwbuf);
                                // Closing before compression flushes the serialized bytes into the
                                // temp file that gzCompression reads.
                                fs.Close();
                                clsZip.gzCompression(frmMain.FilePass + @"\Logic\backup\" + "temp", frmMain.FilePass + @"\Logic\backup\" + Name);

                            }
                        }
                        else
                        {
                            // Uncompiled data keeps no backup, so any existing backup for this
                            // ladder name is removed.
                            if (System.IO.File.Exists(frmMain.FilePass + @"\Logic\backup\" + this.Name))
                            {
                                System.IO.File.Delete(frmMain.FilePass + @"\Logic\backup\" + this.Name);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
