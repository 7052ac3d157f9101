using System;

namespace LDProgrammer
{
    /// <summary>
    /// One recorded moment of a unit: its last monitor packets of type 3, 4 and 6 and when the set
    /// arrived (kept in .log files, see clslogsave).
    /// </summary>
    [Serializable]
    public class clslogdata
    {
        public string ip;
        public byte[] LogData3;
        public byte[] LogData4;
        public byte[] LogData6;
        public DateTime now;
        public string comment = "";
    }
}
