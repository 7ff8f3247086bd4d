using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data.ListsKind
{
	/// <summary>
	/// Represents a collection of Children's HeapKinds defined under a ParentKind.
	/// </summary>
	/// <example>
	/// <code>
	/// HeapKind childHeapKind;
	/// //...
	/// ContributorList contributorList = sujet.Kind.Heaps[childHeapKind][transaction];
	/// //...
	/// </code>
	/// </example>
	public class ReadOnlyChildHeapKind
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parentKind">Parent's kind of the child's HeapKind</param>
		internal ReadOnlyChildHeapKind (Kind parentKind)
		{
			// Only the parent kind is kept; the child list is rebuilt for each transaction on
			// every access.
			this.parentKind = parentKind;
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly Kind parentKind;

		/// <summary>
		/// Gets a list of HeapKinds defined under a ParentKind.
		/// </summary>
		/// <param name="transaction">Transaction in which to execute this action</param>
		/// <returns>Collection of Children's HeapKinds</returns>
		public IEnumerable<HeapKind> this[BaseTransaction transaction] {
			get {
				return getTransactionalList (transaction);
			}
		}

		TransactionalReadOnlyChildHeapKind getTransactionalList (BaseTransaction transaction)
		{
			// A new view per call ties every lookup to the transaction given, so results from one
			// transaction never leak into another.
			return new TransactionalReadOnlyChildHeapKind (parentKind, transaction);
		}

		/// <summary>
		/// Gets a specified child's HeapKind defined under a ParentKind.
		/// </summary>
		/// <param name="childKind">Name of the requested HeapKind</param>
		/// <param name="transaction">Transaction in which to execute this action</param>
		/// <returns>Requested heap</returns>
		public ContributorList this[HeapKind childKind, BaseTransaction transaction] {
			get {
				return getTransactionalList (transaction) [childKind];
			}
		}

		/// <summary>
		/// Gets an enumeration of the ContributorList for each childKind.
		/// </summary>
		/// <param name="transaction">Transaction in which to execute this action</param>
		/// <returns>List of contributors of HeapKinds</returns>
		public IEnumerable<ContributorList> GetChildContributors (BaseTransaction transaction)
		{
			return getTransactionalList (transaction).ChildContributors;
		}

		/// <summary>
		/// Indicates whether the parent contains the specified child's HeapKind.
		/// </summary>
		/// <param name="childKind">HeapKind to look for</param>
		/// <param name="transaction">Transaction in which to execute this action</param>
		/// <returns><b>true</b> if the parent contains the HeapKind; otherwise, <b>false</b>.</returns>
		public bool Contains (HeapKind childKind, BaseTransaction transaction)
		{
			return getTransactionalList (transaction).Contains (childKind);
		}

		/// <summary>
		/// A view of the child heap kinds bound to one parent kind and one transaction.
		/// </summary>
		class TransactionalReadOnlyChildHeapKind: IEnumerable<HeapKind>
		{
			internal TransactionalReadOnlyChildHeapKind (Kind parentKind, BaseTransaction transaction)
			{
				this.parentKind = parentKind;
				this.transaction = transaction;
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			readonly Kind parentKind;
			readonly BaseTransaction transaction;

			/// <summary>
			/// Gets a specified child's HeapKind defined under a ParentKind.
			/// </summary>
			/// <param name="childKind">Name of the requested HeapKind</param>
			/// <returns>Requested heap</returns>
			public ContributorList this[HeapKind childKind] {
				get {
					// A null child kind is rejected instead of being treated as absent.
					if (childKind == null)
						throw new ArgumentException ("Child heapKind is null");

					foreach (ContributorList contributor in ChildContributors)
						if (contributor.match (childKind, parentKind, transaction))
							return contributor;

					// Returns null when no contributor matches, which Contains relies on.
					return null;
				}
			}

			public IEnumerable<ContributorList> ChildContributors
			{
				get {
					// Walks every core kind of the parent, so heaps declared on inherited kinds
					// are included in declaration order; the enumeration is lazy and re-evaluated
					// on each pass.
					List<Kind> allCoreKinds = parentKind.GetAllCoreKinds (transaction);
					foreach (Kind kind in allCoreKinds)
						foreach (ContributorList contributor in kind._childHeaps[transaction])
							yield return contributor;
				}
			}

			/// <summary>
			/// Indicates whether the parent contains the specified child's HeapKind.
			/// </summary>
			/// <param name="childKind">HeapKind to look for</param>
			/// <returns><b>true</b> if the parent contains the HeapKind; otherwise, <b>false</b>.</returns>
			public bool Contains (HeapKind childKind)
			{
				return this [childKind] != null;
			}

			public IEnumerator<HeapKind> GetEnumerator ()
			{
				foreach (ContributorList contributor in ChildContributors)
					yield return contributor.HeapKind;
			}

			IEnumerator IEnumerable.GetEnumerator ()
			{
				return GetEnumerator ();
			}

			Hashtable _Content
			{
				get {
					var ht = new Hashtable ();

					// Hashtable.Add throws if two heap kinds share the same text.
					foreach (HeapKind k in this)
						ht.Add (k.ToString (), k);

					return ht;
				}
			}
		}
	}
}
