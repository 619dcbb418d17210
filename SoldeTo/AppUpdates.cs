/*
 * Lists the pending app updates and, on Update, installs them one by one on the UI thread. Apps
 * without an access code go through the window's download-and-install. The rest need a code from
 * the saved access codes file and are installed through the app manager with this form's server
 * connection. A missing code skips that app with a message, and the form closes with OK after the
 * loop.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SoldeTo
{
    /// <summary>
    /// Lists appWindow.appUpdates with their newest versions; Update installs each one, through the
    /// installers web site or, for an app that needs an access code, through the server with the
    /// code saved in accesscodes.txt. Returns OK when done.
    /// </summary>
    public partial class AppUpdates : Form
    {
        private AppWindow appWindow;
        private serverComm sComm;

        public AppUpdates(AppWindow window, serverComm comm)
        {
            InitializeComponent();
            appWindow = window;
            sComm = comm;
            // appUpdates and appVersions are read by the same index, so they must be the same
            // length and in step.
            for (int i = 0; i < appWindow.appUpdates.Count; i++)
            {
                listBoxUpdates.Items.Add(appWindow.appUpdates[i] + "  (version " + appWindow.appVersions[i] + ")");
            }
        }

        /// <summary>
        /// Returns the text after the first '~' of the first line whose text before it equals app,
        /// or null when the file is missing or no line matches.
        /// </summary>
        private string savedAccessCode(string app)
        {
            if (File.Exists(AppWindow.accessCodesPath))
            {
                foreach (string line in File.ReadAllLines(AppWindow.accessCodesPath))
                {
                    if (line.Split('~')[0] == app)
                    {
                        return line.Split('~')[1];
                    }
                }
            }
            return null;
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            buttonUpdate.Enabled = false;
            Cursor = Cursors.WaitCursor;
            foreach (string app in appWindow.appUpdates)
            {
                labelStatus.Text = "Updating " + app;
                Application.DoEvents();

                if (!appWindow.checkIfAppRequiresAccessCode(app))
                {
                    appWindow.DownloadAndInstallLatestApp(app);
                    continue;
                }

                string accessCode = savedAccessCode(app);
                if (accessCode == null)
                {
                    MessageBox.Show("No access code saved for " + app + ". Unable to update it.");
                    continue;
                }
                // The connection is handed to the manager and taken back after the install, so the
                // next app uses whatever the manager then holds.
                appWindow.appManager.sComm = sComm;
                appWindow.appManager.installApp(app, accessCode);
                sComm = appWindow.appManager.sComm;
            }
            Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
