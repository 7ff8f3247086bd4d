#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="KeyParentNodeColumn"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_key_parent_node_column.</para>
///</summary>
public partial class KeyParentNodeColumns : __TypedRuleSetObjectList<KeyParentNodeColumn>
{
    #region Constructors

    /// <summary>
    /// Both constructors only forward the rule set and the records. The related-record getters in
    /// this class use the UniqueLinkedList overload.
    /// </summary>
    internal KeyParentNodeColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<KeyParentNodeColumn> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal KeyParentNodeColumns(TypedRuleSet typedRuleSet, List<KeyParentNodeColumn> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="LinkView"/> related to this <see cref="KeyParentNodeColumns" />.
    ///<br />Foreign Key 'fk_t_key_parent_node_column_id_link_view'.
    ///</summary>
    public LinkViews LinkViews
    {
        get
        {
            // One LinkView is added per record, in record order, without a null check. The
            // collection is rebuilt on every read, so repeated reads return different instances.
            UniqueLinkedList<LinkView> linkViews = new UniqueLinkedList<LinkView>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                linkViews.Add(keyParentNodeColumn.LinkView);
            return new LinkViews(typedRuleSet, linkViews);
        }
    }

    ///<summary>
    ///All <see cref="KeyKind"/> related to this <see cref="KeyParentNodeColumns" />.
    ///<br />Foreign Key 'fk_t_key_parent_node_column_id_key_kind'.
    ///</summary>
    public KeyKinds KeyKinds
    {
        get
        {
            // The KeyKinds are gathered the same way as LinkViews: one entry per record,
            // unchecked, rebuilt on each access.
            UniqueLinkedList<KeyKind> keyKinds = new UniqueLinkedList<KeyKind>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                keyKinds.Add(keyParentNodeColumn.KeyKind);
            return new KeyKinds(typedRuleSet, keyKinds);
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="KeyParentNodeColumn"/>'s
    ///<see cref="AlternativeNodeLabel" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<string> AlternativeNodeLabels
    {
        get
        {
            // This is a copy. Index i holds the label of the i-th record in enumeration order, and
            // adding to or editing the list writes nothing back.
            List<string> alternativeNodeLabels = new List<string>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                alternativeNodeLabels.Add(keyParentNodeColumn.AlternativeNodeLabel);
            return alternativeNodeLabels;
        }
    }

    ///<summary>
    ///Sets <see cref="KeyParentNodeColumn.AlternativeNodeLabel" /> to a specific value for all
    ///<see cref="KeyParentNodeColumns"/>.
    ///</summary>
    public void SetAlternativeNodeLabelAcrossList(string value)
    {
        // The buffer is opened before any record is touched, so every label assignment lands in
        // the same buffered update.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                keyParentNodeColumn.AlternativeNodeLabel = value;
            // Send runs only if every assignment succeeded. An exception skips it, while the using
            // block still disposes the buffer.
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of KeyParentNodeColumns containing
    ///all <see cref="KeyParentNodeColumn"/> sorted by AlternativeNodeLabel.
    ///</summary>
    public KeyParentNodeColumns SortByAlternativeNodeLabel()
    {
        return Sort(delegate(KeyParentNodeColumn keyParentNodeColumn1, KeyParentNodeColumn keyParentNodeColumn2)
        {
            // The comparison is culture-sensitive. Records with a null label come first, and two
            // null labels compare equal.
            return string.Compare(keyParentNodeColumn1.AlternativeNodeLabel, keyParentNodeColumn2.AlternativeNodeLabel);
        }) as KeyParentNodeColumns;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="KeyParentNodeColumn"/>'s
    ///<see cref="DefaultValue" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<string> DefaultValues
    {
        get
        {
            // Like the other accessors, this returns a snapshot. Later changes to the records are
            // not reflected in an already returned list.
            List<string> defaultValues = new List<string>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                defaultValues.Add(keyParentNodeColumn.DefaultValue);
            return defaultValues;
        }
    }

    ///<summary>
    ///Sets <see cref="KeyParentNodeColumn.DefaultValue" /> to a specific value for all
    ///<see cref="KeyParentNodeColumns"/>.
    ///</summary>
    public void SetDefaultValueAcrossList(string value)
    {
        // The same buffered pattern applies. All DefaultValue assignments happen inside one
        // buffer, and Send comes last.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                keyParentNodeColumn.DefaultValue = value;
            // On an empty collection the loop does nothing, but Send is still called.
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of KeyParentNodeColumns containing
    ///all <see cref="KeyParentNodeColumn"/> sorted by DefaultValue.
    ///</summary>
    public KeyParentNodeColumns SortByDefaultValue()
    {
        return Sort(delegate(KeyParentNodeColumn keyParentNodeColumn1, KeyParentNodeColumn keyParentNodeColumn2)
        {
            // A null DefaultValue sorts before any non-null value, using culture-sensitive string
            // ordering.
            return string.Compare(keyParentNodeColumn1.DefaultValue, keyParentNodeColumn2.DefaultValue);
        }) as KeyParentNodeColumns;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="KeyParentNodeColumn"/>'s
    ///<see cref="TextFilteringEnabled" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<bool> TextFilteringEnableds
    {
        get
        {
            // Entries are plain bool values, one per record, so unlike the string accessors this
            // list never holds null.
            List<bool> textFilteringEnableds = new List<bool>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                textFilteringEnableds.Add(keyParentNodeColumn.TextFilteringEnabled);
            return textFilteringEnableds;
        }
    }

    ///<summary>
    ///Sets <see cref="KeyParentNodeColumn.TextFilteringEnabled" /> to a specific value for all
    ///<see cref="KeyParentNodeColumns"/>.
    ///</summary>
    public void SetTextFilteringEnabledAcrossList(bool value)
    {
        // Each record is set inside the one open buffer. Moving Send into the loop would split
        // this into one update per record.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                keyParentNodeColumn.TextFilteringEnabled = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="KeyParentNodeColumn"/>'s
    ///<see cref="FilteringCondition" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<string> FilteringConditions
    {
        get
        {
            // This returns a snapshot of each record's FilteringCondition, in record order, with
            // nulls kept as they are.
            List<string> filteringConditions = new List<string>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                filteringConditions.Add(keyParentNodeColumn.FilteringCondition);
            return filteringConditions;
        }
    }

    ///<summary>
    ///Sets <see cref="KeyParentNodeColumn.FilteringCondition" /> to a specific value for all
    ///<see cref="KeyParentNodeColumns"/>.
    ///</summary>
    public void SetFilteringConditionAcrossList(string value)
    {
        // The same value, null included, is assigned to every record before the single Send.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                keyParentNodeColumn.FilteringCondition = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of KeyParentNodeColumns containing
    ///all <see cref="KeyParentNodeColumn"/> sorted by FilteringCondition.
    ///</summary>
    public KeyParentNodeColumns SortByFilteringCondition()
    {
        return Sort(delegate(KeyParentNodeColumn keyParentNodeColumn1, KeyParentNodeColumn keyParentNodeColumn2)
        {
            // The ordering is culture-sensitive. A null condition sorts before any text.
            return string.Compare(keyParentNodeColumn1.FilteringCondition, keyParentNodeColumn2.FilteringCondition);
        }) as KeyParentNodeColumns;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="KeyParentNodeColumn"/>'s
    ///<see cref="SelectableNodes" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<string> SelectableNodeses
    {
        get
        {
            // This returns a fresh list of each record's SelectableNodes value, in record order.
            List<string> selectableNodeses = new List<string>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                selectableNodeses.Add(keyParentNodeColumn.SelectableNodes);
            return selectableNodeses;
        }
    }

    ///<summary>
    ///Sets <see cref="KeyParentNodeColumn.SelectableNodes" /> to a specific value for all
    ///<see cref="KeyParentNodeColumns"/>.
    ///</summary>
    public void SetSelectableNodesAcrossList(string value)
    {
        // All assignments share one buffer, and Send is reached only when the loop finishes
        // without throwing.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                keyParentNodeColumn.SelectableNodes = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of KeyParentNodeColumns containing
    ///all <see cref="KeyParentNodeColumn"/> sorted by SelectableNodes.
    ///</summary>
    public KeyParentNodeColumns SortBySelectableNodes()
    {
        return Sort(delegate(KeyParentNodeColumn keyParentNodeColumn1, KeyParentNodeColumn keyParentNodeColumn2)
        {
            // string.Compare places a null SelectableNodes value before any string.
            return string.Compare(keyParentNodeColumn1.SelectableNodes, keyParentNodeColumn2.SelectableNodes);
        }) as KeyParentNodeColumns;
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="KeyParentNodeColumn"/>'s
    ///<see cref="ShowIconInDataGrid" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<bool> ShowIconInDataGrids
    {
        get
        {
            // Entries are plain bools, one per record, gathered in enumeration order.
            List<bool> showIconInDataGrids = new List<bool>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                showIconInDataGrids.Add(keyParentNodeColumn.ShowIconInDataGrid);
            return showIconInDataGrids;
        }
    }

    ///<summary>
    ///Sets <see cref="KeyParentNodeColumn.ShowIconInDataGrid" /> to a specific value for all
    ///<see cref="KeyParentNodeColumns"/>.
    ///</summary>
    public void SetShowIconInDataGridAcrossList(bool value)
    {
        // The flag is set on every record inside one buffer, then sent once.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
                keyParentNodeColumn.ShowIconInDataGrid = value;
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="WayVertex"/> related to this <see cref="KeyParentNodeColumns" />.
    ///<br />Foreign Key 'fk_t_key_parent_node_column_id_way_vertex'.
    ///</summary>
    public WayVertices WrappingWayVertices
    {
        get
        {
            // The values are read from each record's WrappingWayVertex and added unchecked, one
            // per record.
            UniqueLinkedList<WayVertex> wayVertices = new UniqueLinkedList<WayVertex>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
            {
                WayVertex wayVertex = keyParentNodeColumn.WrappingWayVertex;
                wayVertices.Add(wayVertex);
            }
            return new WayVertices(typedRuleSet, wayVertices);
        }
    }

    ///<summary>
    ///All <see cref="ComboBoxBehavior"/> related to this <see cref="KeyParentNodeColumns" />.
    ///<br />Foreign Key 'fk_t_key_parent_node_column_id_combo_box_behavior'.
    ///</summary>
    public ComboBoxBehaviors ComboBoxBehaviors
    {
        get
        {
            // The ComboBoxBehavior is taken as the record returns it, null included, and added in
            // record order.
            UniqueLinkedList<ComboBoxBehavior> comboBoxBehaviors = new UniqueLinkedList<ComboBoxBehavior>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
            {
                ComboBoxBehavior comboBoxBehavior = keyParentNodeColumn.ComboBoxBehavior;
                comboBoxBehaviors.Add(comboBoxBehavior);
            }
            return new ComboBoxBehaviors(typedRuleSet, comboBoxBehaviors);
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///All <see cref="DataTypeGetter"/>s related to this <see cref="KeyParentNodeColumns" /> through SortByDataTypeGetter.
    ///<br />Foreign Key 'fk_t_key_parent_node_column_id_data_type_getter_SortBy'.
    ///</summary>
    public DataTypeGetters SortByDataTypeGetters
    {
        get
        {
            // Nothing is sorted here despite the property name. Each record's SortByDataTypeGetter
            // is gathered in record order.
            UniqueLinkedList<DataTypeGetter> dataTypeGetters = new UniqueLinkedList<DataTypeGetter>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
            {
                DataTypeGetter dataTypeGetter = keyParentNodeColumn.SortByDataTypeGetter;
                dataTypeGetters.Add(dataTypeGetter);
            }
            return new DataTypeGetters(typedRuleSet, dataTypeGetters);
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///All <see cref="Column"/> related to this <see cref="KeyParentNodeColumns" />.
    ///<para>Finds all Column, without duplicates, having an Column parent belonging to the KeyParentNodeColumns.</para>
    ///<para><b>Vertical mapping. It can contain duplicates or thousands, even milions of items,
    ///depending of the size of your database. Call MakeDistinct() to make sure they are distinct.</b></para>
    ///</summary>
    public Columns Columns
    {
        get
        {
            UniqueLinkedList<Column> columns = new UniqueLinkedList<Column>();
            foreach (KeyParentNodeColumn keyParentNodeColumn in this)
            {
                // Child yields at most one Column-kind node per record. Records without one add
                // nothing, so the result may be empty.
                HeapNode childNode = keyParentNodeColumn.Node.Child(typedRuleSet.Structure.Column);
                if (childNode != null)
                    columns.Add(Column.New(typedRuleSet, childNode));
            }
            return new Columns(typedRuleSet, columns);
        }
    }
    #endregion
}
}
