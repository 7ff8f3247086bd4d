/*
 * Presents, read-only, the parent of the column's property node. ParentNode takes Parent from a
 * TreeNode or an OnlyNode and caches it in parentNode; any other node type gives null. Buffer and
 * node-set evaluation both return that cached parent, and setValueInBuffer writes nothing. The
 * column is never mandatory, and a default or an expression is never selected.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientControls.Properties;


namespace Norrizo.Ralvivia.ClientControls
{
    internal class ReadOnlyParent1RelationManager : RelationColumnManager
	{
        private Node ParentNode
        {
            get
            {
                // Once a parent is cached it is returned without looking at the property node
                // again.
                if (parentNode != null) return parentNode;
                if (column.GetPropertyNode() == null) return null;
                // Only TreeNode and OnlyNode expose a parent here; for other node types parentNode
                // stays null and is tried again on the next access.
                if (column.GetPropertyNode() is TreeNode)
                {
                    parentNode = ((TreeNode)column.GetPropertyNode()).Parent;
                }
                else if (column.GetPropertyNode() is OnlyNode)
                {
                    parentNode = ((OnlyNode)column.GetPropertyNode()).Parent;
                }
                return parentNode;
            }
        }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="nodeSelectorControl"/>
		/// <param name="transaction"/>
        public ReadOnlyParent1RelationManager(Column column, 
			INodeSelectorControl nodeSelectorControl, BaseTransaction transaction)
			: base(column, false , nodeSelectorControl, transaction)
		{
        }

        protected override void initNodeSelectorControl(BaseTransaction transaction)
        {
			IWritableNodeBaptizer nodeBaptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;
            // The selector's kind comes from getParent1RelationParentKind, and allowNull is passed
            // on unchanged. The column's baptizer is used only when the column asks for it.
            nodeSelectorControl.Init(getParent1RelationParentKind(transaction),
                column.WrappingWayVertices, iconManager, viewNodeBaptizer,
				nodeBaptizer, column.ColumnContainer.NodeDisplayer, column.ExpressionParser,
				column.ComboBoxBehavior, column.DataTypeGetterSorter, column.ColumnContainer.RoleNode, allowNull,
                column.AlphabeticalSorting);
        }

        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            // Nothing to do since nothing has been modified by this manager (it's readonly).
        }

        protected override Node evaluateNodeValueInBuffer()
        {
            return ParentNode;
        }


        /// <summary>
        /// The parent is always read from the node; neither a default nor an expression is ever
        /// selected in its place.
        /// </summary>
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
            throw new Exception("The method or operation is not implemented.");
        }

        protected override bool evaluateIsMandatory(BaseTransaction transaction)
        {
            return false;
        }
        

        /// <summary>
        /// The name of the column manager.
        /// </summary>
        /// <param name="transaction">A writable transaction</param>
        /// <returns>A string representing the column manager.</returns>
        public override string NameIndexer(BaseTransaction transaction)
        {
            // The name is the column header made identifier-compliant, followed by
            // "_ParentRelation".
            return Tools.Common.StringTools.ToIdentifierCompliant(column.Header) + "_ParentRelation";
        }

        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
        {
            return ParentNode;
        }
	}
}
