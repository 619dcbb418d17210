/*
 * Handles the borderless main window's interaction. It swaps hover and press images on the
 * title-bar and tab buttons, launches or installs apps from icon clicks, runs tools from the
 * Utilities menu and uninstalls through Start Menu shortcuts. It also reconnects to the server,
 * opens the update and access-code dialogs, sets one registry value, and drags the window by its
 * top strip. Each tab carries its own copy of the title bar and tab buttons (the second copy has a
 * 2 suffix), so several handlers update both. Icon clicks branch on the selected tab, and changes
 * to the installed set end with refreshTabPages rebuilding the icons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using Microsoft.Win32;

namespace SoldeTo
{
    public partial class AppWindow : Form
    {
        #region Initialize Variables
        /// <summary>
        /// True between a press in the top strip and the next release; the move handler moves the
        /// window only while it is set.
        /// </summary>
        private Boolean formMove = false;
        /// <summary>
        /// Pointer offset inside the pressed control at press time, kept so the window follows the
        /// cursor without jumping.
        /// </summary>
        int xWindowPos;
        int yWindowPos;
        #endregion

        #region Tab Button Navigation
        private void pictureBoxExit_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxExit.Image = SoldeTo.Properties.Resources.red_close_button;
            pictureBoxExit2.Image = SoldeTo.Properties.Resources.red_close_button;
        }

        private void pictureBoxExit_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxExit.Image = SoldeTo.Properties.Resources.grey_close_button;
            pictureBoxExit2.Image = SoldeTo.Properties.Resources.grey_close_button;
        }

        private void pictureBoxExit_MouseUp(object sender, MouseEventArgs e)
        {
            Application.Exit();
            return;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = SoldeTo.Properties.Resources.red_minimize_button;
            pictureBoxMinimize2.Image = SoldeTo.Properties.Resources.red_minimize_button;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = SoldeTo.Properties.Resources.grey_minimize_button;
            pictureBoxMinimize2.Image = SoldeTo.Properties.Resources.grey_minimize_button;
        }

        /// <summary>
        /// Minimizing also puts the grey image back on both copies.
        /// </summary>
        private void pictureBoxMinimize_MouseUp(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            pictureBoxMinimize.Image = SoldeTo.Properties.Resources.grey_minimize_button;
            pictureBoxMinimize2.Image = SoldeTo.Properties.Resources.grey_minimize_button;
        }

        private void helpButton_MouseDown(object sender, MouseEventArgs e)
        {
            helpButton.Image = SoldeTo.Properties.Resources.question_mark__2;
            helpButton2.Image = SoldeTo.Properties.Resources.question_mark__2;
        }

        private void helpButton_MouseUp(object sender, MouseEventArgs e)
        {
            helpButton.Image = SoldeTo.Properties.Resources.question_mark__1;
            helpButton2.Image = SoldeTo.Properties.Resources.question_mark__1;

            try
            {
                // Opens the guide with the shell's default handler for PDF files; any failure
                // shows the message.
                System.Diagnostics.Process.Start(appPath + "\\AppManagerUserGuide.pdf");
            }
            catch
            {
                MessageBox.Show("Unable to open PDF file. Make sure that you have Adobe Reader installed");
            }
        }

        private void pictureBoxInstalled_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxInstalled.Image = SoldeTo.Properties.Resources.navigation_button;
            pictureBoxInstalled2.Image = SoldeTo.Properties.Resources.navigation_button;
        }

        /// <summary>
        /// Leaving restores only the button on the current tab: the installed tab keeps its
        /// Installed button highlighted, and on the available tab the Installed button goes back to
        /// black.
        /// </summary>
        private void pictureBoxInstalled_MouseLeave(object sender, EventArgs e)
        {
            if (customTabControl1.SelectedIndex == 0)
            {
                pictureBoxInstalled.Image = SoldeTo.Properties.Resources.navigation_button;
            }

            if (customTabControl1.SelectedIndex == 1)
            {
                pictureBoxInstalled2.Image = SoldeTo.Properties.Resources.black_button;
            }
        }

        private void pictureBoxInstalled_MouseUp(object sender, MouseEventArgs e)
        {
            // Switches tabs only when needed and sets the images on the pair before selecting the
            // tab.
            if (customTabControl1.SelectedIndex != 0)
            {
                pictureBoxInstalled.Image = SoldeTo.Properties.Resources.navigation_button;
                pictureBoxAvailable.Image = SoldeTo.Properties.Resources.black_button;
                customTabControl1.SelectedIndex = 0;
            }
        }

        private void pictureBoxAvailable_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxAvailable.Image = SoldeTo.Properties.Resources.navigation_button;
            pictureBoxAvailable2.Image = SoldeTo.Properties.Resources.navigation_button;
        }

        private void pictureBoxAvailable_MouseLeave(object sender, EventArgs e)
        {
            if (customTabControl1.SelectedIndex == 0)
            {
                pictureBoxAvailable.Image = SoldeTo.Properties.Resources.black_button;
            }

            if (customTabControl1.SelectedIndex == 1)
            {
                pictureBoxAvailable2.Image = SoldeTo.Properties.Resources.navigation_button;
            }
        }

        private void pictureBoxAvailable_MouseUp(object sender, MouseEventArgs e)
        {
            // Mirror of the Installed handler, setting the available tab's pair before selecting
            // it.
            if (customTabControl1.SelectedIndex != 1)
            {
                pictureBoxInstalled2.Image = SoldeTo.Properties.Resources.black_button;
                pictureBoxAvailable2.Image = SoldeTo.Properties.Resources.navigation_button;
                customTabControl1.SelectedIndex = 1;
            }
        }
        #endregion

        #region App Icon Handling
        private void appPictureBox_MouseEnter(object sender, EventArgs e)
        {
            CustomPictureBox currentPb = (CustomPictureBox)sender;
            string app = Convert.ToString(currentPb.Tag);
        }

        private void appPictureBox_MouseLeave(object sender, EventArgs e)
        {
            CustomPictureBox currentPb = (CustomPictureBox)sender;
            string app = Convert.ToString(currentPb.Tag);
        }

        /// <summary>
        /// An icon's Tag holds the app name shown under it, or "Utilities". Installed-tab clicks
        /// launch the app or offer the uninstall menu; available-tab clicks ask the server whether
        /// a code is needed, then install either directly or through the AppManager dialog.
        /// </summary>
        private void appPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            Process setup = new Process();
            CustomPictureBox currentPb = (CustomPictureBox)sender;
            string app = Convert.ToString(currentPb.Tag);

            if (app == "Utilities")
            {
                contextMenuStripUtilities.Show(Cursor.Position);
                return;
            }

            if (customTabControl1.SelectedIndex == 0)   //Installed Apps tab
            {
                //Tweak for the different AVS name
                if (app == "MVS")
                {
                    // The displayed name MVS maps back to the AVS folder and executable.
                    app = "AVS";
                }

                if (e.Button == MouseButtons.Left)
                {
                    // Launches from the folder named after the app; the process handle is released
                    // at once, without waiting.
                    setup.StartInfo.FileName = "C:\\PRITATRA International\\" + app + "\\" + app + ".exe";
                    setup.Start();
                    setup.Close();
                }
                else
                {
                    // Any other button opens the uninstall menu and records the app for its
                    // handler.
                    contextMenuStrip1.Show(Cursor.Position);
                    selectedApp = app;
                }
            }
            else  //Available Apps tab
            {
                // Asked first; an unreachable server counts as requiring a code.
                Boolean requiresAccessCode = checkIfAppRequiresAccessCode(app);

                // A disposed dialog is replaced; the new one reconnects and reloads its list.
                if (appManager.IsDisposed)
                {
                    appManager = null;
                    appManager = new AppManager(this);
                }

                if (!requiresAccessCode)    //If the access code not required for the specific app
                {
                    // appInstalled is set true whatever the download's outcome, so the tab below
                    // switches to the installed list.
                    appManager.appInstalled = false;
                    Cursor = Cursors.WaitCursor;
                    DownloadAndInstallLatestApp(app);
                    Cursor = Cursors.Arrow;
                    appManager.appInstalled = true;
                }
                else    //If the access code is required
                {
                    // Selects the combo entry whose text equals the clicked name, so the dialog
                    // opens on that app.
                    for (int i = 0; i < allApps.Length; i++)
                    {
                        if (app == allApps[i])
                        {
                            appManager.appComboBox.SelectedIndex = i;
                            break;
                        }
                    }

                    appManager.statusBox.Clear();
                    appManager.appInstalled = false;
                    appManager.accessCodeBox.Clear();
                    // Blocks until the dialog closes; the flags it set are read next.
                    appManager.ShowDialog();
                    appManager.GoToMainMenu();

                    // Nothing is rebuilt when the install did not complete.
                    if (!appManager.appInstallSuccess)
                    {
                        return;
                    }
                    else if (appManager.communicationLost)
                    {
                        labelCommError.Visible = true;
                        buttonReConnect.Visible = true;
                        createDisabledAppIcon();
                    }
                    else
                    {
                        refreshTabPages();
                    }

                    if (appManager.appInstalled)
                    {
                        customTabControl1.SelectedIndex = 0;
                    }
                }
                // Rebuilds the icons so a newly installed app moves to the installed tab.
                refreshTabPages();

                if (appManager.appInstalled)
                {
                    customTabControl1.SelectedIndex = 0;
                }
            } 
        }

        /// <summary>
        /// Dispatches on the clicked item's Name. Each external tool is started from the program
        /// folder, and a stored Process that has not exited makes the click return silently, so
        /// only one instance runs at a time.
        /// </summary>
        private void contextMenuStripUtilities_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem currentItem = e.ClickedItem;

            Console.WriteLine("Clicked this item: " + currentItem.Name);
            Console.WriteLine("App Path: " + Application.StartupPath);

            if (currentItem.Name == "ItemOSUtilityApp")
            {
                // The flag blocks a second window while it is set.
                if(OSUtilityOpen == false)
                {
                    OSUtility OSUtilityWindow = new OSUtility(this);
                    OSUtilityOpen = true;
                    OSUtilityWindow.Show();
                }
            }
            else if(currentItem.Name == "ItemPANELBuilderUninstallUtility")
            {
                // A click while the previous instance still runs is ignored.
                if ((PANELBuilderUninstall != null) && PANELBuilderUninstall.HasExited == false)
                {
                    return;
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\PANELBuilderUninstallUtility.exe"))
                {
                    //Run uinstall utility for PANELBuilder
                    PANELBuilderUninstall = new System.Diagnostics.Process();
                    PANELBuilderUninstall.StartInfo.FileName = Application.StartupPath + "\\PANELBuilderUninstallUtility.exe";
                    try
                    {
                        PANELBuilderUninstall.Start();
                    }
                    catch
                    {
                        // Any start failure is reported as needing administrator rights.
                        MessageBox.Show("The PANELBuilder uninstall utility requires administrator access. Unable to run the application without admin rights");
                    }
                }
                else
                {
                    MessageBox.Show("Unable to find PANELBuilder Uninstall Utility. Please try to re-install App Manager");
                    return;
                }
            }
            else if(currentItem.Name == "ItemAVSCameraSetup")
            {
                if ((AVSCameraSetup != null) && AVSCameraSetup.HasExited == false)
                {
                    return;
                }

                // If the executable is missing, this item does nothing.
                if (System.IO.File.Exists(Application.StartupPath + "\\AVS_Setup_Verify.exe"))
                {
                    AVSCameraSetup = new System.Diagnostics.Process();
                    AVSCameraSetup.StartInfo.FileName = Application.StartupPath + "\\AVS_Setup_Verify.exe";
                    try
                    {
                        AVSCameraSetup.Start();
                    }
                    catch
                    {
                        MessageBox.Show("The AVS Camera Setup utility is unable to run. Please try to re-install App Manager");
                    }
                }
            }
            else if (currentItem.Name == "ItemRemoteSmartConsole")
            {
                if ((RemoteSmartConsole != null) && RemoteSmartConsole.HasExited == false)
                {
                    Console.WriteLine("Here");
                    return;
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\SmartConsole.exe"))
                {
                    RemoteSmartConsole = new System.Diagnostics.Process();
                    RemoteSmartConsole.StartInfo.FileName = Application.StartupPath + "\\SmartConsole.exe";
                    try
                    {
                        RemoteSmartConsole.Start();
                    }
                    catch
                    {
                        MessageBox.Show("The Remote Smart Console utility is unable to run. Please try to re-install App Manager");
                    }
                }
                else
                {
                    Console.WriteLine("File Does not exist");
                    return;
                }
            }
            else if(currentItem.Name == "ItemA2MCSMBServerSettings")
            {
                if ((A2MCSMBServerSettings != null) && A2MCSMBServerSettings.HasExited == false)
                {
                    Console.WriteLine("Here");
                    return;
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\CyriZo.exe"))
                {
                    A2MCSMBServerSettings = new System.Diagnostics.Process();
                    A2MCSMBServerSettings.StartInfo.FileName = Application.StartupPath + "\\CyriZo.exe";
                    try
                    {
                        A2MCSMBServerSettings.Start();
                    }
                    catch
                    {
                        MessageBox.Show("The ALNORIO SMB Server Settings utility is unable to run. Please try to re-install App Manager");
                    }
                }
                else
                {
                    MessageBox.Show("Unable to find the ALNORIO SMB Server Settings utility. Please try to re-install App Manager");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Unable to find the ALNORIO SMB Server Settings utility. Please try to re-install App Manager");
            }
        }
        #endregion

        #region Right-Click Menu Event Handlers
        /// <summary>
        /// Uninstalls selectedApp by opening its Start Menu shortcut, trying "Uninstall.lnk" and
        /// then "Uninstall &lt;app&gt;.lnk" in the app's folder under the common Start Menu.
        /// </summary>
        private void uninstallToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string startMenuLocation = "C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\PRITATRA International\\";

            Process uninstallLocation = new Process();

            string uninstallPath1 = startMenuLocation + selectedApp + "\\Uninstall.lnk";
            string uninstallPath2 = startMenuLocation + selectedApp + "\\Uninstall " + selectedApp + ".lnk";

            Console.WriteLine("Uninstall Path 1: " + uninstallPath1);
            Console.WriteLine("Uninstall Path 2: " + uninstallPath2);

            if (File.Exists(uninstallPath1))
            {
                uninstallLocation.StartInfo.FileName = uninstallPath1;
            }
            else if (File.Exists(uninstallPath2))
            {
                uninstallLocation.StartInfo.FileName = uninstallPath2;
            }
            else
            {
                MessageBox.Show("Uninstall Shortcut does not exists. Please uninstall " + selectedApp + " using Control Panel -> Programs and Features");
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // The shortcut is opened through the shell by Process.Start.
                uninstallLocation.Start();
            }
            catch
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show("Uninstall Shortcut does not exists. Please uninstall " + selectedApp + " using Control Panel -> Programs and Features");
                return;
            }
            
            try
            {
                // If waiting is not possible because no process is attached, the catch polls for
                // the app's executable every 500 ms for up to 30 s (60 checks), then refreshes.
                uninstallLocation.WaitForExit();
            }
            catch
            {
                uninstallLocation.Close();

                //Need to wait for uninstall to finish before refreshing the TabPage
                Boolean appExists = true;
                int timeout = 30000;
                int timer = 0;

                while (appExists && (timer < timeout))
                {
                    appExists = File.Exists("C:\\PRITATRA International\\" + selectedApp + "\\" + selectedApp + ".exe");
                    timer += 500;
                    // Sleeps on the UI thread, so the window does not repaint during the wait.
                    Thread.Sleep(500);
                }
                refreshTabPages();
                Cursor = Cursors.Arrow;
                return;
            }
            //Check if uninstall was successful
            if (uninstallLocation.ExitCode == 0)
            {
                // Exit code 0 counts as success, and only then are the icons rebuilt.
                refreshTabPages();
            }
            else
            {
                if ((selectedApp == "AVS") && (AussieMode))
                {
                    // Under AussieMode the app AVS is reported by its displayed name, MVS.
                    MessageBox.Show("Uninstall of MVS Failed");
                }
                else
                {
                    MessageBox.Show("Uninstall of " + selectedApp + " Failed");
                }
            }
            Cursor = Cursors.Arrow;
            uninstallLocation.Close();
        }
        #endregion

        #region Main Form Button Event Handlers
        /// <summary>
        /// Retries the server: a status window runs on a background worker while the AppManager
        /// constructor connects on the UI thread. On success, the overlays and every icon are
        /// removed, the lists are discarded, and generateAppIcons rebuilds everything from the
        /// fresh list.
        /// </summary>
        private void buttonReConnect_Click(object sender, EventArgs e)
        {
            connectionInProgress = true;
            // Started before the blocking connect so the status animation runs while the flag is
            // true.
            connectingToServerStatus.RunWorkerAsync();

            // Cleared first so the AppManager constructor can set it again if the connection
            // fails.
            offlineMode = false;
            // Makes createAppIcon attach handlers to the newly created controls.
            initialAppLoad = true;
            appManager = null;
            appManager = new AppManager(this);

            if (!offlineMode)
            {
                labelCommError.Visible = false;
                buttonReConnect.Visible = false;

                for (int i = 0; i < availableAppCounter; i++)
                {
                    // The overlays must come off before the slot arrays are discarded below.
                    pictureBoxApp[i + installedAppCounter].Controls.Remove(disabledPictureBox[i]);
                    pictureBoxApp[i + installedAppCounter].Enabled = true;
                }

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
                Array.Clear(allApps, 0, allApps.Length);
                Array.Clear(appsInstalled, 0, appsInstalled.Length);
                Array.Clear(appsAvailable, 0, appsAvailable.Length);
                allApps = null;
                appsInstalled = null;
                appsAvailable = null;
                pictureBoxApp = null;
                labelApp = null;

                installedAppCounter = 0;
                availableAppCounter = 0;

                // Recreates the lists, the slots and both tabs from the new AppManager's combo
                // list.
                generateAppIcons();
                countryOfOrigin = "Canada";
                buttonOfflineInstallation.Visible = true;
            }

            initialAppLoad = false;
            // Clearing this ends the status loop, which then closes its window.
            connectionInProgress = false;
        }

        /// <summary>
        /// Shows a small status form centred on the main window and cycles the dots in its text
        /// until connectionInProgress is cleared.
        /// </summary>
        private void connectingToServerStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            int counter = 0;
            FormServerConnection connectionStatus = new FormServerConnection();
            Point loc = new Point(this.Location.X + this.Width / 2 - connectionStatus.Width / 2,
                this.Location.Y + this.Height / 2 - connectionStatus.Height / 2);
            connectionStatus.StartPosition = FormStartPosition.Manual;
            connectionStatus.Location = loc;
            connectionStatus.BringToFront();
            connectionStatus.Show();

            while (connectionInProgress)
            {
                // counter steps every 50 ms: one dot at 0, two at 10 (0.5 s), three at 20 (1 s),
                // and at 30 it wraps to 0, so one cycle takes about 1.5 s.
                if (counter == 0)
                {
                    connectionStatus.labelText.Text = "Attempting to connect to server.";
                    Application.DoEvents();
                }
                else if (counter == 10)
                {
                    connectionStatus.labelText.Text = "Attempting to connect to server..";
                    Application.DoEvents();
                }
                else if (counter == 20)
                {
                    connectionStatus.labelText.Text = "Attempting to connect to server...";
                    Application.DoEvents();
                }
                else if (counter == 30)
                {
                    counter = -1;
                }
                Thread.Sleep(50);
                counter += 1;
            }
            connectionStatus.Close();
        }

        private void buttonOfflineInstallation_Click(object sender, EventArgs e)
        {
            // The offline install dialog gets the current AppManager.
            OfflineInstallation oi = new OfflineInstallation(appManager);
            oi.ShowDialog();
        }

        /// <summary>
        /// Makes sure codes exist before showing the update dialog. Installed apps are matched
        /// against the lines of the access code file, and unless the server grants tech access, the
        /// code dialog opens when fewer codes are found than apps that need one.
        /// </summary>
        private void labelAppUpdates_Click(object sender, EventArgs e)
        {
            // A fresh connection is made for the update dialog and dropped if that dialog is not
            // confirmed.
            appManager.sComm = new serverComm();
            appManager.sComm.connectToServer();

            List<string> installedApps = new List<string>();
            List<string> allAccessCodes = new List<string>();
            int counter = 0;
            int noCodeCounter = 0;

            foreach (string app in appsInstalled)
            {
                if (!string.IsNullOrEmpty(app))
                {
                    installedApps.Add(app);
                }
            }

            if (File.Exists(accessCodesPath))
            {
                StreamReader readAccessCodes = new StreamReader(accessCodesPath);
                string accessCodeInfo = "";
                while (!readAccessCodes.EndOfStream)
                {
                    accessCodeInfo = readAccessCodes.ReadLine();
                    foreach (string app in installedApps)
                    {
                        // counter counts matching lines, so two saved codes for one app count
                        // twice.
                        if (accessCodeInfo.Split('~')[0] == app)
                        {
                            allAccessCodes.Add(accessCodeInfo);
                            counter++;
                        }
                    }
                }
                readAccessCodes.Close();
            }

            foreach (string app in installedApps)
            {
                // Each installed app costs one server round trip here.
                if (!checkIfAppRequiresAccessCode(app))
                {
                    noCodeCounter++;
                }
            }

            // Example: three installed apps, one needing no code, and one saved code gives 1 < 3 −
            // 1, so the code dialog opens unless tech access is granted.
            if (!appManager.checkForTechAccess() && (counter < (installedApps.Count - noCodeCounter)))
            {
                FormAccessCodes retrieveCodes = new FormAccessCodes(installedApps, allAccessCodes, appManager, false);

                if (retrieveCodes.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }


            AppUpdates appUpdateForm = new AppUpdates(this, appManager.sComm);

            // OK runs the update check again; otherwise the connection is dropped.
            if (appUpdateForm.ShowDialog() == DialogResult.OK)
            {
                checkForAppUpdates();
                return;
            }
            
            appManager.sComm = null;
        }

        private void buttonUpdateCheck_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // App updates are checked only when this program's own listing could be read.
            if (checkForAppManagerUpdate())
            {
                checkForAppUpdates();
            }
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Unlike the update path, every line of the file is passed, with the last flag set to
        /// true.
        /// </summary>
        private void buttonViewAccessCodes_Click(object sender, EventArgs e)
        {
            if (File.Exists(accessCodesPath))
            {
                List<string> appNames = new List<string>();
                List<string> accessCodeLines = new List<string>();

                StreamReader readAccessCodes = new StreamReader(accessCodesPath);
                while (!readAccessCodes.EndOfStream)
                {
                    string accessCodeInfo = readAccessCodes.ReadLine();
                    appNames.Add(accessCodeInfo.Split('~')[0]);
                    accessCodeLines.Add(accessCodeInfo);
                }
                readAccessCodes.Close();

                FormAccessCodes retrieveCodes = new FormAccessCodes(appNames, accessCodeLines, appManager, true);
                retrieveCodes.Show();
            }
        }

        /// <summary>
        /// Needs an elevated process. It sets the LAN Manager authentication level
        /// (LmCompatibilityLevel under the HKLM Lsa key) to 1 when it isn't already 1; a missing
        /// value reads as −99 and so gets written.
        /// </summary>
        private void buttonALNORIOCommPatch_Click(object sender, EventArgs e)
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            // With UAC on, this is false in a process that isn't elevated, even for administrator
            // accounts.
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                MessageBox.Show("User must have Administration level priviliages in order to use this feature." +
                    "\r\nRun the App Manager as an Adminstrator and try to apply this patch again." +
                    "\r\n\r\nTo run as an administrator, follow these steps:" +
                    "\r\n1) Close the current instance of App Manager" +
                    "\r\n2) Browse to C:\\PRITATRA International\\App Manager" +
                    "\r\n3) Right-click on \"App Manager.exe\" and select \"Run as administrator\"" +
                    "\r\n4) Once the program opens, you can apply the ALNORIO Comm Patch");
                return;
            }


            try
            {
                RegistryKey reg = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Lsa");
                if ((int)reg.GetValue("LmCompatibilityLevel", -99) != 1)
                {
                    reg.SetValue("LmCompatibilityLevel", 1);
                    MessageBox.Show("ALNORIO Communication Patch successfully applied");
                }
                else
                {
                    MessageBox.Show("ALNORIO Communication Patch as already been applied");
                }
            }
            catch(Exception ex)
            {
                // Any registry error, including a value of another type failing the int cast, is
                // shown here.
                MessageBox.Show("Unable to apply ALNORIO Communication Patch. " + ex);
            }
        }
        #endregion

        #region Drag Window
        //This method is used to drag the window around when the tabpage area is dragged left-clicked.
        //Added because window doesn't have the visible windows controls and doesn't have a title bar and can't ordinarily be dragged

        private void tabPage_MouseDown(object sender, MouseEventArgs e)
        {
            
            // Only presses within the top 40 pixels of the sending control start a drag.
            if (e.Y < 40)
            {
                formMove = true;
                xWindowPos = e.X;
                yWindowPos = e.Y;
            }
        }
        private void tabPage_MouseMove(object sender, MouseEventArgs e)
        {
            if(formMove)
            {
                // The window's top-left goes to the screen cursor minus the press offset: a press
                // at (100, 20) and a cursor at (600, 320) put the window at (500, 300).
                this.SetDesktopLocation(MousePosition.X - xWindowPos, MousePosition.Y - yWindowPos);
            }
        }

        private void tabPage_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends the drag.
            formMove = false;
        }
        #endregion
    }
}
