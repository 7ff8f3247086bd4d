namespace Norrizo.Ralvivia.Data
{
using System;
using Norrizo.Ralvivia.Multithreading;

   /// <summary>
   /// Content of <see cref="KeyKind"/>.
   /// </summary>
   internal class KeyKindContent : ICloneable
	{
	   #region Public fields

	   #region Informational fields
      internal string       description;
      internal bool         canBeFrozen;
	   #endregion

	   #endregion

		#region ICloneable Implementation
      /// <exclude />
		public object Clone ()
		{
			// Shallow copy is enough because every field is a string or bool.
			return this.MemberwiseClone ();
		}
      #endregion

      /// <summary>
      /// Empty string is the default version; lookups compare versions exactly, so this default
      /// must match what callers pass.
      /// </summary>
      internal string       version = "";
      internal string reverseVersion = ""; // used for Caché SQL compatibility
      /// <summary>
      /// Starts deleted until creation clears the flag.
      /// </summary>
      internal bool         isDeleted = true;
      
      /// <summary>
      /// The node code of the GroupingNode used to reverse navigations from mandatory contributors in order to explore the hierarchy
	  /// of the counterpart kinds.
      /// </summary>
      internal string reverseGroupingNodeCode = null;
   }
}
