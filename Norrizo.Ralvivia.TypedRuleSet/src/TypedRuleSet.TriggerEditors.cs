using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed list of TriggerEditor items tied to one TypedRuleSet. Getters rebuild their result on
   /// every read, in list order.
   /// </summary>
   public class TriggerEditors : __TypedRuleSetObjectList<TriggerEditor>
   {
      internal TriggerEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<TriggerEditor> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      internal TriggerEditors(TypedRuleSet typedRuleSet, List<TriggerEditor> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      #region Root
      /// <summary>
      /// Gets the <see cref="Norrizo.Dseta.TypedRuleSet.Root"/> of this 
      /// <see cref="Norrizo.Dseta.TypedRuleSet.TypedRuleSet"/>.
      /// </summary>
      public Root Root
      {
         get
         {
            // This comes from the rule set, not the items, so it is the same for every list of the
            // set, including an empty one.
            return typedRuleSet.Root;
         }
      }
      #endregion

      #region Code
      /// <summary>
      /// Gets all <see cref="TriggerEditor.Code"/>s associated 
      /// to all <see cref="TriggerEditor"/>es in this list.
      /// </summary>
      public List<string> Codes
      {
         get
         {
            List<string> list = new List<string>();
            // One entry per editor in list order, with a null Code added as null.
            foreach (TriggerEditor triggerEditor  in this)
               list.Add(triggerEditor.Code);
            return list;
         }
      }
      #region SortByCode
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="TriggerEditor">TriggerEditors</see>'
      /// <see cref="TriggerEditor.Code">Code</see>s, used by <see cref="SortByCode"/>.
      /// </summary>
      /// <param name="TriggerEditor1">The first <see cref="TriggerEditor"/>.</param>
      /// <param name="TriggerEditor2">The second <see cref="TriggerEditor"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="TriggerEditor1"/>' 
      /// <see cref="TriggerEditor.Code"/> is less than
      /// <paramref name="TriggerEditor2"/>' 
      /// <see cref="TriggerEditor.Code"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="TriggerEditor1"/>' 
      /// <see cref="TriggerEditor.Code"/> is greater than
      /// <paramref name="TriggerEditor2"/>' 
      /// <see cref="TriggerEditor.Code"/>.
      /// </returns>
      /// <seealso cref="SortByCode"/>
      private static System.Comparison<TriggerEditor> SortByCodeComparerMethod = delegate(TriggerEditor TriggerEditor1, TriggerEditor TriggerEditor2)
         {
            // Culture-sensitive compare under the current thread culture. A null Code sorts first,
            // and two nulls compare equal.
            return string.Compare(
               TriggerEditor1.Code, TriggerEditor2.Code
               );
         };

      /// <summary>
      /// Sorts the <see cref="TriggerEditor"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="TriggerEditor.Code">Code</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="TriggerEditors"/>.
      /// </returns>
      public TriggerEditors SortByCode()
      {
         // The cast holds only if the base Sort returns a TriggerEditors; otherwise it throws
         // InvalidCastException.
         return (TriggerEditors)Sort(SortByCodeComparerMethod);   
      }
      #endregion
      #endregion
   }
}
