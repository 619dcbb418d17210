/*
 * Empty window titled Search Network, built only by its designer code.
 */
using System.Windows.Forms;

namespace AVS_Setup_Verify
{
    public partial class SearchNetwork : Form
    {
        public SearchNetwork()
        {
            InitializeComponent();
        }
    }
}
