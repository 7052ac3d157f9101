using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using R = LDProgrammer.Properties.Resources;

namespace LDProgrammer.Tests
{
    /// <summary>Edit &gt; Build: the ladder → instruction list pass (clsCompile) and the .bin, record and backup it writes.</summary>
    [Collection("App")]
    public class CompileTests
    {
        /// <summary>Runs body on the shown main window with ladder L1 (Logic &gt; Add) in an empty project in a temporary folder, Pro licence.</summary>
        static void Run(Action<frmMain, clsLDData, string> body) => Ui.Run(() =>
        {
            var main = App.Main();
            if (!main.Visible)
            {
                using (new Dialogs())
                {
                    main.Show();
                    Pump(() => main.Visible);
                }
            }
            LicenceType old = Program.lisence;
            Program.lisence = LicenceType.Pro;
            using (var dir = new TempDir())
            {
                try
                {
                    frmMain.FilePass = dir.Path;
                    frmMain.Project_Name = "t.prj2";
                    Directory.CreateDirectory(Path.Combine(dir.Path, "Logic"));
                    main.share = new clsshare();
                    main.Tree_Reflesh();
                    using (new Dialogs(f =>
                    {
                        App.Field<TextBox>(f, "textBox_Name").Text = "L1";
                        App.Field<TextBox>(f, "textBox_Writer").Text = "w";
                        Dialogs.Handler(f, "button_OK_Click");
                    }))
                    {
                        App.Click("addToolStripMenuItem3_Click");
                    }
                    body(main, main.share.ld_list["L1"], dir.Path);
                }
                finally
                {
                    Program.lisence = old;
                    foreach (Form f in main.MdiChildren) f.Close();
                    App.Field<TreeView>(main, "treeView_Exploer").Nodes.Clear();
                    main.share = new clsshare();
                    frmMain.FilePass = "";
                }
            }
        });

        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Writes the cell as frmCommandInput makes it (clsCommandCheck), adding lines before END as needed.</summary>
        static void Set(clsLDData ld, int row, int col, string func, byte sub, params string[] args)
        {
            while (ld.Logic_param.Count - 1 <= row) ld.Logic_param.Insert(ld.Logic_param.Count - 1, new lien_parmeter());
            block_parm p = null;
            Assert.Equal(clsCommandCheck.Err_Type.No_Err, new clsCommandCheck().command_chk(func, args, sub, ref p));
            ld.Logic_param[row].lien_parm[col] = p;
        }

