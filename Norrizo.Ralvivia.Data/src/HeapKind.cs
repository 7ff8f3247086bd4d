namespace Norrizo.Ralvivia.Data {
	using System;
	using System.Collections.Generic;
	using Norrizo.Tools.Common;
	using Norrizo.Ralvivia.Multithreading;

	/// <summary>
	/// This class represents a heap kind, that is a kind contained in other kinds through contributions.
	/// </summary>
	public class HeapKind : Kind {

		#region Properties 

		/// <summary>
		/// Gets the contributor kinds of this heap kind.
		/// </summary>
		/// <returns>ContributorList.</returns>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		public ContributorList GetContributorKinds(BaseTransaction transaction) {
			// Contributors are stored only on the main core kind, so every kind sharing that core
			// reads the same contributor list.
			var mainCoreKind = (HeapKind)getMainCoreKind(transaction);
			return mainCoreKind.getReadableContent(transaction).heap_contributors;
		}

		/// <summary>
		/// Gets all parent relations, including the contributor relations.
		/// </summary>
		/// <returns>The list of relations.</returns>
		/// <param name="includeStates">if true states are included in the list</param>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		public override List<IKindRelation> GetAllParentRelations(bool includeStates, BaseTransaction transaction) {
			var relations = base.GetAllParentRelations(includeStates, transaction);
			// Contributor relations are appended after the base relations, so callers see
			// inherited and state relations first.
			foreach (Contributor contributor in GetContributorKinds(transaction).contributors[transaction]) {
				relations.Add((IKindRelation)contributor);
			}
			return relations;
		}

		/// <summary>
		/// Gets all parent indexers.
		/// </summary>
		/// <returns>The all parent node indexer.</returns>
		/// <param name="includeStates">if true indexers of states are included in the list.</param>
		/// <param name="transaction">The transaction.</param>
		public override List<INodeValueIndexer> GetAllParentNodeIndexer(bool includeStates, BaseTransaction transaction) {
			var indexers = new List<INodeValueIndexer>();
			// The contributor list always comes first; state indexers follow only when requested,
			// in the order States enumerates them.
			indexers.Add(GetContributorKinds(transaction));
			if (includeStates) {
				foreach (State state in States[transaction]) {
					indexers.Add(state);
				}
			}
			return indexers;
		}

		/// <summary>
		/// Gets the relation of the specified contributor.
		/// </summary>
		/// <returns>The contributor relation.</returns>
		/// <param name="contributorKind">The kind to find in contributors.</param>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		public Contributor GetContributorRelation(Kind contributorKind, BaseTransaction transaction) {
			foreach (Contributor contributor in GetContributorKinds(transaction).contributors[transaction]) {
				if (contributorKind.Is(contributor.ContributorKind, transaction)) {
					return contributor;
				}
			}
			throw new ArgumentException("Cannot get Contributor relation: '" + this.ToString(transaction) + "' does not contain '" + contributorKind.ToString(transaction) + "' as contributor.");
		}

		/// <summary>
		/// When the kind has states, the first state in rank order serves as the uniqueness scope;
		/// with no states it falls back to the contributor list.
		/// </summary>
		public INodeValueIndexer GetIndexerForUniqueInParent(BaseTransaction transaction) {
			if (this.States.GetCount(transaction) > 0) {
				return this.States.GetFirstState(transaction);
			} else {
				return this.GetContributorKinds(transaction);
			}
		}

		/// <summary>
		/// Gets the contributor origin kind.
		/// </summary>
		/// <returns>The contributor origin kind.</returns>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		public Kind GetContributorOriginKind(BaseTransaction transaction) {
			return getReadableContent(transaction).heap_contributorOriginKind;
		}

		/// <summary>
		/// Sets the contributor origin.
		/// </summary>
		/// <param name="value">Kind used to trigger node creation, that is the middle tier of the dependend/origin/middle node creation triplet.</param>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		public void SetContributorOriginKind(Kind value, BaseTransaction transaction) {
			// Changing the origin kind invalidates the kind and all its nodes, because node
			// creation depends on it.
			this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).heap_contributorOriginKind = value;
		}

		/// <summary>
		/// Gets the keep contributor origin.
		/// </summary>
		/// <returns>The keep contributor origin.</returns>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		public bool GetKeepContributorOrigin(BaseTransaction transaction) {
			return getReadableContent(transaction).heap_keepContributorOrigin;
		}

		/// <summary>
		/// Sets the keep contributor origin.
		/// </summary>
		/// <param name="value">If set to <c>true</c> value.</param>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		public void SetKeepContributorOrigin(bool value, BaseTransaction transaction) {
			this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).heap_keepContributorOrigin = value;
		}

		/// <summary>
		/// Adds no extra completeness rule beyond the base kind.
		/// </summary>
		public override bool GetIsComplete(BaseTransaction transaction) {
			return base.GetIsComplete(transaction);
		}

		#endregion Properties

		#region Constraints

		protected override void checkKindConstraintsAfterTransaction(BaseTransaction transaction) {
			base.checkKindConstraintsAfterTransaction(transaction);
			// Runs after the base checks, so base constraint failures are reported before this
			// one.
			if (this.GetModeKinds(transaction).Count != 0) {
				throw new ConstraintException("HeapKindCannotHaveModes", ToString(transaction));
			}
		}
		
		#endregion

		#region Construction

		public HeapKind(NodeSet nodeSet, BaseTransaction transaction, string name, KindType kindType)
			: base(nodeSet, transaction, name, kindType) {
			// Every heap kind gets its own contributor list at construction; the parent
			// constraints assigned next rely on it existing.
			getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).heap_contributors = new ContributorList(this, transaction);
			parentCstrs = new HeapParentConstraints(this);
		}

		#endregion

		#region Delete

		protected override List<IKindFeature> getKindFeaturesOfPK(BaseTransaction transaction) {
			var features = new List<IKindFeature>();
			// The contributor list is the only feature forming the primary key of a heap kind.
			features.Add(GetContributorKinds(transaction));
			return features;
		}

		#endregion

		#region Nodes construction

		internal override IDictionary<object, NodeGuid> getEmptyParentsDictionary(BaseTransaction transaction) {
			var parents = base.getEmptyParentsDictionary(transaction);
			// The contributor list is keyed with a null parent, to be filled when a node is built.
			parents.Add(this.GetContributorKinds(transaction), null);
			return parents;
		}

		#endregion Nodes construction

		#region Nodes Access

		/// <summary>
		/// Finds Node by primary key.
		/// </summary>
		/// <returns>The Node by PK.</returns>
		/// <param name="transaction">The transaction in which this operation is performed.</param>
		/// <param name="keys">The primary key value.</param>
		[Obsolete("Please use the getter from Guid instead")]
		protected override Node FindNodeByPK(BaseTransaction transaction, List<object> keys) {
			// A heap node key must be exactly one string, for example a list holding a single node
			// key string.
			if (keys.Count != 1 || !(keys[0] is string)) {
				throw new ArgumentException("Cannot find " + GetCode(transaction) + " heap node: its key must be a single string.");
			}
			var node = this.NodeSet.FindNodeByPKString((string)(keys[0]), transaction);
			if (node == null) return null;
			// Returns the heap child of the found node through the contributor relation, not the
			// found node itself.
			return node.Child(GetContributorKinds(transaction), transaction);
		}

		#endregion Nodes Access

		#region Internal Methods

		protected override void unregisterKindInParents(BaseTransaction transaction) {
			base.unregisterKindInParents(transaction);
			// The contributor list is deleted after the base unregistration has run.
			GetContributorKinds(transaction).delete(transaction);
		}

		#endregion

		#region auxiliary methods

		public override List<Kind> GetAbsoluteParentKindKeyList(BaseTransaction transaction, List<string> versions) {
			// The key list holds only this kind, with no parents, because heap kinds are not keyed
			// by a parent chain.
			List<Kind> kinds = new List<Kind>(new Kind[] { this });
			if (versions != null) {
				// One empty version is added to match the single kind returned.
				versions.Add("");
			}
			return kinds;
		}
		#endregion

	}
}
