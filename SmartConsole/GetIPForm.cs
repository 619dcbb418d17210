using System;
using System.Windows.Forms;

namespace SmartConsole
{
    // Asks for a controller address; OK hands it on in ALNORIOComm.newIPAddress (Cancel leaves it null).
    public partial class GetIPForm : Form
    {
        public GetIPForm(string defaultAddress)
        {
            InitializeComponent();
            textBox1.Text = defaultAddress;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ALNORIOComm.newIPAddress = textBox1.Text;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