        /// <summary>Opens L1's editor (Logic &gt; L1 &gt; Program) and runs Edit &gt; Build, returning the message shown.</summary>
        static string Build(frmMain main, clsLDData ld)
        {
            var tree = App.Field<TreeView>(main, "treeView_Exploer");
            typeof(frmMain).GetMethod("treeView_Exploer_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { tree,
                new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[1].Nodes["L1"].Nodes["Program"], MouseButtons.Left, 1, 0, 0) });
            Pump(() => ld.frmld != null && ld.frmld.Visible && main.ActiveMdiChild == ld.frmld);
            string msg = null;
            using (new Dialogs(f => { msg = Dialogs.MessageText(f); f.DialogResult = DialogResult.OK; }))
            {
                App.Click("buildToolStripMenuItem_Click");
            }
            return msg;
        }

        static string IL(IEnumerable<clsNemoniccs> l) => string.Join(" ", l.Select(n => (n.AND_Flag ? "&" : n.OR_Flag ? "|" : "") + (n.Function + " " + n.Argument1 + "," + n.Argument2 + "," + n.Argument3).TrimEnd(',', ' ')));

        [Fact]
        public void BuildWritesTheBinaryThatDecodesToTheLadder_ImportAndDownloadAcceptIt() => Run((main, ld, dir) =>
        {
            ld.comment_type[0] = clsNodeProperty.axis_type.IO;
            LicenceType type = ld.Ltype;
            Set(ld, 0, 0, "LD", 0, "X0");
            Set(ld, 0, 1, "LDI", 0, "M1");
            Set(ld, 0, 4, "GT (>)", 1, "D10", "K5");
            Set(ld, 0, 9, "OUT", 0, "Y0");
            Set(ld, 2, 0, "LD", 0, "X1");
            Set(ld, 2, 9, "MOV", 1, "K3", "D20");
            Assert.Equal(R.frmBuildResult_70, Build(main, ld));

            string bin = Path.Combine(dir, "Logic", "L1.bin");
            byte[] file = File.ReadAllBytes(bin);
            DateTime made;
            Assert.Equal("L1", CConvertBinary.BinaryHeaderToNemonics(file, out made));
            var decoded = new List<clsNemoniccs>();
            CConvertBinary.BinaryToNemonics(file.Skip(32).ToArray(), ref decoded);
            Assert.Equal("LD X0 &LDI M1 &GT (>) D10,K5 OUT Y0 END_LINE LD X1 MOV K3,D20 END_LINE END", IL(decoded));
            Assert.True(ld.compile_end_flag);
            Assert.Equal(made, ld.build_date);
            Assert.Equal(9 * 6 + 32, ld.logic_size);
            Assert.Equal(file.Length, ld.logic_size);
            Assert.Equal((byte)file.Skip(32).Sum(b => b), ld.sum_data);
            Assert.Equal(type, ld.Ltype);
            string backup = Path.Combine(dir, "Logic", "backup", "L1"), raw = Path.Combine(dir, "raw");
            Assert.True(clsZip.gzDecompression(backup, raw));
            using (var s = File.OpenRead(raw))
            {
                var saved = (clsLDData)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(s);
                Assert.True(saved.compile_end_flag);
                Assert.Equal(type, saved.Ltype);
            }

            // File > Import of the .bin gives the same size, checksum and type (version 53 = IO)
            ld.frmld.Close();
            main.share.ld_list.Remove("L1");
            File.Move(bin, raw + ".bin");
            Assert.True((bool)typeof(frmMain).GetMethod("Inport_Logic_Binary", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { raw + ".bin" }));
            clsLDData imported = main.share.ld_list["L1"];
            Assert.Equal(new object[] { ld.logic_size, ld.sum_data, clsNodeProperty.axis_type.IO, made },
                new object[] { imported.logic_size, imported.sum_data, imported.comment_type[0], imported.build_date });
        });

        [Fact]
        public void BuildRefusesBranchesAndConditionsWithoutOutput() => Run((main, ld, dir) =>
        {
            Set(ld, 0, 0, "LD", 0, "X0");
            Set(ld, 0, 9, "OUT", 0, "Y0");
            Set(ld, 1, 0, "LD", 0, "X1");
            ld.Logic_param[1].lien_parm[0].Up_flag = true;
            ld.Logic_param[0].lien_parm[0].Down_flag = true;
            Assert.Equal(R.frmBuildResult_75 + "\r\n0", Build(main, ld));
            ld.Logic_param[1].lien_parm[0].Up_flag = ld.Logic_param[0].lien_parm[0].Down_flag = false;
            Assert.Equal(R.frmBuildResult_75 + "\r\n1", Build(main, ld));
            Assert.False(ld.compile_end_flag);
            Assert.False(File.Exists(Path.Combine(dir, "Logic", "L1.bin")));
        });

        [Fact]
        public void PassLoadsFirstConditionAndsTheRest_OutputsWithoutFlags_SkipsEmptyLines() => Ui.Run(() =>
        {
            App.Main();
            var ld = new clsLDData("L") { Logic_param = { new lien_parmeter(), new lien_parmeter(), new lien_parmeter(), new lien_parmeter() } };
            ld.Logic_param[3].lien_parm[9].mode = clsItemList.Func.END;
            Set(ld, 0, 0, "EQ (=)", 2, "D1", "D2");
            Set(ld, 0, 2, "INV", 0);
            Set(ld, 0, 3, "LDP", 0, "D5.3");
            Set(ld, 0, 9, "ADD", 0, "D1", "K2", "D3");
            Set(ld, 2, 9, "SET", 0, "M4");
            var list = new List<clsNemoniccs>();
            Assert.Equal(-1, clsCompile.Ladder_to_Nemonic(ld.Logic_param, list));
            Assert.Equal("EQ (=) D1,D2 INV &LDP D5 ADD D1,K2,D3 END_LINE SET M4 END_LINE END", IL(list));
            Assert.Equal(new[] { 2, 0, 0, 0, 0, 0, 0 }, list.Select(n => (int)n.Length[0]).Take(7));
            Assert.Equal(3, list[2].Source_bit[0]);
            Assert.Equal(new[] { false, false, false, true, false, true, false }, list.Select(n => n.Out_flag).Take(7));
        });
    }
}
