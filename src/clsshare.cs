using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// Project data saved in the .prj2 file: the unit series, the device networks with their nodes,
    /// and the ladders (kept in Logic\*.lpg2, not in the .prj2).
    /// </summary>
    [Serializable()]
    public class clsshare
    {
        /// <summary>Unit series of the project.</summary>
        public IB_Series IB_Type = IB_Series.IB_P;
        /// <summary>Network address ("192.168.1.xx") to node ID to node.</summary>
        public SortedDictionary<string, SortedDictionary<int, clsNodeProperty>> network_list = new SortedDictionary<string, SortedDictionary<int, clsNodeProperty>>();
        /// <summary>Ladder name to ladder; each is saved in its own .lpg2 file.</summary>
        [NonSerialized()]
        public SortedList<string, clsLDData> ld_list = new SortedList<string, clsLDData>();
        /// <summary>Upload the ladder backup with the ladder.</summary>
        public bool backup_flag = true;
    }

    /// <summary>Lookups over a project's nodes.</summary>
    public static class clsshare_method
    {
        /// <summary>Every node of the project by its IP address.</summary>
        public static Dictionary<string, clsNodeProperty> Get_Node_List(clsshare share)
        {
            var list = new Dictionary<string, clsNodeProperty>();
            foreach (var network in share.network_list.Values)
            {
                foreach (var node in network.Values)
                {
                    list[node.IP_Address] = node;
                }
            }
            return list;
        }

        /// <summary>Board type of the node with the given IP address; None when there is no such node.</summary>
        public static clsNodeProperty.axis_type ChkIBType(clsshare share, string ip)
        {
            clsNodeProperty node;
            return Get_Node_List(share).TryGetValue(ip, out node) ? node.axis : clsNodeProperty.axis_type.None;
        }
    }
}
