using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using Ionic.Zip;

namespace SoldeTo
{
	public partial class OfflineInstallation : Form
	{
		private AppManager appManager;
		private string selectedPath = "";
		private FormAppSelect appSelection;
		private bool startNextDownload;
		private bool downloadComplete;
		private bool lastFileDownload;
		private int downloadCount;
		private bool formMove;
		private int xWindowPos;
		private int yWindowPos;
		 
		public OfflineInstallation(AppManager manager)
		{
			InitializeComponent();

			appManager = manager;

			textBoxStep1.Text = "Install App Manager on the offline computer that the apps are going ot be installed on";
			textBoxStep2.AppendText("After the App Manager is installed, browse to the following location on the computer:\n");
			textBoxStep2.AppendText("C:\\PRITATRA International\\App Manager\\\n");
			textBoxStep2.AppendText("Once there, run the program \"SystemCodeForApps.exe\" and enter it into the box below");
			textBoxStep3.Text = "Get the app access codes by purchasing the appropriate app package from";

			panelMain.Visible = true;
			panelDownload.Visible = false;
		}

		private void buttonContinue_Click(object sender, EventArgs e)
		{
			// The wait loop below pumps messages with Application.DoEvents, so Continue can be
			// clicked again mid-download; this flag makes those clicks do nothing until the last
			// app is handled.
			if(appManager.offlineInstallation == true)
			{
				return;
			}

			if(buttonContinue.Text == "Done")
			{
				Close();
				return;
			}

			// Only let the download proceed if the user has confirmed all three steps are finished before
			// proceeding to download
			if (!checkBoxConfirmStep1.Checked)
			{
				MessageBox.Show("Please confirm Step 1 before proceeding");
				return;
			}

			// The system code is six characters; a shorter one is asked for again.
			if (textBoxSystemCode.Text.Length < 6)
			{
				MessageBox.Show("Please enter system code from offline computer before proceeding");
				return;
			}

			if (!checkBoxConfirmStep3.Checked)
			{
				MessageBox.Show("Please confirm Step 3 before proceeding");
				return;
			}

			// Let the user select the folder to download  to and store it
			folderBrowserDialog.Description = "Please select folder to download the installation files to";
			if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
			{
				return;
			}
			// A trailing separator is added because later paths are built by plain concatenation
			// onto this folder.
			selectedPath = folderBrowserDialog.SelectedPath + "\\";

			// Check to see if a server connection already exists and create one iff one does not already exist.
			// Show the list of apps for the given dealer
			if (appManager.sComm == null)
			{
				appManager.sComm = new serverComm();
				appManager.sComm.connectToServer();
			}
			appSelection = new FormAppSelect(appManager.appComboBox, "", appManager);
			if(appSelection.ShowDialog() == DialogResult.Cancel)
			{
				// Cancelling drops the connection so the next attempt connects afresh.
				appManager.sComm = null;
				return;
			}

			// Let the program know it's in offline installation mode and hide the main panel with the comfirm steps 
			// Make the download panel visible
			panelMain.Visible = false;
			panelDownload.Visible = true;
			appManager.offlineInstallation = true;
			lastFileDownload = false;

			// Going to use multiple downloads so send a message saying that both the app access code and the system code
			// are contained within the "request message".
			// To do this insert the app access code and the system code onto the multiple download request
			string tempDownloadMessage = "";
			// appNameAndAccessCode holds one entry per chosen app, separated by '~'. Each entry is
			// turned into a full install request in place.
			string[] multipleDownloadRequests = appSelection.appNameAndAccessCode.Split('~');
			for (int i = 0; i < multipleDownloadRequests.Count(); i++)
			{
				// "install request" part of original message
				tempDownloadMessage = "install " + multipleDownloadRequests[i];

				// system code part of message from the offline computer
				tempDownloadMessage += " " + textBoxSystemCode.Text.Substring(0, 6);

				tempDownloadMessage += " 1.0 ";

				// dealerRegion part of message so the server can find the right files
				tempDownloadMessage += appManager.appWindow.countryOfOrigin;

				multipleDownloadRequests[i] = tempDownloadMessage;
			}

			// Count the number of requests being sent and set up the download path array so it can get filled
			// with the paths to all the files
			int numAppRequests = multipleDownloadRequests.Count();
			string[] downloadPath = new string[numAppRequests];			// Stores the path to each file to be downloaded

			downloadCount = 0;
			foreach (var request in multipleDownloadRequests)
			{
				downloadCount++;
				if (downloadCount == numAppRequests)
				{
					// Tells the completed handler that this is the final app, so it also fetches
					// the App Manager installer and the offline installer.
					lastFileDownload = true;
				}

				statusBox.AppendText("Sending request to server for app " + downloadCount.ToString() + "/" + numAppRequests.ToString() + "\n");
				appManager.sComm.sendNetMessage("multipleDownload " + request);
				string response = appManager.sComm.getNetMessage();
				if(appManager.checkRequestResponse(response))
				{
					downloadProgress.Value = 0;
					labelPercent.Text = "0 %";
					statusBox.AppendText("Downloading File (" + downloadCount.ToString() + "/" + numAppRequests.ToString() + ")\n");

					// Add the download path to the top level directory of the download
					downloadPath[(downloadCount - 1)] = appManager.sComm.fileName.Substring(0, appManager.sComm.fileName.Length - 4);

					// Run dowload in a background worker to update the download progress bar
					downloadComplete = false;
					appManager.sComm.createDirectory(selectedPath);

					backgroundWorkerFileDownload.RunWorkerAsync();
					startNextDownload = false;
					// RunWorkerCompleted is raised on the UI thread, and it is what sets
					// startNextDownload. Without DoEvents here that event could never run and this
					// loop would never end. The wait also keeps downloadCount and the sComm file
					// fields fixed for the one download in flight.
					while(startNextDownload == false)
					{
						Application.DoEvents();
						Thread.Sleep(50);
					}

					Application.DoEvents();
				}
			}
			// Every request is answered, so Continue works again even when the final app was refused or failed.
			appManager.offlineInstallation = false;
		}

