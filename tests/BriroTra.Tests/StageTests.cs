/*
 * Tests stage movement, autofocus, Z mapping, ROI editing and the focus settings dialog. Some
 * tests drive Globals.stageController and the live window in this process. Others start
 * ProgramStarter with the name of a public static method of this class and parse what that method
 * prints. The constructor gives each test a new temp folder as current directory, and Dispose
 * writes back the settings snapshot taken when the instance was built. Waiting is done by pumping
 * the message loop until a condition holds or a time limit passes, so stage moves and autofocus,
 * which advance through UI events, can finish on the test thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using BriroTra.ProtocolStage;
using MicroPlateView;
using Xunit;

namespace BriroTra.Tests
{
    /// <summary>The stage jobs on the stage and camera stand-ins, in a fresh data root each.</summary>
    public class StageTests : IDisposable
    {
        /// <summary>
        /// The Z height that autofocus and Z mapping are expected to end at, checked within 0.005
        /// mm either way.
        /// </summary>
        static readonly float FocusZ = LumaUSB_ns.LumaUSB.FocusZMillimeters;
        /// <summary>
        /// Captured as the instance is built, before any test changes a setting, so Dispose can
        /// restore the earlier values.
        /// </summary>
        readonly Dictionary<string, object> m_settings = TestPaths.SettingsNow();

        public StageTests()
        {
            // Anything a test writes relative to the current directory lands in a folder no other
            // test uses.
            Directory.SetCurrentDirectory(TestPaths.NewTempFolder());
        }

        public void Dispose()
        {
            TestPaths.RestoreSettings(m_settings);
        }

        /// <summary>
        /// Searches depth first: each child is tested, and if it does not match, its own children
        /// are searched before the next sibling. Returns the first match, or null when nothing in
        /// the tree matches.
        /// </summary>
        static Control find(Control parent, Func<Control, bool> match)
        {
            foreach (Control child in parent.Controls)
            {
                Control found = match(child) ? child : find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        static Button button(Control parent, string text)
        {
            // Returns null when no button has that caption; tests use this to see whether a
            // caption such as Test AF is showing at the moment.
            return (Button)find(parent, c => c is Button && c.Text == text);
        }

        /// <summary>Pumps the UI until done() or the time limit; returns done().</summary>
        static bool pump(Func<bool> done, double seconds)
        {
            // DoEvents runs on this thread, so the timers and callbacks that move the stage only
            // advance while this loop pumps.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // done() is checked once more after the deadline, so a condition that turns true on
            // the last pass still counts as success.
            return done();
        }

        static bool stageStopped()
        {
            // The stage counts as stopped only when all three axes report that they reached their
            // commanded positions; one axis still moving keeps the wait going.
            return Globals.stageController.xReachedCommandedPosition() && Globals.stageController.yReachedCommandedPosition() && Globals.stageController.zReachedCommandedPosition();
        }

        static float stageZ()
        {
            float z = 0;
            // The position comes back through the ref argument; the call's own return value is
            // ignored.
            Globals.stageController.GetAbsoluteZPositionMillimeters(ref z);
            return z;
        }

        /// <summary>The live window with white light on, so its frames show the scene.</summary>
        static LiveImageWindow newLitLiveImageWindow()
        {
            Directory.CreateDirectory(Globals.logFileFolder);
            LiveImageWindow window = new LiveImageWindow();
            window.Show();
            // The light and exposure are set after the window is shown, on the camera object in
            // Globals.
            Globals.CyUsb.SetLedIntensity(E_LED.WHITE, 255);
            Globals.CyUsb.ExposureSet(1500);
            return window;
        }

        /// <summary>Writes a 96-well plate and selects an objective (20 µm first step, 5 µm last).</summary>
        static string writePlateAndObjective()
        {
            Directory.CreateDirectory(Globals.labwareFolder);
            Directory.CreateDirectory(Globals.objectiveFolder);
            Directory.CreateDirectory(Globals.zMapFolder);
            // Wells lie at the column offset plus 9 mm per column and the row offset plus 9 mm per
            // row. For example, column 2, row 1 is expected at x = -(14.38 + 18) = -32.38 and y =
            // 11.24 + 9 = 20.24.
            MicroPlateParameters plate = new MicroPlateParameters() { name = "Test 96", rowCount = 8, columnCount = 12, rowOffsetMillimeters = 11.24f, columnOffsetMillimeters = 14.38f, distanceBetweenWellsMillimeters = 9f, wellDiameterMillimeters = 6.4f };
            string platePath = Path.Combine(Globals.labwareFolder, "StageTest96.ELF");
            plate.SaveMicroplateParamsToFile(platePath);
            ObjectiveLensItem objective = new ObjectiveLensItem(10f, "StageTest", 2.0f, 1024, 0.25f, 0.02f, 0.005f);
            // The old list is deleted first, so the saved file holds only this objective.
            File.Delete(ObjectiveLenPersistence.path);
            ObjectiveLenPersistence.serializeListToXmlFile(new List<ObjectiveLensItem> { objective }, ObjectiveLenPersistence.path);
            Globals.selectedObjective = objective.formatForPersistence();
            return platePath;
        }

        /// <summary>
        /// Run inside the started program (ProgramStarter): moves the stage to well A1 of the
        /// shipped plate as the program does; returns the target it computed and where the stage ended.
        /// </summary>
        public static string moveToWellA1()
        {
            MicroPlateParameters plate = new MicroPlateParameters();
            plate.LoadFromFile(Path.Combine(Globals.labwareFolder, "96_Well_Plate.ELF"));
            // The result of pump is ignored here, so a slow initialization shows up as a wrong end
            // position in the printed output.
            pump(() => Globals.stageController.OneStepInitializationComplete(), 10);
            WellNavigation well = new WellNavigation(plate);
            // Index 0 selects column 1 and row A, and each call returns the target it sent the
            // stage to.
            float x = well.moveXStageToWell(0), y = well.moveYStageToWell(0);
            pump(stageStopped, 10);
            // Invariant culture keeps the decimal point fixed, so the test process can parse the
            // numbers back whatever the locale is.
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", x, y, Globals.stageController.XMillimeters, Globals.stageController.YMillimeters);
        }

        static float[] startAndMoveToWellA1(WellCalibrationPair offsets)
        {
            // Yields four numbers in the printed order: target X, target Y, end X, end Y.
            return startAndRun("moveToWellA1", offsets).Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        [Fact]
        public void WellCalibrationFileReadAtStartOffsetsTheWellTargetAndTheStageEndsThere()
        {
            // With no offset file, the A1 target is (-14.38, 11.24). With offsets 1.25 and -0.75,
            // it becomes (-15.63, 10.49), and in both runs the stage must end at its target to 3
            // decimals.
            float[] plain = startAndMoveToWellA1(null);
            float[] offset = startAndMoveToWellA1(new WellCalibrationPair() { xWellCalibrationOffsetMillimeters = 1.25f, yWellCalibrationOffsetMillimeters = -0.75f });

            Assert.Equal(new[] { -14.38, 11.24 }, new double[] { Math.Round(plain[0], 3), Math.Round(plain[1], 3) });
            Assert.Equal(new[] { -14.38 - 1.25, 11.24 - 0.75 }, new double[] { Math.Round(offset[0], 3), Math.Round(offset[1], 3) });
            Assert.Equal(plain[0], plain[2], 3);
            Assert.Equal(plain[1], plain[3], 3);
            Assert.Equal(offset[0], offset[2], 3);
            Assert.Equal(offset[1], offset[3], 3);
        }

        /// <summary>
        /// Run inside the started program (ProgramStarter): in the protocol window's stage tab the
        /// ROI basis is chosen and the editor opened by its button; two positions are added with a
        /// stage move between them, saved as two.roi and attached by Select ROI File. The file
        /// dialogs are answered as they appear. Returns the saved file, its positions and the
        /// protocol's ROI file, one a line.
        /// </summary>
        public static string roiFileFromTheStageTab()
        {
            // Started before any click, so every save or open dialog that appears is answered with
            // two.roi. It is stopped only after the file has been attached.
            Timer fileDialogAnswer = TestPaths.answerFileDialogs("two.roi");
            pump(() => Globals.stageController.OneStepInitializationComplete(), 10);
            // Single fails unless the started program has exactly one live window among the main
            // window's MDI children.
            ProtocolTabbedForm protocolWindow = Program.frmMain.MdiChildren.OfType<LiveImageWindow>().Single().showProtocolWindow();
            // Searches all descendants by name; Single fails on a name that is missing or used
            // twice.
            Func<string, Control> control = name => protocolWindow.Controls.Find(name, true).Single();
            TabControl tabs = (TabControl)find(protocolWindow, c => c is TabControl);
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == "X Y Z");
            ((CheckBox)control("enableStageCheckBox")).Checked = true;
            ((RadioButton)control("rbXYZPositionBasis")).Checked = true;
            ((Button)control("btnOpenROIEditor")).PerformClick();
            ROIEditor editor = Application.OpenForms.OfType<ROIEditor>().Single(f => f.Visible);
            button(editor, "New").PerformClick();
            // Add records where the stage is now, so each move must finish before Add is clicked.
            foreach (float[] position in new[] { new[] { -15f, 12f, 5f }, new[] { -24f, 21f, 5.5f } })
            {
                Globals.stageController.MoveXRelativeToViewableArea(position[0]);
                Globals.stageController.MoveYRelativeToViewableArea(position[1]);
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(position[2]);
                pump(stageStopped, 5);
                button(editor, "Add").PerformClick();
            }
            button(editor, "Save").PerformClick();
            ((Button)control("btnLoadXYZPositionsFile")).PerformClick();
            fileDialogAnswer.Stop();
            // The saved file is read back from disk, apart from the editor, to prove what was
            // written.
            string saved = Path.GetFullPath(Path.Combine(Globals.roiPositionsFolder, "two.roi"));
            ROIData read = new ROIData();
            read.LoadFromFile(saved);
            // The second line prints each position with two decimals as x,y,z, joined by
            // semicolons. The third line prints the protocol's ROI file and its status.
            return saved + "\n" + string.Join(";", read.List.Select(p => string.Format(CultureInfo.InvariantCulture, "{0:F2},{1:F2},{2:F2}", p.x, p.y, p.z))) +
                   "\n" + protocolWindow.ProtocolParameters.ROIFilespec + " " + protocolWindow.ProtocolParameters.ROIFileStatus;
        }

        /// <summary>Starts the program in a fresh folder, with the offset file when offsets is given; what the step printed.</summary>
        static string startAndRun(string step, WellCalibrationPair offsets)
        {
            // Only the first attempt can continue the loop, so there are at most two starts; the
            // second either asserts or returns.
            for (int attempt = 1; ; ++attempt)
            {
                // On Unix the drive-style segment is not rooted, so Combine keeps it as a folder
                // name beneath the temp folder. The offset file is placed there for the started
                // program to read when it starts.
                string folder = TestPaths.NewTempFolder(), calibration = Path.Combine(folder, "C:\\Landeza\\Lumaview720", "CalibrationFiles");
                Directory.CreateDirectory(calibration);
                if (offsets != null)
                {
                    using (FileStream file = File.Create(Path.Combine(calibration, "WellCalibrationOffset.xml")))
                        new XmlSerializer(typeof(WellCalibrationPair)).Serialize(file, offsets);
                }
                // The argument names this class and the static method to run inside the started
                // program.
                using (Process process = TestPaths.StartExe("ProgramStarter.exe", folder, "BriroTra.Tests.StageTests " + step))
                {
                    // Both pipes are read asynchronously before waiting, so a child that fills one
                    // pipe cannot stall while the other is being drained.
                    System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync(), errors = process.StandardError.ReadToEndAsync();
                    // A hung child is killed after 60 s, and whatever it printed is still checked.
                    if (!process.WaitForExit(60000)) process.Kill();
                    // Mono's X11 driver now and then crashes at start (SIGSEGV in XFilterEvent): try once more.
                    string printed = output.Result.Trim();
                    if (attempt == 1 && (printed + errors.Result).Contains("SIGSEGV")) continue;
                    // Empty output or output containing Exception fails the test, with stdout and
                    // stderr as the message.
                    Assert.False(printed.Length == 0 || printed.Contains("Exception"), printed + errors.Result);
                    return printed;
                }
            }
        }

        [Fact]
        public void RoiFileMadeFromTheStageTabHoldsThePositionsAndIsAttachedToTheProtocol()
        {
            // The lines are the saved path, the positions, and the protocol's ROI file with its
            // status.
            string[] lines = startAndRun("roiFileFromTheStageTab", null).Split('\n');
            Assert.EndsWith(Path.Combine("ROIPositionFiles", "two.roi"), lines[0]);
            Assert.Equal("-15.00,12.00,5.00;-24.00,21.00,5.50", lines[1]);
            // The protocol must point at the same file the editor saved, with status LOADED.
            Assert.Equal(lines[0] + " LOADED", lines[2]);
        }

        [Fact]
        public void AutofocusFromAnOutOfFocusZEndsNearTheFocusZ()
        {
            LiveImageWindow window = newLitLiveImageWindow();
            ManualStageControlForm form = new ManualStageControlForm(window);
            form.Show();
            try
            {
                // 4.0 mm starts the search away from the focus height.
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(4.0f);
                Assert.True(pump(stageStopped, 5));

                button(form, "Autofocus").PerformClick();
                // enabled must be true at once after the click, before any pumping.
                Assert.True(window.autoFocusController.enabled);
                Assert.True(pump(() => window.autoFocusController.atFinalTargetPosition(), 30));

                // The run must end for REACHED_MIN_RESOLUTION, not for any other termination
                // reason.
                Assert.Equal(AutoFocusTerminationReason.REACHED_MIN_RESOLUTION, window.autoFocusController.autoFocusStatistics.terminationReason);
                Assert.InRange(stageZ(), FocusZ - 0.005f, FocusZ + 0.005f);
            }
            finally
            {
                // Closed in finally, so a failed assertion does not leave the forms open for later
                // tests.
                form.Close();
                window.Close();
            }
        }

        [Fact]
        public void ZMapOverTwoWellsWritesTheFocusZOfEach()
        {
            string platePath = writePlateAndObjective();
            string zMapPath = Path.Combine(Globals.zMapFolder, "StageTest.zmp");
            // Any map left over is deleted, so the file read below can only come from this run.
            File.Delete(zMapPath);
            LiveImageWindow window = newLitLiveImageWindow();
            ManualStageControlForm form = new ManualStageControlForm(window);
            form.Show();
            try
            {
                form.startZMapping(platePath, new List<WellAnalysis> { new WellAnalysis(0, 0), new WellAnalysis(1, 2) }, zMapPath);
                // finally closes both forms before the map file is read.
                Assert.True(pump(() => !window.zMapRunner.running, 60));
            }
            finally
            {
                form.Close();
                window.Close();
            }

            List<ZMapItem> items = new List<ZMapItem>();
            ZMapItemPersistence.deserializeXmlFileToList(items, zMapPath);
            // Entries come back in the order the wells were given; the second well,
            // WellAnalysis(1, 2), comes back as column 2, row 1.
            Assert.Equal(new[] { "0:0", "2:1" }, items.Select(i => i.wellColumnIndex + ":" + i.wellRowIndex));
            Assert.All(items, i => Assert.InRange(i.zAxisPositionMillimeters, FocusZ - 0.005f, FocusZ + 0.005f));
        }

        [Fact]
        public void RoiAddedAfterAStageMoveHoldsThatPositionAndMoveReturnsThere()
        {
            ROIEditor editor = ROIEditor.GetInstance();
            // Connects the editor to the stage, so that Add reads the stage position and Move
            // drives the stage.
            ManualStageControlForm.connectROIEditorToStage(editor);
            editor.Show();
            button(editor, "New").PerformClick();
            Globals.stageController.MoveXRelativeToViewableArea(12.5f);
            Globals.stageController.MoveYRelativeToViewableArea(-7.25f);
            Globals.stageController.MoveZStageToAbsolutePositionMillimeters(3.2f);
            Assert.True(pump(stageStopped, 5));

            button(editor, "Add").PerformClick();
            ROIData.XYZPosition added = editor.Positions.List.Last();
            Assert.Equal(12.5, added.x, 3);
            Assert.Equal(-7.25, added.y, 3);
            Assert.Equal(3.2, added.z, 3);

            // X and Z are moved away but Y is left where it was, so only X and Z are checked after
            // the move back.
            Globals.stageController.MoveXRelativeToViewableArea(0f);
            Globals.stageController.MoveZStageToAbsolutePositionMillimeters(1f);
            Assert.True(pump(stageStopped, 5));
            DataGridView grid = (DataGridView)find(editor, c => c is DataGridView);
            // The last row is the position just added.
            grid.Rows[grid.Rows.Count - 1].Selected = true;
            button(editor, "Move stage to selected coords").PerformClick();
            Assert.True(pump(stageStopped, 5));
            float x;
            ManualStageControlForm.getXPositionMillimeters(out x);
            Assert.Equal(12.5, x, 3);
            Assert.Equal(3.2, stageZ(), 3);
            editor.Hide();
        }

        [Fact]
        public void FocusSettingsTakeTheManualTimeoutAndWarnWhenStoredOnesDoNotFit()
        {
            LiveImageWindow window = newLitLiveImageWindow();
            Directory.CreateDirectory(Globals.zMapFolder);
            // The manual autofocus setup allows up to 1000 s; Use Manual Settings takes it.
            window.manualMicroscopeParameters.maxAutoFocusTimeSeconds = 150;
            // The dialog is built on the live window, whose manual parameters hold the timeout
            // just set.
            StageAutoFocusSetting setting = new StageAutoFocusSetting(new ProtocolParameters(), window);
            setting.Show();
            button(setting, "Use Manual Settings").PerformClick();
            Assert.Equal(150, setting.autoFocusTimeoutSeconds);
            setting.Close();

            // 1500 s is above the 1000 s the manual setup allows, so loading these parameters is
            // expected to warn.
            ProtocolParameters protocolParameters = new ProtocolParameters() { autoFocusTimeoutSeconds = 1500 };
            string warning = null;
            EventHandler idle = null;
            // The warning box opens while the constructor runs and blocks it, so it can only be
            // read from a handler that the message loop calls while the box is open.
            idle = delegate
            {
                // The box is recognized by a non-public instance field named msgbox_text, and that
                // field's value is read as the warning text.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null);
                if (box == null) return;
                // The handler unsubscribes itself once it finds the box, so it runs for only one
                // box.
                Application.Idle -= idle;
                warning = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            Application.Idle += idle;
            setting = new StageAutoFocusSetting(protocolParameters, window);
            // Removed again in case no box appeared, so the handler does not stay subscribed for
            // later tests.
            Application.Idle -= idle;
            setting.Close();
            window.Close();
            Assert.Contains("There was a problem loading the 'Auto Focus Setting' fields.", warning);
        }

        [Fact]
        public void ProtocolFocusTestFindsTheFocusZAndAChosenWellMovesTheStageThere()
        {
            string platePath = writePlateAndObjective();
            LiveImageWindow window = newLitLiveImageWindow();
            ProtocolParameters protocolParameters = new ProtocolParameters() { labwareFilePath = platePath };
            // Set back to false in finally.
            Globals.ynEngineeringMode = true;
            StageAutoFocusSetting setting = new StageAutoFocusSetting(protocolParameters, window);
            setting.Show();
            try
            {
                // 6.0 mm starts the test away from the focus height.
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(6.0f);
                Assert.True(pump(stageStopped, 5));
                button(setting, "Test AF").PerformClick();
                Assert.NotNull(button(setting, "Stop AF"));
                // The button reads Stop AF while the test runs and Test AF again when it ends.
                Assert.True(pump(() => button(setting, "Test AF") != null, 30));
                Assert.InRange(stageZ(), FocusZ - 0.005f, FocusZ + 0.005f);
                Assert.NotNull(find(setting, c => c.Text == "Z-Axis Range: 4900 \u03bcm to 5100 \u03bcm"));

                MicroPlateParameters plate = new MicroPlateParameters();
                plate.LoadFromFile(platePath);
                // Row 1 and column 2 are expected at x = -(14.38 + 2 × 9) = -32.38 and y = 11.24 +
                // 9 = 20.24, and the label should read B3.
                new UponSelectedWellForStageAutoFocusSetting(setting, plate).onWellSelected(1, 2);
                Assert.True(pump(stageStopped, 5));
                float x, y;
                ManualStageControlForm.getXPositionMillimeters(out x);
                ManualStageControlForm.getYPositionMillimeters(out y);
                Assert.Equal(-(14.38 + 2 * 9), x, 3);
                Assert.Equal(11.24 + 9, y, 3);
                Assert.NotNull(find(setting, c => c.Text == "Well: B3"));
            }
            finally
            {
                Globals.ynEngineeringMode = false;
                setting.Close();
                window.Close();
            }
        }
    }
}
