namespace LDProgrammer
{
    partial class frmCommandInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommandInput));
            this.comboBox_Func = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_Arg1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Arg2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Compare = new System.Windows.Forms.RadioButton();
            this.radioButton_Action = new System.Windows.Forms.RadioButton();
            this.radioButton_Bit = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Add = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox_temp = new System.Windows.Forms.TextBox();
            this.comboBox_Format = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sub_cmd_combo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_Arg3 = new System.Windows.Forms.TextBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_Func
            // 
            resources.ApplyResources(this.comboBox_Func, "comboBox_Func");
            this.comboBox_Func.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_Func.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Func.FormattingEnabled = true;
            this.comboBox_Func.Name = "comboBox_Func";
            this.comboBox_Func.TextChanged += new System.EventHandler(this.comboBox_Func_TextChanged);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox_Arg1
            // 
            resources.ApplyResources(this.textBox_Arg1, "textBox_Arg1");
            this.textBox_Arg1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_Arg1.Name = "textBox_Arg1";
            this.textBox_Arg1.Click += new System.EventHandler(this.textBox_Arg_Click);
            this.textBox_Arg1.Enter += new System.EventHandler(this.textBox_Arg_Enter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_Arg2
            // 
            resources.ApplyResources(this.textBox_Arg2, "textBox_Arg2");
            this.textBox_Arg2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_Arg2.Name = "textBox_Arg2";
            this.textBox_Arg2.Click += new System.EventHandler(this.textBox_Arg_Click);
            this.textBox_Arg2.Enter += new System.EventHandler(this.textBox_Arg_Enter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButton_Compare);
            this.groupBox1.Controls.Add(this.radioButton_Action);
            this.groupBox1.Controls.Add(this.radioButton_Bit);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton_Compare
            // 
            resources.ApplyResources(this.radioButton_Compare, "radioButton_Compare");
            this.radioButton_Compare.Name = "radioButton_Compare";
            this.radioButton_Compare.UseVisualStyleBackColor = true;
            this.radioButton_Compare.CheckedChanged += new System.EventHandler(this.radioButton_Compare_Mov_CheckedChanged);
            // 
            // radioButton_Action
            // 
            resources.ApplyResources(this.radioButton_Action, "radioButton_Action");
            this.radioButton_Action.Name = "radioButton_Action";
            this.radioButton_Action.UseVisualStyleBackColor = true;
            this.radioButton_Action.CheckedChanged += new System.EventHandler(this.radioButton_Compare_Mov_CheckedChanged);
            // 
            // radioButton_Bit
            // 
            resources.ApplyResources(this.radioButton_Bit, "radioButton_Bit");
            this.radioButton_Bit.Name = "radioButton_Bit";
            this.radioButton_Bit.UseVisualStyleBackColor = true;
            this.radioButton_Bit.CheckedChanged += new System.EventHandler(this.radioButton_Compare_Mov_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.textBox_temp);
            this.panel1.Name = "panel1";
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column_Add,
            this.Column_Comment});
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // Column1
            // 
            this.Column1.Frozen = true;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.MaxInputLength = 2;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column_Add
            // 
            this.Column_Add.Frozen = true;
            resources.ApplyResources(this.Column_Add, "Column_Add");
            this.Column_Add.Name = "Column_Add";
            // 
            // Column_Comment
            // 
            this.Column_Comment.Frozen = true;
            resources.ApplyResources(this.Column_Comment, "Column_Comment");
            this.Column_Comment.MaxInputLength = 35;
            this.Column_Comment.Name = "Column_Comment";
            // 
            // textBox_temp
            // 
            resources.ApplyResources(this.textBox_temp, "textBox_temp");
            this.textBox_temp.Name = "textBox_temp";
            // 
            // comboBox_Format
            // 
            resources.ApplyResources(this.comboBox_Format, "comboBox_Format");
            this.comboBox_Format.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_Format.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Format.FormattingEnabled = true;
            this.comboBox_Format.Items.AddRange(new object[] {
            resources.GetString("comboBox_Format.Items"),
            resources.GetString("comboBox_Format.Items1"),
            resources.GetString("comboBox_Format.Items2"),
            resources.GetString("comboBox_Format.Items3"),
            resources.GetString("comboBox_Format.Items4"),
            resources.GetString("comboBox_Format.Items5"),
            resources.GetString("comboBox_Format.Items6"),
            resources.GetString("comboBox_Format.Items7"),
            resources.GetString("comboBox_Format.Items8")});
            this.comboBox_Format.Name = "comboBox_Format";
            this.comboBox_Format.SelectedIndexChanged += new System.EventHandler(this.comboBox_Format_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // sub_cmd_combo
            // 
            resources.ApplyResources(this.sub_cmd_combo, "sub_cmd_combo");
            this.sub_cmd_combo.FormattingEnabled = true;
            this.sub_cmd_combo.Items.AddRange(new object[] {
            resources.GetString("sub_cmd_combo.Items"),
            resources.GetString("sub_cmd_combo.Items1"),
            resources.GetString("sub_cmd_combo.Items2"),
            resources.GetString("sub_cmd_combo.Items3")});
            this.sub_cmd_combo.Name = "sub_cmd_combo";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBox_Arg3
            // 
            resources.ApplyResources(this.textBox_Arg3, "textBox_Arg3");
            this.textBox_Arg3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_Arg3.Name = "textBox_Arg3";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.MaxInputLength = 2;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // frmCommandInput
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox_Arg3);
            this.Controls.Add(this.sub_cmd_combo);
            this.Controls.Add(this.comboBox_Format);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Arg2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Arg1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBox_Func);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmCommandInput";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCommandInput_FormClosed);
            this.Load += new System.EventHandler(this.frmCommandInput_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_Action;
        private System.Windows.Forms.RadioButton radioButton_Bit;
        public System.Windows.Forms.ComboBox comboBox_Func;
        public System.Windows.Forms.TextBox textBox_Arg2;
        private System.Windows.Forms.TextBox textBox_Arg1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.ComboBox comboBox_Format;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioButton_Compare;
        private System.Windows.Forms.ComboBox sub_cmd_combo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_temp;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox textBox_Arg3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Add;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Comment;
    }
}
