using Norrizo.Ralvivia.Data;
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data.ListsKind
{
	/// <summary>
	/// Cette classe defferd les triggers accessibles depuis kind.
	/// </summary>
	public class TriggerList
	{
		#region Private members

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly Kind kind;

		#endregion

		#region Indexors

		public IEnumerable<Trigger> this[BaseTransaction transaction]
		{
			get { return getTransactionalList(transaction); }
		}

		private TransactionalTriggerList getTransactionalList(BaseTransaction transaction)
		{
			// A new view is built on every call, so nothing is cached between calls or
			// transactions.
			return new TransactionalTriggerList(this.kind, transaction);
		}
	
		public Trigger this[string triggerName, BaseTransaction transaction]
		{
			get { return getTransactionalList(transaction)[triggerName]; }
		}
		#endregion

		#region Internal accessors

		/// <summary>
		/// Attention peut retourner null trigger ni trouvé.
		/// </summary>
		internal Trigger getTrigger(string triggerName, BaseTransaction transaction)
		{
			return getTransactionalList(transaction).GetTrigger(triggerName);
		}

		#endregion        

		#region Accessors

		/// <summary>
		/// Returns if a trigger (defined also in the subkinds) with this name is already present.
		/// </summary>
		public bool Contains(string triggerName, BaseTransaction transaction)
		{
			return getTransactionalList(transaction).Contains(triggerName);
		}

		/// <summary>
		/// Returns the number of triggers.
		/// </summary>
		public int GetCount(BaseTransaction transaction)
		{
			return getTransactionalList(transaction).Count;
		}

		#endregion

		#region Private structures

		[DebuggerDisplay("{_Content.Count} triggers")]
		private class TransactionalTriggerList : IEnumerable<Trigger>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly Kind kind;
			private readonly BaseTransaction transaction;


			public TransactionalTriggerList(Kind kind, BaseTransaction transaction)
			{
				this.kind = kind;
				this.transaction = transaction;
			}

			/// <summary>
			/// Provides direct access to the contained triggers.
			/// </summary>
			/// <exception cref="ArgumentException">
			/// Thrown if the requested trigger does not exist.
			/// To avoid this, use <see cref="GetTrigger"/> to get a possibly missing
			/// trigger, or <see cref="Contains"/> to verify trigger presence in this Triggers collection.</exception>
			public Trigger this[string triggerName]
			{
				get
				{
					Trigger trigger = GetTrigger(triggerName);
					if (trigger != null)
						return trigger;
					throw new ArgumentException("Trigger '" + triggerName + "' does not exist.");
				}
			}

			public Trigger GetTrigger(string triggerName)
			{
				Trigger trigger;
				if (this.kind._allTriggers.TryGetValue(triggerName, out trigger, transaction))
					return trigger;
				return null;
			}

			public IEnumerator<Trigger> GetEnumerator()
			{
				Stack<IList<Trigger>> stack = new Stack<IList<Trigger>>();
				List<Kind> coreKinds = kind.GetAllCoreKinds(transaction);

				// Each core kind's list is pushed in turn and popped in reverse, so the last core
				// kind's triggers come out first; within each kind triggers are in ascending rank.
				foreach (Kind coreKind in coreKinds)
					stack.Push(getSortedList(coreKind));

				while (stack.Count > 0)
					foreach (Trigger trigger in stack.Pop())
						yield return trigger;
			}

			private IList<Trigger> getSortedList(Kind coreKind)
			{
				// The kind's own list is copied before sorting so the stored order is left
				// untouched.
				List<Trigger> sortedList = new List<Trigger>(coreKind._triggers[transaction]);
				sortedList.Sort(triggerComparison);
				return sortedList;
			}
			private int triggerComparison(Trigger t1, Trigger t2)
			{
				try { return t1.GetRank(transaction).CompareTo(t2.GetRank(transaction)); }
				catch (ObsoleteTransactionException) { return t1.GetRank(null).CompareTo(t2.GetRank(null)); }
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}

			public bool Contains(string triggerName)
			{
				return GetTrigger(triggerName) != null;
			}

			/// <summary>
			/// Count walks the whole enumeration, so each read sorts every core kind's triggers
			/// again.
			/// </summary>
			public int Count
			{
				get
				{
					int count = 0;
					foreach (Trigger trigger in this)
						count++;
					return count;
				}
			}

			private Hashtable _Content
			{
				get
				{
					Hashtable _content = new Hashtable();
					foreach (Trigger trigger in this)
						_content.Add(trigger.ToString(), trigger);
					return _content;
				}
			}


			
		}

		#endregion

		#region Constructor

		internal TriggerList(Kind kind)
		{
			this.kind = kind;
		}

		#endregion
	}
}
