// IB unit stand-in: plays one or more IB-E units on loopback addresses for LDProgrammer, in place
// of the real controllers. Each unit answers TCP 50001 (the clstcp_com command set), UDP 40002
// (FF FF FF FF status probe with the 100-byte IB-E05 status, NMT messages as
// CUdpComm.Send_Network_Message sends them; monitor and current-monitor streams to the PC) and
// FTP 21 (passive; user0..user3, empty password, STOR into the own / down / up / backup logic
// slot). A firmware image written by 09 01-08 sets the versions it carries (VER_/Ver_/Ver= and 8
// hex digits, model code in the top byte) on the chips of that model it was written to. Datagrams
// to the broadcast address (-b, default 127.0.0.255, the app setting Broadcast_Address of a run)
// reach every unit.
// Usage: dotnet run --project stubs/IBUnit -- [-b 127.0.0.255] [--stdin] 127.0.0.2 [127.0.0.3 ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace IBUnit
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string bcast = "127.0.0.255";
            List<Unit> units = new List<Unit>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-b")
                {
                    bcast = args[++i];
                }
                else if (args[i] == "--stdin")
                {
                    // run while the starter (a test) keeps stdin open
                    new Thread(() =>
                    {
                        Console.In.ReadToEnd();
                        Environment.Exit(0);
                    }) { IsBackground = true }.Start();
                }
                else
                {
                    units.Add(new Unit(IPAddress.Parse(args[i])));
                }
            }
            if (units.Count == 0)
            {
                Console.WriteLine("usage: IBUnit [-b broadcast] ip [ip ...]");
                return;
            }
            units.ForEach(u => u.Start());
            UdpClient bc = Unit.Bind(new IPEndPoint(IPAddress.Parse(bcast), Unit.UdpPort));
            Console.WriteLine("IB units on " + string.Join(", ", units.Select(u => u.Ip)) + "; broadcast " + bcast);
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] d = bc.Receive(ref ep);
                units.ForEach(u => u.OnUdp(d, ep));
            }
        }
    }

    public class Unit
    {
        public const int TcpPort = 50001, UdpPort = 40002, FtpPort = 21, ZipChunk = 506;
        static readonly string[] Users = { "user0", "user1", "user2", "user3" };

        public IPAddress Ip;
        readonly object gate = new object();
        TcpListener tcp, ftp;
        UdpClient udp;
        byte[] mask = { 255, 255, 255, 0 }, gw, pending_net;
        readonly Dictionary<int, ulong> param = new Dictionary<int, ulong>();
        readonly Dictionary<int, byte[]> bulk = new Dictionary<int, byte[]>();
        /// <summary>Logic slots: own, down neighbour, up neighbour, backup (null = erased).</summary>
        readonly byte[][] slot = new byte[4][];
        byte[] zip_info, mac, io = new byte[8], send_mcast = new byte[4], mcast = { 0 }, fw;
        readonly ushort[] errors = new ushort[16];
        uint serial;
        string name = "IB-E";
        byte io_default, mode, fw_mode;
        bool io_run, running = true, fw_done;
        /// <summary>Firmware versions of control NxP, R8C and EB1 (status 70-81); the top byte is the model code (R8C 0x80: IB-E05).</summary>
        readonly uint[] ver = { 0x10000100, 0x80000100, 0x80000100 };
        IPEndPoint mon_to, cur_to;
        readonly bool[] X = new bool[800], Y = new bool[800], M = new bool[600], S = new bool[64];
        readonly bool[] t_en = new bool[64], c_en = new bool[64];
        readonly ushort[] D = new ushort[850], T = new ushort[64], C = new ushort[64], SD = new ushort[100];
        /// <summary>Forced devices: (type, address, source) → value. Types 0 X, 1 Y, 2 M, 3 D bit, 4 T/C.</summary>
        readonly Dictionary<Tuple<int, int, int>, bool> force = new Dictionary<Tuple<int, int, int>, bool>();

        public Unit(IPAddress ip)
        {
            Ip = ip;
            byte[] a = ip.GetAddressBytes();
            gw = new byte[] { a[0], a[1], a[2], 254 };
            mac = new byte[] { 0x00, 0x22, 0x21, 0x00, a[2], a[3] };
            serial = (uint)(a[2] << 8 | a[3]);
        }

        public void Start()
        {
            udp = Bind(new IPEndPoint(Ip, UdpPort));
            tcp = Listen(TcpPort, Serve);
            ftp = Listen(FtpPort, Ftp);
            UdpClient u = udp;
            Background(() =>
            {
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    while (true)
                    {
                        OnUdp(u.Receive(ref ep), ep);
                    }
                }
                catch
                {
                }
            });
            Background(() =>
            {
                while (u == udp)
                {
                    Stream_Monitor(u);
                    Thread.Sleep(100);
                }
            });
        }

        /// <summary>
        /// A UDP socket on ep that lets the LD Recorder's UdpClient(40002) (any address) bind beside it.
        /// </summary>
        public static UdpClient Bind(IPEndPoint ep)
        {
            UdpClient u = new UdpClient(ep.AddressFamily);
            u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            u.Client.Bind(ep);
            return u;
        }

        static void Background(ThreadStart f)
        {
            new Thread(f) { IsBackground = true }.Start();
        }

        TcpListener Listen(int port, Action<TcpClient> serve)
        {
            TcpListener l = new TcpListener(Ip, port);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            Background(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient c = l.AcceptTcpClient();
                        Background(() => serve(c));
                    }
                }
                catch
                {
                }
            });
            return l;
        }

        /// <summary>Reboot: offline for 3 s, then up again with the network settings written by 00 01.</summary>
        void Reboot()
        {
            Console.WriteLine(Ip + " reset");
            IPAddress old = Ip;
            lock (gate)
            {
                udp.Close();
                udp = null;
                tcp.Stop();
                ftp.Stop();
                mon_to = cur_to = null;
                force.Clear();
                running = true;
                mode = 0;
                if (pending_net != null)
                {
                    Ip = new IPAddress(pending_net.Take(4).Reverse().ToArray());
                    mask = pending_net.Skip(4).Take(4).Reverse().ToArray();
                    gw = pending_net.Skip(8).Take(4).Reverse().ToArray();
                    pending_net = null;
                }
            }
            Thread.Sleep(3000);
            try
            {
                Start();
            }
            catch (SocketException ex)
            {
                Console.WriteLine(Ip + ": " + ex.Message + ", staying at " + old);
                Ip = old;
                Start();
            }
            Console.WriteLine(Ip + " up");
        }

        public void OnUdp(byte[] d, IPEndPoint from)
        {
            UdpClient u = udp;
            if (u == null)
            {
                return;
            }
            if (d.Length == 4 && d.All(b => b == 0xFF))
            {
                byte[] st;
                lock (gate)
                {
                    st = Status();
                }
                u.Send(st, st.Length, from);
            }
            else if (d.Length >= 5 && d[0] == 'N' && d[1] == 'M' && d[2] == 'T' && (d[4] == 0 || d[4] == Ip.GetAddressBytes()[3]))
            {
                Console.WriteLine(Ip + " NMT " + d[3].ToString("X2"));
                if (d[3] == 0x81)
                {
                    Background(Reboot);
                }
                else
                {
                    running = d[3] == 0x01;
                }
            }
        }

        /// <summary>100-byte status reply (IB-E): versions only in the extended fields (53-56 zero).</summary>
        byte[] Status()
        {
            byte[] r = new byte[100];
            Ip.GetAddressBytes().CopyTo(r, 1);
            mask.CopyTo(r, 5);
            gw.CopyTo(r, 9);
            if (slot[0] != null && slot[0].Length >= 32)
            {
                Array.Copy(slot[0], 0, r, 13, 4);
                Array.Copy(slot[0], 8, r, 21, 24);
            }
            LE(r, 45, Param(20, 2), 2);
            LE(r, 47, Param(20, 3), 2);
            LE(r, 49, serial, 4);
            for (int i = 0; i < 3; i++)
            {
                LE(r, 70 + 4 * i, ver[i], 4);
            }
            LE(r, 86, Param(20, 42), 2);
            return r;
        }

        static void LE(byte[] b, int at, ulong v, int n)
        {
            for (int i = 0; i < n; i++)
            {
                b[at + i] = (byte)(v >> (8 * i));
            }
        }

        ulong Param(int idx, int sub)
        {
            ulong v;
            return param.TryGetValue(idx << 8 | sub, out v) ? v : 0;
        }

        static bool ReadAll(Stream s, byte[] b, int off, int n)
        {
            while (n > 0)
            {
                int k = s.Read(b, off, n);
                if (k <= 0)
                {
                    return false;
                }
                off += k;
                n -= k;
            }
            return true;
        }

        /// <summary>One clstcp_com connection: strict request/response, payload length by command code.</summary>
        void Serve(TcpClient c)
        {
            using (c)
            {
                try
                {
                    NetworkStream s = c.GetStream();
                    byte[] h = new byte[4];
                    while (ReadAll(s, h, 0, 4))
                    {
                        int cmd = h[0] << 8 | h[1], len = h[2] << 8 | h[3];
                        byte[] p;
                        if (cmd == 0x0904 || cmd == 0x0906)
                        {
                            // bytes 2-3 hold the block number; the block length follows
                            byte[] l = new byte[2];
                            ReadAll(s, l, 0, 2);
                            p = new byte[2 + (l[0] << 8 | l[1])];
                            l.CopyTo(p, 0);
                            ReadAll(s, p, 2, p.Length - 2);
                        }
                        else
                        {
                            int n = cmd == 0x0001 ? 12 : cmd == 0x0003 ? 4 : cmd == 0x0601 ? 0 : cmd == 0x0E01 && len > 0 ? len - 4 : len;
                            p = new byte[n];
                            ReadAll(s, p, 0, n);
                        }
                        if (cmd == 0x0301)
                        {
                            Background(Reboot);
                            return;
                        }
                        byte[] r;
                        lock (gate)
                        {
                            r = Handle(cmd, len, p);
                        }
                        s.Write(r, 0, r.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static byte[] R(int cmd, params byte[][] parts)
        {
            byte[] body = parts.SelectMany(x => x).ToArray();
            return new byte[] { (byte)(cmd >> 8 | 0x80), (byte)cmd, (byte)(body.Length >> 8), (byte)body.Length }.Concat(body).ToArray();
        }

        /// <summary>Write-type reply: status 0 = done, 1 = failed.</summary>
        static byte[] W(int cmd, bool ok)
        {
            return R(cmd, new[] { (byte)(ok ? 0 : 1) });
        }

        static byte[] Header(byte[] logic)
        {
            return logic != null && logic.Length >= 32 ? logic.Take(32).ToArray() : Enumerable.Repeat((byte)0xFF, 32).ToArray();
        }

        /// <summary>Header bytes 5 (body sum mod 256) and 6-7 (records of 6 bytes) match the body.</summary>
        static bool Sum(byte[] logic)
        {
            if (logic == null || logic.Length < 32)
            {
                return false;
            }
            int n = (logic.Length - 32) / 6;
            return logic.Skip(32).Sum(b => (long)b) % 256 == logic[5] && (logic[6] << 8 | logic[7]) == n;
        }

        byte[] Handle(int cmd, int len, byte[] p)
        {
            Console.WriteLine(Ip + " tcp " + cmd.ToString("X4") + " +" + p.Length);
            int sub = cmd & 0xFF;
            switch (cmd >> 8)
            {
                case 0x04:
                    if (sub == 0)
                    {
                        ulong v = 0;
                        for (int i = 0; i < p[2]; i++)
                        {
                            v = v << 8 | p[3 + i];
                        }
                        param[p[0] << 8 | p[1]] = v;
                    }
                    else
                    {
                        bulk[sub] = p;
                    }
                    return W(cmd, true);
                case 0x05:
                    if (sub == 0)
                    {
                        byte[] v = new byte[p[2]];
                        LE(v, 0, Param(p[0], p[1]), v.Length);
                        Array.Reverse(v);
                        return R(cmd, new[] { p[0], p[1], p[2] }, v);
                    }
                    return R(cmd, bulk.ContainsKey(sub) ? bulk[sub] : new byte[0]);
            }
            switch (cmd)
            {
                case 0x0001: pending_net = p; return W(cmd, true);
                case 0x0002: return R(cmd, Ip.GetAddressBytes().Reverse().ToArray(), mask.Reverse().ToArray(), gw.Reverse().ToArray());
                case 0x0003: serial = BitConverter.ToUInt32(p, 0); return W(cmd, true);
                case 0x0004: return R(cmd, new byte[] { 0, 1, 0, 0x0C, 0, 1, 0, 1, (byte)(serial >> 24 & 0x7F), (byte)(serial >> 16), (byte)(serial >> 8), (byte)serial });
                case 0x0005: mac = p; return W(cmd, p.Length == 6);
                case 0x0006: return R(cmd, mac);
                case 0x0007: name = Encoding.ASCII.GetString(p); return W(cmd, true);
                case 0x0008: return R(cmd, Encoding.ASCII.GetBytes(name));
                case 0x0101: io = p; return W(cmd, true);
                case 0x0102: return R(cmd, io);
                case 0x0201: io_run = true; return W(cmd, true);
                case 0x0202: io_run = false; return W(cmd, true);
                case 0x0203: io_default = p[0]; return W(cmd, true);
                case 0x0204: return R(cmd, new[] { io_default });
                case 0x0205: return R(cmd, new[] { (byte)(io_run ? 1 : 0) });
                case 0x0302: running = true; return W(cmd, true);
                case 0x0303: running = false; return W(cmd, true);
                case 0x0304: return R(0x0306, new[] { (byte)(running ? 1 : 0) });
                case 0x0601: return R(cmd, Header(slot[0]));
                case 0x0602: slot[0] = null; return W(cmd, true);
                case 0x0603: return W(cmd, Sum(slot[0]));
                case 0x0604: slot[3] = null; zip_info = null; return W(cmd, true);
                case 0x0605: zip_info = p; return W(cmd, p.Length == 36);
                case 0x0606: return R(cmd, zip_info ?? Enumerable.Repeat((byte)0xFF, 36).ToArray());
                case 0x0607:
                    int n = p[0] << 8 | p[1];
                    return R(cmd, p, (slot[3] ?? new byte[0]).Skip(n * ZipChunk).Take(ZipChunk).ToArray());
                case 0x0701: bulk.Remove(3); bulk.Remove(4); bulk.Remove(8); return W(cmd, true);
                case 0x0702: bulk.Remove(5); bulk.Remove(6); bulk.Remove(9); return W(cmd, true);
                case 0x0703: slot[1] = null; return W(cmd, true);
                case 0x0704: slot[2] = null; return W(cmd, true);
                case 0x0705: return W(cmd, Sum(slot[1]));
                case 0x0706: return W(cmd, Sum(slot[2]));
                case 0x0707: return R(cmd, Header(slot[1]));
                case 0x0708: return R(cmd, Header(slot[2]));
                case 0x0801: mode = p[0]; return W(cmd, p[0] <= 2);
                case 0x0802: return R(cmd, new[] { mode });
                case 0x0901: fw_mode = p[0]; mode = 2; return W(cmd, true);
                case 0x0902: fw = null; fw_done = false; return W(cmd, true);
                case 0x0903:
                case 0x0905:
                    fw = new byte[p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3]];
                    fw_done = false;
                    return W(cmd, true);
                case 0x0904:
                case 0x0906:
                    int at = (len - 1) * 512;
                    bool ok = fw != null && len >= 1 && at + p.Length - 2 <= fw.Length;
                    if (ok)
                    {
                        Array.Copy(p, 2, fw, at, p.Length - 2);
                        fw_done = at + p.Length - 2 == fw.Length;
                    }
                    return W(cmd, ok);
                case 0x0907: return W(cmd, fw_done);
                case 0x0908:
                    if (fw_done)
                    {
                        Console.WriteLine(Ip + " firmware " + fw_mode + " updated, " + fw.Length + " bytes");
                        Apply_Firmware();
                        mode = 0;
                    }
                    return W(cmd, fw_done);
                case 0x0A01:
                    byte[] e = new byte[32];
                    for (int i = 0; i < 16; i++)
                    {
                        LE(e, 2 * i, errors[i], 2);
                    }
                    return R(cmd, e);
                case 0x0A02: Array.Clear(errors, 0, 16); return W(cmd, true);
                case 0x0B01: mcast = p; return W(cmd, true);
                case 0x0B02: return R(cmd, new byte[] { 0 }, mcast);
                case 0x0B03: send_mcast = p; return W(cmd, true);
                case 0x0B04: return R(cmd, send_mcast);
                case 0x0C01: mon_to = new IPEndPoint(new IPAddress(p), UdpPort); return W(cmd, true);
                case 0x0C02: mon_to = null; return W(cmd, true);
                case 0x0C03: cur_to = new IPEndPoint(new IPAddress(p), UdpPort); return W(cmd, true);
                case 0x0C04: cur_to = null; return W(cmd, true);
                case 0x0CFF: return W(cmd, true);
                case 0x0D01:
                    Tuple<int, int, int> key = Tuple.Create((int)p[0], p[1] << 8 | p[2], (int)p[3]);
                    if (p[4] == 1)
                    {
                        force[key] = p[5] == 1;
                    }
                    else
                    {
                        force.Remove(key);
                    }
                    return W(cmd, true);
                case 0x0D02:
                    int a = p[0] << 8 | p[1];
                    if (a >= D.Length)
                    {
                        return W(cmd, false);
                    }
                    D[a] = (ushort)(len == 3 ? p[2] : p[2] << 8 | p[3]);
                    return W(cmd, true);
                case 0x0E01:
                case 0x0E04: return W(cmd, true);
                case 0x0E03: return R(cmd, new[] { (byte)(ver[0] >> 8), (byte)ver[0], (byte)(ver[1] >> 8), (byte)ver[1] });
            }
            return W(cmd, false);
        }

        /// <summary>
        /// The image's versions (first 8 hex digits within 48 bytes of the marker, as the program reads
        /// them) replace those of the written chips (mode 1 NxP, 2 both R8C, 3 EB1) with the same model code.
        /// </summary>
        void Apply_Firmware()
        {
            string s = Encoding.Latin1.GetString(fw);
            List<uint> found = Regex.Matches(s, "VER_|Ver_|V..e..r..=", RegexOptions.Singleline)
                .Select(m => new string(s.Skip(m.Index + m.Length).Take(48).Where(Uri.IsHexDigit).Take(8).ToArray()))
                .Where(h => h.Length == 8).Select(h => Convert.ToUInt32(h, 16)).ToList();
            foreach (int i in fw_mode == 1 ? new[] { 0 } : fw_mode == 2 ? new[] { 1, 2 } : new[] { 2 })
            {
                ver[i] = found.FirstOrDefault(v => v >> 24 == ver[i] >> 24, ver[i]);
            }
        }

        bool Bit(int type, int addr, bool v)
        {
            bool f;
            return force.TryGetValue(Tuple.Create(type, addr, 0), out f) ? f : v;
        }

        /// <summary>Monitor packets 3 (bits, T/C/PC/SD words), 4 (D0-D399), 6 (D400-D849); current packet 7.</summary>
        void Stream_Monitor(UdpClient u)
        {
            List<byte[]> out_ = new List<byte[]>();
            IPEndPoint mon, cur;
            lock (gate)
            {
                mon = mon_to;
                cur = cur_to;
                if (mon != null)
                {
                    byte[] b = new byte[868];
                    b[0] = 3;
                    for (int n = 0; n < 800; n++)
                    {
                        int at = 13 * (n / 100) + n % 100 / 8;
                        b[3 + at] |= (byte)(Bit(0, n, X[n]) ? 1 << (n % 100 % 8) : 0);
                        b[107 + at] |= (byte)(Bit(1, n, Y[n]) ? 1 << (n % 100 % 8) : 0);
                    }
                    for (int n = 0; n < 600; n++)
                    {
                        b[211 + n / 8] |= (byte)(Bit(2, n, M[n]) ? 1 << (n % 8) : 0);
                    }
                    for (int j = 0; j < 64; j++)
                    {
                        b[286 + j / 8] |= (byte)(Bit(4, j, t_en[j]) ? 1 << (j % 8) : 0);
                        b[422 + j / 8] |= (byte)(Bit(4, j, c_en[j]) ? 1 << (j % 8) : 0);
                        b[826 + j / 8] |= (byte)(S[j] ? 1 << (j % 8) : 0);
                        LE(b, 294 + 2 * j, T[j], 2);
                        LE(b, 430 + 2 * j, C[j], 2);
                    }
                    for (int j = 0; j < 100; j++)
                    {
                        LE(b, 626 + 2 * j, SD[j], 2);
                    }
                    ushort[] d = (ushort[])D.Clone();
                    foreach (KeyValuePair<Tuple<int, int, int>, bool> f in force.Where(f => f.Key.Item1 == 3 && f.Key.Item2 < d.Length))
                    {
                        d[f.Key.Item2] = (ushort)(f.Value ? d[f.Key.Item2] | 1 << f.Key.Item3 : d[f.Key.Item2] & ~(1 << f.Key.Item3));
                    }
                    byte[] b4 = new byte[803], b6 = new byte[903];
                    b4[0] = 4;
                    b6[0] = 6;
                    for (int j = 0; j < 850; j++)
                    {
                        LE(j < 400 ? b4 : b6, 3 + 2 * (j % 400), d[j], 2);
                    }
                    out_.Add(b);
                    out_.Add(b4);
                    out_.Add(b6);
                }
            }
            try
            {
                out_.ForEach(b => u.Send(b, b.Length, mon));
                if (cur != null)
                {
                    // per motor A/B/C: current in 0.1 A (LE16), then speed in rpm (LE16, signed);
                    // a motor runs while enabled (21/1, 21/2) and commanded CW/CCW (21/3, 21/4)
                    byte[] c = new byte[15];
                    c[0] = 7;
                    lock (gate)
                    {
                        for (int m = 0; m < 2; m++)
                        {
                            ulong command = Param(21, 3 + m);
                            bool run = Param(21, 1 + m) == 1 && (command == 0x01 || command == 0x11);
                            LE(c, 3 + 2 * m, run ? 10UL : 0, 2);
                            LE(c, 9 + 2 * m, run ? (ulong)(ushort)(command == 0x11 ? -1000 : 1000) : 0, 2);
                        }
                    }
                    u.Send(c, c.Length, cur);
                }
            }
            catch
            {
            }
        }

        /// <summary>FTP control connection (passive mode only).</summary>
        void Ftp(TcpClient c)
        {
            using (c)
            {
                try
                {
                    NetworkStream s = c.GetStream();
                    StreamReader rd = new StreamReader(s, Encoding.ASCII);
                    Action<string> say = t =>
                    {
                        byte[] b = Encoding.ASCII.GetBytes(t + "\r\n");
                        s.Write(b, 0, b.Length);
                    };
                    say("220 IB unit " + Ip);
                    string user = null, line;
                    int n = -1;
                    TcpListener pasv = null;
                    while ((line = rd.ReadLine()) != null)
                    {
                        int sp = line.IndexOf(' ');
                        string verb = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant(), arg = sp < 0 ? "" : line.Substring(sp + 1);
                        if (verb == "USER")
                        {
                            user = arg;
                            n = -1;
                            say("331 Password required");
                        }
                        else if (verb == "PASS")
                        {
                            n = arg == "" ? Array.IndexOf(Users, user) : -1;
                            say(n >= 0 ? "230 Logged in" : "530 Login incorrect");
                        }
                        else if (verb == "QUIT")
                        {
                            say("221 Bye");
                            break;
                        }
                        else if (n < 0)
                        {
                            say("530 Not logged in");
                        }
                        else if (verb == "TYPE")
                        {
                            say("200 Type set to " + arg);
                        }
                        else if (verb == "PASV")
                        {
                            pasv?.Stop();
                            pasv = new TcpListener(Ip, 0);
                            pasv.Start();
                            int port = ((IPEndPoint)pasv.LocalEndpoint).Port;
                            say("227 Entering Passive Mode (" + Ip.ToString().Replace('.', ',') + "," + (port >> 8) + "," + (port & 255) + ")");
                        }
                        else if (verb == "STOR" && pasv != null)
                        {
                            say("150 Opening data connection for " + arg);
                            MemoryStream ms = new MemoryStream();
                            using (TcpClient d = pasv.AcceptTcpClient())
                            {
                                d.GetStream().CopyTo(ms);
                            }
                            pasv.Stop();
                            pasv = null;
                            lock (gate)
                            {
                                slot[n] = ms.ToArray();
                            }
                            Console.WriteLine(Ip + " ftp " + Users[n] + " stored " + ms.Length + " bytes");
                            say("226 Transfer complete");
                        }
                        else if (verb == "STOR")
                        {
                            say("425 Use PASV first");
                        }
                        else
                        {
                            say(verb == "NOOP" ? "200 OK" : verb == "SYST" ? "215 UNIX Type: L8" : verb == "PWD" ? "257 \"/\"" : "502 Not implemented");
                        }
                    }
                    pasv?.Stop();
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
