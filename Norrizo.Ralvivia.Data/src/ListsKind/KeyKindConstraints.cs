using System.Collections.Generic;
using System.Diagnostics;
using System;
using System.Collections;
using System.Linq;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.Data.ListsKind
{
		/// <summary>
		/// This class permits to defines and access current constraints set on keys.
		/// For instance, how OrderKey depends on LegalEntityKey or GroupKey.
		/// </summary>
		/// <remarks>This class is editable only within the constraints mode.</remarks>
		public class KeyKindConstraints
		{
		#region Members

		private readonly LinkKind LinkKind;
		#endregion

		#region Constructor

		internal KeyKindConstraints(LinkKind linkKind)
		{
			LinkKind = linkKind;
		}

		#endregion

		#region Accessors

		public IEnumerable<Kind> this[BaseTransaction transaction]
		{
			get { return getTransactionalList(transaction); }
		}

		private TransactionalKeyKindConstraints getTransactionalList(BaseTransaction transaction)
		{
			return new TransactionalKeyKindConstraints(LinkKind, transaction);
		}

		public void SetKeyKindConstraint(KeyKind keyKind, Kind allowedParent, BaseTransaction transaction)
		{
			getTransactionalList(transaction).SetKeyKindConstraint(keyKind, allowedParent);

		}

		public bool Match(IEnumerable<Node> parentNodes, BaseTransaction transaction)
		{
			return getTransactionalList(transaction).Match(parentNodes);
		}

		#endregion

		#region Consultation des données

		/// <summary>
		/// Returns the parentes allowed for a key on this linkKind.
		/// </summary>
		/// <remarks>Returns the ParentKind if the key constraints are not all fixed by the model.</remarks>
		public Kind this[KeyKind keyKind, BaseTransaction transaction]
		{
			get { return getTransactionalList(transaction)[keyKind]; }
		}



		public bool GetIsComplete(BaseTransaction transaction)
		{
			return getTransactionalList(transaction).IsComplete;
		}

		/// <summary>
		/// How many keys constraints are defined on this keykinds.
		/// </summary>
		/// <remarks>Returns a value between zero and <see cref="KeyKind.GetKeyKindCount"/>.</remarks>
		public int GetCount(BaseTransaction transaction)
		{
			return getTransactionalList(transaction).Count;
		}


		public string ToString(BaseTransaction transaction) { return getTransactionalList(transaction).ToString(); }

		[DebuggerDisplay("{this.ToString()}.")]
		public class TransactionalKeyKindConstraints : IEnumerable<Kind>
		{
			public readonly LinkKind LinkKind;

			private readonly BaseTransaction transaction;

			public TransactionalKeyKindConstraints(LinkKind linkKind, BaseTransaction transaction)
			{
				LinkKind = linkKind;
				this.transaction = transaction;
			}

			public void SetKeyKindConstraint(KeyKind keyKind, Kind allowedParent)
			{
				// The key kind must belong to this link kind or one of its base kinds, and the
				// allowed parent must be of the key's parenthood kind or a subkind.
				if (!LinkKind.Is(keyKind.LinkKind,transaction))
					throw new ArgumentException(keyKind.ToString(transaction) + " cannot be applied on child " + LinkKind.ToString(transaction));
				if (!allowedParent.Is(keyKind.ParenthoodKind,transaction))
					throw new ArgumentException(keyKind.ToString(transaction) + " cannot be applied on parent " + allowedParent.ToString(transaction));

				// The rule is stored on LinkParentConstraints and shared by every view built for
				// this link kind.
				LinkKind.LinkParentConstraints.keyKindConstraintsDictionary[keyKind, transaction] = allowedParent;
			}

			public bool Match(IEnumerable<Node> parentNodes)
			{
				// Parent nodes are matched by position against the key kinds in order; the first
				// node is checked against the first key kind.
				List<Node> parentNodeList = new List<Node>(parentNodes);
				int index = 0;

				foreach(KeyKind keyKind in LinkKind.KeyKinds[transaction])
				{
					// Fewer parent nodes than key kinds makes this index throw
					// ArgumentOutOfRangeException rather than return false.
					if (!parentNodeList[index].Is(this[keyKind],transaction))
						return false;

					index++;
				}

				return true;
			}

			/// <summary>
			/// Returns the parents kinds allowed for a key.
			/// </summary>
			/// <remarks>Returns the ParentKind if the key constraints are not all fixed by the model.</remarks>
			public Kind this[KeyKind keyKind]
			{
				get
				{
					if(!keyKind.LinkKind.GetBaseKind(transaction).Equals(LinkKind.GetBaseKind(transaction)))
						throw new ArgumentException(keyKind.ToString(transaction) + " can not be applied to " + LinkKind.ToString(transaction));

					if(!LinkKind.KeyKinds.Contains(keyKind.ParenthoodKind, keyKind.GetVersion(transaction), transaction))
						throw new ArgumentException(keyKind.ToString(transaction) + " has been removed from " +LinkKind.ToString(transaction) + " keyKinds list");
					
					// Until every key kind has a rule, each key falls back to its parenthood kind,
					// so a partly filled rule set has no effect.
					if (!IsComplete)
						return keyKind.ParenthoodKind;

					// Only reached when the set is complete, so every key kind in the list has an
					// entry here.
					return LinkKind.LinkParentConstraints.keyKindConstraintsDictionary[keyKind, transaction];
				}
			}

			/// <summary>
			/// Complete means the stored rule count equals the number of key kinds, e.g. 2 rules
			/// for 2 keys.
			/// </summary>
			public bool IsComplete { get { return Count == LinkKind.KeyKinds.GetCount(transaction); } }

			public int Count
			{
				get { return LinkKind.LinkParentConstraints.keyKindConstraintsDictionary.GetCount(transaction); }
			}

			IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
			public IEnumerator<Kind> GetEnumerator()
			{
				// Enumeration reads ParentConstraints, while the setter and indexer use
				// LinkParentConstraints.
				return LinkKind.ParentConstraints.keyKindConstraintsDictionary.GetValues(transaction).GetEnumerator();
			}

			public override string ToString()
			{
				// Only a complete set shows its parent codes, comma separated in key order, such
				// as "{A,B}".
				if (!IsComplete) return base.ToString();

				string result = base.ToString() + " {";
				bool firstSkipped = true;
				foreach (KeyKind keyKind in LinkKind.KeyKinds[transaction])
				{
					if (!firstSkipped) result += ",";
					result += this[keyKind].GetCode(transaction);
					firstSkipped = false;
				}				
				result += "}";
				return result;
			}
		}


		#endregion
	}
}
