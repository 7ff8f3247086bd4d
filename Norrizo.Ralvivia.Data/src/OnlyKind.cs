/*
 * Models a kind whose nodes each sit under one parent node of another kind, linked through a
 * single OnlyParentRelation. The relation and the can-be-frozen flag live on the main core kind,
 * while the modal flag lives on the base kind and can be set only there. setParentRelation
 * detaches the old relation from the old parent kind, stores the new one, checks for loops and
 * registers it in the new parent kind; SetParentKind just wraps a parent kind into a new relation.
 * The parent relation is also the primary-key feature, so finding a node by key goes through the
 * parent kind and then to that parent node's child.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	public class OnlyKind: Kind
	{
		/// <summary>
		/// Read from the main core kind's content; null when no parent has been set.
		/// </summary>
		public OnlyParentRelation GetParentRelation(BaseTransaction transaction)
		{
			Kind mainCoreKind = getMainCoreKind(transaction);
			return mainCoreKind.getReadableContent(transaction).onlyParentRelation;
		}

		/// <summary>
		/// Preconditions are checked in this order: the kind must be a base kind, the new parent
		/// kind must be complete, and replacing an existing parent requires this kind to have no
		/// nodes.
		/// </summary>
		internal void setParentRelation(OnlyParentRelation value, BaseTransaction transaction)
		{
			if(!this.IsBaseKind) {
                throw new ConstraintException("ModeKindCannotSetParent", ToString(transaction));
			}
			if(value != null && !value.GetParentKind(transaction).GetIsComplete(transaction)) {
                throw new ConstraintException("KindCannotSetIncompleteParent", GetCode(transaction), value.GetParentKind(transaction).GetCode(transaction));
			}
			if(this.GetParentKind(transaction) != null) {
				if(this.GetAllNodes(transaction).Count > 0) {
                    throw new ConstraintException("KindNotNodeEmptyKind", ToString(transaction));
				}
				// The old relation is removed from the previous parent before the new value is
				// stored, while GetParentRelation still returns the old one.
				GetParentKind(transaction).deleteChildOnlyKind(this.GetParentRelation(transaction), transaction);
			}
			// The new relation is stored before the loop check and before registration in the new
			// parent kind.
			getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).onlyParentRelation = value;
			if(value != null) {
				checkNoLoopBetweenKind(value.GetParentKind(transaction), transaction);
				value.GetParentKind(transaction).addChildOnlyKind(value, transaction);
			}
		}

		/// <summary>
		/// Appends the parent relation to the base list; the appended entry is null when no parent
		/// is set.
		/// </summary>
		public override List<IKindRelation> GetAllParentRelations(bool includeStates, BaseTransaction transaction)
		{
			List<IKindRelation> result = base.GetAllParentRelations(includeStates, transaction);
			result.Add(GetParentRelation(transaction));
			return result;
		}

		/// <summary>
		/// Unlike GetAllParentRelations, the base is not consulted: the list holds the parent
		/// relation, followed by the states when includeStates is true.
		/// </summary>
		public override List<INodeValueIndexer> GetAllParentNodeIndexer(bool includeStates, BaseTransaction transaction)
		{
			List<INodeValueIndexer> retVal = new List<INodeValueIndexer>();
			retVal.Add(GetParentRelation(transaction));
			if (includeStates) {
				foreach(State state in States[transaction]) {
					retVal.Add(state);
				}
			}
			return retVal;
		}

		public Kind GetParentKind(BaseTransaction transaction)
		{
			if(GetParentRelation(transaction) == null) {
				return null;
			}
			else {
				return GetParentRelation(transaction).GetParentKind(transaction);
			}
		}

		public void SetParentKind(Kind parent, BaseTransaction transaction)
		{
            OnlyParentRelation relation = (parent != null ? new OnlyParentRelation(this, parent) : null);
            this.setParentRelation(relation, transaction);
		}

		public OnlyParentConstraints OnlyParentConstraints {
			get {
				return (OnlyParentConstraints)(this.ParentConstraints);
			}
		}

		public bool GetIsMandatory(BaseTransaction transaction)
        {
            return this.getReadableContent(transaction).only_IsMandatory;
		}

		public void SetIsMandatory(bool value, BaseTransaction transaction)
	    {
            this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).only_IsMandatory = value;
	    }

		/// <summary>
		/// Non-base kinds read the flag from their base kind, matching the restriction in
		/// SetIsModal.
		/// </summary>
		public bool GetIsModal(BaseTransaction transaction)
		{
			if(this.IsBaseKind) {
				return getReadableContent(transaction).baseOnly_IsModal;
			}
			else {
				return this.GetBaseKind(transaction).getReadableContent(transaction).baseOnly_IsModal;
			}
		}
		
		public void SetIsModal(bool value, BaseTransaction transaction)
		{
			if(!this.IsBaseKind) {
				throw new ArgumentException("The property IsModal cannot be set for an OnlyKind which is not a BaseKind.");
			}
			this.getEditableContent(transaction, ChangesLevel.MinorChanges).baseOnly_IsModal = value;
		}
		
		public bool GetCanBeFrozen(BaseTransaction transaction) 
		{
			// The cast assumes the main core kind is itself an OnlyKind.
			OnlyKind mainCoreKind = (OnlyKind)getMainCoreKind(transaction);
			return mainCoreKind.getReadableContent(transaction).canBeFrozen;
		}

		public void SetCanBeFrozen(bool value, BaseTransaction transaction)
		{
			OnlyKind mainCoreKind = (OnlyKind)getMainCoreKind(transaction);
			mainCoreKind.getEditableContent(transaction, ChangesLevel.MinorChanges).canBeFrozen = value;
		}

		/// <summary>
		/// A kind without a parent is never complete, and setParentRelation refuses incomplete
		/// kinds as parents.
		/// </summary>
		public override bool GetIsComplete(BaseTransaction transaction)
		{
			return base.GetIsComplete(transaction) && this.GetParentKind(transaction) != null;
		}

		/// <summary>
		/// Defaults: not mandatory; base kinds are also not modal and can be frozen. SetIsModal is
		/// called only for base kinds because it throws otherwise.
		/// </summary>
		public OnlyKind(NodeSet nodeSet, BaseTransaction transaction, string name, KindType kindType): base(nodeSet, transaction, name, kindType)
		{
			this.SetIsMandatory(false, transaction);
			if(this.IsBaseKind) {
				this.SetIsModal(false, transaction);
				this.SetCanBeFrozen(true, transaction);
			}
			this.parentCstrs = new OnlyParentConstraints(this);
		}

		protected override List<IKindFeature> getKindFeaturesOfPK(BaseTransaction transaction)
		{
			List<IKindFeature> result = new List<IKindFeature>();
			result.Add(GetParentRelation(transaction));
			return result;
		}

		/// <summary>
		/// Finds the parent node with the same keys, then steps to its child along this kind's
		/// relation; returns null when no parent node matches. A parent kind must be set.
		/// </summary>
		protected override Node FindNodeByPK(BaseTransaction transaction, List<Object> keys)
		{
			Node parentNode = this.GetParentKind(transaction).FindNodeByPK(transaction, keys);
			if(parentNode == null) {
				return null;
			}
			else {
				return this.GetParentKind(transaction).FindNodeByPK(transaction, keys).Child(this.GetParentRelation(transaction), transaction);
			}
		}

		/// <summary>
		/// Root kinds add no entry; other kinds map their parent relation to a null node guid.
		/// </summary>
		internal override IDictionary<object, NodeGuid> getEmptyParentsDictionary(BaseTransaction transaction)
		{
			IDictionary<object, NodeGuid> result = base.getEmptyParentsDictionary(transaction);
			if(!this.IsRoot) {
				result.Add(this.GetParentRelation(transaction), null);
			}
			return result;
		}

		protected override void unregisterKindInParents(BaseTransaction transaction)
		{
			base.unregisterKindInParents(transaction);
			if(this.IsBaseKind) {
				if(this.IsBaseKind) {
					this.GetParentRelation(transaction).delete(transaction);
				}
			}
		}

		/// <summary>
		/// Delegates entirely to the parent kind, adding nothing for this kind.
		/// </summary>
		public override List<Kind> GetAbsoluteParentKindKeyList(BaseTransaction transaction, List<string> versions)
		{
			return this.GetParentKind(transaction).GetAbsoluteParentKindKeyList(transaction, versions);
		}
	}
}
