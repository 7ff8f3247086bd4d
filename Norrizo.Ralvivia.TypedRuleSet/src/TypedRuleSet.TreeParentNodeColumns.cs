using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed list of TreeParentNodeColumn items tied to one TypedRuleSet. Getters rebuild their
   /// result on each read, in list order, and never write back to the columns.
   /// </summary>
   public class TreeParentNodeColumns : __TypedRuleSetObjectList<TreeParentNodeColumn>
   {
      internal TreeParentNodeColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<TreeParentNodeColumn> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      internal TreeParentNodeColumns(TypedRuleSet typedRuleSet, List<TreeParentNodeColumn> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      #region TreeView
      /// <summary>
      /// Gets all <see cref="TreeView"/> associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// Since the same <see cref="TreeView"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="TreeViews"/>.
      /// </summary>
      public TreeViews TreeViews
      {
         get
         {
            // The tree views are wrapped in a TreeViews bound to the same rule set. An empty list
            // gives an empty TreeViews.
            UniqueLinkedList<TreeView> treeViewList = new UniqueLinkedList<TreeView>();
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
               treeViewList.Add(treeParentNodeColumn.TreeView);
            return new TreeViews(typedRuleSet, treeViewList); 
         }
      }
      #endregion

      #region DefaultValue
      /// <summary>
      /// Gets all <see cref="TreeParentNodeColumn.DefaultValue"/>s associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public List<string> DefaultValues
      {
         get
         {
            // One string per column in list order, with repeats kept and null kept as null, so
            // positions line up with the columns.
            List<string> list = new List<string>();
            foreach (TreeParentNodeColumn treeParentNodeColumn  in this)
               list.Add(treeParentNodeColumn.DefaultValue);
            return list;
         }
      }
      #region SetDefaultValueAcrossList
      /// <summary>
      /// Sets the <see cref="TreeParentNodeColumn.DefaultValue"/> of 
      /// all <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="TreeParentNodeColumn.DefaultValue"/> to be set.</param>
      public void SetDefaultValueAcrossList(string value)
      {
         // The writes are batched in one buffer and sent once after the loop. A null value is
         // written to every column as it is. If a setter throws, nothing is sent, but the buffer
         // is still disposed.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
               treeParentNodeColumn.DefaultValue = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortByDefaultValue
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see>'
      /// <see cref="TreeParentNodeColumn.DefaultValue">DefaultValue</see>s, used by <see cref="SortByDefaultValue"/>.
      /// </summary>
      /// <param name="TreeParentNodeColumn1">The first <see cref="TreeParentNodeColumn"/>.</param>
      /// <param name="TreeParentNodeColumn2">The second <see cref="TreeParentNodeColumn"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.DefaultValue"/> is less than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.DefaultValue"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.DefaultValue"/> is greater than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.DefaultValue"/>.
      /// </returns>
      /// <seealso cref="SortByDefaultValue"/>
      private static System.Comparison<TreeParentNodeColumn> SortByDefaultValueComparerMethod = delegate(TreeParentNodeColumn treeParentNodeColumn1, TreeParentNodeColumn treeParentNodeColumn2)
         {
            // Current-culture compare: the order depends on the thread culture, a null
            // DefaultValue sorts first, and two nulls are equal.
            return string.Compare(
               treeParentNodeColumn1.DefaultValue, treeParentNodeColumn2.DefaultValue
               );
         };

      /// <summary>
      /// Sorts the <see cref="TreeParentNodeColumn"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="TreeParentNodeColumn.DefaultValue">DefaultValue</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="TreeParentNodeColumns"/>.
      /// </returns>
      public TreeParentNodeColumns SortByDefaultValue()
      {
         // The cast holds only if the base Sort returns this class; otherwise it throws
         // InvalidCastException.
         return (TreeParentNodeColumns)Sort(SortByDefaultValueComparerMethod);   
      }
      #endregion
      #endregion

      #region FilteringCondition
      /// <summary>
      /// Gets all <see cref="TreeParentNodeColumn.FilteringCondition"/>s associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public List<string> FilteringConditions
      {
         get
         {
            List<string> list = new List<string>();
            // Same shape as DefaultValues: one entry per column, nulls and repeats included.
            foreach (TreeParentNodeColumn treeParentNodeColumn  in this)
               list.Add(treeParentNodeColumn.FilteringCondition);
            return list;
         }
      }
      #region SetFilteringConditionAcrossList
      /// <summary>
      /// Sets the <see cref="TreeParentNodeColumn.FilteringCondition"/> of 
      /// all <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="TreeParentNodeColumn.FilteringCondition"/> to be set.</param>
      public void SetFilteringConditionAcrossList(string value)
      {
         // Send runs only after every column has taken the value. An exception part way through
         // leaves earlier columns changed locally but unsent, and the using block disposes the
         // buffer.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
               treeParentNodeColumn.FilteringCondition = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortByFilteringCondition
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see>'
      /// <see cref="TreeParentNodeColumn.FilteringCondition">FilteringCondition</see>s, used by <see cref="SortByFilteringCondition"/>.
      /// </summary>
      /// <param name="TreeParentNodeColumn1">The first <see cref="TreeParentNodeColumn"/>.</param>
      /// <param name="TreeParentNodeColumn2">The second <see cref="TreeParentNodeColumn"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.FilteringCondition"/> is less than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.FilteringCondition"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.FilteringCondition"/> is greater than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.FilteringCondition"/>.
      /// </returns>
      /// <seealso cref="SortByFilteringCondition"/>
      private static System.Comparison<TreeParentNodeColumn> SortByFilteringConditionComparerMethod = delegate(TreeParentNodeColumn treeParentNodeColumn1, TreeParentNodeColumn treeParentNodeColumn2)
         {
            // A null FilteringCondition sorts before any text. Equal conditions compare as zero,
            // so their relative order is up to the base Sort.
            return string.Compare(
               treeParentNodeColumn1.FilteringCondition, treeParentNodeColumn2.FilteringCondition
               );
         };

      /// <summary>
      /// Sorts the <see cref="TreeParentNodeColumn"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="TreeParentNodeColumn.FilteringCondition">FilteringCondition</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="TreeParentNodeColumns"/>.
      /// </returns>
      public TreeParentNodeColumns SortByFilteringCondition()
      {
         // Returns the result of the base Sort cast back to this class, which throws if the base
         // returns another type.
         return (TreeParentNodeColumns)Sort(SortByFilteringConditionComparerMethod);   
      }
      #endregion
      #endregion

      #region SelectableNodes
      /// <summary>
      /// Gets all <see cref="TreeParentNodeColumn.SelectableNodes"/>s associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public List<string> SelectableNodeses
      {
         get
         {
            List<string> list = new List<string>();
            // The odd plural name is kept as it stands; the entries are the plain SelectableNodes
            // strings, one per column.
            foreach (TreeParentNodeColumn treeParentNodeColumn  in this)
               list.Add(treeParentNodeColumn.SelectableNodes);
            return list;
         }
      }
      #region SetSelectableNodesAcrossList
      /// <summary>
      /// Sets the <see cref="TreeParentNodeColumn.SelectableNodes"/> of 
      /// all <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="TreeParentNodeColumn.SelectableNodes"/> to be set.</param>
      public void SetSelectableNodesAcrossList(string value)
      {
         // Same buffered pattern: all columns are set first, then one Send. An empty list still
         // opens the buffer and sends nothing.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
               treeParentNodeColumn.SelectableNodes = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortBySelectableNodes
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see>'
      /// <see cref="TreeParentNodeColumn.SelectableNodes">SelectableNodes</see>s, used by <see cref="SortBySelectableNodes"/>.
      /// </summary>
      /// <param name="TreeParentNodeColumn1">The first <see cref="TreeParentNodeColumn"/>.</param>
      /// <param name="TreeParentNodeColumn2">The second <see cref="TreeParentNodeColumn"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.SelectableNodes"/> is less than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.SelectableNodes"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.SelectableNodes"/> is greater than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.SelectableNodes"/>.
      /// </returns>
      /// <seealso cref="SortBySelectableNodes"/>
      private static System.Comparison<TreeParentNodeColumn> SortBySelectableNodesComparerMethod = delegate(TreeParentNodeColumn treeParentNodeColumn1, TreeParentNodeColumn treeParentNodeColumn2)
         {
            // Culture-sensitive and null-first, like the other string sorts in this class.
            return string.Compare(
               treeParentNodeColumn1.SelectableNodes, treeParentNodeColumn2.SelectableNodes
               );
         };

      /// <summary>
      /// Sorts the <see cref="TreeParentNodeColumn"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="TreeParentNodeColumn.SelectableNodes">SelectableNodes</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="TreeParentNodeColumns"/>.
      /// </returns>
      public TreeParentNodeColumns SortBySelectableNodes()
      {
         // The cast back to TreeParentNodeColumns throws if the base Sort returns another type.
         return (TreeParentNodeColumns)Sort(SortBySelectableNodesComparerMethod);   
      }
      #endregion
      #endregion

      #region ShowIconInDataGrid
      /// <summary>
      /// Gets all <see cref="TreeParentNodeColumn.ShowIconInDataGrid"/>s associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public List<bool> ShowIconInDataGrids
      {
         get
         {
            List<bool> list = new List<bool>();
            // One bool per column in list order; there is no sort for this flag.
            foreach (TreeParentNodeColumn treeParentNodeColumn  in this)
               list.Add(treeParentNodeColumn.ShowIconInDataGrid);
            return list;
         }
      }
      #region SetShowIconInDataGridAcrossList
      /// <summary>
      /// Sets the <see cref="TreeParentNodeColumn.ShowIconInDataGrid"/> of 
      /// all <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="TreeParentNodeColumn.ShowIconInDataGrid"/> to be set.</param>
      public void SetShowIconInDataGridAcrossList(bool value)
      {
         // The flag is set on every column inside one buffer and sent once. A failing setter skips
         // Send.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
               treeParentNodeColumn.ShowIconInDataGrid = value;
            buffer.Send();
         }
      }
      #endregion
      #endregion

      #region AlternativeNodeLabel
      /// <summary>
      /// Gets all <see cref="TreeParentNodeColumn.AlternativeNodeLabel"/>s associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public List<string> AlternativeNodeLabels
      {
         get
         {
            List<string> list = new List<string>();
            // One label per column, null kept as null.
            foreach (TreeParentNodeColumn treeParentNodeColumn  in this)
               list.Add(treeParentNodeColumn.AlternativeNodeLabel);
            return list;
         }
      }
      #region SetAlternativeNodeLabelAcrossList
      /// <summary>
      /// Sets the <see cref="TreeParentNodeColumn.AlternativeNodeLabel"/> of 
      /// all <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="TreeParentNodeColumn.AlternativeNodeLabel"/> to be set.</param>
      public void SetAlternativeNodeLabelAcrossList(string value)
      {
         // One buffered Send covers all columns. A null label is written as null.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
               treeParentNodeColumn.AlternativeNodeLabel = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortByAlternativeNodeLabel
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="TreeParentNodeColumn">TreeParentNodeColumns</see>'
      /// <see cref="TreeParentNodeColumn.AlternativeNodeLabel">AlternativeNodeLabel</see>s, used by <see cref="SortByAlternativeNodeLabel"/>.
      /// </summary>
      /// <param name="TreeParentNodeColumn1">The first <see cref="TreeParentNodeColumn"/>.</param>
      /// <param name="TreeParentNodeColumn2">The second <see cref="TreeParentNodeColumn"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.AlternativeNodeLabel"/> is less than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.AlternativeNodeLabel"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="TreeParentNodeColumn1"/>' 
      /// <see cref="TreeParentNodeColumn.AlternativeNodeLabel"/> is greater than
      /// <paramref name="TreeParentNodeColumn2"/>' 
      /// <see cref="TreeParentNodeColumn.AlternativeNodeLabel"/>.
      /// </returns>
      /// <seealso cref="SortByAlternativeNodeLabel"/>
      private static System.Comparison<TreeParentNodeColumn> SortByAlternativeNodeLabelComparerMethod = delegate(TreeParentNodeColumn treeParentNodeColumn1, TreeParentNodeColumn treeParentNodeColumn2)
         {
            // A null AlternativeNodeLabel sorts first. The order follows the current culture.
            return string.Compare(
               treeParentNodeColumn1.AlternativeNodeLabel, treeParentNodeColumn2.AlternativeNodeLabel
               );
         };

      /// <summary>
      /// Sorts the <see cref="TreeParentNodeColumn"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="TreeParentNodeColumn.AlternativeNodeLabel">AlternativeNodeLabel</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="TreeParentNodeColumns"/>.
      /// </returns>
      public TreeParentNodeColumns SortByAlternativeNodeLabel()
      {
         // The cast holds only if the base Sort returns this class.
         return (TreeParentNodeColumns)Sort(SortByAlternativeNodeLabelComparerMethod);   
      }
      #endregion
      #endregion

      #region WrappingWayVertex
      /// <summary>
      /// Gets all <see cref="WayVertex"/> associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public WayVertices WrappingWayVertices
      {
         get
         {
            // Whatever WrappingWayVertex yields is added with no null check, unlike Columns below.
            UniqueLinkedList<WayVertex> wayVertexList = new UniqueLinkedList<WayVertex>();
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
            {
               WayVertex wrappingWayVertex = treeParentNodeColumn.WrappingWayVertex;
               wayVertexList.Add (wrappingWayVertex);
            }
            return new WayVertices(typedRuleSet, wayVertexList);   
         }
      }
      #endregion

      #region ComboBoxBehavior
      /// <summary>
      /// Gets all <see cref="ComboBoxBehavior"/> associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public ComboBoxBehaviors ComboBoxBehaviors
      {
         get
         {
            // Each column's ComboBoxBehavior is added as is, with no null check, then wrapped with
            // the same rule set.
            UniqueLinkedList<ComboBoxBehavior> comboBoxBehaviorList = new UniqueLinkedList<ComboBoxBehavior>();
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
            {
               ComboBoxBehavior comboBoxBehavior = treeParentNodeColumn.ComboBoxBehavior;
               comboBoxBehaviorList.Add (comboBoxBehavior);
            }
            return new ComboBoxBehaviors(typedRuleSet, comboBoxBehaviorList);   
         }
      }
      #endregion

      #region SortByDataTypeGetter
      /// <summary>
      /// Gets all <see cref="DataTypeGetter"/> associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// </summary>
      public DataTypeGetters SortByDataTypeGetters
      {
         get
         {
            // Despite its name, this property does not sort. It gathers the DataTypeGetter from
            // each column's SortByDataTypeGetter property.
            UniqueLinkedList<DataTypeGetter> dataTypeGetterList = new UniqueLinkedList<DataTypeGetter>();
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
            {
               DataTypeGetter sortByDataTypeGetter = treeParentNodeColumn.SortByDataTypeGetter;
               dataTypeGetterList.Add (sortByDataTypeGetter);
            }
            return new DataTypeGetters(typedRuleSet, dataTypeGetterList);   
         }
      }
      #endregion

      #region Column
      /// <summary>
      /// Gets all <see cref="Column"/> associated 
      /// to all <see cref="TreeParentNodeColumn"/>es in this list.
      /// Since the same <see cref="Column"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="Columns"/>.
      /// </summary>
      public Columns Columns
      {
         get
         {
            UniqueLinkedList<Column> columnList = new UniqueLinkedList<Column>();
            foreach (TreeParentNodeColumn treeParentNodeColumn in this)
            {
               // Child yields null when a column has no Column child. Those columns are skipped,
               // so the result can be shorter than this list.
               WritableNodeSet.HeapNode heapNode = treeParentNodeColumn.Node.Child(typedRuleSet.Structure.Column);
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
