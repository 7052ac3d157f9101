/*
 * Starts the IBUnit program once per test class through IBUnitFixture, then tests clstcp_com, the
 * FTP upload of clsftp_win32 and CUdpComm against it over loopback addresses. The fixture
 * constructor climbs from the test's base directory to find the folder holding stubs/IBUnit. It
 * runs the wininet build script into the program's binary folder, builds IBUnit with dotnet,
 * starts it with a broadcast address and unit addresses, and blocks until IBUnit prints its ready
 * line. Each test opens its own TCP connection through Tcp and ends it with Closed. The test that
 * changes Unit2's network address puts the old address back before it ends, so the shared process
 * still answers the other tests on that address.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Runs stubs/IBUnit on 127.0.0.31-32 (broadcast 127.0.0.39) and builds stubs/wininet beside
    /// LDProgrammer.exe, where its .config maps wininet.dll to it.
    /// </summary>
    public class IBUnitFixture : IDisposable
    {
        /// <summary>
        /// Unit and Unit2 are the addresses IBUnit answers on and Bcast is the address passed after
        /// -b. Pc is the local address that tests bind or send from as the PC side.
        /// </summary>
        public const string Unit = "127.0.0.31", Unit2 = "127.0.0.32", Bcast = "127.0.0.39", Pc = "127.0.0.30";
        /// <summary>
        /// The running IBUnit process, which Dispose kills.
        /// </summary>
        readonly Process proc;

        public IBUnitFixture() : this(Bcast, Unit, Unit2)
        {
        }

        /// <summary>
        /// bcast goes after -b and the units are joined with spaces after it, so a derived fixture
        /// can run the same program on another address range.
        /// </summary>
        protected IBUnitFixture(string bcast, params string[] units)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Moves up one directory level per pass until a directory holding stubs/IBUnit is
            // found.
            while (!Directory.Exists(Path.Combine(root, "stubs", "IBUnit")))
            {
                root = Path.GetDirectoryName(root);
            }
            // The folder of the assembly under test is passed to build.sh, so the built library
            // lands beside the program as the summary describes.
            string bin = Path.GetDirectoryName(typeof(clstcp_com).Assembly.Location);
            // WaitForExit makes the library exist before any test loads the program.
            Process.Start("sh", Path.Combine(root, "stubs", "wininet", "build.sh") + " " + bin).WaitForExit();
            string project = Path.Combine(root, "stubs", "IBUnit");
            // Reading the build's output to the end also waits for the build to finish, so the DLL
            // below exists before it is started.
            Start("build " + project + " -o " + Path.Combine(project, "bin", "test")).StandardOutput.ReadToEnd();
            proc = Start(Path.Combine(project, "bin", "test", "IBUnit.dll") + " --stdin -b " + bcast + " " + string.Join(" ", units));
            string line;
            // Skips startup output up to the first line starting with "IB units on"; ReadLine
            // returns null if the output ends first.
            while ((line = proc.StandardOutput.ReadLine()) != null && !line.StartsWith("IB units on"))
            {
            }
            // A null line means the output ended without the ready line, so the process's error
            // output becomes the exception and the fixture fails to start.
            if (line == null)
            {
                throw new Exception(proc.StandardError.ReadToEnd());
            }
            // A background thread drains the rest of standard output so IBUnit is never blocked on
            // a full pipe, and IsBackground keeps the thread from holding the test host open.
            new Thread(() => proc.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs dotnet with all three standard streams redirected, using the test host's
        /// environment minus the variables removed below.
        /// </summary>
        static Process Start(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("dotnet", args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // the test host's MSBuild/dotnet variables would misdirect the stand-in's build
            foreach (string k in psi.EnvironmentVariables.Keys.Cast<string>().Where(k => k.StartsWith("MSBuild", StringComparison.OrdinalIgnoreCase) || k.StartsWith("DOTNET_") || k.StartsWith("VSTEST")).ToList())
            {
                // ToList copies the matching keys first, because removing entries while
                // enumerating the key collection would throw.
                psi.EnvironmentVariables.Remove(k);
            }
            return Process.Start(psi);
        }

        public void Dispose()
        {
            proc.Kill();
        }
    }

    public class CommsTests : IClassFixture<IBUnitFixture>
    {
        /// <summary>
        /// Reaches clsftp_win32 by reflection: the type is looked up by name in the program
        /// assembly and created with nonPublic set, so a non-public parameterless constructor is
        /// accepted. Then Uploade is called with ip, user and file, and its bool result is
        /// returned. OnlineTests also uses this helper.
        /// </summary>
        internal static bool Upload(string ip, string user, string file)
        {
            Type t = typeof(clstcp_com).Assembly.GetType("LDProgrammer.clsftp_win32");
            return (bool)t.GetMethod("Uploade").Invoke(Activator.CreateInstance(t, true), new object[] { ip, user, file });
        }

        static clstcp_com Tcp(string ip = IBUnitFixture.Unit)
        {
            // Asserts the connect succeeded, so every test using Tcp fails at once when the unit
            // does not answer.
            clstcp_com tcp = new clstcp_com(ip);
            Assert.True(tcp.Connect());
            return tcp;
        }

        [Fact]
        public void Tcp_Parameters_Network_ErrorHistory()
        {
            clstcp_com tcp = Tcp();
            ulong v;
            // Writes 0x1234 to index 21, sub-index 3, then reads the same slot back to check the
            // value round-trips.
            Assert.True(tcp.Write_Parameter_Single(21, 3, 2, 0x1234));
            Assert.True(tcp.Read_Parameter_Single(21, 3, 2, out v));
            Assert.Equal(0x1234UL, v);
            string ip, mask, gw;
            Assert.True(tcp.Read_Network_Parameter(out ip, out mask, out gw));
            Assert.Equal(IBUnitFixture.Unit, ip);
            // The error history must come back as 36 elements.
            Assert.Equal(36, tcp.Read_Error_History().Length);
            Assert.True(tcp.Clear_Error_History());
            tcp.Closed();
        }

        [Fact]
        public void Tcp_NoUnit_ConnectFails()
        {
            Assert.False(new clstcp_com("127.0.0.38").Connect());
        }

        [Fact]
        public void Ftp_Upload_Header_SumCheck_Erase()
        {
            using (TempDir dir = new TempDir())
            {
                string file = LogicBin.Write(dir.Path, "LOGIC_A", 1, 20);
                // After the uploads as user0 and user1, the checks below find the unit's own logic
                // and its down slot valid while the up slot's sum check fails.
                Assert.True(Upload(IBUnitFixture.Unit, "user0", file));
                Assert.True(Upload(IBUnitFixture.Unit, "user1", file));
                clstcp_com tcp = Tcp();
                string name;
                DateTime built;
                byte[] header;
                Assert.True(tcp.Read_Heder_Information(out name, out built));
                Assert.Equal("LOGIC_A", name);
                Assert.True(tcp.Logic_SumCheck_Self());
                Assert.True(tcp.Read_Heder_Information_down(out header));
                // The down header equals the first 32 bytes of the file that was written.
                Assert.Equal(File.ReadAllBytes(file).Take(32), header);
                Assert.True(tcp.Logic_SumCheck_down());
                Assert.False(tcp.Logic_SumCheck_up());
                Assert.True(tcp.Logic_Remove());
                // Once Logic_Remove succeeds, the unit's own sum check must fail.
                Assert.False(tcp.Logic_SumCheck_Self());
                tcp.Closed();
            }
        }

        [Fact]
        public void Ftp_Backup_ReadBackInChunks()
        {
            using (TempDir dir = new TempDir())
            {
                string backup = Path.Combine(dir.Path, "b");
                // data counts 0 to 255 and wraps through the byte cast, so data[256] is 0 again,
                // across 1200 bytes.
                byte[] logic = File.ReadAllBytes(LogicBin.Write(dir.Path, "LOGIC_B", 1, 4)), data = Enumerable.Range(0, 1200).Select(i => (byte)i).ToArray();
                File.WriteAllBytes(backup, data);
                clstcp_com tcp = Tcp();
                // The zip area is cleared and given LOGIC_B's 32-byte header and the backup length
                // before the backup is uploaded as user3; the read-back checks both.
                Assert.True(tcp.Clear_Zip());
                Assert.True(tcp.Write_Zip_Information(logic.Take(32).ToArray(), data.Length));
                Assert.True(Upload(IBUnitFixture.Unit, "user3", backup));
                string name;
                DateTime built;
                int length;
                Assert.True(tcp.Read_Zip_Information(out name, out built, out length));
                Assert.Equal("LOGIC_B", name);
                Assert.Equal(data.Length, length);
                // Read_Zip is called with 0, 1 and 2, and the results are concatenated; equality
                // with all 1200 bytes shows the three chunks cover the backup in order.
                byte[] read = Enumerable.Range(0, 3).SelectMany(i => tcp.Read_Zip((short)i)).ToArray();
                Assert.Equal(data, read);
                tcp.Closed();
            }
        }

        [Fact]
        public void Ftp_WrongUser_ShowsWinInetError() => Ui.Run(() =>
        {
            string text = null;
            using (TempDir dir = new TempDir())
            using (new Dialogs(f =>
            {
                text = Dialogs.MessageText(f);
                f.DialogResult = DialogResult.OK;
            }))
            {
                // user9 is refused by the unit, so Upload must return false after showing the
                // WinInet error.
                Assert.False(Upload(IBUnitFixture.Unit, "user9", LogicBin.Write(dir.Path, "C", 1, 1)));
            }
            Assert.StartsWith("InternetConnect Error:(12015)\nThe request to connect and log on to an FTP server failed.", text);
        });

        [Fact]
        public void Udp_StatusReply_ToOnRcv()
        {
            CUdpComm udp = new CUdpComm();
            udp.IPAddr = IBUnitFixture.Pc;
            udp.Discovery = true;
            byte[] got = null;
            IPAddress from = null;
            ManualResetEvent done = new ManualResetEvent(false);
            udp.OnRcv += (ip, data, type) =>
            {
                from = ip;
                got = data;
                done.Set();
            };
            // The client is not open before the first Send and is open after it.
            Assert.False(udp.UDP_CLIENT_ENABLE);
            // Four 0xFF bytes sent to port 40002 ask the unit for its status reply, the same
            // request NxpVersion in OnlineTests sends.
            udp.Send(new byte[] { 255, 255, 255, 255 }, IBUnitFixture.Unit, 40002);
            Assert.True(udp.UDP_CLIENT_ENABLE);
            // The reply is handled on another thread, so the test waits up to 2000 ms on the event
            // before reading from and got.
            Assert.True(done.WaitOne(2000));
            udp.Close();
            Assert.Equal(IBUnitFixture.Unit, from.ToString());
            Assert.Equal(100, got.Length);
            // The 100-byte reply must hold 255, 255, 255, 0 at bytes 5 to 8.
            Assert.Equal(new byte[] { 255, 255, 255, 0 }, got.Skip(5).Take(4));
        }

        [Fact]
        public void Monitor_Stream_ShowsForcedValues()
        {
            // Binding Pc at port 40002 receives the monitor stream sent to Pc; the 2000 ms receive
            // timeout makes a missing packet throw instead of hanging.
            using (UdpClient pc = new UdpClient(new IPEndPoint(IPAddress.Parse(IBUnitFixture.Pc), 40002)))
            {
                pc.Client.ReceiveTimeout = 2000;
                clstcp_com tcp = Tcp(IBUnitFixture.Unit2);
                // Forces input 5 and writes 0x1234 to data 10 on Unit2, then starts the stream to
                // Pc.
                Assert.True(tcp.Force_Monitor_Setting(true, 0, 5, 0, true));
                Assert.True(tcp.Force_Write_Value(10, 0x1234));
                Assert.True(tcp.Monitor_Start(IBUnitFixture.Pc));
                IPEndPoint ep = null;
                byte[] p3 = null, p4 = null;
                // Packets are told apart by their first byte; the loop runs until both a type 3
                // and a type 4 packet have arrived.
                while (p3 == null || p4 == null)
                {
                    byte[] d = pc.Receive(ref ep);
                    p3 = d[0] == 3 ? d : p3;
                    p4 = d[0] == 4 ? d : p4;
                }
                // Byte 3 of the type 3 packet must be 1 << 5 = 32, bit 5 set for the forced input.
                Assert.Equal(1 << 5, p3[3]);
                // The forced value is read little-endian from bytes 23 (low) and 24 (high) of the
                // type 4 packet.
                Assert.Equal(0x1234, p4[3 + 20] | p4[4 + 20] << 8);
                Assert.True(tcp.Force_Monitor_Setting(false, 0, 5, 0, false));
                Assert.True(tcp.Monitor_Stop());
                tcp.Closed();
                // After stopping and closing, packets already sent are drained after 300 ms; none
                // may arrive in the next 300 ms, which shows the stream ended.
                Thread.Sleep(300);
                while (pc.Available > 0)
                {
                    pc.Receive(ref ep);
                }
                Thread.Sleep(300);
                Assert.Equal(0, pc.Available);
            }
        }

        [Fact]
        public void Nmt_Reset_AppliesNewAddress()
        {
            clstcp_com tcp = Tcp(IBUnitFixture.Unit2);
            // The new address takes effect only after a reset, which the NMT Reset broadcast from
            // Pc triggers; the 3500 ms sleep gives the unit time to come back on it.
            Assert.True(tcp.Write_Network_Parameter("127.0.1.32", "255.255.0.0", "127.0.1.254"));
            tcp.Closed();
            Assert.True(CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, IPAddress.Parse(IBUnitFixture.Bcast), IBUnitFixture.Pc));
            Thread.Sleep(3500);
            tcp = Tcp("127.0.1.32");
            string ip, mask, gw;
            Assert.True(tcp.Read_Network_Parameter(out ip, out mask, out gw));
            Assert.Equal("255.255.0.0", mask);
            // Writes Unit2's original settings back and resets again, so later tests in the class
            // reach Unit2 at its usual address; the last two lines check the old address is gone
            // and the original one answers.
            Assert.True(tcp.Write_Network_Parameter(IBUnitFixture.Unit2, "255.255.255.0", "127.0.0.254"));
            tcp.Reset();
            tcp.Closed();
            Thread.Sleep(3500);
            Assert.False(new clstcp_com("127.0.1.32").Connect());
            Tcp(IBUnitFixture.Unit2).Closed();
        }
    }
}
