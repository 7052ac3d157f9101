using System;
using System.IO;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Stand-in for the manual viewer: the PDF renderer can't be had here, so this window only shows
    /// the name and path of the given PDF.
    /// </summary>
    public partial class frmPDF : Form
    {
        public frmPDF(string pdfPath)
        {
            InitializeComponent();
            Text = Path.GetFileName(pdfPath);
            label_Path.Text = pdfPath;
        }
    }
}
