/*
 * Connects a control that lists linked nodes to the child links of the column's property node
 * under one key kind, and shows for each link the node it reaches through a second key kind. The
 * displayed value is always an IndexedCollection<Node>. It is built either from the node set
 * through the data layer (evaluateValueInNodeSet) or from the writable buffer
 * (evaluateValueInBuffer). The control collects the user's edits as sets of inserted and deleted
 * nodes, and setValueInBuffer applies them to the buffer and then clears them. The deletedNodes
 * map lets a removed link be restored instead of duplicated. ResetDisplayedValue refreshes the
 * choice list, loads the value and pushes it back into the buffer.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientControls.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Expression;


namespace Norrizo.Ralvivia.ClientControls
{
    internal class ChildLinkNodesManager : ColumnManager
	{
		/// <summary>
		/// The data-layer key kind taken from column.KindFeature; it is used to read committed
		/// children through the data layer and to build the manager name.
		/// </summary>
		private readonly Data.KeyKind dKeyKind;
        /// <summary>
        /// The writable-node-set equivalent of dKeyKind; it is used to read and change children in
        /// the buffer.
        /// </summary>
        private readonly Ralvivia.WritableNodeSet.KeyKind keyKind;
        /// <summary>
        /// Selects which key of each child link gives the node that is displayed, listed and
        /// compared against the control's edits.
        /// </summary>
        private readonly Ralvivia.WritableNodeSet.KeyKind secondKeyKind;
        private readonly INodeSelector nodeSelector;

        /// <summary>
        /// Cast on every access; the control passed to the constructor must implement
        /// IChildLinkNodesControl.
        /// </summary>
        private IChildLinkNodesControl control
        {
            get { return (IChildLinkNodesControl)columnDisplayerControl; }
        }

        private List<Node> childNodes
        {
            get 
            {
                return new List<Node>(column.GetPropertyNode().Children(keyKind)); 
            }
        }

        /// <summary>
        /// Maps a target node to the buffer link that setValueInBuffer deleted for it, so that a
        /// later insertion of the same node revives that link rather than adding a second child.
        /// Cleared by ResetDisplayedValue.
        /// </summary>
        private Dictionary<Node, LinkNode> deletedNodes = new Dictionary<Node, LinkNode>();

        public ChildLinkNodesManager(Column column, IChildLinkNodesControl control, BaseTransaction transaction)
			: base(column, control, transaction)
        {
            dKeyKind = (Data.KeyKind)column.KindFeature;
            keyKind = column.Kind.WritableNodeSet.Convert(dKeyKind);
			secondKeyKind = column.SecondKeyKind;
			nodeSelector = column.NodeSelector;
        }

        private void control_Leave(object sender, EventArgs e)
        {
            try
            {
                using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
                {
                    // Leaving the control sets a column that was focused but never changed back to
                    // Unchanged; a Modified state is kept.
                    if (columnState == ColumnState.Focused)
                    {
                        columnState = ColumnState.Unchanged;
                    }
                    // Each handler opens its own reading transaction for the base call and
                    // disposes it before returning.
                    base.onControlLeave(readingTransaction);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failure does not escape into the
                // WinForms event dispatch.
                Log.CodeError(ex);
            }
        }

        private void control_Enter(object sender, EventArgs e)
        {
            try
            {
                using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					base.onControlEnter(readingTransaction);
				}
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void control_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the first value change after focus moves the state to Modified; every other
                // state is left as it is.
                if (columnState == ColumnState.Focused)
                {
                    columnState = ColumnState.Modified;
                }

                using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
				{
					base.onControlValueChanged(readingTransaction);
				}
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        private void control_HeightChanged(object sender, EventArgs e)
        {
            try
            {
                // rowControl is null outside a property-grid row. When it exists, the header
                // follows the control's new height, and then the group box recomputes its own
                // height.
                if (rowControl != null)
                {
                    rowControl.HeaderControl.Height = control.Height;
                }

                column.ColumnContainer.GroupBox.RefreshHeight();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        protected override object displayedValue
        {
            get { return control.DisplayedValue; }
        }

        protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            // The value must be an IndexedCollection<Node>, or null; any other type fails the
            // cast.
            control.DisplayedValue = (IndexedCollection<Node>)value;
        }

        /// <summary>
        /// The name of the column manager.
        /// </summary>
        /// <param name="transaction">A writable transaction</param>
        /// <returns>A string representing the column manager.</returns>
        public override string NameIndexer(BaseTransaction transaction)
        {
            // The name is the string form of the data key kind, made identifier-compliant, with
            // the suffix "_ChildLinkNodesManager" appended.
            return Tools.Common.StringTools.ToIdentifierCompliant(dKeyKind.ToString()) + "_ChildLinkNodesManager";
        }

        public override void OnTransactionCommitted(BaseTransaction transaction)
        {
            // After a commit the control is reloaded from the buffer only for an applicable column
            // the user has not edited, so pending edits are not overwritten. State messages are
            // refreshed in every case.
            if (column.Applicable && !hasBeenEdited)
            {
                SetDisplayedValue(evaluateValueInBuffer(), transaction);
                OnAnyDisplayedValueChanged(transaction);
                updateErrorMessage(null, true, transaction);
            }

            updateStateMessages(transaction);
        }

        public override void Focus()
        {
            control.Focus();
        }

        protected override void initControls(BaseTransaction transaction)
		{
			ColumnContainer columnContainer = (ColumnContainer)column.ColumnContainer;
			// A baptizer set on the column takes precedence over the container's baptizer.
			if (column.NodeBaptizer != null)
			{
				control.Init(column.ColumnContainer.RoleNode, columnContainer.iconManager, column.NodeBaptizer);
			}
			else
			{
				control.Init(column.ColumnContainer.RoleNode, columnContainer.iconManager, columnContainer.nodeBaptizer);
			}

            if (columnHeaderControl != null)
            {
                columnHeaderControl.SetContentAlignment(System.Drawing.ContentAlignment.TopLeft);
            }

            if (rowControl != null)
				rowControl.Init();

            // In an always-read-only container no handler is registered, so the control never
            // changes the column state or the buffer.
            if (!column.ColumnContainer.AlwaysReadOnly)
            {
                eventsManager.Register(control, "ValueChanged", new EventHandler(control_ValueChanged));
                eventsManager.Register(control, "Enter", new EventHandler(control_Enter));
                eventsManager.Register(control, "Leave", new EventHandler(control_Leave));
                eventsManager.Register(control, "HeightChanged", new EventHandler(control_HeightChanged));
            }
        }

        protected override void resetMainControlStyle(BaseTransaction transaction)
        {
            control.Style = column.GetStyle(transaction);
            control.Enabled = !column.ReadOnly;
        }

        /// <summary>
        /// Applies the control's pending edits to the buffer. First it deletes each child link
        /// whose target is in DeletedNodes, and then it handles InsertedNodes. If the user removes
        /// A and later adds A back, the first call deletes link L_A and records A→L_A. The second
        /// call finds A in the map, clears L_A's buffer and drops the entry, and creates no new
        /// child. A node present in both sets in one call is deleted and then restored in the same
        /// pass.
        /// </summary>
        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            // On supprime les lien supprimés par l'utilisateur
            foreach (LinkNode childNode in column.GetPropertyNode().Children(keyKind))
            {
                Node node = childNode.KeyNode(secondKeyKind);
                if (control.DeletedNodes.Contains(node))
                {
                    childNode.Delete(column.ColumnContainer.RoleNode);
                    deletedNodes[node] = childNode;
                }
            }

            foreach (Node node in control.InsertedNodes)
            {
                if (deletedNodes.ContainsKey(node))
                {
                    deletedNodes[node].ClearBuffer();
                    deletedNodes.Remove(node);
                }
                else
                {
                    // A node with no recorded deletion becomes a new child link under keyKind.
                    column.GetPropertyNode().InsertChild(keyKind, new Node[] { node });
                }
            }

			// Clearing both sets makes each edit apply only once; a repeated call with no new
			// edits changes nothing.
			control.InsertedNodes.Clear();
            control.DeletedNodes.Clear();
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // This column is never mandatory, so an empty list is always accepted.
            return false;
        }

        protected override object evaluateExpression(BaseTransaction transaction)
        {
            // The formula must be a NodeListRoleSourceExpression. It is evaluated against the
            // container's role node and the property node; with no formula the result is null.
            if (column.ParsedFormula != null)
                return ((NodeListRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            else return null;
        }

        protected override object evaluateDefaultValue(BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
        {
            return false;
        }

        protected override bool shouldEvaluateExpression(BaseTransaction transaction)
        {
            // An expression is evaluated only when a formula exists and the base conditions also
            // hold.
            return column.ParsedFormula != null && base.shouldEvaluateExpression(transaction);
        }

        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
        {
            IndexedCollection<Node> res = new IndexedCollection<Node>();
            // Reads the committed children through the data layer within the given transaction and
            // converts each one to its writable LinkNode before taking the second key. Each call
            // returns a new collection.
            foreach (Data.LinkNode childNode in column.GetPropertyNode().Node_.Children(dKeyKind, transaction))
            {
                LinkNode lnode = (LinkNode)column.WritableNodeSet.Convert(childNode);
                res.Add(lnode.KeyNode(secondKeyKind));
            }
            return res;
        }

        protected override object evaluateValueInBuffer()
        {
            IndexedCollection<Node> res = new IndexedCollection<Node>();
			// Same mapping as evaluateValueInNodeSet, but over the buffer's children, so
			// uncommitted inserts and deletes are included.
			foreach (LinkNode childNode in column.GetPropertyNode().Children(keyKind))
			{
				res.Add(childNode.KeyNode(secondKeyKind));
			}
			return res;
        }
        
        public override void ResetDisplayedValue(BaseTransaction transaction)
        {
            base.ResetDisplayedValue(transaction);

			// The flag is raised for the rest of the reset and lowered at the end of the method.
			resetingValues = true;
            // Deletions recorded before the reset belong to the discarded state and must not
            // revive links later.
            deletedNodes.Clear();
            initColumnState(transaction);

            if (guiInitialized && column.Applicable)
            {
                control.Reinit();
                updateStateMessages(transaction);
                ResetStyles(transaction);
            }

            // A non-applicable column stops here, after its state is initialised, and no value is
            // loaded.
            if (!column.Applicable)
            {
                return;
            }
            else
            {
                updateNodes(transaction);
            }

            // An existing node shows its committed children. In insertion mode the formula is used
            // when there is one. Otherwise shouldEvaluateDefaultValue returns false here, so no
            // value is set.
            if (!insertionMode)
            {
                SetDisplayedValue(evaluateValueInNodeSet(transaction), transaction);
            }
            else
            {
                if (column.ParsedFormula != null)
                {
                    SetDisplayedValue(evaluateExpression(transaction), transaction);
                }
                else
                {
                    if (shouldEvaluateDefaultValue(transaction))
                    {
                        SetDisplayedValue(evaluateDefaultValue(transaction), transaction);
                    }
                }
            }

            // Applies whatever inserted and deleted nodes the control now holds to the buffer and
            // clears them, before the state messages are refreshed.
            setValueInBuffer(transaction);
            updateStateMessages(transaction);

            // If the control still has focus, enter handling is run again so that focus-related
            // state matches the reloaded value; failures are only logged.
            if (guiInitialized && control.Focused)
            {
                try
                {
                    onControlEnter(transaction);
                }
                catch (Exception ex)
                {
                    Log.CodeError(ex);
                }
            }
            resetingValues = false;
        }

        public override string GetPrintableValue(HeapNode roleNode, Ralvivia.WritableNodeSet.IWritableNodeBaptizer nodeBaptizer, BaseTransaction transaction)
        {
            // One label per child link, each followed by a newline, built with the given role node
            // and baptizer rather than the column's. With no children the result is an empty
            // string.
            String res = "";

            foreach (LinkNode childNode in column.GetPropertyNode().Children(keyKind))
            {
				res += nodeBaptizer.GetNodeLabel(roleNode, childNode, (Data.Node)column.GetPropertyNode(), transaction) + "\n";
            }
            return res;
        }


		private void updateNodes(BaseTransaction readingTransaction)
		{
			// The node selector supplies all selectable nodes. The current values come from the
			// buffer, but only when the property node is not detached; otherwise the control
			// receives an empty selection.
			Node[] allNodes = nodeSelector.Select(column.GetPropertyNode(), column.ColumnContainer.RoleNode, readingTransaction);
			IndexedCollection<Node> values = new IndexedCollection<Node>();
			if (!column.GetPropertyNode().IsDetached)
			{
				values = (IndexedCollection<Node>)evaluateValueInBuffer();
			}

			control.UpdateNodes(new IndexedCollection<Node>(allNodes), values, readingTransaction);
		}

		public override void OnColumnControlValidated(BaseTransaction transaction)
		{
			// After validation, the choice list and the selection are rebuilt from the selector
			// and the buffer.
			updateNodes(transaction);
		}

		protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(GridPanelRow guiContainer)
		{
			// The control must also implement IPropertyGridControl, and the container's group box
			// must be a DsetaPropertyGroupBox.
			DsetaGroupBoxRowControl rowControl =
				new DsetaGroupBoxRowControl(
				columnHeaderControl, (IPropertyGridControl)control, false, 
				(DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
			return rowControl;
		}
    }
}
