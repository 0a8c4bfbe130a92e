/*
 * Checks a remote XML feed for a newer release, shows the result in a dialog, and on request
 * downloads a zip, extracts its installer and runs it before quitting the application.
 * CheckAllUpdates drives the flow: it opens the dialog on its own STA thread, loads the feed,
 * compares versions and switches the dialog page. Button events from the dialog call back into the
 * On* handlers, which download, skip, cancel or install. Every call that touches the dialog goes
 * through InvokeAction, which does nothing once the dialog has closed and form is null. Settings
 * keys in the exe config hold the skipped version and the last check time across runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using GFWizardBase;
using System.ComponentModel;

namespace TelriTia.Updater
{
    /// <summary>
    /// Single shared instance through Instance; the constructor is protected, so subclasses can
    /// still create their own.
    /// </summary>
    public class AppUpdater: BaseWizard
    {
        #region protected static fields
        /// <summary>
        /// Static, so a cancel is seen by the checking flow and by ShowMainForm, which both stop
        /// early when it is set.
        /// </summary>
        protected static bool cancelUpdate = false;
        #endregion

        #region private static fields
        private static readonly AppUpdater instance = new AppUpdater();
        #endregion

        #region protected fields
        protected string Name;
        protected AppUpdateForm form;
        /// <summary>
        /// Full path of the downloaded zip inside ExtractPath.
        /// </summary>
        protected string tempZipFile;
        /// <summary>
        /// Path the installer will have after extraction; set by Unzip and started by
        /// OnInstallUpdate.
        /// </summary>
        protected string tempFile;
        protected WebClient client;
        protected Action<bool> OnCloseCallback;
        #endregion

        #region public properties
        public AppCast appcast;
        public string AppCastUrl { get; set; }
        public string SkipVersion { get; set; }
        public string CurrentVersion { get; set; }
        #endregion

        #region protected constructors
        protected AppUpdater()
        {
           
            Name = "appupdater";
            AppCastUrl = ConfigurationManager.AppSettings["AppCastURL"].ToString();
            Console.WriteLine("Release ===");

            var version = typeof(AppUpdater).Assembly.GetName().Version.ToString();
            // we don't care to compare the app's Revision, so we strip it from the actual runing version object.
            CurrentVersion = version.Remove(version.Length - 2, 2);
        }
        #endregion

        #region virtual properties
        /// <summary>
        /// True only when the feed has an item, its version differs from the skipped one, and it is
        /// strictly greater than CurrentVersion.
        /// </summary>
        public virtual bool HasNewerVersion
        {
            get
            {
                AppCastItem item = appcast.GetAppItem();
                return (item != null && item.Version != SkipVersion && CompareVersions(item.Version, CurrentVersion));
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Resets the cancel flag and the close callback first, because the instance is shared and
        /// kept from any earlier run.
        /// </summary>
        public void CheckAllUpdates(Func<AppCast, bool> OnAppCastDownloaded, Func<AppCast, string> GetAdditionalReleaseNotes, Action<AppCast> ContinueNextStep)
        {
            cancelUpdate = false;
            OnCloseCallback = null;

            SkipVersion = System.Configuration.ConfigurationManager.AppSettings["update_skipVersion"].ToString();

            // Returns once the dialog has loaded, so the calls below can reach it through
            // InvokeAction.
            ShowUpdatesForm("checking", null); // show our form with the checking page.
            Thread.Sleep(1000); // wait a bit
            bool hasAdditionalRequirements = false;
            if (DownloadAppCast())
            {
                // The caller's callback says whether extra requirements apply; that flag decides
                // between ContinueNextStep and the up-to-date page when no newer version exists.
                hasAdditionalRequirements = OnAppCastDownloaded(appcast);
                if (HasNewerVersion)
                {
                    // new version
                    ShowMainForm(hasAdditionalRequirements, GetAdditionalReleaseNotes);
                    return;
                }
                else
                {
                    Console.Write("Download Successful");
                }
            }
            else
            {
                Console.Write("Download Failed");
            }

            Thread.Sleep(1000);
            // A cancel pressed while the feed was loading is honoured here.
            if (cancelUpdate) {
                OnCancelDownload(); // just close the form
                return;
            }
            if (hasAdditionalRequirements) {
                ContinueNextStep(appcast);
                return;
            }

            InvokeAction(() => {
                form.SetVersions(CurrentVersion, null);
                form.SwitchPage("up-to-date");
            });
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Builds a fresh AppCast on each call and returns false if the feed cannot be read or
        /// parsed; a failed save of the check time is only logged and still returns true.
        /// </summary>
        protected bool DownloadAppCast()
        {
            appcast = new AppCast();

            try
            {
                XDocument xml;
                // DTD processing is prohibited, so a feed carrying a DTD fails to load and the
                // method returns false.
                using (var reader = XmlReader.Create(AppCastUrl, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                {
                    xml = XDocument.Load(reader);
                }
                foreach (var item in xml.Root.Elements("channel").Elements("item"))
                {
                    appcast.Parse(item);
                }

                //Save to config file; the feed stands even where that fails.
                try
                {
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    KeyValueConfigurationCollection settings = config.AppSettings.Settings;

                    // Stored as seconds since 1970, the form that CheckedToday reads back.
                    settings["update_lastCheck"].Value = Now().ToString();

                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name); // Update the in-memory ConfigurationSectionCollection object with the new value.
                }
                catch (Exception e)
                {
                    Console.WriteLine("Saving the last check failed: " + e.Message);
                }

                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Saves the file under the last segment of the link, so "a/b/notes.html" becomes
        /// notes.html in the temp folder; any failure yields an empty string.
        /// </summary>
        public string GetReleaseNotes(AppCastItem item)
        {
            string filename = item.ReleaseNotesLink.Split('/').Last();
            string filepath = Path.Combine(Path.GetTempPath(), filename);

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(item.ReleaseNotesLink, filepath);
                }

                if (File.Exists(filepath)) return File.ReadAllText(filepath);
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Invoke is synchronous, so the caller waits until the dialog thread has run the action.
        /// </summary>
        protected void InvokeAction(Action callback)
        {
            if (form == null) return; // the dialog is closed
            if (form.InvokeRequired)
            {
                form.Invoke(callback);
            }
            else
            {
                callback();
            }
        }

        /// <summary>
        /// Release notes are fetched on the calling thread before the dialog is touched, and any
        /// additional notes are appended after them.
        /// </summary>
        public virtual void ShowMainForm(bool additionalCheckRequired, Func<AppCast, string> GetAdditionalReleaseNotes)
        {
            if (cancelUpdate) return;
            AppCastItem item = appcast.GetAppItem();
           
            item.ReleaseNotes = GetReleaseNotes(item);

            if (additionalCheckRequired)
            {
                string additionalReleaseNotes = GetAdditionalReleaseNotes(appcast);
                item.ReleaseNotes += additionalReleaseNotes;
            }

            InvokeAction(() => {
                form.SetVersions(CurrentVersion, item.Version);
                form.SetReleaseNotes(item.ReleaseNotes);
                form.SwitchPage("main");
            });
        }

        /// <summary>
        /// The dialog runs on its own STA thread, because ShowDialog blocks until it closes and
        /// Windows Forms needs a single-threaded apartment.
        /// </summary>
        public void ShowUpdatesForm(string startUpPage, Action<AppUpdateForm> OnFormCreated)
        {
            ManualResetEvent loaded = new ManualResetEvent(false);
            // start in a new thread
            Thread thread = new Thread(() =>
            {
                form = new AppUpdateForm();
                form.Opener = Name;
                form.StartUpPage = startUpPage;
                form.SkipUpdate += OnSkipUpdate;
                form.RemindMeLater += OnRemindMeLater;
                form.Download += OnDownload;
                form.CancelDownload += OnCancelDownload;
                form.InstallUpdate += OnInstallUpdate;
                form.Load += delegate { loaded.Set(); };

                if (OnFormCreated != null) OnFormCreated(form);
                form.BringToFront();
                form.ShowDialog();

                // After the dialog closes, the handlers are detached and form is cleared, so later
                // InvokeAction calls do nothing.
                form.SkipUpdate -= OnSkipUpdate;
                form.RemindMeLater -= OnRemindMeLater;
                form.Download -= OnDownload;
                form.CancelDownload -= OnCancelDownload;
                form.InstallUpdate -= OnInstallUpdate;
                form = null;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            loaded.WaitOne(); // the form has its window, so InvokeAction reaches it
        }

        /// <summary>
        /// Hides the dialog, waits half a second, then closes it; errors from either step are
        /// swallowed, and the close callback, if set, receives false.
        /// </summary>
        public void CloseUpdatesForm()
        {
            DeleteTempZipFile();

            try
            {
                InvokeAction(() =>
                {
                    form.Visible = false;
                });
            }
            catch { }

            // close the form.
            Thread.Sleep(500);
            try
            {
                InvokeAction(() =>
                {
                    form.Close();
                });
            }
            catch { }

            if (OnCloseCallback != null) OnCloseCallback(false);
        }

        /// <summary>
        /// Example: stored 1000, now 50000, difference 49000 is under 86400 seconds (one day), so
        /// the result is true.
        /// </summary>
        protected bool CheckedToday()
        {
            var lastCheck = System.Convert.ToInt32(ConfigurationManager.AppSettings["update_lastCheck"].ToString());
            return (Now() - lastCheck) < 86400;
        }

        protected long Now()
        {
            // Ticks since 1970 divided by ticks per second give Unix-style seconds.
            long num = DateTime.UtcNow.Ticks - DateTime.Parse("01/01/1970 00:00:00").Ticks;
            num /= TimeSpan.TicksPerSecond; //Convert windows ticks to seconds
            return num;
        }

        /// <summary>
        /// Compares the first three numeric parts in order; "2.1.0" against "2.0.9" is true, equal
        /// versions are false, and a list with fewer than three parts gives false.
        /// </summary>
        protected virtual bool CompareVersions(string v1, string v2)
        {           
            // int.Parse throws on any part that is not a number.
            var l1 = v1.Split('.').Select(int.Parse).ToList();
            var l2 = v2.Split('.').Select(int.Parse).ToList();

            // l1 > l2
            if (l1.Count >= 3 && l2.Count >= 3)
            {
                if (l1[0] > l2[0] ||
                    (l1[0] == l2[0] && l1[1] > l2[1]) ||
                    (l1[0] == l2[0] && l1[1] == l2[1] && l1[2] > l2[2])
                  )
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region form events
        /// <summary>
        /// Stores the feed item's version as update_skipVersion, so the next check treats that
        /// version as not newer.
        /// </summary>
        protected virtual void OnSkipUpdate()
        {
            AppCastItem item = appcast.GetAppItem();
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationCollection settings = config.AppSettings.Settings;

            settings["update_skipVersion"].Value = item.Version.ToString();

            config.Save(ConfigurationSaveMode.Modified);
            // Refreshes the cached section so the new value is read in this run without a restart.
            ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
            Console.WriteLine("Saving to config file....");
            CloseUpdatesForm();
        }

        protected virtual void OnRemindMeLater()
        {
            CloseUpdatesForm();
        }

        protected virtual void OnDownload()
        {
            StartDownload(appcast.GetAppItem());
        }

        /// <summary>
        /// Clears earlier files from ExtractPath and any old zip before downloading, so extraction
        /// does not meet existing files.
        /// </summary>
        protected void StartDownload(AppCastItem item)
        {
            string filename = item.GetFileName();
            EmptyExtractPath();

            tempZipFile = Path.Combine(ExtractPath, filename);

            DeleteTempZipFile();
            InvokeAction(() => {
                form.SetStatusText(filename);
            });

            Thread.Sleep(500);
            Uri uri = new Uri(item.DownloadLink);
            client = new WebClient();
            client.DownloadFileCompleted += DownloadCompleted;
            client.DownloadProgressChanged += DownloadProgressChanged;          
            // Asynchronous; progress and completion arrive through the two handlers, which reach
            // the dialog through InvokeAction.
            client.DownloadFileAsync(uri, tempZipFile);
        }

        protected virtual void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            InvokeAction(() => {
                form.UpdateProgress(e.ProgressPercentage);
            });
        }

        /// <summary>
        /// A cancel closes the dialog, an error shows the error page, and success extracts the
        /// installer, removes the zip and switches to the install page.
        /// </summary>
        protected virtual void DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                CloseUpdatesForm();
            }
            else if (e.Error != null)
            {
                ShowDownloadError();
            }
            else
            {
                // Disables cancelling once the download is complete, since extraction has no
                // cancel path.
                InvokeAction(() => {
                    form.DisableCancelDownloadButton();
                });

                Thread.Sleep(1000);
                if (!Unzip(tempZipFile))
                {
                    ShowDownloadError();
                }
                else
                {

                    Thread.Sleep(500);
                    DeleteTempZipFile();

                    Thread.Sleep(1500);
                    InstallUpdate();
                }
            }
        }

        protected void ShowDownloadError()
        {
            InvokeAction(() => {
                form.ShowDownloadError();
            });
        }

        /// <summary>
        /// client is still null if no download has started; the exception from CancelAsync is
        /// caught and the dialog is still closed.
        /// </summary>
        protected virtual void OnCancelDownload()
        {
            cancelUpdate = true;
            try
            {
                client.CancelAsync();
            }
            catch { }
            
            CloseUpdatesForm();
        }

        protected virtual void OnInstallUpdate()
        {
            // Hides and closes the dialog on its own thread before the installer starts.
            InvokeAction(() =>
            {
                if (form != null)
                {
                    form.Visible = false;

                    Thread.Sleep(1000);
                    form.Close();
                }
            });

            if (File.Exists(tempFile))
            {
                // Opens the extracted installer through the shell, then the whole application
                // quits.
                Process.Start(tempFile);
            }
            BaseWizard.Instance.QuitApp(); // quit the whole application!!
        }

        protected virtual void InstallUpdate()
        {
            InvokeAction(() => {
                form.SwitchPage("install");
            });
        }

        protected void DeleteTempZipFile()
        {
            if (File.Exists(tempZipFile))
            {
                try
                {
                    File.Delete(tempZipFile);
                }
                catch { }
            }
        }

        protected void DeleteTempFile()
        {
            if (File.Exists(tempFile))
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// Scans the entries for the first one ending in .msi and extracts the archive only if one
        /// exists; returns true only when an installer was found and extraction succeeded.
        /// </summary>
        protected virtual bool Unzip(string zipFile)
        {
            tempFile = null;
            try
            {
                using (var zip = ZipFile.OpenRead(zipFile))
                {
                    foreach (var entry in zip.Entries)
                    {
                        if (entry.FullName.EndsWith(".msi", StringComparison.OrdinalIgnoreCase))
                        {
                            // Built from the entry's full name, which matches where
                            // ExtractToDirectory will write it.
                            tempFile = Path.Combine(ExtractPath, entry.FullName);
                            break;
                        }
                    }
                }
            }
            catch { }

            if (tempFile != null)
            {
                try
                {
                    ZipFile.ExtractToDirectory(zipFile, ExtractPath);
                    return true;
                }
                catch { }
            }

            return false;
        }

        /// <summary>
        /// Creates the folder under the temp path on each access if it is missing.
        /// </summary>
        protected string ExtractPath
        {
            get
            {
                string path = Path.Combine(Path.GetTempPath(), "g-raid");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Deletes only the files at the top level, so subfolders stay; failures are ignored.
        /// </summary>
        protected void EmptyExtractPath()
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(ExtractPath);

                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
            }
            catch { }
        }
        #endregion

        #region public
        /// <summary>
        /// Releases the WebClient from the last download, if there was one.
        /// </summary>
        public void Dispose()
        {
            if (client != null) client.Dispose();
        }
        #endregion

        #region public static
        public static AppUpdater Instance { get { return instance; } }
        #endregion
    }
}
