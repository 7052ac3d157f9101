using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmwait : Form
    {
        public virtual void frmwait_Load(object sender, EventArgs e) { }
        public virtual void button_Download_Click(object sender, EventArgs e) { }
        public virtual void button_Upload_Click(object sender, EventArgs e) { }
    }
}
