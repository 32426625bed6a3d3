/*
 * A small control stands for one data point. It carries the point's value pair and its picture-box
 * position, offers menu items to delete the point or insert before or after it, and follows a
 * left-button drag. After a drag, the owner can read deltaXInForm and deltaYInForm to learn how
 * far the square moved since the latest press.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LineAduster
{
    public class MyPointControl : Control
    {
        public double xInPB { get; set; }
        public double yInPB { get; set; }
        public double xValue { get; set; }
        public double yValue { get; set; }
        public int deltaXInForm { get; set; }
        public int deltaYInForm { get; set; }
        public ToolStripMenuItem contextMenu1_deletePoint;
        public ToolStripMenuItem contextMenu1_insertBeforeThisPoint;
        public ToolStripMenuItem contextMenu1_insertAfterThisPoint;
        private int pointIndex;
        private Point cursorInParentAtMouseDown;
        private Point locationAtMouseDown;

        public MyPointControl()
        {
            contextMenu1_deletePoint = new ToolStripMenuItem("删除");
            contextMenu1_insertBeforeThisPoint = new ToolStripMenuItem("在此点之前插入");
            contextMenu1_insertAfterThisPoint = new ToolStripMenuItem("在此点之后插入");
            this.ContextMenuStrip = new ContextMenuStrip();
            this.ContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            contextMenu1_deletePoint,
            contextMenu1_insertBeforeThisPoint,
            contextMenu1_insertAfterThisPoint});
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Frees the menu strip that the constructor created for this control.
                this.ContextMenuStrip.Dispose();
            }
            base.Dispose(disposing);
        }

        // Form1's menu handlers read the point's index from the clicked item's ToolTipText.
        public int index
        {
            get { return pointIndex; }
            set
            {
                pointIndex = value;
                contextMenu1_deletePoint.ToolTipText = value.ToString();
                contextMenu1_insertBeforeThisPoint.ToolTipText = value.ToString();
                contextMenu1_insertAfterThisPoint.ToolTipText = value.ToString();
            }
        }

        // Each press starts a new drag: the deltas tell how far the square has moved since then.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            deltaXInForm = 0;
            deltaYInForm = 0;
            locationAtMouseDown = this.Location;
            cursorInParentAtMouseDown = new Point(this.Left + e.X, this.Top + e.Y);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Only a left-button drag moves the square, so a right press can open the context menu
            // without shifting it.
            if (e.Button == MouseButtons.Left)
            {
                // The anchor and the current cursor are both taken in parent coordinates, because
                // e is relative to a control that may already have moved. Example: pressed at Left
                // 100 with e.X 3 gives an anchor of 103. A move at e.X 15 gives delta 12, so Left
                // becomes 112. The next move at e.X 6 gives 112 + 6 - 103 = 15, so Left becomes
                // 115.
                deltaXInForm = this.Left + e.X - cursorInParentAtMouseDown.X;
                deltaYInForm = this.Top + e.Y - cursorInParentAtMouseDown.Y;
                this.Location = new Point(locationAtMouseDown.X + deltaXInForm, locationAtMouseDown.Y + deltaYInForm);
            }
            base.OnMouseMove(e);
        }
    }
}
