/*
 * Builds the main window's two icon grids and handles its server and web checks. On first show,
 * AppWindow_Shown creates the AppManager, which loads the app list or sets offlineMode.
 * generateAppIcons then copies that list, and searchForInstalledApps splits it by whether a
 * matching executable exists under the install root. createAppIcon lays the installed and then the
 * available icons into one shared pictureBoxApp/labelApp array, with the installed slots first.
 * Update checks read an HTTP directory listing of versioned file names and compare the highest
 * version with the local one, and the country sent with install requests comes from a public IP
 * lookup matched against a downloaded CSV of address ranges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using Ionic.Zip;
using System.Security.Principal;
using System.IO.Ports;
using Microsoft.Win32;
using System.Management;
using System.Security.Cryptography;
using System.Globalization;

namespace SoldeTo
{
    public partial class AppWindow : Form
    {
        public AppManager appManager;
        private Boolean initialAppLoad = true;
        /// <summary>
        /// One slot per app plus one for the Utilities icon; installed icons take slots 0 to
        /// installedAppCounter−1 and available icons follow.
        /// </summary>
        private CustomPictureBox[] pictureBoxApp;
        /// <summary>
        /// Overlay images placed on the available icons while offline, indexed from 0 for each
        /// available app.
        /// </summary>
        private CustomPictureBox[] disabledPictureBox;
        private CustomLabel[] labelApp;
        /// <summary>
        /// Sent with every install request; stays "Unknown" when the lookup fails.
        /// </summary>
        public string countryOfOrigin = "Unknown";
        /// <summary>
        /// Copy of the AppManager combo items in combo order; a clicked available icon is mapped
        /// back to its combo index through this array.
        /// </summary>
        public string[] allApps;
        /// <summary>
        /// Same length as allApps, filled from index 0; the remaining entries stay null, and later
        /// loops treat the first null as the end.
        /// </summary>
        string[] appsInstalled;
        string[] appsAvailable;
        public List<string> appUpdates;
        public List<string> appVersions;
        /// <summary>
        /// Fixed 4×4 grid of icon positions: four rows, each holding four {x, y} pairs, so each tab
        /// has 16 positions.
        /// </summary>
        private int[][,] appIconLocation;
        /// <summary>
        /// Includes the Utilities icon, so it is also the slot where the available icons start.
        /// </summary>
        private int installedAppCounter;
        private int availableAppCounter;
        private string appFolder;
        private string appPath;
        private Boolean foundApp;
        public Boolean offlineMode;
        public Boolean initialStartup;
        /// <summary>
        /// Set when the title file exists; while set, the app AVS is shown as MVS.
        /// </summary>
        public Boolean AussieMode;
        /// <summary>
        /// One "&lt;app&gt;~&lt;code&gt;" line per saved code, appended by
        /// AppManager.saveAccessCode.
        /// </summary>
        public const string accessCodesPath = "C:\\PRITATRA International\\App Manager\\accesscodes.txt";

        //Bool to check if OSUtility application is currently running
        public bool OSUtilityOpen = false;

        private string selectedApp = "";
        /// <summary>
        /// Process handles for the Utilities tools, kept so a tool that is still running is not
        /// started a second time.
        /// </summary>
        private System.Diagnostics.Process PANELBuilderUninstall;
        private System.Diagnostics.Process RemoteSmartConsole;
        private System.Diagnostics.Process AVSCameraSetup;
        private System.Diagnostics.Process A2MCSMBServerSettings;

        /// <summary>
        /// Polled by the background status window, which keeps animating until this is cleared.
        /// </summary>
        private Boolean connectionInProgress;

        public AppWindow()
        {
            initialStartup = true;
            
            InitializeComponent();
            labelVersion.Text = "Version: " + Application.ProductVersion;
            labelVersion2.Text = "Version: " + Application.ProductVersion;

            // The first two lines of the title file supply the title and footer, and the file's
            // presence turns on AussieMode.
            if (File.Exists("C:\\PRITATRA International\\App Manager\\Title.txt"))
            {
                String title;
                String footer;
                using (StreamReader titleReader = new StreamReader("C:\\PRITATRA International\\App Manager\\Title.txt"))
                {
                    title = titleReader.ReadLine();
                    footer = titleReader.ReadLine();
                }

                labelAppTitle.Text = title;
                labelAppTitle2.Text = title;
                labelAppFooter.Text = footer;
                labelAppFooter2.Text = footer;
                AussieMode = true;
            }
            else
            {
                labelAppTitle.Text = "ALNORIO APP MANAGER";
                labelAppTitle2.Text = "ALNORIO APP MANAGER";
                labelAppFooter.Text = "Powered by PRITATRA";
                labelAppFooter2.Text = "Powered by PRITATRA";
            }

            // Centres the title across the window; the footer below is right-aligned 10 pixels
            // from the edge.
            this.labelAppTitle.Location = new Point((this.Width / 2) - (this.labelAppTitle.Width / 2), 0);
            this.labelAppTitle2.Location = new Point((this.Width / 2) - (this.labelAppTitle2.Width / 2), 0);
            
            this.labelAppFooter.Location = new Point(this.Width - this.labelAppFooter.Width - 10, 673);
            this.labelAppFooter2.Location = new Point(this.Width - this.labelAppFooter2.Width - 10, 673);
            appUpdates = new List<string>();
            appVersions = new List<string>();
            pictureBoxInstalled.Image = SoldeTo.Properties.Resources.navigation_button;
            labelCommError.Visible = false;
            buttonReConnect.Visible = false;
            appPath = Application.ExecutablePath;
            appPath = appPath.Substring(0, appPath.LastIndexOf('\\'));
            // Removes a setup.exe left in the program folder, the same file that installs extract
            // and run.
            if (File.Exists(appPath + "\\setup.exe")) File.Delete(appPath + "\\setup.exe");

            // Reparenting puts each tab label on its button image, so (15, 8) is measured from
            // that image.
            labelInstallTab.Parent = pictureBoxInstalled;
            labelInstallTab.Location = new Point(15, 8);
            labelInstallTab2.Parent = pictureBoxInstalled2;
            labelInstallTab2.Location = new Point(15, 8);
            labelAvailTab.Parent = pictureBoxAvailable;
            labelAvailTab.Location = new Point(15, 8);
            labelAvailTab2.Parent = pictureBoxAvailable2;
            labelAvailTab2.Location = new Point(15, 8);

            appIconLocation = new int[4][,] {
                new int[,] { {55, 144 }, {161, 144}, {267, 144 }, { 373, 144 }},
                new int[,] { {55, 266 }, {161, 266}, {267, 266 }, { 373, 266 }},
                new int[,] { {55, 388 }, {161, 388}, {267, 388 }, { 373, 388 }},
                new int[,] { {55, 510}, {161, 510}, {267, 510 }, { 373, 510 }}
            };

            if (File.Exists(accessCodesPath))
            {
                buttonViewAccessCodes.Visible = true;
                buttonViewAccessCodes2.Visible = true;
            }
        }

        private void generateAppIcons()
        {
            // Must run after the AppManager is built, because its combo items are the app list;
            // offline, these are the designer's items.
            allApps = new string[appManager.appComboBox.Items.Count];
            appsInstalled = new string[appManager.appComboBox.Items.Count];
            appsAvailable = new string[appManager.appComboBox.Items.Count];

            appManager.appComboBox.Items.CopyTo(allApps, 0);

            // Fills the installed and available lists that createAppIcon reads, so it must run
            // first.
            searchForInstalledApps();

            // The extra slot holds the Utilities icon.
            pictureBoxApp = new CustomPictureBox[allApps.Length + 1];
            labelApp = new CustomLabel[allApps.Length + 1];

            for (int i = 0; i < allApps.Length + 1; i++)
            {
                pictureBoxApp[i] = new CustomPictureBox();
                labelApp[i] = new CustomLabel();
            }

            // Installed apps are placed first, so the available pass starts at
            // installedAppCounter.
            createAppIcon(true, false);
            createAppIcon(false, false);

            // From here on createAppIcon no longer attaches the hover and click handlers.
            initialAppLoad = false;
        }

        private void searchForInstalledApps()
        {
            // Every subfolder of the install root is probed for "<app>.exe"; GetDirectories throws
            // if the root folder does not exist.
            string[] directories = Directory.GetDirectories("C:\\PRITATRA International");
            int installedCounter = 0;
            int availableCounter = 0;

            Array.Clear(appsInstalled, 0, appsInstalled.Length);
            Array.Clear(appsAvailable, 0, appsAvailable.Length);

            // An app counts as installed if any subfolder holds its executable, not only a folder
            // bearing its own name.
            foreach (string app in allApps)
            {
                foreach (string directory in directories)
                {
                    appFolder = directory.Substring(directory.LastIndexOf("\\") + 1);
                    foundApp = false;

                    string exePath = directory + "\\" + app + ".exe";

                    //Tweak for the different AVS name
                    if ((app == "MVS") && (AussieMode))
                    {
                        exePath = directory + "\\AVS.exe";
                    }
                    if (File.Exists(exePath))
                    {
                        //Tweak for the different AVS name
                        if ((app == "AVS") && (AussieMode))
                        {
                            appsInstalled[installedCounter] = "MVS";
                        }
                        else
                        {
                            appsInstalled[installedCounter] = app;
                        }
                        
                        // Entries are packed from index 0, leaving nulls after the last one.
                        installedCounter++;
                        foundApp = true;

                        break;
                    }
                }

                //Tweak for the different AVS name
                if (!foundApp)
                {
                    // Under AussieMode, an available AVS is likewise listed as MVS.
                    if ((app == "AVS") && (AussieMode))
                    {
                        appsAvailable[availableCounter] = "MVS";
                    }
                    else
                    {
                        appsAvailable[availableCounter] = app;
                    }

                    availableCounter++;
                }
            }
        }

        /// <summary>
        /// Places one tab's icons and labels on the 4-column grid. counter counts icons placed in
        /// this call, and the slot is counter + installedAppCounter; that offset is 0 during the
        /// installed pass and the installed count during the available pass, so the two passes
        /// never share a slot.
        /// </summary>
        private void createAppIcon(Boolean installedApp, Boolean refresh)
        {
            CustomTabPage tabName;
            string[] apps;
            int counter = 0;
            int appIndex = 0;
            int iconRow = 0;
            int pictureLocationX = 0;
            int pictureLocationY = 0;

            if (installedApp)
            {
                apps = appsInstalled;
                tabName = this.installedAppsTab;

                //Custom "Utilities" Icon
                pictureBoxApp[counter + installedAppCounter].Size = new Size(80, 80);
                // Utilities always takes the first cell of the installed tab.
                pictureBoxApp[counter + installedAppCounter].Location = new Point(appIconLocation[iconRow][appIndex, 0], appIconLocation[iconRow][appIndex, 1]);
                // Attached on every installed pass; refreshTabPages detaches it from slot 0 before
                // calling back in, so one click fires it once.
                pictureBoxApp[counter + installedAppCounter].MouseClick += appPictureBox_MouseClick;
                pictureBoxApp[counter + installedAppCounter].Tag = "Utilities";
                // Slots are reused on refresh, so the old image is disposed before it is replaced.
                if (pictureBoxApp[counter + installedAppCounter].BackgroundImage != null) pictureBoxApp[counter + installedAppCounter].BackgroundImage.Dispose();
                pictureBoxApp[counter + installedAppCounter].BackgroundImage = SoldeTo.Properties.Resources.ALNORIO_OS;
                pictureBoxApp[counter + installedAppCounter].BackgroundImageLayout = ImageLayout.Center;
                tabName.Controls.Add(pictureBoxApp[counter + installedAppCounter]);
                labelApp[counter + installedAppCounter].Text = "Utilities";
                labelApp[counter + installedAppCounter].TextAlign = ContentAlignment.MiddleCenter;
                // The label is centred under the icon: x = icon x + (80/2 − label width/2), y =
                // icon y + 80.
                pictureLocationX = appIconLocation[iconRow][appIndex, 0] + ((pictureBoxApp[counter + installedAppCounter].Width)/2 - labelApp[counter + installedAppCounter].Width / 2);
                pictureLocationY = appIconLocation[iconRow][appIndex, 1] + pictureBoxApp[counter + installedAppCounter].Height;
                labelApp[counter + installedAppCounter].Location = new Point(pictureLocationX, pictureLocationY);
                tabName.Controls.Add(labelApp[counter + installedAppCounter]);
                counter += 1;

                // The first app then starts in column 1 of row 0.
                appIndex++;
            }
            else
            {
                apps = appsAvailable;
                tabName = this.availableAppsTab;
            }

            foreach (string app in apps)
            {
                // The null entries that follow the packed list are skipped.
                if (!string.IsNullOrEmpty(app))
                {     
                    {
                        //Position the picture box containing app icon
                        pictureBoxApp[counter + installedAppCounter].Size = new Size(80, 80);
                        pictureBoxApp[counter + installedAppCounter].Location = new Point(appIconLocation[iconRow][appIndex, 0], appIconLocation[iconRow][appIndex, 1]);

                        //Attach MouseEnter and MouseLeave event handlers to each picturebox
                        if (initialAppLoad)
                        {
                            pictureBoxApp[counter + installedAppCounter].MouseEnter += appPictureBox_MouseEnter;
                            pictureBoxApp[counter + installedAppCounter].MouseLeave += appPictureBox_MouseLeave;
                            pictureBoxApp[counter + installedAppCounter].MouseClick += appPictureBox_MouseClick;
                        }
                    
                        pictureBoxApp[counter + installedAppCounter].Tag = app;
                        if (pictureBoxApp[counter + installedAppCounter].BackgroundImage != null) pictureBoxApp[counter + installedAppCounter].BackgroundImage.Dispose();

                        try
                        {
                            // The icon file name replaces whitespace with underscores, so "App
                            // Two" loads "App_Two.png"; a missing or unreadable file falls back to
                            // a built-in image.
                            pictureBoxApp[counter + installedAppCounter].BackgroundImage = new Bitmap("C:\\PRITATRA International\\App Manager\\App Icons\\" + Regex.Replace(app, @"\s+", "_") + ".png");
                        }
                        catch
                        {
                            pictureBoxApp[counter + installedAppCounter].BackgroundImage = SoldeTo.Properties.Resources.NoAppImage;
                        }

                        pictureBoxApp[counter + installedAppCounter].BackgroundImageLayout = ImageLayout.Center;
                        tabName.Controls.Add(pictureBoxApp[counter + installedAppCounter]);

                        //Label for each App Icon
                        labelApp[counter + installedAppCounter].Text = app;
                        labelApp[counter + installedAppCounter].TextAlign = ContentAlignment.MiddleCenter;
                        pictureLocationX = appIconLocation[iconRow][appIndex, 0] + ((pictureBoxApp[counter + installedAppCounter].Width) / 2 - labelApp[counter + installedAppCounter].Width / 2);
                        pictureLocationY = appIconLocation[iconRow][appIndex, 1] + pictureBoxApp[counter + installedAppCounter].Height;
                        labelApp[counter + installedAppCounter].Location = new Point(pictureLocationX, pictureLocationY);
                        tabName.Controls.Add(labelApp[counter + installedAppCounter]);

                        counter += 1;

                        // The row comes from the count placed so far: on the installed tab, with
                        // Utilities counted, the fifth icon (counter 4) moves to row 1.
                        iconRow = (int)Math.Floor(counter / 4.0);
                        appIndex++;

                        // Wraps to the first column after the fourth.
                        if (appIndex == 4)
                        {
                            appIndex = 0;
                        }
                    }  
                }
            }

            if (installedApp)
            {
                // Stored so the available pass and refreshTabPages know where each tab's slots
                // start and end.
                installedAppCounter = counter;
            }
            else
            {
                availableAppCounter = counter;
            }
        }

        private void createDisabledAppIcon()
        {
            // Covers each available icon with a disabled overlay and disables it; the available
            // icons are the slots after installedAppCounter.
            disabledPictureBox = new CustomPictureBox[availableAppCounter];
            labelCommError.Visible = true;
            buttonReConnect.Visible = true;
            // The reconnect button takes the place of the offline install button.
            buttonOfflineInstallation.Visible = false;

            for (int i = 0; i < availableAppCounter; i++)
            {
                disabledPictureBox[i] = new CustomPictureBox();

                disabledPictureBox[i].Image = SoldeTo.Properties.Resources.DisabledIcon;
                pictureBoxApp[i + installedAppCounter].Controls.Add(disabledPictureBox[i]);
                disabledPictureBox[i].Parent = pictureBoxApp[i + installedAppCounter];
                disabledPictureBox[i].Location = new Point(0, 0);
                disabledPictureBox[i].Size = new Size(80, 80);
                pictureBoxApp[i + installedAppCounter].Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds both tabs after an install or uninstall: it removes the current icons and
        /// labels, clears the lists, rescans the disk and places icons again using the same slot
        /// objects.
        /// </summary>
        private void refreshTabPages()
        {
            for (int i = 0; i < installedAppCounter; i++)
            {
                installedAppsTab.Controls.Remove(pictureBoxApp[i]);
                installedAppsTab.Controls.Remove(labelApp[i]);
            }

            for (int i = 0; i < availableAppCounter; i++)
            {
                availableAppsTab.Controls.Remove(pictureBoxApp[i + installedAppCounter]);
                availableAppsTab.Controls.Remove(labelApp[i + installedAppCounter]);
            }

            // Must be zero before createAppIcon, so the installed pass starts at slot 0.
            installedAppCounter = 0;
            availableAppCounter = 0;

            Array.Clear(appsInstalled, 0, appsInstalled.Length);
            Array.Clear(appsAvailable, 0, appsAvailable.Length);
            // Slot 0 is always Utilities; this removes the click handler that the installed pass
            // adds again.
            pictureBoxApp[0].MouseClick -= appPictureBox_MouseClick;

            searchForInstalledApps();
            createAppIcon(true, true);
            createAppIcon(false, true);
        }

        /// <summary>
        /// Compares this program's version, parsed as an en-US number, with the highest version in
        /// the archive listing. On a newer one and the user's consent, it downloads the installer,
        /// starts it and exits. Returns false only when the listing could not be read.
        /// </summary>
        private Boolean checkForAppManagerUpdate()
        {
            List<decimal> appVersions = new List<decimal>();
            // Baseline 1.00, so only listed versions above 1.00 can count as newer.
            double newestVersion = 1.00;
            double currentVersion = Convert.ToDouble(Application.ProductVersion, new CultureInfo("en-US"));

            if (!getAppVersions(ref appVersions, "AppManager/Archive/"))
            {
                MessageBox.Show("Unable to check for Application Updates. Please make sure Port 80 (Http access) is not blocked by the firewall");
                return false;
            }
            
            // The foreach converts each decimal to double.
            foreach (double version in appVersions)
            {
                Application.DoEvents();

                if (version > newestVersion)
                {
                    newestVersion = version;
                }
            }

            if (newestVersion > currentVersion)
            {
                if (MessageBox.Show("A New version of App Manager is available. Would you like to update now?", "App Manager Update",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // When the download dialog returns OK, setup.exe is started from the program
                    // folder.
                    AppManagerDownload amDownload = new AppManagerDownload(appPath, false, "");
                    if (amDownload.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show("Download Complete. Closing App Manager to complete update.");
                        Process setup = new Process();
                        setup.StartInfo.FileName = appPath + "\\setup.exe";
                        setup.Start();

                        // Exits right after starting the installer, without waiting for it.
                        Application.Exit();
                    }
                }
            }

            Application.DoEvents();
            return true;
        }

        /// <summary>
        /// Fills appUpdates and appVersions with each installed app whose server listing has a
        /// version above the local executable's product version, and shows the updates label if any
        /// app qualifies.
        /// </summary>
        private void checkForAppUpdates()
        {
            string appNoSpace = "";
            double currentVersion = 1.00;
            string appLocation = "";
            List<decimal> serverVersions = new List<decimal>();
            double newestVersion = 1.00;

            appUpdates.Clear();
            appVersions.Clear();

            foreach (string app in appsInstalled)
            {
                Application.DoEvents();

                // The first null marks the end of the packed list, so the method returns here,
                // hiding the label when nothing was found.
                if (string.IsNullOrEmpty(app))
                {
                    if (appUpdates.Count == 0)
                    {
                        labelAppUpdates.Visible = false;
                    }
                    return;
                }
                appNoSpace = Regex.Replace(app, @"\s+", "");
                // Only a folder named after the app is checked; apps found elsewhere by the scan
                // are skipped.
                appLocation = "C:\\PRITATRA International\\" + app + "\\" + app + ".exe";

                if (File.Exists(appLocation))
                {
                    FileVersionInfo version = FileVersionInfo.GetVersionInfo(appLocation);

                    try
                    {
                        currentVersion = Convert.ToDouble(version.ProductVersion, new CultureInfo("en-US"));
                    }
                    catch
                    {
                        currentVersion = 1.00;
                    }

                    // The result is ignored: a failed fetch leaves the list empty, so no update is
                    // reported for this app.
                    getAppVersions(ref serverVersions, appNoSpace);

                    foreach (double verNo in serverVersions)
                    {
                        Application.DoEvents();

                        if (verNo > newestVersion)
                        {
                            newestVersion = verNo;
                        }
                    }

                    if (newestVersion > currentVersion)
                    {
                        appUpdates.Add(app);
                        appVersions.Add(newestVersion.ToString());
                        labelAppUpdates.Visible = true;
                    }
                }
                // Reset per app so one app's newest version does not carry over to the next.
                serverVersions.Clear();
                newestVersion = 1.00;
            }

            if (appUpdates.Count == 0)
            {
                labelAppUpdates.Visible = false;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Fetches an HTTP directory listing using basic credentials from the settings, and adds a
        /// version for each link named "&lt;name&gt;_&lt;version&gt;.&lt;ext&gt;". Returns false
        /// only when the request cannot be made or answered; entries that don't parse are skipped,
        /// so it can return true with no versions.
        /// </summary>
        private Boolean getAppVersions(ref List<decimal> appVersions, string whichApp)
        {
            String url = "http://apps.example/ALNORIOAppInstallers/" + whichApp;
            String fileText;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            CredentialCache cache;
            NetworkCredential nCache = new NetworkCredential(Properties.Settings.Default.InstallersUser, Properties.Settings.Default.InstallersPassword);

            cache = new CredentialCache();

            cache.Add(new Uri("http://apps.example/ALNORIOAppInstallers/AVS"), "Basic", nCache);

            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Credentials = cache;
            }
            catch(Exception ex)
            {
                Console.WriteLine("Request: " + ex);
                return false;
            }

            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Request: " + ex);
                (ex as WebException)?.Response?.Close();
                return false;
            }

            var reader = new StreamReader(response.GetResponseStream());
            fileText = reader.ReadToEnd();
            response.Close();

            // The pattern captures each anchor's text as the group "name"; '.' does not cross line
            // breaks, so matching works line by line.
            var regex = new Regex(GetDirectoryListingRegexForUrl(url));
            var matches = regex.Matches(fileText);

            if (matches.Count > 0)
            {
                string version;
                decimal convertedVersion;

                foreach (Match match in matches)
                {
                    Application.DoEvents();

                    if (match.Success)
                    {
                        try
                        {
                            // Takes the part after the first underscore: "App_1.25.zip" gives
                            // "1.25.zip"; names with no underscore are skipped.
                            version = match.Groups["name"].ToString().Split('_')[1];
                        }
                        catch
                        {
                            continue;
                        }

                        // Drops the last extension, so "1.25.zip" becomes "1.25".
                        int index = version.LastIndexOf('.');
                        version = version.Substring(0, index);
                        if (string.IsNullOrEmpty(version)) 
                            continue;

                        try
                        {
                            // The invariant culture keeps '.' as the decimal separator; entries
                            // that aren't numbers, such as folder links, are dropped.
                            convertedVersion = Convert.ToDecimal(version, CultureInfo.InvariantCulture);
                            appVersions.Add(convertedVersion);
                        }
                        catch
                        {

                        }
                    }
                }
            }
            return true;
        }

        public static string GetDirectoryListingRegexForUrl(string url)
        {
            return "<a href=\".*\">(?<name>.*)</a>";
        }

        /// <summary>
        /// Asks a public IP echo service for this machine's public address as plain text and maps
        /// it to a country; any failure leaves countryOfOrigin as it was.
        /// </summary>
        public void getCountryLocation()
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create("http://ipecho.net/plain");

                var response = (HttpWebResponse)request.GetResponse();
                var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                response.Close();
                countryOfOrigin = checkCountry(responseString);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex);
            }
        }

        /// <summary>
        /// Looks up the country for a dotted IPv4 address in a local CSV of address ranges, first
        /// downloading the CSV again when its size differs from the Content-Length the server
        /// reports. Any error returns "Unknown".
        /// </summary>
        public string checkCountry(string publicIP)
        {
            StreamReader readCountryFile = null;
            try
            {
                string country = "Unknown";
                string countryFilePath = "C:\\PRITATRA International\\App Manager\\GeoIPCountry.csv";
                long file_size_on_web_site = 0;
                long file_size_on_disk = 0;

                string[] publicIPOctets = publicIP.Split('.');

                WebClient MyWebClient = new WebClient();
                // The stream is opened and closed only so the response headers can be read.
                MyWebClient.OpenRead("http://apps.example/generalFiles/GeoIPCountry.csv").Close();
                file_size_on_web_site = Convert.ToInt32(MyWebClient.ResponseHeaders["Content-Length"]);

                if (File.Exists(countryFilePath))
                {
                    System.IO.FileInfo loal_file_info = new System.IO.FileInfo(countryFilePath);
                    file_size_on_disk = loal_file_info.Length;
                }
                // Size is the only freshness check: a missing file has size 0, so it is downloaded
                // unless the server also reports 0.
                if (file_size_on_disk != file_size_on_web_site)
                {
                    if (file_size_on_disk != 0)
                    {
                        File.Delete(countryFilePath);
                    }
                    MyWebClient.DownloadFile(new Uri("http://apps.example/generalFiles/GeoIPCountry.csv"), countryFilePath);
                }

                readCountryFile = new StreamReader(countryFilePath);
                while (!readCountryFile.EndOfStream)
                {
                    // Quoted CSV columns used here: 0 is the range start, 1 the range end, 5 the
                    // country name.
                    string[] countryLine = readCountryFile.ReadLine().Split(',');
                    // A quick filter: only lines whose start address shares the first octet are
                    // parsed in full.
                    if (countryLine[0].Split('.')[0].TrimStart('\"') == publicIPOctets[0])
                    {
                        int[] octetLower = new int[4];
                        int[] octetUpper = new int[4];
                        int[] octetPublicIP = new int[4];
                        long lower = 0, upper = 0, ip = 0;

                        for (int i = 0; i < 4; i++)
                        {
                            octetLower[i] = Convert.ToInt32(countryLine[0].Split('.')[i].TrimStart('\"').TrimEnd('\"'));
                            octetUpper[i] = Convert.ToInt32(countryLine[1].Split('.')[i].TrimStart('\"').TrimEnd('\"'));
                            octetPublicIP[i] = Convert.ToInt32(publicIPOctets[i]);
                            lower = lower * 256 + octetLower[i];
                            upper = upper * 256 + octetUpper[i];
                            ip = ip * 256 + octetPublicIP[i];
                        }

                        // Both bounds are inclusive, and the first matching line wins.
                        if (ip >= lower && ip <= upper)
                        {
                            country = countryLine[5].TrimStart('\"').TrimEnd('\"');
                            break;
                        }
                    }
                }
                readCountryFile.Close();
                return country;
            }
            catch
            {
                if (readCountryFile != null) readCountryFile.Close();
                return "Unknown";
            }
        }

        /// <summary>
        /// Asks the server whether an app needs an access code, sending the name lowercased with
        /// spaces removed ("My App" becomes "myapp"). Only a reply of "false", in any case, returns
        /// false; errors and any other reply return true.
        /// </summary>
        public Boolean checkIfAppRequiresAccessCode(string tableName)
        {
            try
            {
                tableName = Regex.Replace(tableName, " ", "").ToLower();

                // A new serverComm is created for each check and not kept.
                serverComm sComm = new serverComm();
                sComm.sendNetMessage("Check App " + tableName);
                string requiresAccessCode = sComm.getNetMessage();

                if (requiresAccessCode.ToLower() == "false")
                {
                    return false;
                }
            }
            catch
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Installs an app that needs no code: it picks the highest listed version, downloads that
        /// zip through the download dialog, and runs setup.exe from the program folder until it
        /// exits. Returns false only when no version could be found.
        /// </summary>
        public Boolean DownloadAndInstallLatestApp(string appName)
        {
            List<decimal> appVersions = new List<decimal>();
            string tableName = Regex.Replace(appName, " ", "");
            if (!getAppVersions(ref appVersions, tableName) || appVersions.Count == 0)
            {
                MessageBox.Show("Unable to find " + appName + " on the server. Please make sure Port 80 (Http access) is not blocked by the firewall");
                return false;
            }
            // Sorted ascending, so the last entry is the newest.
            appVersions.Sort();

            // The path is "<name>/<name>_<version>.zip"; versions compare as decimals, so 1.2
            // beats 1.10.
            string urlLocation = "http://apps.example/ALNORIOAppInstallers/" + tableName + "/" + tableName + "_" +
                appVersions[appVersions.Count - 1].ToString(CultureInfo.InvariantCulture) + ".zip";
            Console.WriteLine(urlLocation);

            AppManagerDownload amDownload = new AppManagerDownload(appPath, true, urlLocation);

            if (amDownload.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Download Complete. Ready to install " + appName);
                Process setup = new Process();
                setup.StartInfo.FileName = appPath + "\\setup.exe";
                setup.Start();
                setup.WaitForExit();
            }

            // The installer is removed whether or not the download succeeded.
            if (File.Exists(appPath + "\\setup.exe")) File.Delete(appPath + "\\setup.exe");
            return true;
        }
        /// <summary>
        /// Runs the startup sequence once the window appears; building the AppManager connects to
        /// the server, and its result decides whether the available icons are greyed out.
        /// </summary>
        private void AppWindow_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Must come before generateAppIcons, which reads appManager's combo list.
            appManager = new AppManager(this);
            Application.DoEvents();
            generateAppIcons();
            buttonOfflineInstallation.Visible = true;
            Application.DoEvents();
            // offlineMode was set by the AppManager constructor if the server could not be
            // reached.
            if (offlineMode)
            {
                this.Cursor = Cursors.Arrow;
                Application.DoEvents();
                createDisabledAppIcon();
            }
            initialStartup = false;
        }
    }
}
