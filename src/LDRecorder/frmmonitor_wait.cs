using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Shown by frmmonitor while it records; its stop closes it.
    /// </summary>
    public partial class frmmonitor_wait : Form
    {
        public frmmonitor_wait()
        {
            InitializeComponent();
        }
    }
}
