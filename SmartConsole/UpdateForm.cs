/*
 * Shows the controller's current OS version beside the update version in a small dialog. Update
 * copies the update file to the controller's share, sets ALNORIOComm.DoneUpdate and closes; a
 * failed copy shows the error and leaves the dialog open.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SmartConsole
{
    // Offers the OS update in "ALNORIO Update"; Update copies it to the controller's hdd1 share.
    public partial class UpdateForm : Form
    {
        private string address;

        public UpdateForm(double current, string address, double update)
        {
            InitializeComponent();
            this.address = address;
            // Three decimals, so 1.5 shows as "1.500".
            label1.Text = "ALNORIO OS version: " + current.ToString("0.000");
            label2.Text = "Update version: " + update.ToString("0.000");
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The source path is relative to the working directory. For an address "ctl" the
                // target is \\ctl\hdd1\ALNORIO_CE.exe, and any existing file there is overwritten.
                File.Copy("ALNORIO Update\\ALNORIO_CE.exe", "\\\\" + address + "\\hdd1\\ALNORIO_CE.exe", true);
                // Set only after the copy succeeds.
                ALNORIOComm.DoneUpdate = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not copy the update to " + address + ": " + ex.Message, "Update Failed");
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
