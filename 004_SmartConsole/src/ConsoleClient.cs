using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Collections;

namespace SmartConsole
{
    public class ConsoleClient
    {
        private TcpListener ConsoleListener;
        private Socket socket;
        private NetworkStream networkStream;
        private StreamWriter streamWriter;
        private StreamReader streamReader;
        public Thread Receive;
        public bool Alive = true;
        private FileInfo SFD;
        private string FileF = "Hi";    // Anything but null
        private Queue fileq = new Queue();
        public static bool RemoteConsoleConnectionOK = false;
        public string FileName;

        public delegate void myeventhandler(object sender, EventArgs e, String Status);
        public event myeventhandler myevents;

        public ConsoleClient()
        {
            if(File.Exists("ConsoleClient.txt"))
            {
                File.Delete("ConsoleClient.txt");
            }
            SFD = new FileInfo("ConsoleClient.txt");
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            Receive = new Thread(RunConsoleClient);
            Receive.Start();
        }

        public void DebugWrite(String message)
        {
            StreamWriter W = SFD.AppendText();
            W.WriteLine(message);
            W.Close();
        }

        public void Start()
        {
            try
            {
                // Start listener for incoming connection requests
                ConsoleListener = new TcpListener(1040);
                ConsoleListener.Start();
                // Accept incoming Socket request
                socket = ConsoleListener.AcceptSocket();
                DebugWrite("socket has been accepted");
                ConsoleListener.Stop();

                // Create network stream that allows send and receive Socket communication
                networkStream = new NetworkStream(socket);
                // Create file writer and file reader objects to handle easy read and write
                streamWriter = new StreamWriter(networkStream);
                streamReader = new StreamReader(networkStream);
                streamWriter.AutoFlush = true;
            }
            catch
            {
                MessageBox.Show("could not start listener 1040");
            }
        }

        public string GetFileField()
        {
            while (fileq.Count > 0)
            {
                FileF = ((string)fileq.Dequeue());
            }
            DebugWrite("dequeue " + FileF);
            return FileF;
        }

        public void RunConsoleClient()
        {
            while (Alive)
            {
                RemoteConsoleConnectionOK = false;
                Start();
                try
                {
                    RemoteConsoleConnectionOK = true;
                    DebugWrite("Remote Console has been OKed");

                    while (Alive)
                    {
                        String S;
                        do
                        {
                            S = streamReader.ReadLine();   // S is the file name
                        } while (S.Length == 0);
                        myevents(this, EventArgs.Empty, S);
                        FileName = S;
                        fileq.Enqueue(S);
                        DebugWrite("File Field = " + FileName);
                        Thread.Sleep(10);
                    }
                }
                catch { }
            }
        }
    }
}
