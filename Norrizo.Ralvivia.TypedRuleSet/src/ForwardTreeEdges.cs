#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="ForwardTreeEdge"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_forward_tree_edge.</para>
///</summary>
public partial class ForwardTreeEdges : __TypedRuleSetObjectList<ForwardTreeEdge>
{
    #region Constructors

    /// <summary>
    /// Both constructors only forward the rule set and the records to the base list.
    /// </summary>
    internal ForwardTreeEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<ForwardTreeEdge> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal ForwardTreeEdges(TypedRuleSet typedRuleSet, List<ForwardTreeEdge> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="Edge"/> related to this <see cref="ForwardTreeEdges" />.
    ///<br />Foreign Key 'fk_t_forward_tree_edge_id_edge'.
    ///</summary>
    public Edges Edges
    {
        get
        {
            // One Edge is added per record, in record order, without a null check. A new Edges
            // collection is built each time.
            UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                edges.Add(forwardTreeEdge.Edge);
            return new Edges(typedRuleSet, edges);
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardTreeEdge"/>'s
    ///<see cref="DataGridShowAutoFilterRow" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Defines if auto filter row should be shown in data grid.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.DataGridShowAutoFilterRow" /> properties)</para>
    ///</summary>
    public List<bool> DataGridShowAutoFilterRows
    {
        get
        {
            // This is a snapshot of plain bool values, one per record. Editing it never reaches
            // the records.
            List<bool> dataGridShowAutoFilterRows = new List<bool>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                dataGridShowAutoFilterRows.Add(forwardTreeEdge.DataGridShowAutoFilterRow);
            return dataGridShowAutoFilterRows;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardTreeEdge.DataGridShowAutoFilterRow" /> to a specific value for all
    ///<see cref="ForwardTreeEdges"/>.
    ///<para>Defines if auto filter row should be shown in data grid.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.DataGridShowAutoFilterRow" /> properties)</para>
    ///</summary>
    public void SetDataGridShowAutoFilterRowAcrossList(bool value)
    {
        // Every DataGridShowAutoFilterRow assignment happens inside the one open buffer, so they
        // go out together on Send.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                forwardTreeEdge.DataGridShowAutoFilterRow = value;
            // If an assignment throws, this Send is skipped and the using block only disposes the
            // buffer.
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardTreeEdge"/>'s
    ///<see cref="AllowInsert" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Makes new node possible.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.AllowInsert" /> properties)</para>
    ///</summary>
    public List<bool> AllowInserts
    {
        get
        {
            // The result is rebuilt on every read, one flag per record, in enumeration order.
            List<bool> allowInserts = new List<bool>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                allowInserts.Add(forwardTreeEdge.AllowInsert);
            return allowInserts;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardTreeEdge.AllowInsert" /> to a specific value for all
    ///<see cref="ForwardTreeEdges"/>.
    ///<para>Makes new node possible.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.AllowInsert" /> properties)</para>
    ///</summary>
    public void SetAllowInsertAcrossList(bool value)
    {
        // All AllowInsert assignments share this buffer. With no records, Send still runs with
        // nothing assigned.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                forwardTreeEdge.AllowInsert = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardTreeEdge"/>'s
    ///<see cref="AllowDelete" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Makes existing node deletable.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.AllowDelete" /> properties)</para>
    ///</summary>
    public List<bool> AllowDeletes
    {
        get
        {
            // The AllowDelete flags are copied into a new list each time, in record order.
            List<bool> allowDeletes = new List<bool>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                allowDeletes.Add(forwardTreeEdge.AllowDelete);
            return allowDeletes;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardTreeEdge.AllowDelete" /> to a specific value for all
    ///<see cref="ForwardTreeEdges"/>.
    ///<para>Makes existing node deletable.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.AllowDelete" /> properties)</para>
    ///</summary>
    public void SetAllowDeleteAcrossList(bool value)
    {
        // The value is applied to each record before the single Send, never one update per record.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                forwardTreeEdge.AllowDelete = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardTreeEdge"/>'s
    ///<see cref="AlternativeGroupingNodeLabel" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Alternative label for the edge.
    ///<br />If node identified by AlternativeGroupingNodeLabel is a leaf, then the alternative label is where the user will find a button
    ///in order to trigger a server operation.
    ///<br />If node is in entity another than the one Edge wraps then it is necessary to indicate
    ///in that entity which Value Table list to refer to in order to submit the null or the non-null case.
    ///(Note: This documentation applies to all <see cref="ForwardTreeEdge.AlternativeGroupingNodeLabel" /> properties)</para>
    ///</summary>
    public List<string> AlternativeGroupingNodeLabels
    {
        get
        {
            // This returns a copy of each record's label in enumeration order. Null labels are
            // kept as null entries.
            List<string> alternativeGroupingNodeLabels = new List<string>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                alternativeGroupingNodeLabels.Add(forwardTreeEdge.AlternativeGroupingNodeLabel);
            return alternativeGroupingNodeLabels;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardTreeEdge.AlternativeGroupingNodeLabel" /> to a specific value for all
    ///<see cref="ForwardTreeEdges"/>.
    ///<para>Alternative label for the edge.
    ///<br />If node identified by AlternativeGroupingNodeLabel is a leaf, then the alternative label is where the user will find a button
    ///in order to trigger a server operation.
    ///<br />If node is in entity another than the one Edge wraps then it is necessary to indicate
    ///in that entity which Value Table list to refer to in order to submit the null or the non-null case.
    ///(Note: This documentation applies to all <see cref="ForwardTreeEdge.AlternativeGroupingNodeLabel" /> properties)</para>
    ///</summary>
    public void SetAlternativeGroupingNodeLabelAcrossList(string value)
    {
        // The same label, null included, is written to every record inside one buffered update.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                forwardTreeEdge.AlternativeGroupingNodeLabel = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of ForwardTreeEdges containing
    ///all <see cref="ForwardTreeEdge"/> sorted by AlternativeGroupingNodeLabel.
    ///</summary>
    public ForwardTreeEdges SortByAlternativeGroupingNodeLabel()
    {
        return Sort(delegate(ForwardTreeEdge forwardTreeEdge1, ForwardTreeEdge forwardTreeEdge2)
        {
            // The comparison is culture-sensitive. A null label sorts before any string, and two
            // nulls compare equal.
            return string.Compare(forwardTreeEdge1.AlternativeGroupingNodeLabel, forwardTreeEdge2.AlternativeGroupingNodeLabel);
        }) as ForwardTreeEdges;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardTreeEdge"/>'s
    ///<see cref="AlternativeGroupingNodeToolTip" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Alternative text to display in the tooltip window associated with the node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.AlternativeGroupingNodeToolTip" /> properties)</para>
    ///</summary>
    public List<string> AlternativeGroupingNodeToolTips
    {
        get
        {
            // The tooltips are gathered into a fresh list on every read, so a returned list does
            // not track later changes.
            List<string> alternativeGroupingNodeToolTips = new List<string>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                alternativeGroupingNodeToolTips.Add(forwardTreeEdge.AlternativeGroupingNodeToolTip);
            return alternativeGroupingNodeToolTips;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardTreeEdge.AlternativeGroupingNodeToolTip" /> to a specific value for all
    ///<see cref="ForwardTreeEdges"/>.
    ///<para>Alternative text to display in the tooltip window associated with the node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.AlternativeGroupingNodeToolTip" /> properties)</para>
    ///</summary>
    public void SetAlternativeGroupingNodeToolTipAcrossList(string value)
    {
        // All tooltip assignments happen inside this buffer, and Send comes only after the loop
        // completes.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                forwardTreeEdge.AlternativeGroupingNodeToolTip = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of ForwardTreeEdges containing
    ///all <see cref="ForwardTreeEdge"/> sorted by AlternativeGroupingNodeToolTip.
    ///</summary>
    public ForwardTreeEdges SortByAlternativeGroupingNodeToolTip()
    {
        return Sort(delegate(ForwardTreeEdge forwardTreeEdge1, ForwardTreeEdge forwardTreeEdge2)
        {
            // A null tooltip sorts first, using culture-sensitive string ordering.
            return string.Compare(forwardTreeEdge1.AlternativeGroupingNodeToolTip, forwardTreeEdge2.AlternativeGroupingNodeToolTip);
        }) as ForwardTreeEdges;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardTreeEdge"/>'s
    ///<see cref="FilteringCondition" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>SQL filtering condition to apply for populating the value table list selectable node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.FilteringCondition" /> properties)</para>
    ///</summary>
    public List<string> FilteringConditions
    {
        get
        {
            // This is a snapshot of each record's FilteringCondition, in record order.
            List<string> filteringConditions = new List<string>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                filteringConditions.Add(forwardTreeEdge.FilteringCondition);
            return filteringConditions;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardTreeEdge.FilteringCondition" /> to a specific value for all
    ///<see cref="ForwardTreeEdges"/>.
    ///<para>SQL filtering condition to apply for populating the value table list selectable node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardTreeEdge.FilteringCondition" /> properties)</para>
    ///</summary>
    public void SetFilteringConditionAcrossList(string value)
    {
        // One buffer covers the whole loop, so every record receives the condition in the same
        // update.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardTreeEdge forwardTreeEdge in this)
                forwardTreeEdge.FilteringCondition = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of ForwardTreeEdges containing
    ///all <see cref="ForwardTreeEdge"/> sorted by FilteringCondition.
    ///</summary>
    public ForwardTreeEdges SortByFilteringCondition()
    {
        return Sort(delegate(ForwardTreeEdge forwardTreeEdge1, ForwardTreeEdge forwardTreeEdge2)
        {
            // A null condition sorts before any non-null one.
            return string.Compare(forwardTreeEdge1.FilteringCondition, forwardTreeEdge2.FilteringCondition);
        }) as ForwardTreeEdges;
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///All <see cref="Icon"/> related to this <see cref="ForwardTreeEdges" />.
    ///<para>Finds all Icon having at least one AlternativeGroupingNodeIcon parent belonging to the ForwardTreeEdges.</para>
    ///<para><b>Vertical mapping. It can contain duplicates or thousands, even milions of items,
    ///depending of the size of your database. Call MakeDistinct() to make sure they are distinct.</b></para>
    ///</summary>
    public Icons AlternativeGroupingNodeIcons
    {
        get
        {
            UniqueLinkedList<Icon> icons = new UniqueLinkedList<Icon>();
            foreach (ForwardTreeEdge forwardTreeEdge in this)
            {
                // The icon is added exactly as each record returns it, with no null check and no
                // call to MakeDistinct, so the result has one entry per record.
                Icon icon = forwardTreeEdge.AlternativeGroupingNodeIcon;
                icons.Add(icon);
            }
            return new Icons(typedRuleSet, icons);
        }
    }
    #endregion
}
}
