/*
 * Base for the typed lists. It wraps a List<T> and gives enumeration, count, membership, indexing,
 * bulk delete and in-place sorting.
 */
using System.Collections;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class __TypedRuleSetObjectList<T> : IEnumerable<T>
	{
		private readonly List<T> enumerator;
		protected TypedRuleSet typedRuleSet;

		protected __TypedRuleSetObjectList(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Keeps the caller's List&lt;T&gt; by reference, so later sorts reorder that same list.
		/// </summary>
		protected __TypedRuleSetObjectList(TypedRuleSet typedRuleSet, List<T> enumerator)
			: this(typedRuleSet)
		{
			this.enumerator = enumerator;
		}

		/// <summary>
		/// Copies the UniqueLinkedList into a new List&lt;T&gt;, so sorting does not touch the
		/// source.
		/// </summary>
		protected __TypedRuleSetObjectList(TypedRuleSet typedRuleSet, UniqueLinkedList<T> enumerator)
			: this(typedRuleSet)
		{
			this.enumerator = new List<T>(enumerator);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return enumerator.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return enumerator.GetEnumerator();
		}

		/// <summary>
		/// Reverses a copy, so the stored order is unchanged.
		/// </summary>
		public IEnumerator<T> GetReverseEnumerator()
		{
			List<T> invert = new List<T>(enumerator);
			invert.Reverse();
			return invert.GetEnumerator();
		}

		public int Count { get { return enumerator.Count; } }
		public bool Contains(T item) { return enumerator.Contains(item); }
		public T this[int index] { get { return enumerator[index]; } }

		/// <summary>
		/// Each item is cast to __TypedRuleSetObject, so a T of another type throws
		/// InvalidCastException. All deletes share one buffer that is sent once.
		/// </summary>
		public void Delete()
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (object typedRuleSetObject in this)
				{
					((__TypedRuleSetObject)typedRuleSetObject).Delete();
				}
				typedRuleSetBuffer.Send();
			}
		}

		public __TypedRuleSetObjectList<T> Sort(System.Comparison<T> comparison)
		{
			enumerator.Sort(comparison);
			return this;
		}

		public __TypedRuleSetObjectList<T> Sort(IComparer<T> comparer)
		{
			enumerator.Sort(comparer);
			return this;
		}
	}
}
