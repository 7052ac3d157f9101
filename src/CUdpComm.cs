using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LDProgrammer
{
    /// <summary>
    /// UDP link to the units on port 40002: status polls (answers go to OnRcv), the login
    /// broadcast after a firmware update, and NMT messages.
    /// </summary>
    public partial class CUdpComm
    {
        public const int Port = 40002;

        public enum Enum_UdpType { Discovery_3 }

        /// <summary>
        /// NMT command, sent as "NMT" + this code (CANopen command specifiers) + node id 0 (all nodes).
        /// </summary>
        public enum NMT { Reset = 0x81, Stop = 0x02 }

        public delegate void OnReceiveHandler(IPAddress ip, byte[] data, Enum_UdpType type);

        public event OnReceiveHandler OnRcv;

        /// <summary>Last datagram taken by Receive_UDP_Bloadcast.</summary>
        public byte[] recv_data;

        private static IPAddress broadcast_address;
        private UdpClient client;
        private UdpClient bcast_client;
        private string pc_ip = "";
        private bool discovery = false;
        private Thread rcv_thread;

        /// <summary>
        /// Address the program broadcasts to: app setting "Broadcast_Address", else 255.255.255.255.
        /// </summary>
        public static IPAddress Broadcast_Address
        {
            get
            {
                if (broadcast_address == null)
                {
                    string s = ConfigurationManager.AppSettings["Broadcast_Address"];
                    broadcast_address = string.IsNullOrEmpty(s) ? IPAddress.Broadcast : IPAddress.Parse(s);
                }
                return broadcast_address;
            }
        }

        public CUdpComm()
        {
        }

        /// <summary>
        /// pcIp: local address to send from. pcIp2, ipHeader ("a.b.c.") and n are kept as given.
        /// </summary>
        public CUdpComm(string pcIp, string pcIp2, string ipHeader, int n)
        {
            pc_ip = pcIp;
        }

        /// <summary>PC address the socket is bound to ("" = any).</summary>
        public string IPAddr
        {
            set { pc_ip = value; }
        }

        /// <summary>While true, status replies are passed to OnRcv.</summary>
        public bool Discovery
        {
            set { discovery = value; }
        }

        public bool UDP_CLIENT_ENABLE
        {
            get { return client != null; }
        }

        private UdpClient Create(int port)
        {
            IPAddress local;
            UdpClient c = new UdpClient(new IPEndPoint(IPAddress.TryParse(pc_ip, out local) ? local : IPAddress.Any, port));
            c.EnableBroadcast = true;
            return c;
        }

        /// <summary>
        /// Opens the socket (first call) with its receive thread, then sends.
        /// </summary>
        public void Send(byte[] data, string ip, int port)
        {
            if (client == null)
            {
                client = Create(0);
                UdpClient c = client;
                rcv_thread = new Thread(() => Receive_Loop(c));
                rcv_thread.IsBackground = true;
                rcv_thread.Start();
            }
            Send_Only(data, ip, port);
        }

        /// <summary>Sends on the socket opened by Send.</summary>
        public void Send_Only(byte[] data, string ip, int port)
        {
            client.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(ip), port));
        }

        private void Receive_Loop(UdpClient c)
        {
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] data;
                try
                {
                    data = c.Receive(ref ep);
                }
                catch
                {
                    return; // closed
                }
                try
                {
                    if (discovery && OnRcv != null)
                    {
                        OnRcv(ep.Address, data, Enum_UdpType.Discovery_3);
                    }
                }
                catch
                {
                    // a bad reply must not stop the polling
                }
            }
        }

        public void Close()
        {
            discovery = false;
            if (client != null)
            {
                client.Close();
                client = null;
            }
            if (bcast_client != null)
            {
                bcast_client.Close();
                bcast_client = null;
            }
        }

        /// <summary>Broadcasts data to Broadcast_Address:40002 from the PC address.</summary>
        public void Send_UDP_Bloadcast(byte[] data)
        {
            if (bcast_client == null)
            {
                bcast_client = Create(0);
            }
            bcast_client.Send(data, data.Length, new IPEndPoint(Broadcast_Address, Port));
        }

        /// <summary>Readies the socket the broadcast answers come back to.</summary>
        public bool Create_Bloadcast()
        {
            try
            {
                if (bcast_client == null)
                {
                    bcast_client = Create(0);
                }
                bcast_client.Client.ReceiveTimeout = 1000;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Waits up to 1 s for one answer to the broadcast and stores it in data when it contains
        /// either MAC address; returns whether it did. Throws once the socket is closed.
        /// </summary>
        public bool Receive_UDP_Bloadcast(ref byte[] data, byte[] mac_addr, byte[] r8_mac_addr)
        {
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
            byte[] d;
            try
            {
                d = bcast_client.Receive(ref ep);
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut)
            {
                return false;
            }
            if (Contains(d, mac_addr) || Contains(d, r8_mac_addr))
            {
                data = d;
                return true;
            }
            return false;
        }

        private static bool Contains(byte[] d, byte[] mac)
        {
            if (mac == null || mac.Length == 0)
            {
                return false;
            }
            for (int i = 0; i + mac.Length <= d.Length; i++)
            {
                if (d.Skip(i).Take(mac.Length).SequenceEqual(mac))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends an NMT message to dest:40002 from pcAddress ("" = default interface). Frame:
        /// 'N' 'M' 'T', command code (NMT value), node id (0 = all nodes).
        /// </summary>
        public static bool Send_Network_Message(NMT msg, IPAddress dest, string pcAddress)
        {
            try
            {
                IPAddress local;
                using (UdpClient c = new UdpClient(new IPEndPoint(IPAddress.TryParse(pcAddress, out local) ? local : IPAddress.Any, 0)))
                {
                    c.EnableBroadcast = true;
                    byte[] frame = { (byte)'N', (byte)'M', (byte)'T', (byte)msg, 0 };
                    c.Send(frame, frame.Length, new IPEndPoint(dest, Port));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
