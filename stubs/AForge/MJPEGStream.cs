// Stands in for AForge.NET's AForge.Video.MJPEGStream (NuGet does not serve it): reads an MJPEG
// (multipart/x-mixed-replace) HTTP stream on its own thread and decodes each JPEG part into a Bitmap.
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AForge.Video
{
    public class MJPEGStream
    {
        private readonly Uri source;
        private Thread thread;
        private TcpClient client;
        private volatile bool stop;

        public MJPEGStream(string source)
        {
            this.source = new Uri(source);
        }

        /// <summary>Raised on the stream's thread with each new frame; the handler owns the bitmap.</summary>
        public event Action<Bitmap> NewFrame;

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            if (IsRunning) return;
            stop = false;
            thread = new Thread(WorkerThread) { IsBackground = true };
            thread.Start();
        }

        public void SignalToStop()
        {
            stop = true;
            TcpClient c = client;
            if (c != null) c.Close();
        }

        public void WaitForStop()
        {
            if (thread != null) thread.Join();
            thread = null;
        }

        private void WorkerThread()
        {
            // Any failure ends the stream for good, unlike AForge, whose MJPEGStream reports
            // errors through VideoSourceError and reconnects until stopped.
            try
            {
                using (client = new TcpClient(source.Host, source.Port))
                {
                    Stream s = new BufferedStream(client.GetStream());
                    byte[] request = Encoding.ASCII.GetBytes("GET " + source.PathAndQuery + " HTTP/1.0\r\nHost: " + source.Authority + "\r\n\r\n");
                    client.GetStream().Write(request, 0, request.Length);
                    if (!ReadLine(s).Contains(" 200 ")) return;
                    while (ReadLine(s) != "") { }
                    while (!stop)
                    {
                        // Each part: boundary line, headers with Content-Length, blank line, the JPEG.
                        int length = -1;
                        string line;
                        while ((line = ReadLine(s)) != "" || length < 0)
                        {
                            if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                length = int.Parse(line.Substring(15).Trim());
                        }
                        byte[] jpeg = new byte[length];
                        for (int read = 0, n; read < length; read += n)
                        {
                            n = s.Read(jpeg, read, length - read);
                            if (n <= 0) throw new EndOfStreamException();
                        }
                        using (MemoryStream ms = new MemoryStream(jpeg))
                        using (Image image = Image.FromStream(ms))
                        {
                            Action<Bitmap> handler = NewFrame;
                            // The handler gets a fresh Bitmap and keeps it, unlike AForge, which
                            // passes the frame in NewFrameEventArgs and disposes it once the event
                            // returns.
                            if (handler != null && !stop) handler(new Bitmap(image));
                        }
                    }
                }
            }
            catch (Exception)
            {
                // refused, closed or stopped: the stream ends
            }
        }

        private static string ReadLine(Stream s)
        {
            StringBuilder line = new StringBuilder();
            for (int b; (b = s.ReadByte()) != '\n'; )
            {
                if (b < 0) throw new EndOfStreamException();
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }
    }
}
