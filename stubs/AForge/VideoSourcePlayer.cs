// Stands in for AForge.NET's AForge.Controls.VideoSourcePlayer (NuGet does not serve it): a control
// that runs its video source and paints the newest frame.
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    public class VideoSourcePlayer : Control
    {
        private readonly object sync = new object();
        private MJPEGStream videoSource;
        private Bitmap frame;

        public VideoSourcePlayer()
        {
            DoubleBuffered = true;
        }

        public MJPEGStream VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource != null) videoSource.NewFrame -= SetFrame;
                videoSource = value;
                if (videoSource != null) videoSource.NewFrame += SetFrame;
            }
        }

        /// <summary>True once the running source has delivered a frame.</summary>
        public bool IsRunning
        {
            // This also needs a delivered frame, unlike AForge, where IsRunning only reports the
            // source's IsRunning.
            get { lock (sync) return frame != null && videoSource != null && videoSource.IsRunning; }
        }

        public void Start()
        {
            SetFrame(null);
            if (videoSource != null) videoSource.Start();
        }

        public void SignalToStop()
        {
            if (videoSource != null) videoSource.SignalToStop();
        }

        public void WaitForStop()
        {
            if (videoSource != null) videoSource.WaitForStop();
            SetFrame(null);
        }

        private void SetFrame(Bitmap image)
        {
            lock (sync)
            {
                if (frame != null) frame.Dispose();
                frame = image;
            }
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Invalidate);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (sync)
            {
                if (frame != null) e.Graphics.DrawImage(frame, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
