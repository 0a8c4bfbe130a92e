/*
 * Holds one feed entry's fields as plain settable properties and derives the package file name
 * from the download link.
 */
using System.Linq;

namespace TelriTia.Updater
{
    public class AppCastItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public string DownloadLink { get; set; }
        public string ReleaseNotesLink { get; set; }
        public string ReleaseNotes { get; set; }
        public long Length { get; set; }
        public string Category { get; set; }
        public string Domain { get; set; }

        /// <summary>
        /// The file name at the end of the download link.
        /// </summary>
        public string GetFileName()
        {
            return DownloadLink.Split('/').Last();
        }
    }
}
