/*
 * A modal dialog that collects a new project's name, parent folder and series, then writes the
 * project file name and folder into frmMain's static Project_Name and FilePass. The outcome is
 * reported through the public Result field, and ib_type carries the chosen series. OK checks the
 * series text, then the name's characters, then emptiness, and asks before reusing an existing
 * folder. If that prompt is declined, the earlier static values are put back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LDProgrammer.Properties;

namespace LDProgrammer {
	public class frmProjectSetting : Form {
		public DialogResult Result;
		public int[] NetworkAddress = new[] { -1, -1, -1, -1 };
		public bool Expansion_mode = false;
		public IB_Series ib_type = IB_Series.IB_P;

		private IContainer components = null;
		private Label label1;
		private Label label2;
		private Button button_OK;
		private TextBox textBox_name;
		private TextBox textBox_path;
		private Button button_setPath;
		private FolderBrowserDialog folderBrowserDialog1;
		private Button button_Cancel;
		private Label label5;
		private ComboBox comboBox_IBSeries;


		public frmProjectSetting()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Only IB_P and IB_E select an item. Any other value leaves the combo unselected and
		/// ib_type at its IB_P default, and the combo is disabled in every case.
		/// </summary>
		public frmProjectSetting(IB_Series _ib_type)
		{
			InitializeComponent();

			comboBox_IBSeries.Enabled = false;
			if (_ib_type == IB_Series.IB_P) { comboBox_IBSeries.SelectedIndex = 0; ib_type = _ib_type; }
			if (_ib_type == IB_Series.IB_E) { comboBox_IBSeries.SelectedIndex = 1; ib_type = _ib_type; }
		}


		private void frmProjectSetting_Load(object sender, EventArgs e) {
			// textBox_path is read-only, so this default or the folder browser is the only source
			// of the path.
			textBox_path.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
		}


		private void button_setPath_Click(object sender, EventArgs e) 
		{
			System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
			if(result == System.Windows.Forms.DialogResult.OK)
			{
				string filepass = folderBrowserDialog1.SelectedPath;
				textBox_path.Text = filepass;
			}
		}


		private void button_OK_Click(object sender, EventArgs e) 
		{
			char[] invalidFileChars = Path.GetInvalidFileNameChars();
			bool invalidFlag = false;
			// Saved so that declining the overwrite prompt can restore both statics.
			var prevFilePass = frmMain.FilePass;
			var prevProjectName = frmMain.Project_Name;

			// The series is matched against resource strings. Text matching neither shows a
			// message and returns with Result unchanged.
			if (comboBox_IBSeries.Text == Resources.frmProjectSetting_82) {
				ib_type = IB_Series.IB_P;
			}
			else if (comboBox_IBSeries.Text == Resources.frmProjectSetting_86){
				ib_type = IB_Series.IB_E;
			}
			else {
				MessageBox.Show(Resources.frmProjectSetting_92);
				return;
			}


			foreach(char c in invalidFileChars)
			{
				if(textBox_name.Text.Contains(c))
				{
					invalidFlag = true;
					break;
				}
			}
			if(invalidFlag)
			{
				MessageBox.Show(Resources.frmProjectSetting_107);
				return;
			}
			
			//確定（OK）
			if (textBox_name.Text != "" && textBox_path.Text != "") {
				//新規プロジェクトPAS用のフォルダが存在する場合は削除
				if (frmMain.FilePass != "") {
					string estrPath = frmMain.FilePass + "\\" + frmMain.Project_Name;
					// The whole previous FilePass folder is removed when no entry named
					// Project_Name exists inside it, and failures are ignored. For example,
					// FilePass "C:\P\A" and Project_Name "A.prj2" with no C:\P\A\A.prj2 file
					// deletes folder A.
					if (!File.Exists(estrPath)) {
						try {
							Directory.Delete(frmMain.FilePass + "\\", true);
						}
						catch { }
					}
				}
				// For example, name "Line1" and path "C:\P" give Project_Name "Line1.prj2" and
				// FilePass "C:\P\Line1".
				frmMain.Project_Name = textBox_name.Text + ".prj2";
				frmMain.FilePass = textBox_path.Text + "\\" + textBox_name.Text;
				Result = System.Windows.Forms.DialogResult.OK;
			}
			else {
				MessageBox.Show(Resources.frmProjectSetting_139);
				return;
			}

			// Result is already OK here; declining the overwrite prompt turns it to Cancel, and
			// FilePass and Project_Name go back to their earlier values.
			if (Directory.Exists(textBox_path.Text + "\\" + textBox_name.Text))
			{
				if (DialogResult.OK != MessageBox.Show(Resources.frmProjectSetting_146, "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) {
					Result = DialogResult.Cancel;
					frmMain.FilePass = prevFilePass;
					frmMain.Project_Name = prevProjectName;
				}
			}
			// The form closes whether or not the prompt was accepted.
			this.Close();
		}


		/// <summary>
		/// Leaves frmMain's statics untouched.
		/// </summary>
		private void button_Cancel_Click(object sender, EventArgs e) {
			Result = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProjectSetting));
			this.label1 = new Label();
			this.label2 = new Label();
			this.button_OK = new Button();
			this.textBox_name = new TextBox();
			this.textBox_path = new TextBox();
			this.button_setPath = new Button();
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			this.button_Cancel = new Button();
			this.label5 = new Label();
			this.comboBox_IBSeries = new ComboBox();
			this.SuspendLayout();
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
			// button_OK
			// 
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new EventHandler(this.button_OK_Click);
			// 
			// textBox_name
			// 
			resources.ApplyResources(this.textBox_name, "textBox_name");
			this.textBox_name.BorderStyle = BorderStyle.FixedSingle;
			this.textBox_name.Name = "textBox_name";
			// 
			// textBox_path
			// 
			resources.ApplyResources(this.textBox_path, "textBox_path");
			this.textBox_path.BackColor = SystemColors.Window;
			this.textBox_path.BorderStyle = BorderStyle.FixedSingle;
			this.textBox_path.Name = "textBox_path";
			this.textBox_path.ReadOnly = true;
			// 
			// button_setPath
			// 
			resources.ApplyResources(this.button_setPath, "button_setPath");
			this.button_setPath.Name = "button_setPath";
			this.button_setPath.UseVisualStyleBackColor = true;
			this.button_setPath.Click += new EventHandler(this.button_setPath_Click);
			// 
			// folderBrowserDialog1
			// 
			resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
			this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.DesktopDirectory;
			// 
			// button_Cancel
			// 
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// comboBox_IBSeries
			// 
			resources.ApplyResources(this.comboBox_IBSeries, "comboBox_IBSeries");
			this.comboBox_IBSeries.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.comboBox_IBSeries.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.comboBox_IBSeries.FormattingEnabled = true;
			this.comboBox_IBSeries.Items.AddRange(new object[] {
				resources.GetString("comboBox_IBSeries.Items"),
				resources.GetString("comboBox_IBSeries.Items1")});
			this.comboBox_IBSeries.Name = "comboBox_IBSeries";
			// 
			// frmProjectSetting
			// 
			this.AcceptButton = this.button_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.Controls.Add(this.comboBox_IBSeries);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.button_setPath);
			this.Controls.Add(this.textBox_path);
			this.Controls.Add(this.textBox_name);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "frmProjectSetting";
			this.Load += new EventHandler(this.frmProjectSetting_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
