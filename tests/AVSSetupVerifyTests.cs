using System.Drawing;
using System.Windows.Forms;
using AForge.Controls;
using AVS_Setup_Verify;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    public class AVSSetupVerifyTests
    {
        /// <summary>
        /// Base URL of the shared camera. DigestAuthFixer takes it with a user and password, and
        /// GrabResponse appends the CGI path and query.
        /// </summary>
        static readonly string Camera = "http://" + StubIp(7);

        /// <summary>
        /// Shows the form and types one octet into each of the four IP boxes. The IP must have four
        /// dotted parts, or parts[i] throws.
        /// </summary>
        static SetupAVSForm FormAt(string ip)
        {
            var form = new SetupAVSForm() { MinimizeBox = false, MaximizeBox = false };
            form.Show();
            string[] parts = ip.Split('.');
            for (int i = 0; i < 4; i++)
                Get<TextBox>(form, "ipBox" + (i + 1)).Text = parts[i];
            return form;
        }

        static SetupAVSForm Configured()
        {
            var form = FormAt(StubIp(7));
            // The connect click must show no message, so a connect failure stops the test here
            // rather than surfacing later in the configure step.
            Assert.Empty(Messages(() => Click(form, "buttonOKCamera_Click")));
            // Configure's messages are discarded here; ConfigureSetsTheCameraAndEnablesVerify
            // checks them.
            Messages(() => Click(form, "ConfigureAVSCamera_Click"));
            return form;
        }

        static string Param(string name)
        {
            // Reads one parameter group as root/root. The camera answers "name=value\n", for
            // example "Image.I0.Appearance.Rotation=180\n", which the tests compare exactly.
            return new DigestAuthFixer(Camera, "root", "root").GrabResponse("/axis-cgi/param.cgi?action=list&group=" + name);
        }

        /// <summary>
        /// Column 1 of the cameraData grid at the given row. The "" + turns a null cell into "",
        /// which the check after closing the image relies on.
        /// </summary>
        static string Actual(SetupAVSForm form, int row) { return "" + Get<DataGridView>(form, "cameraData")[1, row].Value; }

        static Button Button(SetupAVSForm form, string name) { return Get<Button>(form, name); }

        static VideoSourcePlayer Player(SetupAVSForm form) { return Get<VideoSourcePlayer>(form, "videoSourcePlayer"); }

        [Fact]
        public void ConnectShowsConnected()
        {
            var form = FormAt(StubIp(7));
            Assert.Empty(Messages(() => Click(form, "buttonOKCamera_Click")));
            var status = Get<Label>(form, "labelStatus");
            Assert.Equal("Status: Connected", status.Text);
            Assert.Equal(Color.Green, status.ForeColor);
            // After connecting, Disconnect and Configure become enabled and the connect button is
            // disabled, so a second connect can't be started.
            Assert.True(Button(form, "buttonDisconnect").Enabled);
            Assert.True(Button(form, "ConfigureAVSCamera").Enabled);
            Assert.False(Button(form, "buttonOKCamera").Enabled);
            form.Close();
        }

        [Fact]
        public void ConnectErrors()
        {
            var form = FormAt(StubIp(7));
            // An empty third box must be refused with the IP message.
            Get<TextBox>(form, "ipBox3").Text = "";
            Assert.Contains(Messages(() => Click(form, "buttonOKCamera_Click")), m => m.EndsWith("Please enter valid IP Address"));

            // No camera answers at StubIp(250), so connecting gives the root-account error and
            // Configure stays disabled.
            form = FormAt(StubIp(250));
            Assert.Contains(Messages(() => Click(form, "buttonOKCamera_Click")), m => m.EndsWith("Root account not properly setup or IP address is incorrect"));
            Assert.False(Button(form, "ConfigureAVSCamera").Enabled);
            // Calling the handler directly bypasses the disabled button, and the handler itself
            // still refuses with the invalid-IP message.
            Assert.Contains(Messages(() => Click(form, "ConfigureAVSCamera_Click")), m => m == "Invalid IP: Please Enter a Correct IP Address");
            form.Close();
        }

        [Fact]
        public void DigestAnswerWithAWrongPasswordIsRefused()
        {
            // A wrong password gives an empty reply rather than an exception, while the right
            // password gets the serial number back.
            Assert.Equal("", new DigestAuthFixer(Camera, "root", "wrong").GrabResponse("/axis-cgi/param.cgi?action=list&group=Properties.System.SerialNumber"));
            Assert.StartsWith("Properties.System.SerialNumber=", Param("Properties.System.SerialNumber"));
        }

        [Fact]
        public void ConfigureSetsTheCameraAndEnablesVerify()
        {
            var form = FormAt(StubIp(7));
            Messages(() => Click(form, "buttonOKCamera_Click"));
            // Verify before Configure is refused with a message.
            Assert.Contains(Messages(() => Click(form, "VerifyCameraButton_Click")), m => m.EndsWith("Please configure the Camera before clicking the verify button."));
            var shown = Messages(() => Click(form, "ConfigureAVSCamera_Click"));
            Assert.Contains("Camera Configuration Success: The camera has been succesfully configured.", shown);
            Assert.True(Button(form, "VerifyCameraButton").Enabled);
            // Configuration sets rotation 180 and anonymous viewing, and creates a second account
            // alnorio/avs that the last check logs in with.
            Assert.Equal("Image.I0.Appearance.Rotation=180\n", Param("Image.I0.Appearance.Rotation"));
            Assert.Equal("System.BoaProtViewer=anonymous\n", Param("System.BoaProtViewer"));
            Assert.StartsWith("Properties.System.SerialNumber=", new DigestAuthFixer(Camera, "alnorio", "avs")
                .GrabResponse("/axis-cgi/param.cgi?action=list&group=Properties.System.SerialNumber"));
            form.Close();
        }

        [Fact]
        public void VerifyShowsTheValuesAndTheStreamUntilClosed()
        {
            var form = Configured();
            Assert.Empty(Messages(() => Click(form, "VerifyCameraButton_Click")));
            // The first three grid rows hold the values exactly as the camera sent them, trailing
            // newline included.
            Assert.Equal(new[] { "640x480\n", "15\n", "flickerfree60\n" }, new[] { Actual(form, 0), Actual(form, 1), Actual(form, 2) });
            Assert.Equal("Close Image", Button(form, "VerifyCameraButton").Text);
            Assert.True(Button(form, "RotateImageButton").Visible);
            Assert.True(Player(form).IsRunning);
            // The player's private frame is read to prove a real 640x480 image arrived, not only
            // that the source started.
            Assert.Equal(new Size(640, 480), Get<Bitmap>(Player(form), "frame").Size);

            // A second click on the same button closes the image. The player stops, the button and
            // rotate control revert, and the grid's first value is emptied.
            Click(form, "VerifyCameraButton_Click");
            Assert.False(Player(form).IsRunning);
            Assert.Equal("Verify Image", Button(form, "VerifyCameraButton").Text);
            Assert.False(Button(form, "RotateImageButton").Visible);
            Assert.Equal("", Actual(form, 0));
            form.Close();
        }

        [Fact]
        public void VerifyWithoutAStreamIsAnError()
        {
            var form = Configured();
            // Turning off anonymous viewing stops the stream from opening, so Verify must report
            // it and leave the button unchanged. A later Configured call sets anonymous viewing
            // back.
            new DigestAuthFixer(Camera, "root", "root").GrabResponse("/axis-cgi/param.cgi?action=update&System.BoaProtViewer=password");
            Assert.Contains("Unable to connect to camera", string.Join("|", Messages(() => Click(form, "VerifyCameraButton_Click"))));
            Assert.Equal("Verify Image", Button(form, "VerifyCameraButton").Text);
            Assert.False(Player(form).IsRunning);
            form.Close();
        }

        [Fact]
        public void VerifyWithTheCameraGoneIsAnError()
        {
            // A camera of this test's own, stopped once configured, as one unplugged after the setup.
            var camera = System.Diagnostics.Process.Start("python3", FindRoot() + "/stubs/avs_camera.py --ip " + StubIp(8));
            try
            {
                var probe = new DigestAuthFixer("http://" + StubIp(8), "root", "root");
                // Waits until the new camera answers before typing its IP into the form.
                Assert.True(WaitFor(() => probe.GrabResponse("/axis-cgi/param.cgi?action=list&group=Image.I0.Stream.FPS") != ""));
                var form = FormAt(StubIp(8));
                Messages(() => Click(form, "buttonOKCamera_Click"));
                Assert.Contains("Camera Configuration Success: The camera has been succesfully configured.", Messages(() => Click(form, "ConfigureAVSCamera_Click")));
                // Killed only after a successful configure, so the failure Verify reports comes
                // from reading the settings.
                camera.Kill();
                camera.WaitForExit();
                Assert.Contains(Messages(() => Click(form, "VerifyCameraButton_Click")), m => m.EndsWith("Unable to read the camera settings"));
                Assert.Equal("Verify Image", Button(form, "VerifyCameraButton").Text);
                form.Close();
            }
            finally { if (!camera.HasExited) camera.Kill(); }
        }

        [Fact]
        public void RotateTurnsThePicture()
        {
            var form = Configured();
            Messages(() => Click(form, "VerifyCameraButton_Click"));
            // Turned by 180 the sky (blue) is at the bottom; at 0 it is at the top.
            System.Func<bool> skyOnTop = () => { var c = Get<Bitmap>(Player(form), "frame").GetPixel(320, 20); return c.B > c.G; };
            // After Configured the rotation is 180, so pixel (320, 20), near the top middle of the
            // 640x480 frame, is not sky yet.
            Assert.False(skyOnTop());
            // Each click toggles the camera's rotation between 180 and 0, and the stream keeps
            // running with the turned picture.
            Click(form, "RotateImageButton_Click");
            Assert.Equal("Image.I0.Appearance.Rotation=0\n", Param("Image.I0.Appearance.Rotation"));
            Assert.True(Player(form).IsRunning);
            Assert.True(skyOnTop());
            Click(form, "RotateImageButton_Click");
            Assert.Equal("Image.I0.Appearance.Rotation=180\n", Param("Image.I0.Appearance.Rotation"));
            Assert.False(skyOnTop());
            form.Close();
        }

        [Fact]
        public void DisconnectAndClosingStopTheStream()
        {
            // Runs once with Disconnect and once with closing the form. Both must stop the stream
            // and restore the disconnected state and buttons.
            foreach (bool close in new[] { false, true })
            {
                var form = Configured();
                Messages(() => Click(form, "VerifyCameraButton_Click"));
                Assert.True(Player(form).IsRunning);
                if (close) form.Close(); else Click(form, "buttonDisconnect_Click");
                Assert.False(Player(form).IsRunning);
                Assert.Equal("Status: Disconnected", Get<Label>(form, "labelStatus").Text);
                Assert.Equal(Color.Red, Get<Label>(form, "labelStatus").ForeColor);
                Assert.True(Button(form, "buttonOKCamera").Enabled);
                Assert.False(Button(form, "buttonDisconnect").Enabled || Button(form, "ConfigureAVSCamera").Enabled || Button(form, "VerifyCameraButton").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void ThreeDigitsMoveTheFocusOn()
        {
            var form = new SetupAVSForm();
            form.Show();
            Get<TextBox>(form, "ipBox1").Focus();
            // Pump lets the window process pending messages so ipBox1 really has focus before
            // typing starts.
            Pump(100);
            string[] next = { "ipBox2", "ipBox3", "ipBox4", "buttonOKCamera" };
            for (int i = 0; i < 4; i++)
            {
                // A third digit moves the focus on: through the IP boxes in order, and from ipBox4
                // to the connect button.
                Get<TextBox>(form, "ipBox" + (i + 1)).Text = "127";
                Assert.True(Get<Control>(form, next[i]).Focused, next[i]);
            }
            form.Close();
        }
    }
}
