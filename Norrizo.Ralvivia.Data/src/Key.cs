using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Keys are tree fields used to uniquely identify a child node within its tree.
    /// They are deletable, renameable and can be uniques if keygroup is not null.
    /// They are contained by the TreeKind at the imagePosition given by the kindPosition field. 
    /// Ex : keys.Add(newKey); keys.Position=1; //then record is performed by the update method via the kindPosition
    /// </summary>
    public abstract class Key : TransactionalResource, IKindFeature, INodeValueIndexer
    {
        private KeyContent committedKeyContent = new KeyContent();

        protected Key(TreeKind ownerKind, Type dataType, BaseTransaction transaction)
            : base(ownerKind.DataSource)
        {
            // The data type is set before the key is registered with its owner kind, so the kind
            // never sees a key without a type.
            getEditableContent(transaction).dataType = dataType;
            ownerKind.setKey(this, transaction);
        }

        public abstract string ToString(BaseTransaction transaction);

        // IKindFeature implementation
        Kind IKindFeature.Kind { get { return committedKeyContent.treeKind; } }
        public TreeKind GetTreeKind(BaseTransaction transaction) {
            return getReadableContent(transaction).treeKind;
        }
        internal void setTreeKind(TreeKind value, BaseTransaction transaction) {
            getEditableContent(transaction).treeKind = value;
        }

        // getters and setters
        public Type GetDataType(BaseTransaction transaction)
        {
            return getReadableContent(transaction).dataType;
        }

        public string GetCode(BaseTransaction transaction)
        {
            return getReadableContent(transaction).code;
        }
        /// <summary>
        /// Don't forget to rename any persistent reference of this key. Please consider using RenameKey in TreeNode.
        /// </summary>
        public void SetCode(string value, BaseTransaction transaction)
        {
            // Only the code stored in this transaction changes; nodes or other data that refer to
            // the old code keep it.
            getEditableContent(transaction).code = value;
        }

        public bool GetIsDeleted(BaseTransaction transaction)
        {
            return getReadableContent(transaction).isDeleted;
        }

        internal void setIsDeleted(Boolean value, BaseTransaction transaction)
        {
            getEditableContent(transaction).isDeleted = value;
        }

        public string GetDescription(BaseTransaction transaction)
        {
            return getReadableContent(transaction).description;
        }

        public void SetDescription(string value, BaseTransaction transaction)
        {
            getEditableContent(transaction).description = value;
        }

        /// <summary>
        /// The indexed value is the node's key, so any node passed here must be a TreeNode or the
        /// cast throws.
        /// </summary>
        object INodeValueIndexer.GetValue(Node n, BaseTransaction transaction)
        {
            return ((TreeNode)n).GetKey(transaction);
        }

        public virtual void CheckConstraintsOnSet(NodeGuid parentNodeGuid, TreeNode node, object newValue, BaseTransaction transaction)
        {
            if (node.GetIsDeleted(transaction))
                throw new ConstraintException("DeletedNodeKeyAccess", ToString(transaction), node);
            // A null value passes the type check, and the uniqueness check below skips null as
            // well.
            checkDataType(node, newValue, transaction);
            if (node.NodeSet.ConstraintsMode == ConstraintsMode.Full)
            {
                // it relieves us to iterate through sons at transaction end
                // so that the indexes are no longer needed in Full mode
                // An object-db uses full db constraints in any case
                checkUniqueInParent(parentNodeGuid, node, newValue, transaction);
            }
        }

        public virtual void CheckConstraintsAfterTransaction(TreeNode node, BaseTransaction transaction)
        {
        }

        #region private methods
        private void checkDataType(TreeNode node, Object newValue, BaseTransaction transaction)
        {
            Type dataType = GetDataType(transaction);
            // Types must match exactly, so a subclass or a boxed value of another numeric type is
            // rejected.
            if (newValue != null && newValue.GetType() != dataType)
                throw new ConstraintException("ConstraintWrongDataType", newValue.GetType().Name, dataType.Name, node);
        }

        private void checkUniqueInParent(NodeGuid parentNodeGuid, TreeNode node, object newValue, BaseTransaction transaction)
        {
            if (parentNodeGuid != null && parentNodeGuid.IsLoadedAndExists(transaction))
            {
                Node parent = parentNodeGuid.GetNode(transaction);
                if (parent != null && newValue != null)
                {
                    TreeNode existingNode = parent.transactionalNode.GetChild(
                        GetTreeKind(transaction).GetParentRelation(transaction),
                        newValue,
                        transaction);
                    // A child already found under the same key is only a conflict when it is
                    // another node, so setting a node to its current key succeeds.
                    if (existingNode != null && existingNode != node)
                        throw new ConstraintException("ConstraintKeyValueNotUniqueInParent", newValue, existingNode);
                }
            }
        }
        #endregion

        #region committedObject & clone
        protected override System.ICloneable committedContent
        {
            get { return committedKeyContent; }
            set { committedKeyContent = (KeyContent)value; }
        }

        internal KeyContent getEditableContent(BaseTransaction transaction)
        {
            // Writes need a transaction; reads without one fall back to committed content.
            if (transaction == null) throw new ArgumentNullException("transaction");
            return (KeyContent)transaction.GetContent(true, this);
        }

        internal KeyContent getReadableContent(BaseTransaction transaction)
        {
            // A null transaction reads the committed state directly and logs a warning with the
            // thread name.
            if (transaction == null)
            {
                Log.Warning("A Key was read from a null transaction in " + System.Threading.Thread.CurrentThread.Name);
                return committedKeyContent;
            }
            return (KeyContent)transaction.GetContent(false, this);
        }
        #endregion committedObject & clone

        public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
        }
    }
}
