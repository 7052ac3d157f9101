/*
 * Tests the main window's device tree. Each test starts a new project through Run, which clears
 * the tree, the shared project data and FilePass afterwards, even on failure. Helpers click menu
 * items, select or right-click tree items, and fill the dialogs that open, queuing answers in the
 * order the dialogs appear and calling private handlers by reflection. The tests cover adding and
 * deleting nodes and networks, comments and type changes that add or remove parameter keys, and
 * editing properties only while offline. They also check the parameter key scheme, deep cloning
 * and the save/open round trip. Logic is covered through import from .bin and .lpg2, refused
 * deletion while a node runs it, and export of a comment file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using LDProgrammer.Properties;
using Xunit;

namespace LDProgrammer.Tests
{
    /// <summary>The device tree: nodes, their properties and board type, and the Logic folder.</summary>
    [Collection("App")]
    public class TreeTests
    {
        /// <summary>
        /// Public is included so Call reaches public and private instance methods alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// A missing method makes GetMethod return null and Invoke throw; exceptions raised inside
        /// the method arrive wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

        static TreeView Tree { get { return App.Field<TreeView>(App.Main(), "treeView_Exploer"); } }

        /// <summary>
        /// Nodes[0].Nodes[0] is the device folder; the tests use Nodes[0].Nodes[1] as the Logic
        /// folder.
        /// </summary>
        static TreeNode Device { get { return Tree.Nodes[0].Nodes[0]; } }

        /// <summary>File > New (the open project, if any, is closed unsaved).</summary>
        static frmMain NewProject(IB_Series series)
        {
            var main = App.Main();
            // Reset because the property test sets the online flag, and a leftover value would
            // change later clicks.
            frmMain.online_flag = false;
            var steps = new List<Action<Form>>();
            // With a project open, the first dialog asks about the open project; it is answered
            // No, so that project closes unsaved.
            if (Tree.Nodes.Count > 0) steps.Add(Dialogs.Answer(DialogResult.No));
            steps.Add(f =>
            {
                // A random eight-character name gives each test project its own name.
                App.Field<TextBox>(f, "textBox_name").Text = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
                // Index 0 picks IB_P; any other series picks index 1.
                App.Field<ComboBox>(f, "comboBox_IBSeries").SelectedIndex = series == IB_Series.IB_P ? 0 : 1;
                Dialogs.Handler(f, "button_OK_Click");
            });
            using (new Dialogs(steps.ToArray())) App.Click("newProjectToolStripMenuItem_Click");
            Assert.Equal(series, main.share.IB_Type);
            return main;
        }

        /// <summary>Device > Add on the selected tree item, with the node range and, optionally, template edits in frmProperty's grid.</summary>
        static void AddNodes(TreeNode at, string network, int from, int to, params string[] setToOne)
        {
            // The selection decides the dialog: from a network item (level 2) the network box is
            // read-only, and from the device folder it is editable.
            Tree.SelectedNode = at;
            var steps = new List<Action<Form>>();
            steps.Add(f =>
            {
                // btnProperty opens frmProperty as a nested modal. The second queued step answers
                // it, and only then does the first step go on.
                if (setToOne.Length > 0) Dialogs.Handler(f, "btnProperty_Click");
                var net = App.Field<TextBox>(f, "textBoxNetwork");
                Assert.Equal(at.Level == 2, net.ReadOnly);
                if (network != null) net.Text = network;
                App.Field<TextBox>(f, "textBoxFrom").Text = from.ToString();
                App.Field<TextBox>(f, "textBoxTo").Text = to.ToString();
                Dialogs.Handler(f, "btnOK_Click");
            });
            if (setToOne.Length > 0) steps.Add(f =>
            {
                // The template edits set each given key to 1, so every node added in this range
                // gets those values.
                foreach (string k in setToOne) SetParam(f, k, 1);
                f.DialogResult = DialogResult.OK;
            });
            using (new Dialogs(steps.ToArray())) App.Click("addToolStripMenuItem2_Click");
        }

        /// <summary>Right click on a tree item, as the tree's MouseUp handler takes it.</summary>
        static void RightClick(TreeNode n)
        {
            n.EnsureVisible();
            // Steps down four pixels at a time from the top until GetNodeAt hits n, giving up at
            // 1000, to find a point the MouseUp handler maps to n.
            int x = n.Bounds.X + 2, y = 0;
            while (Tree.GetNodeAt(x, y) != n && y < 1000) y += 4;
            Call(App.Main(), "treeView_Exploer_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
            Assert.Same(n, Tree.SelectedNode);
            // The right click opens the device context menu, which is closed so it does not stay
            // over later steps.
            App.Field<ContextMenuStrip>(App.Main(), "contextMenuStrip_Device").Close();
        }

        /// <summary>Node > Change type on the node's tree item; the confirmation is answered with confirm.</summary>
        static void ChangeType(TreeNode node, clsNodeProperty.axis_type type, DialogResult confirm = DialogResult.OK)
        {
            Tree.SelectedNode = node;
            using (new Dialogs(f =>
            {
                // Apply opens the confirmation, answered with confirm. If the type dialog is still
                // showing afterwards, as after a cancelled confirmation, it is cancelled.
                App.Field<uctrlSelectAxis>(f, "uctrlSelectAxis1").type = type;
                Dialogs.Handler(f, "btnApply_Click");
                if (f.Visible) f.DialogResult = DialogResult.Cancel;
            }, Dialogs.Answer(confirm)))
            {
                App.Click("toolStripMenuItemChangeIB_Click");
            }
        }

        /// <summary>Edits a parameter's value in frmProperty's grid.</summary>
        static void SetParam(Form f, string key, ulong value)
        {
            // Column 0 holds the key and column 3 the value; Single fails unless exactly one row
            // has the key.
            App.Field<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == key).Cells[3].Value = value;
        }

        static string[] Keys(int group, int first, int last)
        {
            // Keys(2, 84, 93) gives "02-84" to "02-93", the group and index each padded to two
            // digits.
            return Enumerable.Range(first, last - first + 1).Select(i => group.ToString("00") + "-" + i.ToString("00")).ToArray();
        }

        /// <summary>Runs a test body on a new project; the main window is left with no project.</summary>
        static void Run(IB_Series series, Action<frmMain> body) => Ui.Run(() =>
        {
            try
            {
                body(NewProject(series));
            }
            finally
            {
                // Clears the tree and shared data so the next NewProject finds no open project and
                // asks no close question.
                Tree.Nodes.Clear();
                App.Main().share = new clsshare();
                frmMain.FilePass = "";
            }
        });

        /// <summary>
        /// Inport_Logic_Binary is private; its bool result reports whether the file was taken.
        /// </summary>
        static bool ImportBin(string path) { return (bool)Call(App.Main(), "Inport_Logic_Binary", path); }

        [Fact]
        public void DeviceAdd_GivesAddressMulticastAndRingNeighboursAtBothEnds() => Run(IB_Series.IB_E, main =>
        {
            // Adds nodes 1 and 2 to a new network with 30-30 and 19-01 set to 1, then nodes 253
            // and 254 with only 19-01 set.
            AddNodes(Device, "10.20.30.xx", 1, 2, "30-30", "19-01");
            TreeNode network = Device.Nodes["10.20.30.xx"];
            AddNodes(network, null, 253, 254, "19-01");
            var net = main.share.network_list["10.20.30.xx"];
            // The group is 225.0.<third octet>.<id> packed into 32 bits. For example, group(254)
            // is (225 << 24) | (30 << 8) | 254, that is 225.0.30.254.
            Func<int, ulong> group = id => (225UL << 24) | (30 << 8) | (ulong)id;
            Assert.Equal(new[] { 1, 2, 253, 254 }, net.Keys);
            Assert.Equal("10.20.30.1", net[1].IP_Address);
            Assert.Equal("10.20.30.254", net[254].IP_Address);
            // Each node's 11-01 and 11-02 hold the previous and next IDs' groups, wrapping at the
            // range ends: node 1's previous is 254 and node 254's next is 1.
            Assert.Equal(group(1), net[1].param["11-08"].value);
            Assert.Equal(group(254), net[1].param["11-01"].value);
            Assert.Equal(group(2), net[1].param["11-02"].value);
            Assert.Equal(group(1), net[2].param["11-01"].value);
            // Node 2's next is group(3) even though node 3 was never added.
            Assert.Equal(group(3), net[2].param["11-02"].value);
            // Node 254, added without 30-30, has 11-08 at 0, while node 1 holds its own group.
            Assert.Equal(0UL, net[254].param["11-08"].value);
            Assert.Equal(group(253), net[254].param["11-01"].value);
            Assert.Equal(group(1), net[254].param["11-02"].value);
            Assert.Equal(new[] { "Node1", "Node2", "Node253", "Node254" }, network.Nodes.Cast<TreeNode>().Select(n => n.Name));
            // The default label has no space before the bracket, unlike the commented label "Node1
            // (Conveyor)".
            Assert.Equal("Node1(Axis2)", network.Nodes[0].Text);
            Assert.Equal(new[] { "Property", "Logic" }, network.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
        });

        [Fact]
        public void DeviceDelete_NodeRangeAndNetwork() => Run(IB_Series.IB_E, main =>
        {
            AddNodes(Device, "10.1.1.xx", 1, 5);
            AddNodes(Device, "10.1.2.xx", 1, 1);
            TreeNode network = Device.Nodes["10.1.1.xx"];
            // Delete on a node's item removes only that node from the data and the tree.
            RightClick(network.Nodes["Node1"]);
            App.Click("delToolStripMenuItem_Click");
            Assert.Equal(new[] { 2, 3, 4, 5 }, main.share.network_list["10.1.1.xx"].Keys);
            Assert.Null(network.Nodes["Node1"]);

            var msgs = new List<string>();
            // From a node item the range dialog's network box is read-only. Range 1 to 4 confirmed
            // Yes deletes 2 to 4; the already missing 1 is passed over.
            RightClick(network.Nodes["Node2"]);
            using (new Dialogs(f =>
            {
                Assert.True(App.Field<TextBox>(f, "textBoxNetwork").ReadOnly);
                App.Field<TextBox>(f, "textBoxFrom").Text = "1";
                App.Field<TextBox>(f, "textBoxTo").Text = "4";
                Dialogs.Handler(f, "btnOK_Click");
            }, Dialogs.Note(msgs, DialogResult.Yes)))
            {
                App.Click("deleteRangeToolStripMenuItem_Click");
            }
            Assert.Equal(new[] { Resources.frmMain_4583 }, msgs);
            Assert.Equal(new[] { 5 }, main.share.network_list["10.1.1.xx"].Keys);
            Assert.Equal(new[] { "Node5" }, network.Nodes.Cast<TreeNode>().Select(n => n.Name));

            // The same range delete answered No keeps node 5.
            RightClick(network.Nodes["Node5"]);
            using (new Dialogs(f =>
            {
                App.Field<TextBox>(f, "textBoxFrom").Text = "5";
                App.Field<TextBox>(f, "textBoxTo").Text = "5";
                Dialogs.Handler(f, "btnOK_Click");
            }, Dialogs.Note(msgs, DialogResult.No)))
            {
                App.Click("deleteRangeToolStripMenuItem_Click");
            }
            Assert.Equal(new[] { 5 }, main.share.network_list["10.1.1.xx"].Keys);

            // Delete on a network item removes the whole network and its tree item.
            RightClick(network);
            App.Click("delToolStripMenuItem_Click");
            Assert.Equal(new[] { "10.1.2.xx" }, main.share.network_list.Keys);
            Assert.Equal(new[] { "10.1.2.xx" }, Device.Nodes.Cast<TreeNode>().Select(n => n.Text));
        });

        [Fact]
        public void NodeComment_AndChangeTypeAddsAndRemovesParameters() => Run(IB_Series.IB_E, main =>
        {
            AddNodes(Device, "10.3.3.xx", 1, 1);
            var node = main.share.network_list["10.3.3.xx"][1];
            Func<TreeNode> item = () => Device.Nodes["10.3.3.xx"].Nodes["Node1"];
            int max = 0;
            Tree.SelectedNode = item();
            using (new Dialogs(f =>
            {
                var box = App.Field<TextBox>(f, "textBox1");
                max = box.MaxLength;
                box.Text = "Conveyor";
                f.DialogResult = DialogResult.OK;
            }))
            {
                App.Click("commentToolStripMenuItem1_Click");
            }
            // The comment box allows at most 50 characters.
            Assert.Equal(50, max);
            Assert.Equal("Conveyor", node.Comment);
            Assert.Equal("Node1 (Conveyor)", item().Text);

            // A new clsNodeProperty's keys are taken as the Axis2 parameter set.
            var axis2 = new clsNodeProperty(0).param.Keys.ToArray();
            // A cancelled confirmation leaves both the type and the keys unchanged.
            ChangeType(item(), clsNodeProperty.axis_type.Axis3, DialogResult.Cancel);
            Assert.Equal(clsNodeProperty.axis_type.Axis2, node.axis);
            Assert.Equal(axis2, node.param.Keys);

            ChangeType(item(), clsNodeProperty.axis_type.Axis3);
            Assert.Equal(clsNodeProperty.axis_type.Axis3, node.axis);
            Assert.Equal("Node1 (Axis3)", item().Text);
            // Axis3 adds these ranges; "02-94" is outside them.
            var mc = Keys(2, 84, 93).Concat(Keys(3, 41, 48)).Concat(Keys(4, 41, 56)).Concat(Keys(9, 41, 44)).Concat(Keys(18, 33, 48)).Concat(Keys(30, 51, 56));
            Assert.Empty(mc.Except(node.param.Keys));
            Assert.DoesNotContain("02-94", node.param.Keys);
            // Marks one key so the next change can show that shared keys keep their values.
            node.param["02-84"].value = 9;

            ChangeType(item(), clsNodeProperty.axis_type.IO);
            Assert.Equal(clsNodeProperty.axis_type.IO, node.axis);
            // IO has 02-84 to 02-99, keeps the value 9 set under Axis3, and otherwise matches the
            // Axis2 set, so the other Axis3-only keys are gone.
            Assert.Empty(Keys(2, 84, 99).Except(node.param.Keys));
            Assert.Equal(9UL, node.param["02-84"].value);
            Assert.Equal(axis2, node.param.Keys.Except(Keys(2, 84, 99)));

            // Back to Axis2, the key set equals the default again.
            ChangeType(item(), clsNodeProperty.axis_type.Axis2);
            Assert.Equal(clsNodeProperty.axis_type.Axis2, node.axis);
            Assert.Equal(axis2, node.param.Keys);
        });

        [Fact]
        public void NodeProperty_EditsParametersOnlyOffline() => Run(IB_Series.IB_E, main =>
        {
            AddNodes(Device, "10.4.4.xx", 1, 1);
            var node = main.share.network_list["10.4.4.xx"][1];
            Func<TreeNode> property = () => Device.Nodes["10.4.4.xx"].Nodes["Node1"].Nodes["Property"];
            Action click = () => Call(main, "treeView_Exploer_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(property(), MouseButtons.Left, 1, 0, 0));
            try
            {
                // While online, clicking Property opens no dialog; the finally block restores
                // offline even if the check fails.
                frmMain.online_flag = true;
                using (var d = new Dialogs()) { click(); Assert.Empty(d.Seen); }
            }
            finally
            {
                frmMain.online_flag = false;
            }

            using (new Dialogs(f =>
            {
                Assert.Equal("10.4.4.1", App.Field<TextBox>(f, "textBoxIP").Text);
                // Inside the property dialog: 30-30 in the grid, and the acceleration choices on
                // graphs A and B, with graph B switched to its second mode.
                SetParam(f, "30-30", 1);
                var a = App.Field<ucSSSDGraph>(f, "ucSSSDGraphA");
                var b = App.Field<ucSSSDGraph>(f, "ucSSSDGraphB");
                App.Field<ComboBox>(a, "cmb_Acc_ma_cw").SelectedIndex = 5;
                App.Field<ComboBox>(b, "cmb_Acc_ma_cw").SelectedIndex = 6;
                App.Field<ComboBox>(b, "cmb_ma_cw_mode").SelectedIndex = 1;
                f.DialogResult = DialogResult.OK;
            }))
            {
                click();
            }
            Assert.Equal(1UL, node.param["30-30"].value);
            // "sec" mode copies step 1's time; "m/s2" scales it by the step speeds (RPM 4967/3311/1656/828)
            Assert.Equal(new ulong[] { 5, 5, 5, 5, 0 }, Keys(4, 1, 5).Select(k => node.param[k].value));
            Assert.Equal(new ulong[] { 6, 4, 2, 1 }, Keys(4, 21, 24).Select(k => node.param[k].value));
            // Choosing the second mode on graph B leaves 30-31 at 0x04.
            Assert.Equal(0x04UL, node.param["30-31"].value);

            // Cancel drops the grid edit, so 30-30 keeps 1.
            using (new Dialogs(f =>
            {
                SetParam(f, "30-30", 0);
                f.DialogResult = DialogResult.Cancel;
            }))
            {
                click();
            }
            Assert.Equal(1UL, node.param["30-30"].value);
        });

        [Fact]
        public void ParameterTable_KeysPerType_DeepClone_SavedInProject() => Run(IB_Series.IB_P, main =>
        {
            AddNodes(Device, "10.5.5.xx", 1, 3);
            TreeNode network = Device.Nodes["10.5.5.xx"];
            // One node becomes Axis3 and one IO, so all three types are checked.
            ChangeType(network.Nodes["Node2"], clsNodeProperty.axis_type.Axis3);
            ChangeType(Device.Nodes["10.5.5.xx"].Nodes["Node3"], clsNodeProperty.axis_type.IO);
            var net = main.share.network_list["10.5.5.xx"];
            // read for every node: tree Add, current monitor, property graphs A and B
            var common = new[] { "30-01", "30-02", "30-21", "30-22", "30-30", "30-31", "11-01", "11-02", "11-08", "19-01" }
                .Concat(Keys(9, 1, 4)).Concat(Keys(9, 21, 24)).Concat(Keys(4, 1, 16)).Concat(Keys(4, 21, 36));
            // These keys exist exactly on the Axis3 node.
            var motorC = new[] { "30-51", "30-52" }.Concat(Keys(9, 41, 44)).Concat(Keys(4, 41, 56));
            foreach (var node in net.Values)
            {
                Assert.Empty(common.Except(node.param.Keys));
                Assert.Equal(node.axis == clsNodeProperty.axis_type.Axis3, !motorC.Except(node.param.Keys).Any());
                foreach (var p in node.param)
                {
                    // Each key is its parameter's OD and Index, each padded to two digits, and
                    // each length is 1, 2 or 4 bytes.
                    Assert.Equal(p.Key, p.Value.OD.ToString("00") + "-" + p.Value.Index.ToString("00"));
                    Assert.Contains(p.Value.Length, new[] { 1, 2, 4 });
                }
            }

            // The clone is deep: a value changed in it leaves the original untouched, and the key
            // sets match.
            var clone = net[2].Clone();
            clone.param["30-01"].value = 77;
            Assert.NotEqual(77UL, net[2].param["30-01"].value);
            Assert.Equal(net[2].param.Keys, clone.param.Keys);

            // Marks a motor parameter on the Axis3 node and an IO parameter on the IO node to
            // survive the save.
            net[2].param["30-51"].value = 1234;
            net[3].param["02-99"].value = 5;
            string path = frmMain.FilePass + "\\" + frmMain.Project_Name;
            App.Click("saveToolStripMenuItem_Click");
            var saved = net;
            // Open first asks about the project already open, answered No, then takes the saved
            // path through the file dialog.
            using (new Dialogs(Dialogs.Answer(DialogResult.No), Dialogs.Pick(path))) App.Click("openProjectToolStripMenuItem_Click");
            var opened = main.share.network_list["10.5.5.xx"];
            // Reopening builds a new dictionary; types and key=value pairs must match in the same
            // order.
            Assert.NotSame(saved, opened);
            Assert.Equal(IB_Series.IB_P, main.share.IB_Type);
            foreach (int id in saved.Keys)
            {
                Assert.Equal(saved[id].axis, opened[id].axis);
                Assert.Equal(saved[id].param.Select(p => p.Key + "=" + p.Value.value), opened[id].param.Select(p => p.Key + "=" + p.Value.value));
            }
            Assert.Equal(3, Device.Nodes["10.5.5.xx"].Nodes.Count);
        });

        [Fact]
        public void LogicImport_Binary_VersionChecksumAndName_ThenLpg2() => Run(IB_Series.IB_E, main =>
        {
            using (var dir = new TempDir())
            {
                var msgs = new List<string>();
                var types = new[] { clsNodeProperty.axis_type.Axis2, clsNodeProperty.axis_type.Axis3, clsNodeProperty.axis_type.IO };
                // Versions 51, 52 and 53 give Axis2, Axis3 and IO, with no dialog, a size of 10 *
                // 6 + 32 = 92 bytes, and a copy of the .bin in the project's Logic folder.
                for (int v = 51; v <= 53; v++)
                {
                    using (var d = new Dialogs()) { Assert.True(ImportBin(LogicBin.Write(dir.Path, "L" + v, v, 10))); Assert.Empty(d.Seen); }
                    var ld = main.share.ld_list["L" + v];
                    Assert.Equal(types[v - 51], ld.comment_type[0]);
                    Assert.Equal(10 * 6 + 32, ld.logic_size);
                    Assert.True(File.Exists(frmMain.FilePass + "\\Logic\\L" + v + ".bin"));
                }
                // The created date is taken when the file is imported, so it is less than two
                // minutes old.
                Assert.True((DateTime.Now - main.share.ld_list["L51"].created_date).TotalMinutes < 2);

                // Version 50 is refused with a message, and the import returns false.
                using (new Dialogs(Dialogs.Note(msgs, DialogResult.OK))) Assert.False(ImportBin(LogicBin.Write(dir.Path, "OLD", 50, 4)));
                // A checksum off by one opens no dialog.
                using (var d = new Dialogs()) { ImportBin(LogicBin.Write(dir.Path, "BADSUM", 51, 4, 1)); Assert.Empty(d.Seen); }
                // A name already in the list, here L51 at version 52, gives a message and keeps
                // the existing entry as Axis2.
                using (new Dialogs(Dialogs.Note(msgs, DialogResult.OK))) ImportBin(LogicBin.Write(dir.Path, "L51", 52, 4));
                // Only the text before the first carriage return is compared.
                Assert.Equal(new[] { Resources.frmMain_4545, Resources.frmMain_4316 }, msgs.Select(m => m.Split('\r')[0]));
                // Neither OLD nor BADSUM was added.
                Assert.Equal(new[] { "L51", "L52", "L53" }, main.share.ld_list.Keys);
                Assert.Equal(clsNodeProperty.axis_type.Axis2, main.share.ld_list["L51"].comment_type[0]);

                // Saving writes L52.lpg2. A fresh project then imports it from the old project's
                // folder.
                App.Click("saveToolStripMenuItem_Click");
                string lpg2 = frmMain.FilePass + "\\Logic\\L52.lpg2";
                NewProject(IB_Series.IB_E);
                using (new Dialogs(Dialogs.Pick(lpg2))) App.Click("inportToolStripMenuItem1_Click");
                // a ladder file holding another program's object is skipped unbuilt
                int built = Foreign.Built;
                using (new Dialogs(Dialogs.Pick(Foreign.Write(Path.Combine(dir.Path, "X.lpg2"))))) App.Click("inportToolStripMenuItem1_Click");
                Assert.Equal(built, Foreign.Built);
                Assert.Equal(new[] { "L52" }, main.share.ld_list.Keys);
                // The Axis3 type from the version 52 .bin survives, and both the .lpg2 and the
                // .bin are copied into the new project.
                Assert.Equal(clsNodeProperty.axis_type.Axis3, main.share.ld_list["L52"].comment_type[0]);
                Assert.True(File.Exists(frmMain.FilePass + "\\Logic\\L52.lpg2"));
                Assert.True(File.Exists(frmMain.FilePass + "\\Logic\\L52.bin"));
                Assert.Equal(new[] { "L52" }, Tree.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        });

        [Fact]
        public void LogicDelete_RefusedWhileANodeRunsIt() => Run(IB_Series.IB_E, main =>
        {
            using (var dir = new TempDir())
            {
                // The import adds LA to the list, and Tree_Reflesh shows it under the Logic
                // folder; saving then writes LA.lpg2.
                ImportBin(LogicBin.Write(dir.Path, "LA", 51, 3));
                main.Tree_Reflesh();
                AddNodes(Device, "10.6.6.xx", 1, 1);
                App.Click("saveToolStripMenuItem_Click");
                var node = main.share.network_list["10.6.6.xx"][1];
                using (new Dialogs(f =>
                {
                    App.Field<ComboBox>(f, "comboBoxLogic").SelectedItem = "LA";
                    f.DialogResult = DialogResult.OK;
                }))
                {
                    // Device.Nodes[0].Nodes[0] is the first network's first node; its property
                    // dialog assigns LA to that node.
                    Call(main, "treeView_Exploer_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Device.Nodes[0].Nodes[0].Nodes["Property"], MouseButtons.Left, 1, 0, 0));
                }
                Assert.Equal("LA", node.LogicName);
                string lpg2 = frmMain.FilePass + "\\Logic\\LA.lpg2";
                Assert.True(File.Exists(lpg2));

                var msgs = new List<string>();
                // Deleting is refused under both series, each with its own message, and LA stays
                // in the list.
                foreach (var series in new[] { IB_Series.IB_E, IB_Series.IB_P })
                {
                    main.share.IB_Type = series;
                    Tree.SelectedNode = Tree.Nodes[0].Nodes[1].Nodes["LA"];
                    using (new Dialogs(Dialogs.Note(msgs, DialogResult.OK))) App.Click("deleteToolStripMenuItem_Click");
                }
                Assert.Equal(new[] { Resources.frmMain_1752, Resources.frmMain_1747 }, msgs);
                Assert.True(main.share.ld_list.ContainsKey("LA"));

                // With no node running LA, delete opens no dialog and removes the entry, its tree
                // item and its .lpg2 file.
                node.LogicName = "";
                Tree.SelectedNode = Tree.Nodes[0].Nodes[1].Nodes["LA"];
                using (var d = new Dialogs()) { App.Click("deleteToolStripMenuItem_Click"); Assert.Empty(d.Seen); }
                Assert.False(main.share.ld_list.ContainsKey("LA"));
                Assert.Null(Tree.Nodes[0].Nodes[1].Nodes["LA"]);
                Assert.False(File.Exists(lpg2));
            }
        });

        [Fact]
        public void LogicExport_WritesCommentFile() => Run(IB_Series.IB_E, main =>
        {
            using (var dir = new TempDir())
            {
                // Version 53 makes LX an IO logic, which the exported file must keep.
                ImportBin(LogicBin.Write(dir.Path, "LX", 53, 2));
                main.Tree_Reflesh();
                main.share.ld_list["LX"].writer_name = "me";
                Tree.SelectedNode = Tree.Nodes[0].Nodes[1].Nodes["LX"];
                string file = Path.Combine(dir.Path, "LX.lcmt");
                // Exports LX to an .lcmt file through the file dialog and reads it back as
                // clsLDData.
                using (new Dialogs(Dialogs.Pick(file))) App.Click("exportToolStripMenuItem_Click");
                clsLDData ld;
                using (var s = File.OpenRead(file)) ld = (clsLDData)new BinaryFormatter().Deserialize(s);
                Assert.Equal("LX", ld.Name);
                Assert.Equal("me", ld.writer_name);
                Assert.Equal(clsNodeProperty.axis_type.IO, ld.comment_type[0]);
                Assert.True(ld.compile_end_flag);
                // The comment file carries an empty compile date and no ladder lines, but keeps
                // the name, writer, type and compile flag.
                Assert.Equal("", ld.compile_date_time);
                Assert.Null(ld.Logic_param);
            }
        });
    }
}
