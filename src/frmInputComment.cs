using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Asks for a node comment.
    /// </summary>
    public partial class frmInputComment : Form
    {
        public frmInputComment(string initial)
        {
            InitializeComponent();
            textBox1.Text = initial;
        }

        /// <summary>Most characters the comment may hold.</summary>
        public int MaxLength { get { return textBox1.MaxLength; } set { textBox1.MaxLength = value; } }

        /// <summary>The comment entered; null when cancelled.</summary>
        public string comment { get { return DialogResult == DialogResult.OK ? textBox1.Text : null; } }
    }
}
