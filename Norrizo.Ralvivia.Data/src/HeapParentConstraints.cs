namespace Norrizo.Ralvivia.Data
{
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

   /// <summary>
   /// Represents constraints on the parent nodes for a given <see cref="HeapKind"/>.
   /// </summary>
   public class HeapParentConstraints : ParentConstraints
   {
	   #region Internal methods
	   /// <exclude />
	   /// <summary>
      /// Creates a new instance of this class and sets all its main properties.
	   /// This constructor is only called internally.
	   /// </summary>
      internal HeapParentConstraints(HeapKind childKind) : base(childKind)
      {
      }
      #endregion

	   #region Public methods
      /// <summary>
      /// Gets all kinds that can be located in parent position for the child kind to which this parental 
      /// constraint instance is attached.
      /// </summary>
      /// <param name="includeStates">If <c>true</c>, include states (focus and instance) in result.</param>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns>A list of <see cref="Kind"/>.</returns>
      public override List<Kind> GetAllParentKinds(bool includeStates, BaseTransaction transaction)
      {
         HeapKind childHeapKind = (HeapKind)ChildKind;
         List<Kind> result = base.GetAllParentKinds(includeStates, transaction);
         foreach (Kind kind in childHeapKind.GetContributorKinds(transaction)[transaction])
            result.Add(kind);
         return result;
      }
      #endregion
   }
}
