using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class uctlIPaddress : UserControl
    {
    }
}
