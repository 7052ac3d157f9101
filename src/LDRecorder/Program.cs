using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// The LD Recorder, started by Online > LD Recorder (frmMain.Events.cs) as
    /// "&lt;ladder .lpg2&gt; &lt;unit address&gt; &lt;PC address&gt;"; the path is not quoted and may hold spaces.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Mono takes the folder of "<program>\LD Recorder\<this>.exe", frmMain's path, up to its last '/':
            // the program's assemblies are found beside this exe
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                AssemblyName name = new AssemblyName(e.Name);
                string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.Replace('\\', '/'));
                if (!string.IsNullOrEmpty(name.CultureName))
                {
                    dir = Path.Combine(dir, name.CultureName);
                }
                string file = new[] { ".exe", ".dll" }.Select(ext => Path.Combine(dir, name.Name + ext)).FirstOrDefault(File.Exists);
                return file == null ? null : Assembly.LoadFrom(file);
            };
            Start(args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Start(string[] args)
        {
            if (args.Length < 3)
            {
                return;
            }
            // the program's language marker, as LDProgrammer reads it
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "iCEP Project", "ja")))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja", false);
            }
            string logic_file = string.Join(" ", args.Take(args.Length - 2));
            // Mono reads the command line as a shell does and drops the backslashes of
            // <project>\Logic\<name>.lpg2: put them back where that names a file
            for (int i = logic_file.LastIndexOf("Logic"); i > 0 && !File.Exists(logic_file); i = logic_file.LastIndexOf("Logic", i - 1))
            {
                string file = logic_file.Substring(0, i) + "\\Logic\\" + logic_file.Substring(i + 5);
                if (File.Exists(file))
                {
                    logic_file = file;
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(logic_file, args[args.Length - 2], args[args.Length - 1]));
        }
    }
}
