using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Answers the modal dialogs (message boxes included) that a job opens, in order, from a timer
    /// that runs inside the dialog's own message loop.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> known;
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Seen = new List<string>();

        public Dialogs(params Action<Form>[] steps)
        {
            foreach (var s in steps) answers.Enqueue(s);
            known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (known.Contains(f) || !f.Visible || !f.Modal) continue;
                    known.Add(f);
                    Seen.Add(f.GetType().Name + ":" + f.Text + ":" + string.Join("|", AllControls(f).Select(c => c.Text)));
                    if (answers.Count == 0) { f.DialogResult = DialogResult.Cancel; continue; }
                    answers.Dequeue()(f);
                }
            };
            timer.Start();
        }

        /// <summary>A step that closes the dialog with the given result.</summary>
        public static Action<Form> Answer(DialogResult r) { return f => f.DialogResult = r; }

        public static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (var y in AllControls(x)) yield return y;
            }
        }

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    /// <summary>A fresh temporary folder for one test.</summary>
    public sealed class TempDir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ldp-" + Guid.NewGuid().ToString("N"));
        public TempDir() { Directory.CreateDirectory(Path); }
        public void Dispose() { try { Directory.Delete(Path, true); } catch (IOException) { } }
    }
}
