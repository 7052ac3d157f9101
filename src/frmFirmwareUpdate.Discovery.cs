/*
 * Discovers controller nodes from UDP replies, records their firmware versions, and drives the
 * node-selection and firmware-file parts of the update form. udp_OnRcv classifies each reply into
 * per-model lists and the keyed maps AllNodeList and AllControlNodeList. It stores the reply's
 * versions through firmware_hold and groups nodes by network in CNetworkState.node_list.
 * ComboBox_Item_Update and comboBox_iplist_SelectedIndexChanged turn that grouping into the
 * network combo box and colored node labels in groupBox2. The file-button handlers read a firmware
 * image, extract its versions and a product tag, and discovery_result_update then recolors the
 * labels so that only nodes fitting the tag are blue with Tag true; firmware_update_chk later
 * compares a node's fresh reply with the stored versions and the image versions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using LDProgrammer.Properties;

namespace LDProgrammer
{
    public partial class frmFirmwareUpdate : Form
    {
        /// <summary>
        /// Handles one discovery reply. Replies of 56 bytes or fewer are dropped because byte 56
        /// and the version bytes 53–56 are read without further length checks. An address enters
        /// discovery_result only after it passes the series filter, so later replies from an
        /// accepted address are ignored. A reply rejected by the filter leaves its address free to
        /// be evaluated again.
        /// </summary>
        private void udp_OnRcv(IPAddress ipAddress, byte[] bData, CUdpComm.Enum_UdpType enumUdpType)
        {
            if (bData == null || bData.Length <= 56)
            {
                // Returning here does not record the address, so a longer reply from the same
                // address is still handled later.
                return;
            }

            if (discovery_result.Contains(ipAddress) == false)
            {
                IB_Series recv_data_serial;

                // IDに応じたシリアルかを判定
                if (bData[0] == 0x01)
                {
                    // Byte 0 picks the series: 0x01 and 0x02 both mean IB_P, and every other value
                    // falls to IB_E, so an unknown ID is treated as IB_E rather than rejected.
                    recv_data_serial = IB_Series.IB_P;
                }
                else if (bData[0] == 0x02)
                {
                    recv_data_serial = IB_Series.IB_P;

                    // 2020.09.23 SP:3.3 カスケード対応
                    if (bData.Length > 73 && bData[73] == 0x14) // IBP_03カスケード
                    {
                        // The length guard keeps the read of byte 73 inside the buffer. This check
                        // runs before the series filter below, so the address is added to
                        // ibp03_list even when the selected type then rejects the reply.
                        ibp03_list.Add(ipAddress.ToString());
                    }
                }
                else
                {
                    recv_data_serial = IB_Series.IB_E;
                }

                // ラジオボタンの選択されているタイプと一致するか確認
                if (recv_data_serial != Program.App.share.IB_Type)
                {
                    return;
                }

                // Added only after the series check, so discovery_result holds only addresses of
                // the selected series.
                discovery_result.Add(ipAddress);

                // Detailed classification needs byte 56 to be zero and the reply to be exactly 100
                // bytes, since bytes up to 81 are read. A zero byte 56 with any other length adds
                // the address to no model list or node map. A byte 56 with bit 7 set puts it in
                // eb1_list instead. Other nonzero values put it nowhere. In every case its
                // versions and network are still recorded further down.
                if (bData[56] == 0x00)
                {
                    if (bData.Length == 100)
                    {
                        if (recv_data_serial == IB_Series.IB_E)
                        {

                            // The tests run in order and the first match wins, so an address lands
                            // in at most one model list. Byte 81 is tested before byte 77: a reply
                            // with byte 81 = 0x84 and byte 77 = 0x85 goes to eb1_list, not
                            // e07_list. A reply matching none of the tests gets no model list but
                            // still enters AllNodeList.
                            if (bData[81] == 0x84) // EB1
                            {
                                eb1_list.Add(ipAddress.ToString());
                            }

                            else if (bData[77] == 0x85) // IBE07
                            {
                                e07_list.Add(ipAddress.ToString());
                            }
                            else if (bData[77] == 0x87) // IBE09
                            {
                                e09_list.Add(ipAddress.ToString());
                            }
                            else if (bData[77] == 0x80 ||
                                     bData[77] == 0x9C) // IBE05のためのリスト
                            {
                                ibe05_list.Add(ipAddress.ToString());
                            }
                            else if (bData[77] == 0x81 ||
                                     bData[77] == 0x9D) // IBE06のためのリスト
                            {
                                ibe06_list.Add(ipAddress.ToString());
                            }
                            else if (bData[77] == 0x8B)
                            {
                                // A byte 77 of 0x8B goes to ibe06FT_list here; in the IB_P branch
                                // the same value goes to ibp02FT_list.
                                ibe06FT_list.Add(ipAddress.ToString());
                            }
                            else if (bData[81] == 0x00 && bData[73] == 0x15)
                            {
                                // This case needs both byte 81 zero and byte 73 equal to 0x15.
                                ibeIO_list.Add(ipAddress.ToString());
                            } 
                            else if (bData[81] == 0x92) // IB3軸ということで
                            {
                                ib3axis_list.Add(ipAddress.ToString());
                            }
                            else if (bData[81] == 0x87)
                            {
                                ibL_list.Add(ipAddress.ToString());
                            }

                            // ■8Cの更新用に全機器のリストも同時作成する
                            if (AllNodeList.ContainsKey(bData[81]) == false)
                            {
                                // The list is created the first time a byte-81 value appears, so
                                // the indexer below never misses. Keys are byte 81, which is also
                                // the top byte of the four-byte EB1 value firmware_hold builds
                                // from bytes 78–81. discovery_result_update looks up the top byte
                                // of each R8C image version here.
                                AllNodeList.Add(bData[81], new List<string>());
                            }

                            // リストに格納
                            AllNodeList[bData[81]].Add(ipAddress.ToString());
                        }
                        else if (recv_data_serial == IB_Series.IB_P)
                        {
                            // For IB_P the byte 81 test comes first, so a reply with byte 81 =
                            // 0x81 goes to ibp02_list whatever byte 77 holds.
                            if (bData[81] == 0x81) // IBP2のためのリスト
                            {
                                ibp02_list.Add(ipAddress.ToString());
                            }
                            else if (bData[77] == 0x8B) // IBP2FTのためのリスト
                            {
                                ibp02FT_list.Add(ipAddress.ToString());
                            }
                            else if (bData[77] == 0x90)
                            {
                                ibwP20_list.Add(ipAddress.ToString());
                            }

                            // ■8Cの更新用に全機器のリストも同時作成する
                            if (AllNodeList.ContainsKey(bData[81]) == false)
                            {
                                // Same bookkeeping as the IB_E branch, so both series share one
                                // AllNodeList keyed by byte 81.
                                AllNodeList.Add(bData[81], new List<string>());
                            }

                            // リストに格納
                            AllNodeList[bData[81]].Add(ipAddress.ToString());
                        }

                        // ■NxPの更新用に制御部のノードリストも同時作成する
                        if (AllControlNodeList.ContainsKey(bData[73]) == false)
                        {
                            // AllControlNodeList is keyed by byte 73, the top byte of the
                            // four-byte control version built from bytes 70–73. It is filled for
                            // both series, and discovery_result_update matches it against the top
                            // byte of binary_firmver_seigyo when the NXP option is checked.
                            AllControlNodeList.Add(bData[73], new List<string>());
                        }

                        // リストに格納
                        AllControlNodeList[bData[73]].Add(ipAddress.ToString());
                    }
                }
                else if ((bData[56] & 0x80) == 0x80)
                {
                    // EB以外のスレーブは実機なし。EBのみ機器混在を考慮しておく。
                    // EB系機器一覧
                    eb1_list.Add(ipAddress.ToString());
                }

                // バージョン保持
                firmware_hold(ipAddress.ToString(), bData);
                
                // IPアドレスを分割
                string[] ip_arry = ipAddress.ToString().Split('.');

                // Nodes are grouped by the first three parts of the address plus ".xx": for
                // A.B.C.D the key is "A.B.C.xx" and D is the node number. The combo box shows
                // these keys, and discovery_result_update rebuilds the full address by trimming
                // the x characters and appending a label's number. By this point firmware_hold has
                // stored versions for every accepted address, whichever branch classified it.
                string network = ip_arry[0] + "." + ip_arry[1] + "." + ip_arry[2] + ".xx";

                if (CNetworkState.node_list.ContainsKey(network) == false)
                {
                    // Each network key gets its node list on first sight.
                    CNetworkState.node_list.Add(network, new List<int>());
                }

                // The last part is parsed back to an int so it can be compared with the integer
                // label texts in groupBox2.
                Int32 node = Convert.ToInt32(ip_arry[3]);

                // A node already listed for its network is not added twice.
                if (CNetworkState.node_list[network].Contains(node) == false)
                {
                    CNetworkState.node_list[network].Add(node);
                }
            }            
        }

        /// <summary>
        /// Firmware管理用
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="bData"></param>
        void firmware_hold(string ip, byte[] bData)
        {
            // Reads three versions from the reply and stores them in old_firmware_ver[ip] in the
            // order control, R8C, EB1. firmware_update_chk relies on that index order. Bytes 53–56
            // are read without a length check, so callers must pass more than 56 bytes, which
            // udp_OnRcv ensures.
            int Seigyo = 0;
            int R8C = 0;
            int eb1 = 0;

            // 制御FNo
            if (bData[53] == 0x00 && bData[54] == 0x00)// もともと0x012Fだった部分
            {
                // When bytes 53 and 54 are both zero, the control version comes from bytes 70–73
                // instead. A reply of 73 bytes or fewer cannot hold them and gives 0.
                if (bData.Length <= 73)
                {
                    Seigyo = 0;
                }
                else if (bData[71] == 0x00)
                {
                    // A zero byte 71 selects the short little-endian form from bytes 72–73; for
                    // example, 0x05 and 0x14 give 0x1405.
                    Seigyo = bData[72] | (bData[73] << 8);
                }
                else
                {
                    // Otherwise all four bytes form a little-endian int: 0x01, 0x02, 0x03, 0x04 at
                    // bytes 70–73 give 0x04030201. A byte 73 of 0x80 or above makes the result
                    // negative.
                    Seigyo = bData[70] | (bData[71] << 8) | (bData[72] << 16) | (bData[73] << 24);
                }
            }
            else
            {
                // Nonzero bytes 53–54 form the version directly; for example, 0x2F and 0x01 give
                // 0x012F.
                Seigyo = bData[53] | (bData[54] << 8);
            }

            // R8C
            if (bData[55] == 0)
            {
                // A zero byte 55 means the R8C version is in bytes 74–77. These are read only when
                // the reply is exactly 100 bytes; any other length gives 0.
                if (bData.Length == 100)
                {
                    if (bData[75] == 0x00)
                    {
                        // Same short-or-long choice as the control version, here keyed on byte 75.
                        R8C = bData[76] | (bData[77] << 8);
                    }
                    else
                    {
                        R8C = bData[74] | (bData[75] << 8) | (bData[76] << 16) | (bData[77] << 24);
                    }
                }
                else
                {
                    R8C = 0;
                }
            }
            else
            {
                // A nonzero byte 55 is itself the version. With bit 7 clear it is cut to its low
                // five bits, so 0x2A becomes 0x0A, while 0x85 is kept whole. The masked value is
                // written back into bData, so the caller's buffer changes.
                if ((bData[55] & 0x80) == 0x00)
                {
                    bData[55] = (byte)(bData[55] & 0x1F);
                }

                R8C = bData[55];
            }

            // EB1
            if (bData[56] == 0x00)
            {
                // EB1 follows the same scheme, using byte 56 and bytes 78–81, with byte 79
                // choosing the short form.
                if (bData.Length == 100)
                {
                    if (bData[79] == 0x00)
                    {
                        eb1 = bData[80] | (bData[81] << 8);
                    }
                    else
                    {
                        eb1 = bData[78] | (bData[79] << 8) | (bData[80] << 16) | (bData[81] << 24);
                    }
                }
                else
                {
                    eb1 = 0;
                }
            }
            else
            {
                if ((bData[56] & 0x80) == 0x00)
                {
                    // The masked byte is stored back into bData[56]. udp_OnRcv has already read
                    // byte 56 to classify the node, so its choice saw the unmasked value.
                    bData[56] = (byte)(bData[56] & 0x1F);
                }

                eb1 = bData[56];
            }

            // 上書き
            if (old_firmware_ver.ContainsKey(ip))
            {
                // An existing entry is replaced by a new array, so each address keeps only its
                // latest versions.
                old_firmware_ver[ip] = new int[] { Seigyo, R8C, eb1 };
            }
            else
            {
                old_firmware_ver.Add(ip, new int[] { Seigyo, R8C, eb1 });
            }
        }

        /// <summary>
        /// Decides whether a node's new reply matches the loaded image, according to Mode. Mode
        /// 0x01 checks the control version, 0x02 the R8C version and 0x03 the EB1 version; any
        /// other Mode returns false. The address must already have an old_firmware_ver entry from
        /// firmware_hold, since it is indexed without a check. The method also writes the new
        /// versions into that entry and may change bytes 55, 56, 77 and 81 of bData.
        /// </summary>
        private bool firmware_update_chk(string ip, byte[] bData)
        {
            // 更新するかどうかの判定用
            bool is_update = false;

            // Same minimum length as udp_OnRcv, because bytes 53–56 are read below.
            if (bData == null || bData.Length <= 56)
            {
                return is_update;
            }

            if (Mode == 0x01)
            {
                Int32 before_ver = old_firmware_ver[ip][0];

                // NXP
                Int32 after_ver;
                // Unlike firmware_hold, zero bytes 53–54 always take the four-byte form from bytes
                // 70–73, with no short form when byte 71 is zero. A reply of 73 bytes or fewer
                // gives 0.
                if (bData[53] == 0x00 && bData[54] == 0x00)// もともと0x012Fだった部分
                {
                    if (bData.Length > 73)
                    {
                        after_ver = bData[70] | (bData[71] << 8) | (bData[72] << 16) | (bData[73] << 24);
                    }
                    else
                    {
                        after_ver = 0;
                    }
                }
                else
                {
                    after_ver = bData[53] | (bData[54] << 8);
                }

                // 制御部NxPのバージョンにバイナリが対応している場合のみ
                if (binary_firmver_seigyo != 0)
                {
                    // A binary_firmver_seigyo of 0 skips the comparison, so any reply counts as a
                    // match; otherwise the reply must equal it exactly.
                    if (after_ver == binary_firmver_seigyo)
                    {
                        is_update        = true;
                        // The stored control version is updated only on a match, so a non-matching
                        // reply leaves the old value for the next comparison.
                        old_firmware_ver[ip][0] = after_ver;
                    }
                }
                else
                {
                    is_update            = true;
                    old_firmware_ver[ip][0] = after_ver;
                }
            }
            else if (Mode == 0x02 || Mode == 0x03)
            {
                // Both stored values are read before this branch overwrites them; before_ver_eb1
                // drives the Mode 0x02 rule.
                Int32 before_ver_r8c = old_firmware_ver[ip][1];
                int before_ver_eb1 = old_firmware_ver[ip][2];

                // R8C
                int after_ver_r8c;
                int after_ver_eb1;

                // Same source bytes as in firmware_hold, but a zero byte 55 always takes the
                // four-byte form from bytes 74–77.
                if (bData[55] == 0x00)
                {
                    if (bData.Length == 100)
                    {
                        // RC9404最終verでタイプ10→8変更
                        if (bData[77] == 0x81)
                        {
                            // A top byte of 0x81 is rewritten to 0x80 before composing, so bytes
                            // 74–77 = 0x03, 0x02, 0x01, 0x81 give 0x80010203. The change is
                            // written into bData.
                            bData[77] = 0x80;
                        }

                        after_ver_r8c = bData[74] | (bData[75] << 8) | (bData[76] << 16) | (bData[77] << 24);
                    }
                    else
                    {
                        after_ver_r8c = 0;
                    }
                }
                else
                {
                    if ((bData[55] & 0x80) == 0x00)
                    {
                        // Same five-bit masking as firmware_hold, also written back into the
                        // buffer.
                        bData[55] = (byte)(bData[55] & 0x1F);
                    }

                    after_ver_r8c = bData[55];
                }

                // EB1
                if (bData[56] == 0x00)
                {
                    if (bData.Length == 100)
                    {
                        // RC9404最終verでタイプ10→8変更
                        if (bData[81] == 0x81)
                        {
                            // The same 0x81-to-0x80 rewrite is applied to byte 81 before the EB1
                            // value is built.
                            bData[81] = 0x80;
                        }

                        after_ver_eb1 = bData[78] | (bData[79] << 8) | (bData[80] << 16) | (bData[81] << 24);
                    }
                    else
                    {
                        after_ver_eb1 = 0;
                    }
                }
                else
                {
                    if ((bData[56] & 0x80) == 0x00)
                    {
                        bData[56] = (byte)(bData[56] & 0x1F);
                    }

                    after_ver_eb1 = bData[56];
                }

                // R8Cのバージョンにバイナリが対応している場合のみ
                if (binary_firmver_R8C.Any())
                {
                    // With image versions present, Mode 0x02 chooses its rule from the stored EB1
                    // value. A value of 0 or a top byte of 0x84 means only the R8C reply version
                    // must be in binary_firmver_R8C; any other value requires both the R8C and EB1
                    // reply versions to be in it. For a stored 0x84000102, (0x84000102 >> 24) &
                    // 0xFF is 0x84, so only R8C is checked.
                    if (Mode == 0x02)
                    {
                        // 未初期化
                        if (before_ver_eb1 == 0)
                        {
                            if (this.binary_firmver_R8C.Contains(after_ver_r8c))
                            {
                                is_update = true;
                            }
                        }
                        else
                        {
                            if ((before_ver_eb1 >> 24 & 0xFF) == 0x84)  // (before_ver_eb1 >> 24 & 0xFF) --> IB_Type
                            {
                                if (this.binary_firmver_R8C.Contains(after_ver_r8c))
                                {
                                    is_update = true;
                                }
                            }
                            else
                            {
                                // The single & evaluates both Contains calls but gives the same
                                // result as && here.
                                if (this.binary_firmver_R8C.Contains(after_ver_r8c) & this.binary_firmver_R8C.Contains(after_ver_eb1))
                                {
                                    is_update = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Mode 0x03 compares the EB1 reply version with the single
                        // binary_firmver_EB1 value, and is reached only when binary_firmver_R8C is
                        // non-empty.
                        if (after_ver_eb1 == this.binary_firmver_EB1)
                        {
                            is_update = true;
                        }
                    }
                }
                else
                {
                    // An empty binary_firmver_R8C counts as a match in both Mode 0x02 and Mode
                    // 0x03.
                    is_update = true;
                }

                // バージョン保持
                old_firmware_ver[ip][1] = after_ver_r8c;
                // Both R8C and EB1 versions are stored whatever the outcome, unlike the control
                // version in Mode 0x01.
                old_firmware_ver[ip][2] = after_ver_eb1;
            }

            return is_update;
        }

        /// <summary>
        /// Adds each network key from CNetworkState.node_list that the combo box lacks, so repeated
        /// calls add no duplicates and never remove entries. If any entry exists, it runs the
        /// selection handler directly with null arguments to recolor the labels for the current
        /// text, then enables the box.
        /// </summary>
        private void ComboBox_Item_Update()
        {
            // コンボボックスの選択
            if (CNetworkState.node_list.Any())
            {
                foreach (var node in CNetworkState.node_list)
                {
                    var network = node.Key;

                    if (comboBox_iplist.Items.Contains(network) == false)
                    {
                        comboBox_iplist.Items.Add(network);
                    }
                }
            }

            // 選択可能なのでコンボボックス選択イベント
            if (comboBox_iplist.Items.Count > 0)
            {
                comboBox_iplist_SelectedIndexChanged(null, null);
                comboBox_iplist.Enabled = true;
            }
            else
            {
                comboBox_iplist.Enabled = false;
            }

            // 機器一覧に関するところ
            groupBox2.Enabled = true;
        }

        /// <summary>
        /// Colors the node labels in groupBox2 for the network named in the combo text. A label
        /// counts as a node only when its text parses to a nonzero int; text that fails to parse
        /// leaves 0, and the label is left alone. Listed nodes turn CornflowerBlue when checkBoxAll
        /// is checked and White otherwise; unlisted ones turn DarkGray.
        /// </summary>
        private void comboBox_iplist_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アイテムが選択されているか確認
            if (comboBox_iplist.Text != "")
            {
                // A network text not found in node_list changes neither labels nor buttons.
                var network = comboBox_iplist.Text;

                if (CNetworkState.node_list.ContainsKey(network))
                {
                    // ［ノード選択エリア］
                    var node_list = CNetworkState.node_list[network].ToArray();

                    // Only the direct child controls of groupBox2 are examined.
                    foreach (Control c in groupBox2.Controls)
                    {
                        if (c is Label)
                        {
                            Label myLabel = (Label)c;

                            Int32 value= 0;
                            try
                            {
                                value = Convert.ToInt32(myLabel.Text);
                            }catch
                            {

                            }

                            if (value != 0)
                            {
                                if (node_list.Contains(value) == true)
                                {
                                    if (checkBoxAll.Checked)
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.White;
                                    }
                                }
                                else
                                {
                                    myLabel.BackColor = Color.DarkGray;
                                }
                            }
                        }
                    }

                    // ［ファームウェア更新エリア］
                    //リストのタイプに応じて色を更新
                    if (rbtn_nxp.Checked)
                    {
                        // Re-running the handler of the checked option lets type-specific coloring
                        // apply on top of the plain presence colors set above. All three options
                        // are tested independently.
                        rbtn_firmuptype_CheckedChanged(rbtn_nxp, null);
                    }

                    if (rbtn_r8c.Checked)
                    {
                        rbtn_firmuptype_CheckedChanged(rbtn_r8c, null);
                    }

                    if (rbtn_eb1.Checked)
                    {
                        rbtn_firmuptype_CheckedChanged(rbtn_eb1, null);
                    }

                    rbtn_nxp.Enabled = true;
                    rbtn_r8c.Enabled = true;

                    // IB_P20はEBが入らない
                    if (Program.App.share.IB_Type == IB_Series.IB_E)
                    {
                        // The EB1 option is enabled only for IB_E; for IB_P it keeps whatever
                        // state it already had.
                        rbtn_eb1.Enabled = true;
                    }

                    // 色の説明
                    label_color1.BackColor = Color.CornflowerBlue;
                    // Each legend row pairs one of the three label colors with its resource text.
                    label_color1_comment.Text = Resources.frmFirmwareUpdate_786;
                    label_color2.BackColor = Color.White;
                    label_color2_comment.Text = Resources.frmFirmwareUpdate_789;
                    label_color3.BackColor = Color.DarkGray;
                    label_color3_comment.Text = Resources.frmFirmwareUpdate_792;
                }
            }
            else
            {
                // With no network text, the form falls back to the NXP option and disables
                // groupBox3 and all three options.
                rbtn_nxp.Checked = true;
                groupBox3.Enabled = false;
                rbtn_nxp.Enabled = false;
                rbtn_r8c.Enabled = false;
                rbtn_eb1.Enabled = false;
            }
            
        }

        /// <summary>
        /// 制御NxPのファイル選択ボタン
        /// </summary>
        private void button_nxp_file_Click(object sender, EventArgs e)
        {
            // Loads a control firmware image and picks a product tag for it. The sender is cast to
            // Button without a check, so this handler must be attached to a button.
            // SearchStringFromBinaryVer writes binary_firmver_seigyo before the image is
            // validated, so a rejected image can still replace the previous version.
            Button ownerButton = (Button)sender;
            var result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                Byte[] bBin = null;
                // The path is trimmed before reading; a failed read ends the handler with no
                // message.
                bool ret = ReadBinFile(openFileDialog1.FileName.Trim(), ref bBin);

                if (ret)
                {
                    // 種別とファームを抽出
                    SearchStringFromBinaryVer(bBin, "VER_", ref binary_firmver_seigyo);

                    var is_success = false;

                    if (Program.App.share.IB_Type == IB_Series.IB_P)
                    {
                        if (!is_success)
                        {
                            // For IB_P no product string is searched; any positive version gives
                            // the tag "ALL".
                            if (binary_firmver_seigyo > 0)
                            {
                                ownerButton.Tag = "ALL";

                                is_success = true;
                            }
                        }
                    }
                    else
                    {
                        // バイナリのなかに製品種別の文字列があれば、そのタイプを選択
                        is_success = SearchStringFromBinary(bBin, "IDK_IB-E05");
                        // For IB_E the product strings are tried in a fixed order, and the first
                        // one found sets the Tag. An image containing several of them gets the
                        // earliest in this sequence.
                        if (is_success)
                        {
                            ownerButton.Tag = "IB-E05";
                        }

                        if (!is_success)
                        {
                            is_success = SearchStringFromBinary(bBin, "IDK_IB-E07");
                            if (is_success)
                            {
                                ownerButton.Tag = "IB-E07";
                            }
                        }

                        if (!is_success)
                        {
                            is_success = SearchStringFromBinary(bBin, "IDK_IB-E09");
                            if (is_success)
                            {
                                ownerButton.Tag = "IB-E09";
                            }
                        }

                        if (!is_success)
                        {
                            is_success = SearchStringFromBinary(bBin, "IDK_IB-IO1");
                            if (is_success)
                            {
                                ownerButton.Tag = "IB-IO1";
                            }
                        }

                        if (!is_success)
                        {
                            is_success = SearchStringFromBinary(bBin, "IDK_IBL-E30M");
                            if (is_success)
                            {
                                ownerButton.Tag = "IBL-E30M";
                            }
                        }

                        if (!is_success)
                        {
                            is_success = SearchStringFromBinary(bBin, "LS24_02");
                            if (is_success)
                            {
                                ownerButton.Tag = "LS24_02";
                            }
                        }

                        // When no product string is found, a positive version still admits the
                        // image as "ALL"; a version of zero or below rejects it.
                        if (!is_success)
                        {
                            // バージョンがあれば通す
                            if (binary_firmver_seigyo > 0)
                            {
                                ownerButton.Tag = "ALL";

                                is_success = true;
                            }
                        }
                    }

                    if (is_success)
                    {
                        // On success the path is shown, the update button is enabled, and the
                        // labels are recolored through discovery_result_update using the Tag
                        // chosen above.
                        textBox_nxp.Text = openFileDialog1.FileName;
                        button_nxp_uppdate.Enabled = true;

                        discovery_result_update(ownerButton.Tag);
                    }
                    else
                    {
                        // Otherwise a resource message is shown, and the text box and update
                        // button keep their previous state.
                        MessageBox.Show(Resources.frmFirmwareUpdate_883);
                    }
                }
            }
        }

        /// <summary>
        /// UDPの受信した結果壱覧を更新
        /// </summary>
        private void discovery_result_update(object _mode, bool write_flag = false)
        {
            // Recolors the node labels of the current network according to a product tag. A null
            // or non-string tag does nothing, and so does a network text missing from
            // CNetworkState.node_list. Each label that fits the tag becomes CornflowerBlue with
            // Tag true, and each other numbered label DarkGray with Tag false, so Tag mirrors the
            // color. With write_flag true, labels not already CornflowerBlue are skipped, so the
            // pass can only narrow an existing selection.
            if (_mode == null)
            {
                return;
            }

            if (_mode is string == false)
            {
                return;
            }

            string mode = (string)_mode;

            var network = comboBox_iplist.Text;

            if (CNetworkState.node_list.ContainsKey(network))
            {
                var node_list = CNetworkState.node_list[network].ToArray();

                foreach (Control c in groupBox2.Controls)
                {
                    if (c is Label)
                    {
                        Label myLabel = (Label)c;

                        Int32 value = 0;
                        try
                        {
                            // Same label parsing as comboBox_iplist_SelectedIndexChanged: text
                            // that is not a nonzero integer leaves the label untouched.
                            value = Convert.ToInt32(myLabel.Text);
                        }
                        catch
                        {

                        }
                        if (value != 0)
                        {
                            if (write_flag)
                            {
                                if (myLabel.BackColor != Color.CornflowerBlue)
                                {
                                    continue;
                                }
                            }


                            // A node number missing from the network's list always ends DarkGray,
                            // whatever the tag.
                            if (node_list.Contains(value) == true)
                            {
                                // IB-P01
                                if (mode == "IB-P01")
                                {
                                    // The address is rebuilt from the combo key: TrimEnd('x')
                                    // turns "A.B.C.xx" into "A.B.C.", and label 23 gives
                                    // "A.B.C.23". This matches the strings udp_OnRcv stored in the
                                    // model lists.
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    // IB-P01 works by exclusion. With NXP checked only ibp03_list
                                    // members are grayed; with R8C checked, members of ibp02,
                                    // ibp02FT and ibp03 are grayed. If neither option is checked,
                                    // the label keeps its current color and Tag.
                                    if (rbtn_nxp.Checked)
                                    {
                                        if (ibp03_list.Contains(ip))
                                        {
                                            myLabel.BackColor = Color.DarkGray;
                                            myLabel.Tag = false;
                                        }
                                        else
                                        {
                                            myLabel.BackColor = Color.CornflowerBlue;
                                            myLabel.Tag = true;
                                        }
                                    }
                                    else if (rbtn_r8c.Checked)
                                    {
                                        if (ibp02_list.Contains(ip) || ibp02FT_list.Contains(ip))
                                        {
                                            myLabel.BackColor = Color.DarkGray;
                                            myLabel.Tag = false;
                                        }
                                        else if (ibp03_list.Contains(ip))
                                        {
                                            myLabel.BackColor = Color.DarkGray;
                                            myLabel.Tag = false;
                                        }
                                        else
                                        {
                                            myLabel.BackColor = Color.CornflowerBlue;
                                            myLabel.Tag = true;
                                        }
                                    }
                                }
                                else if (mode == "IB-P02")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    // IB-P02 and IB-P02FT select the same nodes: those in either
                                    // ibp02 list.
                                    if (ibp02_list.Contains(ip) || ibp02FT_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                else if (mode == "IB-P03")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (ibp03_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IB-E05
                                else if (mode == "IB-E05")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    // IB-E05 also selects ibe06 and ibe06FT nodes, while IB-E06FT
                                    // selects only the two ibe06 lists.
                                    if (ibe05_list.Contains(ip) || ibe06_list.Contains(ip) || ibe06FT_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IB-E07
                                else if (mode == "IB-E07")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (e07_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IB-E09
                                else if (mode == "IB-E09")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (e09_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IB-E06FT
                                else if (mode == "IB-E06FT")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (ibe06_list.Contains(ip) || ibe06FT_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IB-P02FT
                                else if (mode == "IB-P02FT")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (ibp02_list.Contains(ip) || ibp02FT_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IB-IO1
                                else if (mode == "IB-IO1")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (ibeIO_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IBL-E30M
                                else if (mode == "IBL-E30M")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    // The IBL-E30M tag selects nodes from ib3axis_list, while the
                                    // LS24_02 tag uses ibL_list.
                                    if (ib3axis_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // LS24_02
                                else if (mode == "LS24_02")
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (ibL_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }
                                // IBW-P20
                                else if (mode == "IBW_P20") 
                                {
                                    var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                    if (ibwP20_list.Contains(ip))
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;
                                    }
                                }

                                // ALL
                                else
                                {
                                    // Any other tag, including "ALL", matches by the top byte of
                                    // the image version instead of by model list. contains stays
                                    // false unless a match is found, so with the EB1 option
                                    // checked every listed node turns DarkGray.
                                    bool contains = false;

                                    // ■R8Cの場合
                                    if (rbtn_r8c.Checked)
                                    {
                                        // 特定製品のみの単体ではなくいろいろ含まれているかもしれない
                                        // CPUタイプ
                                        var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();
                                        foreach (var m in binary_firmver_R8C)
                                        {
                                            // The top byte of each image version is the key; for
                                            // example, 0x84010203 gives 0x84. It is compared with
                                            // the byte-81 keys of AllNodeList, and the first list
                                            // holding this address ends the search.
                                            var RC = (int)((m & 0xFF000000) >> 24);
                                            if (AllNodeList.ContainsKey(RC) == true)
                                            {
                                                if (AllNodeList[RC].Contains(ip) == true)
                                                {
                                                    contains = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (rbtn_nxp.Checked)
                                    {
                                        var ip = comboBox_iplist.Text.TrimEnd(new char[] { 'x' }) + value.ToString();

                                        // The top byte of binary_firmver_seigyo is compared with
                                        // the byte-73 keys of AllControlNodeList; a version of 0
                                        // gives key 0.
                                        var RC = (int)((binary_firmver_seigyo & 0xFF000000) >> 24);

                                        if (AllControlNodeList.ContainsKey((int)RC) == true)
                                        {
                                            if (AllControlNodeList[(int)RC].Contains(ip) == true)
                                            {
                                                contains = true;
                                            }
                                        }
                                    }

                                    if (contains == true)
                                    {
                                        myLabel.BackColor = Color.CornflowerBlue;
                                        myLabel.Tag = true;

                                        // The console line records each decision together with the
                                        // node number.
                                        Console.WriteLine("IP:" + value.ToString() + "は選択");
                                    }
                                    else
                                    {
                                        myLabel.BackColor = Color.DarkGray;
                                        myLabel.Tag = false;

                                        Console.WriteLine("IP:" + value.ToString() + "は非選択");
                                    }
                                }
                            }
                            // そもそもうごいてないのがあるみたい
                            else
                            {
                                myLabel.BackColor = Color.DarkGray;
                                myLabel.Tag = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads an R8C image and picks a tag for it. Unlike the NXP handler, the dialog result is
        /// checked before the sender is cast.
        /// </summary>
        private void button_r8_file_Click(object sender, EventArgs e)
        {
            var result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                Button ownerButton = (Button)sender;

                Byte[] bBin = null;
                bool ret = ReadBinFile(openFileDialog1.FileName.Trim(), ref bBin);

                if (ret)
                {
                    // バージョンが上位8ビットが7.5.11以降バージョンが全て違うので検索の明示を突っ込むバージョン
                    SearchStringFromBinaryVerR8C(bBin, new byte?[] { 0x56, null, null, 0x65, null, null, 0x72, null, null, 0x3D }, ref binary_firmver_R8C);
                    // The second pattern is searched only when the first leaves binary_firmver_R8C
                    // empty.
                    if (binary_firmver_R8C.Count() == 0)
                    {
                        SearchStringFromBinaryVerR8C(bBin, new byte?[] { 0x56, 0x65, 0x72, 0x5F }, ref binary_firmver_R8C);// RC9604 Ver=→Ver_．上位8ビットはVerに統一．
                    }
                    // 種別とファームを抽出
                    var is_ok = false;

                    // For IB_P the image is accepted as "ALL" only when at least one version was
                    // found.
                    if (Program.App.share.IB_Type == IB_Series.IB_P)
                    {
                        if (!is_ok)
                        {
                            if (binary_firmver_R8C.Any())
                            {
                                ownerButton.Tag = "ALL";

                                is_ok = true;
                            }
                        }
                    }
                    else
                    {
                        // For IB_E two patterns are tried first. The Tag is then set to "IB-E05"
                        // whether or not either matched, so a later match overwrites it, and a
                        // complete failure leaves "IB-E05" on a rejected image.
                        is_ok = SearchStringFromBinary(bBin, new byte?[] { 0x52, null, null, 0x38, null, null, 0x43 });
                        if (!is_ok)
                        {
                            is_ok = SearchStringFromBinary(bBin, new byte[] { 0x52, 0xFF, 0xC6, 0x38, 0xFF, 0xC6, 0x43 });
                        }
                        ownerButton.Tag = "IB-E05";

                        if (!is_ok)
                        {
                            // The remaining checks run in order and stop at the first match, each
                            // setting its own tag.
                            if (SearchStringFromBinary(bBin, new byte[] { 0x38, 0xFF, 0xC6, 0x35, 0xFF, 0xC6, 0x45 }))
                            {
                                is_ok = true;

                                ownerButton.Tag = "IB-E07";
                            }
                        }

                        if (!is_ok)
                        {
                            if (SearchStringFromBinary(bBin, new byte?[] { 0x49, null, null, 0x42, null, null, 0x45, null, null, 0x30, null, null, 0x39 }))
                            {
                                is_ok = true;

                                ownerButton.Tag = "IB-E09";
                            }
                        }

                        if (!is_ok)
                        {
                            if (SearchStringFromBinary(bBin, new byte?[] { 0x49, 0x42, 0x5F, 0x45, 0x30, 0x36, 0x5F, 0x46, 0x54 }))
                            {
                                is_ok = true;

                                ownerButton.Tag = "IB-E06FT";
                            }
                        }
                        if (!is_ok)
                        {
                            if (SearchStringFromBinary(bBin, "IBL_E30M"))
                            {
                                is_ok = true;

                                ownerButton.Tag = "IBL-E30M";
                            }
                        }
                        if (!is_ok)
                        {
                            is_ok = SearchStringFromBinary(bBin, "LS24_02");
                            if (is_ok)
                            {
                                ownerButton.Tag = "LS24_02";
                            }
                        }
                        // With no product match, any found version still admits the image as
                        // "ALL".
                        if (!is_ok)
                        {
                            // R8Cのバージョンがあれば通す
                            if (binary_firmver_R8C.Any())
                            {
                                ownerButton.Tag = "ALL";

                                is_ok = true;
                            }
                        }
                    }

                    if (is_ok)
                    {
                        textBox_r8.Text = openFileDialog1.FileName;
                        button_r8_update.Enabled = true;

                        // Recoloring reads the tag from button_r8_file and uses it to select which
                        // node labels turn blue.
                        discovery_result_update(button_r8_file.Tag);
                    }
                    else
                    {
                        // A resource message is shown when no product pattern or version was
                        // found.
                        MessageBox.Show(Resources.frmFirmwareUpdate_1100);
                    }
                }
            }
        }

        /// <summary>
        /// Loads an EB1 image. Versions go into a local list, and only its first entry is kept as
        /// binary_firmver_EB1, which firmware_update_chk compares in Mode 0x03; if none is found,
        /// the previous value stays. The image is accepted only when one fixed byte pattern is
        /// present. Unlike the other two handlers, this one sets no Tag and does not recolor the
        /// labels.
        /// </summary>
        private void button_eb1_file_Click(object sender, EventArgs e)
        {
            var result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                Byte[] bBin = null;
                bool ret = ReadBinFile(openFileDialog1.FileName.Trim(), ref bBin);

                List<int> _binary_firmver_EB1 = new List<int>();

                if (ret)
                {
                    // バージョンが上位8bitがが7.5.11以降バージョンが全て違うので検索の明示を突っ込むバージョン
                    SearchStringFromBinaryVerR8C(bBin, new byte?[] { 0x56, null, null, 0x65, null, null, 0x72, null, null, 0x3D }, ref _binary_firmver_EB1);
                    if (_binary_firmver_EB1.Any())
                    {
                        binary_firmver_EB1 = _binary_firmver_EB1[0];
                    }

                    // 種別とファームを抽出
                    var is_ok = false;

                    // Validation is independent of the version search, so a version can be stored
                    // from an image that is then rejected.
                    is_ok = SearchStringFromBinary(bBin, new byte[] { 0x45, 0xFF, 0xC6, 0x42, 0xFF, 0xC6, 0x31 });

                    if (is_ok)
                    {
                        textBox_eb1.Text = openFileDialog1.FileName;
                        button_eb1_update.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(Resources.frmFirmwareUpdate_1146);
                    }
                }
            }
        }
    }
}
