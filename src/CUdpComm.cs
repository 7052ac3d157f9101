using System;
using System.Net;

namespace LDProgrammer
{
    public partial class CUdpComm
    {
        public enum Enum_UdpType { Discovery_3 }
        public enum NMT { Reset, Stop }
        public delegate void OnReceiveHandler(IPAddress ip, byte[] data, Enum_UdpType type);
    }
}
