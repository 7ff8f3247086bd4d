/*
 * Shows a pop-up list of completion suggestions, each with an icon and carrying its list of
 * Signature objects as its Tag. UpdateHelper clears and refills the list from an
 * IntellisenseAnalysis, chooses each icon from the entry's first signature, selects the first row
 * and sizes the control to the widest text and at most ten rows. The host moves the selection
 * through the Select* methods. Selection changes, left double-clicks and Escape reach the host as
 * events, and Dispose detaches every subscriber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Expression.Nodes;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
    public class ExpressionHelper : UserControl
    {
        /// <summary>
        /// This sets both how many rows the height calculation allows and how far one page step
        /// moves the selection.
        /// </summary>
        public const int CstNumberOfElementVisible = 10;
        public const int CstScrollbarWidth = 18;

        /// <summary>
        /// Each value matches the position of an image keyed in InitializeComponent, from 0 to 8,
        /// so a value cast to int picks that icon.
        /// </summary>
        private enum ImageIndex
        {
            FunctionBasic = 0,
            Function2 = 1,
            FunctionMulti = 2,
            PropertyBasic = 3,
            Property2 = 4,
            PropertyMulti = 5,
            Type2 = 6,
            Operators = 7,
            Unknown = 8
        }

        private IContainer components = null;
        private ImageList ImageList1;
        public ImagesSuppliedListBox ListOfExpression;

        private EventsManager eventsManager;
        public IntellisenseAnalysis CurrentIntellisenseResult;

        #region Events

        public event EventHandler OnHelperValueChosen;
        public event EventHandler OnSelectedIndexChanged;
        public event EventHandler CloseHelper;

        #endregion

        /// <summary>
        /// The style replaces the designer's font and colours. BackColor is nullable and is applied
        /// only when set. Row height is the font height plus 4, so a font height of 20 gives rows
        /// of 24 pixels.
        /// </summary>
        public ExpressionHelper(Style style)
        {
            InitializeComponent();
            eventsManager = new EventsManager();

            AutoSize = false;
            ListOfExpression.Font = style.Font;
            if (style.BackColor != null)
            {
                ListOfExpression.BackColor = style.BackColor.Value;
            }
            ListOfExpression.ForeColor = style.ForeColor;
            ListOfExpression.ItemHeight = style.Font.Height + 4;
            ImageList1 = new ImageList();

            // After InitializeComponent the only child is ListOfExpression, so Escape pressed in
            // the list reaches control_KeyDown.
            foreach (Control control in Controls)
            {
                eventsManager.Register(control, "KeyDown", new KeyEventHandler(control_KeyDown));
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExpressionHelper));
            ImageList1 = new ImageList(components);
            ListOfExpression = new ImagesSuppliedListBox();
            SuspendLayout();
            // 
            // ImageList1
            // 
            ImageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
            ImageList1.TransparentColor = Color.White;
            ImageList1.Images.SetKeyName(0, "IconfunctionBasic.bmp");
            ImageList1.Images.SetKeyName(1, "Iconfunction2.bmp");
            ImageList1.Images.SetKeyName(2, "IconfunctionMulti.bmp");
            ImageList1.Images.SetKeyName(3, "IconPropertyBasic.bmp");
            ImageList1.Images.SetKeyName(4, "IconProperty2.bmp");
            ImageList1.Images.SetKeyName(5, "IconPropertyMulti.bmp");
            ImageList1.Images.SetKeyName(6, "IconType2.bmp");
            ImageList1.Images.SetKeyName(7, "IconOperators.bmp");
            ImageList1.Images.SetKeyName(8, "IconUnknown.bmp");
            // 
            // ListOfExpression
            // 
            ListOfExpression.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListOfExpression.DrawMode = DrawMode.OwnerDrawFixed;
            ListOfExpression.Font = new Font("Courier New", 13f);
            ListOfExpression.ImageList = ImageList1;
            ListOfExpression.IntegralHeight = false;
            ListOfExpression.ItemHeight = 18;
            ListOfExpression.Location = new Point(0, 0);
            ListOfExpression.Margin = new Padding(0);
            ListOfExpression.Name = "ListOfExpression";
            ListOfExpression.Size = new Size(289, 242);
            ListOfExpression.TabIndex = 0;
            ListOfExpression.MouseDoubleClick += new MouseEventHandler(ListOfExpression_MouseDoubleClick);
            ListOfExpression.SelectedIndexChanged += new EventHandler(ListOfExpression_SelectedIndexChanged);
            // 
            // ExpressionHelper
            // 
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(ListOfExpression);
            Font = new Font("Courier New", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(0);
            Name = "ExpressionHelper";
            Size = new Size(291, 242);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Only Escape raises CloseHelper; every other key is ignored here.
        /// </summary>
        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (CloseHelper != null)
                {
                    CloseHelper(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// This is the list box's Text, which follows the selected item.
        /// </summary>
        public string Value
        {
            get
            {
                return ListOfExpression.Text;
            }
        }

        #region ListOfExpression navigation

        /// <summary>
        /// At the last row the selection wraps to the first. With an empty list, SelectedIndex is
        /// -1, so both tests fail and nothing changes.
        /// </summary>
        public void SelectNextElement()
        {
            if (ListOfExpression.SelectedIndex < ListOfExpression.Items.Count - 1)
            {
                ListOfExpression.SelectedIndex += 1;
            }
            else if (ListOfExpression.Items.Count > 0)
            {
                ListOfExpression.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// From the first row, or from no selection (-1), this jumps to the last row. With an empty
        /// list it sets -1, which clears the selection.
        /// </summary>
        public void SelectPreviousElement()
        {
            if (ListOfExpression.SelectedIndex > 0)
            {
                ListOfExpression.SelectedIndex -= 1;
            }
            else
            {
                ListOfExpression.SelectedIndex = ListOfExpression.Items.Count - 1;
            }
        }

        /// <summary>
        /// With 25 items, index 12 moves to 22. Index 20 gives 30, which fails the test, so the
        /// selection lands on 24, the last row. An empty list leaves -1 alone.
        /// </summary>
        public void SelectNextPageElement()
        {
            if (ListOfExpression.SelectedIndex + CstNumberOfElementVisible < ListOfExpression.Items.Count - 1)
            {
                ListOfExpression.SelectedIndex += CstNumberOfElementVisible;
            }
            else if (ListOfExpression.SelectedIndex != ListOfExpression.Items.Count - 1)
            {
                ListOfExpression.SelectedIndex = ListOfExpression.Items.Count - 1;
            }
        }

        /// <summary>
        /// Index 7 gives -3, so the selection falls back to 0. No selection (-1) with items also
        /// goes to 0.
        /// </summary>
        public void SelectPreviousPageElement()
        {
            if (ListOfExpression.SelectedIndex - CstNumberOfElementVisible >= 0)
            {
                ListOfExpression.SelectedIndex = ListOfExpression.SelectedIndex - CstNumberOfElementVisible;
            }
            else if (ListOfExpression.SelectedIndex != 0 && ListOfExpression.Items.Count > 0)
            {
                ListOfExpression.SelectedIndex = 0;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Only a left double-click picks a value. Exceptions from subscribers are logged instead
        /// of reaching the message loop.
        /// </summary>
        private void ListOfExpression_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (OnHelperValueChosen != null)
                    {
                        OnHelperValueChosen(this, EventArgs.Empty);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CodeError(exception);
            }
        }

        private void ListOfExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (OnSelectedIndexChanged != null)
                {
                    OnSelectedIndexChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception exception)
            {
                Log.CodeError(exception);
            }
        }

        #endregion

        /// <summary>
        /// This returns null when no row is selected. Otherwise it returns the signature list that
        /// fillList stored as the item's Tag.
        /// </summary>
        public List<Signature> GetSelectedSignatures()
        {
            ImageSuppliedListBoxItem item = (ImageSuppliedListBoxItem)ListOfExpression.SelectedItem;
            if (item == null) return null;

            return (List<Signature>)item.Tag;
        }

        #region Update list

        /// <summary>
        /// This appends to the list without clearing it, and UpdateHelper clears it first. Each
        /// entry's list must hold at least one signature, or reading the first one throws. Entries
        /// are added in the SortedList's key order.
        /// </summary>
        private void fillList(SortedList<string, List<Signature>> suggestionList)
        {
            foreach (KeyValuePair<string, List<Signature>> helpersSignature in suggestionList)
            {
                int imageIndex;
                FunctionCategory category = helpersSignature.Value[0].Category;
                DataType returnedType = helpersSignature.Value[0].ReturnedType;

                // A returned type that is itself a type takes precedence over the category.
                // NodeList is tested before Node, so a type castable to both gets the multi icon.
                if (returnedType.IsType)
                {
                    imageIndex = (int)ImageIndex.Type2;
                }
                else if (category == FunctionCategory.Cast || category == FunctionCategory.Function)
                {
                    if (returnedType.CanBeCastAs(DataType.NodeList))
                    {
                        imageIndex = (int)ImageIndex.FunctionMulti;
                    }
                    else if (returnedType.CanBeCastAs(DataType.Node))
                    {
                        imageIndex = (int)ImageIndex.Function2;
                    }
                    else
                    {
                        imageIndex = (int)ImageIndex.FunctionBasic;
                    }
                }
                else if (category == FunctionCategory.Identifier || category == FunctionCategory.Property)
                {
                    if (returnedType.CanBeCastAs(DataType.NodeList))
                    {
                        imageIndex = (int)ImageIndex.PropertyMulti;
                    }
                    else if (returnedType.CanBeCastAs(DataType.Node))
                    {
                        imageIndex = (int)ImageIndex.Property2;
                    }
                    else
                    {
                        imageIndex = (int)ImageIndex.PropertyBasic;
                    }
                }
                else if (category == FunctionCategory.Operator)
                {
                    imageIndex = (int)ImageIndex.Operators;
                }
                else
                {
                    imageIndex = (int)ImageIndex.Unknown;
                }

                ImageSuppliedListBoxItem listBoxItem = new ImageSuppliedListBoxItem(helpersSignature.Key, imageIndex, helpersSignature.Value);
                ListOfExpression.Items.Add(listBoxItem);
            }
        }

        public void UpdateHelper(IntellisenseAnalysis intellisenseResult)
        {
            CurrentIntellisenseResult = intellisenseResult;

            const int BorderMargin = 2;

            int HelperWidth = 0;

            // The keys are copied so they can be measured and counted after the list is filled.
            List<string> values = new List<string>(intellisenseResult.IntellisenseSignatures.Keys);

            // Fill the list in the helper
            ListOfExpression.Items.Clear();
            fillList(intellisenseResult.IntellisenseSignatures);

            // Select the 1st item in the helper (by default)
            if (ListOfExpression.Items.Count > 0)
            {
                // Moving from -1 to 0 raises SelectedIndexChanged, so subscribers to
                // OnSelectedIndexChanged are notified of the default choice.
                ListOfExpression.SelectedIndex = 0;
            }

            // Calculate the width from the longest value
            foreach (string value in values)
            {
                // The width comes from the key strings measured in the list's current font, which
                // is the style font set in the constructor.
                HelperWidth = Math.Max(HelperWidth, TextRenderer.MeasureText(value, ListOfExpression.Font).Width);
            }

            // For example, 15 suggestions with 24-pixel rows give min(10, 15) × 24 = 240. The
            // margins add nothing while they keep the designer's zero padding, and the borders add
            // 4, for a height of 244.
            int itemHeight = ListOfExpression.ItemHeight;

            // Calculate the size of the list to show the proposals
            Height = (Math.Min(CstNumberOfElementVisible, values.Count) * itemHeight)
                    + ListOfExpression.Margin.Vertical
                    + Margin.Vertical
                    + (2 * BorderMargin);

            // If there are lot of elements, the vertical scrollbar appear and is huge size that must be taken into account
            if (values.Count > CstNumberOfElementVisible)
            {
                // This room is added only when there are more rows than fit, which is when the
                // list shows a vertical scrollbar.
                HelperWidth += CstScrollbarWidth;
            }

            // Width of the helper
            Width = HelperWidth
                    + ListOfExpression.Margin.Horizontal
                    + ImageList1.ImageSize.Width
                    + (2 * BorderMargin);

            // The list now fills the resized control, with both sizes set above.
            ListOfExpression.Dock = DockStyle.Fill;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Setting the event fields to null drops the host's handlers, so the disposed control no
        /// longer refers to them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                eventsManager.Dispose();
                OnHelperValueChosen = null;
                OnSelectedIndexChanged = null;
                CloseHelper = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
