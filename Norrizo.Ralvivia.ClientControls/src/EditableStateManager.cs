/*
 * Binds one editable column to a single state of the column's property node. The constructor
 * converts the core state into its writable-node-set counterpart and reads the null rule from the
 * state. The overrides then use that converted state to read and write the buffered value on the
 * property node. They read the stored value through the underlying core node, and compute default
 * and formula values. The shouldEvaluate checks consult the base class only when a default or
 * formula exists.
 */
using System;
using NodeSet = Norrizo.Ralvivia.WritableNodeSet;
using CoreData = Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls
{
    internal class EditableStateManager : RelationColumnManager
    {
        #region fields

        private readonly CoreData.State state;
        private readonly NodeSet.State wState;

        #endregion fields

        #region properties

        /// <summary>
        /// Yields null when the column has no property node, rather than indexing a null node.
        /// </summary>
        private NodeSet.Node ParentNode { get { return column.GetPropertyNode() == null ? null : column.GetPropertyNode()[wState]; } }

        #endregion properties

        #region constructor

        public EditableStateManager(Column column, CoreData.State state, INodeSelectorControl nodeSelectorControl, BaseTransaction transaction) :
            base(column, true, nodeSelectorControl, transaction)
        {
            this.state = state;
            // Every buffer read and write indexes the property node with this converted state, not
            // the core one.
            this.wState = (NodeSet.State)column.WritableNodeSet.Convert(state);

            // The null rule comes from the state definition and is later handed to the selector
            // control.
            this.allowNull = this.state.GetAllowNull(transaction);
        }

        #endregion constructor

        #region protected methods

        protected override void initNodeSelectorControl(BaseTransaction transaction)
        {
            // The column's baptizer is passed only when UseColumnNodeBaptizer is set; otherwise
            // the control gets null.
            NodeSet.IWritableNodeBaptizer nodeBaptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;

            this.nodeSelectorControl.Init(
                wState.StateKind,
                this.column.WrappingWayVertices,
                this.iconManager,
                this.viewNodeBaptizer,
                nodeBaptizer,
                this.column.ColumnContainer.NodeDisplayer,
                this.column.ExpressionParser,
                this.column.ComboBoxBehavior,
                this.column.DataTypeGetterSorter,
                this.column.ColumnContainer.RoleNode,
                this.allowNull,
                this.column.AlphabeticalSorting);
        }

        public override string NameIndexer(BaseTransaction transaction)
        {
            // A kind code "K" and state code "S" give "K_S".
            return state.Kind.GetCode(transaction) + "_" + state.GetCode(transaction);
        }

        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            // A displayed value that is not a NodeSet.Node becomes null through the as cast,
            // clearing the buffered state.
            column.GetPropertyNode()[wState] = DisplayedValue as NodeSet.Node;
        }

        protected override NodeSet.Node evaluateNodeDefaultValue(BaseTransaction transaction)
        {
            // Requires the parsed default to be a NodeStaticExpression; the cast throws for any
            // other expression type.
            return ((NodeStaticExpression)state.GetParsedDefaultValue(transaction)).Evaluate(transaction);
        }

        protected override NodeSet.Node evaluateNodeValueInBuffer()
        {
            return column.GetPropertyNode()[wState];
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // Reported as mandatory only while nothing is buffered, so setting a value clears it.
            return state.GetIsMandatory(transaction) && BufferedValue == null;
        }

        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
        {
            // Reads the stored node rather than the buffer; a missing node yields null.
            CoreData.Node nodeInNodeSet = column.GetPropertyNode().Node_.GetNode(state, transaction);

            if (nodeInNodeSet == null)
            {
                return null;
            }

            return column.Kind.WritableNodeSet.Convert(nodeInNodeSet);
        }

        protected override NodeSet.Node evaluateNodeExpression(BaseTransaction transaction)
        {
            // if there's a column formula
            if (column.ParsedFormula != null)
            {
                // The formula receives the container's role node and the property node as its
                // inputs.
                return ((NodeRoleSourceExpression)column.ParsedFormula)
                           .Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction);
            }

            return null;
        }

        protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
        {
            // Short-circuits, so the base check runs only when the state has a default.
            return (state.GetParsedDefaultValue(transaction) != null) && base.shouldEvaluateDefaultValue(transaction);
        }

        protected override bool shouldEvaluateExpression(BaseTransaction transaction)
        {
            return (column.ParsedFormula != null) && base.shouldEvaluateExpression(transaction);
        }

        #endregion protected methods
    }
}
