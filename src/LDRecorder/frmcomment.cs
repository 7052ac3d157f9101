using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Edits a recorded moment's comment; OK leaves it in frmmonitor.CommentValue.
    /// </summary>
    public partial class frmcomment : Form
    {
        public frmcomment(string comment)
        {
            InitializeComponent();
            textBox_comment.Text = comment;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            frmmonitor.CommentValue = textBox_comment.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
