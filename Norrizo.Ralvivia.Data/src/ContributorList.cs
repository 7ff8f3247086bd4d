namespace Norrizo.Ralvivia.Data {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Threading;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Tools.Common;

	/// <summary>
	/// Transactional list of contributor kinds for one heap kind; every read and write goes through
	/// a transaction, and the deleted flag is kept per transaction in ContributorContent.
	/// </summary>
	public class ContributorList : TransactionalResource, INodeValueIndexer, IKindFeature {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private HeapKind heapKind;
		internal TransactionalList<Contributor> contributors;

		public HeapKind HeapKind {
			get {
				return heapKind;
			}
		}

		// Le contributeur commité
		private ContributorContent committedContributorContent = new ContributorContent();


		internal ContributorList(HeapKind heapKind, BaseTransaction transaction)
			: base(heapKind.NodeSet.DataSource) {
			contributors = new TransactionalList<Contributor>(heapKind.NodeSet.DataSource);
			this.heapKind = heapKind;
			// The list starts live in the creating transaction; only delete() sets the flag to
			// true.
			getEditableContent(transaction).isDeleted = false;
		}

		/// <summary>
		/// Adds the <i>contributor</i> kind to the list of contributors.
		/// </summary>
		/// <param name="contributor">The kind to add. It cannot be null.</param>
		/// <param name="transaction"></param>
		public void Add(Kind contributor, BaseTransaction transaction) {
			if (contributor == null) {
				throw new ArgumentNullException();
			}

			// Duplicates are found through Kind.Is, so a kind that Is one already listed is
			// refused as well as the same kind.
			if (Contains(contributor, transaction)) {
				throw new ArgumentException(
					"Cannot add contributor to " + heapKind.ToString(transaction) + ": " + contributor.ToString(transaction) + " already exists.");
			}

			// Validateur de la cohérence/consistance des modes
			foreach (Contributor c in contributors[transaction]) {
				// No two contributors of one heap kind may share a mode kind; the first clash
				// found is reported with both codes.
				if (contributor.HasCommonModeKindWith(c.ContributorKind, transaction)) {
					throw new ApplicationErrorException(
						"ServerRuleSetValidatorAddContributorForbidden",
						contributor.ToString(transaction),
						HeapKind.GetCode(transaction),
						c.ContributorKind.GetCode(transaction));
				}
			}

			// Only complete kinds can contribute.
			if (!contributor.GetIsComplete(transaction)) {
				throw new ConstraintException(
						"ConstraintContributorKindNotComplete", contributor.GetCode(transaction));
			}

			// Checked before anything is added, so a rejected loop leaves both the list and the
			// contributor untouched.
			this.heapKind.checkNoLoopBetweenKind(contributor, transaction);

			// On ajoute le contributeur à la liste des contributeurs
			contributors.Add(new Contributor(this.HeapKind, contributor), transaction);
			// Le contributeur notifie sa part en tant qu'enfant de la liste des contributeurs, ce qui permet au genre d'avoir la liste des parents du contributeur.
			contributor.addChildKindByHeap(this, transaction);
		}

		public int GetCount(BaseTransaction transaction) {
			return contributors.GetCount(transaction);
		}

		public void Remove(Kind contributor, BaseTransaction transaction) {
			// On cherche le contributeur existant dans la liste des contributeurs de parents
			Contributor existing = getExistingContributor(contributor, transaction);
			// Removing a kind that is not a contributor does nothing and throws nothing.
			if (existing != null) {
				// On supprime tous les noeuds du contributeur qui sont reliés à ce type de parent, à travers la relation ChildHeapNode
				foreach (Node node in existing.ContributorKind.GetAllNodes(transaction)) {
					HeapNode heapNode = node.Child(this, transaction);
					this.deleteNodeAndItsChildOnly(heapNode, transaction);
				}

				// Une fois tous les noeuds supprimés, on supprime le contributeur de la liste des contributeurs
				contributors.Remove(existing, transaction);

				// ...tout en informant ce contributeur qu'il n'a plus de part dans la relation
				contributor.deleteChildKindByHeap(this, transaction);
			}
		}

		/// <summary>
		/// Deletes a node after its child-only subnodes and heap children, depth first, so children
		/// are always deleted before their parent.
		/// </summary>
		private void deleteNodeAndItsChildOnly(Node node, BaseTransaction transaction) {
			// 1. En cas de noeud manquant, on sort de la méthode (pour ne pas sortir d'exception)
			if (node == null) {
				return;
			}

			// 2. En premier lieu, on supprime tous les sous-noeuds de la relation enfant.
			Kind kind = node.GetKind(transaction);
			foreach (OnlyKind ok in kind.ChildOnlyKinds[transaction]) {
				// On récupère le noeud de chaque sous-nature de relation enfant
				Node childNode = node.Child(ok.GetParentRelation(transaction), transaction);

				// appel récursif pour supprimer les éventuels sous-noeuds de noeuds
				this.deleteNodeAndItsChildOnly(childNode, transaction);
			}

			//3. Puis, on essaie de récupérer la liste des héritages de la nature.
			foreach (HeapKind heapKind in node.GetKind(transaction).ChildHeapKinds[transaction]) {
				Node childNode = node.Child(heapKind.GetContributorKinds(transaction), transaction);
				this.deleteNodeAndItsChildOnly(childNode, transaction);
			}

			//4. Enfin, on supprime tous les liens du noeud
			kind.NodeSet.Delete(node, transaction);
		}

		public bool Contains(Kind contributor, BaseTransaction transaction) {
			return getExistingContributor(contributor, transaction) != null;
		}

		private Contributor getExistingContributor(Kind contributor, BaseTransaction transaction) {
			foreach (Contributor c in contributors[transaction]) {
				if (contributor.Is(c.ContributorKind, transaction)) {
					return c;
				}
			}
			return null;
		}

		public IEnumerable<Kind> this[BaseTransaction transaction] {
			get {
				foreach (Contributor c in contributors[transaction]) {
					yield return c.ContributorKind;
				}
			}
		}

		/// <summary>
		/// True only when childKind Is this list's heap kind and parent is among its contributors.
		/// </summary>
		internal bool match(HeapKind childKind, Kind parent, BaseTransaction transaction) {
			if (!childKind.Is(heapKind, transaction)) {
				return false;
			}

			if (Contains(parent, transaction)) {
				return true;
			}

			return false;
		}

		#region IKindFeature Membres

		Kind IKindFeature.Kind {
			get {
				return HeapKind;
			}
		}

		string IKindFeature.GetCode(BaseTransaction transaction) {
			return "Contributor";
		}

		#endregion

		object INodeValueIndexer.GetValue(Node node, BaseTransaction transaction) {
			// The node is indexed by its contributor node's Guid, so any node passed here must be
			// a HeapNode.
			return ((HeapNode)node).GetContributorNodeGuid(transaction);
		}

		internal void delete(BaseTransaction transaction) {
			getEditableContent(transaction).isDeleted = true;
			// Copied into a new list first because Remove changes the collection being enumerated.
			foreach (Kind contributor in new List<Kind>(this[transaction])) {
				Remove(contributor, transaction);
			}
		}

		public bool GetIsDeleted(BaseTransaction transaction) {
			return getReadableContent(transaction).isDeleted;
		}

		protected override ICloneable committedContent {
			get {
				return committedContributorContent;
			}
			set {
				committedContributorContent = (ContributorContent)value;
			}
		}

		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction) {
		}

		internal ContributorContent getEditableContent(BaseTransaction transaction) {
			if (transaction == null) {
				throw new ArgumentNullException("transaction");
			}
			return (ContributorContent)transaction.GetContent(true, this);
		}

		internal ContributorContent getReadableContent(BaseTransaction transaction) {
			if (transaction == null) {
				// A null transaction falls back to the committed content with a warning, while
				// writes throw on null.
				Log.Warning("A ContributorList was read from a null transaction in " + Thread.CurrentThread.Name);
				return committedContributorContent;
			} else {
				return (ContributorContent)transaction.GetContent(false, this);
			}
		}
	}
}
