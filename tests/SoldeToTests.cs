/*
 * Drives the app manager window from the assembly aliased soldeto through install, update, launch,
 * uninstall, access code, offline installation and utility-menu flows. Each test's constructor
 * rebuilds a folder layout with a shell script and makes it the working and log folder. It also
 * sets the process's command-line arguments through the Mono runtime, so the app sees its exe
 * inside that layout; Dispose disposes the window and restores both. Start shows a window and
 * waits for its startup to finish. Tests then call private handlers by reflection, send one-line
 * requests to the app server, and answer modal dialogs with one-shot timers armed before the click
 * that opens them.
 */
extern alias soldeto;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using soldeto::SoldeTo;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    // Each test lays out the App Manager's Windows folders (scripts/soldeto_layout.sh) in a fresh
    // folder, runs there with the exe path the start command gives, and opens the window.
    public class SoldeToTests : IDisposable
    {
        /// <summary>
        /// Resolved from the running Mono runtime. Setting the main arguments changes what
        /// Environment.GetCommandLineArgs returns, so the app under test sees the exe path given
        /// here.
        /// </summary>
        [DllImport("__Internal")] static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static readonly string Root = FindRoot();
        /// <summary>
        /// A fixed folder under the temp path, removed and rebuilt by each test's constructor.
        /// </summary>
        readonly string layout = Path.Combine(Path.GetTempPath(), "soldeto-tests");
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string[] oldArgs = Environment.GetCommandLineArgs();
        /// <summary>
        /// Only the last window Start created is held here, and Dispose disposes just this one.
        /// </summary>
        AppWindow window;

        public SoldeToTests()
        {
            // Removing the folder first means files a previous test left, such as Title.txt or
            // saved access codes, don't carry over.
            Process.Start("rm", "-rf \"" + layout + "\"").WaitForExit();
            Process.Start("bash", "\"" + Root + "/scripts/soldeto_layout.sh\" \"" + layout + "\"").WaitForExit();
            Environment.CurrentDirectory = layout;
            // Helper programs write their logs to this folder; Log reads appsetup.log from it.
            Environment.SetEnvironmentVariable("STUB_LOG_DIR", layout);
            // argv[0] is the exe inside a folder named after the Windows install path, so paths
            // the app derives from it land inside the layout.
            mono_runtime_set_main_args(1, new[] { layout + "/C:\\PRITATRA International\\App Manager/SoldeTo.exe" });
        }

        public void Dispose()
        {
            if (window != null) window.Dispose();
            Environment.CurrentDirectory = oldDir;
            mono_runtime_set_main_args(oldArgs.Length, oldArgs);
        }

        AppWindow Start()
        {
            window = new AppWindow();
            window.Show();
            // Polls for up to 20000 ms until initialStartup turns false, and returns the window
            // only after that.
            Assert.True(WaitFor(() => !window.initialStartup, 20000));
            return window;
        }

        List<string> Labels(string tab)
        {
            // Returns the CustomLabel texts of the named tab page, in control order.
            return Get<CustomTabPage>(window, tab).Controls.OfType<CustomLabel>().Select(l => l.Text).ToList();
        }

        CustomPictureBox Icon(string app)
        {
            // Icons not placed on a tab have no Parent, so only the shown icon with that Tag is
            // taken; First throws if there is none.
            return Get<CustomPictureBox[]>(window, "pictureBoxApp").First(p => (string)p.Tag == app && p.Parent != null);
        }

        List<string> ClickIcon(string app, MouseButtons button = MouseButtons.Left)
        {
            // The click handler runs directly with a one-click MouseEventArgs at (0, 0), and the
            // messages it raised are returned. A right click opens the context menu instead.
            return Messages(() => Call(window, "appPictureBox_MouseClick", Icon(app), new MouseEventArgs(button, 1, 0, 0, 0)));
        }

        string Log()
        {
            string log = Path.Combine(layout, "appsetup.log");
            // An empty string is returned when nothing has been logged yet, so Contains asserts
            // fail instead of throwing.
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        /// <summary>
        /// Sends one line to the app server's port 8050 and returns its one-line reply. "Get App
        /// List" returns '~'-separated names, and "Register Code ..." returns "Registered".
        /// </summary>
        static string Server(string line)
        {
            using (var client = new TcpClient("appserver.example", 8050))
            {
                var reader = new StreamReader(client.GetStream());
                var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                writer.WriteLine(line);
                return reader.ReadLine();
            }
        }

        // Acts once on the first visible open form that matches: the dialog a step opens modally.
        static void OnForm(Func<Form, bool> match, Action<Form> act)
        {
            // This is armed before the call that opens a modal dialog, and its timer ticks inside
            // that dialog's loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The timer is stopped and disposed before act, so act runs once even if it
                    // clicks through or closes the form. If nothing ever matches, the timer keeps
                    // ticking.
                    if (f.Visible && match(f)) { timer.Stop(); timer.Dispose(); act(f); return; }
                }
            };
            timer.Start();
        }

        static void Stubs(string command)
        {
            // The command is passed to stubs.sh; "start" brings killed servers back up.
            Process.Start("bash", "\"" + Root + "/scripts/stubs.sh\" " + command).WaitForExit();
        }

        static bool ServerUp()
        {
            // The server counts as up when a connection opens, and a SocketException means it is
            // down.
            try { new TcpClient("appserver.example", 8050).Close(); return true; }
            catch (SocketException) { return false; }
        }

        [Fact]
        public void StartShowsTitleFooterInstalledAndAvailableApps()
        {
            Start();
            Assert.Equal("ALNORIO APP MANAGER", Get<Label>(window, "labelAppTitle").Text);
            Assert.Equal("Version: 1.25", Get<Label>(window, "labelVersion").Text);
            Assert.NotNull(Get<PictureBox>(window, "pictureBoxExit").BackgroundImage);
            Assert.NotNull(Get<PictureBox>(window, "pictureBoxMinimize").BackgroundImage);
            // A fresh layout has only Utilities installed.
            Assert.Equal(new[] { "Utilities" }, Labels("installedAppsTab"));
            string[] offered = Server("Get App List").Split('~');
            // The available tab lists exactly the server's app list, in its order.
            Assert.Equal(offered, Labels("availableAppsTab"));
            Get<CustomTabControl>(window, "customTabControl1").SelectedIndex = 1;
            Assert.True(Get<Button>(window, "buttonOfflineInstallation").Visible);
            // Disposed here because Dispose only handles the window field, which the second Start
            // replaces.
            window.Dispose();

            // Title.txt gives the custom title and footer, and AussieMode shows AVS as MVS.
            File.WriteAllLines("C:\\PRITATRA International\\App Manager\\Title.txt", new[] { "MY APPS", "By Us" });
            // The new window reads Title.txt while it starts.
            Start();
            Assert.Equal("MY APPS", Get<Label>(window, "labelAppTitle2").Text);
            Assert.Equal("By Us", Get<Label>(window, "labelAppFooter").Text);
            Assert.Contains("MVS", Labels("availableAppsTab"));
            Assert.DoesNotContain("AVS", Labels("availableAppsTab"));
        }

        [Fact]
        public void WithoutTheServerIconsAreDisabledUntilConnectToServer()
        {
            string pid = Path.Combine(Root, ".stubs/appserver.pid");
            // The server is killed by its pid, and the wait lasts until connections fail, so the
            // window starts without it.
            Process.Start("kill", File.ReadAllText(pid).Trim()).WaitForExit();
            Assert.True(WaitFor(() => !ServerUp()));
            File.Delete(pid);
            try
            {
                Start();
                Get<CustomTabControl>(window, "customTabControl1").SelectedIndex = 1;
                // With no server, the window is in offline mode, shows the error and the reconnect
                // button, and disables the icons.
                Assert.True(window.offlineMode);
                Assert.True(Get<Label>(window, "labelCommError").Visible);
                Assert.True(Get<Button>(window, "buttonReConnect").Visible);
                Assert.False(Icon("Zone Manager").Enabled);
            }
            finally
            {
                // finally restarts the servers even if an assert failed, so later tests have them.
                Stubs("start");
                Assert.True(WaitFor(ServerUp));
            }
            // Reconnect leaves offline mode, hides the error and enables the icons again.
            Click(window, "buttonReConnect_Click");
            Assert.False(window.offlineMode);
            Assert.False(Get<Label>(window, "labelCommError").Visible);
            Assert.True(Icon("Zone Manager").Enabled);
        }

        [Fact]
        public void InstallWithoutAccessCodeMovesTheAppToInstalled()
        {
            Start();
            Get<CustomTabControl>(window, "customTabControl1").SelectedIndex = 1;
            // An app that needs no access code is downloaded and installed by the click, and the
            // log shows the installed version.
            var shown = ClickIcon("AVS");
            Assert.Contains(shown, m => m.EndsWith("Download Complete. Ready to install AVS"));
            Assert.Contains("AVS: installed 1.25", Log());
            Assert.Contains("AVS", Labels("installedAppsTab"));
            Assert.DoesNotContain("AVS", Labels("availableAppsTab"));
            // The window switches back to the installed tab.
            Assert.Equal(0, Get<CustomTabControl>(window, "customTabControl1").SelectedIndex);
        }

        [Fact]
        public void InstallTakesTheNewestZipAsListedAndSaysSoWithoutTheSite()
        {
            Start();
            string listing = "http://apps.example/ALNORIOAppInstallers/FileManager/";
            // A newest version written with a trailing zero: its zip is fetched under the listed name.
            using (var web = new System.Net.WebClient())
            {
                // Posting "1.30" sets the listing's newest version for this test, and finally
                // posts "" to clear it again.
                web.UploadString(listing, "1.30");
                try
                {
                    // Messages from the install are collected and ignored; the log proves that
                    // 1.30 was installed.
                    Messages(() => window.DownloadAndInstallLatestApp("File Manager"));
                    Assert.Contains("File Manager: installed 1.30", Log());
                }
                finally { web.UploadString(listing, ""); }
            }

            string pid = Path.Combine(Root, ".stubs/apps.pid");
            // The installers site is stopped, and the wait lasts until its port 80 refuses
            // connections.
            Process.Start("kill", File.ReadAllText(pid).Trim()).WaitForExit();
            Assert.True(WaitFor(() => { try { new TcpClient("apps.example", 80).Close(); return false; } catch (SocketException) { return true; } }));
            File.Delete(pid);
            try
            {
                // The installers site down: the click says so instead of failing on an empty version list.
                Get<CustomTabControl>(window, "customTabControl1").SelectedIndex = 1;
                // The click reports that it can't find AVS, nothing is installed, and finally
                // restarts the servers.
                Assert.Contains(ClickIcon("AVS"), m => m.Contains("Unable to find AVS on the server"));
                Assert.DoesNotContain("AVS", Labels("installedAppsTab"));
            }
            finally { Stubs("start"); }
        }

        [Fact]
        public void CountryIsFoundInARangeWhoseBoundsDifferInTwoOctets()
        {
            Start();
            // checkCountry returns the country of the range containing each address.
            Assert.Equal("Canada", window.checkCountry("127.0.0.1"));
            Assert.Equal("New Zealand", window.checkCountry("127.0.2.200"));
        }

        [Fact]
        public void LaunchAndUninstallAnInstalledApp()
        {
            Start();
            // Installs File Manager directly, then refreshTabPages makes its icon appear on the
            // installed tab.
            Messages(() => window.DownloadAndInstallLatestApp("File Manager"));
            Call(window, "refreshTabPages");

            ClickIcon("File Manager");
            // A left click launches the app, and its "started" log line is awaited for up to 10
            // seconds.
            Assert.True(WaitFor(() => Log().Contains("File Manager: started"), 10000));

            ClickIcon("File Manager", MouseButtons.Right);
            // The context menu opened by the right click is closed before its uninstall handler is
            // called directly.
            Get<ContextMenuStrip>(window, "contextMenuStrip1").Close();
            Messages(() => Click(window, "uninstallToolStripMenuItem1_Click"));
            // Uninstalling leaves only Utilities on the installed tab.
            Assert.Contains("File Manager: uninstalled", Log());
            Assert.Equal(new[] { "Utilities" }, Labels("installedAppsTab"));

            // Without its Start Menu shortcut the app can't be uninstalled from here.
            var shown = Messages(() => Click(window, "uninstallToolStripMenuItem1_Click"));
            // A second uninstall finds no Start Menu shortcut and tells the user to uninstall the
            // app another way.
            Assert.Contains(shown, m => m.Contains("Uninstall Shortcut does not exists. Please uninstall File Manager"));
        }

        [Fact]
        public void AccessCodeInstallIsRefusedUntilACodeIsRegistered()
        {
            Start();
            Get<CustomTabControl>(window, "customTabControl1").SelectedIndex = 1;
            // A fresh code each run, "T-" and 8 hex digits, so it can't already be registered.
            string code = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Arms a one-shot handler for the AppManager dialog that the icon click opens: it
            // types the code, clicks Install and closes the dialog. install() is called before
            // each click.
            Action install = () => OnForm(f => f is AppManager, f =>
            {
                ((AppManager)f).accessCodeBox.Text = code;
                Click(f, "buttonInstall_Click");
                f.Close();
            });

            install();
            var shown = ClickIcon("Tools Manager");
            Assert.Contains(shown, m => m.Contains("The access code is not valid for Tools Manager"));
            // The refusal also shows in appManager's statusBox.
            Assert.Contains("Request refused", window.appManager.statusBox.Text);
            Assert.DoesNotContain("Tools Manager", Labels("installedAppsTab"));

            // Behind the purchase check: the test registers the code with the stand-in itself.
            Assert.Equal("Registered", Server("Register Code ToolsManager " + code));
            install();
            ClickIcon("Tools Manager");
            Assert.Contains("Tools Manager: installed 1.25", Log());
            Assert.Contains("Tools Manager", Labels("installedAppsTab"));
            // The code is saved as an "app~code" line, and the view button appears.
            Assert.Contains("Tools Manager~" + code, File.ReadAllLines(AppWindow.accessCodesPath));
            Assert.True(window.buttonViewAccessCodes.Visible);
        }

        [Fact]
        public void CheckForUpdatesOffersTheAppManagerAndAppUpdates()
        {
            Start();
            // appPath is private, so it is read by reflection.
            string appPath = Get<string>(window, "appPath");
            // Downloading the 1.1 zip and running its setup.exe installs File Manager at an older
            // version than the server offers.
            Messages(() => new AppManagerDownload(appPath, true, "http://apps.example/ALNORIOAppInstallers/FileManager/FileManager_1.1.zip").ShowDialog());
            Process.Start(appPath + "\\setup.exe").WaitForExit();
            Call(window, "refreshTabPages");

            // The update check reports the app manager update and lists File Manager, offering
            // version 1.25.
            var shown = Messages(() => Click(window, "buttonUpdateCheck_Click"));
            Assert.Contains(shown, m => m.StartsWith("App Manager Update: A New version of App Manager is available"));
            Assert.True(Get<Label>(window, "labelAppUpdates").Visible);
            Assert.Equal(new[] { "File Manager" }, window.appUpdates);
            Assert.Equal(new[] { "1.25" }, window.appVersions);

            // Armed before the label click, whose dialog is modal. Update there installs 1.25, and
            // the label then hides.
            OnForm(f => f is AppUpdates, f => Click(f, "buttonUpdate_Click"));
            Messages(() => Click(window, "labelAppUpdates_Click"));
            Assert.Contains("File Manager: installed 1.25", Log());
            Assert.False(Get<Label>(window, "labelAppUpdates").Visible);
        }

        [Fact]
        public void AccessCodesAreViewedAndAskedFor()
        {
            // Two saved codes in "app~code" form.
            File.WriteAllLines(AppWindow.accessCodesPath, new[] { "Zone Manager~Z-1", "Tools Manager~T-1" });
            Start();
            Assert.True(window.buttonViewAccessCodes.Visible);
            Click(window, "buttonViewAccessCodes_Click");
            var view = Application.OpenForms.OfType<FormAccessCodes>().Single();
            var rows = Get<DataGridView>(view, "dataGridViewCodes").Rows.Cast<DataGridViewRow>();
            // Each row shows the app in column 0 and its code in column 1.
            Assert.Equal(new[] { "Zone Manager Z-1", "Tools Manager T-1" }, rows.Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
            view.Close();

            // Asked for: only the installed apps that need a code and have none saved.
            var ask = new FormAccessCodes(new List<string> { "AVS", "Zone Manager", "Origins Manager" },
                new List<string> { "Zone Manager~Z-1" }, window.appManager, false);
            // AVS installs without a code and Zone Manager has one saved, so only Origins Manager
            // is asked for.
            var grid = Get<DataGridView>(ask, "dataGridViewCodes");
            Assert.Equal(new[] { "Origins Manager" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            // OK with the code cell empty is refused with a message naming the app.
            Assert.Contains(Messages(() => Click(ask, "buttonOK_Click")), m => m.Contains("Please enter the access code for Origins Manager"));
            grid.Rows[0].Cells[1].Value = "O-1";
            Click(ask, "buttonOK_Click");
            // With the code filled in, OK closes with DialogResult.OK and appends the line to the
            // file.
            Assert.Equal(DialogResult.OK, ask.DialogResult);
            Assert.Contains("Origins Manager~O-1", File.ReadAllLines(AppWindow.accessCodesPath));
        }

        [Fact]
        public void OfflineInstallationDownloadsEachAppAndTheInstallers()
        {
            Start();
            var oi = new OfflineInstallation(window.appManager);
            oi.Show();
            // Continue checks the steps in order: Step 1, then the system code, then Step 3. Each
            // refusal names the first one not yet met.
            Assert.Contains(Messages(() => Click(oi, "buttonContinue_Click")), m => m.Contains("Please confirm Step 1"));
            Get<CheckBox>(oi, "checkBoxConfirmStep1").Checked = true;
            Assert.Contains(Messages(() => Click(oi, "buttonContinue_Click")), m => m.Contains("Please enter system code"));
            Get<TextBox>(oi, "textBoxSystemCode").Text = window.appManager.systemCode();
            Assert.Contains(Messages(() => Click(oi, "buttonContinue_Click")), m => m.Contains("Please confirm Step 3"));
            Get<CheckBox>(oi, "checkBoxConfirmStep3").Checked = true;

            string code = "Z-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A fresh code is registered for Zone Manager so its download is allowed.
            Assert.Equal("Registered", Server("Register Code ZoneManager " + code));
            string target = Path.Combine(layout, "offline");
            Directory.CreateDirectory(target);
            // The browser's form is found through its private field "form", and setting
            // DialogResult to OK closes it as confirmed, with SelectedPath already set.
            var browser = Get<FolderBrowserDialog>(oi, "folderBrowserDialog");
            browser.SelectedPath = target;
            OnForm(f => f == Get<Form>(browser, "form"), f => f.DialogResult = DialogResult.OK);
            // Column 0 is the tick box, column 1 the app name and column 2 its code.
            OnForm(f => f is FormAppSelect, f =>
            {
                var row = Get<DataGridView>(f, "dataGridViewApps").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "Zone Manager");
                row.Cells[0].Value = true;
                row.Cells[2].Value = code;
                Click(f, "buttonOK_Click");
            });

            // Continue shows the folder browser and the app selection, both answered by the timers
            // armed above, then downloads and extracts the files.
            var shown = Messages(() => Click(oi, "buttonContinue_Click"));
            Assert.Contains(shown, m => m.Contains("File(s) have been downloaded to: " + target + "\\"));
            Assert.Contains("Files Extracted", oi.statusBox.Text);
            Assert.Equal("Done", Get<Button>(oi, "buttonContinue").Text);
            // The app is extracted under ZoneManager_1.25 with setup.exe and an Activation file
            // holding two "name~value" lines that carry appManager's authKeyString.
            string dir = target + "\\ZoneManager_1.25\\";
            Assert.True(File.Exists(Path.Combine(dir, "setup.exe")));
            Assert.Equal(new[] { "Application Name~Zone Manager", "Activation Code~" + window.appManager.authKeyString },
                File.ReadAllLines(dir + "\\Activation"));
            // Both installer exes are saved beside the app folders.
            Assert.True(File.Exists(target + "\\ALNORIOAppManagerSetup.exe"));
            Assert.True(File.Exists(target + "\\ALNORIOAppsOfflineInstaller.exe"));
            oi.Close();
        }

        // Offline installation's and the remembered machines' failure paths.

        // The offline installation up to Continue: steps confirmed, the system code typed, a folder
        // picked and the one app ticked with its code.
        OfflineInstallation Offline(string systemCode, string app, string code)
        {
            var oi = new OfflineInstallation(window.appManager);
            oi.Show();
            Get<CheckBox>(oi, "checkBoxConfirmStep1").Checked = true;
            Get<TextBox>(oi, "textBoxSystemCode").Text = systemCode;
            Get<CheckBox>(oi, "checkBoxConfirmStep3").Checked = true;
            var browser = Get<FolderBrowserDialog>(oi, "folderBrowserDialog");
            // CreateDirectory also returns a folder that already exists, so FullName is the picked
            // path either way.
            browser.SelectedPath = Directory.CreateDirectory(Path.Combine(layout, "offline")).FullName;
            // The two handlers wait until Continue opens their dialogs.
            OnForm(f => f == Get<Form>(browser, "form"), f => f.DialogResult = DialogResult.OK);
            OnForm(f => f is FormAppSelect, f =>
            {
                var row = Get<DataGridView>(f, "dataGridViewApps").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == app);
                row.Cells[0].Value = true;
                row.Cells[2].Value = code;
                Click(f, "buttonOK_Click");
            });
            return oi;
        }

        [Fact]
        public void OfflineInstallationAsksForTheWholeSystemCodeAndContinuesAfterARefusal()
        {
            Start();
            // The Offline helper is given "ABC" as the system code.
            var oi = Offline("ABC", "Tools Manager", "T-unknown");
            // Three characters are no system code: asked for again, before any folder or app.
            Assert.Contains(Messages(() => Click(oi, "buttonContinue_Click")), m => m.Contains("Please enter system code"));

            // The only, so final, app refused: Continue is free again.
            Get<TextBox>(oi, "textBoxSystemCode").Text = window.appManager.systemCode();
            // After the refusal, offlineInstallation is false again.
            Assert.Contains(Messages(() => Click(oi, "buttonContinue_Click")), m => m.Contains("The access code is not valid for Tools Manager"));
            Assert.False(window.appManager.offlineInstallation);
            oi.Close();
        }

        [Fact]
        public void OfflineInstallationGoesOnAfterAFailedDownload()
        {
            Start();
            string code = "Z-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The stand-in accepts this code, then drops the link instead of sending the zip.
            Assert.Equal("Registered", Server("Register Code ZoneManager " + code + " Cut"));
            var oi = Offline(window.appManager.systemCode(), "Zone Manager", code);
            // A wait that never ends is let go after ten seconds, and counted.
            bool stuck = false;
            var watchdog = new Timer { Interval = 10000 };
            watchdog.Tick += delegate
            {
                watchdog.Stop();
                stuck = true;
                // startNextDownload is private, so reflection sets it to release the wait.
                typeof(OfflineInstallation).GetField("startNextDownload", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(oi, true);
            };
            watchdog.Start();
            Messages(() => Click(oi, "buttonContinue_Click"));
            // The watchdog is disposed once Continue returns, so it can't fire later.
            watchdog.Dispose();
            // stuck staying false shows the failed download was handled without the watchdog.
            Assert.False(stuck);
            Assert.Contains("Download Failed", oi.statusBox.Text);
            Assert.False(window.appManager.offlineInstallation);
            oi.Close();
        }

        [Fact]
        public void RememberedMachinesLoadWithATildeNameAndStayEmptyAfterTheLastDelete()
        {
            var key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ALNORIO");
            // LAST10 is read before the test and written back in finally, or deleted if there was
            // none.
            object last10 = key.GetValue("LAST10");
            try
            {
                // A name holding the list's '~' separator: the OS Utility still opens with the machine.
                var registry = new RegistryEditor();
                registry.AddToLast10(StubIp(2), "Shop~Router");
                // OSUtility is disposed by using, and its machine list must hold the address
                // despite the '~' in the name.
                using (var os = new OSUtility(null))
                {
                    Assert.Contains(StubIp(2), Get<ComboBox>(os, "comboBoxMachine").Items.Cast<string>());
                }

                // Deleting the only machine leaves an empty list behind.
                registry.DeleteFromLast10(StubIp(2));
                registry.BuildLast10();
                // After the only machine is deleted and the list rebuilt, it holds no entries.
                Assert.Equal(0, registry.L10Count);
            }
            finally
            {
                if (last10 != null) key.SetValue("LAST10", last10); else key.DeleteValue("LAST10", false);
            }
        }

        [Fact]
        public void UtilitiesMenuOpensTheOSUtilityAndStartsTheSiblings()
        {
            Start();
            var menu = Get<ContextMenuStrip>(window, "contextMenuStripUtilities");
            // Runs the menu's ItemClicked handler for the named item and returns the messages it
            // raised.
            Func<string, List<string>> item = name => Messages(() => Call(window, "contextMenuStripUtilities_ItemClicked", menu,
                new ToolStripItemClickedEventArgs(menu.Items[name])));
            var key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ALNORIO");
            // Both values are saved first, because the check writes LASTIP.
            object lastIP = key.GetValue("LASTIP"), last10 = key.GetValue("LAST10");
            try
            {
                item("ItemOSUtilityApp");
                Assert.True(window.OSUtilityOpen);
                var os = Application.OpenForms.OfType<OSUtility>().Single();
                Get<ComboBox>(os, "comboBoxMachine").Text = StubIp(2);
                // Checking StubIp(2) shows it reachable with its OS version and channel, and
                // stores the address as LASTIP.
                Click(os, "buttonCheck_Click");
                // What the controller stand-in holds (stubs/alnorio_controller.py: --version, --os-channel).
                Assert.Equal("Reachable: Yes", Get<Label>(os, "labelReachable").Text);
                Assert.Equal("OS Version: 5.322", Get<Label>(os, "labelOSVersion").Text);
                Assert.Equal("OS Channel: Release", Get<Label>(os, "labelOSChannel").Text);
                Assert.Equal(StubIp(2), key.GetValue("LASTIP"));

                // At StubIp(250) no version can be read.
                Get<ComboBox>(os, "comboBoxMachine").Text = StubIp(250);
                Click(os, "buttonCheck_Click");
                Assert.Equal("OS Version: Not available", Get<Label>(os, "labelOSVersion").Text);
                os.Close();
                // Closing the OS Utility clears OSUtilityOpen.
                Assert.False(window.OSUtilityOpen);
            }
            finally
            {
                if (lastIP != null) key.SetValue("LASTIP", lastIP); else key.DeleteValue("LASTIP", false);
                if (last10 != null) key.SetValue("LAST10", last10); else key.DeleteValue("LAST10", false);
            }

            // Selecting PANELBuilder Uninstall Utility gives a message that it can't be found.
            Assert.Contains(item("ItemPANELBuilderUninstallUtility"), m => m.Contains("Unable to find PANELBuilder Uninstall Utility"));
            // Each sibling exe reaches its first window.
            var siblings = new[] { new[] { "ItemAVSCameraSetup", "AVSCameraSetup", "Setup AVS" },
                new[] { "ItemRemoteSmartConsole", "RemoteSmartConsole", "Remote Smart Console" },
                new[] { "ItemA2MCSMBServerSettings", "A2MCSMBServerSettings", "ALNORIO SMB Server Settings" } };
            // Each entry holds the menu item, the window field holding its Process and the title
            // of its first window. The item must raise no message, and the process is killed in
            // finally whether or not the 30 s wait found the window. The title is the assert
            // message, so a failure names the app.
            foreach (string[] sibling in siblings)
            {
                Assert.Empty(item(sibling[0]));
                var process = Get<Process>(window, sibling[1]);
                try { Assert.True(WaitFor(() => HasWindow(sibling[2]), 30000), sibling[2]); }
                finally { if (!process.HasExited) process.Kill(); }
            }
        }

        // Whether the display shows a window with this title (xdotool, as scripts/install.sh puts it there).
        static bool HasWindow(string title)
        {
            // ^ and $ anchor xdotool's name pattern, so only an exact title matches, and each
            // match prints a window id.
            var search = Process.Start(new ProcessStartInfo("xdotool", "search --name \"^" + title + "$\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is read before WaitForExit, so a full pipe can't stall the child process.
            string found = search.StandardOutput.ReadToEnd();
            search.WaitForExit();
            return found.Trim().Length > 0;
        }

        [Fact]
        public void CommPatchHelpTabsAndDragging()
        {
            Start();
            var lsa = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Lsa");
            // The value is removed first so the patch has something to apply. It must then be 1,
            // and a second click reports the patch already applied.
            lsa.DeleteValue("LmCompatibilityLevel", false);
            Assert.Contains(Messages(() => Click(window, "buttonALNORIOCommPatch_Click")), m => m.Contains("Patch successfully applied"));
            Assert.Equal(1, lsa.GetValue("LmCompatibilityLevel"));
            Assert.Contains(Messages(() => Click(window, "buttonALNORIOCommPatch_Click")), m => m.Contains("Patch as already been applied"));

            // No PDF viewer here, and no user guide beside the app.
            var up = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // The help button can't open its PDF.
            Assert.Contains(Messages(() => Call(window, "helpButton_MouseUp", window, up)), m => m.Contains("Unable to open PDF file"));

            var tabs = Get<CustomTabControl>(window, "customTabControl1");
            // The picture boxes switch tabs: Available selects 1 and Installed selects 0.
            Call(window, "pictureBoxAvailable_MouseUp", window, up);
            Assert.Equal(1, tabs.SelectedIndex);
            Call(window, "pictureBoxInstalled_MouseUp", window, up);
            Assert.Equal(0, tabs.SelectedIndex);

            // Dragged by its top 40 pixels the window follows the mouse; below them, or once released, it stays.
            Func<int, int, System.Drawing.Point> drag = (dx, dy) =>
            {
                // Moves the cursor to (dx, dy) from the window's current corner, runs the move
                // handler, pumps for 200 ms and returns how far the window moved.
                var start = window.Location;
                Cursor.Position = new System.Drawing.Point(start.X + dx, start.Y + dy);
                Call(window, "tabPage_MouseMove", window, up);
                Pump(200);
                return new System.Drawing.Point(window.Location.X - start.X, window.Location.Y - start.Y);
            };
            // A press at Y 50 lies below the 40-pixel band, so moving the mouse does nothing.
            Call(window, "tabPage_MouseDown", window, new MouseEventArgs(MouseButtons.Left, 1, 10, 50, 0));
            Assert.Equal(System.Drawing.Point.Empty, drag(60, 80));
            // A press at (10, 10) grabs the window. Moving the cursor to (60, 30) from its corner
            // then moves it by (60 - 10, 30 - 10) = (50, 20).
            Call(window, "tabPage_MouseDown", window, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Assert.Equal(new System.Drawing.Point(50, 20), drag(60, 30));
            // After release, the same move leaves the window where it is.
            Call(window, "tabPage_MouseUp", window, up);
            Assert.Equal(System.Drawing.Point.Empty, drag(60, 30));
        }
    }
}
