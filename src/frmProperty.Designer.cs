namespace LDProgrammer
{
    partial class frmProperty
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProperty));
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.textBoxType = new System.Windows.Forms.TextBox();
            this.labelLogic = new System.Windows.Forms.Label();
            this.comboBoxLogic = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageParam = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageA = new System.Windows.Forms.TabPage();
            this.ucSSSDGraphA = new LDProgrammer.ucSSSDGraph();
            this.tabPageB = new System.Windows.Forms.TabPage();
            this.ucSSSDGraphB = new LDProgrammer.ucSSSDGraph();
            this.tabPageC = new System.Windows.Forms.TabPage();
            this.ucSSSDGraphC = new LDProgrammer.ucSSSDGraph();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPageA.SuspendLayout();
            this.tabPageB.SuspendLayout();
            this.tabPageC.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelIP
            // 
            resources.ApplyResources(this.labelIP, "labelIP");
            this.labelIP.Name = "labelIP";
            // 
            // textBoxIP
            // 
            resources.ApplyResources(this.textBoxIP, "textBoxIP");
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.ReadOnly = true;
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // textBoxType
            // 
            resources.ApplyResources(this.textBoxType, "textBoxType");
            this.textBoxType.Name = "textBoxType";
            this.textBoxType.ReadOnly = true;
            // 
            // labelLogic
            // 
            resources.ApplyResources(this.labelLogic, "labelLogic");
            this.labelLogic.Name = "labelLogic";
            // 
            // comboBoxLogic
            // 
            resources.ApplyResources(this.comboBoxLogic, "comboBoxLogic");
            this.comboBoxLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogic.Name = "comboBoxLogic";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageParam);
            this.tabControl1.Controls.Add(this.tabPageA);
            this.tabControl1.Controls.Add(this.tabPageB);
            this.tabControl1.Controls.Add(this.tabPageC);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageParam
            // 
            resources.ApplyResources(this.tabPageParam, "tabPageParam");
            this.tabPageParam.Controls.Add(this.dataGridView1);
            this.tabPageParam.Name = "tabPageParam";
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnKey,
            this.ColumnName,
            this.ColumnSize,
            this.ColumnValue});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            // 
            // ColumnKey
            // 
            resources.ApplyResources(this.ColumnKey, "ColumnKey");
            this.ColumnKey.Name = "ColumnKey";
            this.ColumnKey.ReadOnly = true;
            // 
            // ColumnName
            // 
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnSize
            // 
            resources.ApplyResources(this.ColumnSize, "ColumnSize");
            this.ColumnSize.Name = "ColumnSize";
            this.ColumnSize.ReadOnly = true;
            // 
            // ColumnValue
            // 
            resources.ApplyResources(this.ColumnValue, "ColumnValue");
            this.ColumnValue.Name = "ColumnValue";
            // 
            // tabPageA
            // 
            resources.ApplyResources(this.tabPageA, "tabPageA");
            this.tabPageA.Controls.Add(this.ucSSSDGraphA);
            this.tabPageA.Name = "tabPageA";
            // 
            // ucSSSDGraphA
            // 
            resources.ApplyResources(this.ucSSSDGraphA, "ucSSSDGraphA");
            this.ucSSSDGraphA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSSSDGraphA.AXIS_Setting = LDProgrammer.ucSSSDGraph.axis.A;
            this.ucSSSDGraphA.Name = "ucSSSDGraphA";
            // 
            // tabPageB
            // 
            resources.ApplyResources(this.tabPageB, "tabPageB");
            this.tabPageB.Controls.Add(this.ucSSSDGraphB);
            this.tabPageB.Name = "tabPageB";
            // 
            // ucSSSDGraphB
            // 
            resources.ApplyResources(this.ucSSSDGraphB, "ucSSSDGraphB");
            this.ucSSSDGraphB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSSSDGraphB.AXIS_Setting = LDProgrammer.ucSSSDGraph.axis.B;
            this.ucSSSDGraphB.Name = "ucSSSDGraphB";
            // 
            // tabPageC
            // 
            resources.ApplyResources(this.tabPageC, "tabPageC");
            this.tabPageC.Controls.Add(this.ucSSSDGraphC);
            this.tabPageC.Name = "tabPageC";
            // 
            // ucSSSDGraphC
            // 
            resources.ApplyResources(this.ucSSSDGraphC, "ucSSSDGraphC");
            this.ucSSSDGraphC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSSSDGraphC.AXIS_Setting = LDProgrammer.ucSSSDGraph.axis.C;
            this.ucSSSDGraphC.Name = "ucSSSDGraphC";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmProperty
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.textBoxType);
            this.Controls.Add(this.labelLogic);
            this.Controls.Add(this.comboBoxLogic);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProperty_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProperty_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPageParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPageA.ResumeLayout(false);
            this.tabPageB.ResumeLayout(false);
            this.tabPageC.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.TextBox textBoxType;
        private System.Windows.Forms.Label labelLogic;
        private System.Windows.Forms.ComboBox comboBoxLogic;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageParam;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private System.Windows.Forms.TabPage tabPageA;
        private ucSSSDGraph ucSSSDGraphA;
        private System.Windows.Forms.TabPage tabPageB;
        private ucSSSDGraph ucSSSDGraphB;
        private System.Windows.Forms.TabPage tabPageC;
        private ucSSSDGraph ucSSSDGraphC;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
