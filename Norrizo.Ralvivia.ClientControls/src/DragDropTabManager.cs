/*
 * Lets the user reorder the tabs of an ExtendedXtraTabControl by dragging them. A left-button move
 * that leaves a drag box centred on the mouse-down point starts a drag of the selected page. While
 * dragging, DragOver shows a TabArrowsDragForm at the separator where the page would land.
 * DragDrop then moves the page within TabPages and selects it. The drag box, the offset and the
 * arrow form are state shared by the handlers, which the constructor wires up.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace Norrizo.Ralvivia.ClientControls
{
    public class DragDropTabManager
    {
        private readonly ExtendedXtraTabControl tabControl;
        /// <summary>
        /// Empty until the first mouse-down, and while it is empty, mouse moves never start a drag.
        /// </summary>
        private Rectangle rectangleDragBoxFromMouseDown;
        /// <summary>
        /// Holds the mouse position only while DoDragDrop runs and is reset to empty afterwards.
        /// The control is invalidated at both points.
        /// </summary>
        private Point dragOffset = Point.Empty;
        private TabArrowsDragForm dropForm = null;

        public DragDropTabManager(ExtendedXtraTabControl tabControl)
        {
            this.tabControl = tabControl;
            dropForm = new TabArrowsDragForm();
            this.tabControl.DragOver += new DragEventHandler(tabControl_DragOver);
            this.tabControl.MouseDown += new MouseEventHandler(tabControl_MouseDown);
            this.tabControl.MouseMove += new MouseEventHandler(tabControl_MouseMove);
            this.tabControl.DragDrop += new DragEventHandler(tabControl_DragDrop);
        }

        private void tabControl_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(XtraTabPage)))
            {
                return;
            }

            XtraTabHitInfo hitInfo = tabControl.CalcHitInfo(tabControl.PointToClient(new Point(e.X, e.Y)));
            if (hitInfo.Page != null)
            {
                e.Effect = DragDropEffects.Move;
                XtraTabPage targetTabPage = hitInfo.Page;
                XtraTabPage dragTabPage = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
                int dragIndex = findTabPageIndex(dragTabPage);
                int targetIndex = findTabPageIndex(targetTabPage);
                // Dropping onto the dragged page itself, or dropping a page from another control
                // (index -1), changes nothing except hiding the arrows.
                if (dragIndex != -1 && dragIndex != targetIndex)
                {
                    // When the target lies before the dragged page, the page goes to the target's
                    // index. Otherwise targetIndex + 1 is passed. For example, dragging index 3
                    // onto index 1 passes 1, and dragging index 0 onto index 2 passes 3.
                    bool insertBefore = targetIndex <= dragIndex;
                    XtraTabPage movedTabPage = tabControl.TabPages[dragIndex];
                    if (insertBefore)
                    {
                        tabControl.TabPages.Move(targetIndex, movedTabPage);
                    }
                    else
                    {
                        tabControl.TabPages.Move(targetIndex + 1, movedTabPage);
                    }
                    tabControl.SelectedTabPage = movedTabPage;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            dropForm.Hide();
        }

        private void tabControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (!rectangleDragBoxFromMouseDown.Equals(Rectangle.Empty) &&
                !rectangleDragBoxFromMouseDown.Contains(e.X, e.Y) &&
                tabControl.SelectedTabPage != null)
            {
                dragOffset = new Point(e.X, e.Y);
                tabControl.Invalidate();
                // DoDragDrop blocks until the drop or cancel, so the cleanup after it runs once
                // the drag has ended.
                tabControl.DoDragDrop(tabControl.SelectedTabPage, DragDropEffects.Move);
                dropForm.Hide();
                // The drag box is rebuilt around the current point, so another drag while the
                // button stays down needs a fresh move out of the box.
                computeRectangleDragBox(e.X, e.Y);
                dragOffset = Point.Empty;
                tabControl.Invalidate();
            }
        }

        private void tabControl_MouseDown(object sender, MouseEventArgs e)
        {
            computeRectangleDragBox(e.X, e.Y);
        }

        private void tabControl_DragOver(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(XtraTabPage)))
            {
                return;
            }

            XtraTabHitInfo hitInfo = tabControl.CalcHitInfo(tabControl.PointToClient(new Point(e.X, e.Y)));
            if (hitInfo.Page != null)
            {
                e.Effect = DragDropEffects.Move;
                XtraTabPage targetTabPage = hitInfo.Page;
                XtraTabPage dragTabPage = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
                int dragIndex = findTabPageIndex(dragTabPage);
                int targetIndex = findTabPageIndex(targetTabPage);
                // Hovering over the dragged page itself falls through to no effect and hidden
                // arrows.
                if (dragIndex != targetIndex)
                {
                    refreshDragForm(targetTabPage, dragTabPage);
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
            refreshDragForm(null, null);
        }

        private void computeRectangleDragBox(int x, int y)
        {
            Size dragSize = SystemInformation.DragSize;
            // The box is centred on the point. With a 4×4 drag size and a press at (100, 20), it
            // covers x 98 to 101 and y 18 to 21, and leaving that area starts a drag.
            rectangleDragBoxFromMouseDown = new Rectangle(new Point(x - dragSize.Width / 2, y - dragSize.Height / 2), dragSize);
        }

        /// <summary>
        /// Linear search using Equals that returns -1 for a page not in this control.
        /// </summary>
        private int findTabPageIndex(XtraTabPage page)
        {
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                if (tabControl.TabPages[i].Equals(page))
                {
                    return i;
                }
            }
            return -1;
        }

        private void refreshDragForm(XtraTabPage targetTabPage, XtraTabPage dragTabPage)
        {
            if (targetTabPage == null)
            {
                dropForm.Hide();
                return;
            }

            int dragIndex = findTabPageIndex(dragTabPage);
            int targetIndex = findTabPageIndex(targetTabPage);
            bool insertBefore = true;
            if (targetIndex == dragIndex)
            {
                dropForm.Hide();
            }
            else
            {
                // Uses the same rule as DragDrop, so the arrows mark the side where the drop will
                // place the page.
                insertBefore = targetIndex <= dragIndex;
            }

            // The separator is converted to screen coordinates because the arrow form is a
            // separate window positioned on the screen.
            Rectangle separatorRectangle = tabControl.ComputeTabSeparatorRectangle(targetTabPage, insertBefore);
            Rectangle screenRectangle = tabControl.RectangleToScreen(separatorRectangle);
            dropForm.SetLocationAboveAndBelow(screenRectangle);
            // The form is shown, owned by the tab control's form, only while hidden, so later
            // DragOver events just move it.
            if (!dropForm.Visible)
            {
                dropForm.Show(tabControl.FindForm());
            }
        }
    }
}
