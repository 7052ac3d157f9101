/*
 * Runs a small FTP client directly over TcpClient sockets. login opens the control connection on
 * port 21, sends USER and, when the server asks, PASS; the open control stream is then used by
 * every later command. UploadFile and DownloadFile each switch to binary type, open a TcpListener
 * on a free local port, announce it with PORT, and wait for the server to connect back for the
 * data (active mode). Each command is paired with one GetMessage call, which waits, reads the full
 * reply and returns its three-digit code, keeping replies matched to commands. HostInfo only
 * carries the settings login fills in.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace LDProgrammer
{
    /// <summary>
    /// Holder for host, port, user and password. login sets all four fields and always uses port
    /// 21.
    /// </summary>
    public class HostInfo
    {
        private string host = "127.0.0.1";
        private int port = 21;
        private string user = "user";
        private string pass = "pass";

        public HostInfo()
        {
        }

        public string HostName
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }

        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public string User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }

        public string Pass
        {
            get
            {
                return pass;
            }
            set
            {
                pass = value;
            }
        }
    }


    public class clsftp
    {


        private string LocalPath = "";        // ローカルのディレクトリ

        /// <summary>
        /// Holds the text of the last reply whose code parsed. GetMessage overwrites it.
        /// </summary>
        private string MsgFromServer = "";    // サーバーからのメッセージ
        /// <summary>
        /// Path of the file SendFromLocal opens. UploadFile sets it before any command is sent.
        /// </summary>
        private string UploadFileName = "";    // 送信するファイル名
        private string DownloadFileName = "";    // 受信するファイル名

        //コントロール用の接続
        private TcpClient tcpClient_Ctrl;
        /// <summary>
        /// Control-connection stream, valid only after login has connected. Every command and reply
        /// passes through it.
        /// </summary>
        private NetworkStream netStream_Ctrl;

        public clsftp()
        {
        }


        /// <summary>
        /// サービスへログイン
        /// </summary>
        /// <returns>成否</returns>
        public bool login(string _host_name, string _user, string _pass)
        {
            HostInfo host_info = new HostInfo();
            host_info.HostName = _host_name;
            host_info.Port = 21;
            host_info.User = _user;
            host_info.Pass = _pass;

            // FTP サーバに接続する..
            try
            {
                // A connection failure, such as an unknown host or a refused port, returns false
                // before any stream exists.
                tcpClient_Ctrl = new TcpClient(host_info.HostName, host_info.Port);
            }
            catch (Exception) // ネットワークからの切断
            {
                return false;
            }

            netStream_Ctrl = tcpClient_Ctrl.GetStream();

            // サーバからの反応を受け取る..
            if (GetMessage() != 220) // サービスレディではない??
            {
                // Anything other than the 220 greeting closes the connection, including 0 when no
                // reply could be parsed.
                Disconnect();
                return false;
            }

            // サーバへログオン要求を発行する..
            SendToServer("USER " + host_info.User);

            // サーバから返答がある..
            int code = GetMessage();
            // 331 means the server wants a password. 230 means the user is already logged in, so
            // PASS is skipped.
            if (code != 331 && code != 230)
            {
                Disconnect();
                return false;
            }

            if (code == 331)
            {
                // passを送る..
                SendToServer("PASS " + host_info.Pass);

                // サーバから返答がある..
                code = GetMessage();
                // Only 230 counts as an accepted password. Any other reply disconnects and fails.
                if (code != 230)
                {
                    Disconnect();
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// サービスから切断
        /// </summary>
        public void Disconnect()
        {
            // QUIT is sent and its reply read before closing. The client is then replaced with a
            // fresh, unconnected TcpClient, while netStream_Ctrl still refers to the old stream.
            SendToServer("QUIT");
            GetMessage();
            try
            {
                tcpClient_Ctrl.Close();
            }
            catch (Exception) { }
            tcpClient_Ctrl = new TcpClient();
        }



        /// <summary>
        /// サーバーへのメッセージ
        /// </summary>
        /// <param name="command">文字列</param>
        /// <returns></returns>
        private bool SendToServer(string command)
        {
            // FTP commands are sent as ASCII text ending in CRLF.
            string c = command + "\r\n";
            byte[] nn = new byte[1024];
            nn = Encoding.ASCII.GetBytes(c.ToCharArray());
            try
            {
                // データの送信
                netStream_Ctrl.Write(nn, 0, nn.Length);
                netStream_Ctrl.Flush();
                return true;
            }
            catch (Exception) //書き込みエラー
            {
                // A write failure returns false instead of throwing.
                return false;
            }
        }


        /// <summary>
        /// サーバーからのメッセージ
        /// </summary>
        /// <returns></returns>
        private int GetMessage()
        {
            int returncode = 0;             // 返り値
            int match = 0;                    // 行頭3文字が数字かどうか
            string str;
            String temp = "";               // メッセージ受け取り用

            // サーバーからの反応まで待つ
            System.Threading.Thread.Sleep(800);

            // A new reader is created on each call. If no data arrived during the 800 ms wait, the
            // Poll with -1 below blocks until the control socket becomes readable.
            StreamReader r = new StreamReader(netStream_Ctrl, Encoding.ASCII);

            // データがあるかどうか
            if (!netStream_Ctrl.DataAvailable && !tcpClient_Ctrl.Client.Poll(-1, SelectMode.SelectRead)) return 0;

            // Reads lines until one starts with three digits followed by a space, which ends an
            // FTP reply. Continuation lines such as "230-..." are appended but do not stop the
            // loop. For example, "230-Hi" then "230 OK" returns 230 after two lines.
            try
            {
                // 複数行読み込み
                while ((str = r.ReadLine()) != null)
                {
                    // メッセージを１行ずつ連結
                    temp += str;

                    try
                    {
                        // 行頭の3文字を取り出して数字に変換してみる
                        match = int.Parse(str.Substring(0, 3));
                    }
                    catch
                    {
                        // 変換できなかったら0
                        match = 0;
                    }

                    // 行頭3文字が数字だったら先頭の行か??
                    if (match != 0)
                    {
                        // 4文字目がスペースだったら終了行
                        if (str.Substring(3, 1).Equals(" ")) break;
                    }
                }
                // The code comes from the first three characters of the joined text, which belong
                // to the first line. If the stream ends with no text, or those characters are not
                // digits, the catch returns 0, which no success check accepts.
                returncode = int.Parse(temp.Substring(0, 3));  // 返事の先頭3ケタをintにする
                MsgFromServer = temp;
            }
            catch
            {
                returncode = 0;
            }

            return returncode;
        }

        /// <summary>
        /// ローカルIPの取得
        /// </summary>
        /// <returns>IPアドレス</returns>
        private IPAddress LocalIP()
        {
            IPAddress local;
            IPAddress[] host
                    = Dns.GetHostAddresses(Dns.GetHostName());       // ローカルのIPを取得

            try
            {
                // Takes the local address of the control connection, falling back to the first
                // resolved address.
                local = ((IPEndPoint)tcpClient_Ctrl.Client.LocalEndPoint).Address;   // 制御接続のローカルアドレス
            }
            catch
            {
                local = host[0];                   // IPが一つだけの時..
            }

            return local;
        }


        /// <summary>
        /// リスナーの情報をポートコマンドの形に
        /// </summary>
        /// <param name="tcpListener">リスナー</param>
        /// <returns></returns>
        private string LocalInfo(TcpListener tcpListener)
        {
            // Turns the dotted address into the four comma-separated fields that PORT expects; the
            // two port fields are appended next.
            string ip = LocalIP().ToString();
            ip = ip.Replace(".", ",");                      // 置換で . ->  , に．

            // ポート番号をポートコマンド用に分割
            IPEndPoint el = (IPEndPoint)tcpListener.LocalEndpoint;

            // PORT needs the port split into two bytes. Port 50000 is sent as 195,80, since 195 *
            // 256 + 80 = 50000.
            int quoto = el.Port / 256;                     // 商
            int remainder = el.Port % 256;                  // 余り
            string localinfo = ip + "," + quoto.ToString() + "," + remainder.ToString();
            return localinfo;
        }


        /// <summary>
        /// サーバーにファイルアップロード
        /// </summary>
        /// <param name="_upfile">送りたいファイル（フルパス）</param>
        /// <returns>成否</returns>
        public bool UploadFile(string _upfile, string uplocation)
        {
            // Kept for SendFromLocal, which opens the file only after the server accepts STOR.
            UploadFileName = _upfile;

            // バイナリモード
            SendToServer("TYPE I");
            GetMessage();

            // Port 0 lets the system pick a free port. LocalInfo then reads the chosen port back
            // from the listener.
            TcpListener listener =
              new TcpListener(LocalIP(), 0);        // どこか空いてるポート
            listener.Start();                       // リスニング開始

            // ポートコマンド送信
            SendToServer("PORT " + LocalInfo(listener));
            // The server must accept PORT with 200, otherwise the upload stops here.
            if (GetMessage() != 200) return false;

            // ストアコマンド送信
            SendToServer("STOR " + uplocation);

            // 125 and 150 both mean the server is about to open the data connection.
            int expcode = GetMessage();             // 返事が来るまで待つ

            switch (expcode)                        // 待つべきメッセージあり
            {
                case 125:
                case 150:
                    break;
                default:
                    // On any reply other than 125 or 150 a pending incoming connection, if any, is
                    // accepted and closed.
                    if (listener.Pending())
                    {
                        Socket soc = listener.AcceptSocket();   // 被接続待ち
                        soc.Shutdown(SocketShutdown.Both);
                        soc.Close();
                    }
                    listener.Stop();                        // リスニング終了
                    return false;
            }

            // 着信を待つ
            Socket socket = listener.AcceptSocket();
            // AcceptSocket waits for the server to connect. The file is then sent, and the socket
            // is closed by SendFromLocal.
            SendFromLocal(ref socket);

            listener.Stop();

            // The completion reply is read to keep replies in step, but its code is not checked.
            // The method returns true once the data has been sent.
            GetMessage();                           // サーバーから転送完了通知を受ける

            return true;
        }


        /// <summary>
        /// データ掃き出し
        /// </summary>
        /// <param name="socket">ソケット情報</param>
        private void SendFromLocal(ref Socket socket)
        {
            byte[] nn;
            // 転送したいファイルを開く
            using (FileStream st = new FileStream(UploadFileName, FileMode.Open))
            {
                // Sends the file in 1024-byte chunks with a shorter last chunk, so a 2500-byte
                // file goes as 1024, 1024 and 452 bytes. An empty file sends nothing.
                for (int i = 0; i < st.Length; i += 1024)
                {
                    if (i + 1024 > st.Length)
                    {
                        int last = (int)(st.Length - i);
                        nn = new byte[last];
                        st.Read(nn, 0, last);
                    }
                    else
                    {
                        nn = new byte[1024];
                        st.Read(nn, 0, 1024);
                    }
                    socket.Send(nn);
                }

                st.Close();
            }

            // Shutting down the data socket marks the end of the file for the server.
            socket.Shutdown(SocketShutdown.Both);
            socket.Close();
        }


        /// <summary>
        /// サーバーからファイルダウンロード
        /// </summary>
        /// <param name="download_file">ダウンロードしたいファイル</param>
        /// <param name="local_file">受け取るファイル名</param>
        /// <returns></returns>
        public bool DownloadFile(string download_file,string local_file)
        {
            // ダウンロードモード
            SendToServer("TYPE I");
            GetMessage();

            TcpListener listener =
              new TcpListener(LocalIP(), 0);        // どこか空いてるポート
            listener.Start();                       // リスニング開始

            // ポートコマンド送信
            SendToServer("PORT " + LocalInfo(listener));
            if (GetMessage() != 200) return false;

            // ダウンロードするファイル指定
            SendToServer("RETR " + download_file);

            // Unlike UploadFile, only 150 is accepted after RETR. A 125 reply makes the download
            // return false.
            if (GetMessage() != 150) return false;

            // Waits for the server's data connection, then writes everything it sends to
            // local_file.
            Socket socket = listener.AcceptSocket();
            WriteToLocal(ref socket,local_file);

            listener.Stop();                      // リスニング終了

            GetMessage();                         // サーバーから転送完了通知を受ける

            return true;
        }


        /// <summary>
        /// ローカルに潜らせる
        /// </summary>
        /// <param name="socket">ソケット情報</param>
        private void WriteToLocal(ref Socket socket, string local_file)
        {
            // Data arrives in pieces of at most 8 bytes per Receive call, and each piece is
            // written and flushed.
            byte[] downdata = new byte[8];                        // データ受け取り用
            LocalPath = Directory.GetCurrentDirectory();

            string path = LocalPath + "\\" + DownloadFileName;
            //ファイル名以降も指定されていないと上書きになる
            path = local_file;

            // FileMode.Create replaces any existing file at local_file.
            FileStream wr = new FileStream(path, FileMode.Create, FileAccess.Write);

            int received;
            // Receive returns 0 when the server closes the data connection, which ends the loop.
            while ((received = socket.Receive(downdata)) > 0)
            {
                wr.Write(downdata, 0, received);
                wr.Flush();
            }

            try
            {
                wr.Close();
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
            catch
            {}
        }
    }
}
