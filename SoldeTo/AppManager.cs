/*
 * Runs the install dialog and owns the socket link to the app server. The constructor connects,
 * loads the '~'-separated app list into the combo box, and on any failure drops the link and puts
 * the main window in offline mode. An install runs from buttonInstall_Click through installApp to
 * checkRequestResponse, which stores the file name, size and activation key on the shared
 * serverComm before the zip is streamed to disk. The zip's setup.exe is then extracted next to the
 * executable, run and deleted. The main window reads appInstalled, appInstallSuccess and
 * communicationLost after the dialog closes, and successful codes are appended to the access code
 * file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ionic.Zip;

namespace SoldeTo
{
    /// <summary>
    /// The app install dialog, and the holder of the link to the application server.
    /// </summary>
    public partial class AppManager : Form
    {
        /// <summary>
        /// Main window that created this dialog; the constructor sets its offlineMode and triggers
        /// its country lookup, and installApp reads its country back.
        /// </summary>
        public AppWindow appWindow;
        /// <summary>
        /// Shared server link. It is null after a failed start or a lost connection, and installApp
        /// builds a new one on demand.
        /// </summary>
        public serverComm sComm;
        /// <summary>
        /// Activation key from the last accepted install reply; it is overwritten per accepted
        /// request and never cleared.
        /// </summary>
        public string authKeyString = "";
        /// <summary>
        /// Set by the install button handler to installApp's result; the main window reads it after
        /// ShowDialog returns.
        /// </summary>
        public Boolean appInstalled;
        /// <summary>
        /// True only once setup.exe has been started and has exited; reset at the start of every
        /// installApp call.
        /// </summary>
        public Boolean appInstallSuccess;
        /// <summary>
        /// Set when a null reply or an I/O, socket or disposed-object error ends an install, and
        /// reset at the start of each install.
        /// </summary>
        public Boolean communicationLost;
        public Boolean offlineInstallation;

        public AppManager(AppWindow window)
        {
            InitializeComponent();
            appWindow = window;

            // The designer's list stays when the server can't be reached, so the main window can
            // still show the apps (disabled) and find the installed ones.
            try
            {
                sComm = new serverComm();
                // Any return value other than 0 is treated like a thrown error, so both lead to
                // the same offline fallback below.
                if (sComm.connectToServer() != 0)
                {
                    throw new IOException("The server did not grant access");
                }
                sComm.sendNetMessage("Get App List");
                // The reply is one '~'-separated string: a reply of "A~B C" fills the combo with
                // "A" and "B C".
                string[] apps = sComm.getNetMessage().Split('~');
                appComboBox.Items.Clear();
                appComboBox.Items.AddRange(apps);
                // The country lookup runs only after the server answered; on an offline start the
                // main window keeps its default.
                appWindow.getCountryLocation();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Server: " + ex.Message);
                // Clearing the link makes installApp reconnect later instead of reusing this one.
                sComm = null;
                // The main window checks this flag after construction to grey out the available
                // apps.
                appWindow.offlineMode = true;
            }
        }

        /// <summary>This PC's system code: the first characters of a hash of its names.</summary>
        public string systemCode()
        {
            // MD5 over "<machine name>~<user domain>"; only the first 3 hash bytes are kept, and
            // BitConverter's "AB-CD-EF" form loses its dashes, giving a 6-digit hex code that
            // stays the same for a given machine and domain.
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "~" + Environment.UserDomainName));
                return BitConverter.ToString(hash, 0, 3).Replace("-", "");
            }
        }

        /// <summary>
        /// Restores the dialog to its idle state; the main window calls it after ShowDialog
        /// returns.
        /// </summary>
        public void GoToMainMenu()
        {
            progressBarDownload.Value = 0;
            buttonInstall.Enabled = true;
            Cursor = Cursors.Default;
        }

        public Boolean checkForTechAccess()
        {
            try
            {
                sComm.sendNetMessage("Check Tech Access " + systemCode());
                // Only the exact reply "true" grants access; any other text, or any exception,
                // means no access.
                return sComm.getNetMessage() == "true";
            }
            catch
            {
                // This also covers a null sComm, because the call above then throws.
                return false;
            }
        }

        // An accepted request reads "Accepted~<file name>~<file size>~<activation key>"; the server
        // sends the file once it is told the client is ready. Any other reply is a refusal.
        public Boolean checkRequestResponse(string response)
        {
            // A null reply from getNetMessage is taken as a lost connection rather than a refusal.
            if (response == null)
            {
                communicationLost = true;
                statusBox.AppendText("Communication with the server was lost\r\n");
                return false;
            }

            string[] parts = response.Split('~');
            // Both the tag and exactly four parts are required; an "Accepted" reply with any other
            // part count goes down the refusal path.
            if (parts[0] == "Accepted" && parts.Length == 4)
            {
                sComm.fileName = parts[1];
                sComm.fileSize = Convert.ToInt32(parts[2]);
                authKeyString = parts[3];
                // "Ready" starts the transfer on the server side, so the download loop in
                // installApp must begin reading right after this returns true.
                sComm.sendNetMessage("Ready");
                return true;
            }

            // A refusal of "Denied~Invalid code" shows "Invalid code"; a reply with no '~' is
            // shown whole.
            string reason = parts.Length > 1 ? parts[1] : response;
            statusBox.AppendText("Request refused: " + reason + "\r\n");
            MessageBox.Show(reason, "Request Refused");
            return false;
        }

        /// <summary>
        /// Asks the server for the app with its access code, receives its zip and runs the zip's
        /// setup.exe from the App Manager folder. Returns whether the app was installed.
        /// </summary>
        public Boolean installApp(string app, string accessCode)
        {
            // Reset per call so the main window never reads results left from an earlier attempt.
            appInstallSuccess = false;
            communicationLost = false;
            // Whitespace is stripped so the name stays one token in the space-separated request:
            // "My App" becomes "MyApp".
            string appNoSpace = Regex.Replace(app, @"\s+", "");
            // Folder of the running executable, without the trailing backslash.
            string appPath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\'));

            try
            {
                // Reconnects on demand after an offline start or a lost link.
                if (sComm == null)
                {
                    sComm = new serverComm();
                    sComm.connectToServer();
                }

                statusBox.AppendText("Sending install request for " + app + "\r\n");
                // Request fields, in order: app name without spaces, access code, system code,
                // this program's version and the looked-up country.
                sComm.sendNetMessage("install " + appNoSpace + " " + accessCode + " " + systemCode() + " " +
                    Application.ProductVersion + " " + appWindow.countryOfOrigin);
                if (!checkRequestResponse(sComm.getNetMessage()))
                {
                    return false;
                }

                statusBox.AppendText("Downloading " + sComm.fileName + "\r\n");
                sComm.createDirectory(appPath + "\\");
                FileStream output = File.OpenWrite(sComm.directory + sComm.fileName);
                // Counts up to the size from the accepted reply; a read that returns zero or fewer
                // bytes stops the download as a lost connection.
                sComm.totalBytesRead = 0;
                while (sComm.totalBytesRead < sComm.fileSize)
                {
                    int bytesRead = sComm.receiveFileFromServer(ref output);
                    if (bytesRead <= 0)
                    {
                        output.Close();
                        throw new IOException("Download stopped");
                    }
                    sComm.totalBytesRead += bytesRead;
                    // Percent done as a whole number: 512000 of 2048000 bytes gives 25.
                    progressBarDownload.Value = (int)(100.0 * sComm.totalBytesRead / sComm.fileSize);
                    // Pumps UI messages so the progress bar repaints while this loop holds the UI
                    // thread.
                    Application.DoEvents();
                }
                output.Close();

                statusBox.AppendText("Extracting files\r\n");
                // Only the "setup.exe" entry is written out; other entries in the zip are ignored,
                // and the zip and its folder are removed afterwards.
                using (ZipFile zip = ZipFile.Read(sComm.directory + sComm.fileName))
                using (FileStream setupFile = File.Create(appPath + "\\setup.exe"))
                {
                    zip["setup.exe"].Extract(setupFile);
                }
                File.Delete(sComm.directory + sComm.fileName);
                Directory.Delete(sComm.directory, true);
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                // Only these three exception types count as a lost link; any other exception
                // propagates to the button handler.
                communicationLost = true;
                sComm = null;
                statusBox.AppendText("Communication with the server was lost\r\n");
                return false;
            }

            statusBox.AppendText("Installing " + app + "\r\n");
            // Runs outside the try, so a failure to start setup is not reported as lost
            // communication; the dialog blocks until setup exits.
            Process setup = Process.Start(appPath + "\\setup.exe");
            setup.WaitForExit();
            // The installer is removed once it exits; the main window constructor also removes any
            // setup.exe it finds at startup.
            File.Delete(appPath + "\\setup.exe");

            appInstallSuccess = true;
            statusBox.AppendText(app + " installed\r\n");
            return true;
        }

        // Remembers the code in accesscodes.txt ("<app>~<code>" a line) for updates.
        public void saveAccessCode(string app, string accessCode)
        {
            // Only exact duplicate lines are skipped, so the same app with a different code gets a
            // second line.
            string line = app + "~" + accessCode;
            if (File.Exists(AppWindow.accessCodesPath) && File.ReadAllLines(AppWindow.accessCodesPath).Contains(line))
            {
                return;
            }
            File.AppendAllText(AppWindow.accessCodesPath, line + "\r\n");
            // Makes the main window's view buttons appear once the file has content.
            appWindow.buttonViewAccessCodes.Visible = true;
            appWindow.buttonViewAccessCodes2.Visible = true;
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            // Whitespace-only codes count as empty, and the code is trimmed everywhere it is used
            // below.
            if (appComboBox.SelectedIndex < 0 || string.IsNullOrEmpty(accessCodeBox.Text.Trim()))
            {
                statusBox.AppendText("Please select an app and enter its access code\r\n");
                return;
            }

            buttonInstall.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // Runs synchronously on the UI thread; installApp pumps events itself during the
            // download.
            appInstalled = installApp(appComboBox.Text, accessCodeBox.Text.Trim());
            if (appInstalled)
            {
                // The key keeps the combo text with its spaces, unlike the request, which strips
                // them.
                saveAccessCode(appComboBox.Text, accessCodeBox.Text.Trim());
            }
            Cursor = Cursors.Default;
            buttonInstall.Enabled = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
