using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed list of SingleNodeGetterExpressionColumn items tied to one TypedRuleSet. Getters
   /// rebuild on each read, in list order.
   /// </summary>
   public class SingleNodeGetterExpressionColumns : __TypedRuleSetObjectList<SingleNodeGetterExpressionColumn>
   {
      internal SingleNodeGetterExpressionColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<SingleNodeGetterExpressionColumn> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      internal SingleNodeGetterExpressionColumns(TypedRuleSet typedRuleSet, List<SingleNodeGetterExpressionColumn> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      #region View
      /// <summary>
      /// Gets all <see cref="View"/> associated 
      /// to all <see cref="SingleNodeGetterExpressionColumn"/>es in this list.
      /// Since the same <see cref="View"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="Views"/>.
      /// </summary>
      public Views Views
      {
         get
         {
            // The views are wrapped in a Views bound to the same rule set. An empty list gives an
            // empty Views.
            UniqueLinkedList<View> viewList = new UniqueLinkedList<View>();
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn in this)
               viewList.Add(singleNodeGetterExpressionColumn.View);
            return new Views(typedRuleSet, viewList); 
         }
      }
      #endregion

      #region Property
      /// <summary>
      /// Gets all <see cref="Property"/> associated 
      /// to all <see cref="SingleNodeGetterExpressionColumn"/>es in this list.
      /// Since the same <see cref="Property"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="Properties"/>.
      /// </summary>
      public Properties Properties
      {
         get
         {
            // Each column's Property is wrapped in a Properties bound to the same rule set.
            UniqueLinkedList<Property> propertyList = new UniqueLinkedList<Property>();
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn in this)
               propertyList.Add(singleNodeGetterExpressionColumn.Property);
            return new Properties(typedRuleSet, propertyList); 
         }
      }
      #endregion

      #region ShowIcon
      /// <summary>
      /// Gets all <see cref="SingleNodeGetterExpressionColumn.ShowIcon"/>s associated 
      /// to all <see cref="SingleNodeGetterExpressionColumn"/>es in this list.
      /// </summary>
      public List<bool> ShowIcons
      {
         get
         {
            // One flag per column in list order, so positions line up with the columns.
            List<bool> list = new List<bool>();
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn  in this)
               list.Add(singleNodeGetterExpressionColumn.ShowIcon);
            return list;
         }
      }
      #region SetShowIconAcrossList
      /// <summary>
      /// Sets the <see cref="SingleNodeGetterExpressionColumn.ShowIcon"/> of 
      /// all <see cref="SingleNodeGetterExpressionColumn">SingleNodeGetterExpressionColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="SingleNodeGetterExpressionColumn.ShowIcon"/> to be set.</param>
      public void SetShowIconAcrossList(bool value)
      {
         // The writes are batched and sent once after the loop. If a setter throws, Send is
         // skipped and the buffer is still disposed.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn in this)
               singleNodeGetterExpressionColumn.ShowIcon = value;
            buffer.Send();
         }
      }
      #endregion
      #endregion

      #region AllowUpdate
      /// <summary>
      /// Gets all <see cref="SingleNodeGetterExpressionColumn.AllowUpdate"/>s associated 
      /// to all <see cref="SingleNodeGetterExpressionColumn"/>es in this list.
      /// </summary>
      public List<bool> AllowUpdates
      {
         get
         {
            // One AllowUpdate flag per column in list order.
            List<bool> list = new List<bool>();
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn  in this)
               list.Add(singleNodeGetterExpressionColumn.AllowUpdate);
            return list;
         }
      }
      #region SetAllowUpdateAcrossList
      /// <summary>
      /// Sets the <see cref="SingleNodeGetterExpressionColumn.AllowUpdate"/> of 
      /// all <see cref="SingleNodeGetterExpressionColumn">SingleNodeGetterExpressionColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="SingleNodeGetterExpressionColumn.AllowUpdate"/> to be set.</param>
      public void SetAllowUpdateAcrossList(bool value)
      {
         // All columns take the value before the single Send. An empty list sends nothing.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn in this)
               singleNodeGetterExpressionColumn.AllowUpdate = value;
            buffer.Send();
         }
      }
      #endregion
      #endregion

      #region Formula
      /// <summary>
      /// Gets all <see cref="SingleNodeGetterExpressionColumn.Formula"/>s associated 
      /// to all <see cref="SingleNodeGetterExpressionColumn"/>es in this list.
      /// </summary>
      public List<string> Formulas
      {
         get
         {
            // One Formula per column, with null and repeats kept.
            List<string> list = new List<string>();
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn  in this)
               list.Add(singleNodeGetterExpressionColumn.Formula);
            return list;
         }
      }
      #region SetFormulaAcrossList
      /// <summary>
      /// Sets the <see cref="SingleNodeGetterExpressionColumn.Formula"/> of 
      /// all <see cref="SingleNodeGetterExpressionColumn">SingleNodeGetterExpressionColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="SingleNodeGetterExpressionColumn.Formula"/> to be set.</param>
      public void SetFormulaAcrossList(string value)
      {
         // A null value is written to every column as it is, then sent in one go.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn in this)
               singleNodeGetterExpressionColumn.Formula = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortByFormula
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="SingleNodeGetterExpressionColumn">SingleNodeGetterExpressionColumns</see>'
      /// <see cref="SingleNodeGetterExpressionColumn.Formula">Formula</see>s, used by <see cref="SortByFormula"/>.
      /// </summary>
      /// <param name="SingleNodeGetterExpressionColumn1">The first <see cref="SingleNodeGetterExpressionColumn"/>.</param>
      /// <param name="SingleNodeGetterExpressionColumn2">The second <see cref="SingleNodeGetterExpressionColumn"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="SingleNodeGetterExpressionColumn1"/>' 
      /// <see cref="SingleNodeGetterExpressionColumn.Formula"/> is less than
      /// <paramref name="SingleNodeGetterExpressionColumn2"/>' 
      /// <see cref="SingleNodeGetterExpressionColumn.Formula"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="SingleNodeGetterExpressionColumn1"/>' 
      /// <see cref="SingleNodeGetterExpressionColumn.Formula"/> is greater than
      /// <paramref name="SingleNodeGetterExpressionColumn2"/>' 
      /// <see cref="SingleNodeGetterExpressionColumn.Formula"/>.
      /// </returns>
      /// <seealso cref="SortByFormula"/>
      private static System.Comparison<SingleNodeGetterExpressionColumn> SortByFormulaComparerMethod = delegate(SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn1, SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn2)
         {
            // Formulas are compared as plain text under the current culture. A null sorts first,
            // and two nulls are equal.
            return string.Compare(
               singleNodeGetterExpressionColumn1.Formula, singleNodeGetterExpressionColumn2.Formula
               );
         };

      /// <summary>
      /// Sorts the <see cref="SingleNodeGetterExpressionColumn"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="SingleNodeGetterExpressionColumn.Formula">Formula</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="SingleNodeGetterExpressionColumns"/>.
      /// </returns>
      public SingleNodeGetterExpressionColumns SortByFormula()
      {
         // The cast holds only if the base Sort returns this class; otherwise it throws
         // InvalidCastException.
         return (SingleNodeGetterExpressionColumns)Sort(SortByFormulaComparerMethod);   
      }
      #endregion
      #endregion

      #region Column
      /// <summary>
      /// Gets all <see cref="Column"/> associated 
      /// to all <see cref="SingleNodeGetterExpressionColumn"/>es in this list.
      /// Since the same <see cref="Column"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="Columns"/>.
      /// </summary>
      public Columns Columns
      {
         get
         {
            UniqueLinkedList<Column> columnList = new UniqueLinkedList<Column>();
            foreach (SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn in this)
            {
               // Child yields null when a column has no Column child. Such columns are skipped, so
               // the result may be shorter than this list.
               WritableNodeSet.HeapNode heapNode = singleNodeGetterExpressionColumn.Node.Child(typedRuleSet.Structure.Column);
               if (heapNode != null)
               columnList.Add(Column.New(
                  typedRuleSet, 
                  heapNode
                  ));
            }
            return new Columns(typedRuleSet, columnList);
         }
      }
      #endregion
   }
}
