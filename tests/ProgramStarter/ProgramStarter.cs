using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BriroTra.Tests
{
    /// <summary>
    /// For tests of what the program does at its start: runs BriroTra's own Program.Main in this
    /// process and, once the main window is up, calls the static method args[1] of the test class
    /// args[0] (in BriroTra.Tests.dll beside this exe) on the window's thread, prints what it
    /// returns and exits.
    /// </summary>
    static class ProgramStarter
    {
        [STAThread]
        static void Main(string[] args)
        {
            MethodInfo step = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BriroTra.Tests.dll")).GetType(args[0]).GetMethod(args[1]);
            Type program = Assembly.Load("BriroTra").GetType("BriroTra.Program");
            FieldInfo mainWindow = program.GetField("frmMain");
            Thread thread = new Thread(delegate ()
            {
                Form form = null;
                while (form == null || !form.IsHandleCreated || !(bool)form.Invoke(new Func<bool>(delegate { return form.Visible; })))
                {
                    Thread.Sleep(100);
                    form = (Form)mainWindow.GetValue(null);
                }
                Console.WriteLine(form.Invoke(new Func<object>(delegate { return step.Invoke(null, null); })));
                Environment.Exit(0);
            });
            thread.IsBackground = true;
            thread.Start();
            program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        }
    }
}
