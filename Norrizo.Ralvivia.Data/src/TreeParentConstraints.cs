namespace Norrizo.Ralvivia.Data
{
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data.ListsKind;

   /// <summary>
   /// Represents constraints on the parent nodes for a given <see cref="TreeKind"/>.
   /// </summary>
   public class TreeParentConstraints : ParentConstraints
   {
	   #region Internal methods
	   /// <summary>
      /// Creates a new instance of this class and sets all its main properties.
	   /// This constructor is only called internally.
	   /// </summary>
      internal TreeParentConstraints(TreeKind childKind) : base(childKind)
      {
      }
      #endregion

		#region Public properties (read accessors)
      /// <summary>
      /// Gets the tree kind to which this parental constraint instance is attached.
      /// </summary>
      public TreeKind ChildTreeKind { get { return (TreeKind)ChildKind; }}
		#endregion
	  
	   #region Public methods
      /// <summary>
      /// Gets all kinds that can be located in parent position for the child kind to which this parental 
      /// constraint instance is attached.
      /// </summary>
      /// <param name="includeStates">If <c>true</c>, include states (focus and instance) in result.</param>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns>A list of <see cref="Kind"/>.</returns>
      override public List<Kind> GetAllParentKinds(bool includeStates, BaseTransaction transaction)
      {
         // Base result (states when requested) comes first, explicit parenthood kinds are
         // appended, so duplicates are not removed.
         List<Kind> result = base.GetAllParentKinds(includeStates, transaction);
         result.AddRange(parenthoodKindsList[transaction]);
         return result;
      }

      /// <summary>
      /// Gets all kinds that can be located in parent position for the child kind to which this parental 
      /// constraint instance is attached. This methods returns only explicit parenthood kinds (ie not states).
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns>A list of <see cref="Kind"/>.</returns>
      public List<Kind> GetParentKinds(BaseTransaction transaction)
      {
         // Returns a copy so callers can change the list without touching the transactional store.
         return new List<Kind> (parenthoodKindsList [transaction]);
      }

      /// <summary>
      /// Checks if the provided parenthood kind is allowed by this parental constraint instance.
      /// </summary>
      /// <param name="parenthoodKind">Parenthood <see cref="Kind"/>.</param>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns><c>True</c> if the specified parenthood kind is allowed.</returns>
      public bool Allow(Kind parenthoodKind, BaseTransaction transaction)
      {
         // Matches through Is, so a subtype of an allowed parent kind is also accepted, not just
         // an exact kind.
         foreach (Kind parentKind in GetParentKinds(transaction))
         {
            if (parenthoodKind.Is(parentKind, transaction)) return true;
         }
         return false;
      }

		/// <summary>
		/// Sets all parent kinds for the child kind to which this parental constraint instance is attached.
		/// </summary>
		/// <param name="parents">A list of kinds.</param>
		/// <param name="transaction">Transaction instance.</param>
      public void SetParentKinds(List<Kind> parents, BaseTransaction transaction)
		{
         // Nothing is changed while the child kind is incomplete
         if (!child.GetIsComplete (transaction)) return;

         // Set kindsList
         parenthoodKindsList.Clear (transaction);
         // Clear then AddRange replaces the whole rule set; the new list is not merged with the
         // old one.
         parenthoodKindsList.AddRange (parents, transaction);

         // Update placements
         TreeParentRelation parentRelation = ChildTreeKind.GetParentRelation(transaction);

         // Without a parent relation the kinds list is still saved, but no placements are updated.
         if (parentRelation == null) return;

         // Placement is set once per parent in list order; a duplicate in parents is processed
         // twice.
         foreach (Kind parent in parents)
            setChild(parent, parentRelation, transaction);
      }

      /// <summary>
      /// Clears parenthood constraints for the child kind to which this parental constraint instance is attached.
      /// All previously defined rules are lost.
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      public void ClearParenthoodKind(BaseTransaction transaction)
      {
			// Only empties the list; unlike SetParentKinds it touches no placements and ignores
			// whether the child kind is complete.
			parenthoodKindsList.Clear(transaction);
      }

      /// <summary>
      /// Clears all constraints for the child kind to which this parental constraint instance is attached.
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      public override void Clear(BaseTransaction transaction)
      {
         // Clearing through SetParentKinds with an empty list means nothing is cleared here while
         // the child kind is incomplete.
         base.Clear(transaction);
         // Empty list leaves no parents, and no setChild calls run.
         SetParentKinds(new List<Kind>(), transaction);
      }

      #endregion
   }
}
