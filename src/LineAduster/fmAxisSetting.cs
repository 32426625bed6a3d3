/*
 * Edits the plot's axis ranges, titles and grid switches. The constructor copies these from the
 * given pictureBoxProperty into the controls. The OK handler parses the boxes and writes every
 * value back into that same object.
 */
using System;
using System.Windows.Forms;

namespace LineAduster
{
    public partial class fmAxisSetting : Form
    {
        /// <summary>
        /// The OK handler writes all edits into this object.
        /// </summary>
        public pictureBoxProperty pictureBoxPropertyhere;

        public fmAxisSetting(pictureBoxProperty pictureBoxProperty)
        {
            InitializeComponent();
            this.pictureBoxPropertyhere = pictureBoxProperty;
            this.tb_xMin.Text = pictureBoxProperty.gridXValuemin.ToString();
            this.tb_xMax.Text = pictureBoxProperty.gridXValuemax.ToString();
            this.tb_yMin.Text = pictureBoxProperty.gridYValuemin.ToString();
            this.tb_yMax.Text = pictureBoxProperty.gridYValuemax.ToString();
            this.tb_xTitle.Text = pictureBoxProperty.strXAxisTitle;
            this.tb_yTitle.Text = pictureBoxProperty.strYAxisTitle;
            this.cb_showMajorGrid.Checked = pictureBoxProperty.bShowMajorGrid;
            this.cb_showMinorGrid.Checked = pictureBoxProperty.bShowMinererGrid;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double xMin, xMax, yMin, yMax;
            // All four numbers are parsed before anything is written, so one bad box, such as
            // empty text or letters, leaves every setting unchanged. Parsing follows the current
            // culture's number format.
            try
            {
                xMin = Convert.ToDouble(this.tb_xMin.Text);
                xMax = Convert.ToDouble(this.tb_xMax.Text);
                yMin = Convert.ToDouble(this.tb_yMin.Text);
                yMax = Convert.ToDouble(this.tb_yMax.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("输入非数字，请重新输入！");
                return;
            }
            // This point is reached only when all four numbers parsed. The titles and the grid
            // switches are copied as they stand.
            this.pictureBoxPropertyhere.gridXValuemin = xMin;
            this.pictureBoxPropertyhere.gridXValuemax = xMax;
            this.pictureBoxPropertyhere.gridYValuemin = yMin;
            this.pictureBoxPropertyhere.gridYValuemax = yMax;
            this.pictureBoxPropertyhere.strXAxisTitle = this.tb_xTitle.Text;
            this.pictureBoxPropertyhere.strYAxisTitle = this.tb_yTitle.Text;
            this.pictureBoxPropertyhere.bShowMajorGrid = this.cb_showMajorGrid.Checked;
            this.pictureBoxPropertyhere.bShowMinererGrid = this.cb_showMinorGrid.Checked;
        }
    }
}
