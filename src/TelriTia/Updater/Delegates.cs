/*
 * Parameterless delegate types, one each for skip, remind later, download, cancel download and
 * install.
 */
using GFWizardBase;
using System.Windows.Forms;

namespace TelriTia.Updater
{
    public delegate void SkipUpdateHandler();
    public delegate void RemindMeLaterHandler();
    public delegate void DownloadHandler();
    public delegate void CancelDownloadHandler();
    public delegate void InstallUpdateHandler();
}
