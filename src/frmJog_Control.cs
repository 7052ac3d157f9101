/*
 * Runs a jog-test dialog that drives two motor channels and a set of remote outputs on one device
 * over TCP. The Enable button pings the selected IP and calls jog_mode_chk, which reads the device
 * setup to pick direction mode or U/V/W phase mode for each motor and to detect BCR. It then calls
 * the three section toggles, which write enable values into parameter group 21 and unlock the
 * matching group boxes. After that, the RUN/ON buttons write per-channel values into the same
 * group, and each click opens and closes its own connection. Section state is held only in button
 * captions, and closing the form while enabled writes zeros to every enabled section.
 */
using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmJog_Control : Form
    {
        /// <summary>
        /// Target address. The single-IP constructor sets it; otherwise it is set only when Enable
        /// is pressed with an entry selected. Every handler that opens a connection reads it.
        /// </summary>
        private string ip;
        /// <summary>
        /// True when parameter 3/7 is nonzero, which makes Motor A's RUN button send a U/V/W bit
        /// mask instead of a direction. Only jog_mode_chk sets it.
        /// </summary>
        private bool MA_MotorPort_Flag;
        /// <summary>
        /// Same as the Motor A flag, but driven by parameter 3/27 and read by button_MB_Click.
        /// </summary>
        private bool MB_MotorPort_Flag;
        /// <summary>
        /// Set by jog_mode_chk when BCR is detected. While it is true, button_enable_Click leaves
        /// Motor B untouched on both enable and disable, because the flag keeps its value until the
        /// next check.
        /// </summary>
        private bool bcr_flag;

        /// <summary>
        /// Fixes the dialog to one address and preselects it, so Enable later copies the same value
        /// back from the combo box.
        /// </summary>
        public frmJog_Control(string _ip)
        {
            InitializeComponent();
            ip = _ip;
            comboBox_ip.Items.Add(_ip);
            comboBox_ip.SelectedIndex = 0;
        }

        /// <summary>
        /// 以IP清單建立表單,供使用者選擇IP
        /// </summary>
        /// <param name="ip_list">IP清單</param>
        public frmJog_Control(string[] ip_list)
        {
            // ip stays unset until Enable copies the selected entry. An empty array makes setting
            // SelectedIndex to 0 throw.
            InitializeComponent();
            comboBox_ip.Items.AddRange(ip_list);
            comboBox_ip.SelectedIndex = 0;
        }

        /// <summary>
        /// 【表單讀取】
        /// 依據IB型號,隱藏輸出5
        /// </summary>
        /// <param name="sender">表單</param>
        /// <param name="e">事件</param>
        private void frmJog_Control_Load(object sender, EventArgs e)
        {
            // Unchecking as well as hiding ensures button_ROut_Click never adds bit 0x10 for this
            // device type.
            if (Program.App.share.IB_Type == IB_Series.IB_P)
            {
                checkBox5.Checked = false;
                checkBox5.Visible = false;
            }
        }

        /// <summary>
        /// 【ip】Jog_控制模式
        /// 讀取馬達A/B埠設定與BCR狀態
        /// 1.馬達埠設定為0時則顯示 方向選擇(CW/CCW)
        /// 2.馬達埠設定不為0時則顯示 U/V/W輸出
        /// </summary>
        /// <returns>Return True is successed or False is failed.</returns>
        private bool jog_mode_chk()
        {
            // Reads the two motor port settings and the BCR state over one connection. Any
            // exception returns false before the controls are touched, so the previous layout and
            // flags stay as they were, except that bcr_flag is cleared.
            ulong reg3_27 = 0x00UL;
            ulong reg3_7 = 0x00UL;

            // Cleared before the try so that a failed or negative check never leaves BCR set from
            // an earlier run.
            bcr_flag = false;
            try
            {
                ulong signalresult;
                clstcp_com stream = new clstcp_com(ip);
                stream.Connect();
                stream.Read_Parameter_Single(3, 7, 1, out reg3_7);
                stream.Read_Parameter_Single(3, 27, 1, out reg3_27);

                //Check BCR
                stream.Read_Parameter_Single(24, 4, 1, out signalresult);
                // When 24/4 reads zero, BCR is taken from the top byte of the four-byte value at
                // 24/14 equalling 0x84, and only if that read reports success. Otherwise bit 0x80
                // of the first value decides: 0xC3 sets the flag, 0x40 does not.
                if (signalresult == 0x000000)
                {
                    if (stream.Read_Parameter_Single(24, 14, 4, out signalresult) && (signalresult & 0xFF000000) == 0x84000000) bcr_flag = true;
                }
                else
                {
                    if ((signalresult & 0x80) == 0x80) bcr_flag = true;
                }

                stream.Closed();
            }
            catch
            {
                return false;
            }


            // A zero port setting selects direction mode, with CW/CCW shown, U/V/W hidden and a
            // RUN label. Any other value selects phase mode with an ON label. button_MA_Click
            // branches on the flag set here, not on which controls are visible.
            if (reg3_7 == 0x00UL)
            {
                radioButton_CCW_MA.Visible = true;
                radioButton_CW_MA.Visible = true;

                checkBox_AU.Visible = false;
                checkBox_AV.Visible = false;
                checkBox_AW.Visible = false;

                button_MA.Text = "RUN";
                MA_MotorPort_Flag = false;

            }
            else
            {
                radioButton_CCW_MA.Visible = false;
                radioButton_CW_MA.Visible = false;

                checkBox_AU.Visible = true;
                checkBox_AV.Visible = true;
                checkBox_AW.Visible = true;

                button_MA.Text = "ON";
                MA_MotorPort_Flag = true;
            }


            // Same choice for Motor B, driven by parameter 3/27.
            if (reg3_27 == 0x00UL)
            {
                radioButton_CCW_MB.Visible = true;
                radioButton_CW_MB.Visible = true;

                checkBox_BU.Visible = false;
                checkBox_BV.Visible = false;
                checkBox_BW.Visible = false;

                button_MB.Text = "RUN";
                MB_MotorPort_Flag = false;
            }
            else
            {
                radioButton_CCW_MB.Visible = false;
                radioButton_CW_MB.Visible = false;

                checkBox_BU.Visible = true;
                checkBox_BV.Visible = true;
                checkBox_BW.Visible = true;

                button_MB.Text = "ON";
                MB_MotorPort_Flag = true;
            }
            return true;
        }

        /// <summary>
        /// 【關閉】按下 關閉鍵
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// 【表單關閉】關閉表單
        /// 若仍在啟用中,關閉所有已啟用的輸出
        /// </summary>
        /// <param name="sender">表單</param>
        /// <param name="e">參數</param>
        private void frmJog_Control_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Disable caption means the Enable sequence completed. Each section is cleared only
            // if its group box is enabled, and its value index (3, 4 or 5) is zeroed before its
            // enable index (1, 2 or 6).
            if (button_enable.Text == "Disable")
            {
                clstcp_com stream = new clstcp_com(ip);
                stream.Connect();
                if (groupBox_MA.Enabled)
                {
                    stream.Write_Parameter_Single(21, 3, 1, 0x00);
                    stream.Write_Parameter_Single(21, 1, 1, 0x00);
                }
                if (groupBox_MB.Enabled)
                {
                    stream.Write_Parameter_Single(21, 4, 1, 0x00);
                    stream.Write_Parameter_Single(21, 2, 1, 0x00);
                }
                if (groupBox_Rout.Enabled)
                {
                    stream.Write_Parameter_Single(21, 5, 1, 0x00);
                    stream.Write_Parameter_Single(21, 6, 1, 0x00);
                }
                stream.Closed();
            }
        }

        /// <summary>
        /// 【點擊】按下 "馬達A控制"鍵 啟用/關閉
        /// </summary>
        /// <param name="sender">觸發物件</param>
        /// <param name="e">觸發事件</param>
        private void button_MAJog_Click(object sender, EventArgs e)
        {
            clstcp_com stream = new clstcp_com(ip);
            stream.Connect();
            // The caption is the only record of whether this section is enabled, so
            // button_enable_Click relies on all toggles starting in the same state.
            if (button_MA_Enable.Text == "Enable")
            {
                stream.Write_Parameter_Single(21, 1, 1, 0x01);
                groupBox_MA.Enabled = true;
                button_MA_Enable.Text = "Disable";
            }
            else
            {
                // In phase mode the value is reset to 0x80, the phase-mode base with no U/V/W
                // bits, instead of 0.
                if (checkBox_AU.Visible)
                {
                    stream.Write_Parameter_Single(21, 3, 1, 0x80);
                }
                else
                {
                    stream.Write_Parameter_Single(21, 3, 1, 0x00);
                }
                stream.Write_Parameter_Single(21, 1, 1, 0x00);

                groupBox_MA.Enabled = false;
                button_MA_Enable.Text = "Enable";
                // Restores the idle caption, because a motor left running still shows STOP.
                if (MA_MotorPort_Flag) button_MA.Text = "ON";
                else button_MA.Text = "RUN";
            }
            stream.Closed();
        }

        /// <summary>
        /// 【點擊】按下 "馬達B控制"鍵 啟用/關閉
        /// </summary>
        /// <param name="sender">觸發物件</param>
        /// <param name="e">觸發事件</param>
        private void button_MBJog_Click(object sender, EventArgs e)
        {
            clstcp_com stream = new clstcp_com(ip);
            stream.Connect();
            if (button_MB_Enable.Text == "Enable")
            {
                stream.Write_Parameter_Single(21, 2, 1, 0x01);
                groupBox_MB.Enabled = true;
                button_MB_Enable.Text = "Disable";
            }
            else
            {
                // Mirrors Motor A, using value index 4 and enable index 2.
                if (checkBox_BU.Visible)
                {
                    stream.Write_Parameter_Single(21, 4, 1, 0x80);
                }
                else
                {
                    stream.Write_Parameter_Single(21, 4, 1, 0x00);
                }
                stream.Write_Parameter_Single(21, 2, 1, 0x00);

                groupBox_MB.Enabled = false;
                button_MB_Enable.Text = "Enable";
                if (MB_MotorPort_Flag) button_MB.Text = "ON";
                else button_MB.Text = "RUN";
            }
            stream.Closed();
        }

        /// <summary>
        /// 【點擊】按下 "RoutJog控制"鍵 啟用/關閉
        /// </summary>
        /// <param name="sender">觸發物件</param>
        /// <param name="e">觸發事件</param>
        private void button_RoutJog_Click(object sender, EventArgs e)
        {
            clstcp_com stream = new clstcp_com(ip);
            stream.Connect();
            // Enabling writes 1 to index 6. Disabling zeros the output value at index 5 first,
            // then index 6.
            if (button_Rout_Enable.Text == "Enable")
            {
                stream.Write_Parameter_Single(21, 6, 1, 0x01);
                groupBox_Rout.Enabled = true;
                button_Rout_Enable.Text = "Disable";
            }
            else
            {
                stream.Write_Parameter_Single(21, 5, 1, 0x00);
                stream.Write_Parameter_Single(21, 6, 1, 0x00);

                groupBox_Rout.Enabled = false;
                button_Rout_Enable.Text = "Enable";
                button_ROut.Text = "ON";
            }
            stream.Closed();
        }

        /// <summary>
        /// 【點擊】按下 馬達A "運行鍵" 運轉/停止 或 輸出U/V/W
        /// </summary>
        /// <param name="sender">觸發物件</param>
        /// <param name="e">觸發事件</param>
        private void button_MA_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            button.Enabled = false;

            clstcp_com stream = new clstcp_com(ip);
            stream.Connect();
            // Direction mode toggles on the caption. RUN writes 0x01 for CW or 0x11 for CCW and
            // switches the caption to STOP; STOP writes 0x00.
            if (MA_MotorPort_Flag == false)
            {
                if (button.Text == "RUN")
                {
                    if (radioButton_CW_MA.Checked)
                    {
                        stream.Write_Parameter_Single(21, 3, 1, 0x01);
                    }
                    else
                    {
                        stream.Write_Parameter_Single(21, 3, 1, 0x11);
                    }
                    button.Text = "STOP";
                }
                else
                {
                    stream.Write_Parameter_Single(21, 3, 1, 0x00);
                    button.Text = "RUN";
                }
            }
            else
            {
                // Phase mode always sets 0x80 and adds one bit per checked phase. For example, U
                // and W checked gives 0x80 + 0x01 + 0x04 = 0x85, and none checked gives 0x80.
                uint motor_value = 0x80;
                if (checkBox_AU.Checked) motor_value += 0x01;
                if (checkBox_AV.Checked) motor_value += 0x02;
                if (checkBox_AW.Checked) motor_value += 0x04;
                stream.Write_Parameter_Single(21, 3, 1, motor_value);
            }
            stream.Closed();

            button.Enabled = true;
        }

        /// <summary>
        /// 【點擊】按下 馬達B "運行鍵" 運轉/停止 或 輸出U/V/W
        /// </summary>
        /// <param name="sender">觸發物件</param>
        /// <param name="e">觸發事件</param>
        private void button_MB_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            button.Enabled = false;

            clstcp_com stream = new clstcp_com(ip);
            stream.Connect();
            // Same logic as button_MA_Click, using value index 4 with Motor B's flag and controls.
            if (MB_MotorPort_Flag == false)
            {
                if (button.Text == "RUN")
                {
                    if (radioButton_CW_MB.Checked)
                    {
                        stream.Write_Parameter_Single(21, 4, 1, 0x01);
                    }
                    else
                    {
                        stream.Write_Parameter_Single(21, 4, 1, 0x11);
                    }
                    button.Text = "STOP";
                }
                else
                {
                    stream.Write_Parameter_Single(21, 4, 1, 0x00);
                    button.Text = "RUN";
                }
            }
            else
            {
                uint motor_value = 0x80;
                if (checkBox_BU.Checked) motor_value += 0x01;
                if (checkBox_BV.Checked) motor_value += 0x02;
                if (checkBox_BW.Checked) motor_value += 0x04;
                stream.Write_Parameter_Single(21, 4, 1, motor_value);
            }
            stream.Closed();

            button.Enabled = true;
        }

        /// <summary>
        /// 【點擊】按下 "Remote Out ON鍵"
        /// 依勾選項目輸出
        /// </summary>
        /// <param name="sender">觸發物件</param>
        /// <param name="e">觸發事件</param>
        private void button_ROut_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            button.Enabled = false;

            clstcp_com stream = new clstcp_com(ip);
            stream.Connect();

            // Adds one bit per checkbox, from 0x01 for output 1 up to 0x20 for output 6. Outputs 1
            // and 3 checked give 0x05; none checked gives 0x00.
            uint rvalue = 0x00;
            if (checkBox1.Checked) rvalue += 0x01;
            if (checkBox2.Checked) rvalue += 0x02;
            if (checkBox3.Checked) rvalue += 0x04;
            if (checkBox4.Checked) rvalue += 0x08;
            if (checkBox5.Checked) rvalue += 0x10;
            if (checkBox6.Checked) rvalue += 0x20;
            stream.Write_Parameter_Single(21, 5, 1, rvalue);

            stream.Closed();

            button.Enabled = true;
        }

        /// <summary>
        /// 【點擊】按下 "啟用"
        /// 啟用/關閉 所有Jog控制
        /// </summary>
        /// <param name="sender">觸發物件</param>
        /// <param name="e">觸發事件</param>
        private void button_enable_Click(object sender, EventArgs e)
        {
            // The form is disabled during the network calls. Each early return re-enables it
            // without changing any caption or section.
            this.SuspendLayout();
            this.Enabled = false;

            if (button_enable.Text == "Enable")
            {
                // Enabling requires a selected IP that answers ping and a successful jog_mode_chk.
                // Disabling skips all three checks.
                if (comboBox_ip.SelectedIndex != -1)
                {
                    ip = comboBox_ip.Text;
                    if (Monitorclass.ping(ip))
                    {
                        if (jog_mode_chk() == false)
                        {
                            this.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        this.Enabled = true;
                        return;
                    }
                }
                else
                {
                    this.Enabled = true;
                    return;
                }
            }
            // Phase checkboxes are cleared on both enable and disable, so phase mode always starts
            // from 0x80.
            checkBox_AU.Checked = false;
            checkBox_AV.Checked = false;
            checkBox_AW.Checked = false;
            checkBox_BU.Checked = false;
            checkBox_BV.Checked = false;
            checkBox_BW.Checked = false;
            // Each toggle flips its own section, so the same calls enable on the first press and
            // disable on the second.
            button_MAJog_Click(button_MA_Enable, null);
            // With BCR set, Motor B keeps its Enable caption and stays locked on both passes,
            // because bcr_flag does not change between them.
            if (!bcr_flag)
            {
                //非BCR線上拆裝 啟用
                button_MBJog_Click(button_MB_Enable, null);
            }
            button_RoutJog_Click(button_Rout_Enable, null);

            // The master caption is flipped only after the section toggles. FormClosing reads this
            // caption to decide whether to clear outputs.
            if (button_enable.Text == "Enable")
            {
                button_enable.Text = "Disable";
                comboBox_ip.Enabled = false;
            }
            else
            {
                button_enable.Text = "Enable";
                comboBox_ip.Enabled = true;
            }


            this.Enabled = true;
            this.ResumeLayout();
        }
    }
}
