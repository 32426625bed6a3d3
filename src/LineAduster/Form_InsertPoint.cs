/*
 * Insert dialog whose public index, X and Y boxes start with the caller's text and can still be
 * read after it is shown.
 */
using System.Windows.Forms;

namespace LineAduster
{
    public partial class Form_InsertPoint : Form
    {
        public Form_InsertPoint(string index, string x, string y)
        {
            InitializeComponent();
            this.tb_index.Text = index;
            this.tb_x.Text = x;
            this.tb_y.Text = y;
        }
    }
}
