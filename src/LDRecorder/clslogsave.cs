using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// What a .log file holds (BinaryFormatter): the recorded moments.
    /// </summary>
    [Serializable]
    public class clslogsave
    {
        public List<clslogdata> save_data;
    }
}
