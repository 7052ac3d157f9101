using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LDProgrammer.Tests
{
    /// <summary>Runs test bodies on one long-lived UI thread, where every form is made and disposed.</summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var t = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI work did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps the UI until cond holds or s seconds pass; tells whether it holds.</summary>
        public static bool Pump(Func<bool> cond, int s)
        {
            DateTime end = DateTime.Now.AddSeconds(s);
            while (!cond() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return cond();
        }
    }

    /// <summary>
    /// Answers the modal dialogs (message boxes included) that a job opens, in order, from a timer
    /// that runs inside the dialog's own message loop.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> known;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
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
                    var step = answers.Count == 0 ? Answer(DialogResult.Cancel) : answers.Dequeue();
                    f.BeginInvoke(step, f);
                }
            };
            timer.Start();
        }

        /// <summary>A step that closes the dialog with the given result.</summary>
        public static Action<Form> Answer(DialogResult r) { return f => f.DialogResult = r; }

        /// <summary>Runs a form's own event handler, as a click on its control would.</summary>
        public static void Handler(Form f, string name)
        {
            f.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Invoke(f, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Text of a message box (Mono's message box keeps it in msgbox_text).</summary>
        public static string MessageText(Form f)
        {
            return (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
        }

        /// <summary>A step that answers a message box with r, noting its text.</summary>
        public static Action<Form> Note(List<string> log, DialogResult r = DialogResult.OK)
        {
            return f => { log.Add(MessageText(f)); f.DialogResult = r; };
        }

        /// <summary>Answers Mono's file dialog form with a path, as typing it and pressing Open/Save does.</summary>
        public static Action<Form> Pick(string path)
        {
            return f =>
            {
                const System.Reflection.BindingFlags any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                System.Reflection.FieldInfo owner = null;
                for (Type t = f.GetType(); owner == null; t = t.BaseType) owner = t.GetField("owner", any);
                var fd = owner.GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(fd)).Text = path.Replace('\\', '/');
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", any).Invoke(fd, new object[] { null, EventArgs.Empty });
            };
        }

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

    /// <summary>A logic .bin as File &gt; Import Logic reads it: a 32-byte header (date, time, version, checksum, record count, name) and 6-byte records.</summary>
    public static class LogicBin
    {
        public static string Write(string dir, string name, int version, int records, int sumError = 0)
        {
            byte[] body = Enumerable.Range(0, records * 6).Select(i => (byte)(i * 7 + 3)).ToArray();
            DateTime t = DateTime.Now;
            int date = ((t.Year - 2000) << 9) | (t.Month << 5) | t.Day, time = (t.Hour << 11) | (t.Minute << 5) | (t.Second / 2);
            byte[] header = new[] { date >> 8, date, time >> 8, time, version, body.Sum(x => x) + sumError, records >> 8, records }.Select(x => (byte)x)
                .Concat(System.Text.Encoding.ASCII.GetBytes(name.PadRight(24))).ToArray();
            string path = System.IO.Path.Combine(dir, name + "_" + version + ".bin");
            File.WriteAllBytes(path, header.Concat(body).ToArray());
            return path;
        }
    }

    /// <summary>An object of a type from outside the program, written as a file; Built counts those that a reader constructed.</summary>
    [Serializable]
    public sealed class Foreign : System.Runtime.Serialization.ISerializable
    {
        public static int Built;
        public Foreign() { }
        Foreign(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { Built++; }
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }

        public static string Write(string path)
        {
            using (FileStream fs = File.Create(path))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, new Foreign());
            }
            return path;
        }
    }

    /// <summary>A fresh temporary folder for one test.</summary>
    public sealed class TempDir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ldp-" + Guid.NewGuid().ToString("N"));
        public TempDir() { Directory.CreateDirectory(Path); }
        public void Dispose() { try { Directory.Delete(Path, true); } catch (IOException) { } }
    }
}
