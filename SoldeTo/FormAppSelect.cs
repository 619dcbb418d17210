/*
 * Lists every item of the given combo box in the grid as an unticked row with an empty access
 * code. On OK it turns the ticked rows into the two public results, which the caller reads once
 * DialogResult is OK.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SoldeTo
{
    /// <summary>
    /// The apps for an offline PC: the user ticks each app and types its access code. OK fills
    /// appNameAndAccessCode ("<app> <code>" entries joined by '~') and fullAppName (same order).
    /// </summary>
    public partial class FormAppSelect : Form
    {
        public string appNameAndAccessCode = "";
        public List<string> fullAppName = new List<string>();

        public FormAppSelect(ComboBox apps, string message, AppManager manager)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(message))
            {
                labelMessage.Text = message;
            }
            foreach (object app in apps.Items)
            {
                dataGridViewApps.Rows.Add(false, Convert.ToString(app), "");
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<string> requests = new List<string>();
            // Cleared on each click, so names from an earlier refused click are not carried over.
            // A click that returns early can still leave a partial list here.
            fullAppName.Clear();

            foreach (DataGridViewRow row in dataGridViewApps.Rows)
            {
                if (!Convert.ToBoolean(row.Cells[0].Value))
                {
                    continue;
                }
                string app = Convert.ToString(row.Cells[1].Value);
                string code = Convert.ToString(row.Cells[2].Value).Trim();
                if (code == "")
                {
                    MessageBox.Show("Please enter the access code for " + app);
                    // Returning before the end leaves appNameAndAccessCode at its previous value,
                    // because it is only assigned after every ticked row has passed.
                    return;
                }
                // Whitespace is stripped from the name only in the request. For example, a ticked
                // "Paint Shop" with code "AB12" gives "PaintShop AB12", while fullAppName keeps
                // "Paint Shop", so the two lists stay index-aligned.
                requests.Add(Regex.Replace(app, @"\s+", "") + " " + code);
                fullAppName.Add(app);
            }

            if (requests.Count == 0)
            {
                MessageBox.Show("Please select at least one app");
                return;
            }

            appNameAndAccessCode = string.Join("~", requests);
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
