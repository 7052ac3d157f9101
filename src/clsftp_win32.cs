/*
 * Uploads one local file to a node over FTP through WinINet. Uploade calls execConnect to open a
 * session handle and a connection handle, both stored in fields. It then puts the file under the
 * fixed remote name "logic" in binary mode and always calls execClose afterward, even when
 * connecting failed. Every WinINet failure is reported in a message box, with text from
 * getFormatMessage.
 */
namespace LDProgrammer
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    internal class clsftp_win32
    {
        private const uint FILE_ATTRIBUTE_HIDDEN = 2;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        private const uint FTP_TRANSFER_TYPE_BINARY = 2;
        private const uint INTERNET_DEFAULT_FTP_PORT = 0x15;
        private const uint INTERNET_FLAG_PASSIVE = 0x8000000;
        private const uint INTERNET_OPEN_TYPE_PRECONFIG = 0;
        private const uint INTERNET_SERVICE_FTP = 1;
        /// <summary>
        /// Connection handle from InternetConnect; it is zero when no connection is open.
        /// </summary>
        private nint hConnect = IntPtr.Zero;
        /// <summary>
        /// Session handle from InternetOpen; execClose closes it after hConnect.
        /// </summary>
        private nint hInternet = IntPtr.Zero;

        [DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern bool FtpGetFile(nint ulConnect, string strRemoteFile, string strLocalFile, bool bFailIfExist, uint uiFlagsAndAttributes, uint uiFlags, uint uiContext);
        [DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern bool FtpPutFile(nint ulConnect, string strLocalFile, string strRemoteFile, uint uiFlags, uint uiContext);
        [DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern nint InternetOpen(string strAppName, uint uiAccessType, string strProxy, string strProxyBypass, uint uiFlags);
        [DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern nint InternetConnect(nint ulInternet, string strServer, uint uiPort, string strUser, string strPassword, uint uiService, uint uiFlags, uint uiContext);
        [DllImport("wininet.dll", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern bool InternetCloseHandle(nint ulInternet);
        [DllImport("kernel32", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern int FormatMessage(FormatMessageOptions flags, nint source, int messageId, int langId, StringBuilder buffer, int size, nint arguments);
        [DllImport("kernel32", CharSet=CharSet.Auto)]
        private static extern nint LoadLibrary(string lpFileName);
        [DllImport("kernel32")]
        private static extern bool FreeLibrary(nint hModule);
        /// <summary>
        /// Connects anonymously by user name, with an empty password. If InternetConnect fails,
        /// hInternet is left open; Uploade's later call to execClose releases it.
        /// </summary>
        private bool execConnect(string _ip_address, string _user)
        {
            bool flag = true;
            uint uiAccessType = 0;
            string strServer = _ip_address;
            string strUser = _user;
            string strPassword = "";
            uint uiFlags = 0;
            // Both the access type and the flags passed here are 0, which is the preconfigured
            // access type listed above.
            this.hInternet = InternetOpen(null, 0, null, null, uiAccessType);
            if (this.hInternet != IntPtr.Zero)
            {
                // The literals match the constants above: port 21, the FTP service and passive
                // mode.
                this.hConnect = InternetConnect(this.hInternet, strServer, 0x15, strUser, strPassword, 1, 0x8000000, uiFlags);
                if (this.hConnect == IntPtr.Zero)
                {
                    int lastWin32Error = Marshal.GetLastWin32Error();
                    MessageBox.Show("InternetConnect Error:(" + lastWin32Error.ToString() + ")\n" + this.getFormatMessage(lastWin32Error));
                    flag = false;
                }
                return flag;
            }
            int error = Marshal.GetLastWin32Error();
            MessageBox.Show("InternetOpen Error:(" + error.ToString() + ")\n" + this.getFormatMessage(error));
            flag = false;
            return flag;
        }

        /// <summary>
        /// Closes the connection before the session. Each field is reset to zero only after a
        /// successful close, so a handle that fails to close keeps its value.
        /// </summary>
        private void execClose()
        {
            if (this.hConnect != IntPtr.Zero)
            {
                if (InternetCloseHandle(this.hConnect))
                {
                    this.hConnect = IntPtr.Zero;
                }
                else
                {
                    int lastWin32Error = Marshal.GetLastWin32Error();
                    MessageBox.Show("InternetCloseHandle1 Error:(" + lastWin32Error.ToString() + ")\n" + this.getFormatMessage(lastWin32Error));
                }
            }
            if (this.hInternet != IntPtr.Zero)
            {
                if (InternetCloseHandle(this.hInternet))
                {
                    this.hInternet = IntPtr.Zero;
                }
                else
                {
                    int num2 = Marshal.GetLastWin32Error();
                    MessageBox.Show("InternetCloseHandle2 Error:(" + num2.ToString() + ")\n" + this.getFormatMessage(num2));
                }
            }
        }

        /// <summary>
        /// WININET.DLL is loaded so that FormatMessage can find WinINet-specific error codes in its
        /// message table, falling back to the system table. If neither table has the code, the
        /// 256-character buffer stays empty and an empty string is returned.
        /// </summary>
        private string getFormatMessage(int error)
        {
            nint hModule = IntPtr.Zero;
            StringBuilder buffer = new StringBuilder(0x100);
            hModule = LoadLibrary("WININET.DLL");
            FormatMessage(FormatMessageOptions.FromHModule | FormatMessageOptions.FromSystem, hModule, error, 0, buffer, 0x100, IntPtr.Zero);
            FreeLibrary(hModule);
            return buffer.ToString();
        }

        /// <summary>
        /// Returns true only if the connection and FtpPutFile both succeed. The wait cursor set at
        /// the start is restored on every path that returns normally.
        /// </summary>
        public bool Uploade(string _ip_address, string _user, string file)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool flag = this.execConnect(_ip_address, _user);
            if (flag)
            {
                uint uiFlags = 0;
                string strRemoteFile = "logic";
                // The local file's existence is checked only after connecting; if it is missing, a
                // resource message is shown and false is returned.
                if (File.Exists(file))
                {
                    // The 2 passed here is FTP_TRANSFER_TYPE_BINARY, so the file is sent byte for
                    // byte without line-ending translation.
                    flag = FtpPutFile(this.hConnect, file, strRemoteFile, 2, uiFlags);
                    if (!flag)
                    {
                        int lastWin32Error = Marshal.GetLastWin32Error();
                        MessageBox.Show("FtpPutFile Error:(" + lastWin32Error.ToString() + ")\n" + this.getFormatMessage(lastWin32Error));
                    }
                }
                else
                {
                    flag = false;
                    MessageBox.Show(LDProgrammer.Properties.Resources.clsftp_win32_191);
                }
            }
            this.execClose();
            Cursor.Current = Cursors.Default;
            return flag;
        }

        /// <summary>
        /// These two flags are combined in getFormatMessage so that the module's own table is
        /// searched before the system's.
        /// </summary>
        [Flags]
        private enum FormatMessageOptions
        {
            FromHModule = 0x800,
            FromSystem = 0x1000
        }
    }
}
