/*
 * Finds devices on the local network by UDP broadcast and inspects firmware image bytes for marker
 * patterns and the hex version digits that follow them. A Discovery click resets the per-type node
 * lists and, if no listener is running, starts UdpConnect on a thread-pool thread; it then sets
 * send_counter to 3. The listener thread uses send_counter to send three broadcast probes about a
 * second apart, and hands every reply of 80 bytes or more to udp_OnRcv. About three seconds after
 * the last probe it posts ComboBox_Item_Update back to the UI thread. The binary helpers scan a
 * MemoryStream one byte at a time with ReadMemoryStream or ReadMemoryStreamR8C and CompareArray,
 * and the Ver variants turn the eight hex characters after a match into an integer. The
 * send_counter and udpconnect fields are read and written from both the UI thread and the listener
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.Threading;
using System.Diagnostics;



namespace LDProgrammer
{
    public partial class frmFirmwareUpdate : Form
    {
        #region Private member variable

        // ネットワーク監視スレッドが動作中かどうか
        private bool udpconnect;
        // スレッドを実行するためのデリゲート
        private ThreadMethodDelegate threadMethodDelegate;
        // 発見ボタン押下後のパケット送信回数
        private int send_counter;
        // 検索一時間計測用
        private Stopwatch sw = new Stopwatch();

        // 指定したポートにPingして見つけたIBのIPアドレスリスト
        private List<IPAddress> discovery_result = new List<IPAddress>();
        // 発見ボタンで送られて来たUdpパケットを、タイプ毎に類別するためのリスト
        private List<string> eb1_list = new List<string>();
        /// <summary>
        /// These per-type lists, with eb1_list above, are all cleared together when a Discovery
        /// click starts a new listener thread; while a listener is already running, they keep their
        /// contents across probe rounds.
        /// </summary>
        private List<string> e07_list = new List<string>();
        private List<string> e09_list = new List<string>();

        private List<string> ibp02_list = new List<string>();
        private List<string> ibp03_list = new List<string>();
        private List<string> ibe05_list = new List<string>();
        private List<string> ibe06_list = new List<string>();
        private List<string> ibe06FT_list = new List<string>();
        private List<string> ibp02FT_list = new List<string>();
        private List<string> ibeIO_list = new List<string>();
        private List<string> ib3axis_list = new List<string>();
        private List<string> ibL_list = new List<string>();
        private List<string> ibwP20_list = new List<string>();

        // 同一ネットワーク上に存在するものをＰＣのIPアドレス別に格納したリスト
        Dictionary<int, List<string>> AllNodeList = new Dictionary<int, List<string>>();
        /// <summary>
        /// Cleared together with AllNodeList in the same Discovery reset.
        /// </summary>
        Dictionary<int, List<string>> AllControlNodeList = new Dictionary<int, List<string>>();
        // ファームアップ結果格納リスト
        SortedList<int, Result> firmware_result = new SortedList<int, Result>();

        // ＰＣのネットワークアドレス
        private string network_address = "";
        // 変更前のコンボボックス値
        private string gatewayIPAddress_old = "";

        Dictionary<string, int[]> old_firmware_ver = new Dictionary<string, int[]>();
        List<int> binary_firmver_R8C = new List<int>();
        private int binary_firmver_seigyo = 0;
        private int binary_firmver_EB1 = 0;

        #endregion

        private byte Mode;
        private CUdpComm udp;

        #region Controls

        private System.ComponentModel.IContainer components;
        private ProgressBar progressBar1;
        private GroupBox groupBox2;
        private Label label225;
        private Label label193;
        private Label label161;
        private Label label129;
        private Label label97;
        private Label label65;
        private Label label33;
        private Label label5;
        private Label label256;
        private Label label224;
        private Label label192;
        private Label label160;
        private Label label128;
        private Label label96;
        private Label label64;
        private Label label32;
        private ComboBox comboBox_iplist;
        private Label label255;
        private Label label223;
        private Label label191;
        private Label label159;
        private Label label127;
        private Label label95;
        private Label label63;
        private Label label17;
        private Label label254;
        private Label label222;
        private Label label190;
        private Label label158;
        private Label label126;
        private Label label94;
        private Label label62;
        private Label label31;
        private Label label253;
        private Label label221;
        private Label label189;
        private Label label157;
        private Label label125;
        private Label label93;
        private Label label61;
        private Label label9;
        private Label label252;
        private Label label220;
        private Label label188;
        private Label label156;
        private Label label124;
        private Label label92;
        private Label label60;
        private Label label30;
        private Label label251;
        private Label label219;
        private Label label187;
        private Label label155;
        private Label label123;
        private Label label91;
        private Label label59;
        private Label label16;
        private Label label250;
        private Label label218;
        private Label label186;
        private Label label154;
        private Label label122;
        private Label label90;
        private Label label58;
        private Label label29;
        private Label label249;
        private Label label217;
        private Label label185;
        private Label label153;
        private Label label121;
        private Label label89;
        private Label label57;
        private Label label8;
        private Label label248;
        private Label label216;
        private Label label184;
        private Label label152;
        private Label label120;
        private Label label88;
        private Label label56;
        private Label label28;
        private Label label247;
        private Label label215;
        private Label label183;
        private Label label151;
        private Label label119;
        private Label label87;
        private Label label55;
        private Label label15;
        private Label label246;
        private Label label214;
        private Label label182;
        private Label label150;
        private Label label118;
        private Label label86;
        private Label label54;
        private Label label27;
        private Label label245;
        private Label label213;
        private Label label181;
        private Label label149;
        private Label label117;
        private Label label85;
        private Label label53;
        private Label label7;
        private Label label244;
        private Label label212;
        private Label label180;
        private Label label148;
        private Label label116;
        private Label label84;
        private Label label52;
        private Label label26;
        private Label label243;
        private Label label211;
        private Label label179;
        private Label label147;
        private Label label115;
        private Label label83;
        private Label label51;
        private Label label14;
        private Label label242;
        private Label label210;
        private Label label178;
        private Label label146;
        private Label label114;
        private Label label82;
        private Label label50;
        private Label label25;
        private Label label241;
        private Label label209;
        private Label label177;
        private Label label145;
        private Label label113;
        private Label label81;
        private Label label49;
        private Label label6;
        private Label label240;
        private Label label208;
        private Label label176;
        private Label label144;
        private Label label112;
        private Label label80;
        private Label label48;
        private Label label24;
        private Label label239;
        private Label label207;
        private Label label175;
        private Label label143;
        private Label label111;
        private Label label79;
        private Label label47;
        private Label label13;
        private Label label238;
        private Label label206;
        private Label label174;
        private Label label142;
        private Label label110;
        private Label label78;
        private Label label46;
        private Label label23;
        private Label label237;
        private Label label205;
        private Label label173;
        private Label label141;
        private Label label109;
        private Label label77;
        private Label label45;
        private Label label4;
        private Label label236;
        private Label label204;
        private Label label172;
        private Label label140;
        private Label label108;
        private Label label76;
        private Label label44;
        private Label label22;
        private Label label235;
        private Label label203;
        private Label label171;
        private Label label139;
        private Label label107;
        private Label label75;
        private Label label43;
        private Label label12;
        private Label label234;
        private Label label202;
        private Label label170;
        private Label label138;
        private Label label106;
        private Label label74;
        private Label label42;
        private Label label21;
        private Label label233;
        private Label label201;
        private Label label169;
        private Label label137;
        private Label label105;
        private Label label73;
        private Label label41;
        private Label label3;
        private Label label232;
        private Label label200;
        private Label label168;
        private Label label136;
        private Label label104;
        private Label label72;
        private Label label40;
        private Label label20;
        private Label label231;
        private Label label199;
        private Label label167;
        private Label label135;
        private Label label103;
        private Label label71;
        private Label label39;
        private Label label11;
        private Label label230;
        private Label label198;
        private Label label166;
        private Label label134;
        private Label label102;
        private Label label70;
        private Label label38;
        private Label label19;
        private Label label229;
        private Label label197;
        private Label label165;
        private Label label133;
        private Label label101;
        private Label label69;
        private Label label37;
        private Label label2;
        private Label label228;
        private Label label196;
        private Label label164;
        private Label label132;
        private Label label100;
        private Label label68;
        private Label label36;
        private Label label18;
        private Label label227;
        private Label label195;
        private Label label163;
        private Label label131;
        private Label label99;
        private Label label67;
        private Label label35;
        private Label label10;
        private Label label226;
        private Label label194;
        private Label label162;
        private Label label130;
        private Label label98;
        private Label label66;
        private Label label34;
        private Label label1;
        private GroupBox groupBox1;
        private ComboBox cmbox_GatewayIpAddress;
        private Button btn_Discovery;
        private Button btn_Close;
        private GroupBox groupBox3;
        private Button button_nxp_uppdate;
        private Button button_nxp_file;
        private TextBox textBox_nxp;
        private GroupBox groupBox4;
        private Button button_r8_file;
        private Button button_r8_update;
        private TextBox textBox_r8;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Label label_color1;
        private Label label_color3;
        private Label label_color2;
        private Panel panel1;
        private Label label_color3_comment;
        private Label label_color2_comment;
        private Label label_color1_comment;
        private GroupBox groupBox5;
        private Button button_eb1_file;
        private Button button_eb1_update;
        private TextBox textBox_eb1;
        private RadioButton rbtn_nxp;
        private RadioButton rbtn_r8c;
        private RadioButton rbtn_eb1;
        private System.Windows.Forms.Timer timer_status_update;
        private CheckBox checkBoxAll;
        /// <summary>
        /// Started on the UI thread once a discovery round finishes, and stopped in UdpConnect's
        /// finally block when the listener thread exits.
        /// </summary>
        private System.Windows.Forms.Timer timer_discovery;

        #endregion

        #region バイナリ処理


        /// <summary>
        /// 検索文字列の完全一致状態を調べます
        /// </summary>
        /// <param name="bData">検索対象バイナリ</param>
        /// <param name="strSearch">検索文字列</param>
        /// <returns>true:一致 false:不一致</returns>
        public bool SearchStringFromBinary(Byte[] bData, string strSearch)
        {
            // Every SearchStringFromBinary overload works the same way: it wraps bData in a
            // MemoryStream, searches from offset 0 and reports only whether a match exists; the
            // match offset is discarded.
            bool bCmp = false;

            MemoryStream oSrcMs = new MemoryStream(bData);

            // Encoding.ASCII replaces each non-ASCII character with '?', so a pattern containing
            // such characters searches for '?' bytes in their place.
            Byte[] bSearch = System.Text.Encoding.ASCII.GetBytes(strSearch);
            int nPos = ReadMemoryStream(ref oSrcMs, bSearch, bSearch.Length, 0);

            if (nPos != -1)
            {
                bCmp = true;
            }

            oSrcMs.Close(); oSrcMs.Dispose();

            return bCmp;
        }

        /// <summary>
        /// 検索文字列の完全一致状態を調べます
        /// </summary>
        /// <param name="bData">検索対象バイナリ</param>
        /// <param name="search">検索文字列</param>
        /// <returns>true:一致 false:不一致</returns>
        public bool SearchStringFromBinary(Byte[] bData, byte?[] search)
        {
            // The byte?[] pattern allows null entries as wildcards for any byte except the first;
            // see ReadMemoryStreamR8C for why the first must be concrete.
            bool bCmp = false;

            MemoryStream oSrcMs = new MemoryStream(bData);
            int nPos = ReadMemoryStreamR8C(ref oSrcMs, search, search.Length, 0);

            if (nPos != -1)
            {
                bCmp = true;
            }

            oSrcMs.Close(); oSrcMs.Dispose();

            return bCmp;
        }

        /// <summary>
        /// 検索文字列の完全一致状態を調べます
        /// </summary>
        /// <param name="bData">検索対象バイナリ</param>
        /// <param name="strSearch">検索文字列</param>
        /// <returns>true:一致 false:不一致</returns>
        public bool SearchStringFromBinaryVer(Byte[] bData, string strSearch, ref int Ver)
        {
            bool bCmp = false;
            // Ver is reset first, so callers read 0 whenever the pattern is absent.
            Ver = 0;

            MemoryStream oSrcMs = new MemoryStream(bData);

            Byte[] bSearch = System.Text.Encoding.ASCII.GetBytes(strSearch);
            int nPos = ReadMemoryStream(ref oSrcMs, bSearch, bSearch.Length, 0);

            if (nPos != -1)
            {
                bCmp = true;


                MemoryStream bin = new MemoryStream(bData);
                UInt64 sum = 0;
                for (int i = 0; i < 8; i++)
                {
                    // ReadMemoryStream returns the offset just past the match, so bData[nPos] is
                    // the first byte after the pattern. Example: searching "VER=" in
                    // "xxVER=0001020A" gives nPos 6, the eight characters read are "0001020A", and
                    // Ver becomes 0x0001020A, which is 66058.
                    Char c = Convert.ToChar(bData[nPos + i]);
                    // Each byte must be an ASCII hex digit in upper or lower case. Any other
                    // character makes Convert.ToInt32 throw FormatException, and fewer than eight
                    // bytes after the match throw IndexOutOfRangeException; neither exception is
                    // caught here.
                    int j = Convert.ToInt32(c.ToString(), 16);
                    // Shifting left by 4 before OR-ing appends one hex digit per pass, so the
                    // eight digits form a 32-bit value with the most significant digit first.
                    sum = sum << 4;
                    sum = sum | (byte)(j);
                }

                // Unless the build enables overflow checking, values of 80000000 hex or more wrap
                // to negative; for example, FFFFFFFF gives -1.
                Ver = (int)sum;

            }

            oSrcMs.Close(); oSrcMs.Dispose();

            return bCmp;
        }


        /// <summary>
        /// 検索文字列の完全一致状態を調べます
        /// </summary>
        /// <param name="bData">検索対象バイナリ</param>
        /// <param name="search">検索文字列</param>
        /// <returns>true:一致 false:不一致</returns>
        public bool SearchStringFromBinary(Byte[] bData, Byte[] search)
        {
            // Same as the string overload, but the pattern is used as raw bytes with no encoding
            // step, so any byte value from 0 to 255 can be searched for.
            bool bCmp = false;

            MemoryStream oSrcMs = new MemoryStream(bData);
            int nPos = ReadMemoryStream(ref oSrcMs, search, search.Length, 0);

            if (nPos != -1)
            {
                bCmp = true;
            }

            oSrcMs.Close(); oSrcMs.Dispose();

            return bCmp;
        }

        /// <summary>
        /// 検索文字列の完全一致状態を調べます
        /// </summary>
        /// <param name="bData">検索対象バイナリ</param>
        /// <param name="search">検索文字列</param>
        /// <returns>true:一致 false:不一致</returns>
        public bool SearchStringFromBinaryVerR8C(Byte[] bData, byte?[] search, ref List<int> Vers)
        {
            bool bCmp = false;

            // Vers is replaced with a new list, so the list the caller passed in is left
            // untouched; when nothing matches, the new list comes back empty.
            Vers = new List<int>();


            MemoryStream oSrcMs = new MemoryStream(bData);
            int nPos = 0;

            // The same stream is reused for every call. After a match its Position sits at the
            // returned offset, which is passed back as nOffSet, so the next search resumes just
            // past the previous match. The loop ends when a call returns -1.
            while (nPos != -1)
            {
                nPos = ReadMemoryStreamR8C(ref oSrcMs, search, search.Length, nPos);

                if (nPos != -1)
                {
                    // The result is true once any match is found, even if no version could be
                    // extracted from it.
                    bCmp = true;


                    MemoryStream bin = new MemoryStream(bData);
                    UInt64 sum = 0;
                    int cnter = 0;
                    // Up to 48 bytes after the match are scanned, and non-hex characters are
                    // skipped through the empty catch; the first eight hex digits form one
                    // version. Example: the bytes ".01.02.03.04" after a match yield the digits
                    // 01020304, and 0x01020304, which is 16909060, is added.
                    for (int i = 0; i < 48; i++)
                    {
                        byte a = bData[nPos + i];
                        Char c = Convert.ToChar(bData[nPos + i]);
                        int j = 0;
                        try
                        {
                            j = Convert.ToInt32(c.ToString(), 16);
                            sum = sum << 4;
                            sum = sum | (byte)(j);
                            cnter++;
                            // If fewer than eight hex digits appear within the 48 bytes, nothing
                            // is added for that match, so Vers can hold fewer entries than there
                            // were matches.
                            if (cnter >= 8)
                            {
                                Vers.Add((int)sum);
                                break;
                            }

                        }
                        catch
                        {

                        }

                    }


                }
            }

            // The single stream shared by all the searches above is released once, after the loop.
            oSrcMs.Close(); oSrcMs.Dispose();

            return bCmp;
        }



        /// <summary>
        /// 検索文字列の位置を返します
        /// </summary>
        /// <param name="ms">検索対象MemoryStreamのインスタンス</param>
        /// <param name="bCmp">検索文字列</param>
        /// <param name="nCompLength">検索文字列の長さ</param>
        /// <param name="nOffSet">検索開始位置</param>
        /// <returns>
        /// 検索文字列が見つかった場合はその位置。
        /// 見つからなかった場合は-1。
        /// </returns>
        /// <remarks>
        /// 検索対象MemoryStreamのインスタンスをnOffSetで指定した位置から
        /// Byte配列bCmpの先頭1バイトの文字列を検索し
        /// 見つかった場合、それ以降の文字列と比較
        /// 検索文字列と全て文字列が一致したらその位置を返します。
        /// 見つからない場合、もしくは
        /// 最後までループした場合は-1を返します。
        /// </remarks>
        public int ReadMemoryStream(ref MemoryStream ms, Byte[] bCmp, int nCompLength, Int32 nOffSet)
        {
            // On a match, the value returned is the offset just past the last matched byte, not
            // the start of the match. For pattern "AB" at index 10, the first byte leaves pos at
            // 11, the one-byte read moves it to 12, and 12 is returned.
            Int32 nStartPos = -1;
            Byte[] bData = new Byte[1];
            // nCompLength must be at least 1 and no more than bCmp.Length. Both work buffers are
            // sized nCompLength - 1, so 0 makes the allocation throw. With 1 they are empty, and
            // any byte equal to bCmp[0] counts as a match.
            Byte[] bSearch1Byte = new Byte[nCompLength - 1];

            // 残りの比較文字列
            Byte[] bRemainData = new Byte[nCompLength - 1];
            Int32 i;

            // 最初の1文字を除く残りの比較文字列をbRemainData[]へ
            for (i = 1; i < nCompLength; i++)
            {
                bRemainData[i - 1] = bCmp[i];
            }


            // 検索対象ファイルの検索開始位置をnOffsetに設定
            Int32 pos = nOffSet;


            // pos mirrors the stream position. Each pass reads one byte, and only when it equals
            // bCmp[0] are the following nCompLength - 1 bytes read and compared.
            do
            {
                // 検索対象1バイト取り出し
                pos = ms.Read(bData, 0, 1) + pos;
                // The first byte examined is at the stream's current Position, after which Seek
                // moves the stream to pos. Callers therefore pass an nOffSet equal to that
                // Position; a fresh stream with nOffSet 0 meets this.
                ms.Seek(pos, System.IO.SeekOrigin.Begin);

                // 1バイトの取り出しに成功
                // 先頭の1文字が一致したら、残りの文字列と比較開始する。
                if (bData[0] == bCmp[0])
                {
                    // 残りの比較対象文字数分取り出し
                    int ret = ms.Read(bSearch1Byte, 0, (nCompLength) - 1);

                    // When fewer than nCompLength - 1 bytes remain after a candidate first byte,
                    // no full match can fit any later either, so -1 is returned at once.
                    if (ret < nCompLength - 1) { return -1; }// error

                    pos += ret;
                    ms.Seek(pos, System.IO.SeekOrigin.Begin);

                    // 残りの比較対象文字数分のデータと残りの比較文字列の完全比較
                    if (CompareArray(bSearch1Byte, bRemainData) == true)
                    {
                        // 文字列が完全一致したらその位置を設定
                        nStartPos = pos;
                        break;
                    }
                    else { pos -= nCompLength - 1; }
                    // After a failed comparison, pos is moved back to just after the candidate
                    // byte, so overlapping matches are still found. Searching "AAB" in "AAAB"
                    // fails at index 0, resumes at index 1 and returns 4.
                    ms.Seek(pos, System.IO.SeekOrigin.Begin);

                    // Stops once the scan has reached the end of the data.
                    if (pos >= ms.Length)
                        break;//error

                }
            } while (pos < ms.Length);

            // nStartPos stays -1 when the loop runs off the end without a full match.
            return nStartPos;
        }

        /// <summary>
        /// 検索文字列の位置を返します
        /// </summary>
        /// <param name="ms">検索対象MemoryStreamのインスタンス</param>
        /// <param name="bCmp">検索文字列</param>
        /// <param name="nCompLength">検索文字列の長さ</param>
        /// <param name="nOffSet">検索開始位置</param>
        /// <returns>
        /// 検索文字列が見つかった場合はその位置。
        /// 見つからなかった場合は-1。
        /// </returns>
        /// <remarks>
        /// 検索対象MemoryStreamのインスタンスをnOffSetで指定した位置から
        /// Byte配列bCmpの先頭1バイトの文字列を検索し
        /// 見つかった場合、それ以降の文字列と比較
        /// 検索文字列と全て文字列が一致したらその位置を返します。
        /// 見つからない場合、もしくは
        /// 最後までループした場合は-1を返します。
        /// </remarks>
        public int ReadMemoryStreamR8C(ref MemoryStream ms, Nullable<byte>[] bCmp, int nCompLength, Int32 nOffSet)
        {
            // Same scan as ReadMemoryStream, but the remaining pattern elements are byte?, and
            // null entries match any byte through the CompareArray(Byte[], byte?[]) overload.
            Int32 nStartPos = -1;
            Byte[] bData = new Byte[1];
            Byte[] bSearch1Byte = new Byte[nCompLength - 1];

            // 残りの比較文字列
            Nullable<Byte>[] bRemainData = new Nullable<byte>[nCompLength - 1];
            Int32 i;

            // 最初の1文字を除く残りの比較文字列をbRemainData[]へ
            for (i = 1; i < nCompLength; i++)
            {
                bRemainData[i - 1] = bCmp[i];
            }


            // 検索対象ファイルの検索開始位置をnOffsetに設定
            Int32 pos = nOffSet;


            do
            {
                // 検索対象1バイト取り出し
                pos = ms.Read(bData, 0, 1) + pos;
                ms.Seek(pos, System.IO.SeekOrigin.Begin);

                // 1バイトの取り出しに成功
                // 先頭の1文字が一致したら、残りの文字列と比較開始する。
                if (bData[0] == bCmp[0])
                {
                    // 残りの比較対象文字数分取り出し
                    int ret = ms.Read(bSearch1Byte, 0, (nCompLength) - 1);

                    if (ret < nCompLength - 1) { return -1; }// error

                    pos += ret;
                    ms.Seek(pos, System.IO.SeekOrigin.Begin);

                    // 残りの比較対象文字数分のデータと残りの比較文字列の完全比較
                    if (CompareArray(bSearch1Byte, bRemainData) == true)
                    {
                        // 文字列が完全一致したらその位置を設定
                        nStartPos = pos;
                        break;
                    }
                    else { pos -= nCompLength - 1; }
                    // Same backtracking and end-of-data checks as ReadMemoryStream; on a match,
                    // the return value is again the offset just past the last matched byte.
                    ms.Seek(pos, System.IO.SeekOrigin.Begin);

                    if (pos >= ms.Length)
                        break;//error

                }
            } while (pos < ms.Length);

            return nStartPos;
        }


        /// <summary>
        /// 配列の比較を行います
        /// </summary>
        /// <param name="bytSrc">比較対象byte配列</param>
        /// <param name="bytDest">比較対象byte配列</param>
        /// <returns>true:一致 false:不一致</returns>
        public bool CompareArray(Byte[] bytSrc, Byte[] bytDest)
        {
            // Null arrays and arrays of different lengths are never equal. Two empty arrays are
            // equal, which is what lets a one-byte pattern match in ReadMemoryStream.
            if (bytSrc == null || bytDest == null)
                return false;

            // 長さが違う場合は終了
            if (bytSrc.Length != bytDest.Length)
                return false;

            // 長さを取得
            int len = bytSrc.Length;

            bool bCmp = true;
            // Stops at the first differing byte; the arrays are equal only if every position
            // matches.
            for (int i = 0; i < len; i++)
            {
                if (bytSrc[i] != bytDest[i])
                {
                    bCmp = false;
                    break;
                }
            }
            return bCmp;
        }

        /// <summary>
        /// 配列の比較を行います
        /// </summary>
        /// <param name="bytSrc">比較対象byte配列</param>
        /// <param name="bytDest">比較対象byte配列</param>
        /// <returns>true:一致 false:不一致</returns>
        public bool CompareArray(Byte[] bytSrc, byte?[] bytDest)
        {
            if (bytSrc == null || bytDest == null)
                return false;

            // 長さが違う場合は終了
            if (bytSrc.Length != bytDest.Length)
                return false;

            // 長さを取得
            int len = bytSrc.Length;

            bool bCmp = true;
            for (int i = 0; i < len; i++)
            {
                // A null entry in bytDest is a wildcard and is skipped. So {0x41,0x42,0x43}
                // matches {0x41,null,0x43}, and an all-null bytDest matches any source of the same
                // length.
                if (bytDest[i] != null)
                {
                    if (bytSrc[i] != (byte)bytDest[i] || bytDest[i] == null)
                    {
                        bCmp = false;
                        break;
                    }
                }
            }
            return bCmp;
        }


        /// <summary>
        /// パッチファイルを読み込みます
        /// </summary>
        /// <param name="strFileName">パッチファイル名称</param>
        /// <param name="bData">パッチファイルバイナリ格納配列</param>
        /// <returns>true:正常終了 false:正常終了せず</returns>
        private bool ReadBinFile(string strFileName, ref Byte[] bData)
        {
            bool bRet = false;

            // Any exception while opening or reading, such as a missing file or denied access, is
            // swallowed and reported as false.
            try
            {
                // シーケンスファイル読み込み
                System.IO.FileStream oFs = new System.IO.FileStream(
                    strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // bData is replaced only after the file has opened, so when opening fails the
                // caller's array is left as it was. The buffer is sized to the whole file and
                // filled by a single Read call.
                bData = new Byte[oFs.Length];

                oFs.Read(bData, 0, bData.Length);


                oFs.Close();

                bRet = true;
            }
            catch (System.Exception)
            {
            }

            return bRet;
        }
        #endregion

        /// <summary>
        /// コンボボックスエンターボタンイベントメソッド
        /// Enterが押された際のコンボボックス値を変更前の値として格納します
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void cmbox_GatewayIpAddress_Enter(object sender, EventArgs e)
        {
            // コンポーネントのインスタンス化
            ComboBox cmbox = (ComboBox)sender;
            // 変更前コンボボックス値を格納
            cmbox.Tag = cmbox.Text;

            // Detaching the handler before setting Checked keeps checkBoxAll_CheckedChanged from
            // running for this programmatic change. It is reattached right after, so later user
            // clicks still reach it.
            checkBoxAll.CheckedChanged -= new EventHandler(checkBoxAll_CheckedChanged);
            checkBoxAll.Checked = true;
            checkBoxAll.CheckedChanged += new EventHandler(checkBoxAll_CheckedChanged);
        }

        /// <summary>
        /// コンボボックスリーブボタンイベントメソッド
        /// Leaveした際のコンボボックスの値を取得し、変更前の値かどうかを調べます
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void cmbox_GatewayIpAddress_Leave(object sender, EventArgs e)
        {
            // Pairs with the Enter handler: if the text typed into the box is not one of its
            // items, leaving the box restores the text saved in Tag on Enter.
            ComboBox cmbox = (ComboBox)sender;

            // もしコンボボックスの選択項目にテキストボックスの値が存在しないければ
            if (cmbox.Items.IndexOf(cmbox.Text) == -1)
            {
                // コンボボックスの値を変更前の値に戻す
                cmbox.Text = (string)cmbox.Tag;
            }
        }

        // コンストラクタ
        public frmFirmwareUpdate()
        {
            InitializeComponent();
            // The current IB_Type is appended in brackets to the window's title text.
            this.Text = this.Text + " [" + Program.App.share.IB_Type.ToString() + "]";
            Init_node_lbl_flag();
        }

        /// <summary>
        /// 起動イベントメソッド
        /// コンボボックスにパソコンに搭載されているIPv4のIPアドレスをセットします
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void frmFirmwareUpdate_Load(object sender, EventArgs e)
        {
            // Only this host's IPv4 addresses are offered, because discovery binds a UdpClient to
            // the chosen address and broadcasts from it.
            IPAddress[] ipArr = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress ip in ipArr)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    this.cmbox_GatewayIpAddress.Items.Add(ip.ToString());
                }
            }

            // 起動時に接続順を1にしたいのでここに記述

            int i;
            // The address remembered in frmMain.PC_Address_String is preselected when this host
            // still has it, and the return skips the fallback to the first entry. With no IPv4
            // addresses nothing is selected, and the empty text is then rejected by Discovery.
            if (this.cmbox_GatewayIpAddress.Items.Contains(frmMain.PC_Address_String))
            {
                i = this.cmbox_GatewayIpAddress.Items.IndexOf(frmMain.PC_Address_String);
                this.cmbox_GatewayIpAddress.SelectedIndex = i;

                return;
            }

            if (cmbox_GatewayIpAddress.Items.Count > 0)
            {
                this.cmbox_GatewayIpAddress.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 発見ボタンイベントメソッド
        /// 発見ボタンが押下されたらPCからUdpでブロードキャストを発信してIBを探します
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void btn_Discovery_Click(object sender, EventArgs e)
        {
            // フォームを無効にして操作されないようにする。
            this.Enabled = false;

            // 発見ボタンを無効化
            this.btn_Discovery.Click -= new EventHandler(btn_Discovery_Click);
            // The handler is detached as well as the button being disabled, so a click queued
            // while Application.DoEvents runs below cannot re-enter this method; both exit paths
            // restore them.
            this.btn_Discovery.Enabled = false;

            // コンボボックス内にアドレスがはいっていない場合ストップ
            if (cmbox_GatewayIpAddress.Text == "")
            {
                // An empty address aborts before any listener starts, and the form, button and
                // handler are put back as they were.
                MessageBox.Show(Properties.Resources.frmFirmwareUpdate_413);
                this.DialogResult = DialogResult.None;
                this.Enabled = true;
                this.btn_Discovery.Enabled = true;
                this.btn_Discovery.Click += new EventHandler(btn_Discovery_Click);
                return;
            }

            // コンボボックスを無効化
            this.comboBox_iplist.Enabled = false;

            // プログレスを0にする。
            this.progressBar1.Value = 0;

            // スレッドが起動されていなければ、スレッド起動
            if (udpconnect == false)
            {

                #region スレッド起動

                // スレッド起動
                // スレッド起動後はIPアドレスのリストが変更できないように無効化する。
                threadMethodDelegate = new ThreadMethodDelegate(UdpConnect);
                // BeginInvoke on the delegate runs UdpConnect on a thread-pool thread, so this
                // handler returns while the listener binds and loops. The form stays disabled
                // until the listener re-enables it at the end of the round, or after a bind
                // failure.
                threadMethodDelegate.BeginInvoke(CUdpComm.Port, null, null);
                // The address box is locked because the listener stays bound to the address it
                // read at startup; UdpConnect re-enables the box if the bind fails.
                this.cmbox_GatewayIpAddress.Enabled = false;

                #endregion

                // コンボボックスから選択してすぐに発見ボタンを押した際に、コンボボックスのインデックスが変わらない問題修正
                this.comboBox_iplist.Items.Clear();
                this.comboBox_iplist.Text = "";
                this.comboBox_iplist.Tag = "";

                // All discovery state is reset only when a new listener is started. A click while
                // one is already running just schedules another probe round that adds to the
                // existing lists.
                this.NetworkList_Clear();
                CNetworkState.node_list = new SortedList<string, List<int>>();

                discovery_result.Clear();
                eb1_list.Clear();
                e07_list.Clear();
                e09_list.Clear();
                ibp02_list.Clear();

                ibp02FT_list.Clear();
                ibe05_list.Clear();
                ibe06_list.Clear();
                ibe06FT_list.Clear();
                ibeIO_list.Clear();
                ib3axis_list.Clear();
                ibL_list.Clear();
                ibwP20_list.Clear();

                ibp03_list.Clear();
                AllNodeList.Clear();
                AllControlNodeList.Clear();
            }

            // ブロードキャストパケットの送信を開始する。
            send_counter = 3;
            // send_counter, just set to 3, is read and decremented by the listener thread, which
            // sends three probes about one second apart. This line also records the address the
            // round was started from.
            gatewayIPAddress_old = cmbox_GatewayIpAddress.Text;

            // Pending messages are processed before the button and its handler are restored, so a
            // click queued meanwhile is not handled as a second Discovery.
            Application.DoEvents();
            this.btn_Discovery.Enabled = true;
            this.btn_Discovery.Click += new EventHandler(btn_Discovery_Click);

            // The chosen address is handed to frmMain.Default_PC_Address.
            frmMain.Default_PC_Address = cmbox_GatewayIpAddress.Text;
        }

        /// <summary>
        /// UDP受信スレッドメソッド
        /// UDPメッセージの受信を待ち受けます。
        /// 受信した場合はUDPメッセージのパースを行います。
        /// 
        /// またボタンから要求された場合はブロードキャストパケットを送信します。
        /// </summary>
        /// <param name="port">待ち受けポート番号</param>
        public void UdpConnect(int port)
        {
            // 自PCのポートおよびIPアドレスを取得
            String pc_ip = "";
            // Controls belong to the UI thread, so the address is read through a synchronous
            // Invoke; this thread blocks until the UI thread has run the lambda.
            this.Invoke(new Action(() =>
            {
                pc_ip = cmbox_GatewayIpAddress.Text;
            }));


            UdpClient ex_udp;
            try
            {
                // Binding to the chosen local address and the discovery port makes this socket
                // receive replies on that interface only. A bind failure, such as the port already
                // being in use, goes to the catch below.
                ex_udp = new UdpClient(new IPEndPoint(IPAddress.Parse(pc_ip), port));
            }
            catch (Exception ex)
            {
                // BeginInvoke posts the recovery to the UI thread without waiting: it re-enables
                // the form and both combo boxes and shows the exception message.
                this.BeginInvoke(new Action(() =>
                {
                    this.Enabled = true;
                    this.cmbox_GatewayIpAddress.Enabled = true;
                    this.comboBox_iplist.Enabled = true;
                    MessageBox.Show(ex.Message);
                }));
                return;
            }
            // ip doubles as the ref argument to Receive, which overwrites it with each sender's
            // endpoint; probes are sent to a separate endpoint built from
            // CUdpComm.Broadcast_Address.
            IPEndPoint ip = new IPEndPoint(IPAddress.Broadcast, port);

            // Set only after the bind succeeds; if the bind fails, the method returns before
            // this and a later click starts a new thread.
            udpconnect = true;

            byte[] bytes = new byte[1024];

            // Built once on the first finished round and reused for every later round.
            Action MethodInvoker = null;
            try
            {
                // The loop polls Available instead of blocking in Receive, so it can also send
                // probes and notice udpconnect being cleared; it does not sleep between passes.
                while (true)
                {
                    #region スレッドを終了する必要が生じた場合の処理

                    // フォーム側でudpconnect=falseにされたら終了
                    if (udpconnect == false)
                    {
                        // Leaving the loop runs the finally block, which stops timer_discovery and
                        // closes the socket.
                        break;
                    }

                    #endregion

                    #region スレッドを終了したくないときの処理

                    // 受信を待ち受けて受信
                    // Udpの発見用パケット解析
                    if (ex_udp.Available > 0)
                    {
                        // Receive returns one whole datagram and sets ip to its sender; that
                        // sender's address is what udp_OnRcv receives.
                        bytes = ex_udp.Receive(ref ip);

                        string a = ip.Address.ToString();
                        // Only datagrams of at least 80 bytes reach udp_OnRcv as Discovery_3
                        // replies. Shorter ones, such as a four-byte probe arriving on this
                        // socket, are dropped.
                        if(bytes.Length>=80) udp_OnRcv(ip.Address, bytes, CUdpComm.Enum_UdpType.Discovery_3);
                    }



                    // 発見パケット送信要求がある場合
                    if (send_counter > 0)
                    {
                        // タイマが動いていないまたは
                        // タイマが動いているが、前回のブロードキャスト送信から1秒経過
                        if (sw.IsRunning == false
                            || (sw.IsRunning == true && sw.ElapsedMilliseconds > 1000))
                        {
                            // 発見パケットをブロードキャスト送信
                            Byte[] sendBytes = { 0xff, 0xff, 0xff, 0xff };
                            // Timing example: with send_counter at 3 and the stopwatch idle,
                            // probes go out at about 0 s, 1 s and 2 s. Each probe restarts the
                            // stopwatch, so the end-of-round check below fires about 3 s after the
                            // third probe.
                            int iSd = ex_udp.Send(sendBytes, 4, new IPEndPoint(CUdpComm.Broadcast_Address, CUdpComm.Port));

                            // 送信回数を1デクリメント
                            send_counter--;

                            // ストップウォッチを一度リセットしてからスタート
                            sw.Reset();
                            sw.Start();

                            // Goes straight back to the top, so the stop flag and any pending
                            // datagram are handled before anything else.
                            continue;
                        }
                    }

                    // 発見用パケット送信が終了し
                    // ストップウォッチが動いていて
                    // そのストップウォッチが3秒経過した場合は
                    // コンボボックス表示を行う。
                    if (send_counter == 0 && sw.IsRunning
                        && sw.ElapsedMilliseconds > 3000 && send_counter == 0)
                    {
                        // Stopping the stopwatch makes this condition false on later passes, so
                        // the UI update is posted once per round rather than on every pass of the
                        // loop.
                        sw.Stop();
                        if (MethodInvoker == null)
                        {
                            MethodInvoker = () =>
                            {
                                this.Enabled = true;
                                ComboBox_Item_Update();
                                timer_discovery.Start();
                            };
                        }

                        // BeginInvoke posts without waiting, so the listener keeps receiving late
                        // replies while the UI thread re-enables the form, refreshes the device
                        // list and starts timer_discovery.
                        BeginInvoke(MethodInvoker);
                    }

                    // コンボボックスへの表示を行わないときは再度受信待ち
                    #endregion
                }
            }
            catch
            {
                // Any exception in the loop, including one thrown by udp_OnRcv, ends the listener
                // and clears udpconnect. The next Discovery click then starts a new thread and
                // resets the lists.
                udpconnect = false;
            }
            finally
            {
                timer_discovery.Stop();
                // Closing releases the bound port, so a later listener can bind the same address
                // and port again.
                ex_udp.Close();
            }
        }

    }
}
