/*
 * Supplies a read-only relation column whose value is the Contributor of the column's property
 * node. ParentNode finds and caches that node, initNodeSelectorControl sets up the selector from
 * its Kind, and both buffer and node-set evaluation return it. Writing does nothing, the column is
 * never mandatory, and default values and expressions are never evaluated.
 */
using System;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    class ContributorManager : RelationColumnManager
    {
        private Node ParentNode
        {
            get
            {
                // Cached once found. While the property node is null this returns null and tries
                // again on the next read. A property node that is not a HeapNode makes the cast
                // throw InvalidCastException.
                if (this.parentNode == null && this.column.GetPropertyNode() != null)
                {
                   
                    this.parentNode = ((HeapNode)this.column.GetPropertyNode()).Contributor;
                }
                return this.parentNode;
            }
        }

        public ContributorManager(Column column, INodeSelectorControl nodeSelectorControl, BaseTransaction transaction)
            : base(column, false, nodeSelectorControl, transaction)
        {
        }

        protected override void initNodeSelectorControl(BaseTransaction transaction)
        {
            // With no contributor yet, the selector control is left without Init.
            if (this.ParentNode != null)
            {
                // The column's own baptizer is passed only when UseColumnNodeBaptizer is set;
                // otherwise null is passed.
                IWritableNodeBaptizer customNodeBaptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;
                this.nodeSelectorControl.Init(this.ParentNode.Kind, column.WrappingWayVertices, this.iconManager, this.viewNodeBaptizer, customNodeBaptizer, column.ColumnContainer.NodeDisplayer, column.ExpressionParser, column.ComboBoxBehavior, column.DataTypeGetterSorter, column.ColumnContainer.RoleNode, this.allowNull, column.AlphabeticalSorting);
            }
        }


        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            //Nothing to do;          
        }

        protected override Node evaluateNodeValueInBuffer()
        {
            return this.ParentNode;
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


        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
        {
            return this.ParentNode;
        }

        protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
        {
            return false;
        }

        protected override bool shouldEvaluateExpression(BaseTransaction transaction)
        {
            return false;
        }

        public override string NameIndexer(BaseTransaction transaction)
        {
            // The indexer name is the column header passed through ToIdentifierCompliant, with
            // "_Contributor" appended.
            return StringTools.ToIdentifierCompliant(this.column.Header) + "_Contributor";

        }
    }
}
