/*
 * Presents, read-only, the node that the column's property link node reaches through a given data
 * key kind. wKeyKind turns that data key kind into the matching key kind of the link's own kind,
 * using the key kind's version read in a short reading transaction. ParentNode resolves the target
 * node through wKeyKind and caches it in parentNode. Both buffer and node-set evaluation return
 * that cached node, setValueInBuffer writes nothing, and the column is never mandatory and never
 * uses a formula or a default.
 */
using System;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientControls.Properties;


namespace Norrizo.Ralvivia.ClientControls
{
    internal class ReadOnlyKeyKindManager : RelationColumnManager
	{
		private readonly Data.KeyKind keyKind;

        /// <summary>
        /// Recomputed on every access, and each access opens and disposes its own reading
        /// transaction. The property node must be a LinkNode.
        /// </summary>
        private KeyKind wKeyKind
        {
            get
            {
                using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(column.WritableNodeSet.NodeSet))
                {
                    return ((LinkNode)column.GetPropertyNode()).LinkKind.KeyKind(
                        (Data.Kind)column.WritableNodeSet.Convert(keyKind.ParenthoodKind),
                        keyKind.GetVersion(readingTransaction));
                }
            }
        }

        private Node ParentNode
        {
            get
            {
                // Without a property node the result is null and nothing is cached.
                if (column.GetPropertyNode() == null) return null;
                // The target is looked up once and then reused. A null result is not cached, so it
                // is looked up again on the next access.
                if (parentNode == null)
                {
                    parentNode = ((LinkNode)column.GetPropertyNode()).KeyNode(wKeyKind);
                }
                return parentNode;
            }
        }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="nodeSelectorControl"/>
		/// <param name="transaction"></param>
        public ReadOnlyKeyKindManager(Column column,
			Data.KeyKind keyKind, INodeSelectorControl nodeSelectorControl, BaseTransaction transaction)
			: base(column, false, nodeSelectorControl, transaction)
		{
			this.keyKind = keyKind;
        }

        protected override void initNodeSelectorControl(BaseTransaction transaction)
        {
			IWritableNodeBaptizer nodeBaptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;
			// The selector lists nodes of the resolved key kind's parenthood kind and is given
			// false where the related class passes allowNull. The column's baptizer is used only
			// when the column asks for it.
			nodeSelectorControl.Init(wKeyKind.ParenthoodKind,
                column.WrappingWayVertices, iconManager, viewNodeBaptizer,
				nodeBaptizer, column.ColumnContainer.NodeDisplayer, column.ExpressionParser,
				column.ComboBoxBehavior, column.DataTypeGetterSorter, column.ColumnContainer.RoleNode, false,
                column.AlphabeticalSorting);
        }

        /// <summary>
        /// The name of the column manager.
        /// </summary>
        /// <param name="transaction">A writable transaction</param>
        /// <returns>A string representing the column manager.</returns>
        public override string NameIndexer(BaseTransaction transaction)
        {
            // The name is the parenthood kind's code, then "By", then the key kind's version; for
            // example, code "Owner" with version 2 gives "OwnerBy2".
            return keyKind.ParenthoodKind.GetCode(transaction) + "By" + keyKind.GetVersion(transaction);
        }

        protected override void setValueInBuffer(BaseTransaction transaction)
        {
            // Nothing to do since nothing has been modified by this manager (it's read-only).
        }

        protected override Node evaluateNodeValueInBuffer()
        {
            return ParentNode;
        }

        /// <summary>
        /// The value comes only from the link itself; neither a default nor an expression is ever
        /// selected to replace it.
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

        protected override Node evaluateNodeExpression(Multithreading.BaseTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override bool evaluateIsMandatory(Multithreading.BaseTransaction transaction)
        {
            return false;
        }

        protected override object evaluateValueInNodeSet(BaseTransaction transaction)
        {
            return ParentNode;
        }
    }
}
