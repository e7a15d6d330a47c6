/*
 * Runs whole protocols through the live and protocol windows and asserts on the run's files, the
 * review tab, the trace log and the collected message texts. The constructor builds a data root in
 * a fresh temp folder. It sets in-memory settings, routes trace output into a StringWriter and
 * copies the 96-well plate file. It writes a one-entry objective list and starts a timer that
 * closes message boxes. Only then does it open the windows and wait for the stage to initialise.
 * The helpers layer on each other: newProtocol builds parameters, load saves them as test.epf and
 * loads them into the window, and run presses Run, pumps until the finish message and lists the
 * new files. Dispose undoes this in reverse: it stops a live run before the windows go, then
 * restores logging, settings and the working directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BriroTra.Tests
{
    /// <summary>
    /// Protocols run as the program runs them: the live window opens the protocol window with its
    /// runner, a protocol file is saved and loaded there, Run Protocol is pressed and the live
    /// window's timer steps the run on the stand-ins. Message boxes are closed as they appear and
    /// their texts kept.
    /// </summary>
    public class ProtocolTests : IDisposable
    {
        /// <summary>
        /// Message-box texts in the order the timer closed them; run() waits on them and the
        /// refusal test reads them.
        /// </summary>
        readonly List<string> m_messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, as in
        /// pumpUntil or a modal loop. That is when boxes get closed.
        /// </summary>
        readonly Timer m_messageBoxCloser = new Timer() { Interval = 100 };
        /// <summary>
        /// Becomes the program's trace target through Globals.twtl; the log property reads
        /// everything written so far.
        /// </summary>
        readonly StringWriter m_log = new StringWriter();
        /// <summary>
        /// Kept before the constructor changes directory, so Dispose can return there.
        /// </summary>
        readonly string m_startFolder = Directory.GetCurrentDirectory();
        /// <summary>
        /// Copied while the fields initialise, before the constructor's set calls, so Dispose
        /// restores the values from before the test.
        /// </summary>
        readonly Dictionary<string, object> m_settings = TestPaths.SettingsNow();
        readonly LiveImageWindow m_liveImageWindow;
        readonly ProtocolTabbedForm m_protocolWindow;

        public ProtocolTests()
        {
            // A new temp folder becomes the working directory for each test.
            Directory.SetCurrentDirectory(TestPaths.NewTempFolder());
            set("lumascopeVersion", 3);
            set("s32ImageSidePixelCount", 64);
            set("decLedOnTimeSecs", 0.2m);
            set("createCompositeImages", false);
            set("ynLedSubDirectories", false);
            set("imageFormatDefault", "Tiff");
            set("filenameRoot", "Image");
            set("strTimeSeriesFolder", Globals.defaultProtocolImageDataFolder);
            set("strLastSavedProtocolFilePath", "");
            // This objective becomes both the selected-objective setting and the only entry of the
            // objective list file; the refusal test deletes that file to get the no-objective
            // message.
            ObjectiveLensItem objective = new ObjectiveLensItem(10f, "Plan10", 1.0f, 64, 0.25f, 0.02f, 0.002f);
            set("selectedObjective", objective.formatForPersistence());
            // With the level at INFO, info lines reach m_log, where run() looks for the session
            // messages.
            Globals.twtl = new TextWriterTraceListener(m_log);
            Globals.eFileLevel = E_LOG_LEVEL.INFO;

            Directory.CreateDirectory(Globals.labwareFolder);
            // The plate definition comes from the LabwareFiles folder next to the test assembly;
            // plateFile is both where it is copied and what protocols name.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabwareFiles", "96_Well_Plate.ELF"), plateFile);
            Directory.CreateDirectory(Globals.objectiveFolder);
            Directory.CreateDirectory(Globals.protocolConfigurationFolder);
            // The folders are created and the objective list written before any window opens.
            ObjectiveLenPersistence.serializeListToXmlFile(new List<ObjectiveLensItem> { objective }, ObjectiveLenPersistence.path);

            // Any open form with a private instance field msgbox_text is treated as a message box.
            // ToList copies OpenForms first because closing a form changes that collection.
            m_messageBoxCloser.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        m_messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                }
            };
            m_messageBoxCloser.Start();

            // The protocol window is opened through the live window, whose protocolRunner performs
            // the runs.
            m_liveImageWindow = new LiveImageWindow();
            m_liveImageWindow.Show();
            m_protocolWindow = m_liveImageWindow.showProtocolWindow();
            // Waits up to 10 s for stage initialisation; pumpUntil returns on a timeout without
            // failing.
            pumpUntil(() => Globals.stageController.OneStepInitializationComplete(), 10);
        }

        public void Dispose()
        {
            // A test that fails mid-run leaves the protocol running, so it is stopped before the
            // windows are disposed.
            if (m_liveImageWindow.protocolRunner.running)
            {
                m_protocolWindow.stopProtocol();
            }
            m_messageBoxCloser.Stop();
            m_protocolWindow.Dispose();
            m_liveImageWindow.Close();
            m_liveImageWindow.Dispose();
            // Logging is detached and switched off so that nothing writes into this test's
            // StringWriter afterwards.
            Globals.twtl = null;
            Globals.eFileLevel = E_LOG_LEVEL.OFF;
            TestPaths.RestoreSettings(m_settings);
            Directory.SetCurrentDirectory(m_startFolder);
        }

        /// <summary>Sets a setting for this test only (no Save); Dispose puts all settings back.</summary>
        void set(string name, object value)
        {
            // Changes only the in-memory settings; since nothing is saved, RestoreSettings in
            // Dispose is enough to undo it.
            Properties.Settings.Default[name] = value;
        }

        static string plateFile { get { return Path.Combine(Globals.labwareFolder, "96_Well_Plate.ELF"); } }

        /// <summary>
        /// Pumps messages every 5 ms until the condition holds or the time runs out; callers assert
        /// afterwards, since a timeout here raises nothing.
        /// </summary>
        static void pumpUntil(Func<bool> done, double seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>A protocol over the given plate wells ("column:row,...") without autofocus.</summary>
        static ProtocolParameters newProtocol(ProtocolParameters.RecordingModeOptions mode, string wells, bool white, bool blue)
        {
            ProtocolParameters protocol = new ProtocolParameters();
            protocol.ProtocolName = "test";
            protocol.RecordingMode = mode;
            protocol.whiteLedState = white;
            protocol.f1LedState = blue;
            protocol.whiteLedIllumination = 120;
            protocol.f1LedIllumination = 200;
            protocol.whiteLedExposure = 500;
            protocol.f1LedExposure = 500;
            protocol.enableAutoFocus = false;
            // An empty wells string turns the stage off, which gives the non-moving runs.
            protocol.stageEnabled = wells.Length > 0;
            protocol.labwareFilePath = plateFile;
            protocol.checkedWells = wells;
            protocol.VideoLengthSeconds = 1;
            protocol.CaptureEveryHours = 0;
            protocol.CaptureEveryMinutes = 0;
            // Capturing every 3 s over 6 s gives time-lapse runs two passes, numbered 000000 and
            // 000001.
            protocol.CaptureEverySeconds = 3;
            protocol.TotalPeriodHours = 0;
            protocol.TotalPeriodMinutes = 0;
            protocol.TotalPeriodSeconds = 6;
            return protocol;
        }

        /// <summary>Saves the protocol as test.epf and loads it in the protocol window.</summary>
        void load(ProtocolParameters protocol)
        {
            string path = Path.Combine(Globals.protocolConfigurationFolder, "test.epf");
            protocol.SaveDataToFile(path);
            // The window loads from ProtocolFilePath, so the path has to be set before
            // LoadDataFromFile.
            m_protocolWindow.ProtocolFilePath = path;
            m_protocolWindow.LoadDataFromFile();
        }

        /// <summary>Saves the protocol, loads it in the protocol window and presses Run Protocol.</summary>
        void pressRun(ProtocolParameters protocol)
        {
            load(protocol);
            control<Button>("runProtocolButton").PerformClick();
        }

        /// <summary>The protocol window's control of that name, in any tab.</summary>
        T control<T>(string name) where T : Control
        {
            // Find searches every nested control, tab pages included; Single fails when the name
            // is missing or appears twice.
            return (T)m_protocolWindow.Controls.Find(name, true).Single();
        }

        /// <summary>Selects the protocol window's tab of that text as a user does.</summary>
        TabPage selectTab(string text)
        {
            TabControl tabs = m_protocolWindow.Controls.OfType<TabControl>().Single();
            // Selecting the tab and then pumping lets handlers tied to the tab change run before
            // its controls are read.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == text);
            Application.DoEvents();
            return tabs.SelectedTab;
        }

        /// <summary>A left click at (x, y) in the control, as the control raises it.</summary>
        static void click(Control control, int x, int y)
        {
            // OnClick is protected, so it is invoked by reflection. It gets a MouseEventArgs, a
            // subclass of EventArgs, so handlers that read the click position get (x, y).
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>Runs the protocol to its end; returns the run's files relative to its folder.</summary>
        string[] run(ProtocolParameters protocol)
        {
            load(protocol);
            return run();
        }

        /// <summary>Presses Run Protocol and waits for the end; returns the run's files relative to its folder.</summary>
        string[] run()
        {
            // Cleared so a finish message left from an earlier run cannot end this wait.
            m_messages.Clear();
            control<Button>("runProtocolButton").PerformClick();
            // Allows up to 60 s for the whole run.
            pumpUntil(() => m_messages.Contains("Protocol has finished running."), 60);
            Assert.Contains("Protocol has finished running.", m_messages);
            Assert.Contains(" 2500 ", log);
            Assert.Contains("Protocol session completed", log);
            string folder = m_protocolWindow.ProtocolParameters.dateTimeDestinationFolder;
            // The run folder must end in "ProtocolImageData", one separator character, eight
            // digits, '_' and six digits.
            Assert.Matches(@"ProtocolImageData.\d{8}_\d{6}$", folder);
            // Substring drops the run folder and the separator after it, and separators become
            // '/', so the expected names read the same on any platform. The .epf protocol copies
            // are left out and the rest sorted.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(p => p.Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
                .Where(p => !p.EndsWith(".epf")).OrderBy(p => p).ToArray();
        }

        string log { get { return m_log.ToString(); } }

        [Fact]
        public void SingleImageRunOverTwoWellsShowsEachWellsImagesInTheReviewTab()
        {
            // Wells are "column:row" counted from 0, named by row letter and column plus one:
            // "0:0" is a1 and "1:1" is b2.
            string[] files = run(newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "0:0,1:1", true, true));

            // Each well gets a WHITE and an F1 image, plus a thumbnail of each, all with sequence
            // 000000 for the single pass.
            Assert.Equal(new[] {
                "Wella1/Image_Wella1_F1_000000.tif", "Wella1/Image_Wella1_WHITE_000000.tif",
                "Wella1/thumbnail/Image_Wella1_F1_000000.thumbnail.tif", "Wella1/thumbnail/Image_Wella1_WHITE_000000.thumbnail.tif",
                "Wellb2/Image_Wellb2_F1_000000.tif", "Wellb2/Image_Wellb2_WHITE_000000.tif",
                "Wellb2/thumbnail/Image_Wellb2_F1_000000.thumbnail.tif", "Wellb2/thumbnail/Image_Wellb2_WHITE_000000.thumbnail.tif" }, files);
            // Two wells times two LEDs gives four saved images; thumbnails are not counted.
            Assert.Equal(4, m_protocolWindow.ProtocolParameters.savedImages.Count);
            Assert.Contains("# wells snapped = 2", log);

            // The tab, first shown after the run, shows Blue; each channel chosen reads its thumbnails from the run's folder.
            TabPage review = selectTab("Image Review");
            ComboBox channels = control<ComboBox>("channelComboBox");
            // F1 is listed as "Blue" and WHITE as "Brightfield (White)", in that order.
            Assert.Equal(new object[] { "Blue", "Brightfield (White)" }, channels.Items.Cast<object>());
            // The first child of the tab holds 96 picture boxes, one per plate well, each tagged
            // with its well name.
            List<PictureBox> wells = review.Controls[0].Controls.OfType<PictureBox>().ToList();
            Assert.Equal(96, wells.Count);
            Assert.Equal(new[] { "a1", "b2" }, wells.Where(w => w.Image != null).Select(w => (string)w.Tag));
            // The item list is copied before the selection changes, so changing it does not
            // disturb the loop.
            foreach (object channel in channels.Items.Cast<object>().ToList())
            {
                channels.SelectedItem = channel;
                Assert.Equal(new[] { "a1", "b2" }, wells.Where(w => w.Image != null).Select(w => (string)w.Tag));
            }

            // Well a1 opens its viewer; its image, once chosen, opens in a SnapView.
            click(wells.Single(w => (string)w.Tag == "a1"), 30, 30);
            AllImageViewers viewer = Application.OpenForms.OfType<AllImageViewers>().Single();
            Button image = (Button)viewer.Controls.Find("noTilingButton", true).Single();
            Assert.True(image.Visible && image.Image != null);
            image.PerformClick();
            // Opening the chosen image from the viewer's picture box brings up exactly one
            // SnapView.
            click(viewer.Controls.Find("imagePictureBox", true).Single(), 10, 10);
            SnapView snap = Application.OpenForms.OfType<SnapView>().Single();
            Assert.Equal("Well a1, sequence 000000, No Tiling, ", snap.Text);
            // 64 is the image side set in the constructor.
            Assert.Equal(64, ((PictureBox)snap.Controls.Find("pictureBox", true).Single()).Image.Width);
            snap.Dispose();
            viewer.Dispose();
        }

        /// <summary>Positions at (x, 33 + x, 5) for each x given, their ids from the first unused letter on after skipped ones.</summary>
        static ROIData roiPositions(int skippedIds, params double[] xs)
        {
            // Placeholder entries go in first so the real positions come after them. Each
            // DeleteItem(0) then removes the current first entry, so skippedIds calls remove
            // exactly the placeholders.
            ROIData positions = new ROIData();
            for (int i = 0; i < skippedIds; ++i)
                positions.Append(0, 0, 5);
            foreach (double x in xs)
                positions.Append(x, 33 + x, 5);
            for (int i = 0; i < skippedIds; ++i)
                positions.DeleteItem(0);
            return positions;
        }

        /// <summary>In the stage tab, the ROI basis and Select ROI File with the positions, then Save, Run and the review tab.
        /// Checks that each row of the review shows its thumbnail of this run.</summary>
        void runOverRoiFileAndReview(ROIData positions, string name)
        {
            string roiFile = Path.Combine(Globals.roiPositionsFolder, name);
            // The positions folder must already exist; the ROI test creates it first.
            positions.SaveToFile(roiFile);
            selectTab("X Y Z");
            // The stage is enabled and the XYZ basis chosen before the file is loaded.
            control<CheckBox>("enableStageCheckBox").Checked = true;
            control<RadioButton>("rbXYZPositionBasis").Checked = true;
            // The returned timer answers file dialogs with the ROI file's full path and is stopped
            // once the load button returns.
            Timer fileDialogAnswer = TestPaths.answerFileDialogs(Path.GetFullPath(roiFile));
            control<Button>("btnLoadXYZPositionsFile").PerformClick();
            fileDialogAnswer.Stop();
            // Saving after the load means the run uses this ROI file and not the one from the
            // previous call.
            control<Button>("protocolSaveButton").PerformClick();
            string[] files = run();
            string folder = m_protocolWindow.ProtocolParameters.dateTimeDestinationFolder;
            selectTab("Image Review");
            DataGridView grid = control<DataGridView>("roiImageReview");
            // The review grid needs one row per position.
            Assert.Equal(positions.List.Count, grid.Rows.Count);
            for (int i = 0; i < grid.Rows.Count; ++i)
            {
                // The label is "ROI-", the 1-based row number and that position's id. With eleven
                // positions, the id suffix keeps row 1's label apart from rows 10 and 11, since
                // Single fails on more than one match.
                string label = "ROI-" + (i + 1) + positions.List[i].id;
                using (Bitmap expected = new Bitmap(Path.Combine(folder, files.Single(f => f.Contains(label) && f.Contains("thumbnail/")))))
                {
                    // Column 5 must hold a bitmap equal, pixel for pixel, to this run's thumbnail,
                    // so a thumbnail left from an earlier run fails.
                    Bitmap shown = Assert.IsAssignableFrom<Bitmap>(grid.Rows[i].Cells[5].Value);
                    Assert.Equal(expected.Size, shown.Size);
                    for (int y = 0; y < expected.Height; ++y)
                        for (int x = 0; x < expected.Width; ++x)
                            Assert.Equal(expected.GetPixel(x, y), shown.GetPixel(x, y));
                }
            }
        }

        [Fact]
        public void RoiRunsShowTheirThumbnailsInTheReviewTabAlsoWhenTheRoiFileChangesBetweenRuns()
        {
            Directory.CreateDirectory(Globals.roiPositionsFolder);
            // A protocol without labware.
            ProtocolParameters protocol = newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "", true, false);
            protocol.labwareFilePath = "";
            load(protocol);
            runOverRoiFileAndReview(roiPositions(0, -15, -24), "two.roi");
            runOverRoiFileAndReview(roiPositions(0, -16, -19, -22), "three.roi");
            // The three placeholders shift the ids, so the rows must follow the ids in the file,
            // not fixed ones.
            runOverRoiFileAndReview(roiPositions(3, -17, -20, -23), "three-other-ids.roi");
            // ROI 1's row shows ROI 1 and not ROI 10 or 11.
            runOverRoiFileAndReview(roiPositions(0, -14, -15, -16, -17, -18, -19, -20, -21, -22, -23, -24), "eleven.roi");
        }

        [Fact]
        public void LabwareWellsAndTilesChosenInTheStageTabAreTheProtocols()
        {
            ProtocolParameters protocol = newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "", true, false);
            protocol.labwareFilePath = "";
            load(protocol);
            selectTab("X Y Z");
            control<CheckBox>("enableStageCheckBox").Checked = true;
            control<RadioButton>("rbLabwarePositionBasis").Checked = true;
            // The plate is chosen through the SelectMicroPlate dialog by file name, then OK.
            TestPaths.withDialog<MicroPlateView.SelectMicroPlate>(() => control<Button>("btnSelectLabwareFile").PerformClick(), dialog =>
            {
                ListBox list = (ListBox)dialog.Controls.Find("microPlateConfigurationListBox", true).Single();
                list.SelectedItem = "96_Well_Plate.ELF";
                ((Button)dialog.Controls.Find("okButton", true).Single()).PerformClick();
            });
            // Wells a1 and c2 (15-pixel squares after a header row and column).
            PictureBox plate = control<PictureBox>("microplatePictureBox");
            // The asserts below expect these two clicks to be stored as "0:0" and "1:2", column
            // first.
            click(plate, 22, 22);
            click(plate, 37, 52);
            // Unchecking one tile per well enables the tile selection window.
            control<CheckBox>("oneTilePerWellCheckBox").Checked = false;
            TestPaths.withDialog<BriroTra.ProtocolStage.TileSelectionForm>(() => control<Button>("tileSelectionWindowButton").PerformClick(), dialog =>
            {
                ((ComboBox)dialog.Controls.Find("tilingComboBox", true).Single()).SelectedItem = "3x3";
                Button[] tiles = dialog.Controls.Find("pictureBox", true).Single().Controls.OfType<Button>().ToArray();
                // With 3x3 tiling the asserts expect button 0 to be A1 and button 4 to be B2:
                // index 4 is row 4 / 3 = 1 (B), column 4 % 3 = 1 (2).
                tiles[0].PerformClick();
                tiles[4].PerformClick();
                ((Button)dialog.Controls.Find("okButton", true).Single()).PerformClick();
            });
            // Save writes the window's choices into its ProtocolParameters, which are read below.
            control<Button>("protocolSaveButton").PerformClick();

            ProtocolParameters chosen = m_protocolWindow.ProtocolParameters;
            Assert.Equal(plateFile, chosen.labwareFilePath);
            Assert.Equal("0:0,1:2", chosen.checkedWells);
            // 3x3 tiling gives 9 tiles per well.
            Assert.Equal(9, chosen.tilesPerWell);
            Assert.Equal(new[] { "A1", "B2" }, chosen.checkedTiles);
        }

        [Fact]
        public void ZStackAtOneWellSavesOneImagePerSliceEachAtItsOwnZ()
        {
            // Column 2, row 1 is well b3.
            load(newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "2:1", true, false));
            selectTab("Z Stack");
            control<CheckBox>("enableZStackCB").Checked = true;
            control<NumericUpDown>("nudZStartingPosition").Value = 5m;
            control<NumericUpDown>("nudZStackThickness").Value = 40;
            control<NumericUpDown>("nudStepSize").Value = 10;
            // A 40 thickness over a step of 10 gives 4 slices.
            Assert.Equal("4", control<TextBox>("tbNumberOfSlices").Text);
            control<Button>("protocolSaveButton").PerformClick();
            // The stack is centred on the stage's Z when the well is first imaged (a run refuses Z 0):
            // the Z the manual stage control would have left, 30 µm below the stand-in's focus.
            Globals.stageController.MoveZStageToAbsolutePositionMillimeters(5f);
            pumpUntil(() => Globals.stageController.zReachedCommandedPosition(), 10);
            string[] images = run().Where(f => !f.Contains("thumbnail")).ToArray();

            // Four slice images plus the well's plain image, sorted by name.
            Assert.Equal(new[] {
                "Wellb3/Image_Wellb3_Slice-1_WHITE_000000.tif", "Wellb3/Image_Wellb3_Slice-2_WHITE_000000.tif",
                "Wellb3/Image_Wellb3_Slice-3_WHITE_000000.tif", "Wellb3/Image_Wellb3_Slice-4_WHITE_000000.tif",
                "Wellb3/Image_Wellb3_WHITE_000000.tif" }, images);
            // Each slice is blurred by its own distance from the focus.
            string folder = m_protocolWindow.ProtocolParameters.dateTimeDestinationFolder;
            // Comparing the files' bytes as Base64 strings, the four slices must all differ.
            Assert.Equal(4, images.Take(4).Select(f => Convert.ToBase64String(File.ReadAllBytes(Path.Combine(folder, f)))).Distinct().Count());
        }

        [Fact]
        public void TimeLapseOverTwoWellsWritesEveryPassWithItsComposite()
        {
            set("createCompositeImages", true);
            // "0:0,1:0" are wells a1 and a2; composites are on through the setting above.
            string[] files = run(newProtocol(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, "0:0,1:0", true, true))
                .Where(f => !f.Contains("thumbnail")).ToArray();

            // Both passes of each well need WHITE, F1 and Composite images; each well also has one
            // script for its WHITE series.
            foreach (string well in new[] { "Wella1", "Wella2" })
            {
                foreach (string pass in new[] { "000000", "000001" })
                {
                    Assert.Contains(well + "/Image_" + well + "_WHITE_" + pass + ".tif", files);
                    Assert.Contains(well + "/Image_" + well + "_F1_" + pass + ".tif", files);
                    Assert.Contains(well + "/Image_" + well + "_Composite_" + pass + ".tif", files);
                }
                Assert.Contains(well + "/Image_" + well + "_WHITE.avs", files);
            }
            Assert.Contains("# microplate scans = 2", log);
        }

        [Fact]
        public void VideoTimeLapseOverTwoWellsWritesFramesAndOneScriptPerWellInEachPass()
        {
            // Video time lapse with F1 only over a1 and a2.
            ProtocolParameters protocol = newProtocol(ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION, "0:0,1:0", false, true);
            // Each well waits the LED on-time (0.5 s) before its 1 s clip: two passes take more than 6 s.
            protocol.TotalPeriodSeconds = 10;
            string[] files = run(protocol);

            // Each well of each pass gets its own folder. Substring(6) drops "PassN/" to leave the
            // well folder name, as in Image_Wella1_000000.tif.
            foreach (string folder in new[] { "Pass1/Wella1", "Pass1/Wella2", "Pass2/Wella1", "Pass2/Wella2" })
            {
                Assert.Contains(folder + "/Image_" + folder.Substring(6) + "_000000.tif", files);
                // Each well folder of a pass must hold exactly one script.
                Assert.Single(files, f => f.StartsWith(folder + "/") && f.EndsWith(".avs"));
            }
        }

        [Fact]
        public void NonMovingTimeLapseAndVideoRunWithoutMovingTheStage()
        {
            // With no wells the stage is off and time-lapse images go to one "Interval" folder,
            // numbered by pass.
            string[] files = run(newProtocol(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, "", true, false));
            Assert.Contains("Interval/Image_WHITE_000000.tif", files);
            Assert.Contains("Interval/Image_WHITE_000001.tif", files);

            m_messages.Clear();
            files = run(newProtocol(ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION, "", false, true));
            // Each video pass has its own IntervalN folder; the clip is named by pass number, with
            // frame numbers added after it.
            foreach (string pass in new[] { "Interval1/Image_F1_000000.tif", "Interval2/Image_F1_000001.tif" })
            {
                Assert.Contains(pass + "_000000.tif", files);
                Assert.Contains(pass + ".avs", files);
            }
            Assert.DoesNotContain(" 2684 ", log);
            // The stage's X must still read 0 after both non-moving runs.
            Assert.Equal(0f, Globals.stageController.XMillimeters);
        }

        [Fact]
        public void ProtocolSavedFromTheWindowAndLoadedKeepsItsValues()
        {
            // "3:2" is well c4.
            ProtocolParameters protocol = newProtocol(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, "0:0,3:2", true, true);
            protocol.UserNotes = "two wells";
            protocol.CaptureEveryMinutes = 7;
            protocol.TotalPeriodHours = 2;
            protocol.f1LedGain = 44;
            protocol.whiteLedIllumination = 99;
            protocol.tilesPerWell = 4;
            protocol.checkedTiles = new[] { "A1", "B2" };
            protocol.enableAutoFocus = true;
            protocol.blueLedForAutoFocusing = true;
            protocol.autoFocusRangeMicrometers = 150;
            string path = Path.Combine(Globals.protocolConfigurationFolder, "kept.epf");
            protocol.SaveDataToFile(path);
            m_protocolWindow.ProtocolFilePath = path;
            m_protocolWindow.LoadDataFromFile();
            // The file is emptied after loading, so its contents afterwards must come from the
            // window's own save.
            File.WriteAllText(path, "");
            Assert.True(m_protocolWindow.SaveDataIfNeeded(false));

            ProtocolParameters loaded = new ProtocolParameters();
            loaded.LoadDataFromFile(path);
            // The name comes from the file name "kept", not the "test" that newProtocol set.
            Assert.Equal("kept", loaded.ProtocolName);
            Assert.Equal("two wells", loaded.UserNotes);
            Assert.Equal(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, loaded.RecordingMode);
            // Seconds 3 and total seconds 6 come from newProtocol; minutes and hours are the
            // values set above.
            Assert.Equal(new[] { 7, 3, 2, 6 }, new[] { loaded.CaptureEveryMinutes, loaded.CaptureEverySeconds, loaded.TotalPeriodHours, loaded.TotalPeriodSeconds });
            Assert.Equal(new[] { true, true, false }, new[] { loaded.whiteLedState, loaded.f1LedState, loaded.f2LedState });
            // Exposure 500 comes from newProtocol.
            Assert.Equal(new[] { 99, 44, 500 }, new[] { loaded.whiteLedIllumination, loaded.f1LedGain, loaded.f1LedExposure });
            Assert.Equal("0:0,3:2", loaded.checkedWells);
            Assert.Equal(plateFile, loaded.labwareFilePath);
            Assert.Equal(4, loaded.tilesPerWell);
            Assert.Equal(new[] { "A1", "B2" }, loaded.checkedTiles);
            // The stage is on because wells were given.
            Assert.True(loaded.enableAutoFocus && loaded.blueLedForAutoFocusing && loaded.stageEnabled);
            Assert.Equal(150m, loaded.autoFocusRangeMicrometers);
        }

        [Fact]
        public void RunIsRefusedWithoutAnObjectiveOrWithoutAnLed()
        {
            ProtocolParameters protocol = newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "0:0", true, false);
            protocol.enableAutoFocus = true;
            // With autofocus on and the objective list deleted, Run must stop with exactly one
            // no-objective message.
            File.Delete(ObjectiveLenPersistence.path);
            pressRun(protocol);
            pumpUntil(() => m_messages.Count > 0, 10);
            Assert.StartsWith("No objective lens is selected.", Assert.Single(m_messages));

            m_messages.Clear();
            // With neither LED on, Run must stop with the illumination message, matched as the
            // program words it.
            pressRun(newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "0:0", false, false));
            pumpUntil(() => m_messages.Count > 0, 10);
            Assert.StartsWith("You a have not selected an illumination source", Assert.Single(m_messages));

            Assert.False(m_liveImageWindow.protocolRunner.running);
            // Neither refused press may start a run or create a run folder.
            Assert.False(Directory.Exists(Globals.defaultProtocolImageDataFolder) && Directory.GetDirectories(Globals.defaultProtocolImageDataFolder).Length > 0);
        }
    }
}
