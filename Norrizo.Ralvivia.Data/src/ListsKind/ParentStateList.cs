/*
 * Exposes the states that a kind holds across all of its core kinds, read through a transaction.
 * Each public accessor builds a fresh TransactionalParentStateList bound to the given kind and
 * transaction, so nothing is cached between calls and every lookup, count or enumeration walks the
 * core kinds' state collections again. Lookups by parent kind and version scan core kinds in the
 * order GetAllCoreKinds returns them. Enumeration yields each core kind's states sorted by rank,
 * but visits the core kinds in reverse order.
 */
namespace Norrizo.Ralvivia.Data.ListsKind {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;

	/// <summary>
	/// A generator is a mechanism allowing to handle an enumeration by
	/// 'yield returning' values one after the other.
	/// Iterator works this way: while calling 'yield return str'
	/// the method is stopped on that instruction and newly
	/// iterated statements are passed as argument to the iterator.
	/// see : http://msdn2.microsoft.com/en-us/vcsharp/aa336873.aspx.
	/// </summary>
	public class ParentStateList {

		#region Accessors

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Kind kind;

		internal ParentStateList(Kind kind) {
			this.kind = kind;
		}

		/// <summary>
		/// Enumerating yields the states of the last core kind first, each group in ascending rank
		/// (see GetEnumerator below).
		/// </summary>
		public IEnumerable<State> this[Multithreading.BaseTransaction transaction] {
			get {
				return getTransactionalList(transaction);
			}
		}

		private TransactionalParentStateList getTransactionalList(Multithreading.BaseTransaction transaction) {
			return new TransactionalParentStateList(kind, transaction);
		}

		/// <summary>
		/// Throws ArgumentException when no state matches, unlike getState, which returns null for
		/// the same case.
		/// </summary>
		public State this[Kind parentKind, string version, Multithreading.BaseTransaction transaction] {
			get {
				return this.getTransactionalList(transaction)[parentKind, version];
			}
		}

		public bool Contains(Kind parentKind, string version, Multithreading.BaseTransaction transaction) {
			return this.getTransactionalList(transaction).Contains(parentKind, version);
		}

		/// <summary>
		/// Returns null when no core kind has any state.
		/// </summary>
		public State GetFirstState(Multithreading.BaseTransaction transaction) {
			return this.getTransactionalList(transaction).GetFirstState();
		}

		/// <summary>
		/// Counting runs the full sorted enumeration, so every call re-sorts each core kind's
		/// states.
		/// </summary>
		public int GetCount(Multithreading.BaseTransaction transaction) {
			return this.getTransactionalList(transaction).Count;
		}

		#endregion Accessors

		internal State getState(Kind parentKind, string version, Multithreading.BaseTransaction transaction) {
			return this.getTransactionalList(transaction).GetState(parentKind, version);
		}

		[DebuggerDisplay("{_Content.Count} fields & states ")]
		class TransactionalParentStateList : IEnumerable<State> {
			#region construction & destruction

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="kind">Container Kind.</param>
			public TransactionalParentStateList(Kind kind, Multithreading.BaseTransaction transaction) {
				this.kind = kind;
				this.transaction = transaction;
			}

			#endregion

			#region container Accessors

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private readonly Kind kind;
			private readonly Multithreading.BaseTransaction transaction;

			/// <summary>
			/// Gets the state with the specified parent kind and version.
			/// </summary>
			/// <param name="parentKind">Parent kind of the state.</param>
			/// <param name="version">Version of the state.</param>
			public State this[Kind parentKind, string version] {
				get {
					State state = this.GetState(parentKind, version);
					if (state != null) {
						return state;
					}
					throw new ArgumentException(State.ToString(this.kind.GetCode(transaction), parentKind.GetCode(transaction), version) + " does not exist.");
				}
			}

			#endregion container

			#region count

			/// <summary>
			/// A match needs the state kind to equal parentKind and the version to equal version by
			/// string comparison, so a null version does not match a state whose version is the
			/// empty string. The first match in core-kind order wins.
			/// </summary>
			public State GetState(Kind parentKind, string version) {
				if (parentKind == null) {
					throw new ArgumentException("Cannot get state: provided parentKind is null.");
				}
				foreach (Kind coreKind in kind.GetAllCoreKinds(transaction)) {
					foreach (State state in coreKind._states[transaction]) {
						if (state.GetStateKind(transaction).Equals(parentKind) && state.GetVersion(transaction) == version) {
							return state;
						}
					}
				}
				return null;
			}

			/// <summary>
			/// Returns the first state in enumeration order, which is the lowest-ranked state of
			/// the last core kind.
			/// </summary>
			public State GetFirstState() {
				foreach (State state in this) {
					return state;
				}
				return null;
			}

			#endregion count

			#region enumerator

			public IEnumerator<State> GetEnumerator() {
				// Pushing each core kind's sorted list and then popping reverses the core-kind
				// order. With core kinds A then B, B's states come out first and A's follow, each
				// group in ascending rank. All lists are built and sorted before the first state
				// is yielded.
				Stack<IList<State>> stack = new Stack<IList<State>>();
				var coreKinds = kind.GetAllCoreKinds(transaction);
				foreach (Kind coreKind in coreKinds) {
					stack.Push(this.getSortedList(coreKind));
				}
				while (stack.Count > 0) {
					foreach (State state in stack.Pop()) {
						yield return state;
					}
				}
			}

			private IList<State> getSortedList(Kind coreKind) {
				var list = new List<State>(coreKind._states[transaction]);
				list.Sort(this.stateComparer);
				return list;
			}
			/// <summary>
			/// Orders states by ascending rank. If reading a rank in this transaction raises
			/// ObsoleteTransactionException, both ranks are read again with a null transaction
			/// instead.
			/// </summary>
			private int stateComparer(State s1, State s2) {
				try {
					return (s1.GetRank(transaction)).CompareTo(s2.GetRank(transaction));
				} catch (Multithreading.ObsoleteTransactionException) {
					return (s1.GetRank(null)).CompareTo(s2.GetRank(null));
				}
			}

			#endregion enumerator

			#region Inquiry

			public bool Contains(Kind parentKind, string version) {
				return this.GetState(parentKind, version) != null;
			}

			public int Count {
				get {
					int count = 0;
					foreach (State state in this) {
						count++;
					}
					return count;
				}
			}
			#endregion Inquiry

			#region tools

			IEnumerator IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}

			/// <summary>
			/// Backs the DebuggerDisplay count. Keys come from the parameterless state.ToString(),
			/// which opens its own readable transaction for each state.
			/// </summary>
			private Hashtable _Content {
				get {
					Hashtable result = new Hashtable();
					foreach (State state in this) {
						result.Add(state.ToString(), state);
					}
					return result;
				}
			}

			#endregion tools
		}
	}
}
