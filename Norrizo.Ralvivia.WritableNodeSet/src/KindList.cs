using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// KindList
	/// This class represents a read-only list of Kind.
	/// </summary>
	public class KindList : IEnumerable<Kind>
	{
		/// <summary>
		/// The kind node list
		/// </summary>
		protected List<Kind> kindList = new List<Kind>();

		/// <summary>
		/// KindList
		/// This is the constructor of the class.
		/// </summary>
		public KindList()
		{
		}

		/// <summary>
		/// Gets the enumerator.
		/// </summary>
		/// <returns>IEnumerator&lt;Kind&gt;.</returns>
		public IEnumerator<Kind> GetEnumerator()
		{
			// Hands out the live list's enumerator; calling Add or Remove while an enumeration is
			// running makes the enumerator throw.
			return kindList.GetEnumerator();
		}

		/// <summary>
		/// Gets the enumerator.
		/// </summary>
		/// <returns>IEnumerator.</returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return kindList.GetEnumerator();
		}

		/// <summary>
		/// Removes the specified kind.
		/// </summary>
		/// <param name="kind">The kind.</param>
		internal void Remove(Kind kind)
		{
			// Removes only the first match by Kind equality and does nothing if none is found.
			kindList.Remove(kind);
		}

		/// <summary>
		/// Adds the specified kind.
		/// </summary>
		/// <param name="kind">The kind.</param>
		internal void Add(Kind kind)
		{
			// Duplicates are not rejected, so the same Kind can appear more than once and add to
			// Count.
			kindList.Add(kind);
		}

		/// <summary>
		/// Determines whether the list contains the specified kind.
		/// </summary>
		/// <param name="kind">The kind.</param>
		/// <returns><c>true</c> if the list contains the specified kind; otherwise, <c>false</c>.</returns>
		public bool Contains(Kind kind)
		{
			return kindList.Contains(kind);
		}

		/// <summary>
		/// The count
		/// </summary>
		public int Count { get { return kindList.Count; } }
	}
}
