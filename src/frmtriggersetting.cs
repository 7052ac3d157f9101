/*
 * Edits the start and stop trigger settings kept on a frmmonitor instance and then starts
 * monitoring. On load, both IP combo boxes are filled from the keys of frmmonitor.iplistdata. For
 * each trigger whose Hold flag is set, the saved command, value, ON/OFF status and IP are restored
 * into its controls. The start button checks each checked trigger through getCommand, which
 * returns true on failure. It writes valid results back to the monitor, asks for confirmation when
 * neither trigger is checked, calls the monitor's start handler and closes.
 */
using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmTriggerSetting : Form
    {

        /// <summary>
        /// Shared with the caller: Load reads trigger state from it and the start button writes it
        /// back directly, so changes are visible to the monitor at once.
        /// </summary>
        frmmonitor monitor;


        public frmTriggerSetting(frmmonitor _monitor)
        {
            InitializeComponent();
            // Load dereferences this field, so the form must be built with a non-null monitor.
            this.monitor = _monitor;


        }

        private void frmTriggerSetting_Load(object sender, EventArgs e)
        {

            // The same keys go into both lists. getCommand later accepts an IP only when one of
            // these items is selected.
            foreach (string key in frmmonitor.iplistdata.Keys)
            {
                comboBox_iplist1.Items.Add(key);
                comboBox_iplist2.Items.Add(key);
            }


            // When the Hold flag is false, the controls keep their designer defaults (command X,
            // status ON).
            if (monitor.TriggerStartHold)
            {
                groupBox_TriggerStart.Enabled = true;
                checkBox_TriggerStart.Checked = true;
    
                foreach (Object obj in groupBox_command1.Controls)
                {
                    //ラジオボタンの場合
                    if (obj is RadioButton)
                    {
                        RadioButton r = (RadioButton)obj;

                        // Matches the saved command string against each radio's Tag ("X", "Y",
                        // "M", "T", "C" or "PC"). Every command radio has a Tag set, so ToString
                        // is not called on null. The loop stops at the first match.
                        if (monitor.TriggerStartCommand.Equals(r.Tag.ToString()))
                        {
                            r.Checked = true;
                            break;
                        }
                    }
                }

                this.textBox_value1.Text = monitor.TriggerStartValue.ToString();

                
                
                // Only OFF needs setting because ON is checked by default. Status 0 means OFF, and
                // any other value leaves ON checked.
                if(monitor.TriggerStartStatus.Equals(0))
                {
                    this.radioButton_OFF1.Checked = true;
                }

                this.comboBox_iplist1.Text = monitor.TriggerStartIP;

            }
           
            // Same restore as the start trigger, using the second set of controls.
            if (monitor.TriggerStopHold)
            {
                groupBox_TriggerStop.Enabled = true;
                checkBox_TriggerStop.Checked = true;

                foreach (Object obj in groupBox_command2.Controls)
                {
                    //ラジオボタンの場合
                    if (obj is RadioButton)
                    {
                        RadioButton r = (RadioButton)obj;

                        if (monitor.TriggerStopCommand.Equals(r.Tag.ToString()))
                        {
                            r.Checked = true;
                            break;
                        }
                    }
                }

                this.textBox_value2.Text = monitor.TriggerStopValue.ToString();

                if (monitor.TriggerStopStatus.Equals(0))
                {
                    this.radioButton_OFF2.Checked = true;
                }

                this.comboBox_iplist2.Text = monitor.TriggerStopIP;

            }



        }

        private void frmTriggerSetting_FormClosing(object sender, FormClosingEventArgs e)
        {

        }    

        /// <summary>
        /// 監視起動がクリックされた際に実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_monitorStart_Click(object sender, EventArgs e)
        {

        
            // These are passed by ref into getCommand. status must start at 0 because getCommand
            // only ever sets it to 1.
            string command = "";
            int status = 0;
            int value = 0;
            string ip = "";

            

            if (checkBox_TriggerStart.Checked)
            {

                // getCommand returns true when something is invalid, hence the negation. Only on
                // success are both the active flag and the Hold flag set and the four values
                // stored.
                if (!this.getCommand(0, ref command, ref status, ref value ,ref ip))
                {
                    this.monitor.TriggerStart = true;
                    this.monitor.TriggerStartHold = true;

                    this.monitor.TriggerStartCommand = command;
                    this.monitor.TriggerStartStatus = status;
                    this.monitor.TriggerStartValue = value;
                    this.monitor.TriggerStartIP = ip;
         
                }
                else
                {
                    // On failure the method returns before the stop trigger is handled and before
                    // monitoring starts, so the form stays open for correction.
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.frmTriggerSetting_130, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

            }
            else
            {
                // Clearing Hold makes the next Load skip restoring this trigger. The old command,
                // value and IP stay stored on the monitor.
                this.monitor.TriggerStart = false;
                this.monitor.TriggerStartHold = false;

            }


            //監視ストップトリガ
            if (checkBox_TriggerStop.Checked)
            {
                // Reset before reuse. Without resetting status, a 1 left by an ON start trigger
                // would carry into an OFF stop trigger, since getCommand never writes 0. value
                // needs no reset because TryParse always assigns it.
                command = "";
                status = 0;
                ip = "";


                if (!this.getCommand(1, ref command, ref status, ref value, ref ip))
                {
                    this.monitor.TriggerStop = true;
                    this.monitor.TriggerStopHold = true;

                    this.monitor.TriggerStopCommand = command;
                    this.monitor.TriggerStopStatus = status;
                    this.monitor.TriggerStopValue = value;
                    this.monitor.TriggerStopIP = ip;
         
                }
                else
                {
                    // The start trigger values written above remain on the monitor even though
                    // this path returns without starting.
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.frmTriggerSetting_158, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

            }
            else
            {
                this.monitor.TriggerStop = false;
                this.monitor.TriggerStopHold = false;

            }


            // With no trigger checked, the user must confirm. Button2 (No) is the default, so
            // pressing Enter keeps the form open.
            if ((!checkBox_TriggerStart.Checked) && (!checkBox_TriggerStop.Checked))
            {
                DialogResult ret1 = System.Windows.Forms.MessageBox.Show(Properties.Resources.frmTriggerSetting_171, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);

                if (ret1 == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            // Runs after all trigger fields are written, so the monitor's start handler sees the
            // new settings. It is called with null sender and args.
            monitor.button_m_start_Click(null, null);

            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBox_TriggerStart_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the start trigger group only while its checkbox is checked. On load, a held
            // trigger sets both the checkbox and the group explicitly.
            if (checkBox_TriggerStart.Checked)
            {
                groupBox_TriggerStart.Enabled = true;
            }
            else
            {
                groupBox_TriggerStart.Enabled = false;
            }
        }

        private void checkBox_TriggerStop_CheckedChanged(object sender, EventArgs e)
        {
            // Same enabling rule for the stop trigger group.
            if (checkBox_TriggerStop.Checked)
            {
                groupBox_TriggerStop.Enabled = true;
            }
            else
            {
                groupBox_TriggerStop.Enabled = false;
            }
        }


        /// <summary>
        /// MC プロトコルのトリガを入力
        /// </summary>
        /// <param name="kbn">起動:0,停止:1</param>
        /// <param name="status"></param>
        /// <param name="command">コマンド</param>
        /// <param name="value">該当アドレス</param>
        private bool getCommand(int kbn,ref string _command,ref int _status,ref int _value ,ref string _ip)
        {
            // Checks accumulate into ng instead of returning early, so an out-of-range value still
            // sets _command. Only the return value tells the caller the input was rejected.
            bool ng = false;

            // kbn 0 reads the start controls; any other value reads the stop controls.
            if (kbn.Equals(0))
            {

                // If the text does not parse, TryParse sets _value to 0, command and status are
                // left as passed in, and ng is set.
                if (int.TryParse(this.textBox_value1.Text, out _value))
                {
                    //コマンドの取得
                    if (this.radioButton_X1.Checked)
                    {
                        // Upper limits per command: X 295, Y 255, M 599, and T, C and PC 63. Only
                        // the upper bound is compared. Example: X with "300" gives 300 > 295, so
                        // ng is true while _command is still "X".
                        if (_value > 295)
                        {
                            ng = true;
                        }

                        _command = "X";
                    }
                    else if (this.radioButton_Y1.Checked)
                    {
                        if (_value > 255)
                        {
                            ng = true;
                        }

                        _command = "Y";
                    }
                    else if (this.radioButton_M1.Checked)
                    {
                        if (_value > 599)
                        {
                            ng = true;
                        }

                        _command = "M";
                    }
                    else if (this.radioButton_T1.Checked)
                    {
                        if (_value > 63)
                        {
                            ng = true;
                        }


                        _command = "T";
                    }
                    else if (this.radioButton_C1.Checked)
                    {
                        if (_value > 63)
                        {
                            ng = true;
                        }

                        _command = "C";
                    }
                    else
                    {
                        if (_value > 63)
                        {
                            ng = true;
                        }
                        _command = "PC";
                    }

                    //ステータスの取得
                    if (this.radioButton_ON1.Checked)
                    {

                        // OFF writes nothing here, so the caller's initial 0 stands for OFF.
                        _status = 1;

                    }

                }
                else
                {
                    ng = true;
                }


                //IPアドレスの取得
                if (this.comboBox_iplist1.SelectedIndex >= 0)
                {
                    _ip = this.comboBox_iplist1.Text;
                }
                else
                {
                    ng = true;
                }

            }
            else
            {
                // Mirrors the start branch with the second set of controls and the same limits.
                if (int.TryParse(this.textBox_value2.Text, out _value))
                {
                    //コマンドの取得
                    if (this.radioButton_X2.Checked)
                    {
                        if (_value > 295)
                        {
                            ng = true;
                        }

                        _command = "X";
                    }
                    else if (this.radioButton_Y2.Checked)
                    {
                        if (_value > 255)
                        {
                            ng = true;
                        }
                        _command = "Y";
                    }
                    else if (this.radioButton_M2.Checked)
                    {
                        if (_value > 599)
                        {
                            ng = true;
                        }
                        _command = "M";
                    }
                    else if (this.radioButton_T2.Checked)
                    {
                        if (_value > 63)
                        {
                            ng = true;
                        }

                        _command = "T";
                    }
                    else if (this.radioButton_C2.Checked)
                    {
                        if (_value > 63)
                        {
                            ng = true;
                        }

                        _command = "C";
                    }
                    else
                    {
                        if (_value > 63)
                        {
                            ng = true;
                        }

                        _command = "PC";
                    }

                    //ステータスの取得
                    if (this.radioButton_ON2.Checked)
                    {
                        _status = 1;

                    }

                }
                else
                {
                    ng = true;
                }


                // Same IP rule for the stop trigger.
                if (this.comboBox_iplist2.SelectedIndex >= 0)
                {
                    _ip = this.comboBox_iplist2.Text;
                }
                else
                {
                    ng = true;

                }
            }

            // true means at least one check failed; false means the out values are complete.
            return ng;

        }

    }
}
