/*
 * Runs a modal start dialog with a new-project tab and an open-project tab. Each tab pairs a
 * folder text box and a name text box with a FileListView. Picking an item in a list view copies
 * its folder and name into the text boxes. OK, or opening an item in the list, checks the name and
 * adds the .prj2 extension when it is missing. For a new project it also makes a folder named
 * after the project, deleting an existing one only after a Yes answer. The outcome is left in
 * Operate, FileName, DirName, Path and ib_type for the caller to read once the form has closed.
 */
using LDProgrammer.Properties;
using FileTool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LDProgrammer
{
    public class StartForm : Form
    {
        #region 列挙型
        /// <summary>
        /// Result of the dialog; OperateNone also covers cancel and closing the window, because it
        /// is the starting value of m_operate.
        /// </summary>
        public enum OperateType
        {
            OperateNew,
            OperateOpen,
            OperateNone
        }
        #endregion 列挙型

        #region メンバ変数

        /// <summary>
        /// Stays OperateNone unless an OK or open path succeeds, so closing the form any other way
        /// reports no operation.
        /// </summary>
        private OperateType m_operate = OperateType.OperateNone;
        private string m_path;
        private string m_current_path = "";
        private string m_current_dir = "";
        private string m_filename = "";
        private string m_dirname = "";
        /// <summary>
        /// Set only by button_newOK_click from the series combo box; the list view's open path
        /// leaves it as it is, IB_P by default.
        /// </summary>
        public IB_Series ib_type = IB_Series.IB_P;

        #endregion

        #region コンストラクタ
        public StartForm()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド

        #region 外部参照用メソッド
        /// <summary>
        /// Points both tabs at the "iCEP Project" subfolder of the Personal folder. Each Tag is set
        /// before its Text because the TextChanged handlers call Tag.ToString() on the previous
        /// value. Setting the texts fires those handlers and pushes entries onto the undo lists, so
        /// the lists are cleared and the undo and redo buttons disabled only afterwards.
        /// </summary>
        private void StartForm_Load(object sender, EventArgs e)
        {
            listView_newproject.SmallImageList = imageList1;
            listView_newproject.BasePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
            CurrentPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
            text_newfoldername.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
            listView_openproject.SmallImageList = imageList1;
            text_openfoldername.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
            text_newprojectname.Text = Resources.StartForm_60;
            if (frmMain.FilePass != "")
            {
                text_newfoldername.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
                text_openfoldername.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
            }
            else
            {
                text_newfoldername.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
                text_openfoldername.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\iCEP Project";
            }
            // Opens on the open-project tab; the index change can raise
            // tabControl1_SelectedIndexChanged, which sets that list view's BasePath from its text
            // box.
            tabControl1.SelectedIndex = 1;
            listView_openproject.list_undo.Clear();
            listView_openproject.list_redo.Clear();
            button_undo_open.Enabled = false;
            button_redo_open.Enabled = false;
            listView_newproject.list_undo.Clear();
            listView_newproject.list_redo.Clear();
            button_undo_new.Enabled = false;
            button_redo_new.Enabled = false;
        }
        private void listView_filetree_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Points the list view of the tab just shown at the folder in that tab's text box. A root
        /// such as "C:\" is used as is, since GetDirectoryName returns null for a root. Any other
        /// path gets a trailing backslash, so GetDirectoryName returns the folder itself and not
        /// its parent: "D:\Work\Proj" gives "D:\Work\Proj".
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl sender_object = (TabControl)sender;
            switch (sender_object.SelectedIndex)
            {
                case 0:
                    FileListView view_0 = null;
                    string folderpath_0 = "";
                    if (System.IO.Path.GetPathRoot(text_newfoldername.Text) == text_newfoldername.Text)
                    {
                        folderpath_0 = text_newfoldername.Text;
                    }
                    else
                    {
                        folderpath_0 = System.IO.Path.GetDirectoryName(text_newfoldername.Text + @"\");
                    }
                    view_0 = listView_newproject;
                    if (view_0 != null)
                    {
                        view_0.BasePath = folderpath_0;
                    }
                    break;
                case 1:
                    FileListView view_1 = null;
                    string folderpath_1 = "";
                    if (System.IO.Path.GetPathRoot(text_openfoldername.Text) == text_openfoldername.Text)
                    {
                        folderpath_1 = text_openfoldername.Text;
                    }
                    else
                    {
                        folderpath_1 = System.IO.Path.GetDirectoryName(text_openfoldername.Text + @"\");
                    }
                    view_1 = listView_openproject;
                    if (view_1 != null)
                    {
                        view_1.BasePath = folderpath_1;
                    }
                    break;
            }
        }
        public String CurrentPath
        {
            get { return m_current_path; }
            set { m_current_path = value; }
        }
        /// <summary>
        /// A plain selection only copies folder and name into the text boxes; nothing is checked
        /// until OK or open.
        /// </summary>
        protected void listView_openproject_selectedFileEvent(string dirName, string fileName)
        {
            text_openfoldername.Text = dirName;
            text_openprojectname.Text = fileName;
        }
        protected void listView_newproject_selectedFileEvent(string dirName, string fileName)
        {
            text_newfoldername.Text = dirName;
            text_newprojectname.Text = fileName;
        }
        /// <summary>
        /// Opening an item in the new-project list runs the create steps of button_newOK_click, but
        /// without the series and invalid-character checks, and it stops with a message when the
        /// delete fails.
        /// </summary>
        protected void listView_newproject_openFileEvent(string dirName, string fileName)
        {
            text_newfoldername.Text = dirName;
            text_newprojectname.Text = fileName;
            FileName = text_newprojectname.Text;
            DirName = text_newfoldername.Text;
            if (text_newprojectname.Text == "")
            {
                MessageBox.Show(Resources.StartForm_183, "Error");

                return;
            }

            if (FileName != "")
			{
				// Adds .prj2 unless the name already ends with it, comparing case-sensitively:
				// "motor" (5 chars) becomes "motor.prj2", "motor.prj2" stays, and "Motor.PRJ2"
				// becomes "Motor.PRJ2.prj2".
				if (FileName.Length > 5 && FileName.Substring(FileName.Length - 5, 5) != ".prj2" || FileName.Length <= 5)
				{
					FileName = FileName + ".prj2";
				}
			}
			// The empty-name check above and the extension step make FileName end in .prj2, so
			// cutting five characters is in range: "motor.prj2" gives "motor".
			String projname = FileName.Substring(0, FileName.Length - 5);
			// Takes the text after the last backslash, or the whole string when there is none. The
			// project folder is therefore added only once: "C:\Work" with "motor" becomes
			// "C:\Work\motor", while "C:\Work\motor" is kept.
			String dirname2 = DirName.Substring(DirName.LastIndexOf("\\") + 1);
            if (dirname2 != projname)
            {
                DirName = DirName + @"\" + projname;
            }
            //既存のフォダがあったらすでに存在しますので、プロジェクト名変更してくださいと表示させる
            if (System.IO.Directory.Exists(DirName))
            {
                // Yes deletes the existing folder and all its contents recursively before
                // CreateFolder runs; No leaves everything as it was.
                DialogResult result = MessageBox.Show(Resources.StartForm_207, projname,
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Information);

                if (result == DialogResult.No)
                {
                    //何もしない
                    return;
                }
                else
                {
                    try
                    {
                        System.IO.Directory.Delete(DirName, true);
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show(Resources.StartForm_223);
                        return;
                    }
                }
            }
            //存在しないフォルダをCreateした場合は、true。存在するフォルダをCreateをしようとした場合でもtrue
            bool result1 = clsFileTool.CreateFolder(DirName);
            if (!result1)
            {
                //どこかのフォルダでディレクトリ削除中だと、削除できない場合がある
                MessageBox.Show(Resources.StartForm_223);
                return;
            }

            // Operate is set only after the folder has been made, so the caller sees OperateNew
            // only on success.
            Operate = StartForm.OperateType.OperateNew;
            Close();
        }
        /// <summary>
        /// Opening an item in the open-project list closes at once as OperateOpen, with no .prj2 or
        /// existence check; FileName keeps the name exactly as the list view passed it.
        /// </summary>
        protected void listView_openproject_openFileEvent(string dirName, string fileName)
        {
            text_openfoldername.Text = dirName;
            text_openprojectname.Text = fileName;
            Operate = StartForm.OperateType.OperateOpen;
            FileName = text_openprojectname.Text;
            DirName = text_openfoldername.Text;
            Close();
        }
        /// <summary>
        /// Checks run in this order: series, empty name, invalid characters. ib_type is changed
        /// before the later checks, so it keeps the chosen series even when a later check returns
        /// early.
        /// </summary>
        private void button_newOK_click(object sender, EventArgs e)
        {
            FileName = text_newprojectname.Text;
            DirName = text_newfoldername.Text;
            //IBシリーズ  20090917
            if (comboBox_IBSeries.Text == Resources.StartForm_256)
            {
                ib_type = IB_Series.IB_P;
            }
            else if (comboBox_IBSeries.Text == Resources.StartForm_260)
            {
                ib_type = IB_Series.IB_E;
            }
            else
            {
                MessageBox.Show(Resources.StartForm_266);
                return;
            }
            if (text_newprojectname.Text == "")
            {
                MessageBox.Show(Resources.StartForm_273, "Error");
                return;
            }
            //ファイル名に使えない文字チェック
            bool illegal_flg = false;
            // GetInvalidFileNameChars includes the path separators, so the name cannot point into
            // a subfolder.
            char[] InvalidChars = System.IO.Path.GetInvalidFileNameChars();
            foreach (char c in InvalidChars)
            {
                if (FileName.Contains(c.ToString()))
                {
                    illegal_flg = true;
                    break;
                }
            }
            if (illegal_flg)
            {
                MessageBox.Show(Resources.StartForm_291);
                return;
            }
            //拡張子付の場合にはさらに"が＾フルダに付加されてしまうので、拡張子チェックしてから、
            //以下のフォルダ処理を実施
            if (FileName != "")
            {
                // Same .prj2 rule as in listView_newproject_openFileEvent: only a name that
                // already ends in ".prj2" is left as is.
                if (FileName.Length > 5 && FileName.Substring(FileName.Length - 5, 5) != ".prj2" || FileName.Length <= 5)
                {
                    FileName = FileName + ".prj2";
                }
            }
            String projname = FileName.Substring(0, FileName.Length - 5);
            String dirname2 = DirName.Substring(DirName.LastIndexOf("\\") + 1);
            if (dirname2 != projname)
            {
                DirName = DirName + @"\" + projname;
            }
            //既存のフォダがあったらすでに存在しますので、プロジェクト名変更してくださいと表示させる
            if (System.IO.Directory.Exists(DirName))
            {
                DialogResult result = MessageBox.Show(Resources.StartForm_315, projname,
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Information);

                if (result == DialogResult.No)
                {
                    //何もしない
                    return;
                }
                else
                {
                    try
                    {
                        // A failed delete is ignored here without a message, and control goes on
                        // to CreateFolder.
                        System.IO.Directory.Delete(DirName, true);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            
            //存在しないフォルダをCreateした場合は、true。存在するフォルダをCreateをしようとした場合でもtrue
            bool result1 = clsFileTool.CreateFolder(DirName);
            if (!result1)
            {
                //どこかのフォルダでディレクトリ削除中だと、削除できない場合がある
                MessageBox.Show(Resources.StartForm_337);
                return;
            }

            Operate = StartForm.OperateType.OperateNew;
            Close();

        }
        private void button_newcancel_Click(object sender, EventArgs e)
        {
            Operate = StartForm.OperateType.OperateNone;
            Close();
        }
        /// <summary>
        /// Opens only a file that exists. The name gets .prj2 if it is missing, and
        /// DirName\FileName must exist. The folder is used as typed, without the project-subfolder
        /// step of the new tab.
        /// </summary>
        private void button_openOK_Click(object sender, EventArgs e)
        {
            FileName = text_openprojectname.Text;
            DirName = text_openfoldername.Text;
            if (FileName == "")
            {
                MessageBox.Show(Resources.StartForm_359, "Error");
                return;
            }
            if (FileName != "")
            {
				if (FileName.Length > 5 && FileName.Substring(FileName.Length - 5, 5) != ".prj2" || FileName.Length <= 5)
				{
					FileName = FileName + ".prj2";
				}
			}
            if (!File.Exists(DirName + @"\" + FileName))
            {
                MessageBox.Show(Resources.StartForm_373);
                return;
            }
            Operate = StartForm.OperateType.OperateOpen;
            Close();
        }
        private void button_opencancel_Click(object sender, EventArgs e)
        {
            Operate = StartForm.OperateType.OperateNone;
            Close();
        }
        public OperateType Operate
        {
            get { return m_operate; }
            set { m_operate = value; }
        }
        /// <summary>
        /// Joins folder and file with a backslash; when both are empty the result is just "\".
        /// </summary>
        public string Path
        {
            get { return m_dirname + "\\" + m_filename; }
        }
        public string FileName
        {
            get { return m_filename; }
            set { m_filename = value; }
        }
        public string DirName
        {
            get { return m_dirname; }
            set { m_dirname = value; }
        }
        #endregion

        #region Windows Forms Designer generated code

        #region コンポーネント
        private System.ComponentModel.IContainer components;
        #endregion コンポーネント

        #region イベントハンドラ
        private void btn_Reference_Click(object sender, EventArgs e)
        {
            OpenFolderBrowserDialog();
        }

        private void btn_ReferenceOpen_Click(object sender, EventArgs e)
        {
            OpenFolderBrowserDialog();
        }
        #endregion イベントハンドラ

        #endregion コンポーネント

        /// <summary>
        /// Shared by both browse buttons. The result goes to the selected tab, and each browse
        /// button can only be clicked while its own tab is shown. Setting the text box fires its
        /// TextChanged handler, so each pick is recorded for undo; a cancelled dialog changes
        /// nothing.
        /// </summary>
        private void OpenFolderBrowserDialog()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The dialog starts from frmMain.FilePass, not from the folder already in the text
            // box.
            fbd.SelectedPath = frmMain.FilePass;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                if (this.tabControl1.SelectedIndex == 0)
                {
                    text_newfoldername.Text = fbd.SelectedPath;
                    string folderpath_0 = "";
                    if (System.IO.Path.GetPathRoot(text_newfoldername.Text) == text_newfoldername.Text)
                    {
                        folderpath_0 = text_newfoldername.Text;
                    }
                    else
                    {
                        folderpath_0 = System.IO.Path.GetDirectoryName(text_newfoldername.Text + @"\");
                    }
                    listView_newproject.BasePath = folderpath_0;
                }
                else
                {
                    text_openfoldername.Text = fbd.SelectedPath;
                    string folderpath_1 = "";
                    if (System.IO.Path.GetPathRoot(text_openfoldername.Text) == text_openfoldername.Text)
                    {
                        folderpath_1 = text_openfoldername.Text;
                    }
                    else
                    {
                        folderpath_1 = System.IO.Path.GetDirectoryName(text_openfoldername.Text + @"\");
                    }
                    listView_openproject.BasePath = folderpath_1;
                }
            }
        }

        /// <summary>
        /// Removes the tab page at nIndex; it does not disable it. Pages after it move down one
        /// index.
        /// </summary>
        public void TabEnable(int nIndex)
        {
            tabControl1.TabPages.RemoveAt(nIndex);
        }

        /// <summary>
        /// Steps back to the last folder on the undo list. undo_flag is raised while Text is set,
        /// so the TextChanged handler puts the folder being left onto the redo list and not onto
        /// the undo list. The entry is removed before Text is set because the handler recomputes
        /// the buttons' Enabled state from the list counts.
        /// </summary>
        private void button_undo_open_Click(object sender, EventArgs e)
        {
            if (this.listView_openproject.list_undo.Count > 0)
            {
                string list_undo = this.listView_openproject.list_undo[this.listView_openproject.list_undo.Count - 1];
                this.listView_openproject.undo_flag = true;
                this.listView_openproject.BasePath = list_undo;
                this.listView_openproject.list_undo.RemoveAt(this.listView_openproject.list_undo.Count - 1);
                text_openfoldername.Text = list_undo;
                this.listView_openproject.undo_flag = false;
            }
        }

        /// <summary>
        /// Mirror of undo: with redo_flag raised, the handler pushes the folder being left onto the
        /// undo list and keeps the redo list instead of clearing it.
        /// </summary>
        private void button_redo_open_Click(object sender, EventArgs e)
        {
            if (this.listView_openproject.list_redo.Count > 0)
            {
                string list_redo = this.listView_openproject.list_redo[this.listView_openproject.list_redo.Count - 1];
                this.listView_openproject.redo_flag = true;
                this.listView_openproject.BasePath = list_redo;
                this.listView_openproject.list_redo.RemoveAt(this.listView_openproject.list_redo.Count - 1);
                text_openfoldername.Text = list_redo;
                this.listView_openproject.redo_flag = false;
            }
        }

        /// <summary>
        /// Runs on every change of text_openfoldername, whether typed, browsed, selected or from
        /// undo and redo; typing pushes one entry per keystroke. Trace: with Tag "A", typing "B"
        /// gives undo [A] and an empty redo. Undo then pops A and sets "A" with undo_flag, so redo
        /// becomes [B] and undo []. Redo pops B and sets "B" with redo_flag, so undo becomes [A]
        /// and redo stays [].
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            if (!this.listView_openproject.undo_flag)
            {
                this.listView_openproject.list_undo.Add(this.text_openfoldername.Tag.ToString());

                if (!this.listView_openproject.redo_flag)
                {
                    this.listView_openproject.list_redo.Clear();
                }
            }
            else
            {
                this.listView_openproject.list_redo.Add(this.text_openfoldername.Tag.ToString());
            }

            if (this.listView_openproject.list_redo.Count > 0)
            {
                this.button_redo_open.Enabled = true;
            }
            else
            {
                this.button_redo_open.Enabled = false;
            }


            if (this.listView_openproject.list_undo.Count > 0)
            {
                this.button_undo_open.Enabled = true;
            }
            else
            {
                this.button_undo_open.Enabled = false;
            }

            // Tag is updated last, so during the pushes above it still holds the text from before
            // this change.
            this.text_openfoldername.Tag = this.text_openfoldername.Text;
        }

        /// <summary>
        /// Same steps as button_undo_open_Click, for the new-project tab's text box and list view.
        /// </summary>
        private void button_undo_new_Click(object sender, EventArgs e)
        {
            if (this.listView_newproject.list_undo.Count > 0)
            {
                string list_undo = this.listView_newproject.list_undo[this.listView_newproject.list_undo.Count - 1];
                this.listView_newproject.undo_flag = true;
                this.listView_newproject.BasePath = list_undo;
                this.listView_newproject.list_undo.RemoveAt(this.listView_newproject.list_undo.Count - 1);
                text_newfoldername.Text = list_undo;
                this.listView_newproject.undo_flag = false;
            }
        }

        /// <summary>
        /// Same steps as button_redo_open_Click, for the new-project tab's text box and list view.
        /// </summary>
        private void button_redo_new_Click(object sender, EventArgs e)
        {
            if (this.listView_newproject.list_redo.Count > 0)
            {
                string list_redo = this.listView_newproject.list_redo[this.listView_newproject.list_redo.Count - 1];
                this.listView_newproject.redo_flag = true;
                this.listView_newproject.BasePath = list_redo;
                this.listView_newproject.list_redo.RemoveAt(this.listView_newproject.list_redo.Count - 1);
                text_newfoldername.Text = list_redo;
                this.listView_newproject.redo_flag = false;
            }
        }

        /// <summary>
        /// Same undo and redo bookkeeping as textBox3_TextChanged, applied to the new-project
        /// folder box and its list view.
        /// </summary>
        private void text_newfoldername_TextChanged(object sender, EventArgs e)
        {
            if (!this.listView_newproject.undo_flag)
            {
                this.listView_newproject.list_undo.Add(this.text_newfoldername.Tag.ToString());

                if (!this.listView_newproject.redo_flag)
                {
                    this.listView_newproject.list_redo.Clear();
                }
            }
            else
            {
                this.listView_newproject.list_redo.Add(this.text_newfoldername.Tag.ToString());
            }

            if (this.listView_newproject.list_redo.Count > 0)
            {
                this.button_redo_new.Enabled = true;
            }
            else
            {
                this.button_redo_new.Enabled = false;
            }


            if (this.listView_newproject.list_undo.Count > 0)
            {
                this.button_undo_new.Enabled = true;
            }
            else
            {
                this.button_undo_new.Enabled = false;
            }

            this.text_newfoldername.Tag = this.text_newfoldername.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resources and wires their events. Each TextChanged
        /// subscription comes after ApplyResources on that text box, so text set from resources
        /// does not reach the undo handlers. imageList1 holds four blank 16x16 bitmaps, reached by
        /// key name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_newproject = new System.Windows.Forms.TabPage();
            this.button_redo_new = new System.Windows.Forms.Button();
            this.button_undo_new = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_IBSeries = new System.Windows.Forms.ComboBox();
            this.btn_Reference = new System.Windows.Forms.Button();
            this.button_newcancel = new System.Windows.Forms.Button();
            this.button_newOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.text_newfoldername = new System.Windows.Forms.TextBox();
            this.text_newprojectname = new System.Windows.Forms.TextBox();
            this.listView_newproject = new LDProgrammer.FileListView();
            this.tabPage_openproject = new System.Windows.Forms.TabPage();
            this.button_redo_open = new System.Windows.Forms.Button();
            this.btn_ReferenceOpen = new System.Windows.Forms.Button();
            this.button_opencancel = new System.Windows.Forms.Button();
            this.button_openOK = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.text_openfoldername = new System.Windows.Forms.TextBox();
            this.text_openprojectname = new System.Windows.Forms.TextBox();
            this.button_undo_open = new System.Windows.Forms.Button();
            this.listView_openproject = new LDProgrammer.FileListView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.fileListView2 = new LDProgrammer.FileListView();
            this.tabControl1.SuspendLayout();
            this.tabPage_newproject.SuspendLayout();
            this.tabPage_openproject.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage_newproject);
            this.tabControl1.Controls.Add(this.tabPage_openproject);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_newproject
            // 
            resources.ApplyResources(this.tabPage_newproject, "tabPage_newproject");
            this.tabPage_newproject.Controls.Add(this.button_redo_new);
            this.tabPage_newproject.Controls.Add(this.button_undo_new);
            this.tabPage_newproject.Controls.Add(this.label7);
            this.tabPage_newproject.Controls.Add(this.comboBox_IBSeries);
            this.tabPage_newproject.Controls.Add(this.btn_Reference);
            this.tabPage_newproject.Controls.Add(this.button_newcancel);
            this.tabPage_newproject.Controls.Add(this.button_newOK);
            this.tabPage_newproject.Controls.Add(this.label2);
            this.tabPage_newproject.Controls.Add(this.label1);
            this.tabPage_newproject.Controls.Add(this.text_newfoldername);
            this.tabPage_newproject.Controls.Add(this.text_newprojectname);
            this.tabPage_newproject.Controls.Add(this.listView_newproject);
            this.tabPage_newproject.Name = "tabPage_newproject";
            this.tabPage_newproject.UseVisualStyleBackColor = true;
            // 
            // button_redo_new
            // 
            resources.ApplyResources(this.button_redo_new, "button_redo_new");
            this.button_redo_new.Name = "button_redo_new";
            this.button_redo_new.UseVisualStyleBackColor = true;
            this.button_redo_new.Click += new System.EventHandler(this.button_redo_new_Click);
            // 
            // button_undo_new
            // 
            resources.ApplyResources(this.button_undo_new, "button_undo_new");
            this.button_undo_new.Name = "button_undo_new";
            this.button_undo_new.UseVisualStyleBackColor = true;
            this.button_undo_new.Click += new System.EventHandler(this.button_undo_new_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboBox_IBSeries
            // 
            resources.ApplyResources(this.comboBox_IBSeries, "comboBox_IBSeries");
            this.comboBox_IBSeries.FormattingEnabled = true;
            this.comboBox_IBSeries.Items.AddRange(new object[] {
            resources.GetString("comboBox_IBSeries.Items"),
            resources.GetString("comboBox_IBSeries.Items1")});
            this.comboBox_IBSeries.Name = "comboBox_IBSeries";
            // 
            // btn_Reference
            // 
            resources.ApplyResources(this.btn_Reference, "btn_Reference");
            this.btn_Reference.Name = "btn_Reference";
            this.btn_Reference.UseVisualStyleBackColor = true;
            this.btn_Reference.Click += new System.EventHandler(this.btn_Reference_Click);
            // 
            // button_newcancel
            // 
            resources.ApplyResources(this.button_newcancel, "button_newcancel");
            this.button_newcancel.Name = "button_newcancel";
            this.button_newcancel.UseVisualStyleBackColor = true;
            this.button_newcancel.Click += new System.EventHandler(this.button_newcancel_Click);
            // 
            // button_newOK
            // 
            resources.ApplyResources(this.button_newOK, "button_newOK");
            this.button_newOK.Name = "button_newOK";
            this.button_newOK.UseVisualStyleBackColor = true;
            this.button_newOK.Click += new System.EventHandler(this.button_newOK_click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // text_newfoldername
            // 
            resources.ApplyResources(this.text_newfoldername, "text_newfoldername");
            this.text_newfoldername.Name = "text_newfoldername";
            this.text_newfoldername.TextChanged += new System.EventHandler(this.text_newfoldername_TextChanged);
            // 
            // text_newprojectname
            // 
            resources.ApplyResources(this.text_newprojectname, "text_newprojectname");
            this.text_newprojectname.Name = "text_newprojectname";
            // 
            // listView_newproject
            // 
            resources.ApplyResources(this.listView_newproject, "listView_newproject");
            this.listView_newproject.FullRowSelect = true;
            this.listView_newproject.Name = "listView_newproject";
            this.listView_newproject.UseCompatibleStateImageBehavior = false;
            this.listView_newproject.View = System.Windows.Forms.View.Details;
            this.listView_newproject.selectedFileEvent += new LDProgrammer.FileListView.SelectedFileEvent(this.listView_newproject_selectedFileEvent);
            this.listView_newproject.openFileEvent += new LDProgrammer.FileListView.OpenFileEvent(this.listView_newproject_openFileEvent);
            this.listView_newproject.SelectedIndexChanged += new System.EventHandler(this.listView_filetree_SelectedIndexChanged);
            // 
            // tabPage_openproject
            // 
            resources.ApplyResources(this.tabPage_openproject, "tabPage_openproject");
            this.tabPage_openproject.Controls.Add(this.button_redo_open);
            this.tabPage_openproject.Controls.Add(this.btn_ReferenceOpen);
            this.tabPage_openproject.Controls.Add(this.button_opencancel);
            this.tabPage_openproject.Controls.Add(this.button_openOK);
            this.tabPage_openproject.Controls.Add(this.label5);
            this.tabPage_openproject.Controls.Add(this.label6);
            this.tabPage_openproject.Controls.Add(this.text_openfoldername);
            this.tabPage_openproject.Controls.Add(this.text_openprojectname);
            this.tabPage_openproject.Controls.Add(this.button_undo_open);
            this.tabPage_openproject.Controls.Add(this.listView_openproject);
            this.tabPage_openproject.Name = "tabPage_openproject";
            this.tabPage_openproject.UseVisualStyleBackColor = true;
            // 
            // button_redo_open
            // 
            resources.ApplyResources(this.button_redo_open, "button_redo_open");
            this.button_redo_open.Name = "button_redo_open";
            this.button_redo_open.UseVisualStyleBackColor = true;
            this.button_redo_open.Click += new System.EventHandler(this.button_redo_open_Click);
            // 
            // btn_ReferenceOpen
            // 
            resources.ApplyResources(this.btn_ReferenceOpen, "btn_ReferenceOpen");
            this.btn_ReferenceOpen.Name = "btn_ReferenceOpen";
            this.btn_ReferenceOpen.UseVisualStyleBackColor = true;
            this.btn_ReferenceOpen.Click += new System.EventHandler(this.btn_ReferenceOpen_Click);
            // 
            // button_opencancel
            // 
            resources.ApplyResources(this.button_opencancel, "button_opencancel");
            this.button_opencancel.Name = "button_opencancel";
            this.button_opencancel.UseVisualStyleBackColor = true;
            this.button_opencancel.Click += new System.EventHandler(this.button_opencancel_Click);
            // 
            // button_openOK
            // 
            resources.ApplyResources(this.button_openOK, "button_openOK");
            this.button_openOK.Name = "button_openOK";
            this.button_openOK.UseVisualStyleBackColor = true;
            this.button_openOK.Click += new System.EventHandler(this.button_openOK_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // text_openfoldername
            // 
            resources.ApplyResources(this.text_openfoldername, "text_openfoldername");
            this.text_openfoldername.Name = "text_openfoldername";
            this.text_openfoldername.Tag = "a";
            this.text_openfoldername.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // text_openprojectname
            // 
            resources.ApplyResources(this.text_openprojectname, "text_openprojectname");
            this.text_openprojectname.Name = "text_openprojectname";
            // 
            // button_undo_open
            // 
            resources.ApplyResources(this.button_undo_open, "button_undo_open");
            this.button_undo_open.Name = "button_undo_open";
            this.button_undo_open.UseVisualStyleBackColor = true;
            this.button_undo_open.Click += new System.EventHandler(this.button_undo_open_Click);
            // 
            // listView_openproject
            // 
            resources.ApplyResources(this.listView_openproject, "listView_openproject");
            this.listView_openproject.FullRowSelect = true;
            this.listView_openproject.Name = "listView_openproject";
            this.listView_openproject.UseCompatibleStateImageBehavior = false;
            this.listView_openproject.View = System.Windows.Forms.View.Details;
            this.listView_openproject.selectedFileEvent += new LDProgrammer.FileListView.SelectedFileEvent(this.listView_openproject_selectedFileEvent);
            this.listView_openproject.openFileEvent += new LDProgrammer.FileListView.OpenFileEvent(this.listView_openproject_openFileEvent);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new Bitmap(16, 16), new Bitmap(16, 16), new Bitmap(16, 16), new Bitmap(16, 16) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "FolderOpen .ico");
            this.imageList1.Images.SetKeyName(1, "シェア矢印アイコン2.ico");
            this.imageList1.Images.SetKeyName(2, "FolderClose2.ico");
            this.imageList1.Images.SetKeyName(3, "document2.ico");
            // 
            // fileListView2
            // 
            resources.ApplyResources(this.fileListView2, "fileListView2");
            this.fileListView2.FullRowSelect = true;
            this.fileListView2.Name = "fileListView2";
            this.fileListView2.UseCompatibleStateImageBehavior = false;
            this.fileListView2.View = System.Windows.Forms.View.Details;
            // 
            // StartForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartForm";
            this.Load += new System.EventHandler(this.StartForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_newproject.ResumeLayout(false);
            this.tabPage_newproject.PerformLayout();
            this.tabPage_openproject.ResumeLayout(false);
            this.tabPage_openproject.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        #region インスタンス変数
        private TabControl tabControl1;
        private TabPage tabPage_newproject;
        private Label label2;
        private Label label1;
        private TextBox text_newfoldername;
        private TextBox text_newprojectname;
        /// <summary>
        /// Each FileListView carries its own undo and redo lists and flags, which the form's undo
        /// handlers read and change.
        /// </summary>
        private FileListView listView_newproject;
        private TabPage tabPage_openproject;
        private Button button_newcancel;
        private Button button_newOK;
        private FileListView listView_openproject;
        private Button button_opencancel;
        private Button button_openOK;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Its Tag holds the text from before the latest change, for textBox3_TextChanged.
        /// </summary>
        private TextBox text_openfoldername;
        private TextBox text_openprojectname;
        private Button button1;
        private Button button2;
        private Label label3;
        private Label label4;
        private TextBox textBox1;
        private TextBox textBox2;
        private FileListView fileListView2;
        private Button btn_Reference;
        private Button btn_ReferenceOpen;

        #endregion

        #region 宣言
        private Label label7;
        /// <summary>
        /// button_newOK_click compares its text with resource strings to pick ib_type; any other
        /// text blocks creation.
        /// </summary>
        private ComboBox comboBox_IBSeries;
        #endregion 宣言

        private ImageList imageList1;

        private Button button_undo_open;
        private Button button_redo_open;
        private Button button_redo_new;
        private Button button_undo_new;
    }
}
