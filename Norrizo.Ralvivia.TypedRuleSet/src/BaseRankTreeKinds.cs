/*
 * Gives bulk access to a collection of BaseRankTreeKind objects that share one TypedRuleSet. Each
 * read property walks the items in enumeration order and gathers one field. Strings and bools go
 * into plain lists, while other values go into typed collections built on the same rule set. The
 * child-node properties instead look up structural children of each item's Node and wrap them.
 * Each SetXAcrossList method writes one value to every item inside a single TypedRuleSetBuffer and
 * calls Send after the loop. The sort helpers pair a static string comparison with the inherited
 * Sort and cast the result back to this type.
 */
using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Every member iterates this collection through its inherited enumerator and uses the inherited
  /// typedRuleSet field, so results and writes always refer to the rule set the collection was
  /// created with.
  /// </summary>
  public class BaseRankTreeKinds : __TypedRuleSetObjectList<BaseRankTreeKind>
  {
    /// <summary>
    /// The internal constructors only hand the rule set and source list to the base class, letting
    /// callers pass a UniqueLinkedList without converting it first.
    /// </summary>
    internal BaseRankTreeKinds(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<BaseRankTreeKind> enumerator) : base(typedRuleSet, enumerator) {}

    /// <summary>
    /// This overload takes a plain List; how it is stored is decided by the base class.
    /// </summary>
    internal BaseRankTreeKinds(TypedRuleSet typedRuleSet, List<BaseRankTreeKind> enumerator) : base(typedRuleSet, enumerator) {}

    /// <summary>
    /// Builds a fresh Configs on each read, adding each item's Config in enumeration order. Nothing
    /// is cached, so later edits to the items show up on the next read.
    /// </summary>
    public Configs Configs
    {
      get
      {
        // This uses UniqueLinkedList rather than List, as the string projections do, so the
        // result's size follows that type's Add rules instead of matching the item count one to
        // one.
        var result = new Norrizo.Tools.Common.UniqueLinkedList<Config>();
        foreach (var item in this)
          result.Add(item.Config);
        return new Configs(typedRuleSet, result);
      }
    }

    /// <summary>
    /// Projects each item's Code into a new List&lt;string&gt;, one entry per item, keeping
    /// duplicates and nulls. For items coded "B", null and "A" the result is ["B", null, "A"].
    /// </summary>
    public List<string> Codes
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.Code);
        return result;
      }
    }

    /// <summary>
    /// The delegate is static and stateless, so one delegate serves every instance.
    /// String.Compare(string, string) is culture-sensitive, orders null before any string and
    /// treats two nulls as equal, so sorting "B", null, "A" by this comparer gives null, "A", "B".
    /// </summary>
    private static Comparison<BaseRankTreeKind> compareByCode = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.Code, baseRankTreeKind2.Code);
    };

    /// <summary>
    /// Leaves ordering to the inherited Sort with the code comparer. The cast assumes Sort hands
    /// back a BaseRankTreeKinds and would throw InvalidCastException otherwise.
    /// </summary>
    public BaseRankTreeKinds SortByCode()
    {
      return (BaseRankTreeKinds)Sort(compareByCode);
    }
    public List<string> KeyFormats
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.KeyFormat);
        return result;
      }
    }

    /// <summary>
    /// Assigns the same KeyFormat to every item, with all assignments wrapped in one buffer for the
    /// rule set. On an empty list no item is touched, but Send is still called.
    /// </summary>
    public void SetKeyFormatAcrossList(string value)
    {
      // The using block makes sure the buffer is disposed even if an assignment throws. In that
      // case Send below is skipped, because it only runs after the whole loop.
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.KeyFormat = value;
        // Send is called once, after every item has been assigned; moving it inside the loop would
        // make it run once per item.
        buffer.Send();
      }
    }

    /// <summary>
    /// Uses the same ordering rules as the code comparer, applied to KeyFormat, so items with a
    /// null KeyFormat sort first.
    /// </summary>
    private static Comparison<BaseRankTreeKind> compareByKeyFormat = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.KeyFormat, baseRankTreeKind2.KeyFormat);
    };

    public BaseRankTreeKinds SortByKeyFormat()
    {
      return (BaseRankTreeKinds)Sort(compareByKeyFormat);
    }
    /// <summary>
    /// Like Codes, reads KeyCode from every item in turn, so the list's length always equals the
    /// number of items enumerated.
    /// </summary>
    public List<string> KeyCodes
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.KeyCode);
        return result;
      }
    }

    /// <summary>
    /// Writing one KeyCode to every item leaves all items with equal KeyCode values, which then
    /// compare as equal under compareByKeyCode.
    /// </summary>
    public void SetKeyCodeAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.KeyCode = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByKeyCode = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.KeyCode, baseRankTreeKind2.KeyCode);
    };

    /// <summary>
    /// Because String.Compare is culture-sensitive, the resulting order of key codes can differ
    /// between processes running under different current cultures.
    /// </summary>
    public BaseRankTreeKinds SortByKeyCode()
    {
      return (BaseRankTreeKinds)Sort(compareByKeyCode);
    }
    public List<string> KeyNames
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.KeyName);
        return result;
      }
    }

    public void SetKeyNameAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.KeyName = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByKeyName = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.KeyName, baseRankTreeKind2.KeyName);
    };

    public BaseRankTreeKinds SortByKeyName()
    {
      return (BaseRankTreeKinds)Sort(compareByKeyName);
    }
    public List<string> KeyHeaders
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.KeyHeader);
        return result;
      }
    }

    public void SetKeyHeaderAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.KeyHeader = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByKeyHeader = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.KeyHeader, baseRankTreeKind2.KeyHeader);
    };

    public BaseRankTreeKinds SortByKeyHeader()
    {
      return (BaseRankTreeKinds)Sort(compareByKeyHeader);
    }
    public List<string> KeyDescriptions
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.KeyDescription);
        return result;
      }
    }

    public void SetKeyDescriptionAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.KeyDescription = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByKeyDescription = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.KeyDescription, baseRankTreeKind2.KeyDescription);
    };

    public BaseRankTreeKinds SortByKeyDescription()
    {
      return (BaseRankTreeKinds)Sort(compareByKeyDescription);
    }
    /// <summary>
    /// Boolean projection with one flag per item, in enumeration order. No comparer or SortBy
    /// method is defined for the boolean fields, only the read and bulk-set pair.
    /// </summary>
    public List<bool> CanBeFrozens
    {
      get
      {
        var result = new List<bool>();
        foreach (var item in this)
          result.Add(item.CanBeFrozen);
        return result;
      }
    }

    /// <summary>
    /// For a list of three items with mixed CanBeFrozen flags, passing false leaves all three false
    /// once the loop ends, and CanBeFrozens then reads [false, false, false].
    /// </summary>
    public void SetCanBeFrozenAcrossList(bool value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.CanBeFrozen = value;
        buffer.Send();
      }
    }
    public List<bool> AreTypedConstantsGenerateds
    {
      get
      {
        var result = new List<bool>();
        foreach (var item in this)
          result.Add(item.AreTypedConstantsGenerated);
        return result;
      }
    }

    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.AreTypedConstantsGenerated = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Name, like the other string fields, is gathered without filtering, so an empty or null Name
    /// still takes a slot in the result.
    /// </summary>
    public List<string> Names
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.Name);
        return result;
      }
    }

    /// <summary>
    /// Nothing in this loop checks the value, so what happens on a null or repeated Name is decided
    /// by each item's Name setter.
    /// </summary>
    public void SetNameAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.Name = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByName = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.Name, baseRankTreeKind2.Name);
    };

    public BaseRankTreeKinds SortByName()
    {
      return (BaseRankTreeKinds)Sort(compareByName);
    }
    public List<string> NodeNameFormulas
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.NodeNameFormula);
        return result;
      }
    }

    public void SetNodeNameFormulaAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.NodeNameFormula = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByNodeNameFormula = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.NodeNameFormula, baseRankTreeKind2.NodeNameFormula);
    };

    public BaseRankTreeKinds SortByNodeNameFormula()
    {
      return (BaseRankTreeKinds)Sort(compareByNodeNameFormula);
    }
    public List<string> Headers
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.Header);
        return result;
      }
    }

    public void SetHeaderAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.Header = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByHeader = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.Header, baseRankTreeKind2.Header);
    };

    public BaseRankTreeKinds SortByHeader()
    {
      return (BaseRankTreeKinds)Sort(compareByHeader);
    }
    public List<string> Descriptions
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.Description);
        return result;
      }
    }

    public void SetDescriptionAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.Description = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByDescription = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.Description, baseRankTreeKind2.Description);
    };

    public BaseRankTreeKinds SortByDescription()
    {
      return (BaseRankTreeKinds)Sort(compareByDescription);
    }
    public List<string> NodeLabelFormulas
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.NodeLabelFormula);
        return result;
      }
    }

    public void SetNodeLabelFormulaAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.NodeLabelFormula = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByNodeLabelFormula = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.NodeLabelFormula, baseRankTreeKind2.NodeLabelFormula);
    };

    public BaseRankTreeKinds SortByNodeLabelFormula()
    {
      return (BaseRankTreeKinds)Sort(compareByNodeLabelFormula);
    }
    public List<string> NodeTooltips
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.NodeTooltip);
        return result;
      }
    }

    public void SetNodeTooltipAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.NodeTooltip = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByNodeTooltip = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.NodeTooltip, baseRankTreeKind2.NodeTooltip);
    };

    public BaseRankTreeKinds SortByNodeTooltip()
    {
      return (BaseRankTreeKinds)Sort(compareByNodeTooltip);
    }
    public List<string> GroupingNodeCodes
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.GroupingNodeCode);
        return result;
      }
    }

    public void SetGroupingNodeCodeAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.GroupingNodeCode = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByGroupingNodeCode = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.GroupingNodeCode, baseRankTreeKind2.GroupingNodeCode);
    };

    public BaseRankTreeKinds SortByGroupingNodeCode()
    {
      return (BaseRankTreeKinds)Sort(compareByGroupingNodeCode);
    }
    public List<string> GroupingNodeLabels
    {
      get
      {
        var result = new List<string>();
        foreach (var item in this)
          result.Add(item.GroupingNodeLabel);
        return result;
      }
    }

    public void SetGroupingNodeLabelAcrossList(string value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.GroupingNodeLabel = value;
        buffer.Send();
      }
    }

    private static Comparison<BaseRankTreeKind> compareByGroupingNodeLabel = delegate(BaseRankTreeKind baseRankTreeKind1, BaseRankTreeKind baseRankTreeKind2)
    {
      return String.Compare(baseRankTreeKind1.GroupingNodeLabel, baseRankTreeKind2.GroupingNodeLabel);
    };

    public BaseRankTreeKinds SortByGroupingNodeLabel()
    {
      return (BaseRankTreeKinds)Sort(compareByGroupingNodeLabel);
    }
    public List<bool> IsReferenceDatas
    {
      get
      {
        var result = new List<bool>();
        foreach (var item in this)
          result.Add(item.IsReferenceData);
        return result;
      }
    }

    /// <summary>
    /// As with every bulk setter, the flag is written item by item in enumeration order, before the
    /// single Send.
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (var item in this)
          item.IsReferenceData = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Reference-valued projections like this one wrap the gathered values in a collection built
    /// with this collection's typedRuleSet, so the result stays tied to the same rule set.
    /// </summary>
    public TextStyles NodeKeyTextStyles
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
        foreach (var item in this)
        {
          // The value is read through the item's property and added as it is. No null check is
          // made here, unlike the single-child lookups further down.
          var e = item.NodeKeyTextStyle;
          result.Add(e);
        }
        return new TextStyles(typedRuleSet, result);
      }
    }
    public TextAlignments NodeKeyTextAlignments
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<TextAlignment>();
        foreach (var item in this)
        {
          var e = item.NodeKeyTextAlignment;
          result.Add(e);
        }
        return new TextAlignments(typedRuleSet, result);
      }
    }
    public LazyLoadings LazyLoadings
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<LazyLoading>();
        foreach (var item in this)
        {
          var e = item.LazyLoading;
          result.Add(e);
        }
        return new LazyLoadings(typedRuleSet, result);
      }
    }
    public MigrationBehaviours MigrationBehaviours
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<MigrationBehaviour>();
        foreach (var item in this)
        {
          var e = item.MigrationBehaviour;
          result.Add(e);
        }
        return new MigrationBehaviours(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Reads each item's own NodeIcon; GroupingNodeIcons below reads a different field into the
    /// same Icons type.
    /// </summary>
    public Icons NodeIcons
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
        foreach (var item in this)
        {
          var e = item.NodeIcon;
          result.Add(e);
        }
        return new Icons(typedRuleSet, result);
      }
    }
    public TextStyles NodeLabelTextStyles
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
        foreach (var item in this)
        {
          var e = item.NodeLabelTextStyle;
          result.Add(e);
        }
        return new TextStyles(typedRuleSet, result);
      }
    }
    public Icons GroupingNodeIcons
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
        foreach (var item in this)
        {
          var e = item.GroupingNodeIcon;
          result.Add(e);
        }
        return new Icons(typedRuleSet, result);
      }
    }
    public TextStyles GroupingNodeLabelTextStyles
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
        foreach (var item in this)
        {
          var e = item.GroupingNodeLabelTextStyle;
          result.Add(e);
        }
        return new TextStyles(typedRuleSet, result);
      }
    }
    public StorageModes StorageModes
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<StorageMode>();
        foreach (var item in this)
        {
          var e = item.StorageMode;
          result.Add(e);
        }
        return new StorageModes(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Collects each item's ParentKind into a Kinds collection; the elements are the parent kinds,
    /// not the items themselves.
    /// </summary>
    public Kinds ParentKinds
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<Kind>();
        foreach (var item in this)
        {
          var e = item.ParentKind;
          result.Add(e);
        }
        return new Kinds(typedRuleSet, result);
      }
    }
    /// <summary>
    /// From here on, the properties read each item's underlying Node rather than a typed property.
    /// They look children up by the descriptor that typedRuleSet.Structure holds for each element
    /// type.
    /// </summary>
    public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<KeyUpdatingIncomingEvent>();
        foreach (var item in this)
        {
          // Child returns a single node reference for this descriptor, or null when the item has
          // none.
          WritableNodeSet.OnlyNode node = item.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
          // Items without the child are skipped. For three items of which only one has a
          // key-updating event, the result holds one element, not three.
          if (node != null)
           result.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, node));
        }
        return new KeyUpdatingIncomingEvents(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Gathers every TreeWayVertex child of every item into one flat collection, ordered by item
    /// and then by each item's child order. Two items with two and zero such children give two
    /// elements.
    /// </summary>
    public TreeWayVertices TreeWayVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<TreeWayVertex>();
        foreach (var item in this)
        {
          // Each child node is wrapped through TreeWayVertex.New with the same rule set. Children
          // yields nothing for an item with no such children, so no null check is needed.
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.TreeWayVertex))
           result.Add(TreeWayVertex.New(typedRuleSet, node));
        }
        return new TreeWayVertices(typedRuleSet, result);
      }
    }
    public TreeGuiVertices TreeGuiVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<TreeGuiVertex>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.TreeGuiVertex))
           result.Add(TreeGuiVertex.New(typedRuleSet, node));
        }
        return new TreeGuiVertices(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Results in the vertex family are built through _InterfaceManager.VertexNew instead of a
    /// type-specific New.
    /// </summary>
    public TreeVertices TreeVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<TreeVertex>();
        foreach (var item in this)
        {
          // The result of VertexNew is cast to TreeVertex. If it produced some other vertex type
          // for a node, the cast throws InvalidCastException and the whole read fails.
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.TreeVertex))
           result.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
        }
        return new TreeVertices(typedRuleSet, result);
      }
    }
    public MonoParentWayVertices MonoParentWayVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<MonoParentWayVertex>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
           result.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
        }
        return new MonoParentWayVertices(typedRuleSet, result);
      }
    }
    public MonoParentGuiVertices MonoParentGuiVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<MonoParentGuiVertex>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
           result.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
        }
        return new MonoParentGuiVertices(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Each MonoParent list reads children under its own descriptor from typedRuleSet.Structure and
    /// casts to its own type.
    /// </summary>
    public MonoParentVertices MonoParentVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<MonoParentVertex>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.MonoParentVertex))
           result.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
        }
        return new MonoParentVertices(typedRuleSet, result);
      }
    }
    /// <summary>
    /// This is a single-child lookup like the incoming events, but the node is typed as HeapNode
    /// rather than OnlyNode. Null results are skipped in the same way.
    /// </summary>
    public DsetaClasses DsetaClasses
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<DsetaClass>();
        foreach (var item in this)
        {
          WritableNodeSet.HeapNode node = item.Node.Child(typedRuleSet.Structure.DsetaClass);
          if (node != null)
           result.Add(DsetaClass.New(typedRuleSet, node));
        }
        return new DsetaClasses(typedRuleSet, result);
      }
    }
    /// <summary>
    /// The conditional icon and label-style lists use type-specific New factories over all matching
    /// children, not VertexNew.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeIcon>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
           result.Add(ConditionalNodeIcon.New(typedRuleSet, node));
        }
        return new ConditionalNodeIcons(typedRuleSet, result);
      }
    }
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeLabelStyle>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
           result.Add(ConditionalNodeLabelStyle.New(typedRuleSet, node));
        }
        return new ConditionalNodeLabelStyles(typedRuleSet, result);
      }
    }
    /// <summary>
    /// The general Vertex list is the only projection using VertexNew that adds its result without
    /// a cast, so any object it returns is accepted.
    /// </summary>
    public Vertices Vertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<Vertex>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.Vertex))
           result.Add(_InterfaceManager.VertexNew(typedRuleSet, node));
        }
        return new Vertices(typedRuleSet, result);
      }
    }
    public WayVertices WayVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<WayVertex>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.WayVertex))
           result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
        }
        return new WayVertices(typedRuleSet, result);
      }
    }
    public GuiVertices GuiVertices
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<GuiVertex>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.GuiVertex))
           result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
        }
        return new GuiVertices(typedRuleSet, result);
      }
    }
    /// <summary>
    /// The inserting, deleting and updating event properties follow the key-updating pattern: one
    /// Child lookup per item, with missing children skipped.
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<InsertingIncomingEvent>();
        foreach (var item in this)
        {
          WritableNodeSet.OnlyNode node = item.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          if (node != null)
           result.Add(InsertingIncomingEvent.New(typedRuleSet, node));
        }
        return new InsertingIncomingEvents(typedRuleSet, result);
      }
    }
    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<DeletingIncomingEvent>();
        foreach (var item in this)
        {
          WritableNodeSet.OnlyNode node = item.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          if (node != null)
           result.Add(DeletingIncomingEvent.New(typedRuleSet, node));
        }
        return new DeletingIncomingEvents(typedRuleSet, result);
      }
    }
    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<UpdatingIncomingEvent>();
        foreach (var item in this)
        {
          WritableNodeSet.OnlyNode node = item.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          if (node != null)
           result.Add(UpdatingIncomingEvent.New(typedRuleSet, node));
        }
        return new UpdatingIncomingEvents(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Printing children, like the other multi-child lists, are read again on every access, so each
    /// read builds a separate collection from the current children.
    /// </summary>
    public Printings Printings
    {
      get
      {
        var result = new Norrizo.Tools.Common.UniqueLinkedList<Printing>();
        foreach (var item in this)
        {
          foreach (WritableNodeSet.TreeNode node in item.Node.Children(typedRuleSet.Structure.Printing))
           result.Add(Printing.New(typedRuleSet, node));
        }
        return new Printings(typedRuleSet, result);
      }
    }
  }
}
