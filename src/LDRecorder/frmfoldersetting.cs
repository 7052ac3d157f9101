using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Chooses where recordings are saved: Form1.path, and the recording's folder in it
    /// (Form1.file_path; left "" when cancelled).
    /// </summary>
    public partial class frmfoldersetting : Form
    {
        public frmfoldersetting()
        {
            InitializeComponent();
            textBox_path.Text = Form1.path;
            textBox_name.Text = DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBox_path.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_path.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Form1.path = textBox_path.Text;
            Form1.file_path = textBox_name.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
