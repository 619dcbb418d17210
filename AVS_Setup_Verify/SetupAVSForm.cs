/*
 * Connects to a network camera over HTTP digest authentication, writes a fixed set of image and
 * access settings to it, and shows its MJPEG stream for checking. The Connect handler builds the
 * address from four boxes and creates the shared httpDigest client, and every later camera request
 * goes through it, so Configure, Verify and Rotate all rely on a connection having been made
 * first. Configure pushes the expected values, reads three of them back, and only on a match
 * enables Verify. Verify fills the actual-value column of the table and toggles the stream. Rotate
 * and Disconnect also reuse that toggle.
 */
using System;
using System.Windows.Forms;
using AForge.Video;
using AForge.Controls;
using System.Drawing;
using System.Collections.Generic;


namespace AVS_Setup_Verify
{
    public partial class SetupAVSForm : Form
    {
        /// <summary>
        /// Each member's numeric value is used as an index into cameraParameters and cameraValues,
        /// so the order here must match the order of the Add calls in the constructor.
        /// </summary>
        private enum cameraParams
        {
            /// <summary>
            /// cameraValues has seven entries and cameraParameters six, so OPPOSITEROTATION (6) is
            /// only a valid index into cameraValues; it pairs the "0" value with the ROTATION
            /// parameter name.
            /// </summary>
            EXPOSURE, RESOLUTION, FRAMERATE, ROTATION, PROTVIEWER, BOAPROTVIEWER, OPPOSITEROTATION
        }

        /// <summary>
        /// Created on a successful Connect and set back to null on Disconnect.
        /// </summary>
        private DigestAuthFixer httpDigest = null;
        /// <summary>
        /// URL path prefixes that are appended to the camera's base address by httpDigest;
        /// getParamUrl and setParamUrl expect a parameter name, or name=value, to be appended.
        /// </summary>
        private string getParamUrl, setParamUrl, addUserUrl;
        private List<string> cameraParameters = new List<string>();
        private List<string> cameraValues = new List<string>();
        private string ipAddress;
        /// <summary>
        /// ipSaved becomes true only when the serial-number probe succeeds; cameraRotate records
        /// whether the opposite rotation value was last sent successfully.
        /// </summary>
        private bool ipSaved, cameraConfigured, cameraRotate;
        /// <summary>
        /// cameraShowingImage decides which branch OpenVideoSource takes, so it must always reflect
        /// whether the player is running.
        /// </summary>
        private bool cameraShowingImage, cameraConnected;

        public SetupAVSForm()
        {
            InitializeComponent();
            RotateImageButton.Hide();
            getParamUrl = "/axis-cgi/param.cgi?action=list&group=";
            setParamUrl = "/axis-cgi/param.cgi?action=update&";
            // The password from settings is escaped so that reserved URL characters in it cannot
            // break the query string.
            addUserUrl = "/axis-cgi/pwdgrp.cgi?action=add&user=alnorio&pwd=" + Uri.EscapeDataString(Properties.Settings.Default.ALNORIOUserPassword) + "&grp=users&sgrp=viewer:operator:admin:ptz&comment=alnorio";
            cameraParameters.Add("ImageSource.I0.Sensor.Exposure");
            cameraParameters.Add("Image.I0.Appearance.Resolution");
            cameraParameters.Add("Image.I0.Stream.FPS");
            cameraParameters.Add("Image.I0.Appearance.Rotation");
            cameraParameters.Add("Network.RTSP.ProtViewer");
            cameraParameters.Add("System.BoaProtViewer");
            cameraValues.Add("flickerfree60");
            cameraValues.Add("640x480");
            cameraValues.Add("15");
            cameraValues.Add("180");
            cameraValues.Add("anonymous");
            cameraValues.Add("anonymous");
            cameraValues.Add("0");
            ipSaved = false;
            DigestAuthFixer.setUseUnsafeHeaderParsing();
            populateInitialData();
        }

