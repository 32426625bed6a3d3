/*
 * Help window whose only content, a picture, is built by InitializeComponent.
 */
using System.Windows.Forms;

namespace LineAduster
{
    public partial class fmHelp : Form
    {
        public fmHelp()
        {
            InitializeComponent();
        }
    }
}
