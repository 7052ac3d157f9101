using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// ComboBox whose selection the user cannot change while ReadOnly is set; it keeps its normal look.
    /// </summary>
    public partial class ReadOnlyComboBox : ComboBox
    {
        public bool ReadOnly { get; set; }

        protected override void WndProc(ref Message m)
        {
            // WM_KEYDOWN, WM_CHAR, WM_LBUTTONDOWN, WM_LBUTTONDBLCLK, WM_MOUSEWHEEL
            if (ReadOnly && (m.Msg == 0x100 || m.Msg == 0x102 || m.Msg == 0x201 || m.Msg == 0x203 || m.Msg == 0x20A))
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
