using System;
using System.Windows.Forms;

namespace SmartConsole
{
    // Asks for a remembered machine's new name; OK hands it on in ALNORIOComm.NewName.
    public partial class RenameMachine : Form
    {
        public RenameMachine(string currentName)
        {
            InitializeComponent();
            textBox1.Text = currentName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ALNORIOComm.NewName = textBox1.Text;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
