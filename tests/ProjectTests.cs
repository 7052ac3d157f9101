/*
 * Drives the main window through its event handlers, called by reflection, to test project
 * creation, opening, saving, closing, exit, the language menu, the ping timeout, the PC address
 * toolbar and the manual menu. App.Main creates one frmMain into Program.App, and every test in
 * the App collection shares it; the collection fixture disposes it at the end. Because that window
 * and the frmMain statics carry over between tests, each test or helper calls Reset first. Dialog
 * steps are scripted as actions passed to Dialogs, which set the shown form's fields and call its
 * handlers by name. Snap and Dump flatten the open project to strings, so a save and reopen can be
 * compared with one Assert.Equal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using LDProgrammer.Properties;
using Xunit;
using Axis = LDProgrammer.clsNodeProperty.axis_type;

namespace LDProgrammer.Tests
{
    /// <summary>Every test that uses the main window runs in this collection; the window is disposed at the end.</summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppCollection.Cleanup>
    {
        /// <summary>
        /// xUnit creates this fixture once for the collection and disposes it after the
        /// collection's last test, so the window is torn down once rather than per test.
        /// </summary>
        public class Cleanup : IDisposable
        {
            /// <summary>
            /// The null check covers a run where no test in the collection ever created the window.
            /// </summary>
            public void Dispose() { Ui.Run(() => { if (Program.App != null) Program.App.Dispose(); }); }
        }
    }

    /// <summary>The main window as Program.Main makes it.</summary>
    public static class App
    {
        /// <summary>
        /// The program's Documents folder. Mono reads HOME once at start-up, so a test can't move it:
        /// tests put their projects in a TempDir and restore what they change here.
        /// </summary>
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Lazily creates the window and stores it in Program.App, so the helpers and the fixture
        /// all reach the same instance through this method.
        /// </summary>
        public static frmMain Main()
        {
            if (Program.App == null)
            {
                Program.App = new frmMain();
            }
            return Program.App;
        }

        /// <summary>Runs a private handler of the main window.</summary>
        public static void Click(string handler, EventArgs e = null)
        {
            // Looks up public and non-public instance methods by name; a misspelt handler name
            // yields null, and the Invoke below then throws NullReferenceException.
            var m = typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            // The sender passed is null, and e defaults to EventArgs.Empty; tests that need
            // FormClosingEventArgs or KeyEventArgs pass their own instance and read it back
            // afterwards.
            m.Invoke(Main(), new object[] { null, e ?? EventArgs.Empty });
        }

        public static T Field<T>(object o, string name)
        {
            // Reads a field declared on the object's runtime type, such as a designer control; a
            // wrong T throws InvalidCastException at the cast.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }
    }

    /// <summary>
    /// Joining the App collection makes xUnit run these tests one after another rather than in
    /// parallel, which they need because they share one window and its statics.
    /// </summary>
    [Collection("App")]
    public class ProjectTests
    {
        /// <summary>
        /// The designer field name is used exactly as it stands.
        /// </summary>
        static TreeView Tree => App.Field<TreeView>(App.Main(), "treeView_Exploer");

        /// <summary>No project open, offline, Lite (as the HASP stand-in gives), as after the program starts.</summary>
        static void Reset()
        {
            Program.lisence = LicenceType.Lite;
            frmMain.online_flag = false;
            Tree.Nodes.Clear();
            // A fresh clsshare drops the previous test's networks, nodes and ladders, which Snap
            // and the tests read.
            App.Main().share = new clsshare();
            // The chained assignment empties all three path statics. OpenArg depends on
            // init_file_path staying empty outside its own call.
            frmMain.FilePass = frmMain.Project_Name = Program.init_file_path = "";
        }

        /// <summary>File > New in dir (IB_E); with content, one node through Add Device and ladder L1 through Add Logic.</summary>
        static void NewProject(string dir, string name, bool content)
        {
            // Clearing state first leaves the tree empty, so the new project becomes
            // Tree.Nodes[0].
            Reset();
            using (new Dialogs(f =>
            {
                App.Field<TextBox>(f, "textBox_path").Text = dir;
                App.Field<TextBox>(f, "textBox_name").Text = name;
                // Index 1 is the series that the tests later assert as IB_E.
                App.Field<ComboBox>(f, "comboBox_IBSeries").SelectedIndex = 1;
                Dialogs.Handler(f, "button_OK_Click");
            }))
            {
                // The menu handler runs inside the using, so the project dialog it opens meets the
                // scripted action above.
                App.Click("newProjectToolStripMenuItem_Click");
            }
            if (!content)
            {
                return;
            }
            // The first child of the root is the Device node, as the Dump strings show, and Add
            // Device works on the selected node.
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            using (new Dialogs(f =>
            {
                // With From and To both 1, exactly one node is added; it appears in the tree as
                // Node1.
                App.Field<TextBox>(f, "textBoxFrom").Text = App.Field<TextBox>(f, "textBoxTo").Text = "1";
                Dialogs.Handler(f, "btnOK_Click");
            }))
            {
                App.Click("addToolStripMenuItem2_Click");
            }
            using (new Dialogs(f =>
            {
                App.Field<TextBox>(f, "textBox_Name").Text = "L1";
                App.Field<TextBox>(f, "textBox_Writer").Text = "me";
                Dialogs.Handler(f, "button_OK_Click");
            }))
            {
                // Adds ladder L1 with writer me; other tests read it back as ld_list["L1"].
                App.Click("addToolStripMenuItem3_Click");
            }
        }

        /// <summary>Opens a project given as the first argument.</summary>
        static void OpenArg(string file)
        {
            Reset();
            // The Shown handler reads this path in place of showing the start form; the finally
            // clears it even when opening throws, so later Shown calls show the start form again.
            Program.init_file_path = file;
            try { App.Click("frmMain_Shown"); }
            finally { Program.init_file_path = ""; }
        }

        /// <summary>Runs the exit question; true when the exit was cancelled.</summary>
        static bool Exit()
        {
            // Cancel starts false; the closing handler sets it to true when the save question is
            // cancelled, and the caller reads that back from the same instance.
            var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            App.Click("frmMain_FormClosing", e);
            return e.Cancel;
        }

        /// <summary>
        /// Recursive: each node becomes Text(children), with siblings joined by commas, and an
        /// empty collection gives "". A root with leaf children Device[IB_E] and Logic gives
        /// "Pn.prj2(Device[IB_E](),Logic())".
        /// </summary>
        static string Dump(TreeNodeCollection nodes) => string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + "(" + Dump(n.Nodes) + ")"));

        /// <summary>The open project's nodes, ladders and tree below the project name.</summary>
        static string Snap()
        {
            // The string holds the series; then, per network and node, the IP, axis and parameter
            // values; then, per ladder, the name, writer, creation ticks, comment types, Ltype and
            // each line's mode:source:source2; then the tree below the root. Including ticks means
            // a round trip must keep the exact creation time, and dictionary order matters as
            // well.
            var s = App.Main().share;
            return s.IB_Type + ";" + string.Join(";", s.network_list.SelectMany(n => n.Value.Select(p => n.Key + "/" + p.Key + "/" + p.Value.IP_Address + "/" + p.Value.axis + "/" + string.Join(",", p.Value.param.Values.Select(x => x.value)))))
                + ";" + string.Join(";", s.ld_list.Values.Select(l => l.Name + "/" + l.writer_name + "/" + l.created_date.Ticks + "/" + string.Join(",", l.comment_type) + "/" + l.Ltype + "/"
                    + string.Join(",", l.Logic_param.SelectMany(p => p.lien_parm).Select(b => b.mode + ":" + b.source + ":" + b.source2))))
                + ";" + Dump(Tree.Nodes[0].Nodes);
        }

        [Fact]
        public void Start_ShowsStartForm_SecondStartIsRefused()
        {
            // With no argument path set, Shown opens the start form; cancelling it must leave the
            // tree empty.
            Ui.Run(() =>
            {
                Reset();
                using (var d = new Dialogs(f => Dialogs.Handler(f, "button_newcancel_Click")))
                {
                    App.Click("frmMain_Shown");
                    // Single() also asserts that exactly one dialog appeared.
                    Assert.StartsWith("StartForm:", d.Seen.Single());
                }
                Assert.Empty(Tree.Nodes);
            });
            // Both starts lock LDProgrammer.lock in their own temp folder, apart from other runs.
            using (var t = new TempDir())
            {
                Func<Process> start = () =>
                {
                    // Launches the program's own assembly under mono, with stderr redirected so
                    // its output can be checked.
                    var psi = new ProcessStartInfo("mono", "\"" + new Uri(typeof(Program).Assembly.CodeBase).LocalPath + "\"") { UseShellExecute = false, RedirectStandardError = true };
                    // A private TMPDIR gives both processes the same lock location, apart from
                    // other runs.
                    psi.EnvironmentVariables["TMPDIR"] = t.Path;
                    return Process.Start(psi);
                };
                // The second process starts only if the first is still running after two seconds;
                // otherwise second is null.
                using (var first = start())
                using (var second = first.WaitForExit(2000) ? null : start())
                {
                    try
                    {
                        // A null second means the first process ended early, and its stderr is
                        // shown as the reason.
                        if (second == null) Assert.Fail("the first start ended: " + first.StandardError.ReadToEnd());
                        // The refused second start must exit within ten seconds, print nothing to
                        // stderr and exit with code 0, while the first keeps running.
                        Assert.True(second.WaitForExit(10000), "a second start kept running");
                        Assert.Equal("", second.StandardError.ReadToEnd());
                        Assert.Equal(0, second.ExitCode);
                        Assert.False(first.HasExited);
                    }
                    finally
                    {
                        // Kills whatever is still running, skipping a null second, so no mono
                        // process outlives the test.
                        foreach (var p in new[] { first, second })
                        {
                            if (p != null && !p.HasExited) p.Kill();
                        }
                    }
                }
            }
        }

        [Fact]
        public void NewProjectFromStartForm_ChecksTheNameAndMakesTheFolders() => Ui.Run(() =>
        {
            using (var t = new TempDir())
            {
                string dir = Path.Combine(t.Path, "Pn");
                Directory.CreateDirectory(dir);
                // A file inside an existing Pn folder shows whether the overwrite question's No
                // keeps the folder and its Yes replaces it.
                File.WriteAllText(Path.Combine(dir, "old.txt"), "");
                var log = new List<string>();
                string undone = null, redone = null;
                bool keptOnNo = false;
                // The same OK answer is queued for each of the three refusal messages.
                var ok = Dialogs.Note(log, DialogResult.OK);
                Reset();
                using (new Dialogs(f =>
                {
                    var folder = App.Field<TextBox>(f, "text_newfoldername");
                    var name = App.Field<TextBox>(f, "text_newprojectname");
                    var series = App.Field<ComboBox>(f, "comboBox_IBSeries");
                    folder.Text = t.Path;
                    // Undo restores the default folder under Documents and redo puts back the
                    // typed one; both values are captured for the asserts after the dialog.
                    Dialogs.Handler(f, "button_undo_new_Click");
                    undone = folder.Text;
                    Dialogs.Handler(f, "button_redo_new_Click");
                    redone = folder.Text;
                    // An empty series gives the first refusal (StartForm_266), an empty name the
                    // second (StartForm_273) and a name with a slash the third (StartForm_291).
                    series.SelectedIndex = -1;
                    series.Text = "";
                    Dialogs.Handler(f, "button_newOK_click");
                    series.SelectedIndex = 1;
                    name.Text = "";
                    Dialogs.Handler(f, "button_newOK_click");
                    name.Text = "P/n";
                    Dialogs.Handler(f, "button_newOK_click");
                    // Pn already exists, so this asks the overwrite question (StartForm_315),
                    // which is answered No. The next OK asks it again and gets Yes.
                    name.Text = "Pn";
                    Dialogs.Handler(f, "button_newOK_click");
                    keptOnNo = File.Exists(Path.Combine(dir, "old.txt"));
                    Dialogs.Handler(f, "button_newOK_click");
                }, ok, ok, ok, Dialogs.Note(log, DialogResult.No), Dialogs.Note(log, DialogResult.Yes)))
                {
                    App.Click("frmMain_Shown");
                }
                // The expected path joins with a backslash, matching the text the form puts in the
                // box.
                Assert.Equal(App.Home + "\\iCEP Project", undone);
                Assert.Equal(t.Path, redone);
                Assert.Equal(new[] { Resources.StartForm_266, Resources.StartForm_273, Resources.StartForm_291, Resources.StartForm_315, Resources.StartForm_315 }, log);
                Assert.True(keptOnNo);
                // After Yes, the old content is gone and the Logic subfolder exists.
                Assert.False(File.Exists(Path.Combine(dir, "old.txt")));
                Assert.True(Directory.Exists(Path.Combine(dir, "Logic")));
                Assert.Equal("Pn.prj2", frmMain.Project_Name);
                Assert.Equal(IB_Series.IB_E, App.Main().share.IB_Type);
                Assert.Equal("Pn.prj2(Device[IB_E](),Logic())", Dump(Tree.Nodes));
            }
        });

        [Fact]
        public void StartFormClosedAfterARefusedNameOrFileOpensNothing() => Ui.Run(() =>
        {
            // The same script is run once through the new-project button and once through the open
            // button; each presses one button and then closes the form.
            foreach (string ok in new[] { "button_newOK_click", "button_openOK_Click" })
            {
                Reset();
                using (var d = new Dialogs(f =>
                {
                    // Both name fields are set on every pass, so one script serves either button:
                    // the empty new name is refused, and so is the missing file to open.
                    App.Field<ComboBox>(f, "comboBox_IBSeries").SelectedIndex = 1;
                    App.Field<TextBox>(f, "text_newprojectname").Text = "";
                    App.Field<TextBox>(f, "text_openprojectname").Text = "Missing";
                    Dialogs.Handler(f, ok);
                    f.Close();
                }, Dialogs.Answer(DialogResult.OK)))
                {
                    App.Click("frmMain_Shown");
                    // The two dialogs are the start form and the single refusal message.
                    Assert.Equal(2, d.Seen.Count);
                }
                Assert.Equal(0, Tree.Nodes.Count);
            }
        });

        [Fact]
        public void NewProjectThroughFileNew() => Ui.Run(() =>
        {
            using (var t = new TempDir())
            {
                NewProject(t.Path, "Pf", false);
                Assert.True(Directory.Exists(Path.Combine(t.Path, "Pf", "Logic")));
                Assert.Equal("Pf.prj2", Tree.Nodes[0].Text);
                Assert.Equal(IB_Series.IB_E, App.Main().share.IB_Type);
                // The children are compared by Name, not by Text, which also carries the series.
                Assert.Equal(new[] { "Device", "Logic" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
            }
        });

        [Fact]
        public void OpenThroughFileOpenStartFormAndArgument_LoadsAndMigratesLogic() => Ui.Run(() =>
        {
            using (var t = new TempDir())
            {
                NewProject(t.Path, "Op", true);
                var ld = App.Main().share.ld_list["L1"];
                // Only the first four entries are checked after reopening: Axis2_Ring becomes
                // Axis3, None becomes Axis2, and IO and Axis3 stay as they are.
                ld.comment_type = new[] { Axis.Axis2_Ring, Axis.None, Axis.IO, Axis.Axis3, Axis.Axis2, Axis.Axis2, Axis.Axis2, Axis.Axis2 };
                ld.PG_Comment = null;
                // A null PG_Comment and an Ltype of NA are saved here and must come back as a new
                // comment and Custom.
                ld.Ltype = LicenceType.NA;
                App.Click("saveToolStripMenuItem_Click");
                string file = Path.Combine(t.Path, "Op", "Op.prj2");
                // a ladder file holding another program's object is skipped unbuilt
                int built = Foreign.Built;
                Foreign.Write(Path.Combine(t.Path, "Op", "Logic", "X.lpg2"));

                Reset();
                // Pick answers the file-open dialog with the given path.
                using (new Dialogs(Dialogs.Pick(file)))
                {
                    App.Click("openProjectToolStripMenuItem_Click");
                }
                ld = App.Main().share.ld_list["L1"];
                Assert.Equal(new[] { Axis.Axis3, Axis.Axis2, Axis.IO, Axis.Axis3 }, ld.comment_type.Take(4).ToArray());
                Assert.Equal(LicenceType.Custom, ld.Ltype);
                Assert.NotNull(ld.PG_Comment);
                string tree = Dump(Tree.Nodes);
                // This tree is captured once and then required unchanged from the start form and
                // the argument routes.
                Assert.Equal("Op.prj2(Device[IB_E](192.168.1.xx(Node1 (Axis2)(Property(),Logic()))),Logic(L1(Information())))", tree);

                Reset();
                using (new Dialogs(f =>
                {
                    // The start form takes the folder and the bare project name, without the .prj2
                    // extension.
                    App.Field<TextBox>(f, "text_openfoldername").Text = Path.Combine(t.Path, "Op");
                    App.Field<TextBox>(f, "text_openprojectname").Text = "Op";
                    Dialogs.Handler(f, "button_openOK_Click");
                }))
                {
                    App.Click("frmMain_Shown");
                }
                Assert.Equal(tree, Dump(Tree.Nodes));

                OpenArg(file);
                Assert.Equal(tree, Dump(Tree.Nodes));
                Assert.Equal(built, Foreign.Built);
                ld = App.Main().share.ld_list["L1"];
                Assert.Equal(new[] { Axis.Axis3, Axis.Axis2, Axis.IO, Axis.Axis3 }, ld.comment_type.Take(4).ToArray());
                Assert.Equal(LicenceType.Custom, ld.Ltype);
                Assert.NotNull(ld.PG_Comment);
            }
        });

        [Fact]
        public void OpenOfAFileThatIsNotAProjectShowsItsError() => Ui.Run(() =>
        {
            using (var t = new TempDir())
            {
                string file = Path.Combine(t.Path, "bad.prj2");
                // The Logic folder sits beside the file, so opening fails only on the file's
                // content.
                File.WriteAllText(file, "not a project");
                Directory.CreateDirectory(Path.Combine(t.Path, "Logic"));
                var log = new List<string>();
                Reset();
                using (new Dialogs(Dialogs.Pick(file), Dialogs.Note(log, DialogResult.OK)))
                {
                    App.Click("openProjectToolStripMenuItem_Click");
                }
                using (new Dialogs(Dialogs.Note(log, DialogResult.OK)))
                {
                    OpenArg(file);
                }
                // a project file holding another program's object is refused unbuilt
                int built = Foreign.Built;
                using (new Dialogs(Dialogs.Pick(Foreign.Write(Path.Combine(t.Path, "foreign.prj2"))), Dialogs.Note(log, DialogResult.OK)))
                {
                    App.Click("openProjectToolStripMenuItem_Click");
                }
                Assert.Equal(built, Foreign.Built);
                // The menu open shows frmMain_982, the argument open shows frmMain_4545, and the
                // foreign project file shows frmMain_982 again.
                Assert.Equal(new[] { Resources.frmMain_982, Resources.frmMain_4545, Resources.frmMain_982 }, log);
                Assert.Empty(Tree.Nodes);
            }
        });

        [Fact]
        public void SavedProjectOpensAgainUnchanged_CloseCancelKeepsItOpen() => Ui.Run(() =>
        {
            using (var t = new TempDir())
            {
                NewProject(t.Path, "Sv", true);
                // The tree is refreshed before the first Snap, so its tree part matches the tree
                // that reopening builds.
                App.Main().Tree_Reflesh();
                string before = Snap();
                // The save goes through Ctrl+S on the window's KeyDown handler, not through the
                // menu.
                App.Click("frmMain_KeyDown", new KeyEventArgs(Keys.Control | Keys.S));
                var log = new List<string>();
                using (new Dialogs(Dialogs.Note(log, DialogResult.Cancel)))
                {
                    // Cancel on the save question must keep the project open, with the same path
                    // and an unchanged Snap.
                    App.Click("closeToolStripMenuItem_Click");
                }
                Assert.Equal(t.Path + "\\Sv", frmMain.FilePass);
                Assert.Equal(before, Snap());
                using (new Dialogs(Dialogs.Note(log, DialogResult.No)))
                {
                    // No closes without saving again, which clears the tree, FilePass and the
                    // ladders; the reopen below then checks the earlier Ctrl+S.
                    App.Click("closeToolStripMenuItem_Click");
                }
                Assert.Equal(new[] { Resources.frmMain_1013, Resources.frmMain_1013 }, log);
                Assert.Empty(Tree.Nodes);
                Assert.Equal("", frmMain.FilePass);
                Assert.Empty(App.Main().share.ld_list);

                OpenArg(Path.Combine(t.Path, "Sv", "Sv.prj2"));
                Assert.Equal(before, Snap());
            }
        });

        [Fact]
        public void SaveAsWritesACopyThatOpensAgain() => Ui.Run(() =>
        {
            using (var t = new TempDir())
            {
                // Returns a script for the Save As dialog, saving under the temp folder with the
                // given name.
                Action<Form> saveAs(string name) => f =>
                {
                    App.Field<TextBox>(f, "textBox_path").Text = t.Path;
                    App.Field<TextBox>(f, "textBox_name").Text = name;
                    Dialogs.Handler(f, "button_OK_Click");
                };
                NewProject(t.Path, "Orig", true);
                App.Click("saveToolStripMenuItem_Click");
                App.Main().Tree_Reflesh();
                string before = Snap();
                using (var d = new Dialogs(saveAs("Copy")))
                {
                    App.Click("saveAsdToolStripMenuItem_Click");
                    // The first dialog seen is the project-setting form with the Save As title.
                    Assert.StartsWith("frmProjectSetting:Save As:", d.Seen[0]);
                }
                Assert.Equal("Copy.prj2", Tree.Nodes[0].Text);
                // The copy gets its own Logic folder with L1's file, and the original project file
                // stays.
                Assert.True(File.Exists(Path.Combine(t.Path, "Copy", "Logic", "L1.lpg2")));
                Assert.True(File.Exists(Path.Combine(t.Path, "Orig", "Orig.prj2")));
                OpenArg(Path.Combine(t.Path, "Copy", "Copy.prj2"));
                Assert.Equal(before, Snap());

                // declining to overwrite a folder keeps the project where it was: the next Save As leaves that folder alone
                string mine = Path.Combine(t.Path, "Mine", "mine.txt");
                Directory.CreateDirectory(Path.GetDirectoryName(mine));
                File.WriteAllText(mine, "");
                // The scripts answer in order: Save As to Mine, Cancel on the question about the
                // existing folder, then the second Save As to Next.
                using (new Dialogs(saveAs("Mine"), Dialogs.Answer(DialogResult.Cancel), saveAs("Next")))
                {
                    App.Click("saveAsdToolStripMenuItem_Click");
                    App.Click("saveAsdToolStripMenuItem_Click");
                }
                Assert.True(File.Exists(mine));
                Assert.True(File.Exists(Path.Combine(t.Path, "Next", "Next.prj2")));
            }
        });

        [Fact]
        public void ExitAsksToSave_CancelStays_NoDropsAnUnsavedProject_YesSaves() => Ui.Run(() =>
        {
            using (var t = new TempDir())
            {
                var log = new List<string>();
                string dir = Path.Combine(t.Path, "Ex");
                NewProject(t.Path, "Ex", false);
                using (new Dialogs(Dialogs.Note(log, DialogResult.Cancel)))
                {
                    // Cancel on the save question makes Exit report a cancelled close, and the
                    // project folder stays.
                    Assert.True(Exit());
                }
                Assert.True(Directory.Exists(dir));
                using (new Dialogs(Dialogs.Note(log, DialogResult.No)))
                {
                    // No on a new project that was never saved deletes its folder.
                    Assert.False(Exit());
                }
                Assert.False(Directory.Exists(dir));
                NewProject(t.Path, "Ex", true);
                using (new Dialogs(Dialogs.Note(log, DialogResult.Yes)))
                {
                    // Yes writes both the project file and the ladder file before exit goes ahead.
                    Assert.False(Exit());
                }
                Assert.True(File.Exists(Path.Combine(dir, "Ex.prj2")));
                Assert.True(File.Exists(Path.Combine(dir, "Logic", "L1.lpg2")));
                Assert.Equal(Enumerable.Repeat(Resources.frmMain_1116, 3), log);
                // Clears the Ex project, so later tests don't start with it open.
                Reset();
            }
        });

        [Fact]
        public void LanguageMenuChecksAndExitWritesTheJaMarker() => Ui.Run(() =>
        {
            var main = App.Main();
            var ja = App.Field<ToolStripMenuItem>(main, "japaneseToolStripMenuItem");
            var en = App.Field<ToolStripMenuItem>(main, "englishToolStripMenuItem");
            // The marker sits in the real Documents folder, so the finally block restores it if it
            // was there before.
            string marker = Path.Combine(App.Home, "iCEP Project", "ja");
            bool had = File.Exists(marker);
            var lang = Program.language;
            var log = new List<string>();
            Reset();
            try
            {
                // With English current, checking Japanese must uncheck English and show a message;
                // exit then writes the marker.
                Program.language = LANGUAGE.en;
                using (new Dialogs(Dialogs.Note(log, DialogResult.OK)))
                {
                    ja.Checked = true;
                }
                Assert.False(en.Checked);
                Assert.False(Exit());
                Assert.True(File.Exists(marker));
                // The reverse case: English checked while Japanese is current, and exit removes
                // the marker.
                Program.language = LANGUAGE.ja;
                using (new Dialogs(Dialogs.Note(log, DialogResult.OK)))
                {
                    en.Checked = true;
                }
                Assert.False(ja.Checked);
                Assert.False(Exit());
                Assert.False(File.Exists(marker));
                // Both messages must mention a restart.
                Assert.Equal(2, log.Count(s => s.Contains("restart")));
            }
            finally
            {
                Program.language = lang;
                if (had)
                {
                    // The marker is restored as an empty file; when it was absent at the start,
                    // the last exit has already removed it.
                    File.Create(marker).Dispose();
                }
            }
        });

        [Fact]
        public void PingTimeoutAndPcAddressToolbar() => Ui.Run(() =>
        {
            var main = App.Main();
            int timeout = frmMain.PingTimeout;
            string pc = frmMain.PC_Address_String;
            try
            {
                using (new Dialogs(f =>
                {
                    // OK stores 2500; the second dialog sets 3000 but closes with Cancel, so 2500
                    // must remain.
                    App.Field<NumericUpDown>(f, "numericUpDown_Timeout").Value = 2500;
                    Dialogs.Handler(f, "button_OK_Click");
                }))
                {
                    App.Click("TimeoutToolStripMenuItem_Click_1");
                }
                Assert.Equal(2500, frmMain.PingTimeout);
                using (new Dialogs(f => { App.Field<NumericUpDown>(f, "numericUpDown_Timeout").Value = 3000; f.DialogResult = DialogResult.Cancel; }))
                {
                    App.Click("TimeoutToolStripMenuItem_Click_1");
                }
                Assert.Equal(2500, frmMain.PingTimeout);

                // Update fills the combo with this host's IPv4 addresses in DNS order and makes
                // the first one the PC address.
                App.Click("toolStripButton_Update_Click");
                var cmb = App.Field<ToolStripComboBox>(main, "toolStripcmb_pcip");
                var mine = Dns.GetHostAddresses(Dns.GetHostName()).Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).Select(ip => ip.ToString()).ToList();
                Assert.NotEmpty(mine);
                Assert.Equal(mine, cmb.Items.Cast<string>());
                Assert.Equal(mine[0], main.PC_Address.ToString());
                // Text that is not an address reverts the combo and PC_Address to the first
                // address.
                cmb.Text = "not an address";
                App.Click("toolStripcmb_pcip_SelectedIndexChanged");
                Assert.Equal(mine[0], cmb.Text);
                Assert.Equal(mine[0], main.PC_Address.ToString());
            }
            finally
            {
                frmMain.PingTimeout = timeout;
                // The PC address is restored through Default_PC_Address, from the string captured
                // before the test.
                frmMain.Default_PC_Address = pc;
            }
        });

        [Fact]
        public void ManualMenuOpensThePdfBesideTheExe() => Ui.Run(() =>
        {
            App.Main();
            var lang = Program.language;
            string exe = Path.GetDirectoryName(new Uri(typeof(frmPDF).Assembly.CodeBase).LocalPath);
            // The names must match the handler names exactly as they stand, since each is built
            // into a handler name below.
            string[] items = { "chaper1", "chapter2", "chapter3", "chapter4", "chapter5", "chapter6", "chapter7", "chapter8", "chapter9", "chapter10", "appendix" };
            try
            {
                foreach (var l in new[] { LANGUAGE.en, LANGUAGE.ja })
                {
                    Program.language = l;
                    for (int i = 0; i < items.Length; i++)
                    {
                        App.Click(items[i] + "ToolStripMenuItem_Click");
                        var pdf = Application.OpenForms.OfType<frmPDF>().SingleOrDefault();
                        // Index i below 10 maps to Chapter(i+1).pdf, so i=2 gives Chapter3.pdf,
                        // and index 10 gives Appendix.pdf. The expected path joins StartupPath,
                        // Manual and the language name with backslashes.
                        string name = i < 10 ? "Chapter" + (i + 1) + ".pdf" : "Appendix.pdf", path = Application.StartupPath + "\\Manual\\" + l + "\\" + name;
                        // Checks the manual files next to the program assembly, separately from
                        // the StartupPath the window uses.
                        Assert.True(File.Exists(Path.Combine(exe, "Manual", l.ToString(), name)), name);
                        // Appendix alone opens only a manual that is there (tests run from the test host's folder, not the exe's).
                        if (i == 10 && !File.Exists(path))
                        {
                            Assert.Null(pdf);
                            continue;
                        }
                        // Closing each viewer keeps at most one open, so the next SingleOrDefault
                        // doesn't throw; the Text and label stay readable after Close.
                        pdf.Close();
                        Assert.Equal(name, pdf.Text);
                        Assert.Equal(path, App.Field<Label>(pdf, "label_Path").Text);
                    }
                }
            }
            finally
            {
                // Restores the language that the loop changed, even when an assert fails.
                Program.language = lang;
            }
        });
    }
}
