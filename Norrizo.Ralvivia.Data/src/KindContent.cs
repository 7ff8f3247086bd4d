namespace Norrizo.Ralvivia.Data
{
using System;
using Norrizo.Ralvivia.Data.ListsKind;

   /// <summary>
   /// Content of <see cref="Kind"/>.
   /// </summary>
   /// <exclude />
   internal class KindContent : ICloneable
   {
     /// <summary>
     /// Content snapshot of a kind; cloned per transaction edit.
     /// </summary>
     internal string    code;
     internal string    plural;
     internal string     description;
     internal bool       areTypedConstantsGenerated;
     internal bool       isReferenceData;          
     internal LazyLoadingStatus lazyLoading;
     internal bool      allNodesLoaded;  

     /// <summary>
     /// Starts as NoChange until an edit marks the kind.
     /// </summary>
     internal ChangesLevel  kindSate = ChangesLevel.NoChange;

     /// <summary>
     /// Defaults to true, so a fresh content counts as deleted until creation clears the flag.
     /// </summary>
     internal bool      isDeleted = true;

     /// <summary>
     /// The kind from which this kind inherits the mode parameters.
     /// </summary>
     internal Norrizo.Ralvivia.Data.ListsKind.KindList  modes = new Norrizo.Ralvivia.Data.ListsKind.KindList();

     /// <summary>
     /// Returns the cores of this kind.
     /// </summary>
     internal Norrizo.Ralvivia.Data.ListsKind.KindList cores = new KindList();

     /// <summary>
     /// Content of tree constraints.
     /// </summary>
     internal TreeParentRelation       treeParentRelation;

     /// <summary>
     /// Content of tree constraints.
     /// </summary>
     internal OnlyParentRelation       onlyParentRelation;

     //
     // Tree properties
     //
     //

     /// <summary>
     /// The tree key for this instance.
     /// </summary>
     internal Key         tree_key;

     //
     // Heap properties
     //
     //

     /// <summary>
     /// The list of contributors for this instance.
     /// </summary>
     internal ContributorList  heap_contributors;

      /// <summary>
      /// Gets or sets the kind origin of contributor nodes for this instance.
      /// </summary>
      internal Kind         heap_contributorOriginKind;


      /// <summary>
      /// Gets or sets a value indicating wether to keep the contributor kind origin when 
      /// a contribution is removed from this instance.
      /// </summary>
      internal bool         heap_keepContributorOrigin;

     //
     // Only properties
     //
     //

      /// <summary>
      /// Gets or sets a value indicating whether the parent link is mandatory.
      /// </summary>
      internal bool      only_IsMandatory;

     //
     // Base only properties
     //
     //

      /// <summary>
      /// Gets or sets a value indicating whether the node of this instance is modal (there can only be one node of this kind
      /// in each parent node).
      /// </summary>
      internal bool			baseOnly_IsModal;

      /// <summary>
      /// Gets or sets a value indicating whether the author of this instance  wants nodes of this kind to be createable 
      /// only during the bootstrap of parents.
      /// </summary>
      internal bool			canBeFrozen;

		#region ICloneable Implementation
      /// <exclude />
		public object Clone ()
		{
         // Memberwise copy shares relations, contributors and the key with the source; only the
         // two kind lists below get their own copies.
         KindContent result = (KindContent)this.MemberwiseClone();

         // Deep copies
         result.modes = new KindList(modes);
         // Lists are copied so adding or removing kinds in the clone leaves the source content
         // unchanged.
         result.cores = new KindList(cores);

			return result;
		}
      #endregion
    }
}
