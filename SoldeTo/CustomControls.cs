using System.Drawing;
using System.Windows.Forms;

namespace SoldeTo
{
    /// <summary>
    /// A TabControl whose own tab headers are hidden: the pages fill the whole control and the
    /// window draws its own Installed/Available tab buttons.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, 0, Width, Height); }
        }
    }

    /// <summary>
    /// A tab page of the CustomTabControl, drawn without flicker, with white text on its dark
    /// background. The designer's text colour Transparent is drawn white by Windows (GDI drops the
    /// alpha) but not at all by GDI+ under Mono, so the page gives such controls that white.
    /// </summary>
    public class CustomTabPage : TabPage
    {
        public CustomTabPage()
        {
            DoubleBuffered = true;
            ForeColor = Color.White;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (Control control in Controls)
            {
                if (control.ForeColor == Color.Transparent)
                {
                    control.ForeColor = Color.White;
                }
            }
        }
    }

    /// <summary>A picture box for the app icons and window buttons, see-through around its image.</summary>
    public class CustomPictureBox : PictureBox
    {
        public CustomPictureBox()
        {
            BackColor = Color.Transparent;
        }
    }

    /// <summary>The label under an app icon, see-through over the tab page background.</summary>
    public class CustomLabel : Label
    {
        public CustomLabel()
        {
            BackColor = Color.Transparent;
        }
    }
}
