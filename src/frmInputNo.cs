using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Asks for a number; frmCommandInput keeps one ready (inputbox).
    /// </summary>
    public partial class frmInputNo : Form
    {
        public frmInputNo()
        {
            InitializeComponent();
        }
    }
}