		private void backgroundWorkerFileDownload_DoWork(object sender, DoWorkEventArgs e)
		{
			backgroundWorkerFileDownload.ReportProgress(0);
			int returnVal = 0;

			appManager.sComm.totalBytesRead = 0;
			if (!IsInsideFolder(appManager.sComm.directory, appManager.sComm.directory + appManager.sComm.fileName))
			{
				downloadComplete = false;
				return;
			}
			FileStream fStream = File.OpenWrite(appManager.sComm.directory + appManager.sComm.fileName);
			// Stops only when the bytes read exactly equal fileSize. A -1 (read error) or 0 (link
			// closed) from receiveFileFromServer is the only other way out.
			while (appManager.sComm.totalBytesRead != appManager.sComm.fileSize)
			{
				returnVal = appManager.sComm.receiveFileFromServer(ref fStream);
				if (returnVal <= 0)
				{
					fStream.Close();
					downloadComplete = false;
					return;
				}

				appManager.sComm.totalBytesRead += returnVal;
				// Percent of bytes received so far, e.g. 512 of 2048 bytes gives 25.
				double calculatedProgess = ((double)appManager.sComm.totalBytesRead / (double)appManager.sComm.fileSize) * 100;
				backgroundWorkerFileDownload.ReportProgress((int)calculatedProgess);
			}
			fStream.Close();

			// Processing is complete. Report 100 percent.
			downloadComplete = true;
			backgroundWorkerFileDownload.ReportProgress(100);
		}

		private void backgroundWorkerFileDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			downloadProgress.Value = e.ProgressPercentage;
			labelPercent.Text = e.ProgressPercentage.ToString() + " %";
		}

		private void backgroundWorkerFileDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if(downloadComplete == false)
			{
				statusBox.AppendText("Download Failed. Please try again. If download keeps failing please check your internet connection");
				// Only a file inside the download directory is deleted, using the same check as
				// before the download.
				if (IsInsideFolder(appManager.sComm.directory, appManager.sComm.directory + appManager.sComm.fileName))
				{
					File.Delete(appManager.sComm.directory + appManager.sComm.fileName);
				}
				startNextDownload = true;						// Let the downloads continue
				return;
			}

			// Extract files from zip	
			statusBox.AppendText("Downloading Complete. Extracting Files\n");
			ZipFile appZip;
			appZip = ZipFile.Read(appManager.sComm.directory + appManager.sComm.fileName);
			foreach (ZipEntry fileInZip in appZip)
			{
				// Entries whose path resolves outside the download directory, such as "..\x", are
				// skipped rather than extracted.
				if (!IsInsideFolder(appManager.sComm.directory, Path.Combine(appManager.sComm.directory, fileInZip.FileName)))
				{
					continue;
				}
				fileInZip.Extract(appManager.sComm.directory, ExtractExistingFileAction.OverwriteSilently);
			}

			// The zip is disposed first so its file handle is released before the zip is deleted.
			appZip.Dispose();
			File.Delete(appManager.sComm.directory + appManager.sComm.fileName);
			statusBox.AppendText("Files Extracted\n");

