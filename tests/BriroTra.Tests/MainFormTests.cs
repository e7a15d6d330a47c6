/*
 * Exercises the main window, its menus and the windows they open, reaching private controls and
 * handlers through reflection. Each instance snapshots the settings and moves to a fresh temporary
 * folder, and openMainForm moves again and shows a new main window. field and call look up private
 * instance members by name, menuItem finds a menu entry by its exact text including the ampersand,
 * and rgbImage writes a flat-coloured image. Modal dialogs go through TestPaths.withDialog with
 * one action that opens the dialog and one that works inside it, and globals a test changes are
 * put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BriroTra.Tests
{
    /// <summary>The main window's menus and the windows they open, in a fresh data root each.</summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Snapshot of the settings, restored in Dispose so one test's changes do not reach the
        /// next.
        /// </summary>
        readonly Dictionary<string, object> m_settings = TestPaths.SettingsNow();

        public MainFormTests()
        {
            // Relative data folders such as the objective and capture folders resolve inside this
            // fresh folder.
            Directory.SetCurrentDirectory(TestPaths.NewTempFolder());
        }

        public void Dispose()
        {
            TestPaths.RestoreSettings(m_settings);
        }

        /// <summary>The main window without the live window (eShow is not MICROSCOPE).</summary>
        static MainForm openMainForm()
        {
            // A second fresh folder per window, so files from an earlier window never show up.
            Directory.SetCurrentDirectory(TestPaths.NewTempFolder());
            Globals.eShow = E_SHOW.NOTHING;
            Program.frmMain = new MainForm();
            Program.frmMain.Show();
            // Lets the messages queued by Show run before the test touches the window.
            Application.DoEvents();
            return Program.frmMain;
        }

        static object field(object target, string name)
        {
            // Only non-public instance fields declared on the runtime type are found; a public or
            // inherited private field gives null here and GetValue then throws.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        static void call(object target, string method, params object[] args)
        {
            // Same lookup rule as field; a name with several overloads would throw instead of
            // choosing one.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        static ToolStripMenuItem menuItem(MainForm form, string menu, string item)
        {
            // First throws when no entry matches, so a renamed menu fails the test at once; texts
            // include their ampersand.
            ToolStripMenuItem top = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == menu);
            return top.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == item);
        }

        static string rgbImage(string folder, string name, Color color, ImageFormat format, int width = 40)
        {
            string path = Path.Combine(folder, name);
            // Height is always 30; width defaults to 40 but can be varied to test row padding.
            using (Bitmap bitmap = new Bitmap(width, 30, PixelFormat.Format32bppArgb))
            {
                // Color.Red and three-argument FromArgb are fully opaque, so every pixel has the
                // same colour.
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(path, format);
            }
            return path;
        }

        // In the second case each row is padded (41 pixels are 123 bytes, stored in 124).
        [Theory, InlineData(40), InlineData(41)]
        public void CompositeFromTwoImageFilesIsWrittenAndOpenedInAViewer(int width)
        {
            MainForm main = openMainForm();
            string folder = TestPaths.NewTempFolder(), output = Path.Combine(folder, "out");
            // A 32-bit PNG (read as the 24-bit image written) and, last, a JPEG: the output takes the last file's type.
            string blue = rgbImage(folder, "blue.png", Color.FromArgb(10, 20, 200), ImageFormat.Png, width);
            string green = rgbImage(folder, "green.jpg", Color.FromArgb(30, 150, 40), ImageFormat.Jpeg, width);

            CompositeImageFromDiskFiles composite = new CompositeImageFromDiskFiles(main);
            composite.Show(main);
            ((CheckBox)field(composite, "m_checkBoxWhite")).Checked = false;
            ((CheckBox)field(composite, "m_checkBoxRed")).Checked = false;
            ((TextBox)field(composite, "m_tbxBluePath")).Text = blue;
            ((TextBox)field(composite, "m_tbxGreenPath")).Text = green;
            ((TextBox)field(composite, "m_textBoxOutputFolder")).Text = output;
            // The button handler is called directly with the dialog as sender, as a click would.
            call(composite, "Create_Click", composite, EventArgs.Empty);
            Application.DoEvents();

            // Single also checks that nothing else lands at the top level; the thumbnail goes to a
            // subfolder.
            string written = Directory.GetFiles(output).Single();
            // Eleven digits in the name, and the extension from the last input file.
            Assert.Matches(@"Composite_\d{11}\.jpg$", written);
            Assert.True(File.Exists(Path.Combine(output, "thumbnail", Path.GetFileNameWithoutExtension(written) + ".thumbnail.jpg")));
            using (Bitmap result = new Bitmap(written))
            {
                Color pixel = result.GetPixel(5, 5);
                // With red unchecked and no red image, red stays near 0 while green and blue come
                // from their files; a tolerance of 12 absorbs JPEG loss.
                Assert.True(pixel.R < 12 && Math.Abs(pixel.G - 150) < 12 && Math.Abs(pixel.B - 200) < 12, pixel.ToString());
            }
            // The composite opens as an MDI child of the main window, and exactly one viewer is
            // expected.
            ImageViewForm viewer = main.MdiChildren.OfType<ImageViewForm>().Single();
            Assert.Equal("Image View: " + Path.GetFileName(written), viewer.Text);
            composite.Close();
            main.Close();
        }

        [Fact]
        public void ObjectiveListSavedFromTheSelectionIsReadBackAndSelected()
        {
            MainForm main = openMainForm();
            // Created first, since the list is written into this folder.
            Directory.CreateDirectory(Globals.objectiveFolder);
            ObjectiveLenPersistence.serializeListToXmlFile(new List<ObjectiveLensItem>
            {
                new ObjectiveLensItem(4f, "Plan with a long description", 2.2f, 512, 0.1f, 0.05f, 0.005f),
                new ObjectiveLensItem(10f, "Fluor", 0.9f, 512, 0.25f, 0.02f, 0.002f),
                new ObjectiveLensItem(40f, "Plan", 0.22f, 512, 0.65f, 0.005f, 0.001f),
            }, ObjectiveLenPersistence.path);

            // Delete the first lens and choose the 40x: the list saved is shorter than the file.
            TestPaths.withDialog<ObjectiveLensSelection>(() => menuItem(main, "&Configuration", "Select &Objective...").PerformClick(), dialog =>
            {
                ListBox list = (ListBox)field(dialog, "objectiveListBox");
                // Deleting index 0 removes the 4x lens, leaving the 10x and the 40x.
                list.SelectedIndex = 0;
                call(dialog, "deleteSelectedItemButton_Click", dialog, EventArgs.Empty);
                // After the delete, index 1 is the 40x lens.
                list.SelectedIndex = 1;
                ((Button)field(dialog, "okButton")).PerformClick();
            });

            List<ObjectiveLensItem> read = new List<ObjectiveLensItem>();
            ObjectiveLenPersistence.deserializeXmlFileToList(read, ObjectiveLenPersistence.path);
            // Read back through the same persistence class, the file holds only the two lenses
            // left in the list.
            Assert.Equal(new[] { "10.0x, Fluor", "40.0x, Plan" }, read.Select(i => i.ToString()));
            // The chosen lens is stored as a single comma-separated string.
            Assert.Equal("40.0,Plan,0.220,512,0.65,0.005000,0.001000", Globals.selectedObjective);
            Assert.True(ObjectiveLensItem.itemExist(Globals.selectedObjective, Globals.objectiveFolder));
            main.Close();
        }

        [Fact]
        public void LogLineReachesTheLoggerWindowOnceItExists()
        {
            // Saved and restored in finally, because it is a global that other tests read.
            bool visibleAtStart = Globals.ynStartWithLogVisible;
            Globals.ynStartWithLogVisible = true;
            // Clears any log target a previous test left in the global, so only the new window's
            // logger can receive lines.
            Globals.pfncLog = null;
            // INFO lets the test line through the display filter.
            Globals.eDisplayLevel = E_LOG_LEVEL.INFO;
            try
            {
                // "Main window created" is logged before the logger exists.
                MainForm main = openMainForm();
                // The logger exists as an MDI child because the flag above asks for it at start.
                LoggerForm logger = main.MdiChildren.OfType<LoggerForm>().Single();
                Assert.True(logger.Visible);
                logger.Close();     // only hides it
                // The menu shows the same instance again rather than creating a new one.
                menuItem(main, "&Window", "&Logger").PerformClick();
                Assert.True(logger.Visible);
                Program.Log(2600, "after the logger");
                Application.DoEvents();

                string text = ((RichTextBox)field(logger, "m_rtbx1")).Text;
                // The message id appears followed by a space.
                Assert.Contains("2600 ", text);
                Assert.Contains("after the logger", text);
                // A line logged before the logger existed is not replayed into it.
                Assert.DoesNotContain("Main window created", text);
                main.Close();
            }
            finally
            {
                Globals.ynStartWithLogVisible = visibleAtStart;
            }
        }

        [Fact]
        public void ClosingTheMainWindowClosesTheShownLogger()
        {
            bool visibleAtStart = Globals.ynStartWithLogVisible;
            Globals.ynStartWithLogVisible = true;
            try
            {
                MainForm main = openMainForm();
                LoggerForm logger = main.MdiChildren.OfType<LoggerForm>().Single();
                logger.Close();     // the user's close only hides it
                Assert.False(logger.IsDisposed);
                menuItem(main, "&Window", "&Logger").PerformClick();
                Assert.True(logger.Visible);
                // Exit disposes the main window, and with it the logger that was only hidden
                // earlier.
                menuItem(main, "&File", "E&xit").PerformClick();
                Assert.True(main.IsDisposed);
                Assert.True(logger.IsDisposed);
            }
            finally
            {
                Globals.ynStartWithLogVisible = visibleAtStart;
            }
        }

        [Fact]
        public void LoggerOptionsChangeTheLevelsInGlobals()
        {
            // Both level strings are saved so finally can put them and their enums back.
            string display = Globals.strLogDisplayLevel, file = Globals.strLogFileLevel;
            // A logger of its own, not a child of a main window.
            LoggerForm logger = new LoggerForm();
            logger.Show();
            Globals.strLogDisplayLevel = "Information";
            string shown = null;
            try
            {
                // The logger's context-menu handler opens the options dialog.
                TestPaths.withDialog<LoggerOptsForm>(() => call(logger, "cmnuLoggerProperties_Click", logger, EventArgs.Empty), options =>
                {
                    shown = options.logDisplayLevel;
                    options.logDisplayLevel = "Error";
                    options.logFileLevel = "Warning";
                    ((Button)field(options, "btnClose")).PerformClick();
                });
                // The dialog starts from the display level held in the globals.
                Assert.Equal("Information", shown);
                // Closing the dialog updates the enums and the strings together.
                Assert.Equal(E_LOG_LEVEL.ERROR, Globals.eDisplayLevel);
                Assert.Equal(E_LOG_LEVEL.WARNING, Globals.eFileLevel);
                Assert.Equal("Error", Globals.strLogDisplayLevel);

                // Information no longer reaches the logger; an error does.
                Program.Log(3000, "an information line");
                Program.Log(7000, "an error line");
                Application.DoEvents();
                // Read straight from the logger's private text box.
                string text = ((RichTextBox)field(logger, "m_rtbx1")).Text;
                Assert.DoesNotContain("an information line", text);
                Assert.Contains("an error line", text);
            }
            finally
            {
                Globals.strLogDisplayLevel = display;
                Globals.strLogFileLevel = file;
                Globals.eDisplayLevel = Program.StringTo_elog(display);
                Globals.eFileLevel = Program.StringTo_elog(file);
                logger.Hide();
                logger.Close();
            }
        }

        [Fact]
        public void ViewerOpenedOnADirectoryStepsToTheNextImage()
        {
            MainForm main = openMainForm();
            string folder = TestPaths.NewTempFolder();
            // Extensions in either case; the single-channel folder holds an image too, which is not listed.
            rgbImage(folder, "a.png", Color.Red, ImageFormat.Png);
            rgbImage(folder, "b.JPG", Color.Green, ImageFormat.Jpeg);
            rgbImage(folder, "c.tif", Color.Blue, ImageFormat.Tiff);
            Directory.CreateDirectory(Globals.strOnDemandSingleChannelFolder);
            // Taken relative to the current folder, so it lies outside the folder being viewed.
            rgbImage(Globals.strOnDemandSingleChannelFolder, "other.png", Color.White, ImageFormat.Png);

            // What Open Directory does once the folder is chosen (SelectDirectory stores it).
            Globals.strLastCapturePathFile = folder;
            // In this mode a new viewer loads the folder's first image and stores its full path in
            // the global.
            Globals.eShow = E_SHOW.DIRECTORY_OPEN;
            ImageViewForm viewer = new ImageViewForm();
            viewer.MdiParent = main;
            viewer.Show();
            Application.DoEvents();
            Assert.Equal(Path.Combine(folder, "a.png"), Globals.strLastCapturePathFile);

            // PageDown goes through the main window's key handler, which steps the viewer to the
            // next image.
            call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.PageDown));
            Assert.Equal(Path.Combine(folder, "b.JPG"), Globals.strLastCapturePathFile);
            Assert.Equal("Image View: b.JPG", viewer.Text);
            call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.PageDown));
            // Two more steps go from b to c and then wrap back to a, so the list holds exactly
            // three images.
            call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.PageDown));
            Assert.Equal(Path.Combine(folder, "a.png"), Globals.strLastCapturePathFile);
            main.Close();
        }

        [Fact]
        public void FileSentByASecondCopyOpensInAViewer()
        {
            MainForm main = openMainForm();
            string file = rgbImage(TestPaths.NewTempFolder(), "sent.png", Color.Red, ImageFormat.Png);

            // The message as Program.Main's second copy builds it (no message crosses processes under Mono).
            DEFS.COPYDATASTRUCT stCDS = new DEFS.COPYDATASTRUCT();
            // The length of the path string, one byte per character in ANSI and no terminator
            // counted.
            stCDS.s32DataSize = file.Length;
            stCDS.iptrLP = Marshal.StringToHGlobalAnsi(file);
            // The structure is copied to unmanaged memory and its address becomes the message's
            // lParam.
            IntPtr iptrData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEFS.COPYDATASTRUCT)));
            Marshal.StructureToPtr(stCDS, iptrData, false);
            // WndProc is called directly with WM_COPYDATA and a zero wParam.
            call(main, "WndProc", Message.Create(main.Handle, DEFS.WM_COPYDATA, IntPtr.Zero, iptrData));
            // Freed after the call returns; the window has handled the message by then, as the
            // assertion below shows.
            Marshal.FreeHGlobal(stCDS.iptrLP);
            Marshal.FreeHGlobal(iptrData);

            Assert.Equal("Image View: sent.png", main.MdiChildren.OfType<ImageViewForm>().Single().Text);
            main.Close();
        }

        [Fact]
        public void ViewerPreferencesAreSavedAndTheViewerUsesThem()
        {
            bool fullPath = Globals.ynImageViewFullPath;
            // Saved so finally can put the viewer preferences back.
            int width = Globals.s32SelectionWidth, height = Globals.s32SelectionHeight;
            // Off at the start, so the title first shows only the file name.
            Globals.ynImageViewFullPath = false;
            try
            {
                MainForm main = openMainForm();
                // Last Image opens whatever path this global holds.
                Globals.strLastCapturePathFile = rgbImage(TestPaths.NewTempFolder(), "a.png", Color.Red, ImageFormat.Png);
                menuItem(main, "&File", "&Last Image").PerformClick();
                ImageViewForm viewer = main.MdiChildren.OfType<ImageViewForm>().Single();
                Assert.Equal("Image View: a.png", viewer.Text);

                // 'P' in the viewer opens its preferences.
                TestPaths.withDialog<IVOptsForm>(() => call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.P)), options =>
                {
                    ((CheckBox)field(options, "m_chkFullPathInTitle")).Checked = true;
                    ((TextBox)field(options, "m_tbxSelectionWidth")).Text = "24";
                    ((TextBox)field(options, "m_tbxSelectionHeight")).Text = "16";
                    ((Button)field(options, "m_bntSave")).PerformClick();
                });
                Assert.True(Globals.ynImageViewFullPath);
                Assert.Equal(24, Globals.s32SelectionWidth);
                Assert.Equal(16, Globals.s32SelectionHeight);
                // After saving, the title shows the full path.
                Assert.Equal("Image View: " + Globals.strLastCapturePathFile, viewer.Text);
                // The default selection uses the saved size, so the status label ends with
                // ":24,16".
                call(viewer, "cmnuViewSetDefaultSelection_Click", viewer, EventArgs.Empty);
                Assert.EndsWith(":24,16", ((ToolStripStatusLabel)field(viewer, "m_slblReady")).Text);
                main.Close();
            }
            finally
            {
                Globals.ynImageViewFullPath = fullPath;
                Globals.s32SelectionWidth = width;
                Globals.s32SelectionHeight = height;
            }
        }

        [Fact]
        public void DescriptionAddedAndChangedInTheExifPropertiesIsWrittenToTheTiff()
        {
            MainForm main = openMainForm();
            Globals.g_clsExif = new ExifClass();    // as Program.Main makes it
            // libgdiplus writes a TIFF's own tags, but no ImageDescription.
            Globals.strLastCapturePathFile = rgbImage(TestPaths.NewTempFolder(), "slide.tif", Color.Blue, ImageFormat.Tiff);
            menuItem(main, "&File", "&Last Image").PerformClick();
            ImageViewForm viewer = main.MdiChildren.OfType<ImageViewForm>().Single();
            // Reads TIFF tag 270 as ASCII without trailing NULs; the bitmap is disposed at once so
            // the file is not held open when the next save rewrites it.
            Func<string> description = () =>
            {
                using (Bitmap written = new Bitmap(Globals.strLastCapturePathFile))
                    return Encoding.ASCII.GetString(written.GetPropertyItem(270).Value).TrimEnd('\0');
            };

            TestPaths.withDialog<PropertiesForm>(() => call(viewer, "cmnuViewEXIFProperties_Click", viewer, EventArgs.Empty), properties =>
            {
                ((ToolStripMenuItem)field(properties, "cmnuPropsAdd")).PerformClick();
                ((TextBox)field(properties, "m_tbxPropValue")).Text = "Kidney section";
                // Apply is called directly, then the save menu writes the value into the file.
                call(properties, "m_btnApply_Click", properties, EventArgs.Empty);
                ((ToolStripMenuItem)field(properties, "cmnuPropsSave")).PerformClick();
            });
            Assert.Equal("Kidney section", description());

            // Modify the description chosen in the list.
            TestPaths.withDialog<PropertiesForm>(() => call(viewer, "cmnuViewEXIFProperties_Click", viewer, EventArgs.Empty), properties =>
            {
                ListView list = (ListView)field(properties, "m_lvw1");
                // Single requires exactly one description entry, so the edit changes it rather
                // than adding a second.
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "TYP_ExifImgDescription").Selected = true;
                // Double-clicking loads the chosen entry's value into the edit box.
                call(properties, "m_lvw1_DoubleClick", list, EventArgs.Empty);
                TextBox value = (TextBox)field(properties, "m_tbxPropValue");
                Assert.Equal("Kidney section", value.Text);
                value.Text = "Liver section";
                call(properties, "m_btnApply_Click", properties, EventArgs.Empty);
                ((ToolStripMenuItem)field(properties, "cmnuPropsSave")).PerformClick();
            });
            Assert.Equal("Liver section", description());
            main.Close();
        }

        [Fact]
        public void AboutShowsTheVersionBitnessAndWebPortAndSystemInfoStartsTheRegistrysProgram()
        {
            MainForm main = openMainForm();
            // A port set in memory only (as HttpTests does), put back before anything saves the settings.
            string port = Globals.strHttpPort, version = null, bitness = null, web = null, dataFolder = Directory.GetCurrentDirectory();
            // The file the started program writes, which the test polls below.
            string record = Path.Combine(TestPaths.NewTempFolder(), "msinfo32.log");
            // In memory only; finally puts the old value back.
            Properties.Settings.Default.strHttpPort = "8123";
            // The registry stand-in names stubs/msinfo32 from the folder of the README's start command.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(TestPaths.RepoRoot, "stubs", "registry"));
            // Inherited by the started program, which writes its record to this path.
            Environment.SetEnvironmentVariable("MSINFO32_LOG", record);
            Directory.SetCurrentDirectory(TestPaths.RepoRoot);
            try
            {
                TestPaths.withDialog<AboutForm>(() => menuItem(main, "&Help", "&About...").PerformClick(), about =>
                {
                    version = ((Label)field(about, "descriptionLabel")).Text;
                    bitness = ((Label)field(about, "lblProcessBitness")).Text;
                    // The labels are read while the dialog is still open.
                    web = ((Label)field(about, "m_lblHttpInterface")).Text;
                    ((Button)field(about, "m_btnSysInfo")).PerformClick();
                    ((Button)field(about, "m_btnOK")).PerformClick();
                });
                // Polls up to ten seconds, since the started program runs apart from the test; it
                // stops once the record names this machine.
                for (DateTime end = DateTime.Now.AddSeconds(10); !(File.Exists(record) && File.ReadAllText(record).Contains(Environment.MachineName)) && DateTime.Now < end; )
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
            finally
            {
                Properties.Settings.Default.strHttpPort = port;
                // Back to the data folder, so later steps do not work from the repository root.
                Directory.SetCurrentDirectory(dataFolder);
            }
            Assert.Contains(Environment.MachineName, File.ReadAllText(record));
            // The version label is built from the assembly's informational version attribute.
            Assert.Equal("Lumaview -Series v" + typeof(MainForm).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, version);
            // IntPtr.Size is 8 in a 64-bit process, giving "64".
            Assert.Equal("Running in a " + (IntPtr.Size * 8) + " bit process.", bitness);
            // The label shows the port set in memory above.
            Assert.Equal("Http Interface:8123", web);
            main.Close();
        }
    }
}
