/*
 * Downloads a zip and puts its setup.exe into a chosen folder, behind a small progress dialog.
 * When the form is shown, it takes the given url, or for the App Manager case finds the
 * highest-numbered installer in the Archive listing, then starts an asynchronous download into a
 * temp file. The WebClient raises progress events that drive the bar, and a completion event that
 * extracts setup.exe, sets DialogResult to OK or Cancel (which closes the modal dialog) and
 * deletes the temp file.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ionic.Zip;

namespace SoldeTo
{
    /// <summary>
    /// Downloads an app zip (app = true, from url) or the newest App Manager installer zip of the
    /// Archive listing (app = false), showing the progress, and puts the zip's setup.exe in folder.
    /// ShowDialog returns OK once done.
    /// </summary>
    public partial class AppManagerDownload : Form
    {
        private const string archiveUrl = "http://apps.example/ALNORIOAppInstallers/AppManager/Archive/";
        private string folder;
        private bool app;
        private string url;
        /// <summary>
        /// Created as an empty temp file when the form is built; the download overwrites it, and
        /// the completion handler deletes it whether the download succeeds or fails.
        /// </summary>
        private string zipPath = Path.GetTempFileName();
        private WebClient client = new WebClient();

        public AppManagerDownload(string downloadFolder, bool isApp, string appUrl)
        {
            InitializeComponent();
            folder = downloadFolder;
            app = isApp;
            url = appUrl;
            client.DownloadProgressChanged += client_DownloadProgressChanged;
            client.DownloadFileCompleted += client_DownloadFileCompleted;
        }

        /// <summary>
        /// Returns the Archive URL of the entry with the highest number after its single
        /// underscore, or null when the listing can't be fetched or nothing parses. Example: a name
        /// like X_1.25.zip splits into X and 1.25.zip, and the text before the last dot gives 1.25,
        /// which wins if it is above every earlier value. Names with no underscore or several, or
        /// with a version of 0 or less, are never picked.
        /// </summary>
        private string newestAppManagerUrl()
        {
            string newest = null;
            double newestVersion = 0;
            try
            {
                string listing = client.DownloadString(archiveUrl);
                foreach (Match match in Regex.Matches(listing, AppWindow.GetDirectoryListingRegexForUrl(archiveUrl)))
                {
                    string name = match.Groups["name"].Value;
                    string[] parts = name.Split('_');
                    double version;
                    if (parts.Length == 2 && parts[1].LastIndexOf('.') > 0 &&
                        double.TryParse(parts[1].Substring(0, parts[1].LastIndexOf('.')), NumberStyles.Float, CultureInfo.InvariantCulture, out version) &&
                        version > newestVersion)
                    {
                        newestVersion = version;
                        newest = archiveUrl + name;
                    }
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine("Archive: " + ex.Message);
            }
            return newest;
        }

        private void AppManagerDownload_Shown(object sender, EventArgs e)
        {
            if (!app)
            {
                url = newestAppManagerUrl();
            }
            if (url == null)
            {
                MessageBox.Show("Unable to find the App Manager installer on the server", "Download");
                DialogResult = DialogResult.Cancel;
                return;
            }
            labelDownload.Text = "Downloading " + url.Substring(url.LastIndexOf('/') + 1);
            client.DownloadFileAsync(new Uri(url), zipPath);
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the bar's default Minimum and
            // Maximum.
            progressBarDownload.Value = e.ProgressPercentage;
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Rethrown so that a failed download takes the same message-and-Cancel path as
                    // a failed extraction.
                    throw e.Error;
                }
                // Windows concatenation, as the callers build the same name: folder\setup.exe
                string setupPath = folder.EndsWith("\\") ? folder + "setup.exe" : folder + "\\setup.exe";
                using (ZipFile zip = ZipFile.Read(zipPath))
                using (FileStream setupFile = File.Create(setupPath))
                {
                    zip["setup.exe"].Extract(setupFile);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Download failed: " + ex.Message, "Download");
                DialogResult = DialogResult.Cancel;
            }
            File.Delete(zipPath);
        }
    }
}
