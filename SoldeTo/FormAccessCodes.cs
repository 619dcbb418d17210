/*
 * Shows access codes in a two-column grid, in one of two modes. In view mode, each saved line
 * becomes a read-only row and OK just closes. Otherwise a row is added for each installed app that
 * has no saved line and needs a code. OK then checks every row first and only then saves each
 * trimmed code through the app manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SoldeTo
{
    /// <summary>
    /// View mode lists the lines of accesscodes.txt ("<app>~<code>"). The other mode asks for the
    /// codes the installed apps lack, saves them to accesscodes.txt and returns OK.
    /// </summary>
    public partial class FormAccessCodes : Form
    {
        private AppManager appManager;
        private bool viewOnly;

        public FormAccessCodes(List<string> appNames, List<string> accessCodeLines, AppManager manager, bool view)
        {
            InitializeComponent();
            appManager = manager;
            viewOnly = view;

            if (viewOnly)
            {
                foreach (string line in accessCodeLines)
                {
                    string[] parts = line.Split('~');
                    // A line without '~' shows an empty code instead of failing.
                    dataGridViewCodes.Rows.Add(parts[0], parts.Length > 1 ? parts[1] : "");
                }
                dataGridViewCodes.ReadOnly = true;
                buttonCancel.Visible = false;
                labelMessage.Text = "Access codes saved on this computer";
                return;
            }

            foreach (string app in appNames)
            {
                // An app counts as having a code when any line's text before its first '~' equals
                // its name, whatever follows.
                bool haveCode = accessCodeLines.Exists(line => line.Split('~')[0] == app);
                if (!haveCode && appManager.appWindow.checkIfAppRequiresAccessCode(app))
                {
                    dataGridViewCodes.Rows.Add(app, "");
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!viewOnly)
            {
                // All rows are checked before any is saved, so a blank code stops OK with nothing
                // written. Convert.ToString turns a never-edited null cell into an empty string,
                // which counts as blank.
                foreach (DataGridViewRow row in dataGridViewCodes.Rows)
                {
                    if (Convert.ToString(row.Cells[1].Value).Trim() == "")
                    {
                        MessageBox.Show("Please enter the access code for " + row.Cells[0].Value);
                        return;
                    }
                }
                foreach (DataGridViewRow row in dataGridViewCodes.Rows)
                {
                    appManager.saveAccessCode(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value).Trim());
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
