/*
 * Holds a collection of NodeGetter items that belong to one TypedRuleSet and applies bulk
 * operations to them. Getters gather one field from every item, in enumeration order, into a plain
 * list or into a typed collection bound to the same rule set. Setters write a single value into
 * every item inside a TypedRuleSetBuffer, then call Send once. The sort methods order the items
 * with string.Compare on one text field.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Each member iterates this collection through the base class enumerator and reads
    /// typedRuleSet, which the base class stores from the constructor argument.
    /// </summary>
    public class NodeGetters : __TypedRuleSetObjectList<NodeGetter>
  {
    #region constructors/destructor:

    /// <summary>
    /// Both constructors pass their arguments to the base class unchanged. Only the type of the
    /// item source differs.
    /// </summary>
    internal NodeGetters(TypedRuleSet typedRuleSet, UniqueLinkedList<NodeGetter> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    internal NodeGetters(TypedRuleSet typedRuleSet, List<NodeGetter> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }
    #endregion

    #region others:

    /// <summary>
    /// Collects each item's PropertyGroup into a UniqueLinkedList and wraps it in a PropertyGroups
    /// bound to the same rule set, so the result can be used with the other typed collections.
    /// </summary>
    public PropertyGroups PropertyGroups
    {
      get
      {
        UniqueLinkedList<PropertyGroup> result = new UniqueLinkedList<PropertyGroup>();
        foreach(NodeGetter PT in this)
        {
          result.Add(PT.PropertyGroup);
        }
        return new PropertyGroups(this.typedRuleSet, result);
      }
    }
    #endregion

    #region Property Code:
    /// <summary>
    /// Returns a new List on each call, with one entry per item, duplicates included. Changing the
    /// returned list does not change the items.
    /// </summary>
    public List<string> Codes
    {
      get
      {
        List<string> result = new List<string>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.Code);
        }
        return result;
      }
    }
    #endregion

    #region Properties Formula:
    /// <summary>
    /// string.Compare uses the current culture and places null before any string, so items with a
    /// null Code come first. The result of Sort is cast to NodeGetters.
    /// </summary>
    public NodeGetters SortByCode()
    {
      return (NodeGetters) this.Sort((nodeGetter1, nodeGetter2) => string.Compare(nodeGetter1.Code, nodeGetter2.Code));
    }

    public List<string> Formulas
    {
      get
      {
        List<string> result = new List<string>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.Formula);
        }
        return result;
      }
    }

    /// <summary>
    /// Every item's Formula is assigned while the buffer is alive. Send is called only after the
    /// last item has been updated. If an assignment throws, Send is skipped, but the using block
    /// still disposes the buffer.
    /// </summary>
    public void SetFormulaAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.Formula = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders by Formula with the same culture-sensitive comparison as SortByCode, so null formulas
    /// sort first.
    /// </summary>
    public NodeGetters SortByFormula()
    {
      return
        (NodeGetters)this.Sort((nodeGetter1, nodeGetter2) => string.Compare(nodeGetter1.Formula, nodeGetter2.Formula));
    }
    #endregion

    #region Properties ShowInViews:
    /// <summary>
    /// Gives one bool per item, in the same order as the other list getters. Index i in this list
    /// therefore matches index i in Names or Codes.
    /// </summary>
    public List<bool> ShowInViewses
    {
      get
      {
        List<bool> result = new List<bool>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.ShowInViews);
        }
        return result;
      }
    }

    /// <summary>
    /// Follows the same buffered pattern as SetFormulaAcrossList: every item receives the same
    /// flag, then one Send.
    /// </summary>
    public void SetShowInViewsAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.ShowInViews = value;
        }
        buffer.Send();
      }
    }
    #endregion

    #region Properties Name:
    public List<string> Names
    {
      get
      {
        List<string> result = new List<string>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.Name);
        }
        return result;
      }
    }

    /// <summary>
    /// Gives every item the same Name, so afterwards Names holds identical entries, for example
    /// three items give three copies of value.
    /// </summary>
    public void SetNameAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.Name = value;
        }
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by Name, for example names "b", null, "a" come out as null, "a", "b".
    /// </summary>
    public NodeGetters SortByName()
    {
      return (NodeGetters) this.Sort((nodeGetter1, nodeGetter2) => string.Compare(nodeGetter1.Name, nodeGetter2.Name));
    }
    #endregion

    #region Properties Header:
    public List<string> Headers
    {
      get
      {
        List<string> result = new List<string>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.Header);
        }
        return result;
      }
    }

    /// <summary>
    /// Writes Header to all items through a single buffer and one Send.
    /// </summary>
    public void SetHeaderAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.Header = value;
        }
        buffer.Send();
      }
    }

    public NodeGetters SortByHeader()
    {
      return
        (NodeGetters)
          this.Sort((nodeGetter1, nodeGetter2) => string.Compare(nodeGetter1.Header, nodeGetter2.Header));
    }
    #endregion

    #region Properties Description:
    public List<string> Descriptions
    {
      get
      {
        List<string> result = new List<string>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.Description);
        }
        return result;
      }
    }

    /// <summary>
    /// Writes Description to all items through a single buffer and one Send.
    /// </summary>
    public void SetDescriptionAcrossList(string value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.Description = value;
        }
        buffer.Send();
      }
    }

    public NodeGetters SortByDescription()
    {
      return
        (NodeGetters)
          this.Sort(
            (nodeGetter1, nodeGetter2) => string.Compare(nodeGetter1.Description, nodeGetter2.Description));
    }
    #endregion

    #region Properties Rank
    /// <summary>
    /// Ranks are listed in collection order, not sorted. No SortByRank exists here.
    /// </summary>
    public List<int> Ranks
    {
      get
      {
        List<int> result = new List<int>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.Rank);
        }
        return result;
      }
    }

    /// <summary>
    /// Gives all items the same Rank, so any ordering by rank across these items is lost.
    /// </summary>
    public void SetRankAcrossList(int value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.Rank = value;
        }
        buffer.Send();
      }
    }
    #endregion

    #region Properties UseTextStyleForNameAndHeader
    public List<bool> UseTextStyleForNameAndHeaders
    {
      get
      {
        List<bool> result = new List<bool>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.UseTextStyleForNameAndHeader);
        }
        return result;
      }
    }

    /// <summary>
    /// Applies one UseTextStyleForNameAndHeader flag to all items under one buffer.
    /// </summary>
    public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.UseTextStyleForNameAndHeader = value;
        }
        buffer.Send();
      }
    }
    #endregion

    #region Properties TriggeredOnInsert:
    public List<bool> TriggeredOnInserts
    {
      get
      {
        List<bool> result = new List<bool>();
        foreach(NodeGetter singleItem in this)
        {
          result.Add(singleItem.TriggeredOnInsert);
        }
        return result;
      }
    }

    /// <summary>
    /// Applies one TriggeredOnInsert flag to all items under one buffer.
    /// </summary>
    public void SetTriggeredOnInsertAcrossList(bool value)
    {
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(NodeGetter singleNodeGetter in this)
        {
          singleNodeGetter.TriggeredOnInsert = value;
        }
        buffer.Send();
      }
    }
    #endregion

    #region Kind:
    /// <summary>
    /// Adds each item's ReturnedKind to a UniqueLinkedList and returns it wrapped as Kinds for this
    /// rule set.
    /// </summary>
    public Kinds ReturnedKinds
    {
      get
      {
        UniqueLinkedList<Kind> result = new UniqueLinkedList<Kind>();
        Kind returnedKind;
        foreach(NodeGetter singleNodeGetter in this)
        {
          returnedKind = singleNodeGetter.ReturnedKind;
          result.Add(returnedKind);
        }
        return new Kinds(this.typedRuleSet, result);
      }
    }
    #endregion

    #region Editor:
    /// <summary>
    /// Builds an Editors collection from each item's NodeEditor, in the same way as ReturnedKinds.
    /// </summary>
    public Editors NodeEditors
    {
      get
      {
        UniqueLinkedList<Editor> result = new UniqueLinkedList<Editor>();
        Editor editor;
        foreach(NodeGetter singleNodeGetter in this)
        {
          editor = singleNodeGetter.NodeEditor;
          result.Add(editor);
        }
        return new Editors(this.typedRuleSet, result);
      }
    }
    #endregion

    #region TextStyle
    /// <summary>
    /// Builds a TextStyles collection from each item's NodeTextStyle.
    /// </summary>
    public TextStyles NodeTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
        TextStyle textStyle;
        foreach(NodeGetter singleNodeGetter in this)
        {
          textStyle = singleNodeGetter.NodeTextStyle;
          result.Add(textStyle);
        }
        return new TextStyles(this.typedRuleSet, result);
      }
    }
    #endregion

    #region TextAlignment
    /// <summary>
    /// Builds a TextAlignments collection from each item's NodeTextAlignment.
    /// </summary>
    public TextAlignments NodeTextAlignments
    {
      get
      {
        UniqueLinkedList<TextAlignment> result = new UniqueLinkedList<TextAlignment>();
        TextAlignment textAlignment;
        foreach(NodeGetter singleNodeGetter in this)
        {
          textAlignment = singleNodeGetter.NodeTextAlignment;
          result.Add(textAlignment);
        }
        return new TextAlignments(this.typedRuleSet, result);
      }
    }
    #endregion

    #region IncomingEvent:
    /// <summary>
    /// Unlike the other typed getters, this one reads a child of each item's underlying node rather
    /// than a NodeGetter property. Items without that child add nothing, so the result can be
    /// shorter than this collection.
    /// </summary>
    public IncomingEvents IncomingEvents
    {
      get
      {
        UniqueLinkedList<IncomingEvent> result = new UniqueLinkedList<IncomingEvent>();
        WritableNodeSet.HeapNode incomingEvent;
        foreach(NodeGetter singleNodeGetter in this)
        {
          // The child is looked up by the IncomingEvent entry of the rule set's Structure, so
          // every item is searched with the same key.
          incomingEvent = singleNodeGetter.Node.Child(this.typedRuleSet.Structure.IncomingEvent);
          // The null test is made through the WritableNodeSet.Node type rather than HeapNode.
          if((WritableNodeSet.Node)incomingEvent != null)
          {
            // Each found child node is wrapped with IncomingEvent.New before it is added, tying
            // the wrapper to this rule set.
            result.Add(IncomingEvent.New(this.typedRuleSet, incomingEvent));
          }
        }
        return new IncomingEvents(this.typedRuleSet, result);
      }
    }
    #endregion

  }
}
