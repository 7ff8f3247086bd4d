/*
 * Shows a list of nodes in a grid cell as a combo box whose items are the nodes and whose
 * displayed text is their labels joined with ", ". Init must supply the role node, icon manager
 * and node labeller before SetValue, because building the labels uses them. SetValue compares the
 * new list with the last displayed one, stores it in the grid through dataGrid.SetValue and then
 * rebuilds the combo items, and Value reads it back from the grid. displayedValue caches what is
 * currently shown and is reset by Reinit and Dispose. The visibility, header and read-only members
 * return fixed values or do nothing.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Norrizo.Ralvivia.ClientControls.DataGrid;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    public class DataGridNodeListControl : DataGridControl, INodeListControl
    {
        #region InteralVariable
        /// <summary>
        /// Typed view of repositoryItem. The constructor creates a RepositoryItemComboBox, so the
        /// cast holds as long as repositoryItem is not replaced.
        /// </summary>
        private RepositoryItemComboBox repositoryItemComboBox
        {
            get { return (RepositoryItemComboBox)repositoryItem; }
        }

        /// <summary>
        /// The joined node labels are kept in the editor's NullText rather than in a field of this
        /// class.
        /// </summary>
        private String textDiplayed
        {
            get { return repositoryItem.NullText; }
            set { repositoryItem.NullText = value; }
        }

        readonly ViewDisplayerIconManager viewDisplayerIconManager;

        // Node currently disaplayed.
        UniqueLinkedList<Node> displayedValue = new UniqueLinkedList<Node>();

        HeapNode roleNode;
        IGenericIconManager iconManager;
        IWritableNodeBaptizer nodeBaptizer;

        #endregion

        #region Init
        public DataGridNodeListControl(MessageManager messageManager, ViewDisplayerIconManager viewDisplayerIconManager)
        {
            this.viewDisplayerIconManager = viewDisplayerIconManager;
            repositoryItem = new RepositoryItemComboBox();
        }
        #endregion

        #region IDataGridControl Membres
        public void Reinit()
        {
            // Only the cache is cleared. The combo items and text stay until the next SetValue
            // finds a difference.
            displayedValue = new UniqueLinkedList<Node>();
        }


        void repositoryItem_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
        }

        void repositoryItem_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                // Any value typed or picked in the editor is replaced by null, so the cell cannot
                // be changed through the editor.
                e.NewValue = null;
            }
            catch (Exception exception)
            {
                Log.CodeError(exception);
            }
        }


        #region Gui
        /// <summary>
        /// The comparison depends on order: both lists need the same count and equal nodes at each
        /// position. For example, displayed [A, B] against [B, A] returns true at the first node. A
        /// null list counts as changed only when something is displayed.
        /// </summary>
        bool displayedValueHasChanged(UniqueLinkedList<Node> currentValue)
        {
            if (currentValue == null)
            {
                return displayedValue.Count > 0;
            }

            if (currentValue.Count != displayedValue.Count)
            {
                return true;
            }

            // The cache is copied to an array so it can be walked by index alongside the current
            // list. The counts are already equal, so the index stays in range.
            Node[] displayedNodeArray = new List<Node>(displayedValue).ToArray();
            int i = 0;
            foreach (Node node in currentValue)
            {
                if (! node.Equals(displayedNodeArray[i]))
                {
                    return true;
                }

                i++;
            }

            return false;
        }

        /// <summary>
        /// When a label or icon lookup fails, the error is logged and null is returned instead of
        /// throwing.
        /// </summary>
        private ImageComboBoxItem createImageComboBoxItem(Node node, BaseTransaction transaction)
        {
            try
            {
                ImageComboBoxItem imageComboBoxItem = new ImageComboBoxItem(nodeBaptizer.GetNodeLabel(roleNode, node, null, transaction),
                                                                            viewDisplayerIconManager.GetIconIndex(node, transaction));
                return imageComboBoxItem;
            }
            catch (Exception exception)
            {
                Log.CodeError(exception);
                return null;
            }
        }
        #endregion
        #endregion

        #region INodeListControl Membres
        public UniqueLinkedList<Node> Value
        {
            get
            {
                Object value = dataGrid.GetValue(this);
                return (UniqueLinkedList<Node>)value;
            }
        }

        public void SetValue(UniqueLinkedList<Node> value, BaseTransaction transaction)
        {
            // Nothing is done when the grid already holds this same list instance or when the
            // content matches the cache. A null value clears the display only if something was
            // shown.
            if (Value == value || ! displayedValueHasChanged(value))
            {
                return;
            }
            
            if (value == null)
            {
                // Null is stored as an empty list, so this method never writes null into the grid.
                displayedValue = new UniqueLinkedList<Node>();
            }
            else
            {
                displayedValue = value;
            }

            // The grid value is written before the items are rebuilt, and the grid, the cache and
            // the rebuild all use the same list instance.
            dataGrid.SetValue(this, displayedValue);

            updateRepositoryItem(displayedValue, transaction);
        }

        /// <summary>
        /// Clears and refills the items and text inside nested BeginUpdate/EndUpdate pairs, so the
        /// editor redraws once. Labels are joined in list order: nodes labelled X and Y give "X,
        /// Y".
        /// </summary>
        void updateRepositoryItem(UniqueLinkedList<Node> displayedValue, BaseTransaction transaction)
        {
            repositoryItem.BeginUpdate();
            repositoryItemComboBox.Items.BeginUpdate();

            repositoryItemComboBox.Items.Clear();
            textDiplayed = "";
            // The image branch is taken only when Init supplied an icon manager and the editor is
            // an image combo box. Otherwise the nodes themselves are added as plain items.
            if (iconManager != null && repositoryItem is RepositoryItemImageComboBox)
            {
                // use Images
                ((RepositoryItemImageComboBox)repositoryItem).SmallImages = viewDisplayerIconManager.ImageList;

                foreach (Node node in displayedValue)
                {
                    ImageComboBoxItem imageComboBoxItem = createImageComboBoxItem(node, transaction);
                    if (imageComboBoxItem != null)
                    {
                        ((RepositoryItemImageComboBox)repositoryItem).Items.Add(imageComboBoxItem);
                    }

                    // The separator goes before every label except the first.
                    if (textDiplayed != "")
                    {
                        textDiplayed += ", ";
                    }
                    textDiplayed += imageComboBoxItem.Description;
                }
            }
            else
            {
                foreach (Node node in displayedValue)
                {
                    repositoryItemComboBox.Items.Add(node);

                    if (textDiplayed != "")
                    {
                        textDiplayed += ", ";
                    }
                    textDiplayed += nodeBaptizer.GetNodeLabel(roleNode, node, null, transaction);
                }
            }

            repositoryItemComboBox.Items.EndUpdate();
            repositoryItem.EndUpdate();
        }

        #region Focus
        public bool Focus()
        {
            return dataGrid.Focus(this);
        }
        #endregion

        #region Init
        /// <summary>
        /// Must run before a non-empty SetValue, because label lookups use nodeBaptizer and
        /// roleNode.
        /// </summary>
        public void Init(HeapNode roleNode, IGenericIconManager iconManager, IWritableNodeBaptizer nodeBaptizer)
        {
            this.roleNode = roleNode;
            this.iconManager = iconManager;
            this.nodeBaptizer = nodeBaptizer;
        }

        #endregion

        #region Style
        public void SetStyle(Style style)
        {
            repositoryItem.BeginUpdate();
            DataGridTools.SetStyle(style, repositoryItem);
            // The style is also applied to the drop-down appearance, so the open list matches the
            // cell.
            DataGridTools.SetStyle(style, repositoryItemComboBox.AppearanceDropDown);
            repositoryItem.EndUpdate();
        }
        #endregion

        #region Element Visibility
        public bool Visible
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool HeaderVisible
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public void ResetHeaderStyle()
        {
        }

        public void InitHeader(Column column)
        {
        }
        #endregion

        #region Utils
        public override object GetValue()
        {
            return Value;
        }

        public bool ReadOnly
        {
            get
            {
                return false;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// The cache is swapped for an empty list before base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                displayedValue = new UniqueLinkedList<Node>();
                base.Dispose(disposing);
            }
        }
    }
}
