/*
 * Tests program start, the splash layout, the help button, log rollover, list view sorting and
 * Z-map file rewrites. The start test runs BriroTra.exe in a fresh folder, polls its log for two
 * messages, and retries once after a SIGSEGV crash. The other tests run in this process; the help
 * test observes the viewer it starts through a log file that viewer writes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BriroTra.ProtocolStage;
using Xunit;

namespace BriroTra.Tests
{
    public class StartupTests
    {
        [Fact]
        public void ProgramStartShowsTheMainAndLiveWindowsAndWritesTheLog()
        {
            // Mono's X11 driver now and then crashes the splash thread (SIGSEGV in XFilterEvent,
            // about one start in fifty); a start that died that way is tried once more.
            for (int attempt = 1; ; ++attempt)
            {
                string folder = TestPaths.NewTempFolder();
                // On Unix the drive-style segment becomes a folder name under the temp folder,
                // which is where the started program's log is read from.
                string log = Path.Combine(folder, "C:\\Landeza\\Lumaview720", "LogFiles", "LumaView.log");
                using (Process process = TestPaths.StartExe("BriroTra.exe", folder, ""))
                {
                    string text = "";
                    // Polls every 100 ms for up to 300 rounds, stopping early when the process
                    // exits or the live window message appears.
                    for (int i = 0; i < 300 && !process.HasExited && !text.Contains("Live image window opened"); ++i)
                    {
                        Thread.Sleep(100);
                        // The running program may be writing the log, so a failed read is skipped
                        // and tried again on the next round.
                        try { text = File.Exists(log) ? File.ReadAllText(log) : ""; } catch (IOException) { }
                    }
                    bool exited = process.HasExited;
                    // Killed before its pipes are read to the end, so ReadToEnd returns instead of
                    // waiting on a live process.
                    if (!exited) process.Kill();
                    string errors = process.StandardError.ReadToEnd() + process.StandardOutput.ReadToEnd();
                    // Only a process that exited on its own during the first attempt, with SIGSEGV
                    // in its output, is started again.
                    if (exited && attempt == 1 && errors.Contains("SIGSEGV")) continue;
                    // The program must still be running at this point; if it exited early, its
                    // output becomes the failure message.
                    Assert.False(exited, errors);
                    Assert.Contains("Main window created", text);
                    Assert.Contains("Live image window opened", text);
                }
                Assert.True(Directory.Exists(Path.Combine(folder, "C:\\Landeza\\Lumaview720", "Manual", "Single-Channel")));
                return;
            }
        }

        [Fact]
        public void SplashCentresItsLabelsAlsoWithNoMainWindowPositionStored()
        {
            // Saved here and restored in finally, so the empty position does not affect later
            // tests.
            string position = Globals.strWinXYWH;
            Globals.strWinXYWH = "";
            SplashForm splash = new SplashForm();
            try
            {
                splash.Show();
                Application.DoEvents();
                Control panel = splash.Controls.Find("m_pan1", true)[0];
                foreach (string name in new[] { "m_lblTitle", "m_lblVersion", "m_lblCompany" })
                {
                    Control label = splash.Controls.Find(name, true)[0];
                    // With integer division, a 400 px panel and a 151 px label give (400 - 151) /
                    // 2 = 124.
                    Assert.Equal((panel.Width - label.Width) / 2, label.Left);
                }
            }
            finally
            {
                splash.Close();
                Globals.strWinXYWH = position;
            }
        }

        [Fact]
        public void DialogHelpButtonHandsTheHelpFileAndTopicToTheHelpViewer()
        {
            string folder = TestPaths.NewTempFolder();
            string helpLog = Path.Combine(folder, "help.log");
            // The help-viewer script in the stubs folder is used, and it records what it was given
            // in the log file named next.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(TestPaths.RepoRoot, "stubs", "help-viewer"));
            Environment.SetEnvironmentVariable("HELP_VIEWER_LOG", helpLog);
            Globals.strAppPath = folder;
            using (VideoConfiguration form = new VideoConfiguration("Image", "Tiff"))
            {
                // OnHelpButtonClicked is protected, so reflection calls it as clicking the help
                // button would.
                typeof(Form).GetMethod("OnHelpButtonClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new System.ComponentModel.CancelEventArgs() });
            }
            // The viewer runs on its own, so the log is polled for up to 5 s.
            for (int i = 0; i < 50 && !File.Exists(helpLog); ++i) Thread.Sleep(100);
            Assert.Contains(Path.Combine(folder, "Lumaview720.chm") + "::/VideoCreation.htm#", File.ReadAllText(helpLog));
        }

        [Fact]
        public void LogFileRollsOverIntoBackupsWithoutSplittingWrites()
        {
            string path = Path.Combine(TestPaths.NewTempFolder(), "test.log");
            byte[] line = new byte[40];
            using (FileStreamWithBackup stream = new FileStreamWithBackup(path, 100, 2, FileMode.Append) { CanSplitData = false })
            {
                for (int i = 0; i < 8; ++i)
                {
                    // Each write is filled with one letter, 'a' for the first, so every file shows
                    // which writes it holds.
                    for (int j = 0; j < line.Length; ++j) line[j] = (byte)('a' + i);
                    stream.Write(line, 0, line.Length);
                }
            }
            // Two 40-byte writes fit in 100 bytes: 8 writes make 4 files, of which the oldest is dropped.
            Assert.Equal(new string('g', 40) + new string('h', 40), File.ReadAllText(path));
            // Files hold the writes from newest to oldest: path, then .1, then .2. The writes of a
            // and b were dropped.
            Assert.Equal(new string('e', 40) + new string('f', 40), File.ReadAllText(path + ".1"));
            Assert.Equal(new string('c', 40) + new string('d', 40), File.ReadAllText(path + ".2"));
            Assert.False(File.Exists(path + ".3"));
        }

        [Fact]
        public void ItemComparerSortsAColumnAndReversesOnTheSecondClick()
        {
            ListViewItemComparer comparer = new ListViewItemComparer();
            int removals = 0;
            comparer.SortIndex_Remove += delegate { removals++; };
            ListViewItem b = new ListViewItem(new[] { "1", "b" }), a = new ListViewItem(new[] { "2", "a" });

            // Sorting on column 1 compares the second texts, so "a" sorts before "b" although
            // column 0 would order them the other way.
            comparer.SortByColumn(1);
            Assert.True(comparer.Compare(a, b) < 0);
            string ascendingFlag = comparer.SortingFlag_str;
            // Sorting on the same column again reverses the order and changes the two-character
            // flag.
            comparer.SortByColumn(1);
            Assert.True(comparer.Compare(a, b) > 0);
            Assert.NotEqual(ascendingFlag, comparer.SortingFlag_str);
            Assert.Equal(2, comparer.SortingFlag_str.Length);
            comparer.SortByColumn(-1);
            Assert.Equal(-1, comparer.ColumnActivelySortingIX);
            // Two of the three SortByColumn calls raise SortIndex_Remove.
            Assert.Equal(2, removals);
        }

        [Fact]
        public void ZMapFileRoundTripsAndAShorterMapReplacesALongerOne()
        {
            string path = Path.Combine(TestPaths.NewTempFolder(), "map.zmp");
            ZMapItemPersistence.serializeListToXmlFile(new List<ZMapItem> { new ZMapItem(1.5f, 0, 0), new ZMapItem(2.25f, 3, 1), new ZMapItem(3f, 4, 4) }, path);
            // Writing a shorter list to the same path must leave only its item, with nothing kept
            // from the three-item file.
            ZMapItemPersistence.serializeListToXmlFile(new List<ZMapItem> { new ZMapItem(2.25f, 3, 1) }, path);
            List<ZMapItem> read = new List<ZMapItem>();
            ZMapItemPersistence.deserializeXmlFileToList(read, path);
            Assert.Single(read);
            // The item round-trips with Z 2.25, column 3 and row 1, matching the constructor
            // arguments in that order.
            Assert.Equal(2.25f, read[0].zAxisPositionMillimeters);
            Assert.Equal(3, read[0].wellColumnIndex);
            Assert.Equal(1, read[0].wellRowIndex);
        }
    }
}
