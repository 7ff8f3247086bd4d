/*
 * Holds the transactional state of one node: its content (kind, key and deletion flags), a value
 * per field, one parent per parent relation and a child list per child relation, each kept in a
 * transactional dictionary bound to the kind's data source. Reads go through the given
 * transaction's content, and only a null transaction falls back to the committed content. Writes
 * need a non-null transaction, and a Transaction first registers the owning node as modified.
 * Parent and child links are kept on both sides: SetParent, SetKey and Delete reach into the other
 * node's NodeGuid or TransactionalNode to update the matching child list or parent slot. Child
 * lists may start unloaded and are filled through the node set's dynamic loading, guarded by its
 * lazy-loading semaphore.
 */
namespace Norrizo.Ralvivia.Data
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Tools.Common;

    
    /// <summary>
    /// Serves exactly one Node, sourceNode. The base class is built with the kind's data source and
    /// reaches the committed content through the committedContent override.
    /// </summary>
    internal class TransactionalNode : TransactionalResource, IDisposable
    {
        /// <summary>
        /// The node this object belongs to. It is registered as modified on writes, asked for
        /// constraint checks, and turned into the NodeGuid that parents and children use to refer
        /// back to it.
        /// </summary>
        private readonly Node sourceNode;
        /// <summary>
        /// Taken from the kind once, in the constructor. It supplies the lazy-loading semaphore,
        /// the dynamic loading calls and the settings that decide whether new child lists start
        /// loaded.
        /// </summary>
        private readonly NodeSet nodeSet;

        /// <summary>
        /// Exposes the typed committed content to the base class as ICloneable. The setter casts,
        /// so anything assigned here must be a NodeContent or an InvalidCastException is thrown.
        /// </summary>
        protected override ICloneable committedContent
        {
            get { return committedNodeContent; }
            set { committedNodeContent = (NodeContent)value; }
        }

        /// <summary>
        /// Committed content, read directly only when a null transaction is passed to
        /// getReadOnlyNodeContent and by _RemoveParentReference. Dispose sets it to null.
        /// </summary>
        private NodeContent committedNodeContent;

        /// <summary>
        /// Holds a value per Field of the current kind, with null meaning no value. It is seeded
        /// from the kind at construction and reshaped by SetKind, addField and deleteField.
        /// </summary>
        internal TransactionalDictionary<Field, object> fieldValuesDictionary;
        /// <summary>
        /// Maps each parent relation key (a State, a relation object or a ContributorList) to the
        /// parent's NodeGuid. Having no parent is stored as a NodeGuid with Guid.Empty, so the key
        /// stays in place for a later SetParent.
        /// </summary>
        internal TransactionalDictionary<object, NodeGuid> parentsDictionary;
        /// <summary>
        /// Dictionary between parent relation and child list.
        /// </summary>
        internal TransactionalDictionary<object, ChildrenInformations> childrenDictionary;

        /// <summary>
        /// The constraint check is entirely the source node's; this object adds nothing to it.
        /// </summary>
        public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
            sourceNode.CheckConstraintsAfterTransaction(transaction);
        }

        /// <summary>
        /// Every read-only getter (GetKey, GetKind, GetIsDeleted, GetToBeDeleted) comes through
        /// here. With a null transaction it logs a warning that names the current thread and wraps
        /// the committed content. Otherwise it asks the transaction for its content with the read
        /// flag (false).
        /// </summary>
        internal ReadOnlyNodeContent getReadOnlyNodeContent(BaseTransaction transaction)
        {
            if (transaction == null)
            {
                Log.Warning("A TransactionalNode was read from a null transaction in " + Thread.CurrentThread.Name);
                return new ReadOnlyNodeContent(committedNodeContent);
            }
            return new ReadOnlyNodeContent((NodeContent)transaction.GetContent(false, this));
        }

        /// <summary>
        /// Gets content for edition and registers a modification to be saved at the end of transaction.
        /// If parameter modificationType is ModificationType.None, no modification shall be registered.
        /// </summary>
        /// <param name="modificationType"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        private NodeContent getEditableNodeContent(ModificationType modificationType, BaseTransaction transaction)
        {
            // Edits have no committed fallback: a null transaction is rejected with
            // ArgumentException before anything is registered or returned.
            if (transaction == null)
            {
                throw new ArgumentException("Can not modify NodeSet with a null transaction.");
            }
            // Only a Transaction registers the node, and ModificationType.None skips registration
            // entirely. Other BaseTransaction types, and callers such as SetToBeDeleted and
            // addChildReference, still get editable content but record no modification.
            if (transaction is Transaction && modificationType != ModificationType.None)
            {
                ((Transaction)transaction).registerModifiedNode(sourceNode, modificationType);
            }
            
            /* Here we can (and should be able to) update values against committed or transaction content,
               since we have registered modification type with method transaction.registerModifiedNode before that. */
            return (NodeContent)transaction.GetContent(true, this);
        }

        /// <summary>
        /// The committed content starts with only Kind set. The three dictionaries are seeded from
        /// the kind's empty field values, parent slots and child lists, all read through the given
        /// transaction.
        /// </summary>
        public TransactionalNode(Node source, Kind kind, BaseTransaction transaction)
            : base(kind.DataSource)
        {
            sourceNode = source;
            nodeSet = kind.NodeSet;
            
            committedNodeContent = new NodeContent();
            committedNodeContent.Kind = kind;

            fieldValuesDictionary = new TransactionalDictionary<Field,object>(kind.getEmptyFieldValues(transaction), kind.DataSource);
            parentsDictionary = new TransactionalDictionary<object, NodeGuid>(kind.getEmptyParentsDictionary(transaction), kind.DataSource);
            childrenDictionary = new TransactionalDictionary<object, ChildrenInformations>(kind.getEmptyChildrenInformations(transaction), kind.DataSource);
        }

        /// <summary>
        /// Registers an Update for a Transaction, then normalises the value before storing it for
        /// this transaction. A null value always takes the last branch and is stored as is.
        /// </summary>
        public void SetFieldValue(Field field, object value, BaseTransaction transaction)
        {
            if (transaction is Transaction)
            {
                ((Transaction)transaction).registerModifiedNode(sourceNode, ModificationType.Update);
            }
            // DateTime.SpecifyKind only relabels the value and does not convert it. For example, a
            // 10:00 Unspecified value on a time-zone-invariant field is stored as 10:00 Utc; on
            // any other DateTimeField it becomes 10:00 Local.
            if (value is DateTime && field is DateTimeField)
            {
                DateTime finalDate;
                finalDate = DateTime.SpecifyKind((DateTime)value, ((DateTimeField)field).GetTimeZoneInvariant(transaction) ? DateTimeKind.Utc : DateTimeKind.Local);

                this.fieldValuesDictionary[field, transaction] = finalDate;
            }
            else if (field is DecimalField && value != null)
            {
                // The value must be a boxed decimal, or the cast throws. Math.Round on decimal
                // rounds halves to even: with two decimals, 2.345m becomes 2.34 and 2.355m becomes
                // 2.36.
                this.fieldValuesDictionary[field, transaction] = Math.Round((decimal)value, DecimalField.Decimals);
            }
            else this.fieldValuesDictionary[field, transaction] = value;
        }

        /// <summary>
        /// Reads the value as this transaction sees it. Nothing is loaded or registered.
        /// </summary>
        public object GetFieldValue(Field field, BaseTransaction transaction)
        {
            return this.fieldValuesDictionary[field, transaction];
        }


        /// <summary>
        /// Reads the key from the transaction's content, or from the committed content when the
        /// transaction is null.
        /// </summary>
        public object GetKey(BaseTransaction transaction)
        {
            return getReadOnlyNodeContent(transaction).Key;
        }

        /// <summary>
        /// Sets key value
        /// </summary>
        /// <param name="value"> null, string, decimal, dateTime</param>
        /// <param name="transaction"></param>
        public void SetKey(object value, BaseTransaction transaction)
        {
            // Registers the Update and fetches editable content before anything else. The key
            // definition and parent relation come from the current kind cast to TreeKind, so
            // calling this on a node whose kind is not a TreeKind throws InvalidCastException.
            NodeContent nodeContent = getEditableNodeContent(ModificationType.Update, transaction);

            Key key = ((TreeKind)this.GetKind(transaction)).GetKey(transaction);
            TreeParentRelation parentRelation = ((TreeKind)this.GetKind(transaction)).GetParentRelation(transaction);

            // A DateTime key is truncated to the key's accuracy. For instance, Hour accuracy keeps
            // the year, month, day and hour and zeroes the minutes, seconds and milliseconds. An
            // accuracy not listed in the switch leaves the value unchanged, and a value that is
            // not a DateTime makes the cast throw.
            if (key is DateTimeKey)
            {
                DateTimeKey keyOfTransactionalNode = (DateTimeKey) ((TreeKind)this.GetKind(transaction)).GetKey(transaction);
                DateTime originalValue = (DateTime) value;
                DateTime newValue = originalValue;

                switch (keyOfTransactionalNode.GetAccuracy(transaction))
                {
                    case DateTimeKeyAccuracy.Year:
                        newValue = new DateTime(originalValue.Year, 1, 1, 0, 0, 0, 0);
                        break;
                    case DateTimeKeyAccuracy.Month:
                        newValue = new DateTime(originalValue.Year, originalValue.Month, 1, 0, 0, 0, 0);
                        break;
                    case DateTimeKeyAccuracy.Day:
                        newValue = new DateTime(originalValue.Year, originalValue.Month, originalValue.Day, 0, 0, 0, 0);
                        break;
                    case DateTimeKeyAccuracy.Hour:
                        newValue = new DateTime(originalValue.Year, originalValue.Month, originalValue.Day, originalValue.Hour, 0, 0, 0);
                        break;
                    case DateTimeKeyAccuracy.Minute:
                        newValue = new DateTime(originalValue.Year, originalValue.Month, originalValue.Day, originalValue.Hour, originalValue.Minute, 0, 0);
                        break;
                    case DateTimeKeyAccuracy.Second:
                        newValue = new DateTime(originalValue.Year, originalValue.Month, originalValue.Day, originalValue.Hour, originalValue.Minute, originalValue.Second, 0);
                        break;
                }
                // The DateTime constructors above yield an Unspecified kind. SpecifyKind then
                // marks the key Utc or Local from the key's time-zone setting, without shifting
                // the clock value.
                DateTime finalDate = DateTime.SpecifyKind(newValue, keyOfTransactionalNode.GetTimeZoneInvariant(transaction) ? DateTimeKind.Utc : DateTimeKind.Local);
  
                nodeContent.Key = finalDate;
            }
            else if (key is DecimalKey)
            {
                // Rounded the same way as decimal field values in SetFieldValue, so the key and a
                // decimal field keep the same precision.
                nodeContent.Key = Math.Round((decimal)value, DecimalField.Decimals);
            }
            else nodeContent.Key = value;

            //Only node with a TreeParentRelation must be moved
            if (parentRelation != null)
            {
                // Because the key changed, the parent's child list under the tree relation is
                // flagged as modified in this transaction. This is skipped when the parent slot is
                // null or the parent is not loaded or does not exist.
                NodeGuid parentNodeGuid = this.GetParentNodeGuid(parentRelation, transaction);
                if (parentNodeGuid != null &&
                    parentNodeGuid.IsLoadedAndExists(transaction))
                {
                    // RegisterTransaction comes before the per-transaction Modified slot is
                    // written. This is the same order used for every per-transaction edit of a
                    // ChildrenInformations in this class.
                    parentNodeGuid.GetNode(transaction).transactionalNode.childrenDictionary[parentRelation, transaction].RegisterTransaction(transaction);
                    parentNodeGuid.GetNode(transaction).transactionalNode.childrenDictionary[parentRelation, transaction].Modified[transaction] = true;
                }
            }
        }

        /// <summary>
        /// Switches the node to newKind and reshapes its field values, parent slots and child lists
        /// to match. It then checks that the parent relation the new kind needs is already present.
        /// Fields present in both kinds keep their values. For example, with old fields {A, B} and
        /// new fields {B, C}, A is logged and removed, B is kept and C is added with null.
        /// </summary>
        public void SetKind(Kind newKind, BaseTransaction transaction)
        {
            NodeContent content = getEditableNodeContent(ModificationType.Update, transaction);
            Kind oldKind = content.Kind;
            content.Kind = newKind;

            //Fields
            List<Field> remainingFields = new List<Field>(newKind.Fields[transaction]);

            // Each field found in remainingFields is struck off. What is left over afterwards are
            // the new kind's fields that have no entry yet.
            foreach (Field field in this.fieldValuesDictionary.GetKeys(transaction))
            {
                if (!remainingFields.Remove(field))
                {
                    Log.CodeDebug
                    (
                        "Field '" + field.ToString(transaction) +
                        "' : removing value '" + fieldValuesDictionary[field, transaction] + "'"
                    );
                    this.fieldValuesDictionary.Remove(field, transaction);
                }
            }
            foreach (Field field in remainingFields)
            {
                this.fieldValuesDictionary.Add(field, null, transaction);
            }

            //Parents
            List <State> remainingStates = new List<State>(newKind.States[transaction]);
            // The keys are copied into a new list first because the loop removes entries. Only
            // State keys are reconciled here; other parent relations are left untouched and are
            // checked at the end.
            foreach (object parentRelation in new List<object>(this.protectedParentsDicoKeys(transaction)))
            {
                if (parentRelation is State &&
                    !remainingStates.Remove((State)parentRelation))
                {
                    parentsDictionary.Remove((State)parentRelation, transaction);
                }
            }
            foreach (State kindRelation in remainingStates)
            {
                // A state added by the new kind starts with an empty-Guid parent of the state's
                // kind, the same placeholder that addParentKey uses.
                parentsDictionary.Add(kindRelation, NodeGuid.Get(Guid.Empty, kindRelation.GetStateKind(transaction), transaction), transaction);
            }
            
            //Children
            List<object> remainingIndexers = new List<object>();

            // The child keys the new kind expects are gathered from five sources: child states,
            // tree relations, only relations, key kinds and heap contributor lists.
            foreach (State state in newKind.ChildStates[transaction])
            {
                remainingIndexers.Add(state);
            }

            foreach (TreeParentRelation kindRelation in newKind.ChildTreeKinds.GetParentKeyKinds(transaction))
            {
                remainingIndexers.Add(kindRelation);
            }

            foreach (OnlyParentRelation kindRelation in newKind.ChildOnlyKinds.GetParentKeyKinds(transaction))
            {
                remainingIndexers.Add(kindRelation);
            }

            foreach (KeyKind kindRelation in newKind.ChildKeyKinds[transaction])
            {
                remainingIndexers.Add(kindRelation);
            }

            foreach (ContributorList kindRelation in newKind.ChildHeapKinds.GetChildContributors(transaction))
            {
                remainingIndexers.Add(kindRelation);
            }

            // Existing child keys the new kind still uses keep their lists, including loaded
            // children. The remaining keys are removed.
            foreach (object tag in new List<object>(this.protectedChildrenDicoKeys(transaction)))
            {
                if (!remainingIndexers.Remove(tag))
                {
                    childrenDictionary.Remove(tag, transaction);
                }
            }
            foreach (object kindRelation in remainingIndexers)
            {
                // A newly added child list starts loaded and empty whatever the lazy-loading mode,
                // unlike in addChildrenKeys. The second flag marks tree relations.
                childrenDictionary.Add(kindRelation, new ChildrenInformations(true, kindRelation is TreeParentRelation, nodeSet), transaction);
            }
            
            // The parent relations of the new kind must already be keys in parentsDictionary; for
            // a LinkKind that means every one of its KeyKinds. Since only State keys were added
            // above, these keys must come from the old kind. The check runs after all three
            // dictionaries have been reshaped.
            if (newKind is LinkKind)
            {
                LinkKind newLinkKind = (LinkKind)newKind;
                foreach(KeyKind newKeyKind in newLinkKind.KeyKinds[transaction])
                {
                    if (!this.parentsDictionary.ContainsKey(newKeyKind, transaction))
                    {
                        throw new ConstraintException("ConstraintSetKindFailedBecauseOfDifferentParentRelation",
                            this.sourceNode.ToString(), oldKind.ToString(), newLinkKind.ToString());
                    }
                } 
            }
            else if (newKind is TreeKind)
            {
                TreeKind newTreeKind = (TreeKind)newKind;
                TreeParentRelation newParentRelation = newTreeKind.GetParentRelation(transaction);

                if (!this.parentsDictionary.ContainsKey(newParentRelation, transaction))
                {
                    throw new ConstraintException("ConstraintSetKindFailedBecauseOfDifferentParentRelation",
                        this.sourceNode.ToString(), oldKind.ToString(), newTreeKind.ToString());
                }
            }
            else if (newKind is OnlyKind)
            {
                OnlyKind newOnlyKind = (OnlyKind)newKind;
                OnlyParentRelation newParentRelation = newOnlyKind.GetParentRelation(transaction);

                if (!this.parentsDictionary.ContainsKey(newParentRelation, transaction))
                {
                    throw new ConstraintException("ConstraintSetKindFailedBecauseOfDifferentParentRelation",
                        this.sourceNode.ToString(), oldKind.ToString(), newOnlyKind.ToString());
                }
            }
            else if (newKind is HeapKind)
            {
                HeapKind newHeapKind = (HeapKind)newKind;
                ContributorList newParentRelation = newHeapKind.GetContributorKinds(transaction);

                if (!this.parentsDictionary.ContainsKey(newParentRelation, transaction))
                {
                    throw new ConstraintException("ConstraintSetKindFailedBecauseOfDifferentParentRelation",
                        this.sourceNode.ToString(), oldKind.ToString(), newHeapKind.ToString());
                }
            }
        }

        /// <summary>
        /// Reads the kind from the transaction's content, or from the committed content when the
        /// transaction is null.
        /// </summary>
        public Kind GetKind(BaseTransaction transaction)
        {
            return getReadOnlyNodeContent(transaction).Kind;
        }

                
        /// <summary>
        /// Reads the deleted flag that Delete sets.
        /// </summary>
        public bool GetIsDeleted(BaseTransaction transaction)
        {
            return getReadOnlyNodeContent(transaction).IsDeleted;
        }

        /// <summary>
        /// Reads the flag that SetToBeDeleted sets.
        /// </summary>
        public bool GetToBeDeleted(BaseTransaction transaction)
        {
            return getReadOnlyNodeContent(transaction).ToBeDeleted;
        }
        
 
        /// <summary>
        /// Passes ModificationType.None, so only the flag in the transaction's content changes and
        /// the node is not registered as modified.
        /// </summary>
        public void SetToBeDeleted(bool value, BaseTransaction transaction)
        {
            getEditableNodeContent(ModificationType.None, transaction).ToBeDeleted = value;
        }

        /// <summary>
        /// Replaces the whole child list for one relation. A Contributor is first resolved to the
        /// ContributorList key that contains it. Duplicate Guids are rejected before anything
        /// changes: two entries that share a Guid throw ArgumentException. The lock on the list is
        /// held only during this check.
        /// </summary>
        internal void setChildrenReferences(IKindRelation parentRelation, List<NodeGuid> childrenNodeGuids, BaseTransaction transaction)
        {
            object indexer = checkContributorRelation(parentRelation, true, transaction);

            lock (childrenNodeGuids)
            {
                List<Guid> guids = new List<Guid>();
                foreach (NodeGuid nodeGuid in childrenNodeGuids)
                {
                    if (guids.Contains(nodeGuid.Guid))
                    {
                        throw new ArgumentException("Trying to add two NodeGuids with same Guid '" + nodeGuid.Guid + "'");
                    }
                    guids.Add(nodeGuid.Guid);
                }
            }
            // The list is marked loaded before it is filled, whatever the transaction type.
            childrenDictionary[indexer, transaction].Loaded = true;
            if (transaction is LazyLoadingTransaction)
            {
                // Lazy-loading transactions write the given children straight into the committed
                // child list.
                childrenDictionary[indexer, transaction].SetCommitedChildren(childrenNodeGuids, transaction);
            }
            else
            {
                if (transaction is WritingNoConstraintsTransaction)
                {
                    //No changes on commited values. No change on values of transaction's children.
                    childrenDictionary[indexer, transaction].SetCommitedChildren(childrenNodeGuids, transaction);
                }
                else
                {
                    // Other transactions record a difference instead: Removed starts as the list's
                    // current Children, and each new child is added to Added and struck from
                    // Removed. For example, with Children {a, b} and new {b, c}, Removed ends as
                    // {a} and Added gains b and c. Added is not cleared first.
                    childrenDictionary[indexer, transaction].RegisterTransaction(transaction);
                    childrenDictionary[indexer, transaction].Removed[transaction] = new List<NodeGuid>(childrenDictionary[indexer, transaction].Children);
                    foreach (NodeGuid childNodeGuid in childrenNodeGuids)
                    {
                        childrenDictionary[indexer, transaction].Added[transaction].Add(childNodeGuid);
                        if (childrenDictionary[indexer, transaction].Removed[transaction].Contains(childNodeGuid))
                        {
                            childrenDictionary[indexer, transaction].Removed[transaction].Remove(childNodeGuid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one child under a relation, reading content with ModificationType.None so no
        /// modification is registered. Only relations and contributor relations go through
        /// setChildrenReferences with a one-item list, so the child replaces the whole list rather
        /// than joining it.
        /// </summary>
        internal void addChildReference(IKindRelation parentRelation, NodeGuid childNodeGuid, BaseTransaction transaction)
        {
            NodeContent content = getEditableNodeContent(ModificationType.None, transaction);
            object indexer = checkContributorRelation(parentRelation, true, transaction);

            if (parentRelation is OnlyParentRelation)
            {
                List<NodeGuid> nodeGuidsList = new List<NodeGuid>();
                nodeGuidsList.Add(childNodeGuid);
                setChildrenReferences(parentRelation, nodeGuidsList, transaction);
            }
            else if (parentRelation is Contributor)
            {
                List<NodeGuid> nodeGuidsList = new List<NodeGuid>();
                nodeGuidsList.Add(childNodeGuid);
                setChildrenReferences(parentRelation, nodeGuidsList, transaction);
            }
            else
            {
                // The no-constraints and lazy-loading transactions change the committed children
                // directly.
                if ((transaction is WritingNoConstraintsTransaction) || (transaction is LazyLoadingTransaction))
                {
                    childrenDictionary[indexer, transaction].AddToCommitedChildren(childNodeGuid, transaction);
                }
                else
                {
                    // Other transactions record the addition once, and an addition cancels a
                    // pending removal of the same child in this transaction.
                    childrenDictionary[indexer, transaction].RegisterTransaction(transaction);
                    if (!childrenDictionary[indexer, transaction].Added[transaction].Contains(childNodeGuid))
                    {
                        childrenDictionary[indexer, transaction].Added[transaction].Add(childNodeGuid);
                        if (childrenDictionary[indexer, transaction].Removed[transaction].Contains(childNodeGuid))
                        {
                            childrenDictionary[indexer, transaction].Removed[transaction].Remove(childNodeGuid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the child list for the relation still has to be loaded. A Contributor is
        /// resolved to its ContributorList key first.
        /// </summary>
        internal bool isNotLoadedChildrenReferences(IKindRelation parentRelation, BaseTransaction transaction)
        {
            object indexer = checkContributorRelation(parentRelation, true, transaction);
            return !childrenDictionary[indexer, transaction].Loaded;
        }

        /// <summary>
        /// The mirror of addChildReference for every relation type, with a removal cancelling a
        /// pending addition. The key is used as given, with no contributor resolution, so callers
        /// pass the key stored in their own parent dictionary, as Delete and SetParent do.
        /// </summary>
        internal void removeChildReference(object parentRelation, NodeGuid childNodeGuid, BaseTransaction transaction)
        {
            if (transaction is WritingNoConstraintsTransaction || transaction is LazyLoadingTransaction)
            {
                childrenDictionary[parentRelation, transaction].RemoveFromCommitedChildren(childNodeGuid, transaction);
            }
            else
            {
                childrenDictionary[parentRelation, transaction].RegisterTransaction(transaction);
                if (!childrenDictionary[parentRelation, transaction].Removed[transaction].Contains(childNodeGuid))
                {
                    childrenDictionary[parentRelation, transaction].Removed[transaction].Add(childNodeGuid);
                    if (childrenDictionary[parentRelation, transaction].Added[transaction].Contains(childNodeGuid))
                    {
                        childrenDictionary[parentRelation, transaction].Added[transaction].Remove(childNodeGuid);
                    }
                }
            }
        }

        /// <summary>
        /// Determine indexer value from relation
        /// </summary>
        /// <param name="parentRelation"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        private object checkContributorRelation(IKindRelation parentRelation, bool checkChildren, BaseTransaction transaction)
        {
            // Turns a relation into the dictionary key that stores it. A Contributor maps to the
            // first ContributorList key that contains it, searched among the child keys or the
            // parent keys depending on checkChildren, and to null when no such key exists. Any
            // other relation is its own key.
            object indexer = null;
            if (parentRelation is Contributor)
            {
                IEnumerable<object> keys;
                if (checkChildren) keys = protectedChildrenDicoKeys(transaction);
                else keys = protectedParentsDicoKeys(transaction);
                foreach (object key in keys)
                {
                    if (key is ContributorList && ((ContributorList)key).contributors.Contains((Contributor)parentRelation, transaction))
                    {
                        return key;
                    }
                }
                return indexer;
            }
            else return parentRelation;
        }

        /// <summary>
        /// Throws for the first node in the list that is already deleted in this transaction. An
        /// empty list passes, and the list is not changed.
        /// </summary>
        public void CheckDelete(List<Node> nodesToDelete, BaseTransaction transaction)
        {
            foreach (Node node in nodesToDelete)
            {
                if (node.GetIsDeleted(transaction))
                {
                    throw new ConstraintException("DeletedNodeDeleteAccess", node);
                }
            }
        }


        /// <summary>
        /// Sets IsDeleted under a Delete registration, then unlinks the node on both sides. Every
        /// non-null parent slot is passed to removeChildReference, including empty-Guid
        /// placeholders. The key sets are copied before iterating because the calls change linked
        /// dictionaries.
        /// </summary>
        public void Delete(List<Node> nodesToDelete, BaseTransaction transaction)
        {
            //Set isDeleted flag            
            getEditableNodeContent(ModificationType.Delete, transaction).IsDeleted = true;
            
            // Delete references from parents to this node
            foreach (object parentRelation in new List<object>(protectedParentsDicoKeys(transaction)))
            {
                NodeGuid parentNodeGuid = parentsDictionary[parentRelation, transaction];
                if (parentNodeGuid != null)
                {
                    parentNodeGuid.removeChildReference(parentRelation, NodeGuid.Get(sourceNode, transaction), transaction);
                }
            }

            // Delete references from children to this node
            foreach (object parentRelation in new List<object>(this.protectedChildrenDicoKeys(transaction)))
            {
                // Children come from the per-transaction view of the list; this call does not run
                // dynamic loading.
                List<NodeGuid> children = childrenDictionary[parentRelation, transaction].GetChildren(transaction);
                foreach (NodeGuid childNodeGuid in children)
                {
                    // Only children that are loaded and exist and are not in the same delete batch
                    // have their parent slot reset. Children being deleted together with this node
                    // keep their link.
                    if (childNodeGuid.IsLoadedAndExists(transaction) &&
                        !nodesToDelete.Contains(childNodeGuid.GetNode(transaction)))
                    {
                        // The child's parent slot is keyed by the same relation object as this
                        // node's child list, so the same key is passed to the child.
                        childNodeGuid.GetNode(transaction).transactionalNode._RemoveParentReference(parentRelation, NodeGuid.Get(sourceNode, transaction), transaction);
                    }
                }
            }
        }
        
        /// <summary>
        /// Moves the node under a new parent in four ordered steps. It registers the Update,
        /// detaches from the old parent, stores the new parent and attaches to it. A null parent
        /// stores an empty-Guid NodeGuid of the relation's parent kind, and attaching is skipped.
        /// </summary>
        public void SetParent(IKindRelation relation, NodeGuid parent, BaseTransaction transaction)
        {
            NodeContent content = getEditableNodeContent(ModificationType.Update, transaction);

            // The indexer is resolved against the parent keys. A Contributor becomes its
            // ContributorList key here, and becomes the matching child key again inside the new
            // parent's addChildReference.
            object indexer = checkContributorRelation(relation, false, transaction);

            // Debug.Assert runs only in debug builds. It checks that the source node points back
            // to this instance, since the child reference passed to the parents is built from
            // sourceNode.
            System.Diagnostics.Debug.Assert(this.sourceNode.transactionalNode == this);

            NodeGuid currentParentNodeGuid = parentsDictionary[indexer, transaction];

            // on enlève cette liaison de la collection des enfants de l'ancien parent
            if (currentParentNodeGuid != null &&
                !currentParentNodeGuid.IsNull &&
                currentParentNodeGuid.IsLoadedAndExists(transaction))
            {
                // The old parent's child list is updated only when it is a real, loaded node that
                // exists. Otherwise it is left as it is.
                currentParentNodeGuid.removeChildReference(indexer, NodeGuid.Get(sourceNode, transaction), transaction);
            }

            // on rajoute le parent dans le champ "parent", même si c'est un parent null
            parentsDictionary[indexer, transaction] = parent ?? NodeGuid.Get(Guid.Empty, relation.GetParentKind(transaction), transaction);

            // puis on appelle la méthode addChildReference sur l'objet parent
            if (parent != null)
            {
                parent.addChildReference(relation, NodeGuid.Get(sourceNode, transaction), transaction);
            }
        }

        /// <summary>
        /// Holds the node set's lazy-loading semaphore for the whole lookup, and releases it in
        /// finally even when an exception is thrown. The key is used as given, so for a Contributor
        /// the caller passes the ContributorList key.
        /// </summary>
        public Node GetParent(object parentRelation, BaseTransaction transaction)
        {
            try
            {
                nodeSet.lazyLoadingSemaphore.WaitOne();
                NodeGuid parentNodeGuid = parentsDictionary[parentRelation, transaction];
                if (parentNodeGuid != null)
                {
                    // An empty Guid or a parent that does not exist in this transaction both count
                    // as no parent, so null is returned.
                    if (parentNodeGuid.Guid == Guid.Empty ||
                        !parentNodeGuid.Exists.GetValue(transaction))
                    {
                        return null;
                    }
                    else
                    {
                        parentNodeGuid.LoadIfNeeded(transaction);
                        // If the parent is still not loaded after loading was tried, an
                        // ApplicationErrorException naming the node and the relation is thrown,
                        // with a suggestion attached.
                        if (!parentNodeGuid.IsLoaded(transaction))
                        {
                            ApplicationErrorException ex = new ApplicationErrorException("ParentNotReachableExceptionTitle", sourceNode.LogLink, parentRelation.ToString());
                            ex.AddSuggestion("ParentNotReachableExceptionSuggestion");
                            throw ex;
                        }
                        else
                        {
                            return parentsDictionary[parentRelation, transaction].GetNode(transaction);

                        }
                    }
                }
                else return null;
            }
            finally
            {
                nodeSet.lazyLoadingSemaphore.Release();
            }
        }

        /// <summary>
        /// Retourne le NodeGuid du Node parent. Ce NodeGuid peut être traité indépendamment de ses enfants.
        /// </summary>
        /// <param name="parentRelation"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        internal NodeGuid GetParentNodeGuid(object parentRelation, BaseTransaction transaction)
        {
            // Returns the raw slot without loading or taking the semaphore. The result may be null
            // or an empty-Guid placeholder.
            return parentsDictionary[parentRelation, transaction];
        }

        /// <summary>
        /// Retourne la liste des NodeGuids des Nodes parents, pour toutes les relations parentes.
        /// Ces NodeGuids peuvent être traités indépendamment de leurs enfants.
        /// </summary>
        /// <param name="transaction"></param>
        internal List<NodeGuid> GetParentsNodeGuids(BaseTransaction transaction)
        {
            // Collects one entry per parent key, including empty-Guid placeholders for relations
            // that have no parent.
            List<NodeGuid> parentsNodeGuids = new List<NodeGuid>();
            // NodeGuids to any parent
            foreach (object parentRelation in protectedParentsDicoKeys(transaction))
            {
                parentsNodeGuids.Add(this.parentsDictionary[parentRelation, transaction]);
            }
            return parentsNodeGuids;
        }

        private void _RemoveParentReference(object key, NodeGuid childNodeGuid, BaseTransaction transaction)
        {
            // Keeps the key and stores an empty-Guid placeholder in it rather than removing the
            // entry. The placeholder is built from this node's committed kind.
            parentsDictionary[key, transaction] = NodeGuid.Get(Guid.Empty, committedNodeContent.Kind, transaction);
        }
                
        private IEnumerable<object> protectedParentsDicoKeys(BaseTransaction transaction)
        {
            // Notifies the dictionary of the read, then copies the keys under a lock into a new
            // LinkedList. Callers can therefore iterate the snapshot while the dictionary changes.
            parentsDictionary.ReadingRequest(transaction);
            IEnumerable<object> parentRelations;
            lock (parentsDictionary)
            {
                parentRelations = new LinkedList<object>(parentsDictionary.GetKeys(transaction));
            }
            return parentRelations;
        }

        /// <summary>
        /// Same as the filtered overload with no kind filter.
        /// </summary>
        public List<Node> GetChildren(object parentRelation, BaseTransaction transaction)
        {
            return GetChildren(parentRelation, null, transaction);
        }

        public List<NodeGuid> GetChildrenNodeGuids(object parentRelation, BaseTransaction transaction)
        {
            // A deleted node may still read child lists that are already loaded, but it never
            // triggers loading. An unloaded list on a deleted node throws ConstraintException.
            if (this.GetIsDeleted(transaction) && !childrenDictionary[parentRelation, transaction].Loaded)
            {
                throw new ConstraintException("DeletedNodeChildrenAccess", parentRelation.ToString(), sourceNode.ToString(transaction));
            }
            IKindRelation relation = null;
            // For a heap list, the relation used for loading is the first contributor whose
            // ContributorKind this node's kind Is. If none matches, ArgumentException is thrown.
            if (parentRelation is ContributorList)
            {
                foreach (Contributor contributor in ((ContributorList)parentRelation).contributors[transaction])
                {
                    if (sourceNode.GetKind(transaction).Is(contributor.ContributorKind, transaction))
                    {
                        relation = contributor;
                        break;
                    }
                }
                if (relation == null)
                {
                    //Heap child is not assignable to ContributorList
                    throw new ArgumentException();
                }
            }
            else relation = (IKindRelation)parentRelation;

            // An unloaded list is filled through the node set, holding the semaphore and releasing
            // it in finally.
            if (!childrenDictionary[parentRelation, transaction].Loaded)
            {
                try
                {
                    nodeSet.lazyLoadingSemaphore.WaitOne();
                    nodeSet.DynamicNodeLoading(NodeGuid.Get(this.sourceNode, transaction), relation);
                }
                finally
                {
                    nodeSet.lazyLoadingSemaphore.Release();
                }
            }

            ChildrenInformations children = childrenDictionary[parentRelation, transaction];
            
            // The lock on the list covers the count and any reload. The count works on a snapshot
            // of Children.
            lock (children)
            {
                //Start a new dynamic loading if required.
                List<NodeGuid> cachedChildren = new List<NodeGuid>(children.Children);
                int unloadedChildrenCount = 0;
                foreach (NodeGuid childReferenceNodeGuid in cachedChildren)
                {
                    if (!childReferenceNodeGuid.IsLoaded(transaction))
                    {
                        unloadedChildrenCount++;
                    }
                }
                // More than eight unloaded children triggers one more load of the whole relation:
                // nine unloaded children reload the list, eight do not.
                if (unloadedChildrenCount > 8)
                {
                    Log.CodeDebug("Reloading, unloadedChildrenCount=" + unloadedChildrenCount + ", kindRelation=" + relation);
                    try
                    {
                        nodeSet.lazyLoadingSemaphore.WaitOne();
                        nodeSet.DynamicNodeLoading(NodeGuid.Get(this.sourceNode, transaction), relation);
                    }
                    finally
                    {
                        nodeSet.lazyLoadingSemaphore.Release();
                    }
                }

                // The result is the list as this transaction sees it, not the snapshot used for
                // counting.
                return children.GetChildren(transaction);
            }
        }

        /// <summary>
        /// Concatenates the children of every child key, so each list that is not yet loaded is
        /// loaded first.
        /// </summary>
        public List<NodeGuid> GetChildrenNodeGuids(BaseTransaction transaction)
        {
            List<NodeGuid> childrenNodeGuids = new List<NodeGuid>();
            foreach (object parentRelation in protectedChildrenDicoKeys(transaction))
            {
                childrenNodeGuids.AddRange(this.GetChildrenNodeGuids(parentRelation, transaction));
            }
            return childrenNodeGuids;
        }

        public List<NodeGuid> GetLoadedChildrenNodeGuids(BaseTransaction transaction)
        {
            List<NodeGuid> childrenNodeGuids = new List<NodeGuid>();
            foreach (object parentRelation in protectedChildrenDicoKeys(transaction))
            {
                // The filter is Children being non-null, not the Loaded flag. Any list that passes
                // still goes through GetChildrenNodeGuids and may be loaded there.
                if (childrenDictionary[parentRelation, transaction].Children != null)
                {
                    childrenNodeGuids.AddRange(this.GetChildrenNodeGuids(parentRelation, transaction));
                }
            }
            return childrenNodeGuids;
        }

        public List<NodeGuid> GetOneToOneChildrenNodeGuids(BaseTransaction transaction)
        {
            List<NodeGuid> childrenNodeGuids = new List<NodeGuid>();
            foreach (object indexer in protectedChildrenDicoKeys(transaction))
            {
                // Only OnlyParentRelation and ContributorList keys are read, the child lists that
                // setChildrenReferences and addChildReference replace rather than extend.
                if (indexer is OnlyParentRelation || indexer is ContributorList)
                {
                    childrenNodeGuids.AddRange(GetChildrenNodeGuids(indexer, transaction));
                }
            }
            return childrenNodeGuids;
        }

        /// <summary>
        /// With the list loaded, scans the visible loaded children and compares values with
        /// object.Equals, so a null value matches a null attribute. Otherwise it asks the node set
        /// to load just the matching child. Returns null when nothing matches.
        /// </summary>
        public TreeNode GetChild(TreeParentRelation treeRelation, Attribute uniqueInParentAttribute, object value, BaseTransaction transaction)
        {
            if (this.childrenDictionary[treeRelation, transaction].Loaded)
            {
                foreach (TreeNode inParentNode in this.GetChildren(treeRelation, transaction))
                {
                    if (object.Equals(uniqueInParentAttribute.GetValue(inParentNode, transaction), value))
                    {
                        return inParentNode;
                    }
                }
            }
            else
            {
                NodeGuid result = nodeSet.DynamicNodeLoading(nodeSet.GetNodeGuid(sourceNode.Guid, transaction), treeRelation, uniqueInParentAttribute, value);
                if (result != null)
                {
                    return (TreeNode)result.GetNode(transaction);
                }
            }
            return null;
        }

        /// <summary>
        /// The key-kind counterpart of the tree lookup above; the result is cast to LinkNode
        /// instead of TreeNode.
        /// </summary>
        public LinkNode GetChild(KeyKind keykind, Attribute uniqueInParentAttribute, object value, BaseTransaction transaction)
        {
            if (this.childrenDictionary[keykind, transaction].Loaded)
            {
                foreach (LinkNode inParentNode in this.GetChildren(keykind, transaction))
                {
                    if (object.Equals(uniqueInParentAttribute.GetValue(inParentNode, transaction), value))
                    {
                        return inParentNode;
                    }
                }
            }
            else
            {
                NodeGuid result = nodeSet.DynamicNodeLoading(nodeSet.GetNodeGuid(sourceNode.Guid, transaction), keykind, uniqueInParentAttribute, value);
                if (result != null)
                {
                    return (LinkNode)result.GetNode(transaction);
                }
            }
            return null;
        }

        /// <summary>
        /// A null key matches nothing. A loaded list is searched through
        /// ChildrenInformations.GetChild; otherwise the child is loaded by child kind, this node's
        /// NodeGuid and the key.
        /// </summary>
        public TreeNode GetChild(TreeParentRelation treeRelation, object key, BaseTransaction transaction)
        {
            if (key == null)
            {
                return null;
            }
            if (this.childrenDictionary[treeRelation, transaction].Loaded)
            {
                return this.childrenDictionary[treeRelation, transaction].GetChild(key, transaction);
            }
            else
            {
                NodeGuid result = nodeSet.DynamicNodeLoading(treeRelation.ChildKind, nodeSet.GetNodeGuid(sourceNode.Guid, transaction), key);
                if (result != null)
                {
                    return (TreeNode)result.GetNode(transaction);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Runs under the semaphore. All children that are not loaded are loaded in one batch call.
        /// Any that are still not loaded afterwards are marked invisible through a short-lived
        /// lazy-loading transaction. The rest are included only if they exist and are visible in
        /// this transaction and, when filterBy is given, the node Is filterBy. For example,
        /// children a (visible), b (not loadable) and c (Exists false) return [a], and b is hidden.
        /// </summary>
        public List<Node> GetChildren(object parentRelation, Kind filterBy, BaseTransaction transaction)
        {
            try
            {
                nodeSet.lazyLoadingSemaphore.WaitOne();
                List<Node> children = new List<Node>();
                IEnumerable<NodeGuid> childrenNodeGuids = GetChildrenNodeGuids(parentRelation, transaction);
                List<NodeGuid> unloadedNodes = new List<NodeGuid>();
                foreach (NodeGuid childNodeGuid in childrenNodeGuids)
                {
                    if (!childNodeGuid.IsLoaded(transaction))
                    {
                        unloadedNodes.Add(childNodeGuid);
                    }
                }
                if (unloadedNodes.Count != 0)
                {
                    nodeSet.DynamicNodeLoading(unloadedNodes);
                }
                foreach (NodeGuid childNodeGuid in childrenNodeGuids)
                {
                    if (!childNodeGuid.IsLoaded(transaction))
                    {
                        // The lazy-loading transaction is disposed in finally, even when SetValue
                        // throws.
                        LazyLoadingTransaction lazyLoadingTransaction = nodeSet.CreateLazyLoadingTransaction();
                        try
                        {
                            childNodeGuid.Visible.SetValue(false, lazyLoadingTransaction);
                        }
                        finally
                        {
                            if (lazyLoadingTransaction != null) lazyLoadingTransaction.Dispose();
                        }
                    }
                    else
                    {
                        if (childNodeGuid.Exists.GetValue(transaction) && childNodeGuid.Visible.GetValue(transaction))
                        {
                            if (filterBy == null || childNodeGuid.GetNode(transaction).Is(filterBy, transaction))
                            {
                                children.Add(childNodeGuid.GetNode(transaction));
                            }
                        }
                    }
                }
                return children;
            }
            finally
            {
                nodeSet.lazyLoadingSemaphore.Release();
            }
        }

        private IEnumerable<object> protectedChildrenDicoKeys(BaseTransaction transaction)
        {
            // Works the same way as protectedParentsDicoKeys: the read is notified, then the keys
            // are copied under a lock into a new LinkedList.
            childrenDictionary.ReadingRequest(transaction);
            LinkedList<object> result;
            lock (childrenDictionary)
            {
                result = new LinkedList<object>(childrenDictionary.GetKeys(transaction));
            }
            
            return result;
        }

        /// <summary>
        /// Adds a child list for a relation newly added to the kind. The flag passed to
        /// ChildrenInformations marks tree relations, as in SetKind.
        /// </summary>
        internal void addChildrenKeys(object childIndexer, Kind childKind, BaseTransaction transaction)
        {
            // With lazy loading on, a null or lazy/late-loaded child kind starts not loaded. Every
            // other case starts loaded and empty.
            if (nodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On &&
                (childKind == null || childKind.LazyLoadingIsLazyLoadedOrLateLoaded(transaction)))
            {
                //Don't load children for Late Loading because it's loaded one by one
                childrenDictionary.Add(childIndexer, new ChildrenInformations(false, childIndexer is TreeParentRelation, nodeSet), transaction);
            }
            else childrenDictionary.Add(childIndexer, new ChildrenInformations(true, childIndexer is TreeParentRelation, nodeSet), transaction);
        }

        /// <summary>
        /// Drops the child list for a relation, together with any children it held.
        /// </summary>
        internal void deleteChildrenKeys(object childIndexer, BaseTransaction transaction)
        {
            
                childrenDictionary.Remove(childIndexer, transaction);
        }

        internal void addParentKey(State state, BaseTransaction transaction)
        {
                // A new state starts with an empty-Guid parent of the state's kind, the same
                // placeholder used by SetKind.
                parentsDictionary.Add(state, NodeGuid.Get(Guid.Empty, state.GetStateKind(transaction), transaction), transaction);
        }

        public void deleteParentKey(State state, BaseTransaction transaction)
        {
            // Removes the parent slot for a state, together with whatever parent it held.
            parentsDictionary.Remove(state, transaction);
        }

        internal void addField(Field indexer, BaseTransaction transaction)
        {
            // A new field starts with a null value, as in SetKind.
            fieldValuesDictionary.Add(indexer, null, transaction);
        }

        internal void deleteField(Field field, BaseTransaction transaction)
        {
            // Removes the field and its value.
            fieldValuesDictionary.Remove(field, transaction);
        }

        public override string ToString()
        {
            // Prefixes the source node's text so log lines tell this object apart from the node
            // itself.
            return "transactional " + this.sourceNode.ToString();
        }

        /// <summary>
        /// Retournes a list containing Node parent NodeGuid and children NodeGuids. 
        /// Node guids may be loaded without Node or unloaded Node.
        /// </summary>
        /// <returns></returns>
        public List<NodeGuid> GetReferences(BaseTransaction transaction)
        {
            // Collects every parent slot, placeholders included, followed by the raw Children of
            // every child list. Nothing is loaded, and the per-transaction Added and Removed
            // entries are not applied.
            List<NodeGuid> guids = new List<NodeGuid>();
            foreach (object relation in protectedParentsDicoKeys(transaction))
            {
                guids.Add(this.parentsDictionary[relation, transaction]);
            }
            foreach (object relation in protectedChildrenDicoKeys(transaction))
            {
                guids.AddRange(this.childrenDictionary[relation, transaction].Children);
            }
            return guids;
        }

        /// <summary>
        /// Finalizer. PLEASE CALL DISPOSE INSTEAD.
        /// </summary>
        ~TransactionalNode() { Dispose(false); }

        /// <summary>
        /// Suppresses the finalizer after the managed cleanup has run.
        /// </summary>
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        /// <summary>
        /// Disposes and clears the three dictionaries and the committed content. The null checks
        /// make a second call do nothing. After disposal the members that read these fields meet
        /// null references, so the object must not be used again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (fieldValuesDictionary != null)
                {
                    fieldValuesDictionary.Dispose();
                    fieldValuesDictionary = null;
                }
                if (parentsDictionary != null)
                {
                    parentsDictionary.Dispose();
                    parentsDictionary = null;
                }
                if (childrenDictionary != null)
                {
                    childrenDictionary.Dispose();
                    childrenDictionary = null;
                }
                committedNodeContent = null;
            }
        }
    }
}
