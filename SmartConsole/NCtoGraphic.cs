using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace SmartConsole
{
    // Draws the toolpath of the NC (G-code) file the controller has loaded, read through its hdd1 share.
    static class NCtoGraphic
    {
        // The file drawn last, as the controller names it ("\Hard Disk1\..."; the share holds what follows the 11 characters).
        public static string LastGraphic;
        // The work origins G54..G59 (x, y, z) of the "I" reply.
        private static double[,] origins = new double[6, 3];
        // The toolpath in file coordinates: x0, y0, x1, y1 and 1 for a rapid (G0) move.
        private static List<double[]> moves = new List<double[]>();
        private static double zLow, zHigh;
        private static Pen rapidPen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash };

        public static void FillOriginArray(string[] rs)
        {
            for (int n = 0; n < 6; n++)
                for (int k = 0; k < 3; k++)
                    origins[n, k] = Convert.ToDouble(rs[(n * 3) + 2 + k], CultureInfo.InvariantCulture);
        }

        public static void GetZOutline(out double cutzi, out double cutzf)
        {
            cutzi = zLow;
            cutzf = zHigh;
        }

        public static void CreateGraphic(string file, ref Graphics bg, int nz, double Scale, int OffsetX, int OffsetY, int height)
        {
            if (file != LastGraphic)
            {
                LastGraphic = file;
                string share = "\\\\" + ALNORIOComm.ReadRegistryIPKey("LASTIP") + "\\hdd1" + file.Remove(0, 11);
                Parse(File.Exists(share) ? File.ReadAllLines(share) : new string[0]);
            }
            foreach (double[] m in moves)
            {
                Point a = new Point((int)((m[0] + origins[nz, 0]) * Scale) + OffsetX, height - (OffsetY + (int)((m[1] + origins[nz, 1]) * Scale)));
                Point b = new Point((int)((m[2] + origins[nz, 0]) * Scale) + OffsetX, height - (OffsetY + (int)((m[3] + origins[nz, 1]) * Scale)));
                bg.DrawLine(m[4] == 1 ? rapidPen : Pens.Blue, a, b);
            }
        }

        // Words are a letter and a number, spaces optional ("G01X1.5"); "(...)" and ";..." are comments. G0..G3 and
        // X, Y stay in force until changed; other words are skipped. An arc's centre is I, J from its start point.
        private static void Parse(string[] lines)
        {
            moves.Clear();
            zLow = zHigh = 0;
            bool zSeen = false;
            double x = 0, y = 0;
            int g = 0;
            foreach (string raw in lines)
            {
                string line = Regex.Replace(raw.ToUpperInvariant(), @"\(.*?\)|;.*", "");
                double nx = x, ny = y, i = 0, j = 0;
                bool move = false;
                foreach (Match w in Regex.Matches(line, @"([A-Z])\s*([-+]?[0-9]*\.?[0-9]+)"))
                {
                    double v = double.Parse(w.Groups[2].Value, CultureInfo.InvariantCulture);
                    switch (w.Groups[1].Value[0])
                    {
                        case 'G': if (v == Math.Floor(v) && v <= 3) g = (int)v; break;
                        case 'X': nx = v; move = true; break;
                        case 'Y': ny = v; move = true; break;
                        case 'I': i = v; break;
                        case 'J': j = v; break;
                        case 'Z':
                            zLow = zSeen ? Math.Min(zLow, v) : v;
                            zHigh = zSeen ? Math.Max(zHigh, v) : v;
                            zSeen = true;
                            break;
                    }
                }
                if (!move)
                    continue;
                if (g < 2)
                    moves.Add(new double[] { x, y, nx, ny, g == 0 ? 1 : 0 });
                else
                    Arc(x, y, nx, ny, x + i, y + j, g == 2);
                x = nx;
                y = ny;
            }
        }

        // An arc in steps of at most 10 degrees, clockwise for G2; the same start and end point is a full circle.
        private static void Arc(double x0, double y0, double x1, double y1, double cx, double cy, bool clockwise)
        {
            double r = Math.Sqrt((x0 - cx) * (x0 - cx) + (y0 - cy) * (y0 - cy));
            double a0 = Math.Atan2(y0 - cy, x0 - cx);
            double sweep = Math.Atan2(y1 - cy, x1 - cx) - a0;
            if (clockwise && sweep >= 0)
                sweep -= 2 * Math.PI;
            if (!clockwise && sweep <= 0)
                sweep += 2 * Math.PI;
            int steps = (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 18) - 1e-9);
            double px = x0, py = y0;
            for (int k = 1; k <= steps; k++)
            {
                double a = a0 + sweep * k / steps;
                double qx = k == steps ? x1 : cx + r * Math.Cos(a);
                double qy = k == steps ? y1 : cy + r * Math.Sin(a);
                moves.Add(new double[] { px, py, qx, qy, 0 });
                px = qx;
                py = qy;
            }
        }
    }
}
