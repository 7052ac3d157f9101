/*
 * Handles the firmware update dialog's user events: choosing an update type, picking firmware
 * files and starting an update for the eb1, nxp or r8 target. Choosing a type resets progress and
 * error flags, stores the selected NIC address in the config, marks slave status unknown, then
 * records whether that type's update button was enabled before disabling it. An update click
 * checks that recorded state, saves the boot mode, rejects firmware whose version check contains
 * "ng", then runs backgroundWorker1 and pumps UI messages until it finishes before showing errors.
 * While ld_operating is set the form cannot close, and Finalize closes and disposes
 * ld_thread_comm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;


using ED2.Communication;
using ED2.ASCom2.Class2;

namespace LDProgrammer
{
    public partial class frmFirmwareUpdate : Form
    {
        #region Public Properties
        /// <summary>
        /// Starts empty and has only a getter here, so outside code can read it but not set it.
        /// </summary>
        private String _IpAddress = String.Empty;

        //Ethernet/IP  Type: DHCP/STATIC
        public String IpAddress
        {
            get { return _IpAddress; }
        }

        /// <summary>
        /// Static, so one value is shared by every instance of the form; it defaults to the
        /// Ethernet/IP TCP port from the protocol class.
        /// </summary>
        static private int _port = ED2.Communication.Protocol.TCP_PORT_EIP;
        static public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
        #endregion

        private UInt16 _InstanceID = 0;
        public UInt16 InstanceID
        {
            get { return _InstanceID; }
            set { _InstanceID = value; }
        }

        #region Private Properties
        /// <summary>
        /// While true, FormClosing cancels any close request; the type change and update handlers
        /// set it.
        /// </summary>
        private Boolean ld_operating = false;

        private Boolean edit_flag = true;

        #endregion

        public frmFirmwareUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the device, then disposes the communication object; the null check lets this run
        /// when no connection was made. Both the close button and FormClosed reach it.
        /// </summary>
        private void Finalize()
        {
            //デバイスを閉じる
            if (ld_thread_comm != null)
            {
                ld_thread_comm.CloseDevice();
                ld_thread_comm.Dispose();
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Refuses while the worker runs, since Finalize would close the device the update is
            // using.
            if (backgroundWorker1.IsBusy) return;
            Finalize();
        }

        private void frmFirmwareUpdate_Load(object sender, EventArgs e)
        {
            //表示言語の切り替え
            ChangeDispLanguage();
            //ロードダイアログボックス位置
            setLdFormLocation();
            //競合IPアドレス確認＆選択
            chk_GatewayIpAddress();
        }

    #region 各種イベント
        private void frmFirmwareUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Blocks closing while a type change or update is in progress.
            if (ld_operating)
            {
                e.Cancel = true;
            }
        }

        private void frmFirmwareUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            Finalize();
        }

        private void rbtn_firmuptype_CheckedChanged(object sender, EventArgs e)
        {
            // Assumes the sender is a RadioButton whose Tag holds one of the _NTYPE_ strings,
            // which the switch below matches.
            RadioButton rbtn = ((RadioButton)(sender));

            ld_update_type = (string)rbtn.Tag;
            edit_flag = true;
            ld_targetSlave_r8 = 0;
            ld_program_progress = 0;
            progressBar1.Value = 0;
            // Held true during the reset so the form cannot close part-way; it is cleared again
            // once the file and button state are set.
            ld_operating = true;
            ld_comm_error = false;
            ld_operate_error = false;
            // Clears the file hash flags of all three types, not only the selected one.
            _btn_eb1_filehash = _btn_nxp_filehash = _btn_r8_filehash = false;

            //格納
            string _select_cmb_IPAddress = (string)comboBox_iplist.SelectedItem;
            // Saves the chosen NIC address so it persists in the FirmwareUpdate config.
            Config.FirmwareUpdate.SetStringValue("SelectedNicIPAddress", _select_cmb_IPAddress);
           
            //Clear SlaveInfo
            foreach (Control ctrl in groupBox2.Controls)
            {
                // Each control in groupBox2 is marked unknown and its tooltip refreshed to match.
                checkSlaveInfo(ctrl.Name, _SLAVE_UNKNOKN);
                setTooltipText(ctrl.Name);
            }
            //Set Firmware file
            switch (ld_update_type)
            {
                case _NTYPE_EB1:
                    textBox_eb1.Text = System.IO.Path.GetFileName((string)Config.FirmwareUpdate.GetStringValue("FirmwareFile_eb1"));
                    // The enabled state is copied to _btn_eb1 before disabling, and the update
                    // click checks that copy instead of the button itself.
                    _btn_eb1 = button_eb1_update.Enabled;
                    button_eb1_update.Enabled = false;
                    break;
                case _NTYPE_NXP:
                    textBox_nxp.Text = System.IO.Path.GetFileName((string)Config.FirmwareUpdate.GetStringValue("FirmwareFile_nxp"));
                    _btn_nxp = button_nxp_uppdate.Enabled;
                    button_nxp_uppdate.Enabled = false;
                    break;
                case _NTYPE_R8C:
                    textBox_r8.Text = System.IO.Path.GetFileName((string)Config.FirmwareUpdate.GetStringValue("FirmwareFile_r8"));
                    _btn_r8 = button_r8_update.Enabled;
                    button_r8_update.Enabled = false;
                    break;
            }
            ld_operating = false;
            // The gateway check runs again only when the current selection differs from
            // _chk_selectedip_user.
            if (_chk_selectedip_user != ((string)comboBox_iplist.SelectedItem))
            {
                //競合IPアドレス確認＆選択
                chk_GatewayIpAddress();
            }
        }

        #region button_file
        private void button_r8_file_Click(object sender, EventArgs e)
        {
            //Firmwareファイルパス設定
            OpenFileDlg("r8");
        }

        private void button_nxp_file_Click(object sender, EventArgs e)
        {
            //Firmwareファイルパス設定
            OpenFileDlg("nxp");
        }

        private void button_eb1_file_Click(object sender, EventArgs e)
        {
            //Firmwareファイルパス設定
            OpenFileDlg("eb1");
        }
        #endregion


        #region button_update

        private void button_nxp_uppdate_Click(object sender, EventArgs e)
        {
            //操作可否の確認
            if (_btn_nxp == false || backgroundWorker1.IsBusy) return;

            //保存
            boot_mode_save();

            //ファームファイルのバージョン確認
            string _nxp_version = chk_FirmUpVersion(_NTYPE_NXP);

            // A version string containing "ng" anywhere aborts before any progress or flag is
            // reset, so nothing else has changed.
            if (_nxp_version.IndexOf("ng") >= 0)
            {
                MessageBox.Show(Config.LdControlUtility.GetStringValue("lblNxpFirmwareUpdateError"),
                    Config.LdControlUtility.GetStringValue("lblCaption"),
                    MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
            ld_program_progress = 0;
            progressBar1.Value = 0;
            ld_operating = true;
            ld_comm_error = false;
            ld_operate_error = false;
            setLdFormLocation();
            //BackgroundWorker起動
            ld_thread_comm.result = "";
            // The worker runs on another thread; the DoEvents loop below keeps the form redrawing
            // and handling worker events, so this handler returns only after the update has
            // finished.
            backgroundWorker1.RunWorkerAsync();

            while (backgroundWorker1.IsBusy) Application.DoEvents();

            // Positioned again after the update, then errors are shown once the worker is done.
            setLdFormLocation();
            //エラー表示
            error_disp("");
        }

        private void button_eb1_update_Click(object sender, EventArgs e)
        {
            // Same guard as the nxp button: the saved enabled state from the last type change, and
            // no worker already running.
            if (_btn_eb1 == false || backgroundWorker1.IsBusy) return;

            //保存
            boot_mode_save();

            //ファームファイルのバージョン確認
            string _nxp_version = chk_FirmUpVersion(_NTYPE_EB1);

            // Aborts on a version result containing "ng", with the same warning text the nxp
            // button uses.
            if (_nxp_version.IndexOf("ng") >= 0)
            {
                MessageBox.Show(Config.LdControlUtility.GetStringValue("lblNxpFirmwareUpdateError"),
                    Config.LdControlUtility.GetStringValue("lblCaption"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ld_program_progress = 0;
            progressBar1.Value = 0;
            ld_operating = true;
            ld_comm_error = false;
            ld_operate_error = false;
            setLdFormLocation();
            //BackgroundWorker起動
            ld_thread_comm.result = "";
            // As with nxp, this starts the update and waits below by pumping messages until the
            // worker stops.
            backgroundWorker1.RunWorkerAsync();

            while (backgroundWorker1.IsBusy) Application.DoEvents();

            setLdFormLocation();
            //エラー表示
            error_disp("");
        }

        private void button_r8_update_Click(object sender, EventArgs e)
        {
            // Uses the r8 state saved on the last type change; a busy worker also blocks a second
            // start.
            if (_btn_r8 == false || backgroundWorker1.IsBusy) return;

            //保存
            boot_mode_save();

            //ファームファイルのバージョン確認
            string _r8c_version = chk_FirmUpVersion(_NTYPE_R8C);

            // An "ng" result shows the R8C-specific warning and leaves progress and flags
            // untouched.
            if (_r8c_version.IndexOf("ng") >= 0)
            {
                MessageBox.Show(Config.LdControlUtility.GetStringValue("lblR8CFirmwareUpdateError"),
                    Config.LdControlUtility.GetStringValue("lblCaption"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ld_program_progress = 0;
            progressBar1.Value = 0;
            ld_operating = true;
            ld_comm_error = false;
            ld_operate_error = false;
            setLdFormLocation();
            //BackgroundWorker起動
            ld_thread_comm.result = "";
            // Starts the R8C update; the loop below keeps the UI responsive until it ends, after
            // which error_disp reports the result.
            backgroundWorker1.RunWorkerAsync();

            while (backgroundWorker1.IsBusy) Application.DoEvents();

            setLdFormLocation();
            //エラー表示
            error_disp("");
        }
        #endregion
    #endregion

    }
}
