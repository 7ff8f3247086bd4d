#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="ForwardEdge"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_forward_edge.</para>
///</summary>
public partial class ForwardEdges : __TypedRuleSetObjectList<ForwardEdge>
{
    #region Constructors

    /// <summary>
    /// Both constructors only forward the rule set and the records to the base list.
    /// </summary>
    internal ForwardEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<ForwardEdge> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal ForwardEdges(TypedRuleSet typedRuleSet, List<ForwardEdge> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="Edge"/> related to this <see cref="ForwardEdges" />.
    ///<br />Foreign Key 'fk_t_forward_edge_id_edge'.
    ///</summary>
    public Edges Edges
    {
        get
        {
            // One Edge is added per record, in record order, unchecked. A new collection is built
            // on every read.
            UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
            foreach (ForwardEdge forwardEdge in this)
                edges.Add(forwardEdge.Edge);
            return new Edges(typedRuleSet, edges);
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardEdge"/>'s
    ///<see cref="AllowInsert" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Makes new node possible.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.AllowInsert" /> properties)</para>
    ///</summary>
    public List<bool> AllowInserts
    {
        get
        {
            // This returns a fresh list of plain bools, one per record. Editing it writes nothing
            // back.
            List<bool> allowInserts = new List<bool>();
            foreach (ForwardEdge forwardEdge in this)
                allowInserts.Add(forwardEdge.AllowInsert);
            return allowInserts;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardEdge.AllowInsert" /> to a specific value for all
    ///<see cref="ForwardEdges"/>.
    ///<para>Makes new node possible.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.AllowInsert" /> properties)</para>
    ///</summary>
    public void SetAllowInsertAcrossList(bool value)
    {
        // All AllowInsert assignments happen inside one buffer, then Send runs once after the
        // loop.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardEdge forwardEdge in this)
                forwardEdge.AllowInsert = value;
            // An exception in the loop skips Send. The using block still disposes the buffer.
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardEdge"/>'s
    ///<see cref="AllowDelete" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Makes existing node deletable.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.AllowDelete" /> properties)</para>
    ///</summary>
    public List<bool> AllowDeletes
    {
        get
        {
            // The AllowDelete flags are copied in enumeration order on each read.
            List<bool> allowDeletes = new List<bool>();
            foreach (ForwardEdge forwardEdge in this)
                allowDeletes.Add(forwardEdge.AllowDelete);
            return allowDeletes;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardEdge.AllowDelete" /> to a specific value for all
    ///<see cref="ForwardEdges"/>.
    ///<para>Makes existing node deletable.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.AllowDelete" /> properties)</para>
    ///</summary>
    public void SetAllowDeleteAcrossList(bool value)
    {
        // The value goes to every record inside the same buffered update. An empty collection
        // still reaches Send.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardEdge forwardEdge in this)
                forwardEdge.AllowDelete = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardEdge"/>'s
    ///<see cref="AlternativeGroupingNodeLabel" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Alternative label for the edge.
    ///<br />If node identified by AlternativeGroupingNodeLabel is a leaf, then the alternative label is where the user will find a button
    ///in order to trigger a server operation.
    ///<br />If node is in entity another than the one Edge wraps then it is necessary to indicate
    ///in that entity which Value Table list to refer to in order to submit the null or the non-null case.
    ///(Note: This documentation applies to all <see cref="ForwardEdge.AlternativeGroupingNodeLabel" /> properties)</para>
    ///</summary>
    public List<string> AlternativeGroupingNodeLabels
    {
        get
        {
            // Labels are copied in record order, and null labels stay as null entries.
            List<string> alternativeGroupingNodeLabels = new List<string>();
            foreach (ForwardEdge forwardEdge in this)
                alternativeGroupingNodeLabels.Add(forwardEdge.AlternativeGroupingNodeLabel);
            return alternativeGroupingNodeLabels;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardEdge.AlternativeGroupingNodeLabel" /> to a specific value for all
    ///<see cref="ForwardEdges"/>.
    ///<para>Alternative label for the edge.
    ///<br />If node identified by AlternativeGroupingNodeLabel is a leaf, then the alternative label is where the user will find a button
    ///in order to trigger a server operation.
    ///<br />If node is in entity another than the one Edge wraps then it is necessary to indicate
    ///in that entity which Value Table list to refer to in order to submit the null or the non-null case.
    ///(Note: This documentation applies to all <see cref="ForwardEdge.AlternativeGroupingNodeLabel" /> properties)</para>
    ///</summary>
    public void SetAlternativeGroupingNodeLabelAcrossList(string value)
    {
        // The same label, null included, is assigned to every record before the single Send.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardEdge forwardEdge in this)
                forwardEdge.AlternativeGroupingNodeLabel = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of ForwardEdges containing
    ///all <see cref="ForwardEdge"/> sorted by AlternativeGroupingNodeLabel.
    ///</summary>
    public ForwardEdges SortByAlternativeGroupingNodeLabel()
    {
        return Sort(delegate(ForwardEdge forwardEdge1, ForwardEdge forwardEdge2)
        {
            // The ordering is culture-sensitive. A null label sorts before any string.
            return string.Compare(forwardEdge1.AlternativeGroupingNodeLabel, forwardEdge2.AlternativeGroupingNodeLabel);
        }) as ForwardEdges;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardEdge"/>'s
    ///<see cref="AlternativeGroupingNodeToolTip" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Alternative text to display in the tooltip window associated with the node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.AlternativeGroupingNodeToolTip" /> properties)</para>
    ///</summary>
    public List<string> AlternativeGroupingNodeToolTips
    {
        get
        {
            // The tooltips are rebuilt into a new list every time, so a returned list does not
            // follow later edits.
            List<string> alternativeGroupingNodeToolTips = new List<string>();
            foreach (ForwardEdge forwardEdge in this)
                alternativeGroupingNodeToolTips.Add(forwardEdge.AlternativeGroupingNodeToolTip);
            return alternativeGroupingNodeToolTips;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardEdge.AlternativeGroupingNodeToolTip" /> to a specific value for all
    ///<see cref="ForwardEdges"/>.
    ///<para>Alternative text to display in the tooltip window associated with the node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.AlternativeGroupingNodeToolTip" /> properties)</para>
    ///</summary>
    public void SetAlternativeGroupingNodeToolTipAcrossList(string value)
    {
        // One buffer covers all tooltip assignments, and Send is reached only if none of them
        // throws.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardEdge forwardEdge in this)
                forwardEdge.AlternativeGroupingNodeToolTip = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of ForwardEdges containing
    ///all <see cref="ForwardEdge"/> sorted by AlternativeGroupingNodeToolTip.
    ///</summary>
    public ForwardEdges SortByAlternativeGroupingNodeToolTip()
    {
        return Sort(delegate(ForwardEdge forwardEdge1, ForwardEdge forwardEdge2)
        {
            // A null tooltip sorts first, and two nulls compare equal.
            return string.Compare(forwardEdge1.AlternativeGroupingNodeToolTip, forwardEdge2.AlternativeGroupingNodeToolTip);
        }) as ForwardEdges;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ForwardEdge"/>'s
    ///<see cref="FilteringCondition" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>SQL filtering condition to apply for populating the value table list selectable node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.FilteringCondition" /> properties)</para>
    ///</summary>
    public List<string> FilteringConditions
    {
        get
        {
            // This returns a snapshot of each record's FilteringCondition, in enumeration order.
            List<string> filteringConditions = new List<string>();
            foreach (ForwardEdge forwardEdge in this)
                filteringConditions.Add(forwardEdge.FilteringCondition);
            return filteringConditions;
        }
    }

    ///<summary>
    ///Sets <see cref="ForwardEdge.FilteringCondition" /> to a specific value for all
    ///<see cref="ForwardEdges"/>.
    ///<para>SQL filtering condition to apply for populating the value table list selectable node.</para>
    ///<para>(Note: This documentation applies to all <see cref="ForwardEdge.FilteringCondition" /> properties)</para>
    ///</summary>
    public void SetFilteringConditionAcrossList(string value)
    {
        // Every record gets the condition inside one buffer, which is sent once after the loop.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (ForwardEdge forwardEdge in this)
                forwardEdge.FilteringCondition = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of ForwardEdges containing
    ///all <see cref="ForwardEdge"/> sorted by FilteringCondition.
    ///</summary>
    public ForwardEdges SortByFilteringCondition()
    {
        return Sort(delegate(ForwardEdge forwardEdge1, ForwardEdge forwardEdge2)
        {
            // The comparison is culture-sensitive, with null conditions ordered first.
            return string.Compare(forwardEdge1.FilteringCondition, forwardEdge2.FilteringCondition);
        }) as ForwardEdges;
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///All <see cref="Icon"/> related to this <see cref="ForwardEdges" />.
    ///<para>Finds all Icon having at least one AlternativeGroupingNodeIcon parent belonging to the ForwardEdges.</para>
    ///<para><b>Vertical mapping. It can contain duplicates or thousands, even milions of items,
    ///depending of the size of your database. Call MakeDistinct() to make sure they are distinct.</b></para>
    ///</summary>
    public Icons AlternativeGroupingNodeIcons
    {
        get
        {
            UniqueLinkedList<Icon> icons = new UniqueLinkedList<Icon>();
            foreach (ForwardEdge forwardEdge in this)
            {
                // Icons are added as each record returns them, with no null check and no distinct
                // step, one per record.
                Icon icon = forwardEdge.AlternativeGroupingNodeIcon;
                icons.Add(icon);
            }
            return new Icons(typedRuleSet, icons);
        }
    }
    #endregion
}
}
