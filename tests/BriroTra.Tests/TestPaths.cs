using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BriroTra.Tests
{
    /// <summary>Finds the repository's folders, starts the built programs under Mono, answers modal dialogs and keeps the settings.</summary>
    static class TestPaths
    {
        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs", "devices")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                return dir;
            }
        }

        public static string NewTempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "brirotra-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs a modal dialog's opener; act works on the dialog once it is up.</summary>
        public static void withDialog<T>(Action open, Action<T> act) where T : Form
        {
            EventHandler idle = null;
            idle = delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                Application.Idle -= idle;
                act(dialog);
            };
            Application.Idle += idle;
            open();
            Application.Idle -= idle;
        }

        /// <summary>Answers each of Mono's file dialogs with fileName, from the tick after it is first seen until it closes; stop the timer when done.</summary>
        public static Timer answerFileDialogs(string fileName)
        {
            Timer fileDialogAnswer = new Timer() { Interval = 300 };
            List<Form> seen = new List<Form>();
            fileDialogAnswer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName.Contains("CommonDialog+DialogForm")).ToList())
                {
                    if (seen.Contains(dialog))
                    {
                        dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = fileName;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                    seen.Add(dialog);
                }
            };
            fileDialogAnswer.Start();
            return fileDialogAnswer;
        }

        /// <summary>Every user setting's value, for RestoreSettings.</summary>
        public static Dictionary<string, object> SettingsNow()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SettingsProperty property in Properties.Settings.Default.Properties)
            {
                values[property.Name] = Properties.Settings.Default[property.Name];
            }
            return values;
        }

        /// <summary>Puts the settings back as SettingsNow found them, in memory and in the settings file.</summary>
        public static void RestoreSettings(Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> value in values)
            {
                Properties.Settings.Default[value.Key] = value.Value;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>Starts an exe of the test's output folder with mono in workingFolder.</summary>
        public static Process StartExe(string exeName, string workingFolder, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName) + "\" " + arguments);
            info.UseShellExecute = false;
            info.WorkingDirectory = workingFolder;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(RepoRoot, "stubs", "registry");
            // Its user settings stay in the working folder.
            info.EnvironmentVariables["HOME"] = workingFolder;
            return Process.Start(info);
        }
    }
}
