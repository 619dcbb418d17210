using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartConsole
{
    /// <summary>
    /// Side view of the Z axis: bed, wasteboard, material lines, cut outline and carriages.
    /// </summary>
    public class ZAxis : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Bitmap bp;
        private Graphics bg;
        double ZScale;
        int OffsetY;
        double zsize;
        double wb;
        public ZAxis(){
            InitializeComponent();
        }
        /// <summary>
        /// Higher z gives a smaller pixel row. OffsetY is the row for z = 0.
        /// </summary>
        public int ZScaleY(double z) {
            return OffsetY - (int)(z*ZScale);
        }
        /// <summary>
        /// y runs leftward from 20 px inside the right edge.
        /// </summary>
        public int ZScaleX(double y) {
            return pictureBox1.Width - (int)(ZScale*y) - 20;
        }

        public void RefreshZ(double zz, double WasteBoard) {
            zsize = zz;
            wb = WasteBoard;
            double realheight = zsize + 16;
            // The picture spans zsize + 16 units, from -(zsize+2) at the bottom to 14 at the top.
            // With height 196 and zsize 100, ZScale is about 1.69 px per unit.
            ZScale = pictureBox1.Height/realheight;
            if(bp != null) {
                bg.Dispose();
                bp.Dispose();
            }
            bp = new Bitmap(pictureBox1.Size.Width, pictureBox1.Size.Height);
            bg = Graphics.FromImage(bp);
            // Puts z = -zsize two units above the bottom edge, leaving room for the bed band.
            OffsetY = pictureBox1.Height - (int)(ZScale*(zsize+2));
            // 20 is the carriage's own margin, so the picture keeps its width here.
            DoBackground(20, 0, 0);
            pictureBox1.Image = bp;
        }

        private void DoBackground(int minx, double oz, double matthick) {
            // minx is the left pixel of the leftmost carriage. Widening by 20 - minx shifts every
            // ZScaleX result by that amount, so it lands at 20. For example, minx -30 widens by
            // 50, and a minx above 20 narrows.
            if(minx != 20) {
                Width += -minx + 20;
                pictureBox1.Width += -minx + 20;
                bg.Dispose();
                bp.Dispose();
                bp = new Bitmap(pictureBox1.Size.Width, pictureBox1.Size.Height);
                bg = Graphics.FromImage(bp);
            }
           
            bg.FillRectangle(Brushes.White, 0, 0, pictureBox1.Width, pictureBox1.Height);
            bg.FillRectangle(Brushes.DarkGray, 0, ZScaleY(-zsize), pictureBox1.Width, (int)(2*ZScale));

            //Draw Waste Board
            if(wb > 0)
                bg.FillRectangle(Brushes.Tan, 20, ZScaleY(-zsize+wb), pictureBox1.Width-40, (int)(wb*ZScale)+1);

            Pen linepen = new Pen(Brushes.Black);
            linepen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            bg.DrawLine(linepen, 0, ZScaleY(-zsize+wb+oz), pictureBox1.Width, ZScaleY(-zsize+wb+oz));
            linepen.Color = Color.Blue;
            if(matthick != 0)
                bg.DrawLine(linepen, 0, ZScaleY(-zsize+wb+oz+matthick), pictureBox1.Width, ZScaleY(-zsize+wb+oz+matthick));
            double cutzi, cutzf;
            NCtoGraphic.GetZOutline(out cutzi, out cutzf);
            linepen.Color = Color.Red;
            bg.DrawRectangle(linepen, 20, ZScaleY(-zsize+wb+matthick+cutzf), pictureBox1.Width-40, (int)(ZScale*(cutzf-cutzi)));
            linepen.Dispose();


        }

        public void DrawCarriage(double ypos, double width, double z, int n, double[] zz, double[] q, string[] d, double[] yp, double oz, double matthick) {
            // n must be at least 1. The carriage at yp[n-1] sets the width, so it should be the
            // leftmost.
            DoBackground(ZScaleX(7.5 + yp[n-1]), oz, matthick);
            Font newFont = new System.Drawing.Font("Arial", 9);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            for(int i=0;i<n;i++) {
                bg.FillRectangle(Brushes.DarkRed, (float)ZScaleX(7.5 + yp[i]), (float)ZScaleY(12.0 + zz[i]), (float)(7*ZScale), (float)(12*ZScale));
                // Air devices and a q of -0.5 or more get no tool bar. The bar is 1 unit wide,
                // centred in the 7-unit block, and reaches zsize + q units down.
                if(d[i] != "Air Device" && q[i] < -0.5)
                    bg.FillRectangle(Brushes.Black, (float)ZScaleX(4.5 + yp[i]), (float)ZScaleY(0.0 + zz[i]), (float)(1*ZScale), (float)((zsize+q[i])*ZScale));
                string[] dd = d[i].Split(' ');
                Rectangle r = new Rectangle(ZScaleX(7.5 + yp[i]), ZScaleY(10 + zz[i]), (int)(7*ZScale), (int)(2*ZScale));
                foreach(string b in dd) {
                    // Each word of the name gets its own row, 15 px below the previous one.
                    r.Location = new Point(r.Location.X, r.Location.Y + 15);
                    bg.DrawString(b, newFont, Brushes.White, r, strFormat);
                }
            }
            // DoBackground may have replaced bp, so the picture box is pointed at the current
            // bitmap.
            pictureBox1.Image = bp;
            newFont.Dispose();
            strFormat.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ){
            if( disposing ){
                if(components != null){
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(322, 196);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            //
            // ZAxis
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 219);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZAxis";
            this.Text = "ZAxis";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        public PictureBox pictureBox1;
    }
}
