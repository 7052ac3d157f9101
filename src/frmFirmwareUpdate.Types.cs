/*
 * Declares two helper types nested in the firmware update form: a delegate signature taking one
 * int port, and a four-value result enum.
 */
namespace LDProgrammer
{
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Compression;
    using System.Net.Sockets;
    using System.Windows.Forms;

    public partial class frmFirmwareUpdate : Form
    {
        private delegate void ThreadMethodDelegate(int port);

        /// <summary>
        /// Members have no explicit values, so they get 0 to 3 in declaration order, from OK
        /// through Non.
        /// </summary>
        private enum Result
        {
            OK,
            NG,
            Downloading,
            Non
        }
    }
}
