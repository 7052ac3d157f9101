using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LDProgrammer.Tests
{
    /// <summary>Every test that uses the main window runs in this collection; the window is disposed at the end.</summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppCollection.Cleanup>
    {
        public class Cleanup : IDisposable
        {
            public void Dispose() { Ui.Run(() => { if (Program.App != null) Program.App.Dispose(); }); }
        }
    }

    /// <summary>The main window as Program.Main makes it, with Documents pointed at a temporary folder.</summary>
    public static class App
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "ldp-home-" + Guid.NewGuid().ToString("N"));

        public static frmMain Main()
        {
            if (Program.App == null)
            {
                Directory.CreateDirectory(Home);
                Environment.SetEnvironmentVariable("HOME", Home);
                Program.App = new frmMain();
            }
            return Program.App;
        }

        /// <summary>Runs a private handler of the main window.</summary>
        public static void Click(string handler)
        {
            var m = typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            m.Invoke(Main(), new object[] { null, EventArgs.Empty });
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }
    }

    [Collection("App")]
    public class ProjectTests
    {
        [Fact]
        public void NewProjectThroughFileNew() => Ui.Run(() =>
        {
            var main = App.Main();
            string name = "P" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var d = new Dialogs(f =>
            {
                App.Field<TextBox>(f, "textBox_name").Text = name;
                App.Field<ComboBox>(f, "comboBox_IBSeries").SelectedIndex = 1;
                Dialogs.Handler(f, "button_OK_Click");
            }))
            {
                App.Click("newProjectToolStripMenuItem_Click");
            }
            Assert.True(Directory.Exists(Path.Combine(frmMain.FilePass, "Logic")) || Directory.Exists(frmMain.FilePass + "\\Logic"));
            var tree = App.Field<TreeView>(main, "treeView_Exploer");
            Assert.Equal(name + ".prj2", tree.Nodes[0].Text);
            Assert.Equal(IB_Series.IB_E, main.share.IB_Type);
            Assert.Equal(new[] { "Device", "Logic" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
        });
    }
}
