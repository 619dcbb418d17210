/*
 * Draws a live top-down picture of a machine table, its carriages, tool positions and tool
 * changer, from data it polls over TCP port 1033. Each command is one letter ("I", "N", "P", "A")
 * answered by one '~'-separated line. The first paint runs RefreshDisplay, which sizes the bitmap,
 * sets scale and offsets, and then sets GoBlink. That frees the Animator thread to call
 * BlinkPosition every 100 ms. BlinkPosition marshals onto the UI thread and redraws the shared
 * bitmap through bg. A ZAxis window gets the side data, and a click near a position opens a Device
 * form with its details.
 */
using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartConsole
{
	public class Simulation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kept only for the record; every request goes through the streams opened in the
		/// constructor.
		/// </summary>
		private string IPAddress;
		public StreamWriter streamWriter;
		public StreamReader streamReader;
		public bool GoBlink = false;
		public ZAxis zf;
		public Thread RunAnimation;
		/// <summary>
		/// Flipped by Animator on each tick, so active position dots alternate red and blue about
		/// five times a second.
		/// </summary>
		public bool BlinkBeat = false;
		/// <summary>
		/// bp is the back buffer shown in pictureBox1 and bg draws into it; RefreshDisplay replaces
		/// both whenever the layout is rebuilt.
		/// </summary>
		private Bitmap bp;
		private Graphics bg;
		/// <summary>
		/// Pixels per machine unit, set by RefreshDisplay and used by ScreenX, ScreenY and all the
		/// size calculations.
		/// </summary>
		private double Scale;
		private double ZScale;
		private int OffsetX, OffsetY, OffsetZ;
		/// <summary>
		/// Picture box height, which ScreenY needs to flip the Y axis.
		/// </summary>
		private int pH;
		private Rectangle tablearea;
		private Rectangle outlinearea;
		private Rectangle DisplayArea;
		/// <summary>
		/// Rebuilt from each "P" reply. DrawCarriage then fills in the pixel hit points that
		/// pictureBox1_MouseDown tests.
		/// </summary>
		private POSITIONS[] ps;
		private ATC atc;
		private double WasteBoardThickness;
		private Size simsize;
		private Device df;

		/// <summary>
		/// One tool position. The first ten fields after px and py come from a "P" reply, and px
		/// and py are set in screen pixels by DrawCarriage.
		/// </summary>
		public struct POSITIONS
		{
			public double ox;
			public double oy;
			public int c;
			public int tool;
			public bool active;
			public int px;
			public int py;
			public string DeviceType;
			public int MaxRPM;
			public int AutoIndex;
			public double z;
			public double qualify;
		}

		/// <summary>
		/// Multiplier from machine units to display units, read from the first field of the "I"
		/// reply. 1 is shown as inches and 25 as millimetres.
		/// </summary>
		private double DistanceConvervion = 1;
		/// <summary>
		/// Margins added to the table length; GetPositionData resets leftcantilever to 6.25 plus
		/// the last position's Y offset.
		/// </summary>
		private double rightcantilever = 6.25;
		private double leftcantilever = 6.25;

		/// <summary>
		/// Tool changer filled from the "A" reply; only type 2 and type 6 are drawn.
		/// </summary>
		public struct ATC
		{
			public int type;
			public int index;
			public double x;
			public double y;
			public double z;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.PictureBox pictureBox1;

		public Simulation(string address)
		{
		// This opens port 1033 to send and receive commands from the addressed hardware server
			InitializeComponent();
			IPAddress = address;

			try
			{
				// Each Simulation window has its own connection, which closes with it.
				System.Net.Sockets.TcpClient socketForServer = new System.Net.Sockets.TcpClient(address, 1033);
				System.Net.Sockets.NetworkStream networkStream = socketForServer.GetStream();
				// A server that does not answer within this time makes ReadLine throw IOException,
				// which Command1033 turns into closing the window.
				networkStream.ReadTimeout = 5 * 1000; // five seconds
				streamWriter = new System.IO.StreamWriter(networkStream);
				streamReader = new System.IO.StreamReader(networkStream);
				// AutoFlush sends each command at once, so the ReadLine that follows is not left
				// waiting on buffered output.
				streamWriter.AutoFlush = true;
				RunAnimation = new Thread(new ThreadStart(Animator));
				RunAnimation.Start();
			}
			catch
			{
				MessageBox.Show("could not connect to animation server at " + address + " socket 1033.");
				Close();
			}
		}

		public void Animator()
		{
			// The animator waits for the first successful paint to set GoBlink, however long it
			// takes; closing the window aborts it.
			while(!GoBlink)
				Thread.Sleep(200);
			while(GoBlink)
			{
				// The pause sets the blink rate, and each tick costs two server round trips plus a
				// full redraw.
				Thread.Sleep(100);
				BlinkBeat = !BlinkBeat;
				BlinkPosition();
			}
		}

		private int ScreenX(double x)
		{
			// Maps a machine X to a pixel column, for example x 5 at Scale 4 and OffsetX 192 gives
			// 212.
			return (int) (x * Scale) + OffsetX;
		}

		private int ZScreenX(double y)
		{
			return 0;
		}

		private int ZScreenY(double z)
		{
			return zf.pictureBox1.Height;
		}

		private int ScreenY(double y)
		{
			// Screen rows grow downward, so Y is flipped against the box height. With pH 400,
			// OffsetY 25 and Scale 4, y 10 gives 400 - (25 + 40) = 335.
			return pH - (OffsetY + (int) (y * Scale));
		}

		/// <summary>
		/// Marks the active work origin with an 8-pixel circle and crosshair. It is labelled G54
		/// plus the index, so o = 2 reads "G56".
		/// </summary>
		private void placeOrigin(double ox, double oy, int o)
		{
			Rectangle origin = new Rectangle(ScreenX(ox) - 4, ScreenY(oy) - 4, 8, 8);

			bg.DrawEllipse(Pens.Black, origin);
			bg.DrawLine(Pens.Black, ScreenX(ox), ScreenY(oy) - 6, ScreenX(ox), ScreenY(oy) + 6);
			bg.DrawLine(Pens.Black, ScreenX(ox) - 6, ScreenY(oy), ScreenX(ox) + 6, ScreenY(oy));
			Font f = new Font("Arial", 8);
			Point p = new Point(ScreenX(ox) + 6, ScreenY(oy));
			bg.DrawString("G" + (54 + o).ToString("0"), f, Brushes.Black, p);
			f.Dispose();
		}

		/// <summary>
		/// Sends one line and reads one reply line, so commands and answers stay paired. On failure
		/// it returns null, and a caller's Split then throws; RefreshDisplay catches that and
		/// retries.
		/// </summary>
		private String Command1033(String Command)
		{
			String ret = null;

			try
			{
				streamWriter.WriteLine(Command);
				ret = streamReader.ReadLine();
			}
			catch(System.IO.IOException)
			{
				MessageBox.Show("Command " + Command + " to socket 1033 failed");
				Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show("other exception, command " + Command + " trace " + ex.StackTrace);
			}
			return ret;
		}

		delegate void BlinkCallback();

		/// <summary>
		/// Runs on the animator thread but redraws only on the UI thread. All socket traffic
		/// therefore stays on one thread in lockstep.
		/// </summary>
		public void BlinkPosition()
		{
			string[] rs;
			double d;
			double dx, dy, dz;
			Rectangle r;
			int nz;

			if(pictureBox1.InvokeRequired)
			{
		// We need to do this once before the simulation is actually started and the hardware
		// thread does not know that yet.  The InvokeRequired is to prevent GUI cross-thread error.
				try // to change variables from calling thread
				{
					BlinkCallback d1 = new BlinkCallback(BlinkPosition);
					// Invoke is synchronous, so the animator does not start another tick until
					// this redraw has finished.
					Invoke(d1);
				}
				catch // do nothing , this will do once before the thread is ready
				{}
			}
			else // OK to update the GUI from this thread context
			{
				if(GoBlink)
				{
					// rs[1] is the index of the current origin, and its X, Y and Z follow as
					// triples from rs[2]. With index 1 they are rs[5], rs[6] and rs[7].
					rs = Command1033("I").Split('~');
					// Re-reads the positions each tick, so tool changes and active flags show up
					// and the hit points are recomputed.
					GetPositionData();
					nz = Convert.ToInt32(rs[1]);
					NCtoGraphic.FillOriginArray(rs);
					dx = Convert.ToDouble(rs[(nz * 3) + 2], GetGlobal());
					dy = Convert.ToDouble(rs[(nz * 3) + 3], GetGlobal());
					dz = Convert.ToDouble(rs[(nz * 3) + 4], GetGlobal());

					// rs[1] is the carriage X and rs[2] is the Y used for carriage-1 positions.
					// rs[4] is used for carriage-2 positions, rs[5] goes to the Z window, and
					// rs[6] is handed to NCtoGraphic.
					rs = Command1033("N").Split('~');
					double cx = Convert.ToDouble(rs[1], GetGlobal());
					double cy = Convert.ToDouble(rs[2], GetGlobal());
					double cy2 = Convert.ToDouble(rs[3], GetGlobal());
					double cz = Convert.ToDouble(rs[4], GetGlobal());
					int g = Convert.ToInt32(rs[0]);
					double dy2 = Convert.ToDouble(rs[5], GetGlobal());

					// Vertical bar starting 5 units right of the carriage X, 8 units wide, and
					// running from 3 units below the top of DisplayArea to its bottom.
					r = new Rectangle(ScreenX(cx + 5), DisplayArea.Location.Y + (int) (3 * Scale),
						(int) (Scale * 8), DisplayArea.Size.Height - ((int) (3 * Scale) + 1)); 

					// Layers are painted back to front: background, outline, table, part graphic,
					// changer, bar, carriages, origin, and the position dots last so they sit on
					// top.
					bg.FillRectangle(Brushes.White, DisplayArea);

					bg.FillRectangle(Brushes.LightGray, outlinearea);
					bg.FillRectangle(Brushes.Tan, tablearea);

					NCtoGraphic.CreateGraphic(rs[6], ref bg, nz, Scale, OffsetX, OffsetY, pictureBox1.Height);

					DrawATC(cx);
					bg.FillRectangle(Brushes.WhiteSmoke, r);
					bg.DrawRectangle(Pens.Black, r);
					DrawCarriage(ps.Length, cx, cy, cz, dz, dy2);
					placeOrigin(dx, dy, nz);
					foreach(POSITIONS p in ps)
					{
						if(p.active)
						{
							if(p.c == 2)
							{
								d = cx + p.ox;
								r = new Rectangle(ScreenX(d) - 4, ScreenY(cz + p.oy) - 4, 8, 8);
							}
							else
							{
								d = cx + p.ox;
								r = new Rectangle(ScreenX(d) - 4, ScreenY(cy + p.oy) - 4, 8, 8);
							}
							if(BlinkBeat == true)
								bg.FillEllipse(Brushes.Red, r);
							else
								bg.FillEllipse(Brushes.Blue, r);
						}
					}
				// Put the wire display at the bottom
					pictureBox1.Image = bp;
					// Titles the window with a network path built from the stored IP and the last
					// graphic's name after its first 11 characters.
					Text = "\\\\" + ALNORIOComm.ReadRegistryIPKey("LASTIP") + "\\hdd1" + NCtoGraphic.LastGraphic.Remove(0,11);
				}
			}
		}

		/// <summary>
		/// Draws the changer at the carriage X, so it follows the carriage, and at its own Y; types
		/// 0 and 1 draw nothing.
		/// </summary>
		private void DrawATC(double x)
		{
			Rectangle r;

			switch(atc.type)
			{
				case 2:
		// Round index disk carousel
					r = new Rectangle(ScreenX(x - 8), ScreenY(atc.y + 11), (int) (Scale * 16), (int) (Scale * 16)); 
					bg.FillEllipse(Brushes.DarkRed, r);

					r = new Rectangle(ScreenX(x - 4.5), ScreenY(atc.y + 3), (int) (Scale * 8), (int) (Scale * 8));
					bg.FillRectangle(Brushes.DarkRed, r);

					r = new Rectangle(ScreenX(x - 1.5), ScreenY(atc.y + 1.5), (int) (Scale * 3), (int) (Scale * 3));
					bg.FillEllipse(Brushes.LightGray, r);

					r = new Rectangle(ScreenX(x - 1.5), ScreenY(atc.y - 1.5), (int) (Scale * 3), (int) (Scale * 3));
					bg.FillEllipse(Brushes.LightGray, r);
				break;

				case 6:
		// Special case for a rotary motion changer device, ATC type = 6
					r = new Rectangle(ScreenX(x - 6), ScreenY(atc.y + 9), (int) (Scale * 12), (int) (Scale * 12)); 
					bg.FillEllipse(Brushes.DarkRed, r);

					r = new Rectangle(ScreenX(x - 4.5), ScreenY(atc.y + 2), (int) (Scale * 8), (int) (Scale * 8));
					bg.FillRectangle(Brushes.DarkRed, r);

					r = new Rectangle(ScreenX(x - 1.5), ScreenY(atc.y + 1.5), (int) (Scale * 3), (int) (Scale * 3));
					bg.FillEllipse(Brushes.LightGray, r);
				break;
			}
		}

		/// <summary>
		/// nz is the position count and sizes the arrays sent to ZAxis. ys is the Y of carriage-2
		/// positions, oz is passed through, and matthick arrives as the N reply's rs[5].
		/// </summary>
		private void DrawCarriage(int nz, double x, double y, double ys, double oz, double matthick)
		{
			Font f = new Font("Arial", 10);
			int i;
			Rectangle r, r1;
			int curcarriage = 1;

		// Adjust the bottom of the table to match the current carrages
		// the bottoms are curved the way they are because this follows a circular path
		// from the center hub of the two carriages.
			double by = y - 4;
			// The attachment finger spans by to ty, and each position adds 8.25 to its top. For
			// example, y = 10 with three carriage-1 positions gives by = 6, ty = 32.75 and a
			// 26.75-unit finger.
			double ty = by + 2;
			for(i = 0; i < ps.Length; i++)
			{
				if(ps[i].c == 2)
				{
					r = new Rectangle(ScreenX(x - 3.0 + ps[i].ox), ScreenY(ys + 3.0 + ps[i].oy), (int) (Scale * 6), (int) (Scale * 6));

				// setup attachment finger
					if(curcarriage != 2)
					{
						// At the first carriage-2 position the finger built so far is drawn, and a
						// new one is started relative to ys.
						curcarriage = 2;
						r1 = new Rectangle(ScreenX(x + 3), ScreenY(ty), (int) (Scale * 10), (int) (Scale * (ty - by)));
						bg.FillRectangle(Brushes.WhiteSmoke, r1);
						bg.DrawRectangle(Pens.Black, r1);
						by = ys + ps[i].oy - 4;
						ty = by + 2;
					}
					ty += 8.25;
				}
				else
				{
					r = new Rectangle(ScreenX(x - 3.0 + ps[i].ox), ScreenY(y + 3.0 + ps[i].oy), (int) (Scale * 6), (int) (Scale * 6));
					ty += 8.25;
				}
			}
	
		// setup attachment finger
			r1 = new Rectangle(ScreenX(x + 3), ScreenY(ty), (int) (Scale * 10), (int) (Scale * (ty - by)));
			bg.FillRectangle(Brushes.WhiteSmoke, r1);
			bg.DrawRectangle(Pens.Black, r1);

			Point Loadlabel;
			double[] zh = new double[nz];
			double[] zq = new double[nz];
			string[] zs = new string[nz];
			double[] zo = new double[nz];

			for(i = 0; i < ps.Length; i++)
			{
				if(ps[i].c == 2)
				{
					// zo holds each position's Y offset measured from the carriage-1 Y, which the
					// Z window uses to place it.
					zo[i] = ys + ps[i].oy - y;
					r = new Rectangle(ScreenX(x - 3.0 + ps[i].ox), ScreenY(ys + 3.0 + ps[i].oy), (int) (Scale * 6), (int) (Scale * 6));
					Loadlabel = new Point(ScreenX(x + 3) + 2, ScreenY(ys + ps[i].oy) - 6);
				}
				else
				{
					zo[i] = y + ps[i].oy - y;
					r = new Rectangle(ScreenX(x - 3.0 + ps[i].ox), ScreenY(y + 3.0 + ps[i].oy), (int) (Scale * 6), (int) (Scale * 6));
					Loadlabel = new Point(ScreenX(x + 3) + 2, ScreenY(y + ps[i].oy) - 6);
				}
				bg.FillEllipse(Brushes.SlateGray, r);
				// The hit points are stored in screen pixels for pictureBox1_MouseDown, at the
				// position's own carriage.
				ps[i].px = this.ScreenX(x + ps[i].ox);
				ps[i].py = this.ScreenY((ps[i].c == 2 ? ys : y) + ps[i].oy);
				zh[i] = ps[i].z;
				zq[i] = ps[i].qualify;
				string ts = ps[i].tool.ToString("0");
				// A negative tool number means no known tool and is labelled "?".
				if(ps[i].tool < 0)
					ts = "?";
				zs[i] = ps[i].DeviceType + " T" + ts;
				bg.DrawString("T" +ts, f, Brushes.Black, Loadlabel);
			}
			if(zf != null)
				zf.DrawCarriage(0, 10 + (nz - 1) * 8.25, 0, nz, zh, zq, zs, zo, oz, matthick);
			f.Dispose();
		}

		/// <summary>
		/// A fixed '.' decimal and ',' grouping make server numbers parse the same under any local
		/// culture; "1,234.5" reads as 1234.5.
		/// </summary>
		private NumberFormatInfo GetGlobal()
		{
			NumberFormatInfo nf = new NumberFormatInfo();

			nf.NumberDecimalSeparator = ".";
			nf.NumberGroupSeparator = ",";
			nf.NumberGroupSizes = new int[]{3};

			return nf;
		}

		private void GetPositionData()
		{
			string[] ss = Command1033("P").Split('~');
			int i;

			// ss[0] is the count, followed by ten fields per position from ss[1]. The third
			// position (i = 2) uses ss[21] to ss[30].
			ps = new POSITIONS[Convert.ToInt32(ss[0])];

			for(i = 0; i < ps.Length; i++)
			{
				ps[i].ox = Convert.ToDouble(ss[1 + (i * 10)], GetGlobal());
				ps[i].oy = Convert.ToDouble(ss[2 + (i * 10)], GetGlobal());
				ps[i].c = Convert.ToInt32(ss[3 + (i * 10)]);
				ps[i].tool = Convert.ToInt32(ss[4 + (i * 10)]);
				ps[i].active = Convert.ToBoolean(ss[5 + (i * 10)]);
				ps[i].DeviceType = ss[6 + (i * 10)];
				ps[i].AutoIndex = Convert.ToInt32(ss[7 + (i * 10)]);
				ps[i].MaxRPM =  Convert.ToInt32(ss[8 + (i * 10)]);
				ps[i].z =  Convert.ToDouble(ss[9 + (i * 10)], GetGlobal());
				ps[i].qualify = Convert.ToDouble(ss[10 + (i * 10)], GetGlobal());
			}

			// After the loop i equals the count, so this reads the last position's Y offset.
			leftcantilever = 6.25 + ps[i - 1].oy;
		}

		private void GetATCData()
		{
			string[] ss;

			// Cleared first, so a request that fails before the type is parsed leaves a changer
			// that is not drawn.
			atc.type = 0;
			try
			{
				ss = Command1033("A").Split('~');
				atc.type = Convert.ToInt32(ss[0]);
				atc.index = Convert.ToInt32(ss[1]);
				atc.x = Convert.ToDouble(ss[2], GetGlobal());
				atc.y = Convert.ToDouble(ss[3], GetGlobal());
				atc.z = Convert.ToDouble(ss[4], GetGlobal());
				switch(atc.type)
				{
					case 0:
					case 1:
					case 2:
					case 6:
					break;

					default:
						// The type is kept after the warning; DrawATC draws nothing for it.
						MessageBox.Show("unsupported ATC type " + atc.type.ToString("0"));
					break;
				}
			}
			catch
			{
				MessageBox.Show("Failed ATC");
			}
		}

		/// <summary>
		/// Rebuilds the bitmap and layout from fresh "I", "P" and "A" replies. Any exception
		/// retries, and the fourth failure returns false.
		/// </summary>
		private bool RefreshDisplay()
		{
			string[] ss;
			int til = 0;
			Point dp;
			Size ds;
			double cw, cl, am;
			double ow, ol;
			bool Ret;

			simsize = this.Size;

			while(true) // loop is executed at most four times
			{
				til++;
				try
				{
					ss = Command1033("I").Split('~');
					GetPositionData();
					GetATCData();

					dp = new Point(12, 12);
					pictureBox1.Location = dp;
					// Leaves a margin between the picture box and the window edges.
					ds = new Size(Width - 40, Height - 62);
					pictureBox1.Size = ds;
					bp = new Bitmap(ds.Width, ds.Height);
					if(bg != null)
						bg.Dispose();
					bg = Graphics.FromImage(bp);

					DistanceConvervion = Convert.ToDouble(ss[0], GetGlobal());

					// The cast truncates, so a factor of 25.4 still counts as millimetres.
					switch((int) DistanceConvervion)
					{
						case 1:
							Text = "Units are inches";
						break;

						case 25:
							Text = "Units are millimeters";
						break;

						default:
							Text = "Units are " + DistanceConvervion.ToString("0");
						break;
					}

					// Fields 20, 21 and 22 are the table width, the table length and a value for
					// the Z window; field 31 is the waste board thickness.
					cw = Convert.ToDouble(ss[20], GetGlobal());
					cl = Convert.ToDouble(ss[21], GetGlobal());
					am = Convert.ToDouble(ss[22], GetGlobal());
					WasteBoardThickness = Convert.ToDouble(ss[31], GetGlobal());
					ow = cw + 16.0 + 3.0;  // width of outline on either side
					ol = cl + leftcantilever + rightcantilever + 3;	// active motion length, close enough


					// This shortens only the drawn table; the scale was already set from the full
					// length.
					if(atc.type == 6)
						cl = atc.y - 8.0;

					// Fits the outline in the box, and the spare space centres it. For a 600x400
					// box with ow 60 and ol 100, Scale is min(10, 4) = 4, OffsetX = (600 - 240) /
					// 2 = 180 and OffsetY = 0.
					Scale = Math.Min(ds.Width / ow, ds.Height / ol);
					OffsetX = (ds.Width - (int) (ow * Scale)) / 2;
					OffsetY = (ds.Height - (int)(ol * Scale)) / 2;
					pH = pictureBox1.Height;
		// Real size viewport
					DisplayArea = new Rectangle(ScreenX(0), ScreenY(ol), (int) (Scale * ow), (int) (Scale * ol));

					// Moves the machine origin in by the margins; in the example above OffsetY
					// becomes 25 and OffsetX becomes 192.
					OffsetY += (int) (rightcantilever * Scale); // move top right corner origin down right cantilvere
					OffsetX += (int) (3.0 * Scale);

					// The table runs from length cl down to the last position's Y offset.
					tablearea = new Rectangle(ScreenX(0), ScreenY(cl), (int) (Scale * cw), (int) ((cl - ps[ps.Length - 1].oy) * Scale));
					outlinearea = new Rectangle(ScreenX(-3), ScreenY(cl + 1), (int) (ow * Scale), (int) ((cl - ps[ps.Length - 1].oy + 2) * Scale));

					bg.FillRectangle(Brushes.White, DisplayArea);
					bg.FillRectangle(Brushes.LightGray, outlinearea);
					bg.FillRectangle(Brushes.Tan, tablearea);

				// Put the wire display at the bottom
					if(pictureBox1.Image != null)
						pictureBox1.Image.Dispose();
					pictureBox1.Image = bp;
		
					if(zf != null)
						zf.RefreshZ(am, WasteBoardThickness);
					Ret = true; // we made it through the simulation graphics setup
				}
				catch
				{
					if(til > 3)
					{
						Ret = false; // this is a bad thing, no hardware connection
						break;
					}
					continue;
				}
				break;
			}
			return Ret;
		}

		private void Simulation_SizeChanged(object sender, System.EventArgs e)
		{
			// The display is rebuilt only when the size really changed, because each rebuild makes
			// several server round trips. Under Mono the font scaling resizes the window inside
			// InitializeComponent, before the connection is open (RunAnimation is still null).
			if(simsize != Size && RunAnimation != null)
			{
				if(RefreshDisplay() == false)
				{
					MessageBox.Show("Could not refresh the simulation display size.");
				}
			}
		}

		public void ShutDownAnimator()
		{
			try
			{
				// If Abort throws, the message is shown and GoBlink is still cleared below.
				RunAnimation.Abort();
			}
			catch
			{
				MessageBox.Show("Animator Socket was not running.  Shutting down");
			}
			
			GoBlink = false;
		}

		private void Simulation_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The Z window is closed first, then the animator is stopped before the streams it
			// uses are closed.
			if(zf != null)
				zf.Close();
			ShutDownAnimator();
			if(streamReader != null)
			{
				streamReader.Close();
			}
			if(streamWriter != null)
			{
				streamWriter.Close();
			}
		}

		private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
	    // Close the device form
			try
			{
				// df is null until a position has been clicked, and the empty catch absorbs the
				// exception that Close then throws.
				df.Close();
			}
			catch
			{}
		}

		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Compared with the pixel hit points that DrawCarriage stored, in picture box
			// coordinates.
			int px = pictureBox1.PointToClient(Cursor.Position).X;
			int py = pictureBox1.PointToClient(Cursor.Position).Y;
			int n = 0;

			foreach(POSITIONS p in ps)
			{
				double r = Math.Sqrt(Math.Pow(px - p.px, 2) + Math.Pow(py - p.py, 2));

				// n is the position's 1-based number shown in the form title.
				n++;

				// A hit is anything within 10 pixels. Every matching position opens its own form,
				// and df keeps only the last one.
				if(r < 10.0)
				{
					df = new Device();
					df.Location = Cursor.Position;
					df.Text = "Position P" + n.ToString("0");
					df.label1.Text = "Device Type: " + p.DeviceType;
					df.label2.Text = "Auto index: " + p.AutoIndex.ToString("0");
					df.label3.Text = "Max RPM: " + p.MaxRPM.ToString("0");
					// Offsets are multiplied by the unit factor, so 2.0 at factor 25.4 reads
					// "50.800".
					df.label4.Text = "Offset X: " + (p.ox * DistanceConvervion).ToString("0.000");
					df.label5.Text = "Offset Y: " + (p.oy * DistanceConvervion).ToString("0.000");
					df.label6.Text = "Carriage " + p.c.ToString("0");
					df.label7.Text = "Loaded Tool: T" + p.tool.ToString("0");
					df.Show();
				}
			}
		}

		private void Simulation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The Z window is created once, on the first paint, before RefreshDisplay tries to
			// update it.
			if(zf == null)
			{
				zf = new ZAxis();
				zf.Show();
			}

			// Runs on every paint, so each repaint re-reads the server and redraws the base
			// layout.
			if(RefreshDisplay() == false)
			{
		    // we need to shut down
				if(streamReader != null)
				{
					streamReader.Close();
				}
				if(streamWriter != null)
				{
					streamWriter.Close();
				}
				Close();
			}
			else
				GoBlink = true; // jumpstart animator thread
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(600, 418);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// Simulation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 442);
			this.Controls.Add(this.pictureBox1);
			this.MinimizeBox = false;
			this.Name = "Simulation";
			this.Text = "Simulation";
			this.SizeChanged += new System.EventHandler(this.Simulation_SizeChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Simulation_FormClosing);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Simulation_Paint);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