        /// <summary>
        /// Rows are added in the order Resolution, Frame Rate, Exposure; updateParameterTable and
        /// clearParameterTable address them by row index 0, 1, 2 in that same order.
        /// </summary>
        private void populateInitialData()
        {
            string[] row1 = { "Resolution", " ", "640x480" };
            string[] row2 = { "Frame Rate", " ", "15" };
            string[] row3 = { "Exposure", " ", "flickerfree60" };
            // Turning off the new-row line keeps the grid at exactly three rows, which the fixed
            // cell indexes elsewhere depend on.
            cameraData.AllowUserToAddRows = false;
            cameraData.RowHeadersVisible = false;
            cameraData.Rows.Add(row1);
            cameraData.Rows.Add(row2);
            cameraData.Rows.Add(row3);
            cameraData.AutoResizeColumns();
            cameraData.AutoResizeRows();
        }

        private void updateParameterTable()
        {
            // Each reply is split on '=' and element [1] is kept. A reply without '=' throws
            // IndexOutOfRangeException, which this method does not catch; VerifyCameraButton_Click does.
            string resolution = httpDigest.GrabResponse(getParamUrl + cameraParameters[(int)cameraParams.RESOLUTION]).Split('=')[1];
            string frameRate = httpDigest.GrabResponse(getParamUrl + cameraParameters[(int)cameraParams.FRAMERATE]).Split('=')[1];
            string exposure = httpDigest.GrabResponse(getParamUrl + cameraParameters[(int)cameraParams.EXPOSURE]).Split('=')[1];
            // The indexer is [column, row], so column 1 is the Actual Value column and column 2
            // keeps the expected values.
            cameraData[1, 0].Value = resolution;
            cameraData[1, 1].Value = frameRate;
            cameraData[1, 2].Value = exposure;
        }

        private void clearParameterTable()
        {
            cameraData[1, 0].Value = "";
            cameraData[1, 1].Value = "";
            cameraData[1, 2].Value = "";
        }

        private void ConfigureAVSCamera_Click(object sender, EventArgs e)
        {
            try
            {
                if (ipSaved)
                {
                    //add 'alnorio' user
                    addALNORIOUser();
                    // Only six settings are written; the values for exposure, resolution and frame
                    // rate are the ones checked by the read-back below.
                    setParameterOnCamera(cameraParameters[(int)cameraParams.EXPOSURE], cameraValues[(int)cameraParams.EXPOSURE]);
                    setParameterOnCamera(cameraParameters[(int)cameraParams.RESOLUTION], cameraValues[(int)cameraParams.RESOLUTION]);
                    setParameterOnCamera(cameraParameters[(int)cameraParams.FRAMERATE], cameraValues[(int)cameraParams.FRAMERATE]);
                    setParameterOnCamera(cameraParameters[(int)cameraParams.ROTATION], cameraValues[(int)cameraParams.ROTATION]);
                    setParameterOnCamera(cameraParameters[(int)cameraParams.PROTVIEWER], cameraValues[(int)cameraParams.PROTVIEWER]);
                    setParameterOnCamera(cameraParameters[(int)cameraParams.BOAPROTVIEWER], cameraValues[(int)cameraParams.BOAPROTVIEWER]);
                }
                else
                {
                    MessageBox.Show("Please Enter a Correct IP Address", "Invalid IP");
                }
                // This read-back runs even when ipSaved is false. In that case httpDigest can
                // still be null, and the resulting exception is caught below without a message.
                string resolution = httpDigest.GrabResponse(getParamUrl + cameraParameters[(int)cameraParams.RESOLUTION]).Split('=')[1];
                string frameRate = httpDigest.GrabResponse(getParamUrl + cameraParameters[(int)cameraParams.FRAMERATE]).Split('=')[1];
                string exposure = httpDigest.GrabResponse(getParamUrl + cameraParameters[(int)cameraParams.EXPOSURE]).Split('=')[1];
                // Contains is used rather than equality, so a reply such as "15" followed by extra
                // text still matches the expected "15".
                if (resolution.Contains(cameraValues[(int)cameraParams.RESOLUTION]) && frameRate.Contains(cameraValues[(int)cameraParams.FRAMERATE]) &&
                    exposure.Contains(cameraValues[(int)cameraParams.EXPOSURE]))
                {
                    cameraConfigured = true;
                    MessageBox.Show("The camera has been succesfully configured.", "Camera Configuration Success");
                    VerifyCameraButton.Enabled = true;
                    // if the image is shown, restart camera
                    if (cameraShowingImage)
                    {
                        // A running stream is closed and reopened so the new resolution and frame
                        // rate take effect in the player.
                        restartCamera();
                    }
                }
            }
            catch
            {
                // Messages are shown only when an address was saved, so a missing address gives
                // just the earlier prompt and not a second failure box.
                if (ipSaved)
                {
                    MessageBox.Show("The camera could not be configured.", "Camera Configuration Failure");
                }
            }
        }

