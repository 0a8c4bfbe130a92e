/*
 * Checks that BaseWizard.GetString picks the language from the thread's UI culture, and that every
 * listed key has a non-empty English and Japanese text. The assembly attribute turns off xUnit
 * parallelization, so tests that share the updater singleton, the config file and the thread
 * culture run one at a time.
 */
using System.Globalization;
using System.Threading;
using GFWizardBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelriTia.Tests
{
    public class BaseWizardTests
    {
        static readonly string[] Keys =
        {
            "new_version_desc", "remind_me_later", "install_update", "skip_this_version", "release_notes",
            "cancel", "sw_update", "install_relaunch", "downloading", "checking_updates", "ready_install",
            "ready_update", "download_error", "try_again", "update_available_desc", "newest_version_desc",
            "up_to_date", "Firmware_Update", "Update", "New_Firmware_Msg", "Current_Version", "New_Version",
            "FW_Up_to_date_desc", "Window_Title", "FW_Up_to_date"
        };

        /// <summary>
        /// Sets the culture only around the call and then restores it, so later tests keep their
        /// own culture.
        /// </summary>
        static string InCulture(string culture, string key)
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                return BaseWizard.GetString(key);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void GetString_FollowsTheUICulture()
        {
            // The invariant culture, whose two-letter code is "iv", falls through to English as
            // en-US does.
            Assert.Equal("Cancel", InCulture("", "cancel"));
            Assert.Equal("Cancel", InCulture("en-US", "cancel"));
            Assert.Equal("キャンセル", InCulture("ja-JP", "cancel"));
        }

        [Fact]
        public void GetString_HasEveryKeyInBothLanguages()
        {
            foreach (string key in Keys)
            {
                Assert.False(string.IsNullOrEmpty(InCulture("en-US", key)), key);
                Assert.False(string.IsNullOrEmpty(InCulture("ja-JP", key)), key);
            }
        }
    }
}
