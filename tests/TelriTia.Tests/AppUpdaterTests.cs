/*
 * Runs the shared AppUpdater.Instance end to end against an RSS feed, a notes page and a zip
 * package. These are written to a per-test temp folder and linked by file URIs. The open dialog is
 * read from the updater's private form field, which is null when no dialog is open. Its controls
 * are touched only through Invoke on the thread that owns it. WaitFor polls because clicks and
 * downloads finish after the calls that start them.
 */
using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.CSharp;
using TelriTia.Updater;
using Xunit;

namespace TelriTia.Tests
{
    /// <summary>
    /// Runs AppUpdater.Instance, as Program does, against a feed and package that each test writes to a temp folder.
    /// </summary>
    public class AppUpdaterTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "telritia-tests-" + Guid.NewGuid());
        /// <summary>
        /// One singleton is shared by all tests, so any state a test changes, such as
        /// CurrentVersion, must be restored.
        /// </summary>
        readonly AppUpdater updater = AppUpdater.Instance;

        public AppUpdaterTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (Form != null)
            {
                CloseForm();
            }
            Directory.Delete(dir, true);
        }

        bool CloseForm()
        {
            AppUpdateForm form = Form;
            // Close has to run on the form's own thread, and the updater is then expected to clear
            // its form field.
            form.Invoke((Action)form.Close);
            return WaitFor(() => Form == null);
        }

        AppUpdateForm Form
        {
            get { return (AppUpdateForm)typeof(AppUpdater).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(updater); }
        }

        T Control<T>(string field)
        {
            return AppUpdateFormTests.Get<T>(Form, field);
        }

        int Tab
        {
            get { return (int)Form.Invoke((Func<int>)(() => Control<TabControl>("tabControl").SelectedIndex)); }
        }

        void Click(string button)
        {
            Form.Invoke((Action)(() => Control<Button>(button).PerformClick()));
        }

        /// <summary>
        /// Polls every 100 ms and returns false after 20 seconds, so a hang fails an assert instead
        /// of blocking the run.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20))
                {
                    return false;
                }
                Thread.Sleep(100);
            }
            return true;
        }

        string Link(string name)
        {
            return new Uri(Path.Combine(dir, name)).AbsoluteUri;
        }

        /// <summary>
        /// Writes the notes and a one-item RSS feed with category App in domain telritia and links
        /// into the test folder, then points the updater at it. package may name a missing or
        /// non-zip file.
        /// </summary>
        void Feed(string version, string package = "package.zip")
        {
            File.WriteAllText(Path.Combine(dir, "notes.html"), "<h3>Notes</h3>");
            XElement item = AppCastTests.Item(version, "App", "telritia");
            item.Element("releaseNotesLink").Value = Link("notes.html");
            item.Element("enclosure").SetAttributeValue("url", Link(package));
            new XElement("rss", new XElement("channel", item)).Save(Path.Combine(dir, "appcast.xml"));
            updater.AppCastUrl = Link("appcast.xml");
        }

        /// <summary>
        /// Creates package.zip with one entry, either empty or copied from file, so the entry's
        /// name decides whether the package offers an .msi.
        /// </summary>
        void Package(string entry, string file = null)
        {
            using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, "package.zip"), ZipArchiveMode.Create))
            {
                if (file == null)
                {
                    zip.CreateEntry(entry);
                }
                else
                {
                    zip.CreateEntryFromFile(file, entry);
                }
            }
        }

        /// <summary>
        /// Reads the saved skip version and empties it, so that the next check shows the feed's version again.
        /// </summary>
        static string TakeSkipVersionFromConfigFile()
        {
            // update_skipVersion must already exist in the test host's exe config, or the indexer
            // returns null and reading Value throws.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string skip = config.AppSettings.Settings["update_skipVersion"].Value;
            config.AppSettings.Settings["update_skipVersion"].Value = "";
            config.Save(ConfigurationSaveMode.Modified);
            return skip;
        }

        bool DownloadReachesTheInstallPage()
        {
            // Install/Relaunch shows only on the install page, so its appearance marks the
            // download as done.
            Click("btn_install");
            return WaitFor(() => (bool)Form.Invoke((Func<bool>)(() => Control<Button>("btn_InstallRelaunch").Visible)));
        }

        void Check()
        {
            updater.CheckAllUpdates(appcast => false, appcast => string.Empty, appcast => { });
        }

        [Fact]
        public void Check_NewerItem_ShowsItThenDownloadReachesTheInstallPage()
        {
            // The .msi entry is named after the version, and the download is expected to unpack it
            // into a folder under the temp path.
            Package("TelriTia-9.0.0.msi");
            Feed("9.0.0");
            Check();
            // Tab 0 offers the update. It must name the feed's 9.0.0 and the host's 1.0.0, which
            // the not-newer test also treats as current.
            Assert.Equal(0, Tab);
            Assert.Contains("9.0.0", Control<Label>("lbl_desc").Text);
            Assert.Contains("1.0.0", Control<Label>("lbl_desc").Text);

            Assert.True(DownloadReachesTheInstallPage());
            Assert.Equal(1, Tab);
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "g-raid", "TelriTia-9.0.0.msi")));
        }

        [Fact]
        public void InstallAndRelaunch_RunsTheDownloadedInstallerAndClosesTheDialog()
        {
            string installer = Path.Combine(dir, "installer.exe");
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "installer", "Installer.cs");
            // The installer program is compiled to a real exe and zipped under the .msi name, so
            // clicking Install/Relaunch runs something.
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromFile(new CompilerParameters { GenerateExecutable = true, OutputAssembly = installer }, source);
            Assert.False(compiled.Errors.HasErrors);
            Package("TelriTia-9.0.0.msi", installer);
            Feed("9.0.0");
            Check();
            Assert.True(DownloadReachesTheInstallPage());

            Click("btn_InstallRelaunch");
            Assert.True(WaitFor(() => Form == null));
            // That program logs its own path beside itself, so the .msi name in the log proves
            // that the unpacked file was what ran.
            string log = Path.Combine(Path.GetTempPath(), "g-raid", "installer.log");
            Assert.True(WaitFor(() => File.Exists(log)));
            Assert.Contains("TelriTia-9.0.0.msi", File.ReadAllText(log));
        }

        [Fact]
        public void Check_WhenTheLastCheckTimeCannotBeSaved_StillShowsTheNewerItem()
        {
            // Without update_lastCheck the last check time cannot be saved. The finally block
            // restores it as 0 for later tests.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("update_lastCheck");
            config.Save(ConfigurationSaveMode.Modified);
            try
            {
                Feed("9.0.0");
                Check();
                Assert.Equal(0, Tab);
            }
            finally
            {
                config.AppSettings.Settings.Add("update_lastCheck", "0");
                config.Save(ConfigurationSaveMode.Modified);
            }
        }

        /// <summary>
        /// A package with no .msi entry, a missing package file and a non-zip file must each end on
        /// tab 3, the error page.
        /// </summary>
        [Theory]
        [InlineData("readme.txt", "package.zip")]
        [InlineData("TelriTia-9.0.0.msi", "missing.zip")]
        [InlineData("TelriTia-9.0.0.msi", "notes.html")]
        public void Download_WithoutAnInstallerOrAReadablePackage_ShowsTheErrorPage(string entry, string link)
        {
            Package(entry);
            Feed("9.0.0", link);
            Check();
            Click("btn_install");
            Assert.True(WaitFor(() => Tab == 3));
        }

        [Fact]
        public void Check_NotNewer_ShowsUpToDate()
        {
            // The same as the running version, so tab 2, the up-to-date page, is shown.
            Feed("1.0.0");
            Check();
            Assert.Equal(2, Tab);
        }

        [Fact]
        public void SkipThisVersion_SavesItToTheConfigFile()
        {
            Feed("8.0.0");
            Check();
            // Skip closes the dialog and should save 8.0.0 as update_skipVersion.
            Click("btn_skip");
            Assert.True(WaitFor(() => Form == null));

            Assert.Equal("8.0.0", TakeSkipVersionFromConfigFile());
        }

        [Fact]
        public void RemindMeLater_ClosesWithoutSkippingTheVersion()
        {
            Feed("8.0.0");
            Check();
            Click("btn_remindLater");
            Assert.True(WaitFor(() => Form == null));
            // Remind me later must leave the setting empty.
            Assert.Equal("", TakeSkipVersionFromConfigFile());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CancelOrCloseWhileChecking_EndsTheCheckAndTheNextCheckRunsAgain(bool cancel)
        {
            Feed("8.0.0");
            Exception error = null;
            // Check runs on a worker thread because it is expected not to return while the
            // checking page, tab 1, is open.
            Thread check = new Thread(() =>
            {
                try
                {
                    Check();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            check.Start();
            Assert.True(WaitFor(() => Form != null && Form.IsHandleCreated));
            Assert.Equal(1, Tab);
            if (cancel)
            {
                Click("btn_cancel");
                Assert.True(WaitFor(() => Form == null));
            }
            else
            {
                Assert.True(CloseForm());
            }
            // Cancel or close must let the check end within 20 seconds without throwing. A second
            // Check must then run afresh up to the main page.
            Assert.True(check.Join(TimeSpan.FromSeconds(20)));
            Assert.Null(error);

            Check();
            Assert.Equal(0, Tab);
        }

        [Fact]
        public void Hooks_AppendReleaseNotesOrContinueToTheNextStep()
        {
            Feed("9.0.0");
            // The first hook returns true and the second hook's HTML is appended to the feed's
            // notes. The third hook must not run when a newer version exists.
            updater.CheckAllUpdates(appcast => true, appcast => "<p>Firmware</p>", appcast => Assert.Fail("no next step"));
            Assert.Equal("<h3>Notes</h3><p>Firmware</p>", updater.appcast.GetAppItem().ReleaseNotes);
            Assert.True(CloseForm());

            Feed("1.0.0");
            AppCast next = null;
            // With nothing newer, the third hook gets the updater's own appcast and the dialog
            // stays on tab 1.
            updater.CheckAllUpdates(appcast => true, appcast => string.Empty, appcast => next = appcast);
            Assert.Same(updater.appcast, next);
            Assert.Equal(1, Tab);
        }

        /// <summary>
        /// Against a current 1.2.3, a higher major, minor or patch is newer. A two-part 2.0 is not,
        /// and neither is a version equal to SkipVersion.
        /// </summary>
        [Theory]
        [InlineData("2.0.0", "", true)]
        [InlineData("1.3.0", "", true)]
        [InlineData("1.2.4", "", true)]
        [InlineData("1.2.3", "", false)]
        [InlineData("1.1.9", "", false)]
        [InlineData("0.9.9", "", false)]
        [InlineData("2.0", "", false)]
        [InlineData("2.0.0", "2.0.0", false)]
        public void HasNewerVersion_ComparesMajorMinorAndPatchAndHonoursTheSkippedVersion(string version, string skip, bool newer)
        {
            string current = updater.CurrentVersion;
            updater.appcast = new AppCast();
            updater.appcast.Parse(AppCastTests.Item(version, "App", "telritia"));
            updater.SkipVersion = skip;
            updater.CurrentVersion = "1.2.3";
            try
            {
                Assert.Equal(newer, updater.HasNewerVersion);
            }
            finally
            {
                // Restores the shared updater's version for later tests.
                updater.CurrentVersion = current;
            }
        }
    }
}