        private bool addALNORIOUser()
        {
            // A null or empty reply counts as failure; any other text, including an error message
            // from the camera, counts as success.
            if (string.IsNullOrEmpty(httpDigest.GrabResponse(addUserUrl)))
            { return false; }
            else
            {
                return true;
            }
        }

        private bool setParameterOnCamera(string parameter, string value)
        {
            // sets specified paramater to specifed value on camera
            string url = setParamUrl + parameter + "=" + value;
            // Like addALNORIOUser, this treats any non-empty reply as success, so the caller's
            // success flag only means the camera answered.
            if (string.IsNullOrEmpty(httpDigest.GrabResponse(url)))
            { return false; }
            else
            { return true; }
        }

        private void VerifyCameraButton_Click(object sender, EventArgs e)
        {
            if (cameraConfigured)
            {
                try
                {
                    updateParameterTable();
                }
                catch (IndexOutOfRangeException)
                {
                    MessageBox.Show("Unable to read the camera settings");
                }
                // The stream is toggled even when reading the settings failed, so a camera with
                // unreadable parameters can still show its image.
                OpenVideoSource();
            }
            else
            {
                MessageBox.Show("Please configure the Camera before clicking the verify button.", "Invalid IP");
            }
        }

        /// <summary>
        /// Acts as a toggle: when no image is shown it opens the stream and returns false if it
        /// cannot start, otherwise it stops the stream and clears the actual values, returning
        /// true.
        /// </summary>
        public bool OpenVideoSource()
        {
            // open selected source
            if (!cameraShowingImage)
            {
                MJPEGStream source = null;
                source = new MJPEGStream("http://" + ipAddress + "/axis-cgi/mjpg/video.cgi");
                videoSourcePlayer.Size = new Size(640, 480);
                // attach to new one
                this.Cursor = Cursors.WaitCursor;
                videoSourcePlayer.VideoSource = source;
                videoSourcePlayer.Start();

                int i = 0;
                // Polls up to 30 times at 100 ms, so the UI thread waits at most about 3 seconds
                // for the stream to start.
                while ((!videoSourcePlayer.IsRunning) && (i < 30))
                {
                    System.Threading.Thread.Sleep(100);
                    i++;
                }
                if (!videoSourcePlayer.IsRunning)
                {
                    // The player is stopped and waited on before returning so a half-started
                    // source does not keep running behind the failure message.
                    videoSourcePlayer.SignalToStop();
                    videoSourcePlayer.WaitForStop();
                    this.Cursor = Cursors.Arrow;

                    MessageBox.Show("Unable to connect to camera");
                    return false;
                }
                // show
                this.Cursor = Cursors.Arrow;
                cameraShowingImage = true;
                RotateImageButton.Show();
                VerifyCameraButton.Text = "Close Image";

            }
            else
            {
                videoSourcePlayer.SignalToStop();
                videoSourcePlayer.WaitForStop();
                cameraShowingImage = false;
                VerifyCameraButton.Text = "Verify Image";
                RotateImageButton.Hide();
                clearParameterTable();
            }
            return true;
        }

        /// <summary>
        /// With the image showing, the first call closes the stream and the second reopens it; with
        /// no image, only the final call runs and opens it.
        /// </summary>
        public void restartCamera()
        {
            // if image is currently displayed, close stream, and reconnect
            if (cameraShowingImage)
            {
                OpenVideoSource();
            }
            // connect back to stream
            OpenVideoSource();
        }


