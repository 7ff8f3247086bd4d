namespace Norrizo.Ralvivia.Data
{
using System.Collections.Generic;

	/// <summary>
	/// Sorted list of nodes.
	/// </summary>
	public class NodeList<T>:List<Node>, IEnumerable<T> where T:Node
	{
		// Constructors
		#region Public constructors
		/// <summary>
		/// Empty constructor.
		/// </summary>
		public NodeList () : base ()
		{
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="list">List to copy.</param>
		public NodeList (IEnumerable<Node> list) : base ()
		{
			// Adds untyped nodes without checking they are T, so the typed enumerator can throw
			// InvalidCastException later.
			base.AddRange (list);
		}

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="list">List to copy.</param>
		public NodeList (IEnumerable<T> list) : base ()
		{
			// Goes through the typed AddRange, so every element is T.
			AddRange (list);
		}
		#endregion

      #region IEnumerable Members
      /// <exclude />
      public void AddRange (IEnumerable<T> list)
      {
         foreach (T node in list)
            Add (node);
      }

      /// <exclude />
      public new IEnumerator<T> GetEnumerator ()
      {
         // Casts each stored node to T lazily; a non-T element only fails when enumeration reaches
         // it.
         foreach (Node node in (List<Node>)this)
            yield return (T)node;
      }
      #endregion
   }
}
