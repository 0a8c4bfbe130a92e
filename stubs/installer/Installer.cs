// Stand-in for the Windows Installer, which these machines lack. The update package holds this program under
// a .msi name; AppUpdater's Process.Start runs it (Mono runs a managed exe whatever its name). It records that
// it ran, its own path and the time, to standard output and to installer.log beside it, and does nothing else.
using System;
using System.IO;
using System.Reflection;

static class Installer
{
    static void Main()
    {
        string self = Assembly.GetEntryAssembly().Location;
        string record = "Installer stand-in ran: " + self + " at " + DateTime.Now.ToString("o");
        Console.WriteLine(record);
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(self), "installer.log"), record + Environment.NewLine);
    }
}