			// Create a file to hold the access code so it can be easitly installed when the access codes need to be entered
			StreamWriter codeFileWriter = new StreamWriter(appManager.sComm.directory + "\\Activation");
			// downloadCount is 1-based and has not moved on since this download began, because the
			// wait loop holds the next request back. So entry downloadCount - 1 of fullAppName
			// belongs to this file.
			codeFileWriter.WriteLine("Application Name~" + appSelection.fullAppName[downloadCount - 1]);
			codeFileWriter.WriteLine("Activation Code~" + appManager.authKeyString);
			codeFileWriter.Close();

			if (lastFileDownload == true)
			{
				// After all the apps requiring messages are downloaded, download the App Manager installer
				startNextDownload = true;						// Let the downloads continue

				// Download app manager
				statusBox.AppendText("Downloading App Manager\n");
				Application.DoEvents();
				AppManagerDownload form = new AppManagerDownload(selectedPath, false, "");
				if (form.ShowDialog() == DialogResult.OK)
				{
					// If an outdated app manager installer was in the folder delete it before rename the new one
					if (File.Exists(selectedPath + "ALNORIOAppManagerSetup.exe"))
					{
						File.Delete(selectedPath + "ALNORIOAppManagerSetup.exe");
					}

					if (File.Exists(selectedPath + "setup.exe"))
					{
						File.Move(selectedPath + "setup.exe", selectedPath + "ALNORIOAppManagerSetup.exe");
					}
				}

				// Copy offline installer to folder
				if (File.Exists("C:\\PRITATRA International\\App Manager\\ALNORIOAppsOfflineInstaller.exe"))
				{
					File.Copy("C:\\PRITATRA International\\App Manager\\ALNORIOAppsOfflineInstaller.exe", selectedPath + "ALNORIOAppsOfflineInstaller.exe", true);
				}

				statusBox.AppendText("App Manager Downloaded\n");
				Application.DoEvents();

				MessageBox.Show("File(s) have been downloaded to: " + selectedPath + " Copy this folder to the PC which apps will be installed on." +
									"To install the apps, run the program called ALNORIOAppsOfflineInstaller.exe which is located in the same folder");
				// Cleared only after the last app, so Continue works again. The "Done" text makes
				// the next click close the form.
				appManager.offlineInstallation = false;
				buttonContinue.Text = "Done";
			}

			startNextDownload = true;						// Let the downloads continue
		}

		private static bool IsInsideFolder(string baseFolder, string path)
		{
			// An empty base folder resolves to the current directory. The trailing separator is
			// added so "C:\Apps2\x" does not count as inside "C:\Apps". The callers end folders with
			// "\\", which Mono keeps as part of the name, so that ending counts as a separator too.
			string basePath = Path.GetFullPath(String.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith("\\"))
			{
				basePath += Path.DirectorySeparatorChar;
			}
			return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		private void pictureBoxExit_MouseEnter(object sender, EventArgs e)
		{
			pictureBoxExit.Image = Properties.Resources.red_close_button;
		}

		private void pictureBoxExit_MouseLeave(object sender, EventArgs e)
		{
			pictureBoxExit.Image = Properties.Resources.grey_close_button;
		}

		private void pictureBoxExit_MouseUp(object sender, MouseEventArgs e)
		{
			Close();
		}

		private void form_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a press in the top 40 pixels starts a drag, which acts as the title bar of this
			// borderless form.
			if(e.Y < 40)
			{
				formMove = true;
				xWindowPos = e.X;
				yWindowPos = e.Y;
			}
		}

		private void form_MouseMove(object sender, MouseEventArgs e)
		{
			if(formMove == true)
			{
				// Subtracting the grab point keeps the cursor at the same spot on the form while
				// it moves.
				SetDesktopLocation(Control.MousePosition.X - xWindowPos, Control.MousePosition.Y - yWindowPos);
			}
		}

		private void form_MouseUp(object sender, MouseEventArgs e)
		{
			formMove = false;
		}

		private void OfflineInstallation_Paint(object sender, PaintEventArgs e)
		{
			// The form has no border style, so a one-pixel outline is drawn by hand; Width - 1 and
			// Height - 1 keep it inside the client area.
			e.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
		}

		private void linkAppManager_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			linkAppManager.Links[linkAppManager.Links.IndexOf(e.Link)].Visited = true;
			Process.Start("http://pritatra.example\\ALNORIOAppInstallers\\AppManager\\AppManager.zip");
		}
	}
}
