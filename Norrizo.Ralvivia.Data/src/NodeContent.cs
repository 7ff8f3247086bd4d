/*
 * Holds a node's key, kind and two deletion flags as plain fields, which Clone copies into a new
 * instance.
 */
namespace Norrizo.Ralvivia.Data
{
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data.ListsKind;

   /// <summary>
   /// Content of <see cref="Node"/>.
   /// </summary>
   internal class NodeContent : ICloneable
	{
		#region Public fields
      public object                    Key;
      public Kind                      Kind;
      /// <exclude/>
      public bool				         IsDeleted = false;

      /// <exclude/>
      public bool				         ToBeDeleted = false;
      #endregion

		#region ICloneable Implementation
      /// <exclude />
		public object Clone ()
		{
			// The copy is shallow: the clone refers to the same Key object and Kind instance as
			// the original.
			NodeContent result = (NodeContent)this.MemberwiseClone();
			return result;
		}
      #endregion

      #region Constructor
      /// <exclude />
      public NodeContent()
      {
      }
      #endregion
	}
}
