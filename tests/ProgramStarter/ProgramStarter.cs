using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BriroTra.Tests
{
    /// <summary>
    /// For tests of what the program does at its start: runs BriroTra's own Program.Main in this
    /// process and, once the main window is up, calls the static method args[1] of the test class
    /// args[0] (in BriroTra.Tests.dll beside this exe) when the window's thread is first idle
    /// after the splash has closed, prints what it returns and exits.
    /// </summary>
    static class ProgramStarter
    {
        [STAThread]
        static void Main(string[] args)
        {
            MethodInfo step = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BriroTra.Tests.dll")).GetType(args[0]).GetMethod(args[1]);
            Type program = Assembly.Load("BriroTra").GetType("BriroTra.Program");
            FieldInfo mainWindow = program.GetField("frmMain");
            EventHandler runStep = null;
            runStep = delegate
            {
                Form form = (Form)mainWindow.GetValue(null);
                // The splash has its own thread: the step waits until it has closed.
                if (form != null && form.Visible && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "SplashForm"))
                {
                    Application.Idle -= runStep;
                    Console.WriteLine(step.Invoke(null, null));
                    Environment.Exit(0);
                }
            };
            Application.Idle += runStep;
            program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        }
    }
}
