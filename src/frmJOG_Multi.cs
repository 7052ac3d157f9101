using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Jog control of several nodes in one window: one frmJog_Control panel for each node.
    /// </summary>
    public partial class frmJOG_Multi : Form
    {
        public frmJOG_Multi(string[] nodes)
        {
            InitializeComponent();
            foreach (string node in nodes)
            {
                frmJog_Control jog = new frmJog_Control(new[] { node });
                jog.TopLevel = false;
                jog.FormBorderStyle = FormBorderStyle.None;
                flowLayoutPanel1.Controls.Add(jog);
                jog.Show();
            }
        }

        /// <summary>Closes each panel, so each one switches off the outputs it has enabled.</summary>
        private void frmJOG_Multi_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Form jog in new System.Collections.ArrayList(flowLayoutPanel1.Controls))
            {
                jog.Close();
            }
        }
    }
}
