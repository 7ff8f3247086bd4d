/*
 * Backs an expression cell in a grid with one stored string, shown through a popup container
 * editor. A QueryDisplayText handler makes the cell show whatever string was last assigned to
 * Value, and GetValue returns that same string to the grid. Most of the expression-editor members
 * return fixed answers or do nothing: the control reports itself read-only, never edited, with the
 * cursor at 0 and no text around it. Style is the only member that writes to the editor's
 * appearance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
    /// <summary>
    /// Expression Control type for DataGrid
    /// </summary>
    public class DataGridExpressionControl : DataGridControl, IExpressionControl
    {
        /// <summary>
        /// The one piece of state. Value sets it, Reinit sets it back to null, and the display
        /// handler and GetValue read it.
        /// </summary>
        string currentValue = null;

        public DataGridExpressionControl(MessageManager messageManager)
        {
            // The editor is created and subscribed here, before any Style assignment writes to its
            // Appearance. The cast below depends on it being this popup type.
            repositoryItem = new RepositoryItemPopupContainerEdit();
            repositoryItem.NullText = "";
            ((RepositoryItemPopupContainerEdit)repositoryItem).QueryDisplayText += 
                new QueryDisplayTextEventHandler(repositoryItem_QueryDisplayText);
        }

        /// <summary>
        /// Overrides the text the editor would format on its own, so the cell always shows
        /// currentValue rather than its edit value.
        /// </summary>
        void repositoryItem_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            e.DisplayText = currentValue;
        }

        /// <summary>
        /// The getter always returns true, and any assignment is dropped.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool RefreshHeight()
        {
            return true;
        }

        public string Value
        {
            get
            {
                return currentValue;
            }
            set
            {
                currentValue = value;
            }
        }

        /// <summary>
        /// Resets the stored string to null, so GetValue returns null until Value is assigned
        /// again.
        /// </summary>
        public void Reinit(string textToDisplay)
        {
            currentValue = null;
        }

        public bool CurrentlyEdited
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool Visible
        {
            set
            {
            }
        }

        /// <summary>
        /// Font and fore colour are copied as given. A null BackColor in the style falls back to
        /// the back colour of dataGridRowColumnGroup.
        /// </summary>
        public Style Style
        {
            set
            {
                repositoryItem.Appearance.Font = value.Font;
                if (value.BackColor != null)
                    repositoryItem.Appearance.BackColor = (Color)value.BackColor;
                else
                    repositoryItem.Appearance.BackColor = dataGridRowColumnGroup.BackColor;
                repositoryItem.Appearance.ForeColor = value.ForeColor;
            }
        }

        public bool Focus()
        {
            return true;
        }

        /// <summary>
        /// The cursor and text queries below return neutral answers: position 0, empty strings and
        /// the origin point.
        /// </summary>
        public int GetCursorPosition()
        {
            return 0;
        }

        public string getStringBeforeCursor()
        {
            return "";
        }

        public string getStringBeforeCursorAt(int cursorPosition)
        {
            return "";
        }

        public string getStringAfterCursorAt(int cursorPosition)
        {
            return "";
        }

        public Point GetFormLocation()
        {
            return new Point();
        }

        public Point PositionAt(int index)
        {
            return new Point();
        }

        public Point MethodToolTipLocation
        {
            get
            {
                return new Point();
            }
        }

        public string GetWordAfterCursor()
        {
            return "";
        }

        public void PutCursorAt(int index)
        {
        }

        public Font Font
        {
            get
            {
                return repositoryItem.Appearance.Font;
            }
        }

        /// <summary>
        /// The paste, form, menu and accept/cancel button hooks from here on have no effect on this
        /// control.
        /// </summary>
        public void TextPaste()
        {
        }

        public void ActivateForm()
        {
        }

        public void Show(NoActivationForm noActivationForm)
        {
        }

        public void Hide(NoActivationForm noActivationForm)
        {
        }

        public void clearToolStripOfContext()
        {
        }

        public void AddContextMenuSeparator()
        {
        }

        public void AddContextMenu(string text, Image image, Color? transparentColor, Object tag, bool enabled)
        {

        }

        public void AddShowIntellisenseMenu(string text, Image image, Color? transparentColor, Object tag, bool enabled)
        {

        }

        public void AddShowExpressionToolTip(string text, Image image, Color? transparentColor, Object tag, bool enabled)
        {

        }

        public void AddContextElementMenu(string text, Image image, Color? transparentColor, ContextElementArgs tag, bool enabled)
        {

        }

        public void DesactivateAcceptButton()
        {
        }

        public void DesactivateCancelButton()
        {
        }

        public void ReactivateAcceptButton()
        {
        }

        public void ReactivateCancelButton()
        {
        }

        public bool IsInFunction()
        {
            return false;
        }

        /// <summary>
        /// Hands the grid the same string that Value exposes.
        /// </summary>
        public override object GetValue()
        {
            return Value;
        }
    }
}
