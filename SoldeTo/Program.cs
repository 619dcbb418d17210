/*
 * Sets up Windows Forms rendering, then runs the AppWindow form until it closes.
 */
using System;
using System.Windows.Forms;




namespace SoldeTo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AppWindow());
        }
    }
}
