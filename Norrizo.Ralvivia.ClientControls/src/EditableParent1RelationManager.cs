/*
 * Lets the user pick the single parent of a node through a node selector. The current parent is
 * read from the property node, which must be a TreeNode or an OnlyNode. The chosen node is mapped
 * into that node's input buffer and set as its parent. Defaults and expressions are switched off,
 * and the column is mandatory while no parent is buffered.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.ClientControls.ControlTools;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls
{
    internal class EditableParent1RelationManager : RelationColumnManager
    {
        public EditableParent1RelationManager(Column column, INodeSelectorControl nodeSelectorControl, BaseTransaction transaction)
            : base(column, true, nodeSelectorControl, transaction)
        {
        }

        protected override void initNodeSelectorControl(BaseTransaction transaction)
        {
            // The column's own baptizer is passed only when the column asks for it; otherwise the
            // selector gets null.
            IWritableNodeBaptizer nodeBaptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;

            // The selector is limited to the parent kind of this relation and shares the
            // container's role node and displayer.
            nodeSelectorControl.Init(getParent1RelationParentKind(transaction), column.WrappingWayVertices,
                iconManager, viewNodeBaptizer, nodeBaptizer, column.ColumnContainer.NodeDisplayer,
                column.ExpressionParser, column.ComboBoxBehavior, column.DataTypeGetterSorter, column.ColumnContainer.RoleNode, false, column.AlphabeticalSorting);
        }

        public override string NameIndexer(BaseTransaction transaction)
        {
            // Unlike other managers, the index name is built from the column Header, not its Name.
            return StringTools.ToIdentifierCompliant(column.Header) + "_ParentRelation";
        }

        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            Node node = column.GetPropertyNode();
            Node newParent = DisplayedValue as Node;
            if (newParent != null)
            {
                // The selected node is swapped for its copy in the edited node's input buffer, so
                // the parent link is made within that same buffer.
                newParent = newParent.GetBufferedNode(node.InputBuffer);
            }
            if (node is TreeNode)
            {
                ((TreeNode)node).SetParent(newParent, transaction);
            }
            else if (node is OnlyNode)
            {
                ((OnlyNode)node).SetParent(newParent, transaction);
            }
            else
            {
                // Only TreeNode and OnlyNode carry a settable parent here; any other node type
                // throws.
                throw new NotImplementedException("Unhandled type of mono parent Node");
            }
        }

        /// <summary>
        /// Gives null when there is no property node or when it is neither a TreeNode nor an
        /// OnlyNode.
        /// </summary>
        protected override Node evaluateNodeValueInBuffer()
        {
            if (column.GetPropertyNode() == null) return null;

            if (column.GetPropertyNode() is TreeNode)
            {
                return ((TreeNode)column.GetPropertyNode()).Parent;
            }
            else if (column.GetPropertyNode() is OnlyNode)
            {
                return ((OnlyNode)column.GetPropertyNode()).Parent;
            }
            else return null;
        }

        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
        {
            // The node-set value is the same parent that the buffer holds.
            return evaluateNodeValueInBuffer();
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            // Mandatory exactly while no parent is buffered, so a missing parent is flagged.
            return BufferedValue == null;
        }

        protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
        {
            return false;
        }

        protected override bool shouldEvaluateExpression(BaseTransaction transaction)
        {
            return false;
        }

        protected override Node evaluateNodeDefaultValue(BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override Node evaluateNodeExpression(BaseTransaction transaction)
        {
            // There is no expression value; this returns null.
            return null;
        }
    }
}
