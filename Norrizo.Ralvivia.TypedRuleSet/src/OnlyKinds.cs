/*
 * Wraps a set of OnlyKind objects that belong to one TypedRuleSet and offers list-wide operations
 * over them. Attribute getters read one property from each item, in enumeration order, into a
 * fresh List. Setters write one value to every item inside a TypedRuleSetBuffer and call Send once
 * at the end. Sort helpers pass a String.Compare comparison to the base Sort. Navigation
 * properties collect related objects, or child nodes wrapped as typed objects, into a
 * UniqueLinkedList and return them as a new typed collection tied to the same typedRuleSet.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// The typedRuleSet field used throughout comes from the base class and is passed unchanged to
  /// every collection and object this class creates, so results stay tied to the same rule set as
  /// this list.
  /// </summary>
  public class OnlyKinds : __TypedRuleSetObjectList<OnlyKind>
  {
    #region Lists...

    #region Constructors

    /// <summary>
    /// Hands both arguments to the base constructor and adds no state of its own; the list's items
    /// are whatever the given UniqueLinkedList holds.
    /// </summary>
    internal OnlyKinds(TypedRuleSet typedRuleSet,
      UniqueLinkedList<OnlyKind> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    /// <summary>
    /// Same as the other constructor, but starts from a plain List, so the base class receives
    /// whatever duplicates that List contains.
    /// </summary>
    internal OnlyKinds(TypedRuleSet typedRuleSet, List<OnlyKind> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    #endregion

    #region Config
    /// <summary>
    /// Builds a new Configs on every read by calling Add once for each item's Config, in list
    /// order, so later changes to the items are not reflected in a previously returned Configs.
    /// </summary>
    public Configs Configs
    {
      get
      {
        // Each item's Config goes through this UniqueLinkedList's Add; with three items that share
        // one Config, Add is called three times with the same object.
        UniqueLinkedList<Config> resultList = new UniqueLinkedList<Config>();
        foreach (OnlyKind onlyKind in this)
          resultList.Add(onlyKind.Config);

        return new Configs(this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region Attribute values list getters

    #region Code list

    /// <summary>
    /// Returns a snapshot: List.Add keeps every value, including nulls and repeats, so the count
    /// equals the number of items enumerated, and editing the list does not change any OnlyKind.
    /// </summary>
    public List<String> Codes
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.Code);
        return list;
      }
    }

    /// <summary>
    /// String.Compare with two arguments is a case-sensitive, culture-aware comparison in which
    /// null sorts before any string. The cast assumes the base Sort returns an OnlyKinds instance;
    /// any other type would throw InvalidCastException.
    /// </summary>
    public OnlyKinds SortByCode()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.Code, onlyKind2.Code)));
    }

    #endregion

    #region AreTypedConstantsGenerated list

    /// <summary>
    /// One Boolean per item in enumeration order; an empty list gives an empty result, not null.
    /// </summary>
    public List<Boolean> AreTypedConstantsGenerateds
    {
      get
      {
        List<Boolean> list = new List<Boolean>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.AreTypedConstantsGenerated);
        return list;
      }
    }

    /// <summary>
    /// The buffer is opened before the first assignment and Send runs only after all items are set,
    /// so they are sent together. If an assignment throws, Send is skipped, but the using block
    /// still disposes the buffer. On an empty list, Send is still called with nothing assigned.
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(Boolean value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.AreTypedConstantsGenerated = value;
        buffer.Send();
      }
    }

    #endregion

    #region Name list

    /// <summary>
    /// Snapshot of each item's Name, built the same way as Codes.
    /// </summary>
    public List<String> Names
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.Name);
        return list;
      }
    }

    /// <summary>
    /// Gives every item the same Name inside one buffer. For example, three items end up with the
    /// identical value, and a single Send follows the third assignment.
    /// </summary>
    public void SetNameAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.Name = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders by Name using the same culture-aware String.Compare rule as SortByCode; items with a
    /// null Name come first.
    /// </summary>
    public OnlyKinds SortByName()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.Name, onlyKind2.Name)));
    }

    #endregion

    #region NodeNameFormula list

    /// <summary>
    /// Reads each item's NodeNameFormula into a new list; the formula text is copied as a reference
    /// and is not evaluated here.
    /// </summary>
    public List<String> NodeNameFormulas
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.NodeNameFormula);
        return list;
      }
    }

    /// <summary>
    /// Writes one formula to all items and sends the change once, after the loop, through the
    /// shared buffer.
    /// </summary>
    public void SetNodeNameFormulaAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.NodeNameFormula = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Compares the formula strings as plain text, so two formulas that differ only in spacing
    /// still sort as different values.
    /// </summary>
    public OnlyKinds SortByNodeNameFormula()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.NodeNameFormula, onlyKind2.NodeNameFormula)));
    }

    #endregion

    #region Header list

    /// <summary>
    /// Header values in enumeration order; nulls are kept.
    /// </summary>
    public List<String> Headers
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.Header);
        return list;
      }
    }

    /// <summary>
    /// Same buffered bulk assignment as the other setters, applied to Header.
    /// </summary>
    public void SetHeaderAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.Header = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Sort by Header with String.Compare; see SortByCode for the null and casting rules.
    /// </summary>
    public OnlyKinds SortByHeader()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.Header, onlyKind2.Header)));
    }

    #endregion

    #region Description list

    /// <summary>
    /// Description snapshot; its length matches the number of items enumerated.
    /// </summary>
    public List<String> Descriptions
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.Description);
        return list;
      }
    }

    /// <summary>
    /// Sets the same Description on every item, then calls Send once.
    /// </summary>
    public void SetDescriptionAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.Description = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders by Description text with the culture-aware comparison.
    /// </summary>
    public OnlyKinds SortByDescription()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.Description, onlyKind2.Description)));
    }

    #endregion

    #region NodeLabelFormula list

    /// <summary>
    /// Reads NodeLabelFormula from each item without evaluating it.
    /// </summary>
    public List<String> NodeLabelFormulas
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.NodeLabelFormula);
        return list;
      }
    }

    /// <summary>
    /// Bulk-assigns NodeLabelFormula inside one buffer, so all items change before a single Send.
    /// </summary>
    public void SetNodeLabelFormulaAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.NodeLabelFormula = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by the raw NodeLabelFormula string.
    /// </summary>
    public OnlyKinds SortByNodeLabelFormula()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.NodeLabelFormula, onlyKind2.NodeLabelFormula)));
    }

    #endregion

    #region NodeTooltip list

    /// <summary>
    /// NodeTooltip values in enumeration order.
    /// </summary>
    public List<String> NodeTooltips
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.NodeTooltip);
        return list;
      }
    }

    /// <summary>
    /// Buffered bulk write of NodeTooltip followed by a single Send.
    /// </summary>
    public void SetNodeTooltipAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.NodeTooltip = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by NodeTooltip; null tooltips sort first.
    /// </summary>
    public OnlyKinds SortByNodeTooltip()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.NodeTooltip, onlyKind2.NodeTooltip)));
    }

    #endregion

    #region GroupingNodeCode list

    /// <summary>
    /// GroupingNodeCode from each item, including repeats and nulls.
    /// </summary>
    public List<String> GroupingNodeCodes
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.GroupingNodeCode);
        return list;
      }
    }

    /// <summary>
    /// Assigns one GroupingNodeCode to all items and then sends once.
    /// </summary>
    public void SetGroupingNodeCodeAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.GroupingNodeCode = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Orders items by GroupingNodeCode using String.Compare.
    /// </summary>
    public OnlyKinds SortByGroupingNodeCode()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.GroupingNodeCode, onlyKind2.GroupingNodeCode)));
    }

    #endregion

    #region GroupingNodeLabel list

    /// <summary>
    /// GroupingNodeLabel values in enumeration order.
    /// </summary>
    public List<String> GroupingNodeLabels
    {
      get
      {
        List<String> list = new List<String>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.GroupingNodeLabel);
        return list;
      }
    }

    /// <summary>
    /// Buffered assignment of GroupingNodeLabel to every item, with Send after the loop.
    /// </summary>
    public void SetGroupingNodeLabelAcrossList(String value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.GroupingNodeLabel = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Sorts by GroupingNodeLabel text.
    /// </summary>
    public OnlyKinds SortByGroupingNodeLabel()
    {
      return (OnlyKinds)Sort(new Comparison<OnlyKind>(
        (OnlyKind onlyKind1, OnlyKind onlyKind2) =>
          String.Compare(onlyKind1.GroupingNodeLabel, onlyKind2.GroupingNodeLabel)));
    }

    #endregion

    #region IsReferenceData list

    /// <summary>
    /// One bool per item. Unlike the string attributes, this attribute has no sort method.
    /// </summary>
    public List<bool> IsReferenceDatas
    {
      get
      {
        List<bool> list = new List<bool>();
        foreach (OnlyKind onlyKind in this)
          list.Add(onlyKind.IsReferenceData);
        return list;
      }
    }

    /// <summary>
    /// Writes IsReferenceData to every item in one buffer; Send runs once, even on an empty list.
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (OnlyKind onlyKind in this)
          onlyKind.IsReferenceData = value;
        buffer.Send();
      }
    }

    #endregion

    #endregion

    #region Object perspectives related to a list of objects

    #region ParentKind

    /// <summary>
    /// Calls Add once for each item's ParentKind, so items that share a parent pass the same Kind
    /// more than once. What the result then holds is left to UniqueLinkedList.
    /// </summary>
    public Kinds ParentKinds
    {
      get
      {
        UniqueLinkedList<Kind> resultList = new UniqueLinkedList<Kind>();
        Kind result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.ParentKind;
          resultList.Add(result);
        }

        return new Kinds(this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region NodeIcon
    /// <summary>
    /// Collects each item's NodeIcon in list order into a new Icons bound to the same rule set.
    /// </summary>
    public Icons NodeIcons
    {
      get
      {
        UniqueLinkedList<Icon> resultList = new UniqueLinkedList<
          Icon>();
        Icon result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.NodeIcon;
          resultList.Add(result);
        }

        return new Icons(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region NodeLabelTextStyle
    /// <summary>
    /// Gathers NodeLabelTextStyle from each item, with one Add per item.
    /// </summary>
    public TextStyles NodeLabelTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> resultList
          = new UniqueLinkedList<TextStyle>();
        TextStyle result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.NodeLabelTextStyle;
          resultList.Add(result);
        }

        return new TextStyles(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region GroupingNodeIcon
    /// <summary>
    /// Same as NodeIcons but reads GroupingNodeIcon, and returns it in the same Icons collection
    /// type.
    /// </summary>
    public Icons GroupingNodeIcons
    {
      get
      {
        UniqueLinkedList<Icon> resultList = new UniqueLinkedList<
          Icon>();
        Icon result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.GroupingNodeIcon;
          resultList.Add(result);
        }

        return new Icons(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region GroupingNodeLabelTextStyle
    /// <summary>
    /// Reads GroupingNodeLabelTextStyle from each item into a new TextStyles.
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> resultList
          = new UniqueLinkedList<TextStyle>();
        TextStyle result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.GroupingNodeLabelTextStyle;
          resultList.Add(result);
        }

        return new TextStyles(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region StorageMode
    /// <summary>
    /// One Add per item for its StorageMode; shared modes are added repeatedly.
    /// </summary>
    public StorageModes StorageModes
    {
      get
      {
        UniqueLinkedList<StorageMode> resultList
          = new UniqueLinkedList<StorageMode>();
        StorageMode result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.StorageMode;
          resultList.Add(result);
        }

        return new StorageModes(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region OnlyWayVertex
    /// <summary>
    /// Flattens child nodes across all items: every matching child of the first item comes before
    /// those of the second. For example, items with two and zero such children make two Add calls.
    /// Each child node is wrapped by OnlyWayVertex.New, so new wrapper objects are made on every
    /// read.
    /// </summary>
    public OnlyWayVertices OnlyWayVertices
    {
      get
      {
        UniqueLinkedList<OnlyWayVertex> resultList
          = new UniqueLinkedList<OnlyWayVertex>();

        // The child type is chosen by typedRuleSet.Structure.OnlyWayVertex, so only children of
        // that structural type are visited.
        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.OnlyWayVertex))
            resultList.Add(OnlyWayVertex.New(typedRuleSet,
              result));

        return new OnlyWayVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region OnlyGuiVertex
    /// <summary>
    /// Same flattening as OnlyWayVertices, but over OnlyGuiVertex children wrapped with
    /// OnlyGuiVertex.New.
    /// </summary>
    public OnlyGuiVertices OnlyGuiVertices
    {
      get
      {
        UniqueLinkedList<OnlyGuiVertex> resultList
          = new UniqueLinkedList<OnlyGuiVertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.OnlyGuiVertex))
            resultList.Add(OnlyGuiVertex.New(typedRuleSet,
              result));

        return new OnlyGuiVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region OnlyVertex
    /// <summary>
    /// Children are built through _InterfaceManager.VertexNew and then cast. If that call returns
    /// an object that is not an OnlyVertex for some node, the cast throws InvalidCastException and
    /// no collection is returned.
    /// </summary>
    public OnlyVertices OnlyVertices
    {
      get
      {
        UniqueLinkedList<OnlyVertex> resultList = new UniqueLinkedList<
          OnlyVertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.OnlyVertex))
            resultList.Add((OnlyVertex)_InterfaceManager.VertexNew(
              typedRuleSet, result));

        return new OnlyVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region MonoParentWayVertex
    /// <summary>
    /// Flattens MonoParentWayVertex children of all items, using the same VertexNew-and-cast path
    /// as OnlyVertices.
    /// </summary>
    public MonoParentWayVertices MonoParentWayVertices
    {
      get
      {
        UniqueLinkedList<MonoParentWayVertex> resultList
          = new UniqueLinkedList<MonoParentWayVertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.MonoParentWayVertex))
            resultList.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(
              typedRuleSet, result));

        return new MonoParentWayVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region MonoParentGuiVertex
    /// <summary>
    /// Same as MonoParentWayVertices, for MonoParentGuiVertex children.
    /// </summary>
    public MonoParentGuiVertices MonoParentGuiVertices
    {
      get
      {
        UniqueLinkedList<MonoParentGuiVertex> resultList
          = new UniqueLinkedList<MonoParentGuiVertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.MonoParentGuiVertex))
            resultList.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(
              typedRuleSet, result));

        return new MonoParentGuiVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region MonoParentVertex
    /// <summary>
    /// Same VertexNew-and-cast path, over MonoParentVertex children.
    /// </summary>
    public MonoParentVertices MonoParentVertices
    {
      get
      {
        UniqueLinkedList<MonoParentVertex> resultList
          = new UniqueLinkedList<MonoParentVertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.MonoParentVertex))
            resultList.Add((MonoParentVertex)_InterfaceManager.VertexNew(
              typedRuleSet, result));

        return new MonoParentVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region DsetaClass
    /// <summary>
    /// Looks up a single child per item with Child rather than Children, so each item contributes
    /// at most one DsetaClass.
    /// </summary>
    public DsetaClasses DsetaClasses
    {
      get
      {
        UniqueLinkedList<DsetaClass> resultList
          = new UniqueLinkedList<DsetaClass>();

        HeapNode result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.Node.Child(
            typedRuleSet.Structure.DsetaClass);
          // Child can return null when an item has no such child; those items are skipped instead
          // of adding a null entry.
          if (result != null)
            resultList.Add(DsetaClass.New(typedRuleSet, result));
        }

        return new DsetaClasses(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region ConditionalNodeIcon
    /// <summary>
    /// Collects every ConditionalNodeIcon child of every item, in item order, wrapping each with
    /// ConditionalNodeIcon.New.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get
      {
        UniqueLinkedList<ConditionalNodeIcon>
          resultList = new UniqueLinkedList<ConditionalNodeIcon>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.ConditionalNodeIcon))
            resultList.Add(ConditionalNodeIcon.New(typedRuleSet,
              result));

        return new ConditionalNodeIcons(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region ConditionalNodeLabelStyle
    /// <summary>
    /// Same as ConditionalNodeIcons, for ConditionalNodeLabelStyle children.
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get
      {
        UniqueLinkedList<ConditionalNodeLabelStyle>
          resultList = new UniqueLinkedList<
          ConditionalNodeLabelStyle>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.ConditionalNodeLabelStyle))
            resultList.Add(ConditionalNodeLabelStyle.New(
              typedRuleSet, result));

        return new ConditionalNodeLabelStyles(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region Vertex
    /// <summary>
    /// Uses VertexNew without a cast, since the list holds the general Vertex type; it visits only
    /// children of the Structure.Vertex type.
    /// </summary>
    public Vertices Vertices
    {
      get
      {
        UniqueLinkedList<Vertex> resultList
          = new UniqueLinkedList<Vertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.Vertex))
            resultList.Add(_InterfaceManager.VertexNew(typedRuleSet, result));

        return new Vertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region WayVertex
    /// <summary>
    /// Flattens WayVertex children through VertexNew and a cast to WayVertex, which throws
    /// InvalidCastException on a mismatch.
    /// </summary>
    public WayVertices WayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> resultList
          = new UniqueLinkedList<WayVertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.WayVertex))
            resultList.Add((WayVertex)_InterfaceManager.VertexNew(
              typedRuleSet, result));

        return new WayVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region GuiVertex
    /// <summary>
    /// Same as WayVertices, for GuiVertex children.
    /// </summary>
    public GuiVertices GuiVertices
    {
      get
      {
        UniqueLinkedList<GuiVertex> resultList = new UniqueLinkedList<
          GuiVertex>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.GuiVertex))
            resultList.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet,
              result));

        return new GuiVertices(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region InsertingIncomingEvent
    /// <summary>
    /// One optional child per item, as in DsetaClasses. Items without an InsertingIncomingEvent
    /// child are skipped, so the count can be lower than the number of items.
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get
      {
        UniqueLinkedList<InsertingIncomingEvent> resultList
          = new UniqueLinkedList<InsertingIncomingEvent>();

        OnlyNode result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.Node.Child(
            typedRuleSet.Structure.InsertingIncomingEvent);
          // The null check keeps items with no such child from reaching
          // InsertingIncomingEvent.New.
          if (result != null)
            resultList.Add(InsertingIncomingEvent.New(typedRuleSet,
              result));
        }

        return new InsertingIncomingEvents(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region DeletingIncomingEvent
    /// <summary>
    /// Same single-child lookup with a null skip, for DeletingIncomingEvent.
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get
      {
        UniqueLinkedList<DeletingIncomingEvent> resultList
          = new UniqueLinkedList<DeletingIncomingEvent>();

        OnlyNode result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.Node.Child(
            typedRuleSet.Structure.DeletingIncomingEvent);
          if (result != null)
            resultList.Add(DeletingIncomingEvent.New(typedRuleSet,
              result));
        }

        return new DeletingIncomingEvents(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region UpdatingIncomingEvent
    /// <summary>
    /// Same single-child lookup with a null skip, for UpdatingIncomingEvent.
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get
      {
        UniqueLinkedList<UpdatingIncomingEvent> resultList
          = new UniqueLinkedList<UpdatingIncomingEvent>();

        OnlyNode result;
        foreach (OnlyKind onlyKind in this)
        {
          result = onlyKind.Node.Child(
            typedRuleSet.Structure.UpdatingIncomingEvent);
          if (result != null)
            resultList.Add(UpdatingIncomingEvent.New(typedRuleSet,
              result));
        }

        return new UpdatingIncomingEvents(
          this.typedRuleSet, resultList);
      }
    }

    #endregion

    #region Printing
    /// <summary>
    /// Gathers all Printing children of every item, wrapping each with Printing.New. An item can
    /// contribute any number of them, including none.
    /// </summary>
    public Printings Printings
    {
      get
      {
        UniqueLinkedList<Printing> resultList = new UniqueLinkedList<
          Printing>();

        foreach (OnlyKind onlyKind in this)
          foreach (TreeNode result in onlyKind.Node.Children(
            typedRuleSet.Structure.Printing))
            resultList.Add(Printing.New(typedRuleSet, result));

        return new Printings(this.typedRuleSet, resultList);
      }
    }

    #endregion

    #endregion

    #endregion
  }
}
