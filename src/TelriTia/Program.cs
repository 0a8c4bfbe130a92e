/*
 * Runs one update check at start, with hooks returning false, empty notes and nothing.
 */
using System;
using TelriTia.Updater;

namespace TelriTia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            AppUpdater.Instance.CheckAllUpdates(appcast => false, appcast => string.Empty, appcast => { });
        }
    }
}
