/*
 * Shared static state and helpers for starting and stopping a monitor session with a node. A
 * node's IP address is picked from the project's node list, then checked for reachability, either
 * interactively with retries or with up to three silent pings plus an ARP hardware-address check.
 * Monitor_Stop releases every forced block over the given TCP link before stopping the monitor and
 * closing the connection. The dictionaries, flag and IP field are static and shared by every
 * caller, and data_clear resets all of them together.
 */
namespace LDProgrammer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal static class Monitorclass
    {
        public static SortedDictionary<string, byte[]> data3 = new SortedDictionary<string, byte[]>();
        public static SortedDictionary<string, byte[]> data4 = new SortedDictionary<string, byte[]>();
        public static SortedDictionary<string, byte[]> data6 = new SortedDictionary<string, byte[]>();
        public static Dictionary<string, byte[]> current_data = new Dictionary<string, byte[]>();
        public static bool current_update_flag = false;
        public static string current_ip = "";

        /// <summary>
        /// The three sorted dictionaries are emptied in place, but current_data is swapped for a
        /// new instance inside a lock on the old one, so code still holding the old reference keeps
        /// its contents.
        /// </summary>
        public static void data_clear()
        {
            data4.Clear();
            data3.Clear();
            data6.Clear();
            lock (current_data)
            {
                current_data = new Dictionary<string, byte[]>();
            }
            current_update_flag = false;
            current_ip = "";
        }

        [DllImport("iphlpapi.dll", ExactSpelling=true)]
        private static extern int SendARP(int dstIp, int srcIp, byte[] max, ref int macLen);
        /// <summary>
        /// Returns true only when at least one node carries logic_name and the user picks a
        /// non-empty address in the dialog. With no matching node, a message is shown whose text
        /// depends on the IB series, and monitor_ip stays empty.
        /// </summary>
        public static bool used_node_check(clsshare share, string logic_name, out string monitor_ip)
        {
            bool flag = false;
            monitor_ip = "";
            Dictionary<string, clsNodeProperty> dictionary = clsshare_method.Get_Node_List(share);
            // The query is deferred, so Count and ToArray each run it again over the node values.
            var enumerable = from node in dictionary.Values
                where node.LogicName == logic_name
                select node.IP_Address;
            if (enumerable.Count<string>() != 0)
            {
                using (frmSelectIP formip = new frmSelectIP(enumerable.ToArray<string>()))
                {
                    formip.ShowDialog();
                    monitor_ip = formip.IP_address;
                    if (monitor_ip != "")
                    {
                        flag = true;
                    }
                }
            }
            else if (share.IB_Type == IB_Series.IB_P)
            {
                MessageBox.Show(LDProgrammer.Properties.Resources.Monitorclass_100);
            }
            else
            {
                MessageBox.Show(LDProgrammer.Properties.Resources.Monitorclass_105);
            }
            return flag;
        }

        /// <summary>
        /// Pings until a reply succeeds or the user picks Cancel in the Retry/Cancel box. Any
        /// exception, for example from an unresolvable address, ends the loop at once with false
        /// and shows no prompt.
        /// </summary>
        public static bool ping(string ip_address)
        {
            bool flag = false;
            using (Ping ping = new Ping())
            {
                while (true)
                {
                    try
                    {
                        string str;
                        DialogResult result;
                        PingReply reply = ping.Send(ip_address, frmMain.PingTimeout);
                        if (reply.Status == IPStatus.Success)
                        {
                            flag = true;
                            break;
                        }
                        // The message text follows the program language: Japanese when it is ja,
                        // English otherwise.
                        if (Program.language == LANGUAGE.ja)
                        {
                            str = "ノードが検出出来ません。";
                        }
                        else
                        {
                            str = "Cannot detect the node.";
                        }
                        result = MessageBox.Show(str, "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.Cancel)
                        {
                            break;
                        }
                    }
                    catch
                    {
                        flag = false;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Makes at most three attempts with no user prompt, stopping at the first success. An
        /// exception aborts the remaining attempts and gives false.
        /// </summary>
        public static bool ping_once(string ip_address)
        {
            bool flag = false;
            int num = 3;
            using (Ping ping = new Ping())
            {
                try
                {
                    while (num > 0)
                    {
                        PingReply reply = ping.Send(ip_address, frmMain.PingTimeout);
                        if (reply.Status == IPStatus.Success)
                        {
                            flag = true;
                            num = 0;
                        }
                        else
                        {
                            num--;
                        }
                    }
                }
                catch
                {
                    flag = false;
                }
            }
            // Unless Program.mac_chk_less is set, a successful ping counts only if ARP resolves
            // the address and the first three bytes of the returned hardware address equal the
            // fixed prefix below. Any exception here leaves the result false.
            if (flag && !Program.mac_chk_less)
            {
                flag = false;
                try
                {
                    IPAddress address = IPAddress.Parse(ip_address);
                    byte[] max = new byte[6];
                    int macLen = 6;
                    // GetAddressBytes gives the address in network byte order, and ToInt32 packs
                    // those same four bytes into the int that SendARP expects.
                    if ((SendARP(BitConverter.ToInt32(address.GetAddressBytes(), 0), 0, max, ref macLen) == 0) && (max[0] == 0) && (max[1] == 0x22) && (max[2] == 0x21))
                    {
                        flag = true;
                    }
                }
                catch
                {
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns false when Connect fails, in which case nothing is sent, or when any exception
        /// occurs, such as logic_name missing from ld_list.
        /// </summary>
        public static bool Monitor_Stop(clsshare share, string logic_name, clstcp_com tcp)
        {
            bool flag = true;
            try
            {
                // This query is lazy and filters on force_flag, so clearing that flag during the
                // loop below makes later blocks with the same label and source drop out before
                // they are reached.
                IEnumerable<CBlock> source = from item in share.ld_list[logic_name].frmld.Get_Enable_Block() where item.force_flag select item;
                flag = tcp.Connect();
                if (flag)
                {
                    foreach (CBlock block in source)
                    {
                        if (!block.force_flag)
                        {
                            continue;
                        }
                        // Labels are tested in the order X, Y, M, D, C, T, so a label containing
                        // several of these letters takes the first match. C and T both send kind
                        // 4, and only D passes the block's source value.
                        if (block.label.Contains("X"))
                        {
                            tcp.Force_Monitor_Setting(false, 0, block.address[0], 0, false);
                        }
                        else if (block.label.Contains("Y"))
                        {
                            tcp.Force_Monitor_Setting(false, 1, block.address[0], 0, false);
                        }
                        else if (block.label.Contains("M"))
                        {
                            tcp.Force_Monitor_Setting(false, 2, block.address[0], 0, false);
                        }
                        else if (block.label.Contains("D"))
                        {
                            tcp.Force_Monitor_Setting(false, 3, block.address[0], block.source, false);
                        }
                        else if (block.label.Contains("C"))
                        {
                            tcp.Force_Monitor_Setting(false, 4, block.address[0], 0, false);
                        }
                        else if (block.label.Contains("T"))
                        {
                            tcp.Force_Monitor_Setting(false, 4, block.address[0], 0, false);
                        }
                        // Clears the forced state on every enabled block that shares this label
                        // and source, so each forced address is released once.
                        foreach (CBlock block2 in source.Where<CBlock>(item => (item.label == block.label) && (item.source == block.source)))
                        {
                            block2.force_flag = false;
                            block2.forece_value = false;
                        }
                    }
                    // Monitor_Stop and Closed run only after all releases have been sent.
                    tcp.Monitor_Stop();
                    tcp.Closed();
                }
                return flag;
            }
            catch
            {
                flag = false;
            }
            return flag;
        }
    }
}
