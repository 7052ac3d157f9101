/*
 * Dialog for entering or editing one ladder instruction: the user picks a category with the radio
 * buttons, chooses a command in comboBox_Func, types up to three device arguments and optionally a
 * subcommand, and OK hands them to clsCommandCheck.command_chk, which fills update_param on
 * success. The constructor starts Used_Check on a thread pool thread to mark which device numbers
 * the loaded program already uses, and the device grid lists each number's comment with "*" for
 * used ones. Initial contents arrive in two steps: the Load handler sets category and command from
 * the block, then a one-shot Application.Idle handler fills arguments or the typed first character
 * and only then attaches the argument TextChanged handlers. Argument typing, focus and grid
 * double-clicks keep comboBox_Format and the selected grid row in step with the device named in
 * the argument box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;


namespace LDProgrammer
{
    public partial class frmCommandInput : Form
    {
        /// <summary>
        /// Block being edited; Load and the Idle handler read its mode, column, command, labels,
        /// sources and subcommand.
        /// </summary>
        CBlock block;
        /// <summary>
        /// Program data: its Comment_* arrays fill the grid and receive edited comments, and its
        /// Logic_param is scanned by Used_Check.
        /// </summary>
        clsLDData LD_data;

        public string arg = "";
        /// <summary>
        /// Index shown after "." in the first argument; -1 means none, matching the block.source
        /// &gt;= 0 test in the Idle handler.
        /// </summary>
        public int source = -1;
        public byte length;
        /// <summary>
        /// True while Arg1 still carries the ".N" suffix copied from block.source;
        /// textBox_Arg1_TextChanged clears it once the text after the dot is empty or the dot is
        /// gone, and while it is set that handler does not move the grid.
        /// </summary>
        bool source_flag = false;
        bool length_flag = false;

        public string arg2 = "";
        public int source2 = -1;
        bool source_flag2 = false;
        bool length_flag2 = false;
        public byte length2;

        public int sub_cmd = -1;

        /// <summary>
        /// Function kind of the block; the Load switch and the Idle handler branch on it, and
        /// FormClosed resets it to Non when the dialog closes without a successful OK.
        /// </summary>
        public clsItemList.Func mode;

        /// <summary>
        /// Character that opened the dialog: " " means edit the existing block, any other non-empty
        /// value is the first typed character of a new entry.
        /// </summary>
        string ini_char = "";

        /// <summary>
        /// Bit commands offered together with Com_LBL when the Bit button is checked; also searched
        /// by prefix in comboBox_Func_TextChanged to switch back to Bit from a function category.
        /// </summary>
        string[] Com_Bit_Function = { "LD", "LDI", "LDP", "LDF", "OUT", "INV", "MEP" };
        string[] Com_LBL = { "LBL", "JMP", "SET", "RST", "INC", "DEC" };
        string[] Header = { "X", "Y", "M", "D", "T", "C", "K", "P", "PC", "H" };

        /// <summary>
        /// Condition and action command names, filled in the constructor from
        /// clsItemList.commandlist; they fill the combo for the Compare and Action buttons and
        /// decide which button an existing function block opens under.
        /// </summary>
        string[] Com_Condition;
        string[] Com_Action;

        frmInputNo inputbox;

        /// <summary>
        /// Argument box that a grid double-click writes into; set by clicking a box that is not
        /// read-only, otherwise defaulted to Arg1 when Arg2 is disabled.
        /// </summary>
        TextBox click_textbox = null;

        /// <summary>
        /// Set only when command_chk reports no error; FormClosed uses it to tell OK from any other
        /// way of closing.
        /// </summary>
        bool OK_Click_flag = false;
        /// <summary>
        /// Filled by command_chk through its ref parameter when OK is pressed.
        /// </summary>
        public block_parm update_param;

        


        //===========================================================
        //another constructor
        //===========================================================
        public frmCommandInput(CBlock _block,char _c,clsLDData _lddata)
        {
            InitializeComponent();

            this.ControlBox = false;
            
            block = _block;
            // The local copy of mode is what FormClosed may overwrite, so the block's own mode is
            // left untouched.
            this.mode = _block.mode;
            this.ini_char = _c.ToString();
            LD_data = _lddata;

            // Used_Check runs on a thread pool thread and fills the Used_* arrays that
            // comboBox_Format_SelectedIndexChanged reads to mark rows.
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(Used_Check));
            // Keys typed before the Idle handler runs go to textBox_temp; Application_Idle then
            // appends its text after ini_char.
            this.textBox_temp.Focus();
            this.textBox_temp.Select();
            // Application_Idle runs after the form has processed its pending messages and
            // unsubscribes itself, so the fill happens once.
            Application.Idle += new EventHandler(Application_Idle);

            // Entries whose mode flag is false become condition commands, those with true become
            // action commands.
            Com_Condition = clsItemList.commandlist.Where(cmd => cmd.Value.mode == false).Select(cmd => cmd.Key).ToArray();
            Com_Action = clsItemList.commandlist.Where(cmd => cmd.Value.mode == true).Select(cmd => cmd.Key).ToArray();
            
        }

        //===========================================================
        // フォームロード時
        //===========================================================
        private void frmCommandInput_Load(object sender, EventArgs e)
        {
            // Any exception during setup is swallowed, leaving the form in whatever state was
            // reached.
            try
            {
                //ブロックのカラム位置によってファンクションブロック内のコンディションとアクションを切り分ける
                if (block.Colum == 9)
                {
                    // At column 9 only action commands may be chosen and elsewhere only
                    // conditions, so one of the two function buttons is disabled.
                    radioButton_Compare.Enabled = false;
                }
                else
                {
                    radioButton_Action.Enabled = false;
                }

                inputbox = new frmInputNo();

                // Checking a radio button raises radioButton_Compare_Mov_CheckedChanged, which
                // clears comboBox_Func, so each case sets Checked before it sets the command text.
                switch (mode)
                {
                    case clsItemList.Func.Non:
                    case clsItemList.Func.ST:
                        this.radioButton_Bit.Checked = true;
                        break;
                    case clsItemList.Func.LD:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "LD";
                        break;
                    case clsItemList.Func.LDI:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "LDI";
                        break;
                    case clsItemList.Func.OUT:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "OUT";
                        break;
                    case clsItemList.Func.INV:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "INV";
                        break;
                    case clsItemList.Func.FB:
                        // A function block opens under Compare or Action according to the list
                        // holding its stored command; a command in neither list falls back to the
                        // button the column allows and focuses the command box.
                        if (Com_Condition.Contains(block.command_No))
                        {
                            this.radioButton_Compare.Checked = true;
                        }
                        else if (Com_Action.Contains(block.command_No))
                        {
                            this.radioButton_Action.Checked = true;
                        }
                        else
                        {
                            if (block.Colum == 9)
                            {
                                this.radioButton_Action.Checked = true;
                            }
                            else
                            {
                                this.radioButton_Compare.Checked = true;
                            }
                            this.comboBox_Func.Focus();
                        }
                        this.comboBox_Func.Text = block.command_No;

                        // block.length is taken as 1-based here, the same offset button1_Click
                        // adds when it sends the subcommand, so length 2 selects the second item;
                        // -1 means no subcommand.
                        if (block.length != -1) {
                            sub_cmd_combo.SelectedIndex = block.length -1;     
                        }
                        
                        break;
                    case clsItemList.Func.LBL:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "LBL";
                        break;
                    case clsItemList.Func.JMP:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "JMP";
                        break;
                    case clsItemList.Func.SET:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "SET";
                        break;
                    case clsItemList.Func.RST:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "RST";
                        break;
                    case clsItemList.Func.LDP:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "LDP";
                        break;
                    case clsItemList.Func.LDF:
                        this.radioButton_Bit.Checked = true;
                        this.comboBox_Func.Text = "LDF";
                        break;

                    default:
                        break;
                }

                // A subcommand of -1 means none; otherwise the combo is enabled and shows the
                // stored value.
                if (block.subcmd != -1)
                {
                    this.sub_cmd_combo.Enabled = true;


                    // For these four commands the stored 0 or 1 is shown as "MA" or "MB", the
                    // names comboBox_Func_TextChanged loads for binary_mode 3; for other commands
                    // the number is shown as text, e.g. 2 becomes "2".
                    if (block.command_No == "MRA" || block.command_No == "MRI"||block.command_No == "RZP"|| block.command_No =="MRI2")
                    {
                        
                        if (block.subcmd == 0) {

                            this.sub_cmd_combo.Text = "MA";
                        }
                        else if (block.subcmd == 1) {
                            this.sub_cmd_combo.Text = "MB";
                        }
                    }
                    else {
                        this.sub_cmd_combo.Text = block.subcmd.ToString();

                    }

                }
            }
            catch
            {
                
            }

        }

        /// <summary>
        /// One-shot Idle handler that fills the inputs from the block or from the typed character
        /// once Load has run, then removes itself and attaches the argument TextChanged handlers,
        /// so the fill it performs does not itself trigger them.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                // For modes at or before ST in clsItemList.Func a typed character starts the
                // command name; a space leaves the combo as Load set it.
                if (mode <= clsItemList.Func.ST)
                {
                    if (this.ini_char != "" && this.ini_char != " ")
                    {
                        this.comboBox_Func.Focus();

                        // textBox_temp holds keys typed after the opening key, so opening with 'L'
                        // and then typing "D" gives "LD", and the caret is put at the end.
                        this.comboBox_Func.Text = ini_char + textBox_temp.Text;
                        this.comboBox_Func.SelectionStart = this.comboBox_Func.Text.Length + 1;
                    }

                }
                else
                {
                    // A space means an existing block is being edited: its command and labels are
                    // copied in, or for a block with no command only the category is chosen.
                    if (this.ini_char == " ")
                    {
                        if (block.command_No == "")
                        {
                            //空ブロックをダブルクリックした時には、編集ジャンル毎にマイコンド入力できるようにする

                            if (this.block.mode == clsItemList.Func.FB)
                            {
                                if (this.block.Colum == 9)
                                {
                                    this.radioButton_Action.Checked = true;
                                }
                                else
                                {
                                    this.radioButton_Compare.Checked = true;
                                }
                            }
                            else
                            {
                                this.radioButton_Bit.Checked = true;
                            }
                            this.comboBox_Func.Focus();
                        }
                        else
                        {

                            if (block.command_No != null)
                            {
                                comboBox_Func.Text = block.command_No;
                            }
                            // A label of "??" is not copied into Arg1 or Arg2; label3 is skipped
                            // only when empty.
                            if (block.label != "??")
                            {
                                textBox_Arg1.Text = block.label;
                            }
                            if (block.label2 != "??")
                            {
                                textBox_Arg2.Text = block.label2;
                            }
                            if (block.label3 != "")
                            {
                                textBox_Arg3.Text = block.label3;
                            }

                            // A source index becomes a ".N" suffix, e.g. label "D10" with source 3
                            // shows "D10.3", and source_flag records that the suffix came from the
                            // block.
                            if (block.source >= 0)
                            {
                                this.textBox_Arg1.AppendText("." + block.source);
                                this.source = this.block.source;

                                this.source_flag = true;
                            }
                            if (block.source2 >= 0)
                            {
                                this.textBox_Arg2.AppendText("." + block.source2);
                                this.source2 = this.block.source2;

                                this.source_flag2 = true;
                            }

                            // The caret goes to the end of Arg1 so typing continues after any
                            // suffix.
                            this.textBox_Arg1.Focus();
                            textBox_Arg1.SelectionStart = textBox_Arg1.Text.Length;
                        }
                    }
                    else if (this.ini_char != " ")
                    {
                        // With no command from the list yet, the typed character is prefixed to
                        // the command text and the caret placed after it; once a listed command is
                        // present the character and later keys go to Arg1 instead.
                        if (comboBox_Func.Text == "" || !comboBox_Func.Items.Contains(comboBox_Func.Text))
                        {
                            comboBox_Func.Focus();
                            comboBox_Func.Text = ini_char + comboBox_Func.Text;
                            comboBox_Func.SelectionStart = 1;
                        }
                        else
                        {
                            //テキストボックスに入力
                            textBox_Arg1.Text = ini_char + textBox_temp.Text;
                            textBox_Arg1.Focus();
                            textBox_Arg1.SelectionStart = textBox_Arg1.Text.Length;
                        }
                    }
                }
            }
            catch
            {
            }


            // Removing the handler makes this fill run only once; the argument handlers are
            // attached only after it.
            Application.Idle -= new EventHandler(Application_Idle);
            this.textBox_Arg1.TextChanged += new EventHandler(textBox_Arg1_TextChanged);
            this.textBox_Arg2.TextChanged += new EventHandler(textBox_Arg2_TextChanged);

            
            //入力文字が、SD○○でなかったら、
            try
            {
                // The format follows Arg1's device prefix; "SD" is tested first because a
                // one-letter test would only see "S", and an empty Arg1 makes Substring throw so
                // the catch leaves the format unchanged.
                if (this.textBox_Arg1.Text.StartsWith("SD"))
                {
                    comboBox_Format.Text = "SD";
                }
                else
                {
                    string temp_str = this.textBox_Arg1.Text.Substring(0, 1);
                    if(comboBox_Format.Items.Contains(temp_str))
                    {
                        comboBox_Format.Text = temp_str;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// OK handler: rejects subcommand text that is not in the list, blanks disabled inputs,
        /// validates with command_chk and closes with DialogResult.OK only when no error comes
        /// back; otherwise it shows the message for the error kind and keeps the dialog open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (sub_cmd_combo.Enabled && !sub_cmd_combo.Items.Contains(sub_cmd_combo.Text)) {
                MessageBox.Show(Properties.Resources.frmCommandInput_447, "Error");
                return;
            }
            clsCommandCheck commad_check = new clsCommandCheck();

            // Disabled boxes can still hold text from an earlier command, so they are cleared
            // before the check sees them.
            if (!this.textBox_Arg1.Enabled) this.textBox_Arg1.Text = "";

            if (!this.textBox_Arg2.Enabled) this.textBox_Arg2.Text = "";

            if (!this.textBox_Arg3.Enabled) this.textBox_Arg3.Text = "";

            if (!sub_cmd_combo.Enabled) sub_cmd_combo.SelectedIndex = -1;


            // The subcommand goes out as its 1-based position: "MB" in {"MA","MB"} gives 1+1 = 2,
            // and text that is not in the list gives -1+1 = 0.
            clsCommandCheck.Err_Type err = commad_check.command_chk(this.comboBox_Func.Text, new string[] { this.textBox_Arg1.Text, this.textBox_Arg2.Text ,this.textBox_Arg3.Text}, (byte)(sub_cmd_combo.Items.IndexOf(sub_cmd_combo.Text)+1),ref update_param);
            if (err == clsCommandCheck.Err_Type.No_Err)
            {
                try
                {
                    OK_Click_flag = true;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                catch
                {
                }
            }
            else
            {
                // Each error kind maps to its own resource message; any other non-success value
                // shows nothing and leaves the dialog open.
                if (err == clsCommandCheck.Err_Type.Command_Err)
                {
                    MessageBox.Show(Properties.Resources.frmCommandInput_491, "Error");
                }
                else if (err == clsCommandCheck.Err_Type.Arg1_Err)
                {
                    MessageBox.Show(Properties.Resources.frmCommandInput_496, "Error");
                }
                else if (err == clsCommandCheck.Err_Type.Arg2_Err)
                {
                    MessageBox.Show(Properties.Resources.frmCommandInput_501, "Error");
                }
                else if (err == clsCommandCheck.Err_Type.Arg3_Err)
                {
                    MessageBox.Show(Properties.Resources.frmCommandInput_506, "Error");
                }
                else if (err == clsCommandCheck.Err_Type.Axis_Err)
                {
                    MessageBox.Show(Properties.Resources.frmCommandInput_511, "Error");
                }
                else if (err == clsCommandCheck.Err_Type.Length_Err)
                {
                    MessageBox.Show(Properties.Resources.frmCommandInput_515, "Error");
                }

            }

        }


        /// <summary>
        /// Shared CheckedChanged handler for the three category buttons: it clears the command and
        /// all arguments, refills comboBox_Func for the button that raised the event and sets which
        /// argument boxes are enabled, with BeginUpdate/EndUpdate batching the list rebuild.
        /// </summary>
        private void radioButton_Compare_Mov_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Func.BeginUpdate();
            comboBox_Func.Items.Clear();

            comboBox_Func.Text = "";
            this.textBox_Arg1.Text = "";
            this.textBox_Arg2.Text = "";
            this.textBox_Arg3.Text = "";


            RadioButton rb = (RadioButton)sender;

            if (rb.Equals(radioButton_Bit))
            {
                // Bit and label commands take one argument, so Arg2 and Arg3 are disabled.
                comboBox_Func.Items.AddRange(Com_Bit_Function );
                comboBox_Func.Items.AddRange(Com_LBL);

                this.textBox_Arg2.Enabled = false;
                this.textBox_Arg3.Enabled = false;
            }
            else if (rb.Equals(radioButton_Compare))
            {
                // Condition and action commands start with Arg2 enabled and Arg3 disabled;
                // comboBox_Func_TextChanged adjusts these per command once one is chosen.
                comboBox_Func.Items.AddRange(Com_Condition);

                this.textBox_Arg2.Enabled = true;
                this.textBox_Arg3.Enabled = false;
            }
            else if (rb.Equals(radioButton_Action)) 
            {
                comboBox_Func.Items.AddRange(Com_Action);

                this.textBox_Arg2.Enabled = true;
                this.textBox_Arg3.Enabled = false;

            }
            comboBox_Func.EndUpdate();

        }

        /// <summary>
        /// Cancel sets DialogResult.Cancel; FormClosed then resets mode to Non because
        /// OK_Click_flag is still false.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Moves the grid to the device typed in Arg1: the text is split at '.' and '-', and the
        /// number after the prefix selects and scrolls to that row, so "D100.3" gives "D100" and
        /// row 100, while "PC12" skips two letters and gives row 12.
        /// </summary>
        void textBox_Arg1_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string[] str = tb.Text.Split('.', '-');
            bool PC_flag = false;


            // PC and SD prefixes set PC_flag so two characters are skipped later; any other text
            // whose first letter is not a format item ends the handler, and empty text passes
            // through.
            if (textBox_Arg1.Text.StartsWith("PC") || textBox_Arg1.Text.StartsWith("SD"))
            {
                comboBox_Format.SelectedItem = tb.Text;
                PC_flag = true;
            }
            else
            {
                try
                {
                    if (tb.Text.Length > 0 && !comboBox_Format.Items.Contains(tb.Text.Substring(0, 1)))
                    {
                        return;
                    }
                }
                catch
                {
                    return;
                }
            }




            // While the block's ".N" suffix is present the flag is cleared once the text after the
            // dot is empty ("D10.") or the dot is gone, where str[1] throws and the catch clears
            // it.
            if (this.source_flag)
            {
                try
                {
                    if (str[1] == "")
                    {
                        source_flag = false;
                    }
                }
                catch
                {
                    source_flag = false;
                }
            }

            // A lone letter such as "D" only changes the format, which refills the grid.
            if (tb.Text.Length == 1)
            {
                if(comboBox_Format.Items.Contains(tb.Text))
                {
                    comboBox_Format.SelectedItem = tb.Text;
                }
            }
            else if (!this.source_flag)
            {
                // In Bit mode a dotted argument leaves the grid where it is.
                if (tb.Text.Contains("."))
                {
                    if (radioButton_Bit.Checked)
                    {
                        return;
                    }
                }
                try
                {
                    int temp = 0;
                    if (PC_flag)
                    {
                        temp = Convert.ToInt32(str[0].Substring(2));
                    }
                    else
                    {
                        temp = Convert.ToInt32(str[0].Substring(1));
                    }
                    
                    // Non-numeric text or a number past the last row throws and is ignored, so
                    // partial input leaves the selection unchanged.
                    dataGridView1.Rows[temp].Selected = true;
                    dataGridView1.FirstDisplayedScrollingRowIndex = temp;
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Same row tracking for Arg2 without the ".N" suffix handling; here the one-character case
        /// is tested before the PC and SD prefixes.
        /// </summary>
        void textBox_Arg2_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            bool PC_flag = false;

            if (tb.Text.Length == 1)
            {
                if (comboBox_Format.Items.Contains(tb.Text))
                {
                    comboBox_Format.SelectedItem = tb.Text;
                }

            }
            else if (textBox_Arg2.Text.StartsWith("PC") || textBox_Arg2.Text.StartsWith("SD"))
            {
                comboBox_Format.SelectedItem = tb.Text;
                PC_flag = true;
            }
            else 
            {
                if (tb.Text.Length > 0 && !comboBox_Format.Items.Contains(tb.Text.Substring(0, 1)))
                {
                    return;
                }

            }
            string[] str = tb.Text.Split('.', '-');

            try
            {
                int temp = 0;
                if (PC_flag)
                {
                    temp = Convert.ToInt32(str[0].Substring(2));
                }
                else
                {
                    temp = Convert.ToInt32(str[0].Substring(1));
                }

                dataGridView1.Rows[temp].Selected = true;
                dataGridView1.FirstDisplayedScrollingRowIndex = temp;

            }
            catch
            {
            }

        }

        /// <summary>
        /// When the dialog closes without a successful OK, mode is reset to Non, so code reading
        /// mode afterwards sees Non instead of the block's kind.
        /// </summary>
        private void frmCommandInput_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!OK_Click_flag)
            {
                mode = clsItemList.Func.Non;
            }
        }

        /// <summary>
        /// Refills the grid for the selected format index: one row per entry of the matching
        /// Comment_* array, "*" in the first column where the Used_* array marks the number, the
        /// number in the second and the comment in the third. Row index therefore equals device
        /// number, which the text handlers, the double-click handler and CellEndEdit rely on.
        /// </summary>
        private void comboBox_Format_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_Format.SelectedIndex)
            {
                case 0:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_X.Length; i++) 
                    {
                        if(Used_X[i])
                        {
                            dataGridView1.Rows.Add(new object[] {"*", i, LD_data.Comment_X[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_X[i] });
                        }
                    }
                    break;
                case 1:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_Y.Length; i++)
                    {
                        if (Used_Y[i])
                        {
                            dataGridView1.Rows.Add(new object[] { "*", i, LD_data.Comment_Y[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_Y[i] });
                        }
                    }
                    break;
                case 2:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_M.Length; i++)
                    {
                        if (Used_M[i])
                        {
                            dataGridView1.Rows.Add(new object[] { "*", i, LD_data.Comment_M[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_M[i] });
                        }
                    }
                    break;
                case 3:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_D.Length; i++)
                    {
                        if (Used_D[i])
                        {
                            dataGridView1.Rows.Add(new object[] { "*", i, LD_data.Comment_D[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_D[i] });
                        }
                    }
                    break;
                case 4:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_T.Length; i++)
                    {
                        if (Used_T[i])
                        {
                            dataGridView1.Rows.Add(new object[] { "*", i, LD_data.Comment_T[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_T[i] });
                        }
                    }
                    break;
                case 5:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_C.Length; i++)
                    {
                        if (Used_C[i])
                        {
                            dataGridView1.Rows.Add(new object[] { "*", i, LD_data.Comment_C[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_C[i] });
                        }
                    }
                    break;
                case 6:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_PC.Length; i++)
                    {
                        if (Used_PC[i])
                        {
                            dataGridView1.Rows.Add(new object[] { "*", i, LD_data.Comment_PC[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_PC[i] });
                        }
                    }
                    break;
                case 7:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_S.Length; i++)
                    {
                        if (Used_S[i])
                        {
                            dataGridView1.Rows.Add(new object[] { "*", i, LD_data.Comment_S[i] });
                        }
                        else
                        {
                            dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_S[i] });
                        }
                    }
                    break;
                // The SD list has no usage array, so its rows are never marked.
                case 8:
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < LD_data.Comment_SD.Length; i++)
                    {
                        dataGridView1.Rows.Add(new object[] { "", i, LD_data.Comment_SD[i] });
                    }
                    break;

                // Any other index, including -1 when nothing is selected, leaves the grid as it
                // is.
                default:
                    return;
            }

        }

        /// <summary>
        /// Writes an edited comment back to the LD_data array chosen by the current format; column
        /// 2 is the comment column and the row index is the device number, so editing row 5 under
        /// index 3 sets Comment_D[5]. A null cell value is stored as an empty string.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;

            try
            {
                if (e.ColumnIndex == 2)
                {
                    string com_text ="";
                    if (dg[e.ColumnIndex,e.RowIndex].Value != null) 
                    {
                        com_text = dg[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }

                    switch (comboBox_Format.SelectedIndex)
                    {
                        case 0: LD_data.Comment_X[e.RowIndex] = com_text; break;
                        case 1: LD_data.Comment_Y[e.RowIndex] = com_text; break;
                        case 2: LD_data.Comment_M[e.RowIndex] = com_text; break;
                        case 3: LD_data.Comment_D[e.RowIndex] = com_text; break;
                        case 4: LD_data.Comment_T[e.RowIndex] = com_text; break;
                        case 5: LD_data.Comment_C[e.RowIndex] = com_text; break;

                        case 6: LD_data.Comment_PC[e.RowIndex] = com_text; break;
                        case 7: LD_data.Comment_S[e.RowIndex] = com_text; break;
                        case 8: LD_data.Comment_SD[e.RowIndex] = com_text; break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-clicking a row writes the format text and that row's number into the target box,
        /// e.g. format "D" and row 25 give "D25", which then raises that box's TextChanged handler.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // With Arg2 disabled and no box clicked yet, Arg1 is the target; with Arg2 enabled
            // nothing is written until a box has been clicked.
            if (!this.textBox_Arg2.Enabled && click_textbox == null)
            {
                click_textbox = this.textBox_Arg1;
            }

            if (click_textbox != null)
            {
                try
                {
                    click_textbox.Text = comboBox_Format.Text + dataGridView1[1, e.RowIndex].Value.ToString();
                }
                catch { }
            }
        }

        /// <summary>
        /// Records which argument box a later grid double-click fills; read-only boxes are ignored.
        /// </summary>
        private void textBox_Arg_Click(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!tb.ReadOnly)
            {
                click_textbox = tb;
            }
        }

        /// <summary>
        /// Normalizes the command to upper case and sets up the inputs for it. Commands in
        /// clsItemList.commandlist take argument and subcommand settings from their entry; names in
        /// clsItemList.Comand get bit-command handling; and text of two or more characters is also
        /// matched as a prefix against another category so the radio buttons follow what is typed.
        /// </summary>
        private void comboBox_Func_TextChanged(object sender, EventArgs e)
        {

            // Detached first because setting Text below would raise TextChanged again and re-enter
            // this handler.
            comboBox_Func.TextChanged -= new EventHandler(comboBox_Func_TextChanged);

            comboBox_Func.Text = comboBox_Func.Text.ToUpper();
            comboBox_Func.SelectionStart = comboBox_Func.Text.Length;

            // Disabled by default; only the axis_set branch enables it.
            sub_cmd_combo.Enabled = false;
            if (clsItemList.commandlist.ContainsKey(comboBox_Func.Text.ToUpper()))
            {
                ld_command command = clsItemList.commandlist[comboBox_Func.Text.ToUpper()];
                

                if (command.arg1_enable)
                {
                    this.textBox_Arg1.Enabled = true;
                }
                else
                {
                    this.textBox_Arg1.Enabled = false;
                    this.textBox_Arg1.Text = "";
                }

                if (command.arg2_enable)
                {
                    this.textBox_Arg2.Enabled = true;
                }
                else
                {
                    this.textBox_Arg2.Enabled = false;
                    this.textBox_Arg2.Text = "";
                }

                if (command.arg3_enable) {
                    this.textBox_Arg3.Enabled = true;
                    sub_cmd_combo.Enabled = false;
                }
                else {
                    this.textBox_Arg3.Enabled = false;
                    this.textBox_Arg3.Text = "";
                }


                // binary_mode 2 offers "1" and "2", binary_mode 3 offers "MA" and "MB", other
                // modes keep the current items, and the first item is selected.
                if (command.axis_set)
                {
                    sub_cmd_combo.Enabled = true;

                    if (command.binary_mode == 2) {
                        string[] str = { "1", "2" };
                        this.sub_cmd_combo.Items.Clear();
                        this.sub_cmd_combo.Items.AddRange(str);
                    }
                    else if (command.binary_mode == 3) {
                        string[] str = { "MA", "MB" };
                        this.sub_cmd_combo.Items.Clear();
                        this.sub_cmd_combo.Items.AddRange(str);
                    }

                    sub_cmd_combo.SelectedIndex = 0;
                }
                else
                {
                    sub_cmd_combo.Enabled = false;
                    sub_cmd_combo.Text = "";
                }


            }
            else
            {
                // Names outside commandlist never use Arg3.
                this.textBox_Arg3.Enabled = false;
                this.textBox_Arg3.Text = "";

                if (clsItemList.Comand.ContainsKey(comboBox_Func.Text))
                {
                    // INV and MEP take no argument; JMP and LBL get "P" prefilled in Arg1.
                    if (comboBox_Func.Text == "INV" || comboBox_Func.Text == "MEP")
                    {
                        textBox_Arg1.Text = "";
                        textBox_Arg1.Enabled = false;
                    }
                    else if (comboBox_Func.Text == "JMP" || comboBox_Func.Text == "LBL")
                    {
                        textBox_Arg1.Text = "P";
                        textBox_Arg1.Enabled = true;
                    }
                    else
                    {
                        textBox_Arg1.Enabled = true;
                    }

                    sub_cmd_combo.Enabled = false;
                    sub_cmd_combo.Text = "";
                }

                // Prefix check, e.g. typing "LD" while Compare is checked matches "LD" in
                // Com_Bit_Function and switches to Bit; temp1 keeps the typed text because the
                // CheckedChanged handler clears comboBox_Func, and the caret goes back to the end.
                if (comboBox_Func.Text.Length >= 2)
                {
                    comboBox_Func.BeginUpdate();

                    string temp1 = comboBox_Func.Text;

                    if (this.radioButton_Bit.Checked)
                    {
                        // From Bit the target is Compare when that button is enabled and Action
                        // otherwise, following the column rule set in Load.
                        if (this.radioButton_Compare.Enabled)
                        {
                            var fgd = Com_Condition.Where(cmd => cmd.StartsWith(comboBox_Func.Text));
                            if (fgd.Any())
                            {
                                radioButton_Compare.Checked = true;
                                comboBox_Func.Text = temp1;
                                comboBox_Func.SelectionStart = comboBox_Func.Text.Length;
                            }
                        }
                        else
                        {
                            var dfg = Com_Action.Where(cmd => cmd.StartsWith(comboBox_Func.Text));
                            if (dfg.Any())
                            {
                                radioButton_Action.Checked = true;
                                comboBox_Func.Text = temp1;
                                comboBox_Func.SelectionStart = comboBox_Func.Text.Length;
                            }
                        }
                    }
                    else
                    {
                        var dfg = Com_Bit_Function.Where(cmd => cmd.StartsWith(comboBox_Func.Text));
                        if (dfg.Any())
                        {
                            radioButton_Bit.Checked = true;
                            comboBox_Func.Text = temp1;
                            comboBox_Func.SelectionStart = comboBox_Func.Text.Length;
                        }
                    }

                    comboBox_Func.EndUpdate();

                }

            }

            // Reattached so later edits are handled again.
            comboBox_Func.TextChanged += new EventHandler(comboBox_Func_TextChanged);
        }

        /// <summary>
        /// On entering an argument box, selects the format and grid row for the device already in
        /// it: "PC12" and "SD5" use two-character prefixes, otherwise one letter is used if it is a
        /// format item, e.g. "M40" selects "M" and row 40 when "M" is listed. Parse and range
        /// errors are ignored.
        /// </summary>
        void textBox_Arg_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string[] str = tb.Text.Split('.', '-');
            int temp = 0;
            try
            {
                if (tb.Text.StartsWith("PC"))
                {
                    temp = Convert.ToInt32(str[0].Substring(2));
                    comboBox_Format.Text = "PC";
                }
                else if (tb.Text.StartsWith("SD"))
                {
                    temp = Convert.ToInt32(str[0].Substring(2));
                    comboBox_Format.Text = "SD";

                }
                else
                {
                    string buf = tb.Text.Substring(0, 1);
                    if (comboBox_Format.Items.Contains(buf))
                    {
                        temp = Convert.ToInt32(str[0].Substring(1));
                        comboBox_Format.Text = buf;
                    }

                }
                if (comboBox_Format.Text != "")
                {
                    dataGridView1.Rows[temp].Selected = true;
                    dataGridView1.FirstDisplayedScrollingRowIndex = temp;
                }
                    
                
            }
            catch
            {
            }
        }

        //編集番号がわかっていれば、使用されているかを評価する
        bool[] Used_X, Used_Y, Used_M, Used_D, Used_T, Used_C, Used_PC, Used_S;

        /// <summary>
        /// Runs on a thread pool thread started by the constructor. It allocates one flag per
        /// comment entry for each device kind, then for the last parameter of each logic line marks
        /// the device numbers that parameter names; labels that fail to parse or fall outside an
        /// array throw and are ignored inside the try blocks.
        /// </summary>
        void Used_Check(object state)
        {
            // Array sizes follow the comment arrays, so a flag index equals a grid row.
            Used_X = new bool[LD_data.Comment_X.Length];
            Used_Y = new bool[LD_data.Comment_Y.Length];
            Used_M = new bool[LD_data.Comment_M.Length];
            Used_D = new bool[LD_data.Comment_D.Length];
            Used_T = new bool[LD_data.Comment_T.Length];
            Used_C = new bool[LD_data.Comment_C.Length];
            Used_PC = new bool[LD_data.Comment_PC.Length];
            Used_S = new bool[LD_data.Comment_S.Length];


            foreach (var lien in LD_data.Logic_param)
            {
                // Only the final parameter of each line is examined.
                var parm = lien.lien_parm.Last ();

                // Only modes after ST in clsItemList.Func are counted.
                if (parm.mode > clsItemList.Func.ST)
                {
                    string[] labels = { parm.label, parm.label2, parm.label3 };
                    if (parm.mode == clsItemList.Func.FB)
                    {
                        // MOV marks parm.length consecutive D words starting at label2, e.g. "D10"
                        // with length 3 marks D10, D11 and D12.
                        if (parm.command_No == "MOV")
                        {
                            for (int i = 0; i < parm.length; i++)
                            {
                                if (parm.label2.StartsWith("D"))
                                {
                                    Used_D[Convert.ToInt16(parm.label2.Remove(0, 1)) + i] = true;
                                }
                            }
                        }
                        else if (parm.command_No == "FMOV" || parm.command_No == "BMOV")
                        {
                            try
                            {
                            //2種類の進数より変換
                            int length = 0;

                            // The count in label3 is read after its one-character prefix, in hex
                            // for "H" and decimal otherwise: "H10" gives 16 words and "K5" gives
                            // 5.
                            if (parm.label3.StartsWith("H"))
                            {
                                length = Convert.ToInt32(parm.label3.Remove(0, 1), 16);
                            }
                            else
                            {
                                length = Convert.ToInt32(parm.label3.Remove(0, 1));
                            }

                            for (int i = 0; i < length; i++)
                            {
                                if (parm.label2.StartsWith("D"))
                                {
                                    Used_D[Convert.ToInt16(parm.label2.Remove(0, 1)) + i] = true;
                                }
                            }
                            }
                            catch
                            {
                            }
                        }
                        else if (parm.command_No == "ZRST")
                        {
                            // ZRST marks a range starting at label whose count is the number in
                            // label2, e.g. label "M5" with label2 "M3" marks M5, M6 and M7.
                            if (parm.label.StartsWith("M"))
                            {
                                for (int i = 0; i < Convert.ToInt16(parm.label2.Remove(0, 1)); i++)
                                {
                                    Used_M[Convert.ToInt16(parm.label.Remove(0, 1)) + i] = true;
                                }
                            }
                            else if (parm.label.StartsWith("D"))
                            {
                                for (int i = 0; i < Convert.ToInt16(parm.label2.Remove(0, 1)); i++)
                                {
                                    Used_D[Convert.ToInt16(parm.label.Remove(0, 1)) + i] = true;
                                }
                            }
                            else if (parm.label.StartsWith("Y"))
                            {
                                for (int i = 0; i < Convert.ToInt16(parm.label2.Remove(0, 1)); i++)
                                {
                                    Used_Y[Convert.ToInt16(parm.label.Remove(0, 1)) + i] = true;
                                }
                            }
                        }
                        else
                        {

                            // Other function commands mark each of the three labels by prefix; a D
                            // label also marks the next parm.length - 1 words, e.g. "D20" with
                            // length 2 marks D20 and D21.
                            foreach (string label in labels)
                            {
                                try
                                {
                                    // SD is tested before S so SD labels are skipped instead of
                                    // being parsed as S numbers; PC labels drop two characters.
                                    if (label.StartsWith("X"))
                                    {
                                        Used_X[Convert.ToInt16(label.Remove(0, 1))] = true;
                                    }
                                    else if (label.StartsWith("Y"))
                                    {
                                        Used_Y[Convert.ToInt16(label.Remove(0, 1))] = true;
                                    }
                                    else if (label.StartsWith("M"))
                                    {
                                        Used_M[Convert.ToInt16(label.Remove(0, 1))] = true;
                                    }
                                    else if (label.StartsWith("D"))
                                    {
                                        Used_D[Convert.ToInt16(label.Remove(0, 1))] = true;
                                        for (int i = 1; i < parm.length; i++)
                                        {
                                            Used_D[Convert.ToInt16(label.Remove(0, 1))+i] = true;
                                        }
                                    }
                                    else if (label.StartsWith("T"))
                                    {
                                        Used_T[Convert.ToInt16(label.Remove(0, 1))] = true;
                                    }
                                    else if (label.StartsWith("C"))
                                    {
                                        Used_C[Convert.ToInt16(label.Remove(0, 1))] = true;
                                    }
                                    else if (label.StartsWith("SD"))
                                    {

                                    }
                                    else if (label.StartsWith("S"))
                                    {
                                        Used_S[Convert.ToInt16(label.Remove(0, 1))] = true;
                                    }
                                    else if (label.StartsWith("PC"))
                                    {
                                        Used_PC[Convert.ToInt16(label.Remove(0, 2))] = true;
                                    }
                                }
                                catch
                                {
                                }
                            }

                        }

                    }
                    else
                    {
                        // Other modes name one device in label, marked with the same prefix rules
                        // as above.
                        try
                        {
                            if (parm.label.StartsWith("X"))
                            {
                                Used_X[Convert.ToInt16(parm.label.Remove(0, 1))] = true;
                            }
                            else if (parm.label.StartsWith("Y"))
                            {
                                Used_Y[Convert.ToInt16(parm.label.Remove(0, 1))] = true;
                            }
                            else if (parm.label.StartsWith("M"))
                            {
                                Used_M[Convert.ToInt16(parm.label.Remove(0, 1))] = true;
                            }
                            else if (parm.label.StartsWith("D"))
                            {
                                Used_D[Convert.ToInt16(parm.label.Remove(0, 1))] = true;
                            }
                            else if (parm.label.StartsWith("T"))
                            {
                                Used_T[(Convert.ToInt16(parm.label.Remove(0, 1)))] = true;
                            }
                            else if (parm.label.StartsWith("C"))
                            {
                                Used_C[Convert.ToInt16(parm.label.Remove(0, 1))] = true;
                            }
                            else if (parm.label.StartsWith("SD"))
                            {

                            }
                            else if (parm.label.StartsWith("S"))
                            {
                                Used_S[Convert.ToInt16(parm.label.Remove(0, 1))] = true;
                            }
                            else if (parm.label.StartsWith("PC"))
                            {
                                Used_PC[Convert.ToInt16(parm.label.Remove(0, 2))] = true;
                            }
                        }
                        catch
                        {
                        }

                    }
                }
            }

        }

    }
}
