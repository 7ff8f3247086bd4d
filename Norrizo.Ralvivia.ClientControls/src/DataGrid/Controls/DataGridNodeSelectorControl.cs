/*
 * Shows a list of nodes as an image combo box in a grid cell. Init stores the kind, the column
 * baptizer, the role node and whether null is allowed, and sets the initialized flag. UpdateNodes
 * replaces the node list and calls fillItems. fillItems rebuilds the combo items inside a
 * transaction, labelling each node through the baptizer and drawing its icon from the icon
 * manager. The selection is read and written through the owning dataGrid. Edit value changes are
 * passed on as SelectedNodeChanged. Reinit empties the list and resets the filled flag until the
 * next UpdateNodes.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using ComboBoxBehavior = Norrizo.Ralvivia.RuleSetProcessor.ComboBoxBehavior;
using DataTypeGetter = Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    /// <summary>
    /// Node selector shown in a grid cell: an image combo box whose items are the nodes offered by
    /// the column manager, labelled by the column's baptizer with the view's icons.
    /// </summary>
    public class DataGridNodeSelectorControl : DataGridControl, INodeSelectorControl
    {
        #region InteralVariable
        /// <summary>
        /// May be null; then no image list is set and every item gets image index -1.
        /// </summary>
        readonly ViewDisplayerIconManager viewDisplayerIconManager;
        Kind wKind;
        IWritableNodeBaptizer columnNodeBaptizer;
        HeapNode roleNode;
        bool allowNull;
        bool initialized = false;
        bool hasBeenFilled = false;
        /// <summary>
        /// Nodes behind the combo items, in item order, after the empty item when allowNull is set.
        /// </summary>
        List<Node> allNodesList = new List<Node>();

        /// <summary>
        /// The cast holds because the constructor always stores a RepositoryItemImageComboBox in
        /// repositoryItem.
        /// </summary>
        private RepositoryItemImageComboBox repositoryItemComboBox
        {
            get { return (RepositoryItemImageComboBox)repositoryItem; }
        }
        #endregion

        #region Init
        public DataGridNodeSelectorControl(MessageManager messageManager, ViewDisplayerIconManager viewDisplayerIconManager)
        {
            this.viewDisplayerIconManager = viewDisplayerIconManager;
            repositoryItem = new RepositoryItemImageComboBox();
            eventsManager.Register(repositoryItem, "EditValueChanged", new EventHandler(repositoryItem_EditValueChanged));
        }

        public void Init(Kind wKind, List<ISubVertex> pkVertices, IGenericIconManager iconManager, IWritableNodeBaptizer viewNodeBaptizer, IWritableNodeBaptizer columnNodeBaptizer, INodeDisplayer nodeDisplayer, ExpressionParser expressionParser, ComboBoxBehavior behavior, DataTypeGetter dataTypeGetterSorter, HeapNode roleNode, bool allowNull, bool alphabeticalSorting)
        {
            this.wKind = wKind;
            this.columnNodeBaptizer = columnNodeBaptizer;
            this.roleNode = roleNode;
            this.allowNull = allowNull;
            // Images are attached only when an icon manager was given.
            if (viewDisplayerIconManager != null)
                repositoryItemComboBox.SmallImages = viewDisplayerIconManager.ImageList;
            initialized = true;
        }

        public void Reinit()
        {
            // Only the list and the flag are reset; the combo items stay as they were until the
            // next fill.
            allNodesList.Clear();
            hasBeenFilled = false;
        }
        #endregion

        void repositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            // Errors thrown by SelectedNodeChanged handlers are logged and do not reach the editor
            // that raised the change.
            try
            {
                if (SelectedNodeChanged != null)
                    SelectedNodeChanged(this, EventArgs.Empty);
            }
            catch (Exception exception)
            {
                Log.CodeError(exception);
            }
        }

        #region Nodes
        public void UpdateNodes(Node[] newNodes)
        {
            // With no transaction, the overload below opens its own read transaction.
            UpdateNodes(newNodes, null, null);
        }

        public void UpdateNodes(Node[] newNodes, Node committedValue, BaseTransaction transaction)
        {
            // Copies the array, so later changes to the caller's array do not reach the list.
            allNodesList = new List<Node>(newNodes);
            // Keeps the current value selectable even when it is no longer offered: nodes [A, B]
            // with committed C give [A, B, C]; committed A gives [A, B].
            if (committedValue != null && !allNodesList.Contains(committedValue))
                allNodesList.Add(committedValue);
            try
            {
                // Without a caller's transaction, a ReadableUsableTransaction is opened on the
                // kind's node set for the fill and disposed right after it.
                if (transaction == null)
                {
                    using (ReadableUsableTransaction readingTransaction = new ReadableUsableTransaction(wKind.WritableNodeSet.NodeSet))
                        fillItems(readingTransaction);
                }
                else
                    fillItems(transaction);
            }
            catch (Exception exception)
            {
                // Failures are logged, not thrown to the caller.
                Log.CodeError(exception);
            }
        }

        private void fillItems(BaseTransaction transaction)
        {
            repositoryItem.BeginUpdate();
            repositoryItemComboBox.Items.BeginUpdate();
            // The items are fully rebuilt on each fill, never merged.
            repositoryItemComboBox.Items.Clear();
            if (allowNull)
                repositoryItemComboBox.Items.Add(new ImageComboBoxItem("", null, -1));
            foreach (Node node in allNodesList)
            {
                // -1 means the item is shown without an image.
                int iconIndex = viewDisplayerIconManager != null ? viewDisplayerIconManager.GetIconIndex(node, transaction) : -1;
                // Each item's value is the Node itself, so the grid's edit value is a Node and
                // SelectedNode can read it back.
                repositoryItemComboBox.Items.Add(new ImageComboBoxItem(columnNodeBaptizer.GetNodeLabel(roleNode, node, null, transaction), node, iconIndex));
            }
            repositoryItemComboBox.Items.EndUpdate();
            repositoryItem.EndUpdate();
            // Set only after a fill reaches its end.
            hasBeenFilled = true;
        }

        public Node SelectedNode
        {
            // Yields null for the empty item or for any value that is not a Node.
            get { return dataGrid.GetValue(this) as Node; }
        }

        public void SetSelectedNode(Node value, BaseTransaction transaction)
        {
            // Writes to the grid only when the value differs; object.Equals also treats two nulls
            // as equal.
            if (!object.Equals(SelectedNode, value))
                dataGrid.SetValue(this, value);
        }

        public override object GetValue()
        {
            return SelectedNode;
        }
        #endregion

        #region Gui
        public bool ColumnFocused
        {
            get { return dataGrid.IsFocused(this); }
        }

        public void Focus()
        {
            dataGrid.Focus(this);
        }

        public int Height
        {
            // The height of the whole grid, not of the cell.
            get { return dataGrid.Height; }
        }

        public bool Visible
        {
            get { return true; }
            set { }
        }

        public bool ReadOnly
        {
            set { repositoryItem.ReadOnly = value; }
        }

        public bool Initialized
        {
            get { return initialized; }
        }

        public bool HasBeenFilled
        {
            get { return hasBeenFilled; }
        }

        public bool FillItems
        {
            // Always true.
            get { return true; }
        }

        public void Show()
        {
        }

        public void Hide()
        {
        }

        public void SetStyle(Style style, BaseTransaction transaction)
        {
            repositoryItem.BeginUpdate();
            // BeginUpdate and EndUpdate enclose the style change so the item applies it as one
            // update.
            DataGridTools.SetStyle(style, repositoryItem);
            repositoryItem.EndUpdate();
        }
        #endregion

        public event EventHandler SelectedNodeChanged;
        public event EventHandler NodeSelectorGotFocus;
        public event EventHandler NodeSelectorLeave;
        public event EventHandler ContentInvalidated;
        public event EventHandler Resize;
    }
}
