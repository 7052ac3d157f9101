using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// Result of the last discovery: network address "a.b.c.xx" to the last octets found on it.
    /// </summary>
    public static class CNetworkState
    {
        public static SortedList<string, List<int>> node_list = new SortedList<string, List<int>>();
    }
}
