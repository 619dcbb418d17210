using System.Windows.Forms;

namespace SmartConsole
{
    // The details of one tool position that Simulation shows while the position is clicked.
    public partial class Device : Form
    {
        public Device()
        {
            InitializeComponent();
        }
    }
}
