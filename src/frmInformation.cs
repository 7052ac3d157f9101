using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace LDProgrammer
{
    /// <summary>
    /// Shows a logic's information (name, dates, size, writer), asks for a new name when a read logic's name is taken,
    /// and sets up a new logic (name, writer, logic type, board type of each X/Y group).
    /// </summary>
    public partial class frmInformation : Form
    {
        public string logic_name = "";
        public string writer_name = "";
        public LicenceType createLogicType = LicenceType.Pro;

        clsLDData newLogic;
        uctrlSelectAxis[] axis = new uctrlSelectAxis[8];

        /// <summary>
        /// Information of a logic; only the writer can be changed. With flag the logic name is taken and only the name can be changed.
        /// </summary>
        public frmInformation(string name, DateTime created, DateTime built, int logicSize, string writer, bool flag)
        {
            InitializeComponent();
            logic_name = textBox_Name.Text = name;
            writer_name = textBox_Writer.Text = writer;
            textBox_Name.ReadOnly = !flag;
            textBox_Writer.ReadOnly = flag;
            label_Message.Visible = flag;
            label_Message.Text = Properties.Resources.frmInformation_208 + "\n" + Properties.Resources.frmInformation_215;
            label_Created.Text = created.ToString();
            label_Built.Text = built == default(DateTime) ? Properties.Resources.frmInformation_173 : built.ToString();
            label_Size.Text = logicSize + " " + Properties.Resources.frmInformation_197;
            panel_New.Visible = false;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height - panel_New.Height + panel_Info.Height);
        }

        /// <summary>
        /// New logic: its comment_type is set from the board types chosen, and the comments of the boards that are not Axis2 are preloaded into it.
        /// </summary>
        public frmInformation(clsLDData _newLogic)
        {
            InitializeComponent();
            newLogic = _newLogic;
            panel_Info.Visible = false;
            // A Pro licence cannot edit a Custom logic (clsLDData.IsEdit), so only Custom may create one.
            comboBox_Type.Items.Add(LicenceType.Pro);
            if (Program.lisence == LicenceType.Custom)
            {
                comboBox_Type.Items.Add(LicenceType.Custom);
            }
            comboBox_Type.SelectedIndex = comboBox_Type.Items.Count - 1;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 4 };
            groupBox_Axis.Controls.Add(table);
            for (int i = 0; i < 8; i++)
            {
                axis[i] = new uctrlSelectAxis() { type = newLogic.comment_type[i] };
                table.Controls.Add(new Label() { AutoSize = true, Anchor = AnchorStyles.Left, Text = string.Format("X/Y{0:000}-{1:000}", i * 100, i * 100 + 99) }, i / 4 * 2, i % 4);
                table.Controls.Add(axis[i], i / 4 * 2 + 1, i % 4);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            string name = textBox_Name.Text.Trim();
            string msg = null;
            if (!textBox_Name.ReadOnly)
            {
                // The name is the .lpg2 file name and goes into the 24-byte ASCII header of the .bin (CConvertBinary.CreateHeaderBlock).
                if (name == "") msg = Properties.Resources.frmInformation_72;
                else if (name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0) msg = Properties.Resources.frmInformation_79;
                else if (name.Length > 24) msg = Properties.Resources.frmInformation_90;
                else if (name.Any(c => c < 0x20 || c > 0x7e)) msg = Properties.Resources.frmInformation_97;
            }
            if (msg != null)
            {
                MessageBox.Show(msg, "Error");
                return;
            }

            logic_name = name;
            writer_name = textBox_Writer.Text;
            if (newLogic != null)
            {
                createLogicType = (LicenceType)comboBox_Type.SelectedItem;
                for (int j = 0; j < 8; j++)
                {
                    newLogic.comment_type[j] = axis[j].type;
                    if (axis[j].type != clsNodeProperty.axis_type.Axis2)
                    {
                        Load_Comment(j);
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fills board j's X/Y comments (and PC/S/SD for board 0) from Comment_&lt;type&gt;.xml (Comment_&lt;type&gt;_ja.xml in Japanese)
        /// beside the program, written like Comment.xml with X/Y indexes 0-99. Without the file the board's comments stay empty.
        /// </summary>
        void Load_Comment(int j)
        {
            string file = Application.StartupPath + "\\Comment_" + axis[j].type + (Program.language == LANGUAGE.ja ? "_ja" : "") + ".xml";
            if (!File.Exists(file))
            {
                return;
            }
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(file);
            foreach (XmlNode node in xml.DocumentElement)
            {
                try
                {
                    int index = Convert.ToInt32(node.Attributes["Index"].Value);
                    string text = node.Attributes.Cast<XmlAttribute>().First(a => a.Name != "Index").Value;
                    switch (node.Name)
                    {
                        case "X": if (index < 100) newLogic.Comment_X[j * 100 + index] = text; break;
                        case "Y": if (index < 100) newLogic.Comment_Y[j * 100 + index] = text; break;
                        case "PC": if (j == 0) newLogic.Comment_PC[index] = text; break;
                        case "S": if (j == 0) newLogic.Comment_S[index] = text; break;
                        case "SD": if (j == 0) newLogic.Comment_SD[index] = text; break;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
