using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Norrizo.Ralvivia.Data.ListsKind
{
    /// <summary>
    /// A read-only view over the child relations of a kind; each access builds a new view bound to
    /// the given transaction, so results are always read for that transaction.
    /// </summary>
    public class ReadOnlyOnlyKindList
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly Kind kind;

		internal ReadOnlyOnlyKindList(Kind kind)
		{
			this.kind = kind;
		}


		public IEnumerable<OnlyKind> this[Multithreading.BaseTransaction transaction]
		{
			get
			{
				return getTransactionalList(transaction);
			}
		}

		private TransactionalReadOnlyOnlyKindList getTransactionalList(Multithreading.BaseTransaction transaction)
		{
			return new TransactionalReadOnlyOnlyKindList(kind, transaction);
		}

		public OnlyParentRelation this[OnlyKind childKind, Multithreading.BaseTransaction transaction]
		{
			get
			{
				return getTransactionalList(transaction)[childKind];
			}
		}


        public IEnumerable<OnlyParentRelation> GetParentKeyKinds(Multithreading.BaseTransaction transaction)
		{
            return getTransactionalList(transaction).ParentKeyKinds;
		}


		[DebuggerDisplay("{_Content.Count} child kinds")]
		private class TransactionalReadOnlyOnlyKindList : IEnumerable<OnlyKind>, IEnumerable
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			readonly Kind kind;
			readonly Multithreading.BaseTransaction transaction;

			/// <summary>
			/// Constructs and initializes a new instance of the KindsList
			/// </summary>
			public TransactionalReadOnlyOnlyKindList(Kind kind, Multithreading.BaseTransaction transaction)
			{
				this.kind = kind;
				this.transaction = transaction;
			}


			// Methods IEnumerable Interface impl.
			public IEnumerator<OnlyKind> GetEnumerator()
			{
				// Goes over every core kind of this kind, so children declared on any of them are
				// included; relations without a child kind are skipped.
				foreach (Kind k in kind.GetAllCoreKinds(transaction))
				{
					foreach (OnlyParentRelation r in k._childOnlies[transaction])
					{
						if (r.ChildKind != null)
							yield return r.ChildKind;
					}
				}
			}


			/// <summary>
			/// Return the parent relation matching the given child kind
			/// </summary>
			/// <param name="childKind">The child kind we are looking for</param>
			/// <returns>The parent relation matching the child kind</returns>
			public OnlyParentRelation this[OnlyKind childKind]
			{
				get
				{
					// Fails both on a null kind and on a kind that is not a child, rather than
					// returning null.
					if (childKind == null)
						throw new ArgumentException("Cannot get parentKeyKind: provided child OnlyKind is null");

					OnlyParentRelation r = getParent1Relation(childKind);
					if (r != null)
						return r;
					else
						throw new ArgumentException(childKind.ToString(transaction) + " is not a child of " + kind.ToString(transaction) + ".");
				}
			}

			/// <summary>
			/// find a parent 1 relation having the provided child kind, regardless the parent kind relation
			/// </summary>
			private OnlyParentRelation getParent1Relation(OnlyKind childKind)
			{
				// The first match in core-kind order is returned if several relations share the
				// child kind.
				foreach (OnlyParentRelation r in ParentKeyKinds)
					if (r.ChildKind.Equals(childKind))
						return r;

				return null;
			}

			/// <summary>
			/// Enumerate each parent relation having a child kind, over all the core kinds
			/// </summary>
			public IEnumerable<OnlyParentRelation> ParentKeyKinds
			{
				get
				{
					foreach (Kind k in kind.GetAllCoreKinds(transaction))
					{
						foreach (OnlyParentRelation r in k._childOnlies[transaction])
						{
							if (r.ChildKind != null)
								yield return r;
						}
					}
				}
			}



			#region IEnumerable Members

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}

			#endregion

			/// <summary>
			/// Used only for the debugger display; it builds the table on every read.
			/// </summary>
			Hashtable _Content
			{
				get
				{
					Hashtable debugContent = new Hashtable();
					foreach (OnlyKind kind in this)
						debugContent.Add(kind.ToString(), kind.ToString(transaction));
					return debugContent;
				}
			}
		}
	}
}
