/*
 * Drives the remote console's main window through xUnit tests, against a controller reached at
 * StubIp(2) on ports 1028 and 1040 and through its hdd1 share. The constructor switches to run/
 * and shows a fresh SmartConsole, and every test reaches its connect form by reflection. Dispose
 * closes the window, waits for the receive, watcher and animation threads to end, and closes any
 * forms left open. Helpers type an address into the connect form, send one-line commands to port
 * 1028, rebuild and pick machine menu items, and answer modal dialogs from a timer while the
 * action that opens them runs. The NCtoGraphic tests call its parser and drawing code directly and
 * reset its cached drawing afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using SmartConsole;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    // Runs in run/, where the controller stand-in keeps its hdd1 share ("\\<ip>\hdd1\<name>" files).
    public class SmartConsoleTests : IDisposable
    {
        /// <summary>
        /// Resolved once and shared by every test; run/ and the stubs folder are found under it.
        /// </summary>
        static readonly string Root = FindRoot();
        /// <summary>
        /// Saved before the constructor changes the working directory, so Dispose can put it back.
        /// </summary>
        readonly string oldDirectory = Environment.CurrentDirectory;
        readonly SmartConsole.SmartConsole sc;
        readonly ConnectForm cf;

        public SmartConsoleTests()
        {
            // The working directory must be run/ before the window is built, because relative
            // paths such as the update folder in the OS update test resolve against it.
            Environment.CurrentDirectory = Path.Combine(Root, "run");
            sc = new SmartConsole.SmartConsole();
            sc.Show();
            // The connect form is a private field of the window, so tests reach it by name through
            // Get.
            cf = Get<ConnectForm>(sc, "connectForm");
        }

        // Closing the main window ends its threads and the open simulations' animators.
        public void Dispose()
        {
            // The simulations are collected before Close, so their animator threads can still be
            // checked once the window is gone.
            var sims = Application.OpenForms.OfType<Simulation>().ToList();
            sc.Close();
            // The test fails if the console client's receive thread, the connect form's watcher or
            // any simulation's animator is still alive after the wait, so no thread carries over
            // into the next test.
            Assert.True(WaitFor(() => !Get<ConsoleClient>(sc, "consoleClient").Receive.IsAlive && !cf.ALNORIOWatcher.IsAlive
                && sims.All(s => !s.RunAnimation.IsAlive)));
            // OpenForms is copied to a list first because closing a form changes the collection
            // during the loop; dialogs a test left open are closed here.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Environment.CurrentDirectory = oldDirectory;
        }

        /// <summary>
        /// Each call uses one connection: AutoFlush sends the line at once, and the first reply
        /// line is returned before the client is disposed. The "C" reply is '~'-separated, with the
        /// device name at index 1 and the easy name at index 2, while "X" answers "OK" and makes
        /// the controller drop the console link.
        /// </summary>
        static string Port1028(string command)
        {
            using (var client = new TcpClient(StubIp(2), 1028))
            {
                var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                writer.WriteLine(command);
                return new StreamReader(client.GetStream()).ReadLine();
            }
        }

        static string Status(ConnectForm f) { return Get<Label>(f, "labelStatus").Text; }

        // Runs the action while a timer hands each open form that the test picks to the handler once.
        static void Dialog(Func<Form, bool> pick, Action<Form> handle, Action action)
        {
            // handled keeps a form from being answered twice while it stays open across several
            // ticks.
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            // The timer fires on the UI thread, so it keeps ticking inside the modal loop that
            // action starts when it opens a dialog.
            timer.Tick += delegate
            {
                // Only visible forms are handed on, so a dialog is answered after it is shown.
                // ToList keeps OpenForms from changing under the loop when handle closes a form.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(pick).ToList())
                    if (f.Visible && handled.Add(f)) handle(f);
            };
            timer.Start();
            // finally stops and disposes the timer even when action throws, so it can't answer
            // forms in a later test.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static void Press(Form box, string button)
        {
            // The '&' mnemonic markers are stripped, so "&Yes" matches "Yes". First throws if no
            // button carries that text.
            box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        /// <summary>
        /// A form counts as a message box when its type has a non-public instance field named
        /// msgbox_text.
        /// </summary>
        static bool IsMessageBox(Form f) { return f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) != null; }

        void Connect(string ip)
        {
            // ip must have four dot-separated parts, which go into IPTextBox1 to IPTextBox4 in
            // order; fewer parts throw IndexOutOfRangeException.
            string[] parts = ip.Split('.');
            for (int i = 0; i < 4; i++)
                Get<TextBox>(cf, "IPTextBox" + (i + 1)).Text = parts[i];
            // Connecting must raise no message, so any error text fails the test here.
            Assert.Empty(Messages(() => Click(cf, "connectButton_Click")));
        }

        ToolStripMenuItem Menu(string text)
        {
            // The drop-down handler runs first so the menu is rebuilt from the remembered
            // machines. Items match by substring, such as "(" + device + ")" or "Another IP".
            Call(sc, "machinesToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
            var menu = Get<ToolStripMenuItem>(sc, "machinesToolStripMenuItem");
            return menu.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text.Contains(text));
        }

        [Fact]
        public void ConnectOpensTheConsoleLinkAndRemembersTheMachine()
        {
            var status = new List<string>();
            // Every text the status label takes is recorded in order, so the assert sees the OS
            // version line as well as the final one.
            Get<Label>(cf, "labelStatus").TextChanged += delegate(object s, EventArgs e) { status.Add(((Label)s).Text); };
            Connect(StubIp(2));
            // Asked after connecting, so machine[1] and machine[2] are the names the controller
            // holds now.
            string[] machine = Port1028("C").Split('~');
            Assert.Equal(new[] { machine[2] + " OS version 5.322", "Remote Smart Console Connected." }, status);
            Assert.Equal(1, sc.tabControl1.SelectedIndex);
            // The address is saved as LASTIP in the registry, and the machine appears among the
            // first L10Count entries of L10.
            Assert.Equal(StubIp(2), ALNORIOComm.ReadRegistryIPKey("LASTIP"));
            Assert.Contains(ALNORIOComm.L10.Take(ALNORIOComm.L10Count), m => m.DeviceName == machine[1] && m.EasyName == machine[2]);
            // The title and the lamp change both arrive after Connect returns, so they are polled.
            Assert.True(WaitFor(() => sc.Text == "Smart Console Version 2.14 Simulator"));
            // The lamp state is read now. The wait then needs radioButton1 to flip and
            // radioButton2 to take its old value, so the lamp must change at least once.
            bool lamp = sc.radioButton1.Checked;
            Assert.True(WaitFor(() => sc.radioButton1.Checked != lamp && sc.radioButton2.Checked == lamp));
        }

        [Fact]
        public void ConnectErrors()
        {
            // An empty first field fails validation before any network use.
            Get<TextBox>(cf, "IPTextBox1").Text = "";
            Assert.Contains(Messages(() => Click(cf, "connectButton_Click")), m => m.StartsWith("Invalid IP: Incomplete IP Address"));

            // 300 is not a valid octet, so ConnectUp reports the ping failure for that address.
            Assert.Contains(" IP Ping Failed: Could not connect to 300.1.1.1", Messages(() => cf.ConnectUp("300.1.1.1")));
            // Nothing listens on port 1028 at StubIp(250), so the port error names that address.
            Assert.Contains(Messages(() => cf.ConnectUp(StubIp(250))), m => m.Contains("Could not connect to port 1028 on ALNORIO at " + StubIp(250)));
        }

        [Fact]
        public void KeypadKeysAreSentAndTheConsoleAnswers()
        {
            Connect(StubIp(2));
            var screen = Get<Label>(sc, "labelScreen");
            // The console's screen text arrives over the link, so the test waits for the prompt
            // before pressing keys.
            Assert.True(WaitFor(() => screen.Text.StartsWith("ALNORIO ")));
            Call(sc, "buttonKey_Click", sc.buttonKey5, EventArgs.Empty);
            // After a press, the key and buttonZUp switch to Standard style, and the last wait
            // expects them Flat again.
            Assert.True(WaitFor(() => sc.buttonKey5.FlatStyle == FlatStyle.Standard && sc.buttonZUp.FlatStyle == FlatStyle.Standard));
            Assert.True(WaitFor(() => screen.Text.EndsWith("> 5")));
            // The sequence 5, Z-down and Enter must make the screen show "Entered 50", so Z-down
            // adds the 0.
            Call(sc, "buttonKey_Click", sc.buttonZDown, EventArgs.Empty);
            Call(sc, "buttonKey_Click", sc.buttonEnter, EventArgs.Empty);
            Assert.True(WaitFor(() => screen.Text.Contains("Entered 50")));
            Assert.True(WaitFor(() => sc.buttonKey5.FlatStyle == FlatStyle.Flat && sc.buttonEnter.FlatStyle == FlatStyle.Flat));
        }

        [Fact]
        public void DisconnectAndLostConnection()
        {
            Connect(StubIp(2));
            // Clicking connect while connected disconnects, which clears connectionOK and resets
            // the button text.
            Click(cf, "connectButton_Click");
            Assert.False(cf.connectionOK);
            Assert.Equal("Connect", Get<Button>(cf, "connectButton").Text);
            // The controller's activity log on its hdd1 share must end with the close.
            string log = "\\\\" + StubIp(2) + "\\hdd1\\ActivityLog.txt";
            Assert.True(WaitFor(() => File.ReadAllLines(log).Last().EndsWith("console link closed")));

            Connect(StubIp(2));
            // "X" makes the controller drop the link, and the form must notice on its own and
            // report the loss.
            Assert.Equal("OK", Port1028("X"));
            Assert.True(WaitFor(() => Status(cf) == "Lost connection to ALNORIO"));
        }

        [Fact]
        public void ActivityLogOpensInNotepad()
        {
            // The notepad.exe.log file lives in STUB_LOG_DIR, or in the working directory when
            // that variable is unset. It is deleted first so an entry from an earlier run can't
            // satisfy the wait.
            string log = Path.Combine(Environment.GetEnvironmentVariable("STUB_LOG_DIR") ?? ".", "notepad.exe.log");
            File.Delete(log);
            Connect(StubIp(2));
            Assert.Empty(Messages(() => Click(cf, "buttonActivityLog_Click")));
            Assert.True(WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("\\\\" + StubIp(2) + "\\hdd1\\ActivityLog.txt")));

            // With LASTIP pointing at StubIp(250), the same click reports that the log can't be
            // found, which shows the path comes from the registry value.
            ALNORIOComm.WriteRegistryIPKey("LASTIP", StubIp(250));
            Assert.Contains(": could not find activity log", Messages(() => Click(cf, "buttonActivityLog_Click")));
        }

        [Fact]
        public void TheControllerReportsItsFileOnPort1040()
        {
            Connect(StubIp(2));
            // The file name reaches the window after connecting, hence the wait.
            Assert.True(WaitFor(() => Get<Label>(sc, "labelFile").Text == "File: \\Hard Disk1\\Part.nc"));
        }

        [Fact]
        public void SimulationDrawsTheMachineAndBlinksTheActivePosition()
        {
            Connect(StubIp(2));
            Call(sc, "buttonKey_Click", sc.buttonHome, EventArgs.Empty);
            Click(sc, "buttonSimulation_Click");
            var sim = Application.OpenForms.OfType<Simulation>().Single();
            // The simulation opens the reported file on the controller's share, and its title
            // shows that path.
            Assert.True(WaitFor(() => sim.GoBlink && sim.Text == "\\\\" + StubIp(2) + "\\hdd1\\Part.nc"));
            Assert.True(sim.zf.Visible);
            double zi, zf;
            NCtoGraphic.GetZOutline(out zi, out zf);
            // The Z outline of Part.nc spans -0.5 to 0.5.
            Assert.Equal(new[] { -0.5, 0.5 }, new[] { zi, zf });

            // The stand-in's plate (20 x 12 from G54 at 12, 10): its right edge at X 32 is drawn in blue.
            var image = (Bitmap)sim.pictureBox1.Image;
            double scale = Get<double>(sim, "Scale");
            // The plate spans X 12 to 32 and Y 10 to 22, so the pixel is on its right edge at mid
            // height Y 16. Y is flipped because bitmap rows grow downward: with Scale 10, OffsetX
            // 5, OffsetY 5 and a height of 400, the pixel is (325, 235).
            int x = (int)(32 * scale) + Get<int>(sim, "OffsetX");
            int y = sim.pictureBox1.Height - (Get<int>(sim, "OffsetY") + (int)(16 * scale));
            Assert.True(WaitFor(() => image.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb()));

            // ps[0] is the active position P1, so its marker must show red and then blue; the two
            // waits prove it blinks.
            var p1 = Get<Simulation.POSITIONS[]>(sim, "ps")[0];
            Assert.True(p1.active);
            Assert.True(WaitFor(() => image.GetPixel(p1.px, p1.py).ToArgb() == Color.Red.ToArgb()));
            Assert.True(WaitFor(() => image.GetPixel(p1.px, p1.py).ToArgb() == Color.Blue.ToArgb()));

            // The handler gets null event args, so the cursor's screen position is what places the
            // click on P1's marker.
            Cursor.Position = sim.pictureBox1.PointToScreen(new Point(p1.px, p1.py));
            Call(sim, "pictureBox1_MouseDown", sim.pictureBox1, null);
            var device = Application.OpenForms.OfType<Device>().Single();
            Assert.Equal("Position P1", device.Text);
            Assert.Equal("Device Type: Spindle", device.label1.Text);
            Assert.Equal("Loaded Tool: T1", device.label7.Text);
            // Releasing the mouse disposes the Device window.
            Call(sim, "pictureBox1_MouseUp", sim.pictureBox1, null);
            Assert.True(WaitFor(() => device.IsDisposed));

            sim.Close();
            // Closing the simulation ends its animator thread and disposes zf.
            Assert.True(WaitFor(() => !sim.RunAnimation.IsAlive));
            Assert.True(sim.zf.IsDisposed);
            Click(sc, "buttonSimulation_Click");   // left open for the main window's close
            Assert.True(WaitFor(() => Application.OpenForms.OfType<Simulation>().Single().GoBlink));
        }

        // The console client on port 1040.
        [Fact]
        public void AClientThatCannotListenOn1040SaysSoOnceAndEnds()
        {
            var second = new ConsoleClient();   // the main window's client listens on 1040 already
            // It is made a background thread so that, if it lingered, it would not keep the test
            // process alive.
            second.Receive.IsBackground = true;
            // The messages the failing client raises during the wait are collected, and exactly
            // one is expected.
            var shown = Messages(() => WaitFor(() => !second.Receive.IsAlive));
            Assert.Equal(new[] { ": could not start listener 1040" }, shown);
            // The static RemoteConsoleConnectionOK stays false after the failure.
            Assert.False(ConsoleClient.RemoteConsoleConnectionOK);
        }

        [Fact]
        public void TheFileFieldIsReadWhileTheReceiveThreadLogs()
        {
            var client = Get<ConsoleClient>(sc, "consoleClient");
            // 300 DebugWrite calls on a pool thread overlap with GetFileField calls on this
            // thread, so an exception from sharing the field surfaces in receive.Exception.
            var receive = System.Threading.Tasks.Task.Run(() => { for (int i = 0; i < 300; i++) client.DebugWrite("File Field = " + i); });
            // Reading continues for as long as the writer runs, which keeps the two overlapping.
            while (!receive.IsCompleted)
                client.GetFileField();
            Assert.Null(receive.Exception);
        }

        // The simulation's animator, positions and changer.
        Simulation OpenSimulation()
        {
            // Connects and opens one simulation, then returns it once it blinks and is titled with
            // Part.nc on the share; Single fails if more than one is open.
            Connect(StubIp(2));
            Click(sc, "buttonSimulation_Click");
            var sim = Application.OpenForms.OfType<Simulation>().Single();
            Assert.True(WaitFor(() => sim.GoBlink && sim.Text == "\\\\" + StubIp(2) + "\\hdd1\\Part.nc"));
            return sim;
        }

        [Fact]
        public void TheAnimatorWaitsForALateFirstPaint()
        {
            Connect(StubIp(2));
            Click(sc, "buttonSimulation_Click");
            System.Threading.Thread.Sleep(300);   // the UI thread is busy: the first paint comes late
            var sim = Application.OpenForms.OfType<Simulation>().Single();
            Assert.True(WaitFor(() => sim.GoBlink));
            // BlinkBeat must still turn true, so the animator keeps running after the late paint.
            Assert.True(WaitFor(() => sim.BlinkBeat));
        }

        [Fact]
        public void APositionOnCarriage2OpensItsWindowWhereItIsDrawn()
        {
            var sim = OpenSimulation();
            var p2 = Get<Simulation.POSITIONS[]>(sim, "ps")[1];
            // P2 belongs to carriage 2, which is drawn in SlateGray at its px, py.
            Assert.Equal(2, p2.c);
            Assert.Equal(Color.SlateGray.ToArgb(), ((Bitmap)sim.pictureBox1.Image).GetPixel(p2.px, p2.py).ToArgb());
            Cursor.Position = sim.pictureBox1.PointToScreen(new Point(p2.px, p2.py));
            Call(sim, "pictureBox1_MouseDown", sim.pictureBox1, null);
            var device = Application.OpenForms.OfType<Device>().Single();
            Assert.Equal("Position P2", device.Text);
            Assert.Equal("Carriage 2", device.label6.Text);
            Call(sim, "pictureBox1_MouseUp", sim.pictureBox1, null);
        }

        [Fact]
        public void ClosingOneOfTwoSimulationsLeavesTheOtherRunning()
        {
            var first = OpenSimulation();
            // A second simulation of the same file is opened.
            Click(sc, "buttonSimulation_Click");
            var second = Application.OpenForms.OfType<Simulation>().Single(s => s != first);
            Assert.True(WaitFor(() => second.GoBlink));
            first.Close();
            // Pump(1000) gives the second animator a second to run after the first window closed;
            // it must stay undisposed and raise no message.
            Assert.Empty(Messages(() => { Pump(1000); Assert.False(second.IsDisposed); second.Close(); }));
        }

        [Fact]
        public void TheChangerIsReadWithDotDecimalsInACommaCulture()
        {
            var sim = OpenSimulation();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses ',' as its decimal separator. GetATCData must still read x, y and z as 0,
            // 50 and 0, and finally restores the culture even if the call throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Call(sim, "GetATCData"); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            var atc = Get<Simulation.ATC>(sim, "atc");
            Assert.Equal(new[] { 0.0, 50.0, 0.0 }, new[] { atc.x, atc.y, atc.z });
        }

        [Fact]
        public void RememberedMachinesConnectRenameDeleteAndAnotherIP()
        {
            Connect(StubIp(2));
            // Connect and then disconnect, so the machine is remembered while no link is open.
            Click(cf, "connectButton_Click");
            string device = Port1028("C").Split('~')[1];
            // Cancelling the Another IP dialog leaves the form disconnected.
            Dialog(f => f is GetIPForm, f => Click(f, "buttonCancel_Click"), () => Menu("Another IP").PerformClick());
            Assert.False(cf.connectionOK);

            // Item 0 of the machine's submenu connects without a message; item 1 renames and item
            // 2 deletes.
            Assert.Empty(Messages(() => Menu("(" + device + ")").DropDownItems[0].PerformClick()));
            Assert.True(cf.connectionOK);
            Assert.Equal(1, sc.tabControl1.SelectedIndex);

            // The tick count makes a new name each run, so the rename always changes it; ticks
            // ending in 437 give "Router 437".
            string name = "Router " + DateTime.Now.Ticks % 1000;
            Dialog(f => f is RenameMachine, f => { Get<TextBox>(f, "textBox1").Text = name; Click(f, "buttonOK_Click"); },
                () => Menu("(" + device + ")").DropDownItems[1].PerformClick());
            // The new name reaches the controller, whose "C" reply returns it, and BuildLast10
            // reloads it from the registry.
            Assert.Equal(name, Port1028("C").Split('~')[2]);
            ALNORIOComm.BuildLast10();
            Assert.Equal(name, ALNORIOComm.GetEasyName(device));

            // Answering Yes on the confirmation box removes the machine from the list.
            Dialog(IsMessageBox, f => Press(f, "Yes"), () => Menu("(" + device + ")").DropDownItems[2].PerformClick());
            Assert.DoesNotContain(ALNORIOComm.L10.Take(ALNORIOComm.L10Count), m => m.DeviceName == device);

            // Another IP with StubIp(2) typed in connects again.
            Dialog(f => f is GetIPForm, f => { Get<TextBox>(f, "textBox1").Text = StubIp(2); Click(f, "buttonOK_Click"); },
                () => Menu("Another IP").PerformClick());
            Assert.True(cf.connectionOK);
        }

        [Fact]
        public void OSUpdateIsCopiedToTheControllerShare()
        {
            Connect(StubIp(2));
            // The folder is relative to run/, and the exe is copied in under the name the test
            // expects on the share.
            Directory.CreateDirectory("ALNORIO Update");
            File.Copy(Path.Combine(Root, "stubs", "ALNORIO_CE", "bin", "ALNORIO_CE.exe"), "ALNORIO Update\\ALNORIO_CE.exe", true);
            string target = "\\\\" + StubIp(2) + "\\hdd1\\ALNORIO_CE.exe";
            // The target is deleted first, so its existence afterwards proves the copy.
            File.Delete(target);
            var shown = new List<string>();
            // Both labels are captured before Update is clicked, and exactly one form showing both
            // versions is expected.
            Dialog(f => f is UpdateForm, f =>
            {
                shown.Add(Get<Label>(f, "label1").Text + ", " + Get<Label>(f, "label2").Text);
                Click(f, "buttonUpdate_Click");
            }, () => Assert.Empty(Messages(() => Menu("Check for OS Update").PerformClick())));
            Assert.Equal(new[] { "ALNORIO OS version: 5.322, Update version: 5.400" }, shown);
            Assert.True(ALNORIOComm.DoneUpdate);
            Assert.True(File.Exists(target));
        }

        [Fact]
        public void NCtoGraphicParsingRules()
        {
            // Parse is private and static, so it is called by reflection with the lines passed as
            // a single string array argument.
            var parse = typeof(NCtoGraphic).GetMethod("Parse", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            parse.Invoke(null, new object[] { new[] {
                "%", "O1000 (PART X9 Y9)", "G90 G20 G54", "G0 X1 Y1 Z0.5",
                "g1x2y1 ; feed, lower case, no spaces; Y7",
                "Y3",                       // G1 stays in force, X stays 2
                "Z-0.75 F40",               // Z only: no move in the plan, but the outline
                "G02 X4 Y3 I1 J0",          // clockwise half circle over the top, centre (3, 3)
                "G3 X4 Y3 I-1 J0" } });    // counter-clockwise full circle
            // Each move is {x0, y0, x1, y1, rapid}. The G0 move from 0,0 to 1,1 ends in 1, while
            // feed moves end in 0.
            var moves = Get<List<double[]>>(typeof(NCtoGraphic), "moves");
            Assert.Equal(new double[] { 0, 0, 1, 1, 1 }, moves[0]);
            Assert.Equal(new double[] { 1, 1, 2, 1, 0 }, moves[1]);
            Assert.Equal(new double[] { 2, 1, 2, 3, 0 }, moves[2]);
            // Searching from index 3 finds the first move ending at X 4, Y 3, which is the end of
            // the G02 half circle. GetRange(3, end - 2) then covers indexes 3 to end, so an end of
            // 20 gives 18 moves; the full circle is the rest.
            int end = moves.FindIndex(3, m => m[2] == 4 && m[3] == 3);
            var half = moves.GetRange(3, end - 2);
            var full = moves.GetRange(end + 1, moves.Count - end - 1);
            Func<double[], double> step = m => Math.Sqrt(Math.Pow(m[2] - m[0], 2) + Math.Pow(m[3] - m[1], 2));
            // A 10 degree chord on radius 1 is 2·sin 5° ≈ 0.174, under 0.18, and arc segments are
            // feed moves.
            Assert.All(moves.Skip(3), m => Assert.True(step(m) < 0.18 && m[4] == 0));   // 10 degree steps on radius 1
            // Every half-circle point lies at radius 1 around (3, 3) and none dips below Y 3, so
            // the arc turned clockwise over the top to Y 4.
            Assert.All(half, m => Assert.True(Math.Abs(Math.Sqrt(Math.Pow(m[2] - 3, 2) + Math.Pow(m[3] - 3, 2)) - 1) < 1e-9 && m[3] > 2.999));
            Assert.Equal(4.0, half.Max(m => m[3]), 6);
            // The full circle reaches Y 2 at its bottom and ends back at (4, 3).
            Assert.Equal(2.0, full.Min(m => m[3]), 6);
            Assert.Equal(new double[] { 4, 3 }, full.Last().Skip(2).Take(2));
            double zi, zf;
            NCtoGraphic.GetZOutline(out zi, out zf);
            // Z ranges from the -0.75 cut up to the 0.5 rapid height.
            Assert.Equal(new[] { -0.75, 0.5 }, new[] { zi, zf });
        }

        [Fact]
        public void NCtoGraphicRereadsTheShareOnlyForANewName()
        {
            // LASTIP selects the machine whose hdd1 share CreateGraphic reads.
            ALNORIOComm.WriteRegistryIPKey("LASTIP", StubIp(2));
            string share = "\\\\" + StubIp(2) + "\\hdd1\\Test.nc";
            // G0 goes to Y 5, then a feed move runs to X 5 along Y 5, passing X 4.5.
            File.WriteAllText(share, "G0 Y5\nG1 X5\n");
            // All 32 origin values are "0", so the program is drawn at its own coordinates.
            NCtoGraphic.FillOriginArray(Enumerable.Repeat("0", 32).ToArray());
            Func<string, Color> draw = name =>
            {
                var bmp = new Bitmap(100, 100);
                Graphics g = Graphics.FromImage(bmp);
                NCtoGraphic.CreateGraphic(name, ref g, 0, 10, 0, 0, 100);
                return bmp.GetPixel(45, 50);   // X 4.5, Y 5 at 10 pixels a unit
            };
            try
            {
                Assert.Equal(Color.Blue.ToArgb(), draw("\\Hard Disk1\\Test.nc").ToArgb());
                // The file now holds a vertical move away from X 4.5, and a copy is made under a
                // new name.
                File.WriteAllText(share, "G0 Y5\nG1 Y9\n");
                File.Copy(share, share + "2");
                Assert.Equal(Color.Blue.ToArgb(), draw("\\Hard Disk1\\Test.nc").ToArgb());   // same name: not read again
                // The new name is read, its line misses the pixel, and an undrawn pixel of a new
                // Bitmap has ARGB 0.
                Assert.Equal(0, draw("\\Hard Disk1\\Test.nc2").ToArgb());
            }
            finally
            {
                File.Delete(share);
                File.Delete(share + "2");
                // Clearing LastGraphic drops the cached drawing so later tests read their file
                // again.
                NCtoGraphic.LastGraphic = null;
            }
        }

        // Remembered machines: a '~' in a name, deleting the last one, renaming one whose controller is slow to reply.

        [Fact]
        public void DeletingTheOnlyMachineLeavesNoneSaved()
        {
            // All remembered machines are removed; passing false means a missing key raises no
            // error.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\ALNORIO", false);
            ALNORIOComm.BuildLast10();
            ALNORIOComm.AddToLast10("ALNORIO-B1", "Router~B");     // a name holding the list's '~' still loads
            ALNORIOComm.BuildLast10();
            // The name is cut at the '~', leaving "Router".
            Assert.Equal("Router", ALNORIOComm.GetEasyName("ALNORIO-B1"));
            Dialog(IsMessageBox, f => Press(f, "Yes"), () => Menu("(ALNORIO-B1)").DropDownItems[2].PerformClick());
            ALNORIOComm.BuildLast10();
            // After the only entry is deleted, the reload finds none.
            Assert.Equal(0, ALNORIOComm.L10Count);
        }

        [Fact]
        public void RenamingAMachineThatRepliesLateKeepsTheNewName()
        {
            var slow = new TcpListener(System.Net.IPAddress.Parse(StubIp(9)), 1028);   // takes the connection, never replies
            // The listener is started but never accepts, so a connect succeeds while no reply ever
            // comes.
            slow.Start();
            try
            {
                ALNORIOComm.AddToLast10(StubIp(9), "Router 9");
                // The rename must keep "Router 10" locally even though the controller never
                // answers.
                Dialog(f => f is RenameMachine, f => { Get<TextBox>(f, "textBox1").Text = "Router 10"; Click(f, "buttonOK_Click"); },
                    () => Menu("(" + StubIp(9) + ")").DropDownItems[1].PerformClick());
                ALNORIOComm.BuildLast10();
                Assert.Equal("Router 10", ALNORIOComm.GetEasyName(StubIp(9)));
            }
            finally
            {
                // finally frees the port and removes the entry so later tests don't see it.
                slow.Stop();
                ALNORIOComm.DeleteFromLast10(StubIp(9));
            }
        }
    }
}
