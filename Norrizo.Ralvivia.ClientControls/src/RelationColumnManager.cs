/*
 * Binds a relation column, whose value is a node, to a node selector control, and keeps the
 * control's list of choices and its selected node in step with the column's buffered value.
 * Subclasses decide how the control is initialized and how the buffered, default and expression
 * nodes are computed; the base-class evaluation overrides here just forward to them. initControls
 * wires the control's selection, focus, content and resize events unless the container is always
 * read-only, and each handler opens its own ReadableUsableTransaction and logs exceptions instead
 * of letting them escape. updateNodes refills the choices from the node selector, decides which
 * node to show and writes it back to the buffer, with isUpdating blocking nested refills.
 * ResetDisplayedValue raises resetingValues so that selection changes fired during a reset skip
 * the leave processing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using OnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.ClientControls
{
	internal abstract class RelationColumnManager : ColumnManager
	{
		/// <summary>
		/// Cleared to null on every ResetDisplayedValue.
		/// </summary>
		protected WritableNodeSet.Node parentNode = null;
		/// <summary>
		/// Taken from the column; it supplies the candidate nodes in updateNodes and must be
		/// present when the column is editable. OnColumnControlValidated treats a null selector
		/// like one without a filter.
		/// </summary>
		protected RuleSetProcessor.INodeSelector nodeSelector;
		/// <summary>
		/// Resolved in the constructor from the column, then the container, then a new
		/// BasicNodeBaptizer, so it is never null when the column has a container.
		/// </summary>
		protected WritableNodeSet.IWritableNodeBaptizer viewNodeBaptizer;
        protected RuleSetProcessor.IGenericIconManager iconManager;
        private bool editable;
        /// <summary>
        /// Last height handled by the resize handler; starting at -1 means the first resize that
        /// reports a nonnegative height always refreshes the group box.
        /// </summary>
        private int previousHeight = -1;
        /// <summary>
        /// While true, the editable branch of updateNodes does nothing, so events raised while the
        /// control is being refilled cannot start a nested refill.
        /// </summary>
        private bool isUpdating = false;

		/// <summary>
		/// An editable column without a NodeSelector is rejected with ArgumentException. The icon
		/// manager and baptizer come from the container only when the column has one; otherwise
		/// both stay null.
		/// </summary>
		public RelationColumnManager(Column column, bool editable, INodeSelectorControl nodeSelectorControl, BaseTransaction transaction)
            : base(column, nodeSelectorControl, transaction)
		{
            this.editable = editable;
            nodeSelector = column.NodeSelector;
            if (editable && nodeSelector == null)
                throw new ArgumentException("Missing NodeSelector on " + column.KindFeature.ToString() + " column");

            ColumnContainer container;
            if (column.ColumnContainer != null)
            {
                container = (ColumnContainer)column.ColumnContainer;
                iconManager = container.iconManager;
                viewNodeBaptizer = column.NodeBaptizer ?? container.nodeBaptizer ?? new BasicNodeBaptizer();
			}
		}
        /// <summary>
        /// The base class's displayer control seen as a node selector; the cast throws if the
        /// control is of another type.
        /// </summary>
        protected INodeSelectorControl nodeSelectorControl
        {
            get
            {
                return (INodeSelectorControl)columnDisplayerControl;
            }
        }
        /// <summary>
        /// The read-only flag is set before the row control is initialized, events are wired only
        /// when the container can be edited, and the subclass initialization runs last.
        /// column.ColumnContainer is dereferenced here, so it must not be null.
        /// </summary>
        protected override void initControls(BaseTransaction transaction)
		{
			nodeSelectorControl.ReadOnly = column.ReadOnly;
			if (rowControl != null)
			{
				rowControl.Init();
			}
			if (!column.ColumnContainer.AlwaysReadOnly)
			{
				plugNodeSelectorControl();
			}
			initNodeSelectorControl(transaction);
		}
		protected abstract void initNodeSelectorControl(BaseTransaction transaction);
		protected abstract Node evaluateNodeValueInBuffer();
		protected abstract Node evaluateNodeDefaultValue(BaseTransaction transaction);
		protected abstract Node evaluateNodeExpression(BaseTransaction transaction);

		private void plugNodeSelectorControl()
		{
			eventsManager.Register(nodeSelectorControl, "SelectedNodeChanged", new EventHandler(nodeSelector_SelectionChanged));
			eventsManager.Register(nodeSelectorControl, "NodeSelectorGotFocus", new EventHandler(nodeSelector_Enter));
			eventsManager.Register(nodeSelectorControl, "NodeSelectorLeave", new EventHandler(nodeSelector_Leave));
			eventsManager.Register(nodeSelectorControl, "ContentInvalidated", new EventHandler(nodeSelectorControl_ContentInvalidated));
			eventsManager.Register(nodeSelectorControl, "Resize", new EventHandler(nodeSelectorControl_Resize));
		}

		/// <summary>
		/// True only once per control, and only while the column has a property node to bind to.
		/// </summary>
		private bool shouldInitializeNodeSelectorControl()
		{
            return !nodeSelectorControl.Initialized && column.GetPropertyNode() != null;
		}

		/// <summary>
		/// Chosen by the runtime type of the property node: a tree node and an only node each ask
		/// their own kind for the parent kind, converted into the column's writable node set; any
		/// other node type, or no property node, yields null.
		/// </summary>
		protected Kind getParent1RelationParentKind(BaseTransaction transaction)
		{
            WritableNodeSet.WritableNodeSet nodeSet = column.Kind.WritableNodeSet;
			Kind result = null;
			if (column.GetPropertyNode() is TreeNode)
			{
				result = nodeSet.Convert(((TreeKind)column.GetPropertyNode().Kind.Kind_).GetParentKind(transaction));
			}
			else if (column.GetPropertyNode() is OnlyNode)
			{
				result = nodeSet.Convert(((OnlyKind)column.GetPropertyNode().Kind.Kind_).GetParentKind(transaction));
			}
			return result;
		}
		protected override object evaluateExpression(BaseTransaction transaction)
		{
			return this.evaluateNodeExpression(transaction);
		}
		
		protected override object evaluateDefaultValue(BaseTransaction transaction)
		{
			return this.evaluateNodeDefaultValue(transaction);
		}

		protected override object evaluateValueInBuffer()
		{
			return this.evaluateNodeValueInBuffer();
		}
		/// <summary>
		/// With a property node, the buffered node is pushed into the control, dependents are
		/// notified and the error message is cleared; state messages are refreshed in every case.
		/// </summary>
		public override void OnTransactionCommitted(BaseTransaction transaction)
		{
			if (column.GetPropertyNode() != null)
			{
				SetDisplayedValue(evaluateValueInBuffer(), transaction);
				OnAnyDisplayedValueChanged(transaction);
				updateErrorMessage(null, true, transaction);
			}
			updateStateMessages(transaction);
		}
        public override void ResetDisplayedValue(BaseTransaction transaction)
        {
            base.ResetDisplayedValue(transaction);
			// Suppresses the leave processing that selection changes would otherwise trigger
			// during the reset.
			this.resetingValues = true;
			this.parentNode = null;
			this.initColumnState(transaction);

			if (guiInitialized && column.Applicable)
			{
				nodeSelectorControl.Reinit();
				ResetStyles(transaction);
			}

			OnTransactionCommitted(transaction);

            // The flag has to be cleared on this early return as well, or later selection changes
            // would keep skipping the leave processing.
            if (!column.Applicable)
            {
                this.resetingValues = false;
                return;
            }
			updateNodes(transaction);

			// When focus is inside the control during the reset, the enter processing and styles
			// are reapplied to the refreshed value; failures are logged so the flag below is still
			// cleared.
			if (guiInitialized && nodeSelectorControl.ColumnFocused)
			{
				try
				{
					onControlEnter(transaction);
					ResetStyles(transaction);
				}
				catch (Exception exp)
				{
					Tools.Common.Log.CodeError(exp);
				}
			}
			this.resetingValues = false;
		}
		/// <summary>
		/// The node selected in the control, which can differ from the buffered node until
		/// setValueInBuffer runs.
		/// </summary>
		protected override object displayedValue
		{
			get
			{
				return nodeSelectorControl.SelectedNode;
			}
		}
		/// <summary>
		/// The control is touched only when the node differs from its current selection (by
		/// Object.Equals, so null equals null), which avoids a needless SelectedNodeChanged event;
		/// the control is initialized lazily first. A non-Node value makes the cast throw.
		/// </summary>
		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{
            if (nodeSelectorControl != null)
            {
                if (!Object.Equals(nodeSelectorControl.SelectedNode, (Node)value))
                {
                    initControlIfNecessary();
                    nodeSelectorControl.SetSelectedNode((Node)value, transaction);
                }
            }
		}
		public override void Focus()
		{
			nodeSelectorControl.Focus();
		}
		/// <summary>
		/// Labels the buffered node, not the node shown in the control, using the baptizer passed
		/// in rather than viewNodeBaptizer.
		/// </summary>
		public override string GetPrintableValue(HeapNode roleNode, IWritableNodeBaptizer nodeBaptizer, BaseTransaction transaction)
		{
            Node node = evaluateNodeValueInBuffer();
			return nodeBaptizer.GetNodeLabel(roleNode, node, null, transaction);
		}
		private void nodeSelectorControl_Resize(object sender, EventArgs e)
		{
			try
			{
				// Only a real height change refreshes the group box, so resizes that keep the
				// height cause no relayout.
				if (nodeSelectorControl.Height != previousHeight)
				{
					previousHeight = nodeSelectorControl.Height;
					column.ColumnContainer.GroupBox.RefreshHeight();
				}
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}
		/// <summary>
		/// The event carries no transaction, so the refill runs inside a new read transaction.
		/// </summary>
		private void nodeSelectorControl_ContentInvalidated(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					updateNodes(transaction);
				}
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}
		private void nodeSelector_Enter(object sender, EventArgs e)
		{
			try
			{
				// Entering a column with a property node marks its feature persistent, sets the
				// state to Modified and makes sure the row is visible.
				if (column.GetPropertyNode() != null)
				{
					column.GetPropertyNode().MarkFeatureAsPersistent(column.KindFeature as INodeValueIndexer);
					if (columnState != ColumnState.Modified)
					{
						columnState = ColumnState.Modified;
					}
					rowControl.AssertIsVisible();
				}
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}
		private void nodeSelector_Leave(object sender, EventArgs e)
		{
			try
			{
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}
		private void nodeSelector_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					// Only a change made while the control has focus counts as a user edit, so
					// programmatic selections leave the state alone.
					if (ColumnState != ColumnState.Modified && nodeSelectorControl.ColumnFocused)
					{
						ColumnState = ColumnState.Modified;
					}
					onControlValueChanged(transaction);
					// Leave processing runs on every selection change, not only when focus leaves,
					// except during a reset.
					if (!resetingValues)
					{
						onControlLeave(transaction);
					}
				}
			}
			catch (Exception exp)
			{
				Tools.Common.Log.CodeError(exp);
			}
		}
		#region INodeSelector
		private void updateNodes(BaseTransaction transaction)
		{
            // Nothing to refresh before the GUI exists or when the column does not apply.
            if (!guiInitialized || !column.Applicable)
                return;

			bool columnReadOnly = column.ReadOnly;
			nodeSelectorControl.ReadOnly = columnReadOnly;

			// Read-only columns list at most the buffered node: buffered node N gives choices [N]
			// with N selected, a null buffer gives an empty list and no selection; the state then
			// becomes Modified.
			if (columnReadOnly)
			{
				if (!nodeSelectorControl.Initialized)
				{
					initNodeSelectorControl(transaction);
				}
				Node node = evaluateNodeValueInBuffer();
				if (node == null)
				{
					nodeSelectorControl.UpdateNodes(new Node[0]);
					SetDisplayedValue(null, transaction);
				}
				else
				{
					nodeSelectorControl.UpdateNodes(new Node[] { node });
					SetDisplayedValue(node, transaction);
				}
                columnState = ColumnState.Modified;
			}
			else
			{
                if (!isUpdating)
                {
                    // A control that does not fill item lists only gets its selection synced to
                    // the buffered node.
                    if (!nodeSelectorControl.FillItems)
                    {
                        nodeSelectorControl.SetSelectedNode(evaluateNodeValueInBuffer(), transaction);
                    }
                    else
                    {
                        try
                        {
                            if (!nodeSelectorControl.Initialized)
                            {
                                this.initNodeSelectorControl(transaction);
                            }
                            this.isUpdating = true;
                            Node previousSelectedNode = DisplayedValue as Node;
                            // Candidates are selected for the column's property node in the
                            // context of the container's role node.
                            Node[] allAvailableNodes = this.nodeSelector.Select(this.column.GetPropertyNode(), this.column.ColumnContainer.RoleNode, transaction);
                            #region Set AdditionalNode (hidden nodes that should be visible)
                            // For an existing row the value stored in the node set is passed as
                            // the extra node; insertion mode has no stored value and passes null.
                            if (insertionMode)
                            {
                                nodeSelectorControl.UpdateNodes(allAvailableNodes, null, transaction);
                            }
                            else
                            {
                                nodeSelectorControl.UpdateNodes(allAvailableNodes, (Node)evaluateValueInNodeSet(transaction), transaction);
                            }
                            #endregion Set AdditionalNode (hidden nodes that should be visible)
                            // Auto-pick: while the column still holds its default state, has
                            // exactly one candidate and no default value to evaluate, that
                            // candidate is selected and the state becomes Modified; a selector
                            // returning [A] selects A.
                            if (this.ColumnState == ColumnState.DefaultValue && allAvailableNodes.Length == 1 && !shouldEvaluateDefaultValue(transaction))
                            {
                                this.SetDisplayedValue(allAvailableNodes[0], transaction);
                                this.columnState = ColumnState.Modified;
                            }
                            else
                            {
                                // A default value keeps the node shown before the refill;
                                // otherwise an edited column keeps its buffered node only if it is
                                // still a candidate, and an unedited one keeps whatever the
                                // control now shows.
                                if (this.shouldEvaluateDefaultValue(transaction))
                                {
                                    this.SetDisplayedValue(previousSelectedNode, transaction);
                                }
                                else if (this.hasBeenEdited)
                                {
                                    // Be sure the buffered node is also in the result of nodeSelector.Select(), if not : null
                                    Node bufferedNode = this.evaluateNodeValueInBuffer();
                                    if (!new List<Node>(allAvailableNodes).Contains(bufferedNode))
                                        bufferedNode = null;
                                    
                                    this.SetDisplayedValue(bufferedNode, transaction);
                                }
                            }
                            // Whatever ends up displayed is written to the buffer; the finally
                            // block clears isUpdating even when the refill throws.
                            this.setValueInBuffer(transaction);
                            this.updateStateMessages(transaction);
                        }
                        finally
                        {
                            this.isUpdating = false;
                        }
                    }
                }
			}
		}
		#endregion
		#region OnUpstreamValueValidated & Kind modify propagation
		/// <summary>
		/// Refills only a control that was already filled once, and only when the selector is
		/// absent or has no filter.
		/// </summary>
		public override void OnColumnControlValidated(BaseTransaction transaction)
		{
			if (nodeSelectorControl.HasBeenFilled &&
				(nodeSelector == null || !nodeSelector.HasFilter))
			{
				updateNodes(transaction);
			}
		}
		#endregion OnUpstreamValueValidated & Kind modify propagation

		protected override void resetMainControlStyle(BaseTransaction transaction)
		{
			resetStyle(nodeSelectorControl, transaction);
		}
		/// <summary>
		/// Opens its own read transaction because setDisplayedValue is called without one; the
		/// Initialized check limits this to a single initialization.
		/// </summary>
		private void initControlIfNecessary()
		{
			if (shouldInitializeNodeSelectorControl())
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					initNodeSelectorControl(transaction);
				}
			}
		}
        /// <summary>
        /// A node selector row is never multiline, unlike text box rows.
        /// </summary>
        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(Tools.Gui.GridPanelRow guiContainer)
        {
            DsetaGroupBoxRowControl rowControl =  new DsetaGroupBoxRowControl(columnHeaderControl, (IPropertyGridControl)nodeSelectorControl,
                false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer); 
            return rowControl;
        }
    }
}
