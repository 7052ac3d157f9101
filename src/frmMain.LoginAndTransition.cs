using System;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmMain
    {
        /// <summary>Firmware update writes all selected nodes at once (one task each) instead of one after another.</summary>
        public static bool multi_firmup_flag;

        /// <summary>Login to the units: the user's name and the MAC addresses (controller, R8C) of the unit logged in to.</summary>
        public LoginInfo frmlogin = new LoginInfo();

        public class LoginInfo
        {
            public string user = Environment.UserName;
            public byte[] mac_addr = new byte[0];
            public byte[] r8_mac_addr = new byte[0];
        }

        /// <summary>
        /// Goes straight to a screen when a job ends (any thread): with close_windows the windows over
        /// the main window close first; LD_Input brings the selected ladder editor to the front.
        /// </summary>
        internal void Direct_Transitipn(Program.Form_Name form, bool close_windows)
        {
            BeginInvoke(new Action(() =>
            {
                if (close_windows)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x != this && !x.IsMdiChild).ToArray())
                    {
                        f.Close();
                    }
                }
                if (form == Program.Form_Name.LD_Input)
                {
                    Activate();
                    Get_Select_Form()?.Activate();
                }
            }));
        }
    }
}
