using System;
using System.Collections.Generic;
using System.Diagnostics;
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
        readonly List<string> m_messages = new List<string>();
        readonly Timer m_messageBoxCloser = new Timer() { Interval = 100 };
        readonly StringWriter m_log = new StringWriter();
        readonly string m_startFolder = Directory.GetCurrentDirectory();
        readonly Dictionary<string, object> m_settings = new Dictionary<string, object>();
        readonly LiveImageWindow m_liveImageWindow;
        readonly ProtocolTabbedForm m_protocolWindow;

        public ProtocolTests()
        {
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
            ObjectiveLensItem objective = new ObjectiveLensItem(10f, "Plan10", 1.0f, 64, 0.25f, 0.02f, 0.002f);
            set("selectedObjective", objective.formatForPersistence());
            Globals.twtl = new TextWriterTraceListener(m_log);
            Globals.eFileLevel = E_LOG_LEVEL.INFO;

            Directory.CreateDirectory(Globals.labwareFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabwareFiles", "96_Well_Plate.ELF"), plateFile);
            Directory.CreateDirectory(Globals.objectiveFolder);
            Directory.CreateDirectory(Globals.protocolConfigurationFolder);
            ObjectiveLenPersistence.serializeListToXmlFile(new List<ObjectiveLensItem> { objective }, ObjectiveLenPersistence.path);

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

            m_liveImageWindow = new LiveImageWindow();
            m_liveImageWindow.Show();
            m_protocolWindow = m_liveImageWindow.showProtocolWindow();
            pumpUntil(() => Globals.stageController.OneStepInitializationComplete(), 10);
        }

        public void Dispose()
        {
            if (m_liveImageWindow.protocolRunner.running)
            {
                m_protocolWindow.stopProtocol();
            }
            m_messageBoxCloser.Stop();
            m_protocolWindow.Dispose();
            m_liveImageWindow.Close();
            m_liveImageWindow.Dispose();
            Globals.twtl = null;
            Globals.eFileLevel = E_LOG_LEVEL.OFF;
            foreach (KeyValuePair<string, object> setting in m_settings)
            {
                Properties.Settings.Default[setting.Key] = setting.Value;
            }
            Directory.SetCurrentDirectory(m_startFolder);
        }

        /// <summary>Sets a setting for this test only (no Save); Dispose puts the old value back.</summary>
        void set(string name, object value)
        {
            m_settings[name] = Properties.Settings.Default[name];
            Properties.Settings.Default[name] = value;
        }

        static string plateFile { get { return Path.Combine(Globals.labwareFolder, "96_Well_Plate.ELF"); } }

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
            protocol.stageEnabled = wells.Length > 0;
            protocol.labwareFilePath = plateFile;
            protocol.checkedWells = wells;
            protocol.VideoLengthSeconds = 1;
            protocol.CaptureEveryHours = 0;
            protocol.CaptureEveryMinutes = 0;
            protocol.CaptureEverySeconds = 3;
            protocol.TotalPeriodHours = 0;
            protocol.TotalPeriodMinutes = 0;
            protocol.TotalPeriodSeconds = 6;
            return protocol;
        }

        /// <summary>Saves the protocol, loads it in the protocol window and presses Run Protocol.</summary>
        void pressRun(ProtocolParameters protocol)
        {
            string path = Path.Combine(Globals.protocolConfigurationFolder, "test.epf");
            protocol.SaveDataToFile(path);
            m_protocolWindow.ProtocolFilePath = path;
            m_protocolWindow.LoadDataFromFile();
            ((Button)m_protocolWindow.Controls.Find("runProtocolButton", false)[0]).PerformClick();
        }

        /// <summary>Runs the protocol to its end; returns the run's files relative to its folder.</summary>
        string[] run(ProtocolParameters protocol)
        {
            pressRun(protocol);
            pumpUntil(() => m_messages.Contains("Protocol has finished running."), 60);
            Assert.Contains("Protocol has finished running.", m_messages);
            Assert.Contains(" 2500 ", log);
            Assert.Contains("Protocol session completed", log);
            string folder = m_protocolWindow.ProtocolParameters.dateTimeDestinationFolder;
            Assert.Matches(@"ProtocolImageData.\d{8}_\d{6}$", folder);
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(p => p.Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
                .Where(p => !p.EndsWith(".epf")).OrderBy(p => p).ToArray();
        }

        string log { get { return m_log.ToString(); } }

        [Fact]
        public void SingleImageRunOverTwoWellsWritesOneImagePerWellAndChannelForTheReviewTab()
        {
            string[] files = run(newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "0:0,1:1", true, true));

            Assert.Equal(new[] {
                "Wella1/Image_Wella1_F1_000000.tif", "Wella1/Image_Wella1_WHITE_000000.tif",
                "Wella1/thumbnail/Image_Wella1_F1_000000.thumbnail.tif", "Wella1/thumbnail/Image_Wella1_WHITE_000000.thumbnail.tif",
                "Wellb2/Image_Wellb2_F1_000000.tif", "Wellb2/Image_Wellb2_WHITE_000000.tif",
                "Wellb2/thumbnail/Image_Wellb2_F1_000000.thumbnail.tif", "Wellb2/thumbnail/Image_Wellb2_WHITE_000000.thumbnail.tif" }, files);
            Assert.Equal(4, m_protocolWindow.ProtocolParameters.savedImages.Count);
            Assert.Contains("# wells snapped = 2", log);
        }

        [Fact]
        public void TimeLapseOverTwoWellsWritesEveryPassWithItsComposite()
        {
            set("createCompositeImages", true);
            string[] files = run(newProtocol(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, "0:0,1:0", true, true))
                .Where(f => !f.Contains("thumbnail")).ToArray();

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
            string[] files = run(newProtocol(ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION, "0:0,1:0", false, true));

            foreach (string folder in new[] { "Pass1/Wella1", "Pass1/Wella2", "Pass2/Wella1", "Pass2/Wella2" })
            {
                Assert.Contains(folder + "/Image_" + folder.Substring(6) + "_000000.tif", files);
                Assert.Single(files, f => f.StartsWith(folder + "/") && f.EndsWith(".avs"));
            }
        }

        [Fact]
        public void NonMovingTimeLapseAndVideoRunWithoutMovingTheStage()
        {
            string[] files = run(newProtocol(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, "", true, false));
            Assert.Contains("Interval/Image_WHITE_000000.tif", files);
            Assert.Contains("Interval/Image_WHITE_000001.tif", files);

            m_messages.Clear();
            files = run(newProtocol(ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION, "", false, true));
            foreach (string pass in new[] { "Interval1/Image_F1_000000.tif", "Interval2/Image_F1_000001.tif" })
            {
                Assert.Contains(pass + "_000000.tif", files);
                Assert.Contains(pass + ".avs", files);
            }
            Assert.DoesNotContain(" 2684 ", log);
            Assert.Equal(0f, Globals.stageController.XMillimeters);
        }

        [Fact]
        public void ProtocolSavedFromTheWindowAndLoadedKeepsItsValues()
        {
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
            File.WriteAllText(path, "");
            Assert.True(m_protocolWindow.SaveDataIfNeeded(false));

            ProtocolParameters loaded = new ProtocolParameters();
            loaded.LoadDataFromFile(path);
            Assert.Equal("kept", loaded.ProtocolName);
            Assert.Equal("two wells", loaded.UserNotes);
            Assert.Equal(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, loaded.RecordingMode);
            Assert.Equal(new[] { 7, 3, 2, 6 }, new[] { loaded.CaptureEveryMinutes, loaded.CaptureEverySeconds, loaded.TotalPeriodHours, loaded.TotalPeriodSeconds });
            Assert.Equal(new[] { true, true, false }, new[] { loaded.whiteLedState, loaded.f1LedState, loaded.f2LedState });
            Assert.Equal(new[] { 99, 44, 500 }, new[] { loaded.whiteLedIllumination, loaded.f1LedGain, loaded.f1LedExposure });
            Assert.Equal("0:0,3:2", loaded.checkedWells);
            Assert.Equal(plateFile, loaded.labwareFilePath);
            Assert.Equal(4, loaded.tilesPerWell);
            Assert.Equal(new[] { "A1", "B2" }, loaded.checkedTiles);
            Assert.True(loaded.enableAutoFocus && loaded.blueLedForAutoFocusing && loaded.stageEnabled);
            Assert.Equal(150m, loaded.autoFocusRangeMicrometers);
        }

        [Fact]
        public void RunIsRefusedWithoutAnObjectiveOrWithoutAnLed()
        {
            ProtocolParameters protocol = newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "0:0", true, false);
            protocol.enableAutoFocus = true;
            File.Delete(ObjectiveLenPersistence.path);
            pressRun(protocol);
            pumpUntil(() => m_messages.Count > 0, 10);
            Assert.StartsWith("No objective lens is selected.", Assert.Single(m_messages));

            m_messages.Clear();
            pressRun(newProtocol(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "0:0", false, false));
            pumpUntil(() => m_messages.Count > 0, 10);
            Assert.StartsWith("You a have not selected an illumination source", Assert.Single(m_messages));

            Assert.False(m_liveImageWindow.protocolRunner.running);
            Assert.False(Directory.Exists(Globals.defaultProtocolImageDataFolder) && Directory.GetDirectories(Globals.defaultProtocolImageDataFolder).Length > 0);
        }
    }
}
