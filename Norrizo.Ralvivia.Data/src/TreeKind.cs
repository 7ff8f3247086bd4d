using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// A Kind is a class of node containers aggregating nodes pertaining to a NodeSet. 
	/// The semantic of a Kind is situated between a "Type" in ER modeling and a NodeSet.
	/// A Kind applies consistency rules for the class of nodes it contains, including the parental constraints
	/// that define a tree.
	/// </summary>
	public class TreeKind : Kind
	{
		#region methods

        /// <summary>
        /// returns the relation to the kind that was defined as father
        /// </summary>
        public TreeParentRelation GetParentRelation(Multithreading.BaseTransaction transaction)
        {
            // Tree settings are stored on the main core kind, so mode kinds read their parent
            // through it.
            Kind mainCK = getMainCoreKind(transaction);
            return mainCK.getReadableContent(transaction).treeParentRelation;
        }

		/// <summary>
		/// Sets the parent kind.
		/// </summary>
		internal void SetParent1Relation(TreeParentRelation parentRelation, Multithreading.BaseTransaction transaction)
		{
			// Testings
            if (IsBaseKind == false)
                throw new ConstraintException("ModeKindCannotSetParent", ToString(transaction));
			// A null relation is allowed and detaches the kind from its parent.
			if (parentRelation != null && parentRelation.GetParentKind(transaction).GetIsComplete(transaction) == false)
				throw new ConstraintException("KindCannotSetIncompleteParent", GetCode(transaction), parentRelation.GetParentKind(transaction).GetCode(transaction));
			if (GetParentKind(transaction) != null)
			{
				// A kind can be moved to another parent only while it holds no nodes.
				if (GetAllNodes(transaction).Count > 0)
					throw new ConstraintException("KindNotNodeEmptyKind", ToString(transaction));
				// The old parent must drop this kind before the new relation is stored.
				GetParentKind(transaction).deleteChildTreeKind(GetParentRelation(transaction),transaction) ;
			}
        	getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).treeParentRelation = parentRelation;

			if (parentRelation != null)
			{
				// Loop check runs after the relation is stored, so it sees the new parent.
				checkNoLoopBetweenKind(parentRelation.GetParentKind(transaction), transaction);

				parentRelation.GetParentKind(transaction).addChildTreeKind(parentRelation, transaction);
            }
        }
        public override List<IKindRelation> GetAllParentRelations(bool includeStates, Multithreading.BaseTransaction transaction)
        {
            List<IKindRelation> result = base.GetAllParentRelations(includeStates, transaction);
          
            if (GetParentRelation(transaction) != null)
                result.Add(GetParentRelation(transaction));
            return result;
        }

        public override List<INodeValueIndexer> GetAllParentNodeIndexer(bool includeStates, Multithreading.BaseTransaction transaction)
        {
            List<INodeValueIndexer> result = new List<INodeValueIndexer>();
            // The parent relation is added even when it is null, as it is on the root.
            result.Add(GetParentRelation(transaction));
            if (includeStates)
            {
                foreach (State state in States[transaction])
                    result.Add(state);
            }
            return result;
        }

        /// <summary>
        /// Returns the father kind or null if this kind has no father. The root kind is the only Kind recognized as not having a kind father.
        /// </summary>
        public Kind GetParentKind(Multithreading.BaseTransaction transaction)
        {
            if (GetParentRelation(transaction) == null)
                return null;
            return GetParentRelation(transaction).GetParentKind(transaction);
        }

        /// <summary>
        /// sets a kind defined as father for this kind.
        /// </summary>
        public void SetParentKind(Kind parent, Multithreading.BaseTransaction transaction)
        {
        	TreeParentRelation parRel = (parent != null)? new TreeParentRelation(this, parent) : null;
        	SetParent1Relation(parRel,transaction);
		}
		#endregion
		#region public properties

		public TreeParentConstraints TreeParentConstraints
		{
			get { return (TreeParentConstraints) base.ParentConstraints; }
		}
		#endregion
		#region methods
		/// <summary>
		/// Returns the key of the kind.
		/// </summary>
		public Key GetKey(Multithreading.BaseTransaction transaction)
		{
			TreeKind mainCK = (TreeKind) getMainCoreKind(transaction);
			return mainCK.getReadableContent(transaction).tree_key;
		}
		/// <summary>
		/// sets a key for this tree kind.
		/// </summary>
		internal void setKey(Key value, Multithreading.BaseTransaction transaction)
		{
			// The old key is marked deleted only when it is replaced by a different or null key;
			// setting the same key again keeps it alive.
			if (getEditableContent(transaction, ChangesLevel.NoChange).tree_key != null && !(value != null && getEditableContent(transaction, ChangesLevel.NoChange).tree_key.Equals(value)))
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).tree_key.setIsDeleted(true, transaction);
			getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).tree_key = value;
			if (value != null)
				value.setTreeKind(this, transaction);
		}
		public bool GetCanBeFrozen(Multithreading.BaseTransaction transaction)
		{
			TreeKind mainCK = (TreeKind) getMainCoreKind(transaction);
			return mainCK.getReadableContent(transaction).canBeFrozen;
		}

		public void SetCanBeFrozen(bool value, Multithreading.BaseTransaction transaction)
		{
			TreeKind mainCK = (TreeKind) getMainCoreKind(transaction);
			mainCK.getEditableContent(transaction, ChangesLevel.MinorChanges).canBeFrozen = value;
		}

		/// <summary>
		/// For all the nodes of the kind, changes the key and for all associations, changes the value of the
		/// former key with a new generated or specified value.
		/// We do not consider this a major change, thus the  incremental index method can be
		/// applied for DKL systems. If the outputs are generated, TOKS will be invalidated in order to be sure
		/// the correction will pass through.
		///  Very close to and inspired from the Node.Derive() method.
		/// </summary>
		/// <returns>the new key transtyped from the previous key or randomly attributed.</returns>
		public int TranstypeKey(Key newKey, Multithreading.BaseTransaction transaction)
		{
			if (newKey == null)
				throw new ArgumentNullException("newKey");

			List<Node> nodes = GetAllNodes(transaction);
			Key oldKey = GetKey(transaction);
			// The key is removed before setKey, so the old key is marked deleted.
			removeKey(transaction);
			setKey(newKey, transaction);
            Dictionary<Node, int> sameParentOrder = new Dictionary<Node, int>();
			// Registers old and new values of the nodes of the kind
            int lastValue = 0;
            DateTime baseDT = DateTime.Now;
			// Values are numbered from 1 per parent, in the order of GetAllNodes. Example: parent
			// A with three nodes gives 1, 2, 3; parent B with two gives 1, 2; lastValue is 3.
			foreach (TreeNode nd in nodes)
			{
                Node parent = nd.GetParent(transaction);
                if (!sameParentOrder.ContainsKey(parent))
                    sameParentOrder[parent] = 0;
                sameParentOrder[parent]++;
                int count = sameParentOrder[parent];
                // String keys get the count as text, and date keys get the start time plus count
                // seconds. All other key types get the plain integer, so other key types must
                // accept an int.
                if (newKey is StringKey)
                    nd.transactionalNode.SetKey(count.ToString(), transaction);
                else if (newKey is DateTimeKey)
                    nd.transactionalNode.SetKey(baseDT.AddSeconds(count), transaction);
                else
                    nd.transactionalNode.SetKey(count, transaction);
                // The highest count over all parents is tracked, so an auto-increment key resumes
                // after it.
                if (count > lastValue)
                    lastValue = count;
            }
            if (newKey is AutoIncrementKey)
            {
                ((AutoIncrementKey)newKey).SetLastValue(lastValue, transaction);
            }
            return lastValue;
		}

        /// <summary>
        /// Removes the primary key of a kind. Does not modify the existing keys values. This method shall only be used as a temporary
        /// measure while performing a migration, because a kind cannot be defined with a null primary key.
        /// </summary>
        private void removeKey(Multithreading.BaseTransaction transaction)
        {
            setKey(null, transaction);
        }

		/// <summary>
		/// A Tree Kind has to have a parent kind. Thus, IsComplete condition includes this one.
		/// </summary>
		public override bool GetIsComplete(Multithreading.BaseTransaction transaction)
		{
			// The root alone may lack a parent; every other kind also needs a key to be complete.
			return (base.GetIsComplete(transaction) && GetKey(transaction) != null && (GetParentKind(transaction) != null || IsRoot));
		}
		#endregion

		#region internal methods
		public TreeKind(NodeSet nodeSet, Multithreading.BaseTransaction transaction, string name, KindType kindType)
			: base(nodeSet, transaction, name, kindType)
		{
            if (IsBaseKind)
            {
                SetCanBeFrozen(true, transaction);
            }
            // Parent constraints are created after the base constructor runs, so nothing called
            // from that constructor can use them.
            parentCstrs = new TreeParentConstraints(this);
		}
		protected override void checkKindConstraintsAfterTransaction(Multithreading.BaseTransaction transaction)
		{
			base.checkKindConstraintsAfterTransaction(transaction);
            if (GetIsComplete(transaction))
            {
                if (GetKey(transaction).GetCode(transaction) == null) throw new ArgumentException("Null key Name for " + ToString(transaction));
                // The key code must not clash with a field name of the kind.
                if (Fields.Contains(GetKey(transaction).GetCode(transaction), transaction)) throw new ArgumentException("Key Name is used for a field in " + ToString(transaction));
            }
		}
		protected override List<IKindFeature> getKindFeaturesOfPK(Multithreading.BaseTransaction transaction)
		{
			List<IKindFeature> list = new List<IKindFeature>();
			if (!IsRoot)
				list.Add(GetParentRelation(transaction));
			return list;
		}
		protected override Node FindNodeByPK(Multithreading.BaseTransaction transaction, List<object> keys)
		{
			if (IsRoot)
				return NodeSet.Root;
			// The last entry of keys is this kind's own key and the rest belong to ancestors; keys
			// is modified in place.
			object key = keys[keys.Count - 1];
			if (key.GetType() != GetKey(transaction).GetDataType(transaction))
				throw new ArgumentException("Cannot find node: Provided key value does not match the structure of " + ToString(transaction));
			keys.RemoveAt(keys.Count - 1);
			// The remaining keys are wrapped inside an object array for the parent lookup, rather
			// than being passed on as they are.
			Node parent = GetParentKind(transaction).FindNodeByPK(transaction, new object[] { keys });
			if (parent == null)
				return null;
			return parent.Child(GetParentRelation(transaction), key, transaction);
		}

		internal override IDictionary<object, NodeGuid> getEmptyParentsDictionary(Multithreading.BaseTransaction transaction)
		{
			IDictionary<object, NodeGuid> parDic = base.getEmptyParentsDictionary(transaction);

			if (!IsRoot)
				parDic.Add(GetParentRelation(transaction), null);

			return parDic;
		}
        /// <summary>
        /// Deletes the parent container.
        /// </summary>
        protected override void unregisterKindInParents(Multithreading.BaseTransaction transaction)
        {
            base.unregisterKindInParents(transaction);
            // Only base kinds own the parent relation, so only they delete it.
            if (IsBaseKind)
                GetParentRelation(transaction).delete(transaction);
        }

        public override List<Kind> GetAbsoluteParentKindKeyList(Multithreading.BaseTransaction transaction, List<string> versions)
        {
            if (IsRoot)
                return new List<Kind>();
            List<Kind> result = new List<Kind>(GetParentKind(transaction).GetAbsoluteParentKindKeyList(transaction, versions));
            result.Add(this);
            if (versions != null)
            {
                // One empty version entry is added per non-root level, keeping versions aligned
                // with the returned list.
                versions.Add("");
            }
            return result;
        }

		#endregion
	}
}
