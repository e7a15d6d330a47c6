/*
 * Runs the built InstallUsbDrivers program as a child process and checks what it leaves on disk.
 * Run starts it through TestPaths.StartExe, drains both output streams and returns the exit code.
 * One test copies the driver tree into a temporary folder, makes one installer exit with 3 through
 * an environment variable and checks the results file line by line; the other checks that calling
 * it with no argument fails and writes nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BriroTra.Tests
{
    /// <summary>InstallUsbDrivers run under Mono on a folder holding the stand-in installers (stubs/drivers).</summary>
    public class InstallUsbDriversTests
    {
        static int Run(string folder, string arguments)
        {
            using (Process p = TestPaths.StartExe("InstallUsbDrivers.exe", folder, arguments))
            {
                // Both streams are read to the end before waiting, so the child is not left
                // blocked on a full output pipe.
                p.StandardOutput.ReadToEnd(); p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void RunOnAFolderWithTheInstallersWritesTheResultsInOrder()
        {
            // The trailing separator lets file and folder names be joined by plain concatenation
            // below and in the expected lines.
            string folder = TestPaths.NewTempFolder() + Path.DirectorySeparatorChar;
            foreach (string file in Directory.GetFiles(Path.Combine(TestPaths.RepoRoot, "stubs", "drivers"), "*", SearchOption.AllDirectories))
            {
                // The relative part is what follows the source root and its separator, so the copy
                // keeps the same tree.
                string target = folder + file.Substring(Path.Combine(TestPaths.RepoRoot, "stubs", "drivers").Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // The child inherits this variable; it is cleared in finally so later runs do not see
            // it.
            Environment.SetEnvironmentVariable("INSTALL_DRIVER_8613_EXIT", "3");
            // The folder argument is quoted because a temporary path may contain spaces.
            try { Assert.Equal(0, Run(folder, "\"" + folder + "\"")); }
            finally { Environment.SetEnvironmentVariable("INSTALL_DRIVER_8613_EXIT", null); }

            string[] lines = File.ReadAllLines(folder + "UsbInstallResults.txt");
            string drivers = folder + "Drivers" + Path.DirectorySeparatorChar;
            Assert.StartsWith("This file contains information for diagnosing the installation of the USB drivers", lines[0]);
            Assert.Equal("Installing LibUsbK USB driver (PID = 1004), path = \"" + drivers + "LumaScope_USB_Driver_PID1004/InstallDriver.exe\".", lines[1]);
            Assert.Equal("Installed LibUsbK USB driver (PID = 1004).  Exit code = 0.", lines[2]);
            Assert.Equal("Installing LibUsbK USB driver (PID = 8613), path = \"" + drivers + "LumaScope_USB_Driver_PID8613/InstallDriver.exe\".", lines[3]);
            // A nonzero installer exit is written as a line but still leaves the program's own
            // exit code at 0.
            Assert.Equal("Installing LibUsbK USB driver (PID = 8613).  Exit code = 3.", lines[4]);
            Assert.Equal("Trinamic driver installation command line:  -a \"" + drivers + "Trinamic/Trinamic.inf\"", lines[5]);
            Assert.Equal("Trinamic driver installation results: Driver package added: Trinamic.inf", lines[6]);
            Assert.StartsWith("OS: ", lines[8]);
            Assert.Equal("Arg: " + folder, lines[9]);
            // Three lines in calls.log, one for each of the three install lines above.
            Assert.Equal(3, File.ReadAllLines(drivers + "calls.log").Length);
        }

        [Fact]
        public void RunWithNoArgumentFailsAndWritesNoResultsFile()
        {
            string folder = TestPaths.NewTempFolder();
            Assert.NotEqual(0, Run(folder, ""));
            // The folder stays empty, so no results file is created before the argument is
            // checked.
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }
    }
}
