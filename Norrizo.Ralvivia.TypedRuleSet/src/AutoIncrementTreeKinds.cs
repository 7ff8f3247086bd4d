/*
 * Wraps a list of AutoIncrementTreeKind items that share one TypedRuleSet and turns per-item
 * values into list-wide reads, writes and sorts. Scalar getters return a plain List with one entry
 * per item, in iteration order. Reference and child-node getters gather related objects into a
 * UniqueLinkedList and wrap it in the matching typed collection, built with the same typedRuleSet.
 * Each SetXAcrossList method assigns one value to every item inside a TypedRuleSetBuffer and calls
 * Send only after the loop. Every getter builds a fresh collection on each read, so results do not
 * track later changes to the items.
 */
using Norrizo.Tools.Common;
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet { public class AutoIncrementTreeKinds : __TypedRuleSetObjectList<AutoIncrementTreeKind> { 
 #region Constructors

  /// <summary>
  /// Both constructors only forward the rule set and the items to the base list; one takes a
  /// UniqueLinkedList and the other a List.
  /// </summary>
  internal AutoIncrementTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<AutoIncrementTreeKind> enumerator): base(typedRuleSet, enumerator) {}
  internal AutoIncrementTreeKinds(TypedRuleSet typedRuleSet, List<AutoIncrementTreeKind> enumerator): base(typedRuleSet, enumerator) {}

 #endregion // Constructors

 #region Properties

  /// <summary>
  /// Collects each item's Config in iteration order and wraps them in a new Configs bound to the
  /// same typedRuleSet; an empty list yields an empty Configs, not null.
  /// </summary>
  public Configs Configs
  { get
	{
      UniqueLinkedList<Config> targets = new UniqueLinkedList<Config>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
	    targets.Add(autoIncrementTreeKind.Config);
      }

      return new Configs(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// The result is index-aligned with the items, and duplicates and nulls are kept: codes "A", "B",
  /// "A" give a three-entry list in that order.
  /// </summary>
  public List<String> Codes
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.Code);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Orders items by Code with String.Compare, which is culture-sensitive and places null before
  /// any non-null string. Codes "b", null, "a" therefore come out as null, "a", "b".
  /// </summary>
  public AutoIncrementTreeKinds SortByCode()
  {
    // The cast succeeds only if the object returned by Sort is an AutoIncrementTreeKinds;
    // otherwise it throws InvalidCastException.
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.Code, autoIncrementTreeKind2.Code);
	});
  }

  /// <summary>
  /// Index-aligned Boolean flags, one per item. Boolean properties have no SortBy method in this
  /// class.
  /// </summary>
  public List<Boolean> AreTypedConstantsGenerateds
  { get
	{
      List<Boolean> targetList = new List<Boolean>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.AreTypedConstantsGenerated);
      }

      return targetList;
    }
  }

  /// <summary>
  /// All assignments are made while one buffer is open, so the whole batch goes out through a
  /// single Send instead of one per item.
  /// </summary>
  public void SetAreTypedConstantsGeneratedAcrossList(Boolean value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.AreTypedConstantsGenerated = value;
      }

      // Send is reached only after every item has been assigned. If a setter throws partway
      // through, Send is skipped, though the using block still disposes the buffer. On an empty
      // list the buffer is still created and Send is still called.
      typedRuleSetBuffer.Send();
    }
  }
  /// <summary>
  /// Same projection pattern as Codes, reading Name; the entry count always equals the item count.
  /// </summary>
  public List<String> Names
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.Name);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Every item receives the same value, so with three items and "X", Names afterwards reads "X",
  /// "X", "X".
  /// </summary>
  public void SetNameAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.Name = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Same comparer rules as SortByCode, applied to Name.
  /// </summary>
  public AutoIncrementTreeKinds SortByName()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.Name, autoIncrementTreeKind2.Name);
	});
  }

  /// <summary>
  /// One formula string per item, in iteration order, nulls included.
  /// </summary>
  public List<String> NodeNameFormulas
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.NodeNameFormula);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Overwrites each item's NodeNameFormula with one shared value under a single buffered Send.
  /// </summary>
  public void SetNodeNameFormulaAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.NodeNameFormula = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Culture-sensitive ordinal-free comparison of NodeNameFormula; null formulas sort first.
  /// </summary>
  public AutoIncrementTreeKinds SortByNodeNameFormula()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.NodeNameFormula, autoIncrementTreeKind2.NodeNameFormula);
	});
  }

  /// <summary>
  /// Header of each item, index-aligned with the list.
  /// </summary>
  public List<String> Headers
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.Header);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Buffered bulk write of Header; Send follows the loop, as in the other setters.
  /// </summary>
  public void SetHeaderAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.Header = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Sorts by Header using String.Compare, nulls first.
  /// </summary>
  public AutoIncrementTreeKinds SortByHeader()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.Header, autoIncrementTreeKind2.Header);
	});
  }

  /// <summary>
  /// Description of each item, one entry per item.
  /// </summary>
  public List<String> Descriptions
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.Description);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Writes the same Description to every item and sends the batch once.
  /// </summary>
  public void SetDescriptionAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.Description = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Sorts by Description; equal strings compare as 0, so their relative order is left to Sort.
  /// </summary>
  public AutoIncrementTreeKinds SortByDescription()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.Description, autoIncrementTreeKind2.Description);
	});
  }

  /// <summary>
  /// NodeLabelFormula of each item, index-aligned with the list.
  /// </summary>
  public List<String> NodeLabelFormulas
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.NodeLabelFormula);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Buffered bulk write of NodeLabelFormula.
  /// </summary>
  public void SetNodeLabelFormulaAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.NodeLabelFormula = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Sorts by NodeLabelFormula with the same null-first rule.
  /// </summary>
  public AutoIncrementTreeKinds SortByNodeLabelFormula()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.NodeLabelFormula, autoIncrementTreeKind2.NodeLabelFormula);
	});
  }

  /// <summary>
  /// NodeTooltip of each item, one entry per item.
  /// </summary>
  public List<String> NodeTooltips
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.NodeTooltip);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Buffered bulk write of NodeTooltip.
  /// </summary>
  public void SetNodeTooltipAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.NodeTooltip = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Sorts by NodeTooltip, culture-sensitive, nulls first.
  /// </summary>
  public AutoIncrementTreeKinds SortByNodeTooltip()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.NodeTooltip, autoIncrementTreeKind2.NodeTooltip);
	});
  }

  /// <summary>
  /// GroupingNodeCode of each item, in iteration order.
  /// </summary>
  public List<String> GroupingNodeCodes
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.GroupingNodeCode);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Writes one GroupingNodeCode to all items inside one buffer.
  /// </summary>
  public void SetGroupingNodeCodeAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.GroupingNodeCode = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Sorts by GroupingNodeCode using String.Compare.
  /// </summary>
  public AutoIncrementTreeKinds SortByGroupingNodeCode()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.GroupingNodeCode, autoIncrementTreeKind2.GroupingNodeCode);
	});
  }

  /// <summary>
  /// GroupingNodeLabel of each item, index-aligned with the list.
  /// </summary>
  public List<String> GroupingNodeLabels
  { get
	{
      List<String> targetList = new List<String>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.GroupingNodeLabel);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Buffered bulk write of GroupingNodeLabel.
  /// </summary>
  public void SetGroupingNodeLabelAcrossList(String value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.GroupingNodeLabel = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Sorts by GroupingNodeLabel; null labels come first.
  /// </summary>
  public AutoIncrementTreeKinds SortByGroupingNodeLabel()
  {
    return (AutoIncrementTreeKinds)Sort(delegate(AutoIncrementTreeKind autoIncrementTreeKind1, AutoIncrementTreeKind autoIncrementTreeKind2)
	{
	  return String.Compare(autoIncrementTreeKind1.GroupingNodeLabel, autoIncrementTreeKind2.GroupingNodeLabel);
	});
  }

  /// <summary>
  /// One IsReferenceData flag per item; like the other Boolean property, it has no sort.
  /// </summary>
  public List<Boolean> IsReferenceDatas
  { get
	{
      List<Boolean> targetList = new List<Boolean>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        targetList.Add(autoIncrementTreeKind.IsReferenceData);
      }

      return targetList;
    }
  }

  /// <summary>
  /// Sets IsReferenceData on every item and sends the batch once after the loop.
  /// </summary>
  public void SetIsReferenceDataAcrossList(Boolean value)
  { using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
	{
      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        autoIncrementTreeKind.IsReferenceData = value;
      }

      typedRuleSetBuffer.Send();
    }
  }

  /// <summary>
  /// Unlike the child-node getters below, there is no null check here. Whatever each item's
  /// ParentKind returns is passed straight to Add.
  /// </summary>
  public Kinds ParentKinds
  { get
	{
      UniqueLinkedList<Kind> targets = new UniqueLinkedList<Kind>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
	    Kind rightObject = autoIncrementTreeKind.ParentKind;
        targets.Add(rightObject);
      }

      return new Kinds(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Reads NodeIcon. GroupingNodeIcons reads a different property into the same Icons type, so the
  /// two results are separate collections.
  /// </summary>
  public Icons NodeIcons
  { get
	{
      UniqueLinkedList<Icon> targets = new UniqueLinkedList<Icon>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
	    Icon rightObject = autoIncrementTreeKind.NodeIcon;
        targets.Add(rightObject);
      }

      return new Icons(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Gathers each item's NodeLabelTextStyle into a TextStyles bound to the same rule set.
  /// </summary>
  public TextStyles NodeLabelTextStyles
  { get
	{
      UniqueLinkedList<TextStyle> targets = new UniqueLinkedList<TextStyle>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
	    TextStyle rightObject = autoIncrementTreeKind.NodeLabelTextStyle;
        targets.Add(rightObject);
      }

      return new TextStyles(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Same pattern as NodeIcons, but reads GroupingNodeIcon.
  /// </summary>
  public Icons GroupingNodeIcons
  { get
	{
      UniqueLinkedList<Icon> targets = new UniqueLinkedList<Icon>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
	    Icon rightObject = autoIncrementTreeKind.GroupingNodeIcon;
        targets.Add(rightObject);
      }

      return new Icons(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Gathers GroupingNodeLabelTextStyle; it is distinct from NodeLabelTextStyles, though both
  /// return TextStyles.
  /// </summary>
  public TextStyles GroupingNodeLabelTextStyles
  { get
	{
      UniqueLinkedList<TextStyle> targets = new UniqueLinkedList<TextStyle>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
	    TextStyle rightObject = autoIncrementTreeKind.GroupingNodeLabelTextStyle;
        targets.Add(rightObject);
      }

      return new TextStyles(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Collects each item's StorageMode without a null check.
  /// </summary>
  public StorageModes StorageModes
  { get
	{
      UniqueLinkedList<StorageMode> targets = new UniqueLinkedList<StorageMode>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
	    StorageMode rightObject = autoIncrementTreeKind.StorageMode;
        targets.Add(rightObject);
      }

      return new StorageModes(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Looks up at most one child per item through Child with the structure descriptor and skips
  /// items where it returns null. Three items, one lacking the child, give two entries.
  /// </summary>
  public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
  { get
	{
      UniqueLinkedList<KeyUpdatingIncomingEvent> targets = new UniqueLinkedList<KeyUpdatingIncomingEvent>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        // typedRuleSet.Structure.KeyUpdatingIncomingEvent selects which child to fetch; Child
        // returns an OnlyNode here.
        OnlyNode onlyNode = autoIncrementTreeKind.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);

        if(onlyNode != null)
        {
          // The raw node is wrapped through KeyUpdatingIncomingEvent.New before it is stored, so
          // callers get typed objects rather than nodes.
          targets.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, onlyNode));
        }
      }

      return new KeyUpdatingIncomingEvents(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens the TreeWayVertex children of every item into one collection. An item with two such
  /// children plus an item with none give two entries.
  /// </summary>
  public TreeWayVertices TreeWayVertices
  { get
	{
      UniqueLinkedList<TreeWayVertex> targets = new UniqueLinkedList<TreeWayVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.TreeWayVertex))
        {
          // Wraps each child node with TreeWayVertex.New rather than going through
          // _InterfaceManager.
          targets.Add(TreeWayVertex.New(typedRuleSet, treeNode));
        }
      }

      return new TreeWayVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Same flattening as TreeWayVertices, for TreeGuiVertex children, each wrapped with
  /// TreeGuiVertex.New.
  /// </summary>
  public TreeGuiVertices TreeGuiVertices
  { get
	{
      UniqueLinkedList<TreeGuiVertex> targets = new UniqueLinkedList<TreeGuiVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.TreeGuiVertex))
        {
          targets.Add(TreeGuiVertex.New(typedRuleSet, treeNode));
        }
      }

      return new TreeGuiVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Children matching TreeVertex are wrapped through _InterfaceManager.VertexNew, and the result
  /// is then cast.
  /// </summary>
  public TreeVertices TreeVertices
  { get
	{
      UniqueLinkedList<TreeVertex> targets = new UniqueLinkedList<TreeVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.TreeVertex))
        {
          // The cast throws InvalidCastException if VertexNew returns an object that is not a
          // TreeVertex.
          targets.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
        }
      }

      return new TreeVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens MonoParentWayVertex children across all items through VertexNew.
  /// </summary>
  public MonoParentWayVertices MonoParentWayVertices
  { get
	{
      UniqueLinkedList<MonoParentWayVertex> targets = new UniqueLinkedList<MonoParentWayVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
        {
          // A cast to MonoParentWayVertex; a mismatched return type throws here instead of being
          // skipped.
          targets.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
        }
      }

      return new MonoParentWayVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens MonoParentGuiVertex children, built by VertexNew and cast.
  /// </summary>
  public MonoParentGuiVertices MonoParentGuiVertices
  { get
	{
      UniqueLinkedList<MonoParentGuiVertex> targets = new UniqueLinkedList<MonoParentGuiVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
        {
          // InvalidCastException if the returned vertex is not a MonoParentGuiVertex.
          targets.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
        }
      }

      return new MonoParentGuiVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens MonoParentVertex children of every item.
  /// </summary>
  public MonoParentVertices MonoParentVertices
  { get
	{
      UniqueLinkedList<MonoParentVertex> targets = new UniqueLinkedList<MonoParentVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
        {
          // Same VertexNew-then-cast pattern; a mismatch throws.
          targets.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
        }
      }

      return new MonoParentVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Takes at most one DsetaClass child per item; here Child yields a HeapNode rather than an
  /// OnlyNode.
  /// </summary>
  public DsetaClasses DsetaClasses
  { get
	{
      UniqueLinkedList<DsetaClass> targets = new UniqueLinkedList<DsetaClass>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        HeapNode heapNode = autoIncrementTreeKind.Node.Child(typedRuleSet.Structure.DsetaClass);

        // Items without the child are skipped, so the count can be lower than the item count.
        if(heapNode != null)
        {
          targets.Add(DsetaClass.New(typedRuleSet, heapNode));
        }
      }

      return new DsetaClasses(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens all ConditionalNodeIcon children, each wrapped with ConditionalNodeIcon.New.
  /// </summary>
  public ConditionalNodeIcons ConditionalNodeIcons
  { get
	{
      UniqueLinkedList<ConditionalNodeIcon> targets = new UniqueLinkedList<ConditionalNodeIcon>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
        {
          targets.Add(ConditionalNodeIcon.New(typedRuleSet, treeNode));
        }
      }

      return new ConditionalNodeIcons(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens all ConditionalNodeLabelStyle children across the items.
  /// </summary>
  public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
  { get
	{
      UniqueLinkedList<ConditionalNodeLabelStyle> targets = new UniqueLinkedList<ConditionalNodeLabelStyle>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
        {
          targets.Add(ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
        }
      }

      return new ConditionalNodeLabelStyles(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Children matching the general Vertex descriptor are built by VertexNew.
  /// </summary>
  public Vertices Vertices
  { get
	{
      UniqueLinkedList<Vertex> targets = new UniqueLinkedList<Vertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.Vertex))
        {
          // No cast here, because the list holds the base Vertex type, so whatever VertexNew
          // returns is accepted.
          targets.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));
        }
      }

      return new Vertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens WayVertex children; each is built by VertexNew and cast.
  /// </summary>
  public WayVertices WayVertices
  { get
	{
      UniqueLinkedList<WayVertex> targets = new UniqueLinkedList<WayVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.WayVertex))
        {
          // Throws InvalidCastException if VertexNew returns something other than a WayVertex.
          targets.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
        }
      }

      return new WayVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens GuiVertex children through VertexNew.
  /// </summary>
  public GuiVertices GuiVertices
  { get
	{
      UniqueLinkedList<GuiVertex> targets = new UniqueLinkedList<GuiVertex>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.GuiVertex))
        {
          // A cast to GuiVertex, with the same failure mode as the other vertex casts.
          targets.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
        }
      }

      return new GuiVertices(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// At most one InsertingIncomingEvent per item; null lookups are skipped.
  /// </summary>
  public InsertingIncomingEvents InsertingIncomingEvents
  { get
	{
      UniqueLinkedList<InsertingIncomingEvent> targets = new UniqueLinkedList<InsertingIncomingEvent>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        OnlyNode onlyNode = autoIncrementTreeKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);

        if(onlyNode != null)
        {
          targets.Add(InsertingIncomingEvent.New(typedRuleSet, onlyNode));
        }
      }

      return new InsertingIncomingEvents(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// At most one DeletingIncomingEvent per item, built the same way as the inserting events.
  /// </summary>
  public DeletingIncomingEvents DeletingIncomingEvents
  { get
	{
      UniqueLinkedList<DeletingIncomingEvent> targets = new UniqueLinkedList<DeletingIncomingEvent>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        OnlyNode onlyNode = autoIncrementTreeKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);

        if(onlyNode != null)
        {
          targets.Add(DeletingIncomingEvent.New(typedRuleSet, onlyNode));
        }
      }

      return new DeletingIncomingEvents(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// At most one UpdatingIncomingEvent per item, found by its own structure descriptor.
  /// </summary>
  public UpdatingIncomingEvents UpdatingIncomingEvents
  { get
	{
      UniqueLinkedList<UpdatingIncomingEvent> targets = new UniqueLinkedList<UpdatingIncomingEvent>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        OnlyNode onlyNode = autoIncrementTreeKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);

        if(onlyNode != null)
        {
          targets.Add(UpdatingIncomingEvent.New(typedRuleSet, onlyNode));
        }
      }

      return new UpdatingIncomingEvents(typedRuleSet, targets);
    }
  }

  /// <summary>
  /// Flattens every Printing child of every item, so the result can be larger than the item list.
  /// </summary>
  public Printings Printings
  { get
	{
      UniqueLinkedList<Printing> targets = new UniqueLinkedList<Printing>();

      foreach(AutoIncrementTreeKind autoIncrementTreeKind in this)
      {
        foreach(TreeNode treeNode in autoIncrementTreeKind.Node.Children(typedRuleSet.Structure.Printing))
        {
          // Each child node is wrapped with Printing.New against the shared typedRuleSet.
          targets.Add(Printing.New(typedRuleSet, treeNode));
        }
      }

      return new Printings(typedRuleSet, targets);
    }
  }
 #endregion // Properties
}}
