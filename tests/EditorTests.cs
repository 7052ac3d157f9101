/*
 * Drives the ladder editor end to end by calling frmMain's and frmLD's private handlers through
 * reflection, with every modal dialog answered by a scripted callback handed to Dialogs. Run
 * prepares the shown main window, a Pro licence and an empty project in a temporary folder, and
 * afterwards puts the licence back, closes child and search windows and clears the tree and shared
 * project state. The helpers build on each other: Add answers the information dialog to create a
 * ladder, Open clicks its Program node and pumps messages until the editor is active, and Key,
 * Click and Cmd feed it keys, mouse presses and command entries. Each fact then checks the
 * ladder's cell data, the tree and the undo state. All facts sit in the "App" collection, so xUnit
 * never runs them in parallel over the one main window.
 */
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
    /// <summary>The ladder editor jobs, through frmMain's handlers, frmLD and the dialogs they open.</summary>
    [Collection("App")]
    public class EditorTests
    {
        /// <summary>
        /// Takes in private as well as public instance members, so Call can reach the forms'
        /// private event handlers.
        /// </summary>
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>Runs body on the shown main window with an empty project in a temporary folder and a Pro licence.</summary>
        static void Run(Action<frmMain> body) => Ui.Run(() =>
        {
            var main = App.Main();
            // The window is only shown when it isn't visible yet; later runs reuse it as it
            // stands.
            if (!main.Visible)
            {
                // frmMain_Shown opens StartForm, which Dialogs cancels
                bool shown = false;
                // The flag set by Shown ends the wait below, as does the one-second deadline,
                // whichever comes first.
                main.Shown += (s, e) => shown = true;
                using (new Dialogs())
                {
                    main.Show();
                    DateTime end = DateTime.Now.AddSeconds(1);
                    Pump(() => shown || DateTime.Now > end);
                }
            }
            // The caller's licence is kept so the finally block restores it even when body throws.
            LicenceType old = Program.lisence;
            Program.lisence = LicenceType.Pro;
            using (var dir = new TempDir())
            {
                try
                {
                    // FilePass and Project_Name are static, so every load and save that follows
                    // goes to the temporary folder; ladders are saved under its Logic folder,
                    // where the save test later reads L1.lpg2.
                    frmMain.FilePass = dir.Path;
                    frmMain.Project_Name = "t.prj2";
                    Directory.CreateDirectory(Path.Combine(dir.Path, "Logic"));
                    main.share = new clsshare();
                    // Rebuilds the tree from the fresh, empty share; Node and the facts reach the
                    // Logic branch as Nodes[0].Nodes[1].
                    main.Tree_Reflesh();
                    body(main);
                }
                finally
                {
                    Program.lisence = old;
                    // ToList takes a snapshot first, because closing a form changes the very
                    // collections being walked.
                    foreach (Form f in main.MdiChildren.Concat(Application.OpenForms.OfType<frmsearch>()).ToList()) f.Close();
                    Tree(main).Nodes.Clear();
                    main.share = new clsshare();
                    frmMain.FilePass = "";
                }
            }
        });

        static void Pump(Func<bool> done)
        {
            // A false answer from Ui.Pump fails the test with a TimeoutException instead of
            // letting it go on.
            if (!Ui.Pump(done, 10)) throw new TimeoutException();
        }

        /// <summary>
        /// Finds the method by name and invokes it; an exception thrown inside the handler comes
        /// back wrapped in a TargetInvocationException.
        /// </summary>
        static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Flags).Invoke(o, args);
        static TreeView Tree(frmMain main) => App.Field<TreeView>(main, "treeView_Exploer");

        /// <summary>A click on the tree item Logic &gt; ladder &gt; item.</summary>
        static void Node(frmMain main, string ladder, string item) =>
            Call(main, "treeView_Exploer_NodeMouseClick", Tree(main), new TreeNodeMouseClickEventArgs(Tree(main).Nodes[0].Nodes[1].Nodes[ladder].Nodes[item], MouseButtons.Left, 1, 0, 0));

        /// <summary>Logic &gt; Add, answering frmInformation.</summary>
        static Action<Form> Info(string name, string writer = "w") => f =>
        {
            // Fills the name and writer boxes, then switches the second axis selector to Axis3,
            // which AddLogicFromLogicMenu finds again in comment_type[1].
            App.Field<TextBox>(f, "textBox_Name").Text = name;
            App.Field<TextBox>(f, "textBox_Writer").Text = writer;
            App.Field<uctrlSelectAxis[]>(f, "axis")[1].type = clsNodeProperty.axis_type.Axis3;
            Dialogs.Handler(f, "button_OK_Click");
            // When the OK handler refuses the entry and leaves DialogResult unset, Cancel is set
            // so the modal call returns.
            if (f.DialogResult != DialogResult.OK) f.DialogResult = DialogResult.Cancel;
        };

        static clsLDData Add(frmMain main, string name)
        {
            using (new Dialogs(Info(name)))
            {
                // Add then looks the ladder up by name, so a refused name ends in a
                // KeyNotFoundException.
                App.Click("addToolStripMenuItem3_Click");
            }
            return main.share.ld_list[name];
        }

        /// <summary>Logic &gt; ladder &gt; Program, waiting for the background load.</summary>
        static frmLD Open(frmMain main, string name)
        {
            Node(main, name, "Program");
            clsLDData ld = main.share.ld_list[name];
            // The editor exists only after the background load, so the wait needs it created,
            // visible and the active MDI child.
            Pump(() => ld.frmld != null && ld.frmld.Visible && main.ActiveMdiChild == ld.frmld);
            return ld.frmld;
        }

        /// <summary>
        /// Answers frmCommandInput through its OK handler once its Application.Idle prefill has run (at most 300 ms);
        /// a refused entry is cancelled. With no func the prefilled entry is taken as it is.
        /// </summary>
        static Action<Form> Cmd(string func, params string[] args) => f => Later(f, DateTime.Now.AddMilliseconds(300), () =>
        {
            // Without func the boxes keep whatever the dialog prefilled; with it, each arg goes to
            // textBox_Arg1, textBox_Arg2 and so on, in order.
            if (func != null)
            {
                App.Field<ComboBox>(f, "comboBox_Func").Text = func;
                for (int i = 0; i < args.Length; i++) App.Field<TextBox>(f, "textBox_Arg" + (i + 1)).Text = args[i];
            }
            // Records function and first argument as the dialog holds them just before OK, for
            // example "LD D10.3".
            prefill = App.Field<ComboBox>(f, "comboBox_Func").Text + " " + App.Field<TextBox>(f, "textBox_Arg1").Text;
            Dialogs.Handler(f, "button1_Click");
            // button1 is the OK handler; when it doesn't accept the entry, button2 closes the
            // dialog.
            if (f.DialogResult != DialogResult.OK) Dialogs.Handler(f, "button2_Click");
        });
        /// <summary>
        /// Shared by all Cmd answers, so after several dialogs it holds the last one's entry.
        /// </summary>
        static string prefill;

        static void Later(Form f, DateTime end, Action a)
        {
            // && binds tighter than ||, so the action runs once both the function and first
            // argument are filled, or once the deadline has passed, whichever comes first.
            if (App.Field<ComboBox>(f, "comboBox_Func").Text != "" && App.Field<TextBox>(f, "textBox_Arg1").Text != "" || DateTime.Now > end)
            {
                a();
                return;
            }
            // Otherwise a 20 ms timer checks again; each timer disposes itself on its first tick,
            // so every check runs once. An entry that stays empty is answered after about fifteen
            // ticks, at the 300 ms deadline.
            var t = new System.Windows.Forms.Timer { Interval = 20 };
            t.Tick += (s, e) => { t.Dispose(); Later(f, end, a); };
            t.Start();
        }

        /// <summary>
        /// The handler is called directly with a null sender, so no keyboard focus is needed.
        /// </summary>
        static void Key(frmLD f, Keys k) => f.frmLD_KeyDown(null, new KeyEventArgs(k));

        static void Click(frmLD f, int row, int col)
        {
            CBlock b = f.project[row].block_list[col];
            var h = App.Field<ScrollBar>(f, "hScrollBar1").Value;
            var v = App.Field<ScrollBar>(f, "vScrollBar1").Value;
            // Aims 5 px inside the block's left edge and symbol top, less the scroll positions;
            // with Left 100 and the horizontal bar at 40, the press lands at x 65.
            Call(f, "pictureBox_LD_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, b.Left + 5 - h, b.Symbol_Top + 5 - v, 0));
        }

        static block_parm Cell(clsLDData ld, int row, int col) => ld.Logic_param[row].lien_parm[col];

        static void Set(clsLDData ld, int row, int col, string func, string label)
        {
            // func must be a name of clsItemList.Func, or Enum.Parse throws an ArgumentException.
            Cell(ld, row, col).mode = (clsItemList.Func)Enum.Parse(typeof(clsItemList.Func), func);
            Cell(ld, row, col).label = label;
            Cell(ld, row, col).command_No = func;
        }

        /// <summary>
        /// Flattens the ladder to text, one line per row: its comment, a colon, then cells split by
        /// "|" with each cell's fields joined by commas. The facts compare these snapshots across
        /// undo and across save and reload.
        /// </summary>
        static string Text(clsLDData ld) => string.Join("\n", ld.Logic_param.Select(l => l.comment + ":" + string.Join("|", l.lien_parm.Select(p =>
            string.Join(",", p.mode, p.label, p.label2, p.label3, p.source, p.source2, p.length, p.sub_cmd, p.Up_flag, p.Down_flag, p.command_No)))));

        [Fact]
        public void AddLogicFromLogicMenu() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            Assert.Equal("w", ld.writer_name);
            Assert.Equal(clsNodeProperty.axis_type.Axis3, ld.comment_type[1]);
            // A new ladder has two rows: the first empty and the second ending in END at column 9.
            Assert.Equal(2, ld.Logic_param.Count);
            Assert.All(ld.Logic_param[0].lien_parm, p => Assert.Equal(clsItemList.Func.Non, p.mode));
            Assert.Equal(clsItemList.Func.END, Cell(ld, 1, 9).mode);
            Assert.Equal(LicenceType.Pro, ld.Ltype);
            Assert.Null(ld.frmld);
            TreeNode n = Tree(main).Nodes[0].Nodes[1].Nodes["L1"];
            Assert.Equal(new[] { "Program", "Device List", "Information" }, n.Nodes.Cast<TreeNode>().Select(x => x.Name));
            Assert.Equal(R.maintree_Program + "(Axis2)", n.Nodes[0].Text);

            // an empty name is refused by the dialog, an existing one by Add_Logic
            var msgs = new List<string>();
            // Dialogs answers windows in the order they open: the empty-name dialog, the message
            // it raises, then the second Add's dialog with the existing name.
            using (new Dialogs(Info(""), Dialogs.Note(msgs), Info("L1", "other")))
            {
                App.Click("addToolStripMenuItem3_Click");
                App.Click("addToolStripMenuItem3_Click");
            }
            Assert.Equal(new[] { R.frmInformation_72 }, msgs);
            Assert.Single(main.share.ld_list);
            Assert.Single(Tree(main).Nodes[0].Nodes[1].Nodes);
            // The writer is still "w", so the refused duplicate didn't overwrite the first ladder.
            Assert.Equal("w", main.share.ld_list["L1"].writer_name);
        });

        [Fact]
        public void InformationShowsAndKeepsChanges() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            // The size label shows this number followed by the unit resource, as the later check
            // expects.
            ld.logic_size = 1234;
            string seen = null;
            using (new Dialogs(f =>
            {
                TextBox name = App.Field<TextBox>(f, "textBox_Name");
                // Captured inside the dialog, before the writer is changed and OK is pressed.
                seen = name.Text + "," + name.ReadOnly + "," + App.Field<Label>(f, "label_Created").Text + "," + App.Field<Label>(f, "label_Size").Text;
                App.Field<TextBox>(f, "textBox_Writer").Text = "new writer";
                Dialogs.Handler(f, "button_OK_Click");
            }))
            {
                Node(main, "L1", "Information");
            }
            Assert.Equal("L1,True," + ld.created_date + ",1234 " + R.frmInformation_197, seen);
            Assert.Equal("new writer", ld.writer_name);
            Assert.Equal("L1", ld.Name);
        });

        [Fact]
        public void ProgramOpensEditorOnceUnderEditLicence() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            frmLD f = Open(main, "L1");
            Assert.Equal(ld.Logic_param.Count, f.project.Count);
            // Editor blocks hold the ladder's own cell objects, so edits in the editor change ld
            // directly; later facts read Cell(ld, ...) for that reason.
            Assert.Same(ld.Logic_param[0].lien_parm[3], f.project[0].block_list[3].parm);
            // A second click on Program only activates the open editor.
            Node(main, "L1", "Program");
            Assert.Single(main.MdiChildren.OfType<frmLD>());
            Assert.Same(f, main.ActiveMdiChild);

            // Node > Logic opens the node's ladder with the node as Call_Node
            f.Close();
            Assert.Null(ld.frmld);
            // Registers node 5 bound to ladder L1, so the rebuilt tree shows a Logic item under
            // Node5.
            main.share.network_list.Add("127.0.0.xx", new SortedDictionary<int, clsNodeProperty> { { 5, new clsNodeProperty(5) { LogicName = "L1" } } });
            main.Tree_Reflesh();
            TreeNode logic = Tree(main).Nodes[0].Nodes[0].Nodes[0].Nodes["Node5"].Nodes["Logic"];
            Call(main, "treeView_Exploer_NodeMouseClick", Tree(main), new TreeNodeMouseClickEventArgs(logic, MouseButtons.Left, 1, 0, 0));
            Pump(() => ld.frmld != null && ld.frmld.Visible);
            Assert.Equal("127.0.0.5", ld.frmld.Call_Node);

            // Lite: no Program item, and the open editor takes no edits
            Program.lisence = LicenceType.Lite;
            main.Tree_Reflesh();
            Assert.Equal(new[] { "Information" }, Tree(main).Nodes[0].Nodes[1].Nodes["L1"].Nodes.Cast<TreeNode>().Select(x => x.Name));
            Key(ld.frmld, Keys.Shift | Keys.Insert);
            // Shift+Insert would add a row under Pro; the count stays at two.
            Assert.Equal(2, ld.Logic_param.Count);
        });

        [Fact]
        public void EditCellsWithKeysMouseAndCommandInput() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            frmLD f = Open(main, "L1");
            Assert.False(main.UndotoolStripButton.Enabled);
            Key(f, Keys.Down);
            Key(f, Keys.Right);
            Key(f, Keys.Left);
            // After the three arrow keys, cell (0,0) is the only selection.
            Assert.Equal(new[] { f.project[0].block_list[0] }, f.Get_click_list());
            var msgs = new List<string>();
            // Answers five dialogs in order: the refused "LD X900", the message it raises, "LD
            // D10.3" for (0,0), "TON T0 K10" for (0,9), and an unchanged confirm of the prefilled
            // entry for (0,0).
            using (var d = new Dialogs(Cmd("LD", "X900"), Dialogs.Note(msgs), Cmd("LD", "D10.3"), Cmd("TON", "T0", "K10"), Cmd(null)))
            {
                Key(f, Keys.L);
                // The refused entry left the cell empty.
                Assert.Equal(clsItemList.Func.Non, Cell(ld, 0, 0).mode);
                Key(f, Keys.L);
                Click(f, 0, 9);
                Key(f, Keys.Enter);
                Click(f, 0, 0);
                Key(f, Keys.Enter);
                // Enter on a filled cell prefills the dialog with that cell's command.
                Assert.Equal("LD D10.3", prefill);
                Click(f, 1, 0);
                Key(f, Keys.L);
                Assert.Equal(5, d.Seen.Count);
            }
            Assert.Equal(new[] { R.frmCommandInput_496 }, msgs);
            // "D10.3" is kept as label D10 and source 3.
            Assert.Equal((clsItemList.Func.LD, "D10", 3), (Cell(ld, 0, 0).mode, Cell(ld, 0, 0).label, Cell(ld, 0, 0).source));
            // TON becomes a function block: mode FB, its name in command_No, its arguments in
            // label and label2.
            Assert.Equal((clsItemList.Func.FB, "TON", "T0", "K10"), (Cell(ld, 0, 9).mode, Cell(ld, 0, 9).command_No, Cell(ld, 0, 9).label, Cell(ld, 0, 9).label2));
            Assert.True(main.UndotoolStripButton.Enabled && main.undoToolStripMenuItem.Enabled);
            // This snapshot is where the later undo run is expected to stop first.
            string entered = Text(ld);

            // Shift+Insert before END, copy (0,0) down, cut it and paste one to the right, Shift+arrow range, Delete
            f.Select_Line = 1;
            Key(f, Keys.Shift | Keys.Insert);
            Assert.Equal(3, ld.Logic_param.Count);
            Click(f, 0, 0);
            Key(f, Keys.Control | Keys.C);
            Key(f, Keys.Down);
            Key(f, Keys.Control | Keys.V);
            Assert.Equal("D10", Cell(ld, 1, 0).label);
            // Cut clears (1,0); Right then moves to (1,1), where the paste lands.
            Key(f, Keys.Control | Keys.X);
            Key(f, Keys.Right);
            Key(f, Keys.Control | Keys.V);
            Assert.Equal(clsItemList.Func.Non, Cell(ld, 1, 0).mode);
            Assert.Equal(clsItemList.Func.LD, Cell(ld, 1, 1).mode);
            Key(f, Keys.Shift | Keys.Right);
            Assert.Equal(2, f.Get_click_list().Count);
            Key(f, Keys.Delete);
            Assert.Equal(clsItemList.Func.Non, Cell(ld, 1, 1).mode);
            // Snapshot taken before the two row deletions that the first undo must reverse.
            string before = Text(ld);
            f.Select_Line = 0;
            Key(f, Keys.Shift | Keys.Delete);
            Assert.Equal(2, f.project.Count);
            f.Select_Line = 1;
            Key(f, Keys.Shift | Keys.Delete);
            Assert.Equal(2, ld.Logic_param.Count);

            // Undo through the menu handler, step by step back to the entered cells, then disabled
            App.Click("undoToolStripMenuItem_Click");
            // One undo restores the state before the first row deletion, so the second
            // Shift+Delete left no undo step of its own.
            Assert.Equal(before, Text(ld));
            Assert.Equal(3, f.project.Count);
            // Five more steps undo Delete, paste, cut, paste and the row insertion; copying adds
            // no step.
            for (int i = 0; i < 5; i++)
            {
                App.Click("undoToolStripMenuItem_Click");
            }
            Assert.Equal(entered, Text(ld));
            Assert.True(main.UndotoolStripButton.Enabled);
            // The last three steps undo the three accepted entries: the prefilled confirm, TON and
            // LD D10.3.
            for (int i = 0; i < 3; i++)
            {
                App.Click("undoToolStripMenuItem_Click");
            }
            Assert.False(main.UndotoolStripButton.Enabled || main.undoToolStripMenuItem.Enabled);
            Assert.All(ld.Logic_param[0].lien_parm, p => Assert.Equal(clsItemList.Func.Non, p.mode));
        });

        [Fact]
        public void LineAndDeviceCommentsAndWheelScroll() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            Set(ld, 0, 0, "LD", "X5");
            // Device comment for X5, which b.Get_Comment returns once device comments are shown.
            ld.Comment_X[5] = "start";
            frmLD f = Open(main, "L1");
            CBlock b = f.project[0].block_list[0];
            using (new Dialogs(x =>
            {
                App.Field<TextBox>(x, "textBox1").Text = "first rung";
                x.DialogResult = DialogResult.OK;
            }))
            {
                // A double click at x 5 on the rung's symbol row opens the line-comment dialog,
                // answered with OK above.
                Call(f, "pictureBox_LD_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 5, b.Symbol_Top + 5, 0));
            }
            Assert.Equal("first rung", ld.Logic_param[0].comment);
            Assert.True(f.project[0].Line_Comment_Flag);
            // The line comment pushes the symbols down by LINE_COMMENT_HEIGHT.
            Assert.Equal(clsLine.LINE_COMMENT_HEIGHT, b.Symbol_Top - b.Top);

            var menu = App.Field<ToolStripMenuItem>(main, "commentToolStripMenuItem");
            var vs = App.Field<VScrollBar>(f, "vScrollBar1");
            int max = vs.Maximum;
            try
            {
                // Checking the menu and running its handler adds 30 px per row for device
                // comments, so the scroll range grows by 30 times the row count.
                menu.Checked = true;
                App.Click("commentToolStripMenuItem_Click");
                Assert.Equal(clsLine.LINE_COMMENT_HEIGHT + 30, b.Symbol_Top - b.Top);
                Assert.Equal(max + 30 * f.project.Count, vs.Maximum);
                Assert.Equal("start", b.Get_Comment(b.label));
            }
            finally
            {
                // Unchecking in finally puts the layout back for the following facts, even when an
                // assertion fails.
                menu.Checked = false;
                App.Click("commentToolStripMenuItem_Click");
            }
            Assert.Equal(max, vs.Maximum);

            f.Select_Line = 0;
            // Thirty extra rows give the ladder room to scroll.
            for (int i = 0; i < 30; i++)
            {
                Key(f, Keys.Shift | Keys.Insert);
            }
            Assert.Equal(0, vs.Value);
            // Each 120 of wheel delta moves one HEIGHT_DEFAULT row, and a negative delta scrolls
            // down: -240 gives 2 rows, +120 brings it back to 1, and +1200 stops at 0 instead of
            // -9 rows.
            f.FormScroll(-240);
            Assert.Equal(2 * CBlock.HEIGHT_DEFAULT, vs.Value);
            f.FormScroll(120);
            Assert.Equal(CBlock.HEIGHT_DEFAULT, vs.Value);
            f.FormScroll(1200);
            Assert.Equal(0, vs.Value);
        });

        [Fact]
        public void FindAndReplaceFromCtrlF() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            Set(ld, 0, 0, "LD", "X1");
            Set(ld, 0, 1, "LDI", "X2");
            Set(ld, 0, 9, "OUT", "Y1");
            ld.Logic_param.Insert(1, new lien_parmeter());
            Set(ld, 1, 3, "LD", "X1");
            Set(ld, 1, 9, "OUT", "Y1");
            frmLD f = Open(main, "L1");
            // Ctrl+F through the main window opens a modeless search window, tracked by the static
            // show_flag.
            Call(main, "frmMain_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.F));
            frmsearch s = Application.OpenForms.OfType<frmsearch>().Single();
            Assert.True(frmsearch.show_flag);
            App.Field<TextBox>(s, "search_word").Text = "X1";
            Dialogs.Handler(s, "button_serch_Click");
            Assert.Equal(new[] { f.project[0].block_list[0] }, f.Get_click_list());
            // A repeated search moves on from the selected match to the next one, (1,3).
            Dialogs.Handler(s, "button_serch_Click");
            Assert.Equal(new[] { f.project[1].block_list[3] }, f.Get_click_list());
            // an OUT search goes on from the selected cell, down and up
            App.Field<TextBox>(s, "search_word").Text = "OUT Y1";
            Dialogs.Handler(s, "button_serch_Click");
            Assert.Equal(new[] { f.project[1].block_list[9] }, f.Get_click_list());
            App.Field<RadioButton>(s, "radioButton_up").Checked = true;
            Dialogs.Handler(s, "button_serch_Click");
            Assert.Equal(new[] { f.project[0].block_list[9] }, f.Get_click_list());
            App.Field<RadioButton>(s, "radioButton_down").Checked = true;

            // The second tab holds replace; the word searched for there is X1.
            App.Field<TabControl>(s, "tabControl1").SelectedIndex = 1;
            App.Field<TextBox>(s, "textBox_serchword1").Text = "X1";
            var msgs = new List<string>();
            using (new Dialogs(Dialogs.Note(msgs), Dialogs.Note(msgs)))
            {
                App.Field<TextBox>(s, "textBox_replace_word").Text = "Z5";
                Dialogs.Handler(s, "button_replaceAll_Click");
                App.Field<TextBox>(s, "textBox_replace_word").Text = "M7";
                Dialogs.Handler(s, "button_replaceAll_Click");
            }
            // The first replace-all answered with a different message and left the cells as they
            // were; the second reports two replacements, both X1 cells becoming M7.
            Assert.Equal(new[] { R.frmsearch_371, R.frmserch_3671 + "2" + R.frmserch_3672 }, msgs);
            Assert.Equal("M7 X2 M7", string.Join(" ", Cell(ld, 0, 0).label, Cell(ld, 0, 1).label, Cell(ld, 1, 3).label));
            // One undo puts back both replaced labels.
            App.Click("undoToolStripMenuItem_Click");
            Assert.Equal("X1 X1", Cell(ld, 0, 0).label + " " + Cell(ld, 1, 3).label);
            Dialogs.Handler(s, "button_close_Click");
            Assert.False(frmsearch.show_flag);
        });

        [Fact]
        public void DeviceListShowsAndKeepsComments() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            Set(ld, 0, 0, "LD", "X5");
            Set(ld, 0, 9, "OUT", "Y3");
            ld.Comment_X[5] = "start";
            Node(main, "L1", "Device List");
            frmIOMonitor m = main.MdiChildren.OfType<frmIOMonitor>().Single();
            Assert.Equal("L1" + R.DeviceList, m.Text);
            var combo = App.Field<ToolStripComboBox>(m, "toolStripComboBox1");
            var grid = App.Field<DataGridView>(m, "dataGridView1");
            combo.SelectedIndex = 0;
            Call(m, "toolStripComboBox1_TextChanged", null, EventArgs.Empty);
            // The X list has 800 rows; row 5 carries the comment "start" and the "*" in column 3,
            // which the unused X4 row leaves empty.
            Assert.Equal(800, grid.Rows.Count);
            Assert.Equal("5,start,-,*,", string.Join(",", grid.Rows[5].Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
            Assert.Equal("", grid.Rows[4].Cells[3].Value);
            grid[1, 6].Value = "lamp";
            // Ending the edit stores the new comment in the ladder's Comment_X.
            Call(m, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 6));
            Assert.Equal("lamp", ld.Comment_X[6]);
            combo.SelectedIndex = 1;
            Call(m, "toolStripComboBox1_TextChanged", null, EventArgs.Empty);
            // In the Y list, the "*" appears in column 4 on row 3, for Y3 used by the OUT at
            // (0,9).
            Assert.Equal("*", grid.Rows[3].Cells[4].Value);

            main.TreeViewClick("L1");
            // With a monitor open, the click opens no second one.
            Assert.Single(main.MdiChildren.OfType<frmIOMonitor>());
            m.Close();
            main.TreeViewClick("L1");
            m = main.MdiChildren.OfType<frmIOMonitor>().Single();
            App.Field<ToolStripComboBox>(m, "toolStripComboBox1").SelectedIndex = 0;
            Call(m, "toolStripComboBox1_TextChanged", null, EventArgs.Empty);
            // The reopened monitor shows "lamp", read back from the ladder.
            Assert.Equal("lamp", App.Field<DataGridView>(m, "dataGridView1").Rows[6].Cells[1].Value);
        });

        [Fact]
        public void SaveAndReopenKeepsLadder() => Run(main =>
        {
            clsLDData ld = Add(main, "L1");
            frmLD f = Open(main, "L1");
            Key(f, Keys.Shift | Keys.Insert);
            Set(ld, 0, 0, "LD", "D10");
            Cell(ld, 0, 0).source = 3;
            Cell(ld, 0, 1).Down_flag = true;
            Set(ld, 1, 9, "FB", "D0");
            Cell(ld, 1, 9).command_No = "FMOV";
            Cell(ld, 1, 9).label2 = "D1";
            Cell(ld, 1, 9).label3 = "K4";
            ld.Logic_param[1].comment = "second";
            ld.Comment_D[10] = "speed";
            string text = Text(ld);
            // Saves the project, then the editor is closed and the share replaced, so the reload
            // below must read the files.
            App.Click("saveToolStripMenuItem_Click");
            f.Close();
            main.share = new clsshare();
            string old = Program.init_file_path;
            try
            {
                // Pointing init_file_path at the saved project makes frmMain_Shown load it; the
                // old value is restored in finally.
                Program.init_file_path = Path.Combine(frmMain.FilePass, frmMain.Project_Name);
                Call(main, "frmMain_Shown", null, EventArgs.Empty);
            }
            finally
            {
                Program.init_file_path = old;
            }
            clsLDData back = main.share.ld_list["L1"];
            Assert.NotSame(ld, back);
            // The reloaded ladder is a new object whose snapshot matches the saved one cell by
            // cell.
            Assert.Equal(text, Text(back));
            Assert.Equal("speed", back.Comment_D[10]);
            Assert.Equal(LicenceType.Pro, back.Ltype);
            Assert.Equal(clsNodeProperty.axis_type.Axis3, back.comment_type[1]);
            Assert.Equal("Program", Tree(main).Nodes[0].Nodes[1].Nodes["L1"].Nodes[0].Name);

            // a Custom licence saves every ladder as Custom once the user agrees; a built ladder's backup follows
            var msgs = new List<string>();
            Program.lisence = LicenceType.Custom;
            // compile_end_flag marks the ladder as built, which makes the save write its backup as
            // well.
            back.compile_end_flag = true;
            // The one question raised by the save is recorded and answered Yes.
            using (new Dialogs(Dialogs.Note(msgs, DialogResult.Yes)))
            {
                App.Click("saveToolStripMenuItem_Click");
            }
            Assert.Equal(new[] { R.frmMain_1724 }, msgs);
            using (var fs = File.OpenRead(Path.Combine(frmMain.FilePass, "Logic", "L1.lpg2")))
            {
                // The .lpg2 file is a plain BinaryFormatter stream of clsLDData, now marked
                // Custom.
                Assert.Equal(LicenceType.Custom, ((clsLDData)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(fs)).Ltype);
            }
            // The backup under Logic/backup is the same object, GZip-compressed.
            using (var gz = new System.IO.Compression.GZipStream(File.OpenRead(Path.Combine(frmMain.FilePass, "Logic", "backup", "L1")), System.IO.Compression.CompressionMode.Decompress))
            {
                Assert.Equal(LicenceType.Custom, ((clsLDData)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(gz)).Ltype);
            }
        });
    }
}
