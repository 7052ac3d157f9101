using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class Cmask_gateway
    {
    }
}
