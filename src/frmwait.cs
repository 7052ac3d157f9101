using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Progress dialog: a message and a progress bar; Logic_Mode_Set adds the Close, Download and
    /// Upload buttons of the logic transfer (frmLogicDL_Single derives from it).
    /// </summary>
    public partial class frmwait : Form
    {
        public frmwait(int max)
        {
            InitializeComponent();
            progressBar1.Maximum = max;
        }

        public void Increment()
        {
            progressBar1.Increment(1);
        }

        public void Bar_Max()
        {
            progressBar1.Value = progressBar1.Maximum;
        }

        public void Bar_Min()
        {
            progressBar1.Value = progressBar1.Minimum;
        }

        /// <summary>Sets the message; may be called from a worker thread.</summary>
        public void Label_Change(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(Label_Change), text);
                return;
            }
            label1.Text = text;
        }

        /// <summary>Message colour: 0 running, 1 success, 2 failure.</summary>
        public void Label_Mode_Change(int mode)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(Label_Mode_Change), mode);
                return;
            }
            label1.ForeColor = mode == 1 ? Color.Blue : mode == 2 ? Color.Red : SystemColors.ControlText;
        }

        public string Get_Label()
        {
            return label1.Text;
        }

        /// <summary>Shows the Close, Download and Upload buttons.</summary>
        public void Logic_Mode_Set()
        {
            button_Close.Visible = true;
            button_Download.Visible = true;
            button_Upload.Visible = true;
        }

        public bool Close_button_Enable
        {
            set { button_Close.Enabled = value; }
        }

        public bool Download_button_Enable
        {
            set { button_Download.Enabled = value; }
        }

        public bool Upload_button_Enable
        {
            set { button_Upload.Enabled = value; }
        }

        public virtual void frmwait_Load(object sender, EventArgs e)
        {
        }

        public virtual void button_Download_Click(object sender, EventArgs e)
        {
        }

        public virtual void button_Upload_Click(object sender, EventArgs e)
        {
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
