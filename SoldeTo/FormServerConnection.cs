using System.Windows.Forms;

namespace SoldeTo
{
    /// <summary>The small window that tells the user a connection to the server is being attempted.</summary>
    public partial class FormServerConnection : Form
    {
        public FormServerConnection()
        {
            InitializeComponent();
        }
    }
}