        private void buttonOKCamera_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here; whether the address is reachable and the credentials
            // work is decided by the serial-number request below.
            if (string.IsNullOrEmpty(ipBox1.Text) || string.IsNullOrEmpty(ipBox2.Text) ||
                string.IsNullOrEmpty(ipBox3.Text) || string.IsNullOrEmpty(ipBox4.Text))
            {
                MessageBox.Show("Please enter valid IP Address");
            }
            else
            {
                ipAddress = ipBox1.Text + "." + ipBox2.Text + "." + ipBox3.Text + "." + ipBox4.Text;
                httpDigest = new DigestAuthFixer("http://" + ipAddress, Properties.Settings.Default.CameraUser, Properties.Settings.Default.CameraPassword);
                // This request doubles as a connection and credential test, since its reply is
                // only checked for being empty or containing "ERROR".
                string serialNumber = httpDigest.GrabResponse(getParamUrl + "Properties.System.SerialNumber");
                
                if (string.IsNullOrEmpty(serialNumber) || serialNumber.Contains("ERROR"))
                {
                    MessageBox.Show("Root account not properly setup or IP address is incorrect");
                    ipSaved = false;
                }
                else
                {
                    ipSaved = true;
                    cameraConnected = true;
                    buttonDisconnect.Enabled = true;
                    buttonOKCamera.Enabled = false;
                    ConfigureAVSCamera.Enabled = true;
                    labelStatus.Text = "Status: Connected";
                    labelStatus.ForeColor = Color.Green;
                }
            }
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            // Dropping the client means any later camera request made through httpDigest would
            // meet a null reference until Connect runs again.
            httpDigest = null; // remove httpdigest, disconnect
            cameraConnected = false;
            buttonDisconnect.Enabled = false;
            buttonOKCamera.Enabled = true;
            ConfigureAVSCamera.Enabled = false;
            labelStatus.Text = "Status: Disconnected";
            labelStatus.ForeColor = Color.Red;
            VerifyCameraButton.Enabled = false;

            if (cameraShowingImage)
            {
                // Since OpenVideoSource toggles, calling it while the image is shown closes the
                // stream and resets the button text and table.
                OpenVideoSource();
            }
        }

        private void textboxChanged(object sender, EventArgs e)
        {
            // Each box has MaxLength 3, so typing a third digit moves focus to the next box; the
            // Focused check keeps programmatic text changes from moving focus.
            if (ipBox1.TextLength == ipBox1.MaxLength && ipBox1.Focused)
            {
                ipBox2.Focus();
            }
            else if (ipBox2.TextLength == ipBox2.MaxLength && ipBox2.Focused)
            {
                ipBox3.Focus();
            }
            else if (ipBox3.TextLength == ipBox3.MaxLength && ipBox3.Focused)
            {
                ipBox4.Focus();
            }
            else if (ipBox4.TextLength == ipBox4.MaxLength && ipBox4.Focused)
            {
                buttonOKCamera.Focus();
            }
        }

        private void searchNetwork_Click(object sender, EventArgs e)
        {
            SearchNetwork form = new SearchNetwork();
            form.Show();
        }

        private void RotateImageButton_Click(object sender, EventArgs e)
        {
            bool success;
            // The first click sends the opposite value "0"; the next sends the configured "180"
            // again, alternating on each successful request.
            if (!cameraRotate)
            {
                success = setParameterOnCamera(cameraParameters[(int)cameraParams.ROTATION], cameraValues[(int)cameraParams.OPPOSITEROTATION]);
            }
            else
            {
                success = setParameterOnCamera(cameraParameters[(int)cameraParams.ROTATION], cameraValues[(int)cameraParams.ROTATION]);
            }
            // The flag flips only when the request succeeds, so it keeps matching the camera.
            if (success)
            {
                cameraRotate = !cameraRotate;
                // The stream is restarted so the player picks up the image in its new orientation.
                restartCamera();
            }
        }

        private void SetupAVSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cameraConnected) // disconnect before closing to make sure stream closes
            {
                // The handler ignores its event arguments, so passing null is enough; it closes
                // the stream when one is showing before the form goes away.
                buttonDisconnect_Click(buttonDisconnect, null);
            }
        }
    }
}
