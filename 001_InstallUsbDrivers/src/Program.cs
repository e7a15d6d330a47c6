/*
 * Installs USB drivers from a folder given as the first argument and records every step in
 * UsbInstallResults.txt in that same folder. Two InstallDriver.exe programs run one after the
 * other, each awaited so its exit code can be logged; then pnputil.exe adds Trinamic.inf, and its
 * console output is captured into the log. OS details and all arguments are written last. Any
 * exception stops the remaining steps and is logged by its message, and the log is then closed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace InstallUsbDrivers
{
    class Program
    {
        /// <summary>
        /// If args is empty, reading args[0] to open the results file throws before the try block,
        /// so no log is produced.
        /// </summary>
        static void Main(string[] args)
        {
            // Open the results file immediately, no matter what happens below, there will be a file that describes what happened.
            var swResults = new StreamWriter(args[0] + Path.DirectorySeparatorChar + "UsbInstallResults.txt");
            // Driver paths append "Drivers" directly onto args[0], so that argument should end in
            // a separator: "C:\Lumaview\" yields "C:\Lumaview\Drivers\...".
            try
            {
                var now = DateTime.Now;
                swResults.WriteLine(string.Format("This file contains information for diagnosing the installation of the USB drivers for the Lumaview series.  Date: {0}", now));

                // Get if the OS is 64-bit or 32-bit.
                var Is64BitOs = (IntPtr.Size == 8);

                // Install the LibUsbK drivers.
                {
                    // Process.Start takes the whole path as the file name, so a folder containing
                    // spaces needs no quotes (Mono's shell execute refuses a quoted name); the log
                    // shows the path in quotes.
                    var fileName = string.Format("{0}Drivers{1}LumaScope_USB_Driver_PID1004{1}InstallDriver.exe", args[0], Path.DirectorySeparatorChar);
                    swResults.WriteLine(string.Format("Installing LibUsbK USB driver (PID = 1004), path = \"{0}\".", fileName));
                    // Flushing before the launch puts the path on disk first, so if the installer
                    // hangs or the host is killed, the log still shows which step was running.
                    swResults.Flush();
                    var proc = Process.Start(fileName);
                    // The wait is needed because ExitCode is only available once the process has
                    // exited, and it keeps the installers strictly sequential.
                    proc.WaitForExit();
                    var exitCode = proc.ExitCode;
                    var logMsg = string.Format("Installed LibUsbK USB driver (PID = 1004).  Exit code = {0}.", exitCode);
                    swResults.WriteLine(logMsg);
                }
                {
                    var fileName = string.Format("{0}Drivers{1}LumaScope_USB_Driver_PID8613{1}InstallDriver.exe", args[0], Path.DirectorySeparatorChar);
                    swResults.WriteLine(string.Format("Installing LibUsbK USB driver (PID = 8613), path = \"{0}\".", fileName));
                    var proc = Process.Start(fileName);
                    proc.WaitForExit();
                    var exitCode = proc.ExitCode;
                    var logMsg = string.Format("Installing LibUsbK USB driver (PID = 8613).  Exit code = {0}.", exitCode);
                    swResults.WriteLine(logMsg);
                }

                // Install the Trinamic drivers.
                {
                    var proc = new Process();
                    // Shell execute must be off for stdout and stderr redirection to be allowed;
                    // CreateNoWindow then hides the console window.
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.StartInfo.RedirectStandardError = true;
                    proc.StartInfo.FileName = string.Format("{0}Drivers{1}Trinamic{1}pnputil.exe", args[0], Path.DirectorySeparatorChar);
                    var infPath = string.Format("{0}Drivers{1}Trinamic{1}Trinamic.inf", args[0], Path.DirectorySeparatorChar);
                    // The inf path is quoted so that a folder containing spaces stays a single
                    // argument to pnputil.
                    proc.StartInfo.Arguments = string.Format(" -a \"{0}\"", infPath);
                    var logMsg = "Trinamic driver installation command line: " + proc.StartInfo.Arguments;
                    swResults.WriteLine(logMsg);
                    proc.Start();
                    proc.WaitForExit();
                    // Only standard output is copied into the log.
                    logMsg = "Trinamic driver installation results: " + proc.StandardOutput.ReadToEnd();
                    swResults.WriteLine(logMsg);
                    proc.Dispose();
                }

                var logInfo = string.Format("OS: {0}, {1}", Environment.OSVersion, (Is64BitOs ? "64-bit" : "32-bit"));
                swResults.WriteLine(logInfo);
                // These lines come after the installs, so if any step throws, the OS line and the
                // argument list are not written.
                foreach (var arg in args)
                {
                    swResults.WriteLine(string.Format("Arg: {0}", arg));
                }
            }
            catch (Exception exc)
            {
                // Only the message is kept, not the stack trace or inner exceptions.
                swResults.WriteLine(string.Format("The USB driver installer threw an exception: {0}", exc.Message));
            }

            // Closing flushes any lines still buffered in the writer to the file.
            swResults.Close();
        }

        [DllImport("newdev.dll")]
        public static extern bool DiInstallDriver(
            [In] IntPtr hwndParent,
            [In] string FullInfPath,
            [In] uint Flags,
            [Out] bool NeedReboot);

        [DllImport("kernel32.dll")]
        private static extern uint GetLastError();

        /// <summary>
        /// True for Windows NT 5.1 or later: version 5.0 gives false, while 5.1 and 6.0 give true.
        /// </summary>
        private static bool IsWinXPOrHigher()
        {
            var os = Environment.OSVersion;
            return (os.Platform == PlatformID.Win32NT) &&
                   ((os.Version.Major > 5) || ((os.Version.Major == 5) && (os.Version.Minor >= 1)));
        }

        /// <summary>
        /// True only on the NT platform with a major version of 6 or above.
        /// </summary>
        private static bool IsWinVistaOrHigher()
        {
            var os = Environment.OSVersion;
            return (os.Platform == PlatformID.Win32NT) && (os.Version.Major >= 6);
        }
    }
}
