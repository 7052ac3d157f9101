/*
 * Talks to a network device over one TCP connection on port 50001, turning method calls into
 * command frames and the device's replies into a success flag and, for reads, decoded values. Most
 * command methods build a frame whose first two bytes pick the command and whose bytes 2-3 usually
 * hold a big-endian payload length. They then set comtype, clear ret and error_code, send
 * synchronously, raise OnSend and block in one of the Recive_Wait overloads. Replies arrive on a
 * thread-pool thread in ReceiveCallback, which gathers bytes in ms until the header's length is
 * met, judges the frame against comtype and writes recived_data, ret and error_code. The waiting
 * overload polls those fields every 10 ms for about five seconds. Connect must run first, because
 * it opens the socket and arms the receive chain that every reply depends on; Closed or Dispose
 * ends it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Net.Sockets;


namespace LDProgrammer
{
    /// <summary>
    /// One socket and a single set of reply fields serve every command: comtype, ret, error_code
    /// and recived_data are shared by the thread that sends a command and the thread-pool thread
    /// that receives the reply. A second command started before the first reply is judged therefore
    /// overwrites the first one's expectations.
    /// </summary>
    public class clstcp_com : IDisposable
    {

        /// <summary>
        /// Number of extra 10 ms polls in each Recive_Wait overload. The loops run from 0 to 500
        /// inclusive, so a silent device gets about 501 × 10 ms, a little over five seconds, before
        /// false is returned.
        /// </summary>
        private const int TimeOut = 500;
        /// <summary>
        /// Milliseconds given to the socket's SendTimeout and ReceiveTimeout in Connect. These
        /// bound the synchronous Send calls and the Receive in Closed; the BeginReceive chain is
        /// not limited by ReceiveTimeout.
        /// </summary>
        private const int Connect_Time_Out = 100;

        /// <summary>
        /// Raised with each complete length-checked reply frame, header included, and with each
        /// 0xAA frame before it is echoed. It fires on the receive callback's thread-pool thread,
        /// not on the thread that sent the command.
        /// </summary>
        public event ReciveEvent OnRecv;
        /// <summary>
        /// Raised with a label and the exact frame around each send, mostly just after Send and in
        /// a few methods just before. It also fires after each 0xAA echo, which runs on the receive
        /// thread.
        /// </summary>
        public event SendEvent OnSend;
        /// <summary>
        /// Collects received bytes until a whole frame is present. ReceiveCallback swaps in a new
        /// stream after each 0xAA frame and after each complete length-checked frame, so a partial
        /// frame carries over between reads but a handled one never does.
        /// </summary>
        protected MemoryStream ms = new MemoryStream();

        /// <summary>
        /// Tells ReceiveCallback which reply the pending command expects. ACK is the resting value:
        /// while it is set, a length-checked frame changes no flags and is only passed to OnRecv.
        /// Commands set it before sending, and several reply cases put it back to ACK after
        /// judging.
        /// </summary>
        private Com_Type comtype = Com_Type.ACK;
        /// <summary>
        /// Set true by ReceiveCallback when a reply matches comtype, or when a Write reply carries
        /// status 0. Commands clear it before sending, and the Recive_Wait overloads poll it from
        /// the caller's thread.
        /// </summary>
        public bool ret = false;
        /// <summary>
        /// 0 means no verdict yet and 1 means success. Any value above 1 is a failure set by
        /// ReceiveCallback: 2 for a read reply with the wrong leading bytes, and 2 to 5 for the
        /// Write status codes mapped there. The waits stop on 1 or on anything above 1.
        /// </summary>
        public int error_code = 0;

        /// <summary>
        /// Created by Connect. It is null before the first Connect and after Dispose or a failed
        /// Closed; Send then throws on the null reference and the calling command's catch decides
        /// the result.
        /// </summary>
        private Socket socket = null;

        /// <summary>
        /// Dotted address passed to IPAddress.Parse in Connect; a change takes effect only on the
        /// next Connect.
        /// </summary>
        public string IP_Address = "";
        /// <summary>
        /// Fixed to 50001 by the constructor and used only to build the endpoint in Connect.
        /// </summary>
        private int TCP_Port = 0;
        /// <summary>
        /// Holds the last reply frame accepted by ReceiveCallback, header included; the decoding
        /// overloads read fields from byte 4 on. Methods that pass this field as the out argument
        /// of Recive_Wait(out byte[], Com_Type) empty it before the wait, so after a failed wait it
        /// is a zero-length array rather than an older reply.
        /// </summary>
        private byte[] recived_data = null;
        private bool IsConnect = false;


        /// <summary>
        /// Stores the address and the fixed port only; no socket exists until Connect is called.
        /// </summary>
        public clstcp_com(string IP)
        {
            IP_Address = IP;
            TCP_Port = 50001;
        }

        /// <summary>
        /// Shuts both directions, closes the socket and drops it. A second call finds null and does
        /// nothing, and any exception from Shutdown or Close is swallowed. Closing makes the
        /// pending BeginReceive complete, so ReceiveCallback's EndReceive fails and the receive
        /// chain stops.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (socket != null)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                    socket = null;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates a fresh socket on every call and starts the asynchronous receive chain. It
        /// returns false on a malformed IP_Address or a refused or unreachable endpoint, and in
        /// that case the socket field is left holding the new, unconnected socket.
        /// </summary>
        public bool Connect()
        {
            try
            {
                //Create New Socket
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                //Timeout parameter
                socket.ReceiveTimeout = Connect_Time_Out;
                socket.SendTimeout = Connect_Time_Out;
                //Connect TCP
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(IP_Address), TCP_Port);
                // Blocking connect. It must come before BeginReceive, since a receive can only be
                // posted on a connected stream socket.
                socket.Connect(endPoint);
                byte[] buffer = new byte[1024];
                // Arms the first read. The same buffer is passed as the state object so that
                // ReceiveCallback can copy the bytes out of it. Without this call no reply would
                // ever reach ret or error_code, and every wait would time out.
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(this.ReceiveCallback), buffer);

                return true;

            }
            catch
            {
                return false;
            }
        }

        private void ConnectCallback(IAsyncResult AR)
        {

        }

        /// <summary>
        /// Runs on a thread-pool thread. It appends each chunk to ms and reacts once a full frame
        /// has arrived. A first byte of 0xAA is an unsolicited device frame that gets echoed back.
        /// Any other frame is judged against comtype. The receive is re-armed at the end unless
        /// the read returned no bytes or EndReceive failed.
        /// </summary>
        protected virtual void ReceiveCallback(IAsyncResult AR)
        {
            int length = 0;
            try
            {
                // If EndReceive throws, length stays 0 and no data is processed. The receive is
                // then not re-armed.
                length = socket.EndReceive(AR);
            }
            catch
            {
            }
            // EndReceive returns 0 when the peer has shut down its sending side. The chain then
            // ends here, and any command sent afterwards waits out its full timeout.
            if (length == 0)
            {
                return;
            }
            if (length > 0)
            {
                // Only the first length bytes of the 1024-byte buffer are new; the state object is
                // the same array that was handed to BeginReceive.
                ms.Write((byte[])AR.AsyncState, 0, length);
                // ToArray copies everything gathered so far. The tests below therefore see the
                // whole pending frame from its first byte, even when it arrived in several reads.
                byte[] data = ms.ToArray();
                // This branch needs no length field: whatever has been gathered is echoed in one
                // block and then discarded. comtype, ret and error_code are left alone, so a
                // command waiting at the same moment keeps waiting.
                if (data[0] == 0xAA)
                {
                    if (OnRecv != null)
                    {
                        OnRecv(data);
                    }
                    // The echo uses the same synchronous Send as the commands, here on the
                    // thread-pool thread.
                    Send(data);
                    if (OnSend != null)
                    {
                        OnSend("ACK応答", data);
                    }
                    ms = new MemoryStream();
                }
                else if (data.Length >= 4)
                {
                    // Bytes 2 and 3 are a big-endian payload length, and 4 is added for the
                    // header. For example, bytes 00 12 give 18 + 4 = 22, so the frame is handled
                    // once 22 bytes are buffered. With fewer than four bytes buffered nothing is
                    // decided and the read is simply re-armed.
                    int total = ((data[2] << 8) | data[3]) + 4;
                    // An incomplete frame stays in ms and the next read appends to it. When one
                    // read brings more than total bytes, data holds all of them, and they are
                    // judged and dropped as one frame.
                    if (ms.Length >= total)
                    {
                        // Reset before dispatch so that the next read starts a new frame; data
                        // keeps its own copy for the checks below.
                        ms = new MemoryStream();
                        // Each case compares the leading bytes with the reply expected for
                        // comtype. A match stores the frame in recived_data and sets ret true and
                        // error_code 1; any other frame sets ret false and error_code 2. With
                        // comtype ACK no case matches, and the flags stay as they were.
                        switch (comtype)
                        {
                            // A Write reply is judged by its status byte at offset 4 rather than
                            // by its leading bytes, so any frame type is accepted here.
                            case Com_Type.Write:
                                if (data.Length <= 4)
                                {
                                    // A header-only reply of exactly four bytes sets ret false but
                                    // leaves error_code at 0. The waiting Recive_Wait() then sees
                                    // neither success nor failure and runs to its timeout.
                                    ret = false;
                                }
                                else if (data[4] == 0)
                                {
                                    // Status 0 is the only success value. For example, a reply
                                    // whose bytes 2 to 4 are 00 01 00 ends here with ret true and
                                    // error_code 1.
                                    ret = true;
                                    error_code = 1;
                                }
                                else if (data[4] == 1)
                                {
                                    // Device statuses 1, 3, 4 and 0x99 map to error_code 5, 2, 3
                                    // and 4. Any of these makes the waiting Recive_Wait() return
                                    // false at its next poll.
                                    ret = false;
                                    error_code = 5;
                                }
                                else if (data[4] == 3)
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                else if (data[4] == 4)
                                {
                                    ret = false;
                                    error_code = 3;
                                }
                                else if (data[4] == 0x99)
                                {
                                    ret = false;
                                    error_code = 4;
                                }
                                else
                                {
                                    // Any other status sets ret false but leaves error_code at 0,
                                    // so the wait runs to its timeout instead of failing at once.
                                    ret = false;
                                }
                                // Putting comtype back to ACK means later frames do not overwrite
                                // ret or error_code until the next command sets comtype again.
                                comtype = Com_Type.ACK;
                                break;
                            case Com_Type.Read_Network:
                                // Reply to the network read. Its bytes 4-15 are decoded afterwards
                                // by Recive_Wait(out string, out string, out string).
                                if (data[0] == 0x80 && data[1] == 0x02)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            case Com_Type.Read_Identity:
                                if (data[0] == 0x80 && data[1] == 0x04)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            case Com_Type.Read_MAC:
                                if (data[0] == 0x80 && data[1] == 0x06)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            // Like the IO, header, error-history, zip and device-name cases, this
                            // case leaves comtype unchanged. Further length-checked frames are
                            // therefore judged as this reply until another command sets comtype.
                            case Com_Type.Read_Firmware:
                                if (data[0] == 0x8E && data[1] == 0x03)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_IO_Setting:
                                if (data[0] == 0x81 && data[1] == 0x02)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_IO_Default:
                                if (data[0] == 0x82 && data[1] == 0x04)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_IO_Status:
                                if (data[0] == 0x82 && data[1] == 0x05)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            // Two reply types pass here, 82 05 or 88 02. A frame shaped like the
                            // IO-status reply therefore also counts as a mode reply, and
                            // Recive_Wait(out IBE_Mode_Type) reads its byte 4.
                            case Com_Type.Read_Mode:
                                if ((data[0] == 0x82 && data[1] == 0x05) || (data[0] == 0x88 && data[1] == 0x02))
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            case Com_Type.Read_Status:
                                if (data[0] == 0x83 && data[1] == 0x06)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            // Only the first byte is tested, so any frame starting with 85 is
                            // accepted as a parameter reply.
                            case Com_Type.Read_SDO:
                                if (data[0] == 0x85)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            // Uses the same single-byte test as Read_SDO.
                            case Com_Type.Read_All:
                                if (data[0] == 0x85)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            case Com_Type.Read_multicast:
                                // Accepts 8B 02 or 8B 04, which answer the two multicast requests
                                // this class sends (0B 02 and 0B 04), or any frame whose first
                                // byte is 18.
                                if ((data[0] == 0x8B && (data[1] == 0x02 || data[1] == 0x04)) || data[0] == 0x18)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                comtype = Com_Type.ACK;
                                break;
                            case Com_Type.Read_Header_Info:
                                if (data[0] == 0x86 && data[1] == 0x01)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_Error_History:
                                if (data[0] == 0x8A && data[1] == 0x01)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_Zip:
                                // Both zip reads use this type: 86 06 answers the information
                                // request 06 06, and 86 07 answers the data request 06 07.
                                if (data[0] == 0x86 && (data[1] == 0x06 || data[1] == 0x07))
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_Device_Name:
                                if (data[0] == 0x80 && data[1] == 0x08)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_Header_Info_down:
                                if (data[0] == 0x87 && data[1] == 0x07)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                            case Com_Type.Read_Header_Info_up:
                                if (data[0] == 0x87 && data[1] == 0x08)
                                {
                                    recived_data = data;
                                    ret = true;
                                    error_code = 1;
                                }
                                else
                                {
                                    ret = false;
                                    error_code = 2;
                                }
                                break;
                        }
                        // Every complete length-checked frame reaches OnRecv, matched or not. This
                        // happens after the flags are updated, so a handler already sees ret and
                        // error_code for that frame.
                        if (OnRecv != null)
                        {
                            OnRecv(data);
                        }
                    }
                }
            }
            try
            {
                // Posts a new buffer for the next read; without this the chain would stop after
                // one frame. An exception here, for example after the socket has been closed, ends
                // the chain silently.
                byte[] buffer = new byte[1024];
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(this.ReceiveCallback), buffer);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Half-closes the sending side, waits for one synchronous Receive of up to 256 bytes
        /// (bounded by the 100 ms ReceiveTimeout), then closes the socket. Any exception, including
        /// that timeout or a null socket, sets the field to null without closing the socket and
        /// returns false.
        /// </summary>
        public bool Closed()
        {
            try
            {
                socket.Shutdown(SocketShutdown.Send);
                byte[] buffer = new byte[256];
                socket.Receive(buffer);
                socket.Close();
                IsConnect = false;
                return true;
            }
            catch
            {
                socket = null;
                return false;
            }
        }
        /// <summary>
        /// Resizes the socket's send buffer to the frame length and sends the frame synchronously,
        /// bounded by the 100 ms SendTimeout. Exceptions are not caught here and go to the caller.
        /// </summary>
        public void Send(byte[] send_data)
        {
            socket.SendBufferSize = send_data.Length;

            socket.Send(send_data, send_data.Length, SocketFlags.None);


        }
        /// Write IPCoinfigの際に送信する処理

        public bool Write_Network_Parameter(string ip, string mask, string gateway)
        {
            byte[] send_data;
            // Each of the three strings must split into exactly four dot-separated parts.
            // Otherwise a resource message is shown and false is returned before anything is sent.
            string[] money = ip.Trim().Split('.');
            string[] money2 = mask.Trim().Split('.');
            string[] money3 = gateway.Trim().Split('.');
            if (money.Length != 4)
            {
                MessageBox.Show(Properties.Resources.clstcp_com_338);
                return false;
            }
            if (money2.Length != 4)
            {
                MessageBox.Show(Properties.Resources.clstcp_com_344);
                return false;
            }
            if (money3.Length != 4)
            {
                MessageBox.Show(Properties.Resources.clstcp_com_350);
                return false;
            }
            try
            {
                // The 16-byte frame holds a four-byte header followed by address, mask and
                // gateway, four bytes each.
                send_data = new byte[16];

                //固定値
                send_data[0] = (byte)0x00;
                send_data[1] = 0x01;
                send_data[2] = 0x00;
                send_data[3] = 0x12;

                // Octets go out in reverse order: part 3 lands in byte 4 and part 0 in byte 7, so
                // parts 1, 2, 3 and 4 are sent as 4, 3, 2, 1. Convert.ToByte throws for text that
                // is not a number from 0 to 255, and the catch below reports that.
                for (int i = 0; i <= 3; i++)
                {
                    send_data[4 + i] = System.Convert.ToByte(money[3 - i]);
                }
                for (int i = 0; i <= 3; i++)
                {
                    send_data[8 + i] = System.Convert.ToByte(money2[3 - i]);
                }
                for (int i = 0; i <= 3; i++)
                {
                    send_data[12 + i] = System.Convert.ToByte(money3[3 - i]);
                }
              
                // Flags are cleared and comtype is set before Send, so a reply that arrives
                // quickly is judged as a Write reply against fresh values.
                ret = false;
                comtype = Com_Type.Write;
                error_code = 0;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ネットワークアドレス変更送信", send_data);
                }
                // Blocks the calling thread for up to about five seconds until ReceiveCallback has
                // mapped the status byte.
                return Recive_Wait();
            }
            catch (Exception ex)
            {
                // Conversion failures and send errors both end here in a message box, shown from
                // whichever thread called this method.
                MessageBox.Show("WriteCofigIPCommandSend" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Sends the header-only request 00 02. The strings are filled by Recive_Wait(out string,
        /// out string, out string) and stay empty when the wait fails or Send throws.
        /// </summary>
        public bool Read_Network_Parameter(out string ip, out string subnet, out string gateway)
        {
            ip = "";
            subnet = "";
            gateway = "";

            byte[] send_data = new byte[4];

            send_data[0] = 0x00;
            send_data[1] = 0x02;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            try
            {
                comtype = Com_Type.Read_Network;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ネットワーク情報読出し送信", send_data);
                }
                return Recive_Wait(out ip, out subnet, out gateway);
            }
            catch
            {
                return false;
            }

        }

        public bool Write_Identity_Information(UInt64 serial_no)
        {
            byte[] send_data = new byte[8];

            send_data[0] = 0x00;
            send_data[1] = 0x03;
            send_data[2] = 0x00;
            send_data[3] = 12;

            // Only the low 32 bits of serial_no are sent, least significant byte first: 0x01020304
            // gives 04 03 02 01. Any higher bits are dropped.
            send_data[4] = (byte)(((serial_no) & 0xff));
            send_data[5] = (byte)(((serial_no) >> 8) & 0xff);
            send_data[6] = (byte)(((serial_no) >> 16) & 0xff);
            send_data[7] = (byte)(((serial_no) >> 24) & 0xff);

            try
            {

                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("シリアル登録送信", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Decoding happens in the five-output Recive_Wait overload. When the wait fails or throws,
        /// all five outputs stay 0.
        /// </summary>
        public bool Read_Identity_Information(out int vendr_id, out int device_type, out int product_code, out int revision, out UInt64 serial_no)
        {
            vendr_id = 0;
            device_type = 0;
            product_code = 0;
            revision = 0;
            serial_no = 0;

            byte[] send_data = new byte[4];

            send_data[0] = 0x00;
            send_data[1] = 0x04;
            send_data[2] = 0x00;
            send_data[3] = 0x00;

            try
            {

                comtype = Com_Type.Read_Identity;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("シリアル読出し送信", send_data);
                }
                return Recive_Wait(out vendr_id, out device_type, out product_code, out revision, out serial_no);

            }
            catch
            {
                return false;
            }

        }

        public bool Write_MAC_Address(byte[] mac)
        {
            byte[] send_data = new byte[10];
            send_data[0] = 0x00;
            send_data[1] = 0x05; ;
            send_data[2] = 0x00;
            send_data[3] = 0x06; ;

            // mac must hold at least six bytes. A shorter array throws IndexOutOfRangeException
            // out of this method, because these copies come before the try; extra bytes are
            // ignored.
            send_data[4] = mac[0];
            send_data[5] = mac[1];
            send_data[6] = mac[2];
            send_data[7] = mac[3];
            send_data[8] = mac[4];
            send_data[9] = mac[5];
            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("MAC登録送信", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Read_MAC_Address(out byte[] mac)
        {
            mac = new byte[6];

            byte[] send_data = new byte[4];

            send_data[0] = 0x00;
            send_data[1] = 0x06;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            try
            {
                Send(send_data);
                comtype = Com_Type.Read_MAC;
                error_code = 0;
                ret = false;
                if (OnSend != null)
                {
                    OnSend("MAC読出し送信", send_data);
                }
                // Recive_Wait(out byte[]) replaces mac with a new six-byte array before polling,
                // so a failed read leaves zeros.
                return Recive_Wait(out mac);

            }
            catch
            {
                return false;
            }

        }

        public bool Write_Device_Name(string device_name)
        {
            // A null name throws here, before the try. Encoding.ASCII turns characters outside
            // 0-127 into '?'.
            byte[] str = Encoding.ASCII.GetBytes(device_name);
            byte[] send_data = new byte[4 + str.Length];
            send_data[0] = 0x00;
            send_data[1] = 0x07; ;
            // Bytes 2-3 hold the encoded name length big-endian. For example, a five-character
            // name gives 00 05 and a nine-byte frame.
            send_data[2] = (byte)(((str.Length) >> 8) & 0xff);
            send_data[3] = (byte)((str.Length) & 0xff);

            str.CopyTo(send_data, 4);

            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("デバイス名登録送信", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Read_Device_Name(out string device_name)
        {
            device_name = "";

            byte[] send_data = new byte[4];

            send_data[0] = 0x00;
            send_data[1] = 0x08;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            byte[] recive_data = new byte[] { };
            try
            {
                Send(send_data);
                comtype = Com_Type.Read_Device_Name;
                error_code = 0;
                ret = false;
                if (OnSend != null)
                {
                    OnSend("デバイス名読出し送信", send_data);
                }
                ret =  Recive_Wait(out recive_data, Com_Type.Read_All);
                // The name length is taken from the reply's own bytes 2-3, and the name is decoded
                // from byte 4; for example, 00 05 reads five bytes. If the wait failed,
                // recive_data is empty, the indexing throws, and the catch returns false.
                int size = ((recive_data[2] << 8) | (recive_data[3]));
                device_name = Encoding.ASCII.GetString(recive_data, 4, size).Trim();
                return ret;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Polls the fields filled by ReceiveCallback, sleeping 10 ms between checks. It returns
        /// true once ret is true with error_code 1, false as soon as error_code is above 1, and
        /// false after 501 polls. Statuses that leave error_code at 0 therefore cost the full wait.
        /// </summary>
        private bool Recive_Wait()
        {

            for (int i = 0; i <= TimeOut; i++)
            {
                if ((ret == true) && (error_code == 1))
                {
                    return true;
                }
                else
                {
                    if (error_code > 1)
                    {
                        return false;
                    }

                }
                System.Threading.Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>
        /// Waits for ret alone and fails early on any non-zero error_code while ret is false. On
        /// success it formats bytes 7 down to 4, 11 down to 8 and 15 down to 12 as dotted strings,
        /// undoing the reversal in Write_Network_Parameter: bytes 4-7 holding 4, 3, 2, 1 read back
        /// in the order 1, 2, 3, 4.
        /// </summary>
        private bool Recive_Wait(out string ip, out string subnet, out string gateway)
        {
            int i = 0;
            ip = "";
            subnet = "";
            gateway = "";
            for (; i <= TimeOut; i++)
            {
                if (ret == true)
                {
                    try
                    {
                        for (int j = 7; j >= 4; j--)
                        {
                            ip = ip + (recived_data[j].ToString());
                            if (j != 4)
                            {
                                ip = ip + ".";
                            }
                        }

                        for (int j = 11; j >= 8; j--)
                        {
                            subnet = subnet + (recived_data[j].ToString());
                            if (j != 8)
                            {
                                subnet = subnet + ".";
                            }
                        }

                        for (int j = 15; j >= 12; j--)
                        {
                            gateway = gateway + (recived_data[j].ToString());
                            if (j != 12)
                            {
                                gateway = gateway + ".";
                            }
                        }
                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        // A reply shorter than 16 bytes throws while being indexed and returns
                        // false; the strings may then hold a partly built value.
                        return false;
                    }
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// ［リセット］コマンド送信
        /// </summary>
        /// <returns>Boolean</returns>
        public bool Reset()
        {
            byte[] send_data = { 0x03, 0x01, 0, 0 }; ;
            // This command returns true as soon as the frame is sent and does not wait. comtype
            // stays Write, so a reply that arrives later still sets ret and error_code.
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("リセット", send_data);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ［スタート］コマンド送信 応答待ちが必要
        /// </summary>
        /// <returns>Boolean</returns>
        public bool Start()
        {

            byte[] send_data = { 0x03, 0x02, 0, 0 };

            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("スタート", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ［ストップ］コマンド送信 応答待ちが必要
        /// </summary>
        /// <returns>Boolean</returns>
        public bool Stop()
        {

            byte[] send_data = { 0x03, 0x03, 0, 0 };

            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ストップ", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reply byte 4 becomes status through Recive_Wait(out int). The reply must start 83 06,
        /// which differs from the request's own bytes 03 04.
        /// </summary>
        public bool Get_Status(out int status)
        {
            status = 0;
            byte[] send_data = new byte[4];
            send_data[0] = 0x03;
            send_data[1] = 0x04;
            send_data[2] = 0x00;
            send_data[3] = 0x00;

            try
            {
                comtype = Com_Type.Read_Status;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ステータス読出し送信", send_data);
                }
                return Recive_Wait(out status);
            }
            catch
            {
                return false;
            }

        }

        public bool Write_Parameter_Single(int Index, int SubIndex, int Length, UInt32 Data)
        {

            // The frame is seven header-and-address bytes plus Length data bytes. Byte 3 counts
            // the three address bytes plus the data, so Length 2 gives 5 and a nine-byte frame.
            byte[] send_data = new byte[7 + Length];
            send_data[0] = 0x04;
            send_data[1] = 0x00;
            send_data[2] = 0x00;
            send_data[3] = System.Convert.ToByte(Length + 3);

            // Index is cut to its low byte by the cast. SubIndex, Length and Length + 3 go through
            // Convert.ToByte, which throws OverflowException outside 0-255; these lines come
            // before the try, so that exception leaves the method.
            send_data[4] = (byte)Index;
            send_data[5] = System.Convert.ToByte(SubIndex);
            send_data[6] = System.Convert.ToByte(Length);
            for (int i = 0; i < Length; i++)
            {
                // Data goes out most significant byte first, within Length bytes. For Length 2 and
                // Data 0x1234: i=0 shifts by 8 and gives 0x12, then i=1 shifts by 0 and gives
                // 0x34.
                send_data[7 + i] = (byte)((Data >> (((Length - i - 1) * 8))) & 0xff);
            }

            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("パラメータWrite", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Write_Parameter_All(byte mode, byte[] Data)
        {

            byte[] send_data = new byte[4 + Data.Length];
            send_data[0] = 0x04;
            send_data[1] = mode;
            // Bytes 2-3 carry Data.Length big-endian, and only its low 16 bits fit. The whole
            // array is still copied after the header.
            send_data[2] = (byte)((Data.Length >> 8) &0xff);
            send_data[3] = (byte)(Data.Length & 0xff);


            for (int i = 0; i < Data.Length; i++)
            {
                send_data[4 + i] = Data[i];
            }

            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);

                if (OnSend != null)
                {
                    OnSend("パラメータWrite", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Read_Parameter_Single(int Index, int SubIndex, int Length, out ulong data)
        {
            data = 0;
            byte[] send_data = new byte[7];
            send_data[0] = 0x05;
            send_data[1] = 0x00;
            send_data[2] = 0x00;
            send_data[3] = (byte)0x03;

            send_data[4] = (byte)Index;
            send_data[5] = System.Convert.ToByte(SubIndex);
            send_data[6] = System.Convert.ToByte(Length);

            comtype = Com_Type.Read_SDO;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("パラメータRead", send_data);
                }
                // The value is rebuilt by Recive_Wait(out UInt64) from the width the device
                // reports in reply byte 6, not from the Length requested here.
                return Recive_Wait(out data);


            }
            catch
            {
                return false;
            }

        }

        public byte[] Read_Parameter_All(byte mode)
        {
            byte[] send_data = new byte[4];
            send_data[0] = 0x05;
            // The switch has only a default, so byte 1 is always mode.
            switch (mode)
            {
                default:
                    send_data[1] = mode;
                    break;
            }
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Read_All;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("パラメータRead", send_data);
                }
                byte[] receive_all;
                // Returns the whole accepted reply, header included, so the payload starts at
                // index 4. null means a rejected reply, a timeout or a send error.
                if (Recive_Wait(out receive_all, comtype) == true)
                {
                    return receive_all;
                }
                else
                {
                    return null;
                }

            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Build time and name are unpacked by Recive_Wait(out string, out DateTime). On failure
        /// logic_name stays empty and build_time stays DateTime's default.
        /// </summary>
        public bool Read_Heder_Information(out string logic_name, out System.DateTime build_time)
        {
            logic_name = "";
            build_time = new DateTime();

            byte[] send_data = new byte[4];
            send_data[0] = 0x06;
            send_data[1] = 0x01;
            send_data[2] = 0x00;
            send_data[3] = 0x01;
            comtype = Com_Type.Read_Header_Info;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ヘッダ情報Read", send_data);
                }
                return Recive_Wait(out logic_name, out build_time);

            }
            catch
            {
                return false;
            }

        }

        public bool Read_Heder_Information(out byte[] binheader)
        {
            byte[] send_data = new byte[4];
            // Allocated up front, so callers get 32 zero bytes when the request fails.
            binheader = new byte[32];


            send_data[0] = 0x06;
            send_data[1] = 0x01;
            send_data[2] = 0x00;
            send_data[3] = 0x01;
            comtype = Com_Type.Read_Header_Info;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ヘッダ情報Read", send_data);
                }
                byte[] recived_all;
                ret = Recive_Wait(out recived_all, Com_Type.Read_All);
                if (ret)
                {
                    try
                    {
                        // Copies the 32 bytes that follow the header. A reply with fewer than 36
                        // bytes makes Array.Copy throw and the method report false, with binheader
                        // still all zero.
                        Array.Copy(recived_all, 4, binheader, 0, 32);

                    }
                    catch
                    {
                        ret = false;
                    }
                }

                return ret;

            }
            catch
            {
                return false;
            }
        }
        




        /// <summary>
        /// Sends the header-only request 06 02. As with the other header-only commands here, the
        /// result rests entirely on ReceiveCallback's mapping of the Write status byte.
        /// </summary>
        public bool Logic_Remove()
        {
            byte[] send_data = new byte[4];
            send_data[0] = 0x06;
            send_data[1] = 0x02;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ロジック削除", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Header-only request 06 03, judged by the Write status byte like Logic_Remove.
        /// </summary>
        public bool Logic_SumCheck_Self()
        {

            byte[] send_data = new byte[4];
            send_data[0] = 0x06;
            send_data[1] = 0x03;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ロジックサムチェック実行", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// プロパティ削除 Down
        /// </summary>
        /// <returns></returns>
        public bool Property_Remove_down()
        {
            // The 07 group comes in down/up pairs that differ only in byte 1: 01/02 and 03/04 for
            // the two removals, 05/06 for the checks, and 07/08 for the header reads.
            byte[] send_data = new byte[4];
            send_data[0] = 0x07;
            send_data[1] = 0x01;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("プロパティー削除（Down）", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// プロパティ削除 Up
        /// </summary>
        /// <returns></returns>
        public bool Property_Remove_up()
        {
            byte[] send_data = new byte[4];
            send_data[0] = 0x07;
            send_data[1] = 0x02;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("プロパティー削除（Up）", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Header-only 07 03; Logic_Remove_up below differs only in byte 1 (04).
        /// </summary>
        public bool Logic_Remove_down()
        {
            byte[] send_data = new byte[4];
            send_data[0] = 0x07;
            send_data[1] = 0x03;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ロジック削除（Down）", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Logic_Remove_up()
        {
            byte[] send_data = new byte[4];
            send_data[0] = 0x07;
            send_data[1] = 0x04;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ロジック削除（Up）", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Header-only 07 05, judged as a Write status; the up variant sends 07 06.
        /// </summary>
        public bool Logic_SumCheck_down()
        {
            byte[] send_data = new byte[4];
            send_data[0] = 0x07;
            send_data[1] = 0x05;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null) 
                {
                    OnSend("ロジックサムチェック（down）", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Logic_SumCheck_up()
        {
            byte[] send_data = new byte[4];
            send_data[0] = 0x07;
            send_data[1] = 0x06;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ロジックサムチェック（Up）", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Uses the same 32-byte copy as Read_Heder_Information(out byte[]), but the reply must
        /// start 87 07. Read_Heder_Information_up expects 87 08.
        /// </summary>
        public bool Read_Heder_Information_down(out byte[] binheader)
        {
            byte[] send_data = new byte[4];
            binheader = new byte[32];


            send_data[0] = 0x07;
            send_data[1] = 0x07;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Read_Header_Info_down;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ヘッダ情報Read", send_data);
                }
                byte[] recived_all;
                ret = Recive_Wait(out recived_all, Com_Type.Read_All);
                if (ret)
                {
                    try
                    {
                        Array.Copy(recived_all, 4, binheader, 0, 32);

                    }
                    catch
                    {
                        ret = false;
                    }
                }

                return ret;

            }
            catch
            {
                return false;
            }
        }

        public bool Read_Heder_Information_up(out byte[] binheader)
        {
            byte[] send_data = new byte[4];
            binheader = new byte[32];

            send_data[0] = 0x07;
            send_data[1] = 0x08;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            comtype = Com_Type.Read_Header_Info_up;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("ヘッダ情報Read", send_data);
                }
                byte[] recived_all;
                ret = Recive_Wait(out recived_all, Com_Type.Read_All);
                if (ret)
                {
                    try
                    {
                        Array.Copy(recived_all, 4, binheader, 0, 32);

                    }
                    catch
                    {
                        ret = false;
                    }
                }

                return ret;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The enum goes out as its numeric value in a one-byte payload: Normal 0, File_Mode 1,
        /// Firmware_Mode 2.
        /// </summary>
        public bool Write_Operational_Mode(IBE_Mode_Type type)
        {
            byte[] send_data = new byte[5] { (byte)0x08, (byte)0x01, (byte)0x00, (byte)0x01, (byte)type };
            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IB-Eモード切替送信", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// type starts as Normal, so a failed read cannot be told apart from a Normal device by
        /// type alone; only the return value tells them apart.
        /// </summary>
        public bool Read_Operational_Mode(out IBE_Mode_Type type)
        {
            type = IBE_Mode_Type.Normal;
            byte[] send_data = new byte[4];
            send_data[0] = 0x08;
            send_data[1] = 0x02;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            try
            {

                comtype = Com_Type.Read_Mode;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IBEモード読出し送信", send_data);
                }
                return Recive_Wait(out type);


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// mode is sent unchanged as the only payload byte, and the reply is judged as a Write
        /// status.
        /// </summary>
        public bool Change_Firmware_Mode(byte mode)
        {
            byte[] send_data = new byte[5] { (byte)0x09, (byte)0x01, (byte)0x00, (byte)0x01, mode };
            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IB-Eﾌｧｰﾑ書込みモード切替送信", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Has the same one-byte-payload shape as Change_Firmware_Mode, with subcommand 02.
        /// </summary>
        public bool Remove_Firmware_Data(byte mode)
        {
            byte[] send_data = new byte[5] { (byte)0x09, (byte)0x02, (byte)0x00, (byte)0x01, mode };
            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IB-Eﾌｧｰﾑデータ削除", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        public bool Send_Binary_Info(byte mode, byte[] binary)
        {
            byte[] send_data = new byte[10];
            send_data[0] = (byte)0x09;
            // mode 1 selects subcommand 03 and any other value selects 05. Write_Binary_Data uses
            // the same split with 04 and 06.
            if (mode == 1)
            {
                send_data[1] = (byte)0x03;
            }
            else
            {
                send_data[1] = (byte)0x05;
            }
            send_data[2] = 0x00;
            send_data[3] = (byte)0x06;
            int length = binary.Length;
            // Bytes 4-7 hold the total length big-endian; for example, 1300 gives 00 00 05 14. A
            // null binary throws here, before the try.
            send_data[4] = (byte)((length >> 24) & 0xff);
            send_data[5] = (byte)((length >> 16) & 0xff);
            send_data[6] = (byte)((length >> 8) & 0xff);
            send_data[7] = (byte)(length & 0xff);
            // The block count rounds up to whole 512-byte blocks: 1300 / 512 is 2 with 276 left
            // over, so 3 is sent in bytes 8-9. An empty array gives 0. Nothing in this class
            // splits the data, so callers pass each block to Write_Binary_Data themselves.
            int count = length / 512;
            if (length % 512 != 0)
            {
                count++;
            }
            send_data[8] = (byte)((count >> 8) & 0xff);
            send_data[9] = (byte)(count & 0xff);
            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IB-Eバイナリ情報送信", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        public bool Write_Binary_Data(byte mode, byte[] binary, int count)
        {
            int length = binary.Length;
            byte[] send_data = new byte[6 + length];
            send_data[0] = (byte)0x09;
            if (mode == 1)
            {
                send_data[1] = (byte)0x04;
            }
            else
            {
                send_data[1] = (byte)0x06;
            }
            // In this frame bytes 2-3 carry count (its low 16 bits, big-endian) and the block's
            // own length follows in bytes 4-5. The header is therefore six bytes long and the data
            // starts at index 6.
            send_data[2] = (byte)((count >> 8) & 0xff);
            send_data[3] = (byte)(count & 0xff);
            send_data[4] = (byte)((length >> 8) & 0xff);
            send_data[5] = (byte)((length) & 0xff);
            Array.Copy(binary, 0, send_data, 6, length);

            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IB-Eバイナリ情報送信", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends subcommand 07 with mode as its only payload byte, judged as a Write status.
        /// </summary>
        public bool Binary_Send_Complete(byte mode)
        {
            byte[] send_data = new byte[5] { (byte)0x09, (byte)0x07, (byte)0x00, (byte)0x01, mode };
            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IB-Eバイナリデータ送信完了", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same shape as Binary_Send_Complete, with subcommand 08.
        /// </summary>
        public bool Binary_Update(byte mode)
        {
            byte[] send_data = new byte[5] { (byte)0x09, (byte)0x08, (byte)0x00, (byte)0x01, mode };
            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IB-Eバイナリデータ送信完了", send_data);
                }
                return Recive_Wait();


            }
            catch
            {
                return false;
            }
        }

        public bool Monitor_Start(string pc_address)
        {
            int i = 0;
            // pc_address must split into at least four numeric parts. Fewer parts or non-numeric
            // text throw here, before the try, and leave the method; parts after the fourth are
            // ignored.
            string[] str = pc_address.Split('.');
            byte[] adrraw = new Byte[4];
            for (i = 0; i < 4; i++)
            {
                adrraw[i] = System.Convert.ToByte(str[i]);
            }

            byte[] send_data = new byte[8] { (byte)0x0C, (byte)0x01, (byte)0x00, (byte)0x04, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00 };
            // Octets are placed in written order, unlike Write_Network_Parameter, which reverses
            // them.
            send_data[4] = (byte)(adrraw[0]);
            send_data[5] = (byte)(adrraw[1]);
            send_data[6] = (byte)(adrraw[2]);
            send_data[7] = (byte)(adrraw[3]);


            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;

            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("モニタースタート送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }
        public bool Monitor_Stop()
        {
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                byte[] send_data = new byte[] { (byte)0x0C, (byte)0x02, (byte)0x00, (byte)0x00 };
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("モニターストップ送信", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// timeout is sent unchanged as the single payload byte, so its type limits it to 0-255.
        /// </summary>
        public bool Monitor_Connect_Check(byte timeout)
        {
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                byte[] send_data = new byte[] { (byte)0x0C, (byte)0xFF, (byte)0x00, (byte)0x01, (byte)timeout };
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("モニタ接続確認コマンド送信", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Uses the same address handling and preconditions as Monitor_Start, with subcommand 03.
        /// </summary>
        public bool Current_Monitor_Start(string pc_address)
        {
            int i = 0;
            string[] str = pc_address.Split('.');
            byte[] adrraw = new Byte[4];
            for (i = 0; i < 4; i++)
            {
                adrraw[i] = System.Convert.ToByte(str[i]);
            }

            byte[] send_data = new byte[8] { (byte)0x0C, (byte)0x03, (byte)0x00, (byte)0x04, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00 };
            send_data[4] = (byte)(adrraw[0]);
            send_data[5] = (byte)(adrraw[1]);
            send_data[6] = (byte)(adrraw[2]);
            send_data[7] = (byte)(adrraw[3]);


            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;

            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("電流モニタースタート送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }
        public bool Current_Monitor_Stop()
        {
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                byte[] send_data = new byte[] { (byte)0x0C, (byte)0x04, (byte)0x00, (byte)0x00 };
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("電流モニターストップ送信", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }


        public bool Force_Monitor_Setting(bool mode, int type, int address, int source, bool value)
        {
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                // The ten-byte frame has a six-byte payload: type in byte 4, address big-endian in
                // bytes 5-6 (0x0123 gives 01 23), source in byte 7, the mode flag in byte 8 and
                // the value in byte 9. The casts cut type and source to their low byte.
                byte[] send_data = new byte[] { (byte)0x0D, (byte)0x01, (byte)0x00, (byte)0x06, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00 };
                send_data[4] = (byte)type;
                send_data[7] = (byte)source;
                send_data[5] = (byte)((address >> 8) & 0xff);//上位位置アドレス
                send_data[6] = (byte)(address & 0xff);//下位位置アドレス
                // value is encoded only when mode is true; otherwise byte 9 keeps its initial 0.
                if (mode)
                {
                    send_data[8] = 1;
                    if (value)
                    {
                        send_data[9] = 1;
                    }
                    else
                    {
                        send_data[9] = 0;
                    }
                }
                else
                {

                    send_data[8] = 0;
                }
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("強制入出力モードコマンド送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sends a one-byte value after a big-endian 16-bit address, with header length 3. A call
        /// with an int value binds to the int overload below, so the value must be typed as byte to
        /// reach this one.
        /// </summary>
        public bool Force_Write_Value(int address, byte write_data)
        {
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                byte[] send_data = new byte[] { (byte)0x0D, (byte)0x02, (byte)0x00, (byte)0x03, (byte)0x00, (byte)0x00, (byte)0x00 };

                send_data[4] = (byte)((address >> 8) & 0xff);//上位位置アドレス
                send_data[5] = (byte)(address & 0xff);//下位位置アドレス
                send_data[6] = write_data;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("強制入出力モードコマンド送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }
        public bool Force_Write_Value(int address, int write_data)
        {
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            byte[] adrraw = new byte[2];
            try
            {
                // The value is sent as its low 16 bits, high byte first: 0x1234 gives 12 34, and
                // the header length becomes 4.
                adrraw[0] = (byte)((write_data >> 8) & 0xff);
                adrraw[1] = (byte)(write_data & 0xff);
            }
            catch
            {
            }
            try
            {
                byte[] send_data = new byte[] { (byte)0x0D, (byte)0x02, (byte)0x00, (byte)0x04, (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00 };

                send_data[4] = (byte)((address >> 8) & 0xff);//上位位置アドレス
                send_data[5] = (byte)(address & 0xff);//下位位置アドレス
                send_data[6] = (byte)(adrraw[0]);
                send_data[7] = (byte)(adrraw[1]);
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("強制入出力モードコマンド送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }

        }

        public bool Send_Password2(string strpass)
        {
            byte[] str = Encoding.UTF8.GetBytes(strpass.Trim());
            int strlength = str.Length;
            int cmdlength = (4 + strlength);
            byte[] send_data = new byte[cmdlength];
            send_data[0] = (byte)0x0E;
            send_data[1] = (byte)0x01;
            send_data[2] = (byte)0x00;
            // Byte 3 holds the whole frame length, header included, so a six-byte UTF-8 password
            // gives 10. Convert.ToByte throws for frames over 255 bytes, and that happens before
            // the try.
            send_data[3] = System.Convert.ToByte(cmdlength);
            for (int i = 0; i < str.Length; i++)
            {
                send_data[4 + i] = str[i];
            }
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("パスワード２送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }

        }

        public bool Write_IO_Connection_Config(int in_id, int in_size, int out_id, int out_size)
        {
            byte[] send_data = new byte[12];
            // Each value is sent as its low 16 bits, high byte first, in the order in_id, in_size,
            // out_id, out_size; for example, in_id 0x0164 gives 01 64. The four-output Recive_Wait
            // overload reads them back from bytes 4-11 in the same order.
            byte in_id_low = (byte)(in_id & 0xff);
            byte in_id_high = (byte)((in_id >> 8) & 0xff);
            byte in_size_low = (byte)(in_size & 0xff);
            byte in_size_high = (byte)((in_size >> 8) & 0xff);
            byte out_id_low = (byte)(out_id & 0xff);
            byte out_id_high = (byte)((out_id >> 8) & 0xff);
            byte out_size_low = (byte)(out_size & 0xff);
            byte out_size_high = (byte)((out_size >> 8) & 0xff);
            send_data[0] = (byte)0x01;
            send_data[1] = (byte)0x01;
            send_data[2] = (byte)0x00;
            send_data[3] = (byte)0x08;
            send_data[4] = in_id_high;
            send_data[5] = in_id_low;
            send_data[6] = in_size_high;
            send_data[7] = in_size_low;
            send_data[8] = out_id_high;
            send_data[9] = out_id_low;
            send_data[10] = out_size_high;
            send_data[11] = out_size_low;
            try
            {

                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IOコネクションインスタンスID変更", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The reply must start 81 02; on failure all four outputs stay 0.
        /// </summary>
        public bool Read_IO_Connection_Config(out int in_id, out int in_size, out int out_id, out int out_size)
        {
            in_size = 0;
            in_id = 0;
            out_size = 0;
            out_id = 0;

            byte[] send_data = new byte[4] { (byte)0x01, (byte)0x02, (byte)0x00, (byte)0x00 };
            try
            {


                comtype = Com_Type.Read_IO_Setting;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IOコネクションインスタンスID読出し", send_data);
                }
                return Recive_Wait(out in_id, out in_size, out out_id, out out_size);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Header-only 02 01; IO_Connection_Stop sends 02 02 in the same way.
        /// </summary>
        public bool IO_Connection_Start()
        {
            byte[] send_data = new byte[4] { (byte)0x02, (byte)0x01, (byte)0x00, (byte)0x00 };
            try
            {

                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IOコネクションスタート", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool IO_Connection_Stop()
        {

            byte[] send_data = new byte[4] { (byte)0x02, (byte)0x02, (byte)0x00, (byte)0x00 };
            try
            {


                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IOコネクションストップ", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }
        public bool Write_IO_Connection_Default(int mode)
        {

            // mode is cut to its low byte and sent as the only payload byte.
            // Read_IO_Connection_Default returns the reply's byte 4 as an int.
            byte[] send_data = new byte[5] { (byte)0x02, (byte)0x03, (byte)0x00, (byte)0x01, (byte)mode };
            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IOコネクションデフォルト設定送信", send_data);
                }
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Read_IO_Connection_Default(out int mode)
        {
            mode = 0;

            byte[] send_data = new byte[4] { (byte)0x02, (byte)0x04, (byte)0x00, (byte)0x00 };
            try
            {

                comtype = Com_Type.Read_IO_Default;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IOコネクションデフォルト設定読出し", send_data);
                }
                return Recive_Wait(out mode);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Decoded like Get_Status, from reply byte 4, but the reply must start 82 05.
        /// </summary>
        public bool Read_IO_Connection_Status(out int status)
        {
            status = 0;
            byte[] send_data = new byte[4] { (byte)0x02, (byte)0x05, (byte)0x00, (byte)0x00 };
            try
            {

                comtype = Com_Type.Read_IO_Status;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("IOコネクションデフォルト設定読出し", send_data);
                }
                return Recive_Wait(out status);

            }
            catch
            {
                return false;
            }
        }

        public bool Write_multicast_Address(string[] ip_list)
        {
            int ip_num = ip_list.Length;
            // The frame is the header, one count byte and four bytes per address. Two addresses
            // give 5 + 8 = 13 bytes, with bytes 2-3 holding 13 - 4 = 9. An empty list sends a
            // count of 0, and the count byte keeps only the low 8 bits of the list length.
            byte[] send_data = new byte[5 + (ip_num * 4)];
            send_data[0] = 0x0B;
            send_data[1] = 0x01;
            send_data[2] = (byte)(((send_data.Length - 4) >> 8) & 0xff);
            send_data[3] = (byte)((send_data.Length - 4) & 0xff);
            send_data[4] = (byte)ip_num;
            try
            {
                for (int i = 0; i < ip_num; i++)
                {
                    // Each entry must have four numeric parts, placed in written order. A short or
                    // non-numeric entry throws inside the try, and the method returns false
                    // without sending.
                    string[] ip_sep = ip_list[i].Split('.');
                    send_data[5 + i * 4] = System.Convert.ToByte(ip_sep[0]);
                    send_data[6 + i * 4] = System.Convert.ToByte(ip_sep[1]);
                    send_data[7 + i * 4] = System.Convert.ToByte(ip_sep[2]);
                    send_data[8 + i * 4] = System.Convert.ToByte(ip_sep[3]);
                }
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("マルチキャスト設定書込み", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }

        public bool Read_multicast_Address(out string[] str_ip)
        {
            str_ip = new string[1];
            byte[] send_data = new byte[4];
            send_data[0] = 0x0B;
            send_data[1] = 0x02;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            try
            {

                comtype = Com_Type.Read_multicast;
                error_code = 0;
                ret = false;
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("マルチキャスト設定読出し", send_data);
                }
                // The wait sets str_ip to null before polling, so after a timeout or a rejected
                // reply it is null. Only an exception from Send leaves the one-element array set
                // above.
                return Recive_Wait(out  str_ip);


            }
            catch
            {
                return false;
            }
        }

        public bool Write_Send_multicast_Address(string strip)
        {
            byte[] send_data = new byte[8];
            send_data[0] = 0x0B;
            send_data[1] = 0x03;
            send_data[2] = 0x00;
            send_data[3] = 0x04;
            // Conversion happens before the try, so a malformed address throws out of this method;
            // octets go out in written order.
            string[] str_ip_address = strip.Split('.');
            send_data[4] = System.Convert.ToByte(str_ip_address[0]);//数字に変換
            send_data[5] = System.Convert.ToByte(str_ip_address[1]);
            send_data[6] = System.Convert.ToByte(str_ip_address[2]);
            send_data[7] = System.Convert.ToByte(str_ip_address[3]);
            try
            {
                comtype = Com_Type.Write;
                error_code = 0;
                ret = false;
                if (OnSend != null)
                {
                    OnSend("送信マルチキャストアドレス書込み", send_data);
                }

                Send(send_data);
                return Recive_Wait();

            }
            catch
            {
                return false;
            }
        }

        public bool Read_Send_multicast_Address(out string multicast)
        {
            multicast = "";
            byte[] send_data = new byte[4];
            send_data[0] = 0x0B;
            send_data[1] = 0x04;
            send_data[2] = 0x00;
            send_data[3] = 0x00;
            try
            {


                comtype = Com_Type.Read_multicast;
                error_code = 0;
                ret = false;
                if (OnSend != null)
                {
                    OnSend("マルチキャスト設定読出し", send_data);
                }
                Send(send_data);
                return Recive_Wait(out multicast);

            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Uses the same two command bytes as Send_Password2 but no payload, and is judged as a
        /// Write status.
        /// </summary>
        public bool SaveParameter1()
        {
            byte[] send_data = new byte[4] { (byte)0x0E, (byte)0x01, (byte)0x00, (byte)0x00 };
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("セーブ１送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The reply must start 8E 03, and comtype stays Read_Firmware afterwards. Two big-endian
        /// 16-bit values come from bytes 4-5 and 6-7; for example, 01 02 gives 258.
        /// </summary>
        public bool Read_Firmware_Ver(out int NXP_firm, out int R8_firm)
        {
            NXP_firm = 0;
            R8_firm = 0;
            byte[] send_data = new byte[4] { (byte)0x0E, (byte)0x03, (byte)0x00, (byte)0x00 };
            try
            {

                comtype = Com_Type.Read_Firmware;
                error_code = 0;
                ret = false;
                if (OnSend != null)
                {
                    OnSend("ファームウェア取得", send_data);
                }
                Send(send_data);
                return Recive_Wait(out NXP_firm, out R8_firm);

            }
            catch
            {
                return false;
            }
        }

        public bool Send_Password1(string strpass)
        {
            byte[] str = Encoding.UTF8.GetBytes(strpass.Trim());
            int strlength = str.Length;
            int cmdlength = (4 + strlength);
            byte[] send_data = new byte[cmdlength];
            send_data[0] = (byte)0x0E;
            send_data[1] = (byte)0x04;
            send_data[2] = (byte)0x00;
            // Here byte 3 holds only the password's byte count, without the header, so a six-byte
            // password gives 6. Passwords over 255 bytes make Convert.ToByte throw before the try.
            send_data[3] = System.Convert.ToByte(strlength);
            for (int i = 0; i < str.Length; i++)
            {
                send_data[4 + i] = str[i];
            }
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("パスワード１送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }

        }

        public byte[] Read_Error_History()
        {
            byte[] send_data = new byte[4] { (byte)0x0A, (byte)0x01, (byte)0x00, (byte)0x00 };

            comtype = Com_Type.Read_Error_History;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("エラー履歴取得要求送信", send_data);
                }
                // The field itself is the out argument, so the wait first sets it to an empty
                // array. The method returns the whole reply frame on success and a zero-length
                // array on timeout or rejection. If Send throws, the field is returned as it was
                // before the call.
                Recive_Wait(out recived_data, Com_Type.Read_All);

            }
            catch
            {

            }
            return recived_data;

        }

        /// <summary>
        /// Header-only 0A 02, judged as a Write status.
        /// </summary>
        public bool Clear_Error_History()
        {
            byte[] send_data = new byte[4] { (byte)0x0A, (byte)0x02, (byte)0x00, (byte)0x00 };

            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("エラー履歴クリア要求送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }

        public bool Clear_Zip()
        {
            byte[] send_data = new byte[4] { (byte)0x06, (byte)0x04, (byte)0x00, (byte)0x00 };

            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("zipファイルクリア要求送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }

        public bool Write_Zip_Information(byte[] header, int length)
        {
            byte[] send_data = new byte[40];
            send_data[0] = (byte)0x06;
            send_data[1] = (byte)0x05;
            send_data[2] = (byte)0x00;
            // The payload is 0x24 = 36 bytes: the caller's 32-byte header followed by a 4-byte
            // length.
            send_data[3] = (byte)0x24;

            // A header longer than 32 bytes makes CopyTo throw before the try, and a null one
            // throws too. A shorter header leaves the rest of the 32 bytes zero.
            header.CopyTo(send_data, 4);
            for (int i = 0; i < 4; i++)
            {
                // length is written big-endian in bytes 36-39: i=0 shifts by 24 and i=3 by 0, so
                // 0x00012345 gives 00 01 23 45. Read_Zip_Information reads it back the same way.
                send_data[36 + i] = (byte)((length >> 8 * (3 - i)) & 0xff);
            }
            comtype = Com_Type.Write;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("zipファイル情報送信", send_data);
                }
                return Recive_Wait();
            }
            catch
            {
                return false;
            }
        }

        public bool Read_Zip_Information(out string logic_name, out DateTime build_time, out int length)
        {
            logic_name = "";
            build_time = DateTime.Now;
            length = 0;

            byte[] send_data = new byte[4] { (byte)0x06, (byte)0x06, (byte)0x00, (byte)0x00 };

            comtype = Com_Type.Read_Zip;
            error_code = 0;
            ret = false;
            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("zipファイル情報取得要求送信", send_data);
                }
                // The return value is ignored and the reply is parsed directly. After a failed
                // wait recived_data is empty, so the first index throws, the catch ends parsing,
                // and the ret left false by the reset or the callback is returned.
                Recive_Wait(out recived_data, Com_Type.Read_Zip);

                try
                {
                    int read_data;
                    int year, month, day, hour, minute, second;

                    // Bytes 4-5 pack the date: bits 9-15 count years after 2000, bits 5-8 give the
                    // month and bits 0-4 the day.
                    read_data = recived_data[4] << 8 | recived_data[5];
                    year = 2000 + ((read_data >> 9) & 0x7F);
                    month = (read_data >> 5) & 0x0F;
                    day = (read_data) & 0x1F;

                    // Bytes 6-7 pack the time: bits 11-15 give the hour, bits 5-10 the minute and
                    // bits 0-4 the seconds halved. For example, 6B 4F gives hour 13, minute 26 and
                    // 15 × 2 = 30 seconds.
                    read_data = recived_data[6] << 8 | recived_data[7];
                    hour = (read_data >> 11) & 0x1F;
                    minute = (read_data >> 5) & 0x3f;
                    second = ((read_data) & 0x1F) * 2;
                    // Field values that do not form a valid date, such as month 0, make DateTime
                    // throw; the catch then leaves logic_name and length at their defaults.
                    build_time = new DateTime(year, month, day, hour, minute, second);

                    Encoding asc = Encoding.ASCII;
                    // The name is the 24 ASCII bytes at offsets 12-35, trimmed of surrounding
                    // whitespace.
                    logic_name = asc.GetString(recived_data, 12, 24).Trim();

                    // The total length is read big-endian, mirroring bytes 36-39 written by
                    // Write_Zip_Information.
                    length = ((recived_data[36] << 24)
                        | (recived_data[37] << 16)
                        | (recived_data[38] << 8)
                        | (recived_data[39]));

                    this.error_code = 1;
                    this.ret = true;

                }
                catch
                {
                }

            }
            catch
            {
            }
            return ret;
        }

        public byte[] Read_Zip(Int16 datanum)
        {
            // datanum goes big-endian into bytes 4-5; for example, 0x0102 gives 01 02.
            byte[] send_data = new byte[6] { (byte)0x06, (byte)0x07, (byte)0x00, (byte)0x02, (byte)((short)datanum >> 8), (byte)((short)datanum & 0xff) };

            comtype = Com_Type.Read_Zip;
            error_code = 0;
            ret = false;

            byte[] return_data = null;

            try
            {
                Send(send_data);
                if (OnSend != null)
                {
                    OnSend("zipファイル取得要求送信", send_data);
                }
                // The payload starts at byte 6, after the header and an echoed two-byte block
                // number, so a 518-byte reply yields 512 bytes of data. A reply shorter than six
                // bytes throws and returns null, as do timeouts and rejected replies.
                if (Recive_Wait(out recived_data, Com_Type.Read_Zip))
                {
                    int read_data;
                    read_data = recived_data[4] << 8 | recived_data[5];
                    UInt16 sdatanum = (UInt16)((UInt16)read_data & 0xffff);

                    return_data = new byte[recived_data.Length - 6];
                    Array.Copy(recived_data, 6, return_data, 0, recived_data.Length - 6);

                }
                return return_data;
            }
            catch
            {
                return return_data;
            }
        }


        /// <summary>
        /// Kinds of expected reply, used only by ReceiveCallback's switch; their numeric values are
        /// never sent.
        /// </summary>
        private enum Com_Type
        {
            ACK,
            Write,
            Read_SDO,
            Read_Network,
            Read_Identity,
            Read_MAC,
            Read_multicast,
            Read_Mode,
            Read_Status,
            Read_Firmware,
            Read_IO_Default,
            Read_IO_Setting,
            Read_IO_Status,
            Read_Header_Info,
            Read_All,
            Read_Error_History,
            Read_Zip,
            Read_Device_Name,
            Read_Header_Info_down,
            Read_Header_Info_up,
        }


        /// <summary>
        /// Values 0, 1 and 2 are what Write_Operational_Mode puts on the wire and what
        /// Recive_Wait(out IBE_Mode_Type) maps back, so reordering them changes what is sent and
        /// read.
        /// </summary>
        public enum IBE_Mode_Type
        {
            Normal,
            File_Mode,
            Firmware_Mode
        }

        /// <summary>
        /// Receives the complete frame as gathered by ReceiveCallback, header included.
        /// </summary>
        public delegate void ReciveEvent(byte[] r_data);
        /// <summary>
        /// title is a label chosen per command; send_data is the exact frame passed to Send.
        /// </summary>
        public delegate void SendEvent(string title, byte[] send_data);




        /// <summary>
        /// Waits for ret like the other decoding overloads, then reads four big-endian 16-bit
        /// fields from bytes 4-11 (01 2C gives 300) and a big-endian 32-bit serial from bytes
        /// 12-15. There is no try here, so an exception while decoding goes to the caller's catch.
        /// </summary>
        private bool Recive_Wait(out int vendor_id, out int device_type, out int product_code, out int revision_no, out UInt64 serial_no)
        {
            vendor_id = 0;
            device_type = 0;
            product_code = 0;
            revision_no = 0;
            serial_no = 0;
            for (int i = 0; i <= TimeOut; i++)
            {
                if (ret == true)
                {

                    vendor_id = (int)((recived_data[4] << 8) | (recived_data[5]));
                    device_type = (int)((recived_data[6] << 8) | (recived_data[7]));
                    product_code = (int)((recived_data[8] << 8) | (recived_data[9]));
                    revision_no = (int)((recived_data[10] << 8) | (recived_data[11]));
                    serial_no = (UInt64)Convert.ToUInt64(recived_data[12] << 24 | recived_data[13] << 16 | recived_data[14] << 8 | (recived_data[15]));

                    error_code = 1;
                    return true;
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// A reply under ten bytes throws while being indexed and returns false; the bytes copied
        /// before that point stay in mac_address.
        /// </summary>
        private bool Recive_Wait(out byte[] mac_address)
        {
            int i = 0;
            mac_address = new byte[6];
            for (; i <= TimeOut; i++)
            {
                if (ret == true)
                {

                    try
                    {


                        for (int j = 0; j < 6; j++)
                        {
                            mac_address[j] = recived_data[j + 4];
                        }

                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }


        /// <summary>
        /// Returns a reference to the stored frame, not a copy, so afterwards data and recived_data
        /// are the same array. When a caller passes recived_data itself as data, the empty array
        /// assigned first also replaces the field.
        /// </summary>
        private bool Recive_Wait(out byte[] data, Com_Type comtype)
        {
            int i = 0;
            data = new byte[] { };
            for (; i <= TimeOut; i++)
            {
                if ((ret == true) && (error_code == 1))
                {
                    try
                    {
                        data = recived_data;

                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code > 1)
                    {
                        return false;
                    }
                }

                System.Threading.Thread.Sleep(10);
            }
            return false;

        }
        /// <summary>
        /// A reply under eight bytes throws while being indexed and returns false, leaving outputs
        /// not yet reached at 0.
        /// </summary>
        private bool Recive_Wait(out int nxp_firm, out int motor_firm)
        {
            int i = 0;
            nxp_firm = 0;
            motor_firm = 0;
            for (; i <= TimeOut; i++)
            {
                if (ret == true)
                {
                    try
                    {

                        nxp_firm = ((recived_data[4] << 8) | (recived_data[5]));
                        motor_firm = ((recived_data[6] << 8) | (recived_data[7]));


                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Any reply shorter than twelve bytes makes this return false partway through decoding.
        /// </summary>
        private bool Recive_Wait(out int in_id, out int in_size, out int out_id, out int out_size)
        {
            int i = 0;
            in_id = 0;
            in_size = 0;
            out_id = 0;
            out_size = 0;
            for (; i <= TimeOut; i++)
            {
                if (ret == true)
                {
                    try
                    {

                        in_id = ((recived_data[4] << 8) | (recived_data[5]));
                        in_size = ((recived_data[6] << 8) | (recived_data[7]));
                        out_id = ((recived_data[8] << 8) | (recived_data[9]));
                        out_size = ((recived_data[10] << 8) | (recived_data[11]));


                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Shared by Get_Status, Read_IO_Connection_Default and Read_IO_Connection_Status; byte 4
        /// comes back as a value from 0 to 255.
        /// </summary>
        private bool Recive_Wait(out int status)
        {
            int i = 0;
            status = 0;
            for (; i <= TimeOut; i++)
            {
                if (ret == true)
                {
                    try
                    {
                        status = recived_data[4];
                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        private bool Recive_Wait(out UInt64 read_data)
        {
            int service_Range;
            int result_kind;
            read_data = 0;


            for (int i = 0; i <= TimeOut; i++)
            {
                if ((ret == true) && (error_code == 1))
                {
                    service_Range = recived_data[4];
                    result_kind = recived_data[4];

                    // For width 2 with bytes 7-8 holding 12 34, j=2 adds 0x34 and j=1 adds 0x12 <<
                    // 8, giving 0x1234. A width of 0 skips the loop, and the result is 0.
                    for (int j = recived_data[6]; j > 0; j--)
                    {
                        // j walks from the width down to 1. Byte 6 + j is shifted by
                        // 8 * (width - j), so the last byte is the least significant one.
                        read_data = read_data | ((UInt64)recived_data[6 + j] << 8 * (recived_data[6] - j));
                    }

                    // Widths 1, 2 and 4 are masked to that many bytes; other widths keep the value
                    // as built. There is no try here, so a width that points past the end of the
                    // reply throws into Read_Parameter_Single's catch.
                    switch (recived_data[6])
                    {
                        case 4:
                            read_data = read_data & 0xffffffff;
                            break;
                        case 2:
                            read_data = read_data & 0xffff;
                            break;
                        case 1:
                            read_data = read_data & 0xff;
                            break;
                        default:

                            break;
                    }


                    error_code = 1;
                    return true;
                }
                else
                {
                    if (error_code > 1)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        private bool Recive_Wait(out IBE_Mode_Type mode)
        {
            int i = 0;
            mode = IBE_Mode_Type.Normal;
            for (; i <= TimeOut; i++)
            {
                if ((ret == true) && (error_code == 1))
                {
                    try
                    {

                        int rdata = recived_data[4];
                        switch (rdata)
                        {
                            case 0:
                                mode = IBE_Mode_Type.Normal;
                                error_code = 1;
                                return true;
                            case 1:
                                mode = IBE_Mode_Type.File_Mode;
                                error_code = 1;
                                return true;
                            case 2:
                                mode = IBE_Mode_Type.Firmware_Mode;
                                error_code = 1;

                                return true;
                            // Any other byte returns false at once, even though ReceiveCallback
                            // has already accepted the reply with error_code 1.
                            default:
                                return false;


                        }


                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code > 1)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        private bool Recive_Wait(out string[] mullitcast)
        {
            int i = 0;
            mullitcast = null;
            for (; i <= TimeOut; i++)
            {
                if (ret == true)
                {
                    try
                    {
                        // The count is in byte 5 and addresses start at byte 6, four bytes each in
                        // written order: a count of 2 uses bytes 6-9 and 10-13. A count larger
                        // than the reply can hold throws and returns false.
                        int count = recived_data[5];
                        mullitcast = new string[count];
                        for (int j = 0; j < count; j++)
                        {
                            string strip = recived_data[4 * j + 6].ToString() + ".";
                            strip = strip + recived_data[4 * j + 7].ToString() + ".";
                            strip = strip + recived_data[4 * j + 8].ToString() + ".";
                            strip = strip + recived_data[4 * j + 9].ToString();
                            mullitcast[j] = strip;
                        }
                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        private bool Recive_Wait(out string send_ip)
        {
            int i = 0;
            send_ip = "0.0.0.0";
            for (; i <= TimeOut; i++)
            {
                if (ret == true)
                {
                    try
                    {


                        // Bytes 4-7 are formatted in written order, without the reversal used for
                        // the network parameters.
                        send_ip = recived_data[4].ToString() + ".";
                        send_ip = send_ip + recived_data[5].ToString() + ".";
                        send_ip = send_ip + recived_data[6].ToString() + ".";
                        send_ip = send_ip + recived_data[7].ToString();

                        error_code = 1;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code != 0)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            return false;

        }

        private bool Recive_Wait(out string logic_name, out DateTime buildtime)
        {
            buildtime = new DateTime();
            int i = 0;
            logic_name = "";
            for (; i <= TimeOut; i++)
            {
                if ((ret == true) && (error_code == 1))
                {
                    try
                    {
                        int read_data;
                        int year, month, day, hour, minute, second;

                        // Unpacks the date, time and name with the layout used in
                        // Read_Zip_Information: a 16-bit date in bytes 4-5, a 16-bit time in bytes
                        // 6-7 and a 24-byte ASCII name at 12-35. An invalid date or a short reply
                        // returns false.
                        read_data = recived_data[4] << 8 | recived_data[5];
                        year = 2000 + ((read_data >> 9) & 0x7F);
                        month = (read_data >> 5) & 0x0F;
                        day = (read_data) & 0x1F;

                        read_data = recived_data[6] << 8 | recived_data[7];
                        hour = (read_data >> 11) & 0x1F;
                        minute = (read_data >> 5) & 0x3f;
                        second = ((read_data) & 0x1F) * 2;
                        buildtime = new DateTime(year, month, day, hour, minute, second);

                        Encoding asc = Encoding.ASCII;
                        logic_name = asc.GetString(recived_data, 12, 24).Trim();

                        error_code = 1;

                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (error_code > 1)
                    {
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }

            return false;
        }

    }
}
