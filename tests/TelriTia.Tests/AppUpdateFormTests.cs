/*
 * Shows an AppUpdateForm under the en-US UI culture and reads its private controls by reflection.
 * The tests check page switching, the resize animation, DPI-scaled dialog sizes, opener texts,
 * version labels and progress. Each test gets a fresh form, which is disposed after it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GFWizardBase;
using TelriTia.Updater;
using Xunit;

namespace TelriTia.Tests
{
    public class AppUpdateFormTests : IDisposable
    {
        readonly AppUpdateForm form;

        public AppUpdateFormTests()
        {
            // Fixes the culture so the asserted English texts are the ones shown.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            form = new AppUpdateForm();
            // Child controls report Visible as true only while their parent is shown, so the
            // visibility asserts need this.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Reads a private field by name, and AppUpdaterTests uses it too. An unknown name makes
        /// GetField return null and GetValue throw.
        /// </summary>
        internal static T Get<T>(AppUpdateForm form, string field)
        {
            return (T)typeof(AppUpdateForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        T Get<T>(string field)
        {
            return Get<T>(form, field);
        }

        /// <summary>
        /// Each row gives the page, the opener and the tab index. It then says whether Cancel is
        /// visible and enabled, whether Install/Relaunch is visible, and the status text, or null
        /// for no check. On install only the firmware opener keeps Cancel.
        /// </summary>
        [Theory]
        [InlineData("checking", "appupdater", 1, true, false, "Checking for updates...")]
        [InlineData("download", "appupdater", 1, true, false, "Downloading...")]
        [InlineData("install", "appupdater", 1, false, true, "Ready to install")]
        [InlineData("install", "firmwareupdater", 1, true, true, "Ready to update")]
        [InlineData("up-to-date", "appupdater", 2, false, false, null)]
        [InlineData("error", "appupdater", 3, false, false, null)]
        [InlineData("main", "appupdater", 0, false, false, null)]
        public void SwitchPage_SelectsTheTabAndButtons(string page, string opener, int tab, bool cancel, bool relaunch, string status)
        {
            form.Opener = opener;
            // Disabled first, so the Enabled assert shows that SwitchPage turns Cancel back on
            // wherever it is shown.
            Get<Button>("btn_cancel").Enabled = false;
            form.SwitchPage(page);

            Assert.Equal(tab, Get<TabControl>("tabControl").SelectedIndex);
            Assert.Equal(cancel, Get<Button>("btn_cancel").Visible);
            Assert.Equal(cancel, Get<Button>("btn_cancel").Enabled);
            Assert.Equal(relaunch, Get<Button>("btn_InstallRelaunch").Visible);
            if (status != null)
            {
                Assert.Equal(status, Get<Label>("lbl_status").Text);
            }
        }

        /// <summary>
        /// Pumps messages with DoEvents every 10 ms until AfterResizeWindow fires, and returns
        /// false after 5 seconds.
        /// </summary>
        bool Resized()
        {
            bool done = false;
            form.AfterResizeWindow += () => done = true;
            Stopwatch watch = Stopwatch.StartNew();
            while (!done && watch.Elapsed < TimeSpan.FromSeconds(5))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done;
        }

        [Fact]
        public void SwitchPage_AnimatesTheWindowToThePageSizeAndShowsTheNotesAfter()
        {
            form.SwitchPage("main");
            // The release notes stay hidden until the resize to the main page ends.
            Assert.False(Get<WebBrowser>("releaseNotes").Visible);
            Assert.True(Resized());
            Assert.Equal(590, form.Width);
            Assert.Equal(370, form.Height);
            Assert.True(Get<WebBrowser>("releaseNotes").Visible);

            form.SwitchPage("checking");
            Assert.True(Resized());
            // 429×169 is also what GetDialogWidth and GetDialogHeight give at scaling factor 1.0
            // below.
            Assert.Equal(429, form.Width);
            Assert.Equal(169, form.Height);
        }

        /// <summary>
        /// Overwrites LocalizedForm's private scalingFactor and calls its private size methods by
        /// reflection. At 1.5, 169×1.5 = 253.5 rounds up to 254.
        /// </summary>
        [Theory]
        [InlineData(1.0f, 429, 169)]
        [InlineData(1.5f, 689, 254)]
        public void DialogSize_GrowsAboveNinetySixDpiRoundingUp(float factor, int width, int height)
        {
            typeof(LocalizedForm).GetField("scalingFactor", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, factor);
            Func<string, int> size = name => (int)typeof(LocalizedForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            Assert.Equal(width, size("GetDialogWidth"));
            Assert.Equal(height, size("GetDialogHeight"));
        }

        [Fact]
        public void Opener_SetsTheTitleAndInstallButton()
        {
            // The firmware opener sets the firmware title and button text and disables Skip, and
            // switching back restores all three.
            form.Opener = "firmwareupdater";
            Assert.Equal("Firmware Update", form.Text);
            Assert.Equal("Update", Get<Button>("btn_InstallRelaunch").Text);
            Assert.False(Get<Button>("btn_skip").Enabled);

            form.Opener = "appupdater";
            Assert.Equal("Software Update", form.Text);
            Assert.Equal("Install and Relaunch", Get<Button>("btn_InstallRelaunch").Text);
            Assert.True(Get<Button>("btn_skip").Enabled);
        }

        [Fact]
        public void SetVersions_TrimsToThreePartsAndFallsBackToTheCurrentVersion()
        {
            // Arguments are the current version, then the new one, and each is cut to three parts.
            // A null new version shows the current one in both labels.
            form.SetVersions("1.2.3.4", "2.0.1.9");
            Assert.StartsWith("TelriTia 2.0.1 is now available (you have 1.2.3).", Get<Label>("lbl_desc").Text);

            form.SetVersions("1.2.3.4", null);
            Assert.StartsWith("TelriTia 1.2.3 is now available (you have 1.2.3).", Get<Label>("lbl_desc").Text);
            Assert.Equal("TelriTia 1.2.3 is currently the newest version available.", Get<Label>("lbl_upToDate_desc").Text);
            Assert.Equal("You're up-to-date!", Get<Label>("lbl_up_to_date").Text);
        }

        [Fact]
        public void UpdateProgress_ShowsThePercentAndRejectsValuesOutOfRange()
        {
            form.UpdateProgress(42);
            Assert.Equal("Downloading...(42%)", Get<Label>("lbl_status").Text);
            Assert.Equal(42, Get<ProgressBar>("progressBar1").Value);

            // 101 is past the bar's range and must throw, not be clamped.
            Assert.Throws<ArgumentOutOfRangeException>(() => form.UpdateProgress(101));
        }
    }
}
