using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LDProgrammer.Tests
{
    [Collection("App")]
    public class EditorTests
    {
        [Fact]
        public void Probe() => Ui.Run(() =>
        {
            var main = App.Main();
            Program.lisence = LicenceType.Pro;
            frmMain.FilePass = Path.Combine(Path.GetTempPath(), "ldp-prj-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(frmMain.FilePass, "Logic"));
            frmMain.Project_Name = "t.prj2";
            main.share = new clsshare();
            main.Tree_Reflesh();
            using (var d = new Dialogs(f =>
            {
                App.Field<TextBox>(f, "textBox_Name").Text = "L1";
                App.Field<TextBox>(f, "textBox_Writer").Text = "me";
                Dialogs.Handler(f, "button_OK_Click");
            }))
            {
                App.Click("addToolStripMenuItem3_Click");
                Console.WriteLine("seen " + string.Join(";", d.Seen));
            }
            var tree = App.Field<TreeView>(main, "treeView_Exploer");
            var node = tree.Nodes[0].Nodes[1].Nodes["L1"].Nodes["Program"];
            Console.WriteLine("visible main " + main.Visible + " nodes " + string.Join(",", tree.Nodes[0].Nodes[1].Nodes["L1"].Nodes.Cast<TreeNode>().Select(n => n.Text)));
            typeof(frmMain).GetMethod("treeView_Exploer_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            var end = DateTime.Now.AddSeconds(5);
            while (main.share.ld_list["L1"].frmld == null && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            var ld = main.share.ld_list["L1"].frmld;
            Console.WriteLine("frmld " + (ld != null) + " active " + main.ActiveMdiChild + " get " + main.Get_Select_Form() + " mdi " + main.MdiChildren.Length);
            main.Show();
            Application.DoEvents();
            Console.WriteLine("after show: active " + main.ActiveMdiChild + " get " + main.Get_Select_Form() + " open " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)));
            ld.Activate();
            Console.WriteLine("after activate: active " + main.ActiveMdiChild);
            using (var d = new Dialogs(f =>
            {
                App.Field<ComboBox>(f, "comboBox_Func").Text = "LD";
                App.Field<TextBox>(f, "textBox_Arg1").Text = "X900";
                Dialogs.Handler(f, "button1_Click");
                Dialogs.Handler(f, "button2_Click");
            }, f => Console.WriteLine("msg " + f.GetType().FullName + " " + string.Join(",", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(x => x.Name + "=" + x.GetValue(f))))))
            {
                ld.frmLD_KeyDown(null, new KeyEventArgs(Keys.Right));
                ld.frmLD_KeyDown(null, new KeyEventArgs(Keys.L));
                Console.WriteLine("seen " + string.Join(";", d.Seen));
            }
        });
    }
}
