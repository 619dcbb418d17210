// Stands in for an app's installer (the setup.exe inside each app zip of the installers web site),
// for the installed app itself and for its Start Menu uninstall shortcut. stubs/apps_site.py writes
// the app's name over NamePlaceholder and the zip's version over the ProductVersion "0.00" of a copy.
// Paths are laid out for Mono, relative to the current folder as the App Manager uses them: file
// calls take "C:\PRITATRA International\X" as one file name, while Process.Start turns it into
// "/PRITATRA International/X", which the start layout links to "C:/PRITATRA International/X" here.
using System;
using System.IO;
using System.Reflection;

static class AppSetup
{
    static readonly string NamePlaceholder = "@APP-NAME@@@@@@@@@@@@@@@@@@@@@@@";

    static string App = NamePlaceholder.Trim();

    static string[] Files()
    {
        string menu = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\PRITATRA International\\" + App + "\\Uninstall.lnk";
        return new[] {
            "C:\\PRITATRA International\\" + App + "\\" + App + ".exe",    // read for its version
            "C:\\PRITATRA International/" + App + "\\" + App + ".exe",     // found by searchForInstalledApps
            "C:/PRITATRA International/" + App + "/" + App + ".exe",       // started by a click on the icon
            "C:\\" + menu,                                                 // checked for by Uninstall
            "C:/" + menu.Replace('\\', '/'),                               // started by Uninstall
        };
    }

    static void Log(string text)
    {
        string dir = Environment.GetEnvironmentVariable("STUB_LOG_DIR") ?? ".";
        File.AppendAllText(Path.Combine(dir, "appsetup.log"), App + ": " + text + Environment.NewLine);
    }

    static int Main()
    {
        string started = Environment.GetCommandLineArgs()[0];
        if (App.StartsWith("@"))
        {
            Log("App Manager installer run");
            return 0;
        }
        if (started.EndsWith("Uninstall.lnk"))
        {
            foreach (string file in Files())
                File.Delete(file);
            Directory.Delete("C:\\PRITATRA International/" + App, true);
            Directory.Delete("C:/PRITATRA International/" + App, true);
            Log("uninstalled");
            return 0;
        }
        if (started.EndsWith("setup.exe"))
        {
            string self = Assembly.GetExecutingAssembly().Location;
            Directory.CreateDirectory("C:\\PRITATRA International/" + App);
            foreach (string file in Files())
            {
                if (file.Contains("/"))
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.Copy(self, file, true);
            }
            Log("installed " + System.Diagnostics.FileVersionInfo.GetVersionInfo(self).ProductVersion);
            return 0;
        }
        Log("started");
        return 0;
    }
}
