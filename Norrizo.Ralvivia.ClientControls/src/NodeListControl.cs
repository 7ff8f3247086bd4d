/*
 * Shows an ordered node list as rows in an owner-drawn list box, each row with an icon and a
 * label. Init must run first, because SetValue and item creation use its icon manager, baptizer
 * and role node. The height follows the node count, clamped to 1 to 10 rows. An empty list shows
 * the null check box and a tiled background over the list instead. Most exceptions are logged and
 * not rethrown, so a bad node leaves a row out rather than breaking the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    public partial class NodeListControl : UserControl, INodeListControl, IPropertyGridControl
    {
        /// <summary>
        /// Shared image list, used here only for the background of the empty state.
        /// </summary>
        private ImageList imageList = ImagesRessourcesManager.ImageListForNodeListControl;
        /// <summary>
        /// Nodes currently shown, in display order; after SetValue this is never null.
        /// </summary>
        private UniqueLinkedList<Node> displayedValue = new UniqueLinkedList<Node>();

        private const int cstMaxLinesCount = 10;
        private const int cstMinLinesCount = 1;
        public NodeListControl(ExtendedToolTip toolTip)
        {
            InitializeComponent();
            nullValueCheckBox.UseToolTip(toolTip);
        }
        public void Init(HeapNode roleNode, IGenericIconManager iconManager, IWritableNodeBaptizer nodeBaptizer)
        {
            this.roleNode = roleNode;
            this.iconManager = iconManager;
            this.nodeBaptizer = nodeBaptizer;
            // Rows are as tall as the larger of icon and font; with a 16-pixel icon and a 13-pixel
            // font, rows are 16 pixels.
            imagesSuppliedListBox.ItemHeight = Math.Max(DrawingTools.GetIconSize(this.iconManager.IconSize), imagesSuppliedListBox.Font.Height);
            refreshHeight();
        }
        public void Reinit()
        {
            // Clears the list, and refreshHeight then switches to the empty state.
            displayedValue = new UniqueLinkedList<Node>();
            imagesSuppliedListBox.Items.Clear();
            refreshHeight();
        }
        public UniqueLinkedList<Node> Value
        {
            get { return displayedValue; }
        }
        public void SetValue(UniqueLinkedList<Node> value, BaseTransaction transaction)
        {
            try
            {
                // Nothing is rebuilt when the same nodes arrive in the same order.
                if (!displayedValueHasChanged(value)) return;

                // A null value becomes an empty list, so the later Count reads stay valid.
                displayedValue = value ?? new UniqueLinkedList<Node>();
                imagesSuppliedListBox.Items.Clear();

                // A new image list on each rebuild keeps icons of earlier values from piling up;
                // its images are square at the icon size.
                ImageList imageList = new ImageList();
                imageList.ImageSize = new System.Drawing.Size(DrawingTools.GetIconSize(iconManager.IconSize), DrawingTools.GetIconSize(iconManager.IconSize));
                imagesSuppliedListBox.ImageList = imageList;
                if (iconManager != null)
                {
                    foreach (Node node in displayedValue)
                    {
                        ImageSuppliedListBoxItem item = createImageSuppliedListBoxItem(node, transaction);
                        // Null, detached or failed nodes produce no row, so the list box can hold
                        // fewer rows than displayedValue.
                        if (item != null) imagesSuppliedListBox.Items.Add(item);
                    }
                }
                else
                {
                    foreach (Node node in displayedValue)
                    {
                        imagesSuppliedListBox.Items.Add(node);
                    }
                }
                refreshHeight();
            }
            catch (Exception e)
            {
                Log.CodeError(e);
            }
        }
        private ImageSuppliedListBoxItem createImageSuppliedListBoxItem(Node node, BaseTransaction transaction)
        {
            try
            {
                if (node == null || node.IsDetached) return null;

                // Images are keyed by the node's primary-key string, so nodes sharing a key reuse
                // one image, and the row looks up its image index by that key.
                string key = node.GetPKString();
                System.Drawing.Icon icon = iconManager.GetIcon(node, transaction);
                if (!imagesSuppliedListBox.ImageList.Images.ContainsKey(key))
                {
                    imagesSuppliedListBox.ImageList.Images.Add(key, icon);
                }
                return new ImageSuppliedListBoxItem(
                    nodeBaptizer.GetNodeLabel(roleNode, node, null, transaction),
                    imagesSuppliedListBox.ImageList.Images.IndexOfKey(key));
            }
            catch (Exception e)
            {
                Log.CodeError(e);
                return null;
            }

        }

        private bool displayedValueHasChanged(UniqueLinkedList<Node> currentValue)
        {
            // A null value counts as a change only if something is shown now.
            if (currentValue == null) return displayedValue.Count > 0;
            if (currentValue.Count != displayedValue.Count) return true;

            // The shown nodes are copied to an array so they can be compared by position; [A,B]
            // against [B,A] counts as changed.
            Node[] displayedValueArray = (new List<Node>(displayedValue)).ToArray();
            int i = 0;
            foreach (Node node in currentValue)
            {
                if (!node.Equals(displayedValueArray[i]))
                {
                    return true;
                }
                i++;
            }
            return false;
        }

        private void refreshHeight()
        {
            try
            {
                int newHeight = 0;
                // The empty state takes one row plus 4 pixels, so 16-pixel rows give 20.
                if (displayedValue == null || displayedValue.Count == 0)
                {
                    newHeight = 4 + imagesSuppliedListBox.ItemHeight;
                    // The overlay is set up only when it is not already showing, so repeated calls
                    // skip it.
                    if (!nullValueCheckBox.Visible)
                    {
                        imagesSuppliedListBox.Items.Clear();
                        imagesSuppliedListBox.Height = newHeight;
                        nullValueCheckBox.Show();

                        pictureBoxListBox.BorderStyle = BorderStyle.None;
                        pictureBoxListBox.BackColor = System.Drawing.SystemColors.Control;
                        pictureBoxListBox.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
                        pictureBoxListBox.BackgroundImageLayout = ImageLayout.Tile;

                        pictureBoxListBox.Show();
                        pictureBoxListBox.BringToFront();
                    }
                }
                else
                {
                    // Three nodes with 16-pixel rows give 52; fifteen nodes are capped at 10 rows
                    // and give 164.
                    newHeight = 4 + linesCount * imagesSuppliedListBox.ItemHeight;
                    nullValueCheckBox.Hide();
                    pictureBoxListBox.Hide();
                }
                // The size changes only when needed, and the group box, if set, is asked to re-lay
                // out.
                if (this.Height != newHeight)
                {
                    imagesSuppliedListBox.Height = newHeight;
                    this.Height = newHeight;
                    if (groupBox != null) groupBox.RefreshHeight();
                }
            }
            catch (Exception e)
            {
                Log.CodeError(e);
            }
        }
        public void SetStyle(Style style)
        {
            imagesSuppliedListBox.Font = style.Font;
            // The style must carry a BackColor, since .Value is read from it without a check.
            imagesSuppliedListBox.BackColor = style.BackColor.Value;
            imagesSuppliedListBox.ForeColor = style.ForeColor;
        }
        private int linesCount
        {
            get
            {
                // The node count is clamped to the range 1 to 10, so an empty list still takes one
                // line.
                int result = displayedValue.Count;
                result = Math.Min(result, cstMaxLinesCount);
                result = Math.Max(result, cstMinLinesCount);
                return result;
            }
        }

        /// <summary>
        /// Set by InitGui; while it is null, refreshHeight skips the group box refresh.
        /// </summary>
        private DsetaPropertyGroupBox groupBox;
        private IGenericIconManager iconManager;
        private IWritableNodeBaptizer nodeBaptizer;
        public HeapNode roleNode;

        protected override void OnEnter(EventArgs e)
        {
            try
            {
                base.OnEnter(e);
                // Focus given to the control moves on to the list box.
                imagesSuppliedListBox.Focus();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        public void InitGui(DsetaPropertyGroupBox groupBox)
        {
            this.groupBox = groupBox;
        }
        public bool AlwaysReadOnly
        {
            get
            {
                return false;
            }
        }
        public object GetValue()
        {
            return Value;
        }
        public System.Windows.Forms.Control GetControl()
        {
            return this;
        }
        public System.Windows.Forms.Control GetControlForMessages()
        {
            return this;
        }
        bool INodeListControl.Focus() => this.Focus();
        bool INodeListControl.Visible { get => Visible; set => Visible = value; }
    }
}
