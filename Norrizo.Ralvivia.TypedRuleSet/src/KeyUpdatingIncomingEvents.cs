#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="KeyUpdatingIncomingEvent"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_key_updating_incoming_event.</para>
///</summary>
public partial class KeyUpdatingIncomingEvents : __TypedRuleSetObjectList<KeyUpdatingIncomingEvent>
{
    #region Constructors

    /// <summary>
    /// Both constructors only forward the rule set and the records to the base list.
    /// </summary>
    internal KeyUpdatingIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<KeyUpdatingIncomingEvent> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal KeyUpdatingIncomingEvents(TypedRuleSet typedRuleSet, List<KeyUpdatingIncomingEvent> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="TreeKind"/> related to this <see cref="KeyUpdatingIncomingEvents" />.
    ///<br />Foreign Key 'fk_t_key_updating_incoming_event_id_tree_kind'.
    ///</summary>
    public TreeKinds TreeKinds
    {
        get
        {
            // This is built afresh on each read. Each record's TreeKind is added unchecked, in
            // record order.
            UniqueLinkedList<TreeKind> treeKinds = new UniqueLinkedList<TreeKind>();
            foreach (KeyUpdatingIncomingEvent keyUpdatingIncomingEvent in this)
                treeKinds.Add(keyUpdatingIncomingEvent.TreeKind);
            return new TreeKinds(typedRuleSet, treeKinds);
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///All <see cref="IncomingEvent"/> related to this <see cref="KeyUpdatingIncomingEvents" />.
    ///<para>Finds all IncomingEvent, without duplicates, having an IncomingEvent parent belonging to the KeyUpdatingIncomingEvents.</para>
    ///<para><b>Vertical mapping. It can contain duplicates or thousands, even milions of items,
    ///depending of the size of your database. Call MakeDistinct() to make sure they are distinct.</b></para>
    ///</summary>
    public IncomingEvents IncomingEvents
    {
        get
        {
            UniqueLinkedList<IncomingEvent> incomingEvents = new UniqueLinkedList<IncomingEvent>();
            foreach (KeyUpdatingIncomingEvent keyUpdatingIncomingEvent in this)
            {
                // Child yields at most one node of the IncomingEvent kind. A record without one is
                // skipped, so the result can be shorter than this collection, or empty.
                HeapNode childNode = keyUpdatingIncomingEvent.Node.Child(typedRuleSet.Structure.IncomingEvent);
                if (childNode != null)
                    incomingEvents.Add(IncomingEvent.New(typedRuleSet, childNode));
            }
            return new IncomingEvents(typedRuleSet, incomingEvents);
        }
    }
    #endregion
}
}
