using System;
using System.Windows.Forms;
using AVS_Setup_Verify;

namespace AVS_Setup_Verify
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Minimize and maximize are turned off. Together with the fixed border, this keeps the
            // layout sized for a 640x480 preview.
            Application.Run(new SetupAVSForm() { MinimizeBox = false, MaximizeBox = false }); // create new instance      
        }
    }
}
