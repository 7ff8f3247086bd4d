/*
 * Exposes a list of ModeMandatoryOnlyKind items from a typed rule set as a set of column-style
 * views and bulk operations. The getters walk the items in enumeration order and gather one field
 * per item, or the child nodes under each item's node, into a new list or a new typed list bound
 * to the same typedRuleSet. The bulk setters assign one value to every item inside a
 * TypedRuleSetBuffer and call Send once after the loop. The sort methods pass a string comparison
 * on one field to the base Sort and cast its result back to this list type.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System;
  using System.Collections.Generic;

  using System.Linq.Expressions;

  using global::Norrizo.Tools.Common;
  using global::Norrizo.Ralvivia.Expression;
  using global::Norrizo.Ralvivia.WritableNodeSet;

  /// <summary>
  /// List of 'ModeMandatoryOnlyKind'.
  /// </summary>
  public class ModeMandatoryOnlyKinds : __TypedRuleSetObjectList<ModeMandatoryOnlyKind>
  {
    /// <summary>
    /// Wraps an existing UniqueLinkedList of items; the base class holds both the rule set and the
    /// items, and every projection below passes that same typedRuleSet to the lists it builds.
    /// </summary>
    internal ModeMandatoryOnlyKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeMandatoryOnlyKind> enumerator) : base(typedRuleSet, enumerator)
    {
    }

    /// <summary>
    /// Same as the other constructor but takes a plain List, so callers holding either collection
    /// type can build this wrapper without converting first.
    /// </summary>
    internal ModeMandatoryOnlyKinds(TypedRuleSet typedRuleSet, List<ModeMandatoryOnlyKind> enumerator) : base(typedRuleSet, enumerator)
    {
    }

    /// <summary>
    /// List of 'Config'.
    /// </summary>
    /// <returns>List of Config</returns>
    public Configs Configs
    {
      get
      {
        // Builds a fresh UniqueLinkedList on each call, so the returned Configs reflects the items
        // as they are at the moment of the call and later changes to this list do not reach it.
        UniqueLinkedList<Config> enumerator = new UniqueLinkedList<Config>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          // Each item's Config is added as it stands, with no null check, one Add per item in
          // enumeration order.
          enumerator.Add(item.Config);
        }
        return new Configs(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'Code'.
    /// </summary>
    /// <returns>List of Code</returns>
    public List<string> Codes
    {
      get
      {
        // Returns a new List with exactly one entry per item, in enumeration order; a null Code is
        // kept as a null entry, so indexes line up with the items.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.Code);
        }
        return list;
      }
    }

    /// <summary>
    /// Sort the list by 'Code'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByCode()
    {
      // The comparison delegate is handed to the base Sort and the result is cast back to
      // ModeMandatoryOnlyKinds; the cast holds only if Sort returns an instance of this list type.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        // string.Compare is culture-sensitive and orders a null before any non-null string, so
        // items with codes "b", null, "a" come out as null, "a", "b"; equal codes compare as 0 and
        // their relative order is left to Sort.
        return string.Compare(modeMandatoryOnlyKind1.Code, modeMandatoryOnlyKind2.Code);
      });
    }

    /// <summary>
    /// List of 'Implemeted'.
    /// </summary>
    /// <returns>List of Implemeted</returns>
    public List<bool> Implementeds
    {
      get
      {
        // One bool per item, in the same order as the items, so an index into this list matches an
        // index into the item enumeration.
        List<bool> list = new List<bool>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.Implemented);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'Implemeted' to a value accross the list.
    /// </summary>
    /// <param name="value">The boolean value.</param>
    public void SetImplementedAcrossList(bool value)
    {
      // The buffer is opened before any item changes so that every assignment in the loop is made
      // while it is active; the using block disposes it even if an assignment throws.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          // Each item's own setter does the work, so whatever that setter checks or triggers runs
          // once per item.
          item.Implemented = value;
        }
        // Send runs only after every item has been updated; if a setter throws, the loop exits
        // before Send is reached, while the buffer is still disposed by the using block.
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// List of 'AreTypedConstantsGenerated'.
    /// </summary>
    /// <returns>List of AreTypedConstantsGenerated</returns>
    public List<bool> AreTypedConstantsGenerateds
    {
      get
      {
        // Built the same way as Implementeds: a new List with one value per item, index-aligned
        // with the items.
        List<bool> list = new List<bool>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.AreTypedConstantsGenerated);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'AreTypedConstantsGenerated' to a value accross the list.
    /// </summary>
    /// <param name="value">The boolean value.</param>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
      // Same pattern as SetImplementedAcrossList: open a buffer, assign the value to each item,
      // then Send once.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.AreTypedConstantsGenerated = value;
        }
        // Keeping Send after the loop means one Send for the whole list rather than one per item;
        // an empty list still reaches Send with no assignments made.
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// List of 'Name'.
    /// </summary>
    /// <returns>List of Name</returns>
    public List<string> Names
    {
      get
      {
        // A new list of one Name per item in enumeration order, nulls included.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.Name);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'Name' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetNameAcrossList(string value)
    {
      // Every item receives the same string, including null if null is passed; duplicates across
      // items are not checked here.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.Name = value;
        }
        // Reached only when every assignment has succeeded.
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'Name'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByName()
    {
      // Orders by Name with culture-sensitive string.Compare; names "Zeta", "alpha" compare by
      // culture rules rather than by ordinal character codes.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        // A null Name sorts before any non-null Name; two null Names compare as equal.
        return string.Compare(modeMandatoryOnlyKind1.Name, modeMandatoryOnlyKind2.Name);
      });
    }

    /// <summary>
    /// List of 'NodeNameFormula'.
    /// </summary>
    /// <returns>List of NodeNameFormula</returns>
    public List<string> NodeNameFormulas
    {
      get
      {
        // One NodeNameFormula per item, held as the raw string without evaluation.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.NodeNameFormula);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'NodeNameFormula' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetNodeNameFormulaAcrossList(string value)
    {
      // Assigns the same formula string to every item under one buffer, then a single Send after
      // the loop.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.NodeNameFormula = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'NodeNameFormula'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByNodeNameFormula()
    {
      // Sorts by the formula text itself, compared as plain strings, not by any result of the
      // formula.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        return string.Compare(modeMandatoryOnlyKind1.NodeNameFormula, modeMandatoryOnlyKind2.NodeNameFormula);
      });
    }

    /// <summary>
    /// List of 'Header'.
    /// </summary>
    /// <returns>List of Header</returns>
    public List<string> Headers
    {
      get
      {
        // One Header per item in enumeration order; an empty list yields an empty result.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.Header);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'Header' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetHeaderAcrossList(string value)
    {
      // Same buffered pattern: each item's Header setter runs once, then Send.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.Header = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'Header'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByHeader()
    {
      // Orders by Header with culture-sensitive comparison; null Headers go first.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        return string.Compare(modeMandatoryOnlyKind1.Header, modeMandatoryOnlyKind2.Header);
      });
    }

    /// <summary>
    /// List of 'Description'.
    /// </summary>
    /// <returns>List of Description</returns>
    public List<string> Descriptions
    {
      get
      {
        // One Description per item, index-aligned with the items.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.Description);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'Description' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetDescriptionAcrossList(string value)
    {
      // Overwrites every item's Description with the same value inside one buffer.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.Description = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'Description'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByDescription()
    {
      // Sorts by Description text; the cast back to this list type follows the same rule as the
      // other sort methods.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        return string.Compare(modeMandatoryOnlyKind1.Description, modeMandatoryOnlyKind2.Description);
      });
    }

    /// <summary>
    /// List of 'NodeLabelFormula'.
    /// </summary>
    /// <returns>List of NodeLabelFormula</returns>
    public List<string> NodeLabelFormulas
    {
      get
      {
        // One NodeLabelFormula string per item, as stored, with no evaluation.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.NodeLabelFormula);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'NodeLabelFormula' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetNodeLabelFormulaAcrossList(string value)
    {
      // Assigns one label formula to every item, then a single Send.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.NodeLabelFormula = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'NodeLabelFormula'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByNodeLabelFormula()
    {
      // Orders by the label formula text, nulls first.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        return string.Compare(modeMandatoryOnlyKind1.NodeLabelFormula, modeMandatoryOnlyKind2.NodeLabelFormula);
      });
    }

    /// <summary>
    /// List of 'NodeTooltip'.
    /// </summary>
    /// <returns>List of NodeTooltip</returns>
    public List<string> NodeTooltips
    {
      get
      {
        // One NodeTooltip per item in enumeration order.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.NodeTooltip);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'NodeTooltip' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetNodeTooltipAcrossList(string value)
    {
      // Sets the same tooltip on every item under one buffer.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.NodeTooltip = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'NodeTooltip'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByNodeTooltip()
    {
      // Orders by tooltip text using culture-sensitive comparison.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        return string.Compare(modeMandatoryOnlyKind1.NodeTooltip, modeMandatoryOnlyKind2.NodeTooltip);
      });
    }

    /// <summary>
    /// List of 'GroupingNodeCode'.
    /// </summary>
    /// <returns>List of GroupingNodeCode</returns>
    public List<string> GroupingNodeCodes
    {
      get
      {
        // One GroupingNodeCode per item, nulls kept so indexes match the items.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.GroupingNodeCode);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'GroupingNodeCode' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetGroupingNodeCodeAcrossList(string value)
    {
      // Every item gets the same grouping code; the buffer is sent once after the loop.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.GroupingNodeCode = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'GroupingNodeCode'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByGroupingNodeCode()
    {
      // Orders by GroupingNodeCode, nulls first, equal codes left to Sort.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        return string.Compare(modeMandatoryOnlyKind1.GroupingNodeCode, modeMandatoryOnlyKind2.GroupingNodeCode);
      });
    }

    /// <summary>
    /// List of 'GroupingNodeLabel'.
    /// </summary>
    /// <returns>List of GroupingNodeLabel</returns>
    public List<string> GroupingNodeLabels
    {
      get
      {
        // One GroupingNodeLabel per item, in the same order as the items.
        List<string> list = new List<string>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.GroupingNodeLabel);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'GroupingNodeLabel' to a value accross the list.
    /// </summary>
    /// <param name="value">The String value.</param>
    public void SetGroupingNodeLabelAcrossList(string value)
    {
      // Writes one grouping label to every item, then Send.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.GroupingNodeLabel = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sort the list by 'GroupingNodeLabel'.
    /// </summary>
    public ModeMandatoryOnlyKinds SortByGroupingNodeLabel()
    {
      // Orders by GroupingNodeLabel with culture-sensitive string comparison.
      return (ModeMandatoryOnlyKinds)this.Sort(delegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind1, ModeMandatoryOnlyKind modeMandatoryOnlyKind2)
      {
        return string.Compare(modeMandatoryOnlyKind1.GroupingNodeLabel, modeMandatoryOnlyKind2.GroupingNodeLabel);
      });
    }

    /// <summary>
    /// List of 'IsReferenceData'.
    /// </summary>
    /// <returns>List of IsReferenceData</returns>
    public List<bool> IsReferenceDatas
    {
      get
      {
        // One bool per item, index-aligned like the other scalar projections.
        List<bool> list = new List<bool>();
        foreach (ModeMandatoryOnlyKind item in this)
        {
          list.Add(item.IsReferenceData);
        }
        return list;
      }
    }

    /// <summary>
    /// Set 'IsReferenceData' to a value accross the list.
    /// </summary>
    /// <param name="value">The boolean value.</param>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      // Sets the flag on every item under one buffer, then Send.
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ModeMandatoryOnlyKind item in this)
        {
          item.IsReferenceData = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// List of 'BaseMonoParentKind'.
    /// </summary>
    /// <returns>List of BaseMonoParentKind</returns>
    public BaseMonoParentKinds BaseMonoParentKinds
    {
      get
      {
        // Unlike the string and bool projections, the referenced objects are collected into a
        // UniqueLinkedList and wrapped in a typed list bound to the same rule set.
        UniqueLinkedList<BaseMonoParentKind> enumerator = new UniqueLinkedList<BaseMonoParentKind>();
        BaseMonoParentKind value;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          // The referenced value is read once per item and added without a null check.
          value = item.BaseMonoParentKind;
          enumerator.Add(value);
        }
        return new BaseMonoParentKinds(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'NodeIcon'.
    /// </summary>
    /// <returns>List of NodeIcon</returns>
    public Icons NodeIcons
    {
      get
      {
        // Each item contributes its NodeIcon; the result is a new Icons list tied to this rule
        // set.
        UniqueLinkedList<Icon> enumerator = new UniqueLinkedList<Icon>();
        Icon value;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          value = item.NodeIcon;
          enumerator.Add(value);
        }
        return new Icons(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'NodeLabelTextStyle'.
    /// </summary>
    /// <returns>List of NodeLabelTextStyle</returns>
    public TextStyles NodeLabelTextStyles
    {
      get
      {
        // Each item contributes its NodeLabelTextStyle, in enumeration order.
        UniqueLinkedList<TextStyle> enumerator = new UniqueLinkedList<TextStyle>();
        TextStyle value;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          value = item.NodeLabelTextStyle;
          enumerator.Add(value);
        }
        return new TextStyles(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'GroupingNodeIcon'.
    /// </summary>
    /// <returns>List of GroupingNodeIcon</returns>
    public Icons GroupingNodeIcons
    {
      get
      {
        // Same as NodeIcons but reads GroupingNodeIcon; both return the Icons list type.
        UniqueLinkedList<Icon> enumerator = new UniqueLinkedList<Icon>();
        Icon value;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          value = item.GroupingNodeIcon;
          enumerator.Add(value);
        }
        return new Icons(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'GroupingNodeLabelTextStyle'.
    /// </summary>
    /// <returns>List of GroupingNodeLabelTextStyle</returns>
    public TextStyles GroupingNodeLabelTextStyles
    {
      get
      {
        // Same as NodeLabelTextStyles but reads GroupingNodeLabelTextStyle.
        UniqueLinkedList<TextStyle> enumerator = new UniqueLinkedList<TextStyle>();
        TextStyle value;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          value = item.GroupingNodeLabelTextStyle;
          enumerator.Add(value);
        }
        return new TextStyles(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'StorageMode'.
    /// </summary>
    /// <returns>List of StorageMode</returns>
    public StorageModes StorageModes
    {
      get
      {
        // Each item contributes its StorageMode, gathered into a new StorageModes list.
        UniqueLinkedList<StorageMode> enumerator = new UniqueLinkedList<StorageMode>();
        StorageMode value;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          value = item.StorageMode;
          enumerator.Add(value);
        }
        return new StorageModes(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'ParentKind'.
    /// </summary>
    /// <returns>List of ParentKind</returns>
    public Kinds ParentKinds
    {
      get
      {
        // Each item contributes its ParentKind; the result uses the general Kinds list type.
        UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind>();
        Kind value;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          value = item.ParentKind;
          enumerator.Add(value);
        }
        return new Kinds(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'OnlyWayVertex'.
    /// </summary>
    /// <returns>List of OnlyWayVertex</returns>
    public OnlyWayVertices OnlyWayVertices
    {
      get
      {
        // Flattens the child nodes of every item: items are visited in order and, within each,
        // children in the order Children returns them, so an item with no such children adds
        // nothing.
        UniqueLinkedList<OnlyWayVertex> enumerator = new UniqueLinkedList<OnlyWayVertex>();
        TreeNode onlyWayVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          // Children is asked for the children matching the OnlyWayVertex entry of the rule set's
          // Structure, and the result is cast to NodeList before it is enumerated.
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.OnlyWayVertex)))
          {
            // Each child is cast to TreeNode, which OnlyWayVertex.New expects as its node
            // argument.
            onlyWayVertexNode = (TreeNode)node2;
            // A new wrapper object is created per child node on each call, bound to this rule set.
            enumerator.Add(OnlyWayVertex.New(this.typedRuleSet, onlyWayVertexNode));
          }
        }
        return new OnlyWayVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'OnlyGuiVertex'.
    /// </summary>
    /// <returns>List of OnlyGuiVertex</returns>
    public OnlyGuiVertices OnlyGuiVertices
    {
      get
      {
        // Same flattening as OnlyWayVertices, matching the OnlyGuiVertex structure entry.
        UniqueLinkedList<OnlyGuiVertex> enumerator = new UniqueLinkedList<OnlyGuiVertex>();
        TreeNode onlyGuiVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.OnlyGuiVertex)))
          {
            onlyGuiVertexNode = (TreeNode)node2;
            enumerator.Add(OnlyGuiVertex.New(this.typedRuleSet, onlyGuiVertexNode));
          }
        }
        return new OnlyGuiVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'OnlyVertex'.
    /// </summary>
    /// <returns>List of OnlyVertex</returns>
    public OnlyVertices OnlyVertices
    {
      get
      {
        // Flattens matching children of every item, but builds each wrapper through
        // _InterfaceManager.VertexNew instead of a type's own New method.
        UniqueLinkedList<OnlyVertex> enumerator = new UniqueLinkedList<OnlyVertex>();
        TreeNode onlyVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.OnlyVertex)))
          {
            onlyVertexNode = (TreeNode)node2;
            // VertexNew returns a general vertex, and the cast to OnlyVertex throws
            // InvalidCastException if the returned object is not an OnlyVertex.
            enumerator.Add((OnlyVertex)_InterfaceManager.VertexNew(this.typedRuleSet, onlyVertexNode));
          }
        }
        return new OnlyVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'MonoParentWayVertex'.
    /// </summary>
    /// <returns>List of MonoParentWayVertex</returns>
    public MonoParentWayVertices MonoParentWayVertices
    {
      get
      {
        // Same flattening as OnlyVertices for the MonoParentWayVertex structure entry.
        UniqueLinkedList<MonoParentWayVertex> enumerator = new UniqueLinkedList<MonoParentWayVertex>();
        TreeNode monoParentWayVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.MonoParentWayVertex)))
          {
            monoParentWayVertexNode = (TreeNode)node2;
            // The result of VertexNew is cast to MonoParentWayVertex, so it must be that type for
            // these child nodes.
            enumerator.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, monoParentWayVertexNode));
          }
        }
        return new MonoParentWayVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'MonoParentGuiVertex'.
    /// </summary>
    /// <returns>List of MonoParentGuiVertex</returns>
    public MonoParentGuiVertices MonoParentGuiVertices
    {
      get
      {
        // Same flattening for the MonoParentGuiVertex structure entry.
        UniqueLinkedList<MonoParentGuiVertex> enumerator = new UniqueLinkedList<MonoParentGuiVertex>();
        TreeNode monoParentGuiVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.MonoParentGuiVertex)))
          {
            monoParentGuiVertexNode = (TreeNode)node2;
            // Cast to MonoParentGuiVertex after the factory call, under the same rule as the other
            // vertex casts.
            enumerator.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, monoParentGuiVertexNode));
          }
        }
        return new MonoParentGuiVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'MonoParentVertex'.
    /// </summary>
    /// <returns>List of MonoParentVertex</returns>
    public MonoParentVertices MonoParentVertices
    {
      get
      {
        // Same flattening for the MonoParentVertex structure entry.
        UniqueLinkedList<MonoParentVertex> enumerator = new UniqueLinkedList<MonoParentVertex>();
        TreeNode monoParentVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.MonoParentVertex)))
          {
            monoParentVertexNode = (TreeNode)node2;
            // Cast to MonoParentVertex after VertexNew.
            enumerator.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, monoParentVertexNode));
          }
        }
        return new MonoParentVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'DsetaClass'.
    /// </summary>
    /// <returns>List of DsetaClass</returns>
    public DsetaClasses DsetaClasses
    {
      get
      {
        // Reads at most one child per item through Child rather than Children, so each item adds
        // zero or one DsetaClass.
        UniqueLinkedList<DsetaClass> enumerator = new UniqueLinkedList<DsetaClass>();
        HeapNode dsetaClassNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          // Child returns a HeapNode here; items without a DsetaClass child yield null and are
          // skipped below.
          dsetaClassNode = item.Node.Child(this.typedRuleSet.Structure.DsetaClass);
          // Both sides are cast to Node, so the comparison uses the equality that applies at the
          // Node type rather than at HeapNode.
          if ((Node)dsetaClassNode != (Node)null)
          {
            enumerator.Add(DsetaClass.New(this.typedRuleSet, dsetaClassNode));
          }
        }
        return new DsetaClasses(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'ConditionalNodeIcon'.
    /// </summary>
    /// <returns>List of ConditionalNodeIcon</returns>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get
      {
        // Flattens every matching child of every item into one list, item order first and child
        // order second.
        UniqueLinkedList<ConditionalNodeIcon> enumerator = new UniqueLinkedList<ConditionalNodeIcon>();
        TreeNode conditionalNodeIconNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon)))
          {
            conditionalNodeIconNode = (TreeNode)node2;
            enumerator.Add(ConditionalNodeIcon.New(this.typedRuleSet, conditionalNodeIconNode));
          }
        }
        return new ConditionalNodeIcons(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'ConditionalNodeLabelStyle'.
    /// </summary>
    /// <returns>List of ConditionalNodeLabelStyle</returns>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get
      {
        // Same flattening for ConditionalNodeLabelStyle children, each wrapped by its own New
        // method.
        UniqueLinkedList<ConditionalNodeLabelStyle> enumerator = new UniqueLinkedList<ConditionalNodeLabelStyle>();
        TreeNode conditionalNodeLabelStyleNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle)))
          {
            conditionalNodeLabelStyleNode = (TreeNode)node2;
            enumerator.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, conditionalNodeLabelStyleNode));
          }
        }
        return new ConditionalNodeLabelStyles(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'Vertex'.
    /// </summary>
    /// <returns>List of Vertex</returns>
    public Vertices Vertices
    {
      get
      {
        // Collects children under the general Vertex structure entry; unlike the narrower vertex
        // lists, the VertexNew result is added without a cast.
        UniqueLinkedList<Vertex> enumerator = new UniqueLinkedList<Vertex>();
        TreeNode vertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.Vertex)))
          {
            vertexNode = (TreeNode)node2;
            // VertexNew chooses the wrapper for each node, so the resulting list can hold vertices
            // of different concrete types.
            enumerator.Add(_InterfaceManager.VertexNew(this.typedRuleSet, vertexNode));
          }
        }
        return new Vertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'WayVertex'.
    /// </summary>
    /// <returns>List of WayVertex</returns>
    public WayVertices WayVertices
    {
      get
      {
        // Same flattening for WayVertex children.
        UniqueLinkedList<WayVertex> enumerator = new UniqueLinkedList<WayVertex>();
        TreeNode wayVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.WayVertex)))
          {
            wayVertexNode = (TreeNode)node2;
            // The VertexNew result is cast to WayVertex and must be one.
            enumerator.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, wayVertexNode));
          }
        }
        return new WayVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'GuiVertex'.
    /// </summary>
    /// <returns>List of GuiVertex</returns>
    public GuiVertices GuiVertices
    {
      get
      {
        // Same flattening for GuiVertex children.
        UniqueLinkedList<GuiVertex> enumerator = new UniqueLinkedList<GuiVertex>();
        TreeNode guiVertexNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.GuiVertex)))
          {
            guiVertexNode = (TreeNode)node2;
            // Cast to GuiVertex after the factory call.
            enumerator.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, guiVertexNode));
          }
        }
        return new GuiVertices(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'InsertingIncomingEvent'.
    /// </summary>
    /// <returns>List of InsertingIncomingEvent</returns>
    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get
      {
        // At most one InsertingIncomingEvent child per item, read through Child into an OnlyNode.
        UniqueLinkedList<InsertingIncomingEvent> enumerator = new UniqueLinkedList<InsertingIncomingEvent>();
        OnlyNode insertingIncomingEventNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          insertingIncomingEventNode = item.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
          // Items without this child return null from Child and add nothing, so the result can be
          // shorter than this list.
          if (insertingIncomingEventNode != null)
          {
            enumerator.Add(InsertingIncomingEvent.New(this.typedRuleSet, insertingIncomingEventNode));
          }
        }
        return new InsertingIncomingEvents(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'DeletingIncomingEvent'.
    /// </summary>
    /// <returns>List of DeletingIncomingEvent</returns>
    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get
      {
        // Same single-child pattern for DeletingIncomingEvent, skipping items without one.
        UniqueLinkedList<DeletingIncomingEvent> enumerator = new UniqueLinkedList<DeletingIncomingEvent>();
        OnlyNode deletingIncomingEventNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          deletingIncomingEventNode = item.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
          if (deletingIncomingEventNode != null)
          {
            enumerator.Add(DeletingIncomingEvent.New(this.typedRuleSet, deletingIncomingEventNode));
          }
        }
        return new DeletingIncomingEvents(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'UpdatingIncomingEvent'.
    /// </summary>
    /// <returns>List of UpdatingIncomingEvent</returns>
    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get
      {
        // Same single-child pattern for UpdatingIncomingEvent.
        UniqueLinkedList<UpdatingIncomingEvent> enumerator = new UniqueLinkedList<UpdatingIncomingEvent>();
        OnlyNode updatingIncomingEventNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          updatingIncomingEventNode = item.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
          if (updatingIncomingEventNode != null)
          {
            enumerator.Add(UpdatingIncomingEvent.New(this.typedRuleSet, updatingIncomingEventNode));
          }
        }
        return new UpdatingIncomingEvents(this.typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// List of 'Printing'.
    /// </summary>
    /// <returns>List of Printing</returns>
    public Printings Printings
    {
      get
      {
        // Flattens every Printing child of every item, so one item can contribute several entries
        // or none.
        UniqueLinkedList<Printing> enumerator = new UniqueLinkedList<Printing>();
        TreeNode printingNode;
        foreach (ModeMandatoryOnlyKind item in this)
        {
          foreach (Node node2 in ((NodeList)item.Node.Children(this.typedRuleSet.Structure.Printing)))
          {
            printingNode = (TreeNode)node2;
            // Each child is wrapped with Printing.New, creating a new wrapper per call.
            enumerator.Add(Printing.New(this.typedRuleSet, printingNode));
          }
        }
        return new Printings(this.typedRuleSet, enumerator);
      }
    }
  }
}
