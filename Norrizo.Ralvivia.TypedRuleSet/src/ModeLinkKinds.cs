namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System.Collections.Generic;
  using Norrizo.Ralvivia.WritableNodeSet;
  using Norrizo.Tools.Common;

  #region __ModeLinkKindsBase class
  /// <summary>
  /// Represents a read-only list of <see cref="ModeLinkKind"/> objects that can be enumerated.
  /// </summary>
  /// <child name="BaseLinkKinds" kind="LinkList">The <see cref="BaseLinkKind">BaseLinkKinds</see> that are linked as BaseLinkKinds in this list.</child>
  /// <child name="NodeIcons" kind="LinkList">The <see cref="Icon">NodeIcons</see> that are linked as NodeIcons in this list.</child>
  /// <child name="NodeLabelTextStyles" kind="LinkList">The <see cref="TextStyle">NodeLabelTextStyles</see> that are linked as NodeLabelTextStyles in this list.</child>
  /// <child name="GroupingNodeIcons" kind="LinkList">The <see cref="Icon">GroupingNodeIcons</see> that are linked as GroupingNodeIcons in this list.</child>
  /// <child name="GroupingNodeLabelTextStyles" kind="LinkList">The <see cref="TextStyle">GroupingNodeLabelTextStyles</see> that are linked as GroupingNodeLabelTextStyles in this list.</child>
  /// <child name="StorageModes" kind="LinkList">The <see cref="StorageMode">StorageModes</see> that are linked as StorageModes in this list.</child>
  /// <child name="LinkWayVertices" kind="TreeList">The <see cref="LinkWayVertex">LinkWayVertices</see> in this list.</child>
  /// <child name="LinkGuiVertices" kind="TreeList">The <see cref="LinkGuiVertex">LinkGuiVertices</see> in this list.</child>
  /// <child name="LinkVertices" kind="TreeList">The <see cref="LinkVertex">LinkVertices</see> in this list.</child>
  /// <child name="DsetaClasses" kind="HeapList">The <see cref="DsetaClass">DsetaClasses</see> in this list.</child>
  /// <child name="ConditionalNodeIcons" kind="TreeList">The <see cref="ConditionalNodeIcon">ConditionalNodeIcons</see> in this list.</child>
  /// <child name="ConditionalNodeLabelStyles" kind="TreeList">The <see cref="ConditionalNodeLabelStyle">ConditionalNodeLabelStyles</see> in this list.</child>
  /// <child name="Vertices" kind="TreeList">The <see cref="Vertex">Vertices</see> in this list.</child>
  /// <child name="WayVertices" kind="TreeList">The <see cref="WayVertex">WayVertices</see> in this list.</child>
  /// <child name="GuiVertices" kind="TreeList">The <see cref="GuiVertex">GuiVertices</see> in this list.</child>
  /// <child name="InsertingIncomingEvents" kind="Node">The <see cref="InsertingIncomingEvent">InsertingIncomingEvents</see> in this list.</child>
  /// <child name="DeletingIncomingEvents" kind="Node">The <see cref="DeletingIncomingEvent">DeletingIncomingEvents</see> in this list.</child>
  /// <child name="UpdatingIncomingEvents" kind="Node">The <see cref="UpdatingIncomingEvent">UpdatingIncomingEvents</see> in this list.</child>
  /// <child name="Printings" kind="TreeList">The <see cref="Printing">Printings</see> in this list.</child>
  /// <child name="KeyKindConstraints" kind="Link">The <see cref="KeyKindConstraint">KeyKindConstraints</see> in this list.</child>
  /// <ancestor name="Config" kind="LinkHead">The <see cref="Config"/> that defines this list.</ancestor>
  /// <seealso cref="ModeLinkKind"/>
  public class ModeLinkKinds : __TypedRuleSetObjectList<ModeLinkKind>
  {
    /// <summary>
    /// Internal, so these lists are built only inside this assembly. Both overloads pass the owning
    /// typedRuleSet to the base, and every property below reuses it for the lists it builds.
    /// </summary>
    internal ModeLinkKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeLinkKind> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    /// <summary>
    /// Takes a plain List, so a caller that already holds its items in a List need not first build
    /// a UniqueLinkedList.
    /// </summary>
    internal ModeLinkKinds(TypedRuleSet typedRuleSet, List<ModeLinkKind> enumerator) : base(typedRuleSet, enumerator)
    {
    }
    
    // Behaviors

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.Config">Configs</see> in the list.
    /// </summary>
    public Configs Configs
    {
      // Each item adds its Config with no null check, so an item whose Config is null hands null
      // to Add. An empty list gives an empty Configs.
      get
      {
        // Collected into a UniqueLinkedList and wrapped as a typed Configs list, not a plain value
        // list lined up index for index with this one.
        UniqueLinkedList<Config> configs = new UniqueLinkedList<Config>();
        foreach (ModeLinkKind modeLinkKind in this)
          configs.Add(modeLinkKind.Config);
        return new Configs(typedRuleSet, configs);
      }
    }

    /// <summary>
    ///  Returns a list of the <see cref="Node.Code"/> values of the <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list order.
    ///  The resulting list is parallel to the list.
    /// </summary>
    public List<string> Codes
    {
      // A plain List with one entry per item in enumeration order, so index i here matches item i.
      // A null Code is kept as a null entry rather than dropped.
      get
      {
        List<string> codes = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          codes.Add(modeLinkKind.Code);
        return codes;
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="Node.Code"/> values of its items.
    /// </summary>
    public ModeLinkKinds SortByCode()
    {
      // The result of base.Sort is cast back, which throws InvalidCastException unless base.Sort
      // returns a ModeLinkKinds instance.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        // string.Compare is culture-sensitive under the current culture. A null Code sorts before
        // any non-null Code, and two nulls compare equal.
        return string.Compare(modeLinkKind1.Code, modeLinkKind2.Code);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.Implemented">Implemented</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<bool> Implementeds
    {
      // One bool per item in enumeration order, so this list lines up index for index with Codes,
      // Names and the other value lists taken from the same unchanged list.
      get
      {
        List<bool> implementeds = new List<bool>();
        foreach (ModeLinkKind modeLinkKind in this)
          implementeds.Add(modeLinkKind.Implemented);
        return implementeds;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.Implemented">Implemented</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetImplementedAcrossList(bool value)
    {
      // The buffer wraps the whole loop so that every assignment joins one batch. Send runs only
      // after the last item has been set.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.Implemented = value;
        // Skipped if any setter throws, although the using block still disposes the buffer. On an
        // empty list Send is still called with nothing set.
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.AreTypedConstantsGenerated">AreTypedConstantsGenerated</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<bool> AreTypedConstantsGenerateds
    {
      // Same shape as Implementeds: one entry per item, in item order, parallel to the other value
      // lists.
      get
      {
        List<bool> areTypedConstantsGenerateds = new List<bool>();
        foreach (ModeLinkKind modeLinkKind in this)
          areTypedConstantsGenerateds.Add(modeLinkKind.AreTypedConstantsGenerated);
        return areTypedConstantsGenerateds;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.AreTypedConstantsGenerated">AreTypedConstantsGenerated</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
      // Same batching as SetImplementedAcrossList. Every item is assigned before the single Send,
      // and an exception in the loop skips Send but not disposal.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.AreTypedConstantsGenerated = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.Name">Name</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> Names
    {
      // Null names are kept as null entries, so the count always equals the number of items.
      get
      {
        List<string> names = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          names.Add(modeLinkKind.Name);
        return names;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.Name">Name</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetNameAcrossList(string value)
    {
      // Gives every item the same Name. Nothing here checks whether equal names are allowed. The
      // changes go out together on the one Send after the loop.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.Name = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="Name">Name</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByName()
    {
      // Same ordering as SortByCode: current-culture comparison, with null names first.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.Name, modeLinkKind2.Name);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.NodeNameFormula">NodeNameFormula</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> NodeNameFormulas
    {
      // Parallel to the other value lists. Null formulas are kept, so positions stay aligned.
      get
      {
        List<string> nodeNameFormulas = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          nodeNameFormulas.Add(modeLinkKind.NodeNameFormula);
        return nodeNameFormulas;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.NodeNameFormula">NodeNameFormula</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetNodeNameFormulaAcrossList(string value)
    {
      // One buffer for the whole list, with Send after the loop, so the new formula reaches all
      // items in one batch rather than one send per item.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.NodeNameFormula = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="NodeNameFormula">NodeNameFormula</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByNodeNameFormula()
    {
      // Current-culture string comparison, with a null NodeNameFormula ordered before every
      // non-null one.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.NodeNameFormula, modeLinkKind2.NodeNameFormula);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.Header">Header</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> Headers
    {
      // One entry per item in enumeration order, nulls included.
      get
      {
        List<string> headers = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          headers.Add(modeLinkKind.Header);
        return headers;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.Header">Header</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetHeaderAcrossList(string value)
    {
      // Assigns the same Header to every item inside one buffered batch. If a setter throws, Send
      // is skipped.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.Header = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="Header">Header</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByHeader()
    {
      // Null headers sort first, and ordering follows current-culture string comparison.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.Header, modeLinkKind2.Header);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.Description">Description</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> Descriptions
    {
      // Parallel to the other value lists, with null descriptions kept in place.
      get
      {
        List<string> descriptions = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          descriptions.Add(modeLinkKind.Description);
        return descriptions;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.Description">Description</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetDescriptionAcrossList(string value)
    {
      // Same single-batch pattern: every item is assigned before Send, and an empty list still
      // sends.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.Description = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="Description">Description</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByDescription()
    {
      // Current-culture comparison of Description values, with nulls ahead of any text.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.Description, modeLinkKind2.Description);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.NodeLabelFormula">NodeLabelFormula</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> NodeLabelFormulas
    {
      // One entry per item, in the same order as Codes and Names.
      get
      {
        List<string> nodeLabelFormulas = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          nodeLabelFormulas.Add(modeLinkKind.NodeLabelFormula);
        return nodeLabelFormulas;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.NodeLabelFormula">NodeLabelFormula</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetNodeLabelFormulaAcrossList(string value)
    {
      // The whole list shares one TypedRuleSetBuffer, so the assignments are sent together only
      // after the loop completes.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.NodeLabelFormula = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="NodeLabelFormula">NodeLabelFormula</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByNodeLabelFormula()
    {
      // Same ordering rules as SortByCode, applied to NodeLabelFormula.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.NodeLabelFormula, modeLinkKind2.NodeLabelFormula);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.NodeTooltip">NodeTooltip</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> NodeTooltips
    {
      // Index i holds the NodeTooltip of item i, null included.
      get
      {
        List<string> nodeTooltips = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          nodeTooltips.Add(modeLinkKind.NodeTooltip);
        return nodeTooltips;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.NodeTooltip">NodeTooltip</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetNodeTooltipAcrossList(string value)
    {
      // Single batch for all items. Send is reached only if every assignment succeeds.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.NodeTooltip = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="NodeTooltip">NodeTooltip</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByNodeTooltip()
    {
      // Null tooltips sort first, and non-null ones are ordered by current-culture comparison.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.NodeTooltip, modeLinkKind2.NodeTooltip);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.GroupingNodeCode">GroupingNodeCode</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> GroupingNodeCodes
    {
      // One entry per item, kept parallel to the other value lists.
      get
      {
        List<string> groupingNodeCodes = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          groupingNodeCodes.Add(modeLinkKind.GroupingNodeCode);
        return groupingNodeCodes;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.GroupingNodeCode">GroupingNodeCode</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetGroupingNodeCodeAcrossList(string value)
    {
      // Every item receives the same GroupingNodeCode within one buffer, sent once after the loop.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.GroupingNodeCode = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="GroupingNodeCode">GroupingNodeCode</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByGroupingNodeCode()
    {
      // Current-culture comparison of GroupingNodeCode, with nulls first.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.GroupingNodeCode, modeLinkKind2.GroupingNodeCode);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.GroupingNodeLabel">GroupingNodeLabel</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<string> GroupingNodeLabels
    {
      // Parallel to the other value lists, and null labels are retained.
      get
      {
        List<string> groupingNodeLabels = new List<string>();
        foreach (ModeLinkKind modeLinkKind in this)
          groupingNodeLabels.Add(modeLinkKind.GroupingNodeLabel);
        return groupingNodeLabels;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.GroupingNodeLabel">GroupingNodeLabel</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetGroupingNodeLabelAcrossList(string value)
    {
      // One buffered batch across the list. An exception in a setter leaves Send uncalled.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.GroupingNodeLabel = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Returns a <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKind</see> list ordered in the ascending <see cref="GroupingNodeLabel">GroupingNodeLabel</see> values of its items.
    /// </summary>
    public ModeLinkKinds SortByGroupingNodeLabel()
    {
      // Same rules as the other sorts: culture-sensitive, with null labels ahead of any text.
      return (ModeLinkKinds)base.Sort(delegate(ModeLinkKind modeLinkKind1, ModeLinkKind modeLinkKind2) {
        return string.Compare(modeLinkKind1.GroupingNodeLabel, modeLinkKind2.GroupingNodeLabel);
      });
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.IsReferenceData">IsReferenceData</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<bool> IsReferenceDatas
    {
      // One bool per item in enumeration order, aligned with the other value lists.
      get
      {
        List<bool> isReferenceDatas = new List<bool>();
        foreach (ModeLinkKind modeLinkKind in this)
          isReferenceDatas.Add(modeLinkKind.IsReferenceData);
        return isReferenceDatas;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.IsReferenceData">IsReferenceData</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      // All items are set inside one buffer before the single Send call.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.IsReferenceData = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    ///  Returns a list of the <see cref="TypedRuleSet.ModeLinkKind.BreaksOnSuccessfulCombinationChecking">BreaksOnSuccessfulCombinationChecking</see> property values of the
    ///  <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    ///  order. The resulting list is parallel to the other lists.
    /// </summary>
    public List<bool> BreaksOnSuccessfulCombinationCheckings
    {
      // Parallel to the other value lists, one bool per item.
      get
      {
        List<bool> breaksOnSuccessfulCombinationCheckings = new List<bool>();
        foreach (ModeLinkKind modeLinkKind in this)
          breaksOnSuccessfulCombinationCheckings.Add(modeLinkKind.BreaksOnSuccessfulCombinationChecking);
        return breaksOnSuccessfulCombinationCheckings;
      }
    }

    /// <summary>
    /// Sets the <see cref="TypedRuleSet.ModeLinkKind.BreaksOnSuccessfulCombinationChecking">BreaksOnSuccessfulCombinationChecking</see> property of of all the
    /// <see cref="TypedRuleSet.ModeLinkKind">ModeLinkKinds</see> in the list
    /// to the specified value.
    /// </summary>
    /// <param name="value">The value to set.</param>
    public void SetBreaksOnSuccessfulCombinationCheckingAcrossList(bool value)
    {
      // Same batching as the other setters: the assignments first, then one Send, which is skipped
      // if an assignment throws.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ModeLinkKind modeLinkKind in this)
          modeLinkKind.BreaksOnSuccessfulCombinationChecking = value;
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.BaseLinkKind">BaseLinkKinds</see> in the list.
    /// </summary>
    public BaseLinkKinds BaseLinkKinds
    {
      // Each item adds its single linked BaseLinkKind with no null check. The result is a typed
      // BaseLinkKinds list, not a value list parallel to this one.
      get
      {
        UniqueLinkedList<BaseLinkKind> baseLinkKindList = new UniqueLinkedList<BaseLinkKind>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          BaseLinkKind baseLinkKind = modeLinkKind.BaseLinkKind;
          baseLinkKindList.Add(baseLinkKind);
        }
        return new BaseLinkKinds(typedRuleSet, baseLinkKindList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.Icon">NodeIcons</see> in the list.
    /// </summary>
    public Icons NodeIcons
    {
      // One NodeIcon per item is handed to Add, even when it is null. Items that share an icon
      // each add it.
      get
      {
        UniqueLinkedList<Icon> iconList = new UniqueLinkedList<Icon>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          Icon icon = modeLinkKind.NodeIcon;
          iconList.Add(icon);
        }
        return new Icons(typedRuleSet, iconList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.TextStyle">TextStyles</see> in the list.
    /// </summary>
    public TextStyles NodeLabelTextStyles
    {
      // Same gathering as NodeIcons, for the text style used on node labels.
      get
      {
        UniqueLinkedList<TextStyle> textStyleList = new UniqueLinkedList<TextStyle>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          TextStyle textStyle = modeLinkKind.NodeLabelTextStyle;
          textStyleList.Add(textStyle);
        }
        return new TextStyles(typedRuleSet, textStyleList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.Icon">GroupingNodeIcons</see> in the list.
    /// </summary>
    public Icons GroupingNodeIcons
    {
      // Reads GroupingNodeIcon rather than NodeIcon, so this list can differ from NodeIcons even
      // for the same items.
      get
      {
        UniqueLinkedList<Icon> iconList = new UniqueLinkedList<Icon>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          Icon icon = modeLinkKind.GroupingNodeIcon;
          iconList.Add(icon);
        }
        return new Icons(typedRuleSet, iconList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.TextStyle">TextStyles</see> in the list.
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles
    {
      // Reads GroupingNodeLabelTextStyle rather than NodeLabelTextStyle, so it may differ from
      // NodeLabelTextStyles for the same items.
      get
      {
        UniqueLinkedList<TextStyle> textStyleList = new UniqueLinkedList<TextStyle>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          TextStyle textStyle = modeLinkKind.GroupingNodeLabelTextStyle;
          textStyleList.Add(textStyle);
        }
        return new TextStyles(typedRuleSet, textStyleList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="TypedRuleSet.StorageMode">StorageModes</see> in the list.
    /// </summary>
    public StorageModes StorageModes
    {
      // One StorageMode per item is added with no null check.
      get
      {
        UniqueLinkedList<StorageMode> storageModeList = new UniqueLinkedList<StorageMode>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          StorageMode storageMode = modeLinkKind.StorageMode;
          storageModeList.Add(storageMode);
        }
        return new StorageModes(typedRuleSet, storageModeList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="LinkWayVertex">LinkWayVertices</see> in the list.
    /// </summary>
    public LinkWayVertices LinkWayVertices
    {
      // Each item can contribute zero or many child nodes, so the result's length has no fixed
      // relation to this list's. Children are added grouped by item, in item order.
      get
      {
        UniqueLinkedList<LinkWayVertex> linkWayVertexList = new UniqueLinkedList<LinkWayVertex>();
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode linkWayVertex in modeLinkKind.Node.Children(typedRuleSet.Structure.LinkWayVertex))
            linkWayVertexList.Add(LinkWayVertex.New(typedRuleSet, linkWayVertex));
        return new LinkWayVertices(typedRuleSet, linkWayVertexList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="LinkGuiVertex">LinkGuiVertices</see> in the list.
    /// </summary>
    public LinkGuiVertices LinkGuiVertices
    {
      // Same walk as LinkWayVertices, over children of the LinkGuiVertex kind.
      get
      {
        UniqueLinkedList<LinkGuiVertex> linkGuiVertexList = new UniqueLinkedList<LinkGuiVertex>();
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode linkGuiVertex in modeLinkKind.Node.Children(typedRuleSet.Structure.LinkGuiVertex))
            linkGuiVertexList.Add(LinkGuiVertex.New(typedRuleSet, linkGuiVertex));
        return new LinkGuiVertices(typedRuleSet, linkGuiVertexList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="LinkVertex">LinkVertices</see> in the list.
    /// </summary>
    public LinkVertices LinkVertices
    {
      // Children of the LinkVertex kind, gathered across all items in item order.
      get
      {
        UniqueLinkedList<LinkVertex> linkVertexList = new UniqueLinkedList<LinkVertex>();
        // VertexNew returns a value that is cast to LinkVertex. The cast throws
        // InvalidCastException if it builds another type for such a node.
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode linkVertex in modeLinkKind.Node.Children(typedRuleSet.Structure.LinkVertex))
            linkVertexList.Add((LinkVertex)_InterfaceManager.VertexNew(typedRuleSet, linkVertex));
        return new LinkVertices(typedRuleSet, linkVertexList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="DsetaClass">DsetaClasses</see> in the list.
    /// </summary>
    public DsetaClasses DsetaClasses
    {
      // Unlike the tree lists, each item has at most one DsetaClass child.
      get
      {
        UniqueLinkedList<DsetaClass> dsetaClassList = new UniqueLinkedList<DsetaClass>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          // Child returns null when the item has none. Those items are skipped, so the result may
          // be shorter than this list.
          HeapNode dsetaClass = modeLinkKind.Node.Child(typedRuleSet.Structure.DsetaClass);
          if (dsetaClass != null)
            dsetaClassList.Add(DsetaClass.New(typedRuleSet, dsetaClass));
        }
        return new DsetaClasses(typedRuleSet, dsetaClassList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="ConditionalNodeIcon">ConditionalNodeIcons</see> in the list.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      // Zero or more ConditionalNodeIcon children per item, added in item order.
      get
      {
        UniqueLinkedList<ConditionalNodeIcon> conditionalNodeIconList = new UniqueLinkedList<ConditionalNodeIcon>();
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode conditionalNodeIcon in modeLinkKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
            conditionalNodeIconList.Add(ConditionalNodeIcon.New(typedRuleSet, conditionalNodeIcon));
        return new ConditionalNodeIcons(typedRuleSet, conditionalNodeIconList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="ConditionalNodeLabelStyle">ConditionalNodeLabelStyles</see> in the list.
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      // Zero or more ConditionalNodeLabelStyle children per item, added in item order.
      get
      {
        UniqueLinkedList<ConditionalNodeLabelStyle> conditionalNodeLabelStyleList = new UniqueLinkedList<ConditionalNodeLabelStyle>();
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode conditionalNodeLabelStyle in modeLinkKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
            conditionalNodeLabelStyleList.Add(ConditionalNodeLabelStyle.New(typedRuleSet, conditionalNodeLabelStyle));
        return new ConditionalNodeLabelStyles(typedRuleSet, conditionalNodeLabelStyleList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="Vertex">Vertices</see> in the list.
    /// </summary>
    public Vertices Vertices
    {
      get
      {
        UniqueLinkedList<Vertex> vertexList = new UniqueLinkedList<Vertex>();
        // VertexNew's result is added without a cast, since the list holds the general Vertex
        // type.
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode vertex in modeLinkKind.Node.Children(typedRuleSet.Structure.Vertex))
            vertexList.Add(_InterfaceManager.VertexNew(typedRuleSet, vertex));
        return new Vertices(typedRuleSet, vertexList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="WayVertex">WayVertices</see> in the list.
    /// </summary>
    public WayVertices WayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> wayVertexList = new UniqueLinkedList<WayVertex>();
        // The result of VertexNew is cast to WayVertex, which throws InvalidCastException if
        // another type comes back.
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode wayVertex in modeLinkKind.Node.Children(typedRuleSet.Structure.WayVertex))
            wayVertexList.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, wayVertex));
        return new WayVertices(typedRuleSet, wayVertexList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="GuiVertex">GuiVertices</see> in the list.
    /// </summary>
    public GuiVertices GuiVertices
    {
      get
      {
        UniqueLinkedList<GuiVertex> guiVertexList = new UniqueLinkedList<GuiVertex>();
        // Cast to GuiVertex, with the same InvalidCastException risk as the other vertex casts.
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode guiVertex in modeLinkKind.Node.Children(typedRuleSet.Structure.GuiVertex))
            guiVertexList.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, guiVertex));
        return new GuiVertices(typedRuleSet, guiVertexList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="InsertingIncomingEvent">InsertingIncomingEvents</see> in the list.
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get
      {
        UniqueLinkedList<InsertingIncomingEvent> insertingIncomingEventList = new UniqueLinkedList<InsertingIncomingEvent>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          // At most one child of this kind per item. A null result is skipped, so items without
          // the event add nothing.
          OnlyNode insertingIncomingEvent = modeLinkKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          if (insertingIncomingEvent != null)
            insertingIncomingEventList.Add(InsertingIncomingEvent.New(typedRuleSet, insertingIncomingEvent));
        }
        return new InsertingIncomingEvents(typedRuleSet, insertingIncomingEventList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="DeletingIncomingEvent">DeletingIncomingEvents</see> in the list.
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get
      {
        UniqueLinkedList<DeletingIncomingEvent> deletingIncomingEventList = new UniqueLinkedList<DeletingIncomingEvent>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          // Same single-child rule as InsertingIncomingEvents: an absent child is skipped.
          OnlyNode deletingIncomingEvent = modeLinkKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          if (deletingIncomingEvent != null)
            deletingIncomingEventList.Add(DeletingIncomingEvent.New(typedRuleSet, deletingIncomingEvent));
        }
        return new DeletingIncomingEvents(typedRuleSet, deletingIncomingEventList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="UpdatingIncomingEvent">UpdatingIncomingEvents</see> in the list.
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get
      {
        UniqueLinkedList<UpdatingIncomingEvent> updatingIncomingEventList = new UniqueLinkedList<UpdatingIncomingEvent>();
        foreach (ModeLinkKind modeLinkKind in this)
        {
          // Same single-child rule: a null Child result adds nothing to the list.
          OnlyNode updatingIncomingEvent = modeLinkKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          if (updatingIncomingEvent != null)
            updatingIncomingEventList.Add(UpdatingIncomingEvent.New(typedRuleSet, updatingIncomingEvent));
        }
        return new UpdatingIncomingEvents(typedRuleSet, updatingIncomingEventList);
      }
    }

    /// <summary>
    /// Gets all the trees <see cref="Printing">Printings</see> in the list.
    /// </summary>
    public Printings Printings
    {
      get
      {
        UniqueLinkedList<Printing> printingList = new UniqueLinkedList<Printing>();
        // Each item's Printing children are added in item order, so an item without children
        // contributes nothing.
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (TreeNode printing in modeLinkKind.Node.Children(typedRuleSet.Structure.Printing))
            printingList.Add(Printing.New(typedRuleSet, printing));
        return new Printings(typedRuleSet, printingList);
      }
    }

    /// <summary>
    /// Gets all the <see cref="KeyKindConstraint">KeyKindConstraints</see> in the list.
    /// </summary>
    public KeyKindConstraints KeyKindConstraints
    {
      get
      {
        UniqueLinkedList<KeyKindConstraint> keyKindConstraintList = new UniqueLinkedList<KeyKindConstraint>();
        // Walks link nodes of the KeyKindConstraint__ModeLinkKind kind rather than tree children.
        // Each item may contribute zero or more constraints.
        foreach (ModeLinkKind modeLinkKind in this)
          foreach (LinkNode keyKindConstraint in modeLinkKind.Node.Children(typedRuleSet.Structure.KeyKindConstraint__ModeLinkKind))
            keyKindConstraintList.Add(KeyKindConstraint.New(typedRuleSet, keyKindConstraint));
        return new KeyKindConstraints(typedRuleSet, keyKindConstraintList);
      }
    }
  }
  #endregion
}
