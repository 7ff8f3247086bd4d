/*
 * Wraps an ordered collection of MandatoryOnlyKind elements that belong to one TypedRuleSet, and
 * offers three kinds of bulk operation over it. Read-only properties project one property of every
 * element into a new collection: a plain List for string and bool values, or a typed wrapper built
 * from a UniqueLinkedList for referenced objects and child nodes. The SetXAcrossList methods
 * assign one value to every element inside a single TypedRuleSetBuffer and call Send once, after
 * the loop. The SortByX methods pass a string.Compare comparison to the inherited Sort and cast
 * the result back to this type. Every getter re-reads the elements on each call, so a result shows
 * the state at the moment it was read.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Ordered list of MandatoryOnlyKind.  Has some methods for grouping by properties.
  /// </summary>
  public class MandatoryOnlyKinds : __TypedRuleSetObjectList<MandatoryOnlyKind>
  {
    /// <summary>
    /// Both constructors hand the owning rule set and the initial elements to the base list and do
    /// nothing else. The typedRuleSet field that every member below uses is not declared in this
    /// class, so it comes from the base.
    /// </summary>
    internal MandatoryOnlyKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<MandatoryOnlyKind> enumerator) : base(typedRuleSet, enumerator)
    { // empty block
    }
    /// <summary>
    /// This overload takes a plain List, so a caller holding either collection type can build the
    /// wrapper without converting first. The body is empty, like the other constructor's.
    /// </summary>
    internal MandatoryOnlyKinds(TypedRuleSet typedRuleSet, List<MandatoryOnlyKind> enumerator) : base(typedRuleSet, enumerator)
    { // empty block
    }
    /*Property for Config* @opt=name:Configs, coonverter=Norrizo.Dseta.TypedRuleSet.Config, constructor=Config.New*/
    public Configs Configs
    { get 
      { UniqueLinkedList<Config> @enumerator = new UniqueLinkedList<Config>();
        // Walks the elements in list order and adds each element's Config reference. No null check
        // comes first, so whatever Config returns goes to UniqueLinkedList.Add unchanged.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.Config);
        }
        // Each get builds a new UniqueLinkedList and a new Configs over it, bound to the same rule
        // set. Adding to or removing from the returned collection does not change the membership
        // of this list.
        return (new Configs(typedRuleSet, @enumerator));
      }
    }
    /*Property for string @opt=skipWrite:true:true, name:Codes*/
    public List<string> Codes
    { get 
      { List<string> @enumerator = new List<string>();
        // Produces one entry per element in list order, keeping duplicates and nulls because a
        // List<string> stores both. For three kinds with codes "x", "x" and null, the result is
        // ["x", "x", null].
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.Code);
        }
        // The returned list is a fresh snapshot, so editing it changes no element. An empty
        // MandatoryOnlyKinds yields an empty list, not null.
        return (@enumerator);
      }
    }
    /// <summary>
    /// Orders by Code using string.Compare, which is culture-aware and case-sensitive and ranks
    /// null below any string. So codes null, "beta", "alpha" come out as null, "alpha", "beta". The
    /// cast assumes the inherited Sort returns a MandatoryOnlyKinds; any other type would throw
    /// InvalidCastException here.
    /// </summary>
    public MandatoryOnlyKinds SortByCode()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.Code, mandatoryOnlyKind2.Code)); })));
    }

    /*Property for bool @opt=name:AreTypedConstantsGenerateds, skipWrite:true:true*/
    public List<bool> AreTypedConstantsGenerateds
    { get 
      { List<bool> @enumerator = new List<bool>();
        // Works like Codes but over a bool property, so the result holds exactly one true or false
        // per element, aligned by position. No SortBy method exists in this class for either bool
        // property.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.AreTypedConstantsGenerated);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Creates the buffer before the first assignment and keeps it until the last one, so the whole
    /// batch shares one buffer and one Send call.
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.AreTypedConstantsGenerated = value;
        }
        // Send runs only after every element has been assigned. If a setter throws, control leaves
        // the using block before Send, but Dispose still runs. On an empty list, the buffer is
        // still opened and sent with no assignments made.
        buffer.Send();
      }
    }
    /*Property for string @opt=skipWrite:true:true, name:Names*/
    public List<string> Names
    { get 
      { List<string> @enumerator = new List<string>();
        // Reads Name from each element into a new list. The i-th entry belongs to the i-th element
        // in enumeration order at the moment of the call.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.Name);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Gives every element the same Name. Nothing here checks for duplicates or null, so setting
    /// "n" on four kinds leaves four kinds named "n".
    /// </summary>
    public void SetNameAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.Name = value;
        }
        // Send is the last step inside the using block; if it were moved outside the block, it
        // would run after the buffer has been disposed.
        buffer.Send();
      }
    }
    /// <summary>
    /// Uses the same comparison as SortByCode, applied to Name. The comparison returns 0 for two
    /// equal names, so it does not decide their relative order.
    /// </summary>
    public MandatoryOnlyKinds SortByName()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.Name, mandatoryOnlyKind2.Name)); })));
    }
    /*Property for string @opt=skipWrite:true:true, name:NodeNameFormulas*/
    public List<string> NodeNameFormulas
    { get 
      { List<string> @enumerator = new List<string>();
        // Collects each element's NodeNameFormula string exactly as the element returns it, one
        // entry per element.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.NodeNameFormula);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Writes one formula to every element through a shared buffer. The list keeps its own order
    /// and membership; only the elements' values change.
    /// </summary>
    public void SetNodeNameFormulaAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.NodeNameFormula = value;
        }
        // Send is called once per call, no matter how many elements were changed.
        buffer.Send();
      }
    }
    /// <summary>
    /// The sort key is the formula text itself, compared as a culture-aware string.
    /// </summary>
    public MandatoryOnlyKinds SortByNodeNameFormula()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.NodeNameFormula, mandatoryOnlyKind2.NodeNameFormula)); })));
    }
    /*Property for string @opt=skipWrite:true:true, name:Headers*/
    public List<string> Headers
    { get 
      { List<string> @enumerator = new List<string>();
        // Headers line up with the elements by position, so two kinds with headers "A" and "B"
        // give ["A", "B"].
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.Header);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Has the same buffer-then-Send shape as the other setters; every element receives the
    /// identical Header value.
    /// </summary>
    public void SetHeaderAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.Header = value;
        }
        buffer.Send();
      }
    }
    /// <summary>
    /// The string.Compare overload used here is case-sensitive, so headers that differ only in case
    /// are not treated as equal.
    /// </summary>
    public MandatoryOnlyKinds SortByHeader()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.Header, mandatoryOnlyKind2.Header)); })));
    }
    /*Property for string @opt=skipWrite:true:true, name:Descriptions*/
    public List<string> Descriptions
    { get 
      { List<string> @enumerator = new List<string>();
        // Produces one Description per element, in the same order as the elements, with nulls
        // kept.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.Description);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Assigns one Description to every element inside the shared buffer and calls Send once after
    /// the loop.
    /// </summary>
    public void SetDescriptionAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.Description = value;
        }
        buffer.Send();
      }
    }
    /// <summary>
    /// string.Compare ranks null below the empty string, so descriptions "x", "" and null sort as
    /// null, "", "x".
    /// </summary>
    public MandatoryOnlyKinds SortByDescription()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.Description, mandatoryOnlyKind2.Description)); })));
    }
    /*Property for string @opt=skipWrite:true:true, name:NodeLabelFormulas*/
    public List<string> NodeLabelFormulas
    { get 
      { List<string> @enumerator = new List<string>();
        // Collects each element's NodeLabelFormula as a string, one entry per element, in list
        // order.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.NodeLabelFormula);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Sets the same NodeLabelFormula on every element inside one buffer, which is then sent once.
    /// </summary>
    public void SetNodeLabelFormulaAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.NodeLabelFormula = value;
        }
        buffer.Send();
      }
    }
    /// <summary>
    /// Sorts on the raw NodeLabelFormula text using the same null-first, culture-aware comparison
    /// as the other sorts.
    /// </summary>
    public MandatoryOnlyKinds SortByNodeLabelFormula()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.NodeLabelFormula, mandatoryOnlyKind2.NodeLabelFormula)); })));
    }
    /*Property for string @opt=skipWrite:true:true, name:NodeTooltips*/
    public List<string> NodeTooltips
    { get 
      { List<string> @enumerator = new List<string>();
        // Produces one tooltip string per element, in list order, with duplicates and nulls kept.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.NodeTooltip);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Assigns one NodeTooltip to all elements inside the shared buffer, then calls Send.
    /// </summary>
    public void SetNodeTooltipAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.NodeTooltip = value;
        }
        buffer.Send();
      }
    }
    /// <summary>
    /// Sorts on NodeTooltip with string.Compare, so a null tooltip comes before any text.
    /// </summary>
    public MandatoryOnlyKinds SortByNodeTooltip()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.NodeTooltip, mandatoryOnlyKind2.NodeTooltip)); })));
    }
    /*Property for string @opt=skipWrite:true:true, name:GroupingNodeCodes*/
    public List<string> GroupingNodeCodes
    { get 
      { List<string> @enumerator = new List<string>();
        // Projects GroupingNodeCode from each element into a new List<string> aligned with the
        // elements.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.GroupingNodeCode);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Gives every element the same GroupingNodeCode through one buffer and one Send.
    /// </summary>
    public void SetGroupingNodeCodeAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.GroupingNodeCode = value;
        }
        buffer.Send();
      }
    }
    /// <summary>
    /// Sorts on GroupingNodeCode; elements with equal codes compare as 0.
    /// </summary>
    public MandatoryOnlyKinds SortByGroupingNodeCode()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.GroupingNodeCode, mandatoryOnlyKind2.GroupingNodeCode)); })));
    }
    /*Property for string @opt=skipWrite:true:true, name:GroupingNodeLabels*/
    public List<string> GroupingNodeLabels
    { get 
      { List<string> @enumerator = new List<string>();
        // Projects GroupingNodeLabel from each element into a new list, one entry per element.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.GroupingNodeLabel);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Sets one GroupingNodeLabel on all elements inside a single buffer, then sends it.
    /// </summary>
    public void SetGroupingNodeLabelAcrossList(string value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.GroupingNodeLabel = value;
        }
        buffer.Send();
      }
    }
    /// <summary>
    /// Sorts on GroupingNodeLabel with the same culture-aware comparison as the other string sorts.
    /// </summary>
    public MandatoryOnlyKinds SortByGroupingNodeLabel()
    { return ((MandatoryOnlyKinds)(this.Sort((MandatoryOnlyKind mandatoryOnlyKind1, MandatoryOnlyKind mandatoryOnlyKind2) => { return (string.Compare(mandatoryOnlyKind1.GroupingNodeLabel, mandatoryOnlyKind2.GroupingNodeLabel)); })));
    }
    /*Property for bool @opt=name:IsReferenceDatas, skipWrite:true:true*/
    public List<bool> IsReferenceDatas
    { get 
      { List<bool> @enumerator = new List<bool>();
        // Produces one bool per element, so the count always equals the number of elements.
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { @enumerator.Add(mandatoryOnlyKind.IsReferenceData);
        }
        return (@enumerator);
      }
    }
    /// <summary>
    /// Sets IsReferenceData to the same value on every element inside a single buffer.
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value)
    { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      { foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { mandatoryOnlyKind.IsReferenceData = value;
        }
        // The buffer is sent once, after the last assignment and before disposal.
        buffer.Send();
      }
    }
    /*Property for Kind* @opt=name:ParentKinds, coonverter=Norrizo.Dseta.TypedRuleSet.Kind, constructor=Kind.New*/
    public Kinds ParentKinds
    { get 
      { UniqueLinkedList<Kind> @enumerator = new UniqueLinkedList<Kind>();
        // The local variable is reused on each iteration only to hold the current ParentKind. As
        // with Configs, no null check comes before Add.
        Kind propertyValue;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { propertyValue = mandatoryOnlyKind.ParentKind;
          @enumerator.Add(propertyValue);
        }
        // The result is a Kinds wrapper over the gathered references, bound to the same rule set
        // and filled in the order of this list's elements.
        return (new Kinds(typedRuleSet, @enumerator));
      }
    }
    /*Property for Icon* @opt=name:NodeIcons, coonverter=Norrizo.Dseta.TypedRuleSet.Icon, constructor=Icon.New*/
    public Icons NodeIcons
    { get 
      { UniqueLinkedList<Icon> @enumerator = new UniqueLinkedList<Icon>();
        // Several kinds can refer to the same Icon. Unlike the string projections, these
        // references are gathered into a UniqueLinkedList rather than a List.
        Icon propertyValue;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { propertyValue = mandatoryOnlyKind.NodeIcon;
          @enumerator.Add(propertyValue);
        }
        // Returns a new Icons wrapper on every get, even when the list is empty.
        return (new Icons(typedRuleSet, @enumerator));
      }
    }
    /*Property for TextStyle* @opt=name:NodeLabelTextStyles, coonverter=Norrizo.Dseta.TypedRuleSet.TextStyle, constructor=TextStyle.New*/
    public TextStyles NodeLabelTextStyles
    { get 
      { UniqueLinkedList<TextStyle> @enumerator = new UniqueLinkedList<TextStyle>();
        // Gathers each element's NodeLabelTextStyle in list order, with no null check before Add.
        TextStyle propertyValue;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { propertyValue = mandatoryOnlyKind.NodeLabelTextStyle;
          @enumerator.Add(propertyValue);
        }
        return (new TextStyles(typedRuleSet, @enumerator));
      }
    }
    /*Property for Icon* @opt=name:GroupingNodeIcons, coonverter=Norrizo.Dseta.TypedRuleSet.Icon, constructor=Icon.New*/
    public Icons GroupingNodeIcons
    { get 
      { UniqueLinkedList<Icon> @enumerator = new UniqueLinkedList<Icon>();
        // Uses the same pattern as NodeIcons, but reads GroupingNodeIcon instead of NodeIcon.
        Icon propertyValue;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { propertyValue = mandatoryOnlyKind.GroupingNodeIcon;
          @enumerator.Add(propertyValue);
        }
        return (new Icons(typedRuleSet, @enumerator));
      }
    }
    /*Property for TextStyle* @opt=name:GroupingNodeLabelTextStyles, coonverter=Norrizo.Dseta.TypedRuleSet.TextStyle, constructor=TextStyle.New*/
    public TextStyles GroupingNodeLabelTextStyles
    { get 
      { UniqueLinkedList<TextStyle> @enumerator = new UniqueLinkedList<TextStyle>();
        // Gathers each element's GroupingNodeLabelTextStyle reference into the collection.
        TextStyle propertyValue;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { propertyValue = mandatoryOnlyKind.GroupingNodeLabelTextStyle;
          @enumerator.Add(propertyValue);
        }
        return (new TextStyles(typedRuleSet, @enumerator));
      }
    }
    /*Property for StorageMode* @opt=name:StorageModes, coonverter=Norrizo.Dseta.TypedRuleSet.StorageMode, constructor=StorageMode.New*/
    public StorageModes StorageModes
    { get 
      { UniqueLinkedList<StorageMode> @enumerator = new UniqueLinkedList<StorageMode>();
        // Gathers the StorageMode reference of every element and wraps them in a StorageModes
        // bound to the same rule set.
        StorageMode propertyValue;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { propertyValue = mandatoryOnlyKind.StorageMode;
          @enumerator.Add(propertyValue);
        }
        return (new StorageModes(typedRuleSet, @enumerator));
      }
    }
    /*Property for OnlyWayVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for OnlyWayVertex* @opt=name:OnlyWayVertices, coonverter=Norrizo.Dseta.TypedRuleSet.OnlyWayVertex, setter=, index=_typedRuleSet.Structure.OnlyWayVertex, constructor=OnlyWayVertex.New, converter=OnlyWayVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.OnlyWayVertex);*/
    public OnlyWayVertices OnlyWayVertices
    { get 
      { UniqueLinkedList<OnlyWayVertex> @enumerator = new UniqueLinkedList<OnlyWayVertex>();
        // Flattens child nodes. For each element, every child of its Node that Children selects
        // with the Structure.OnlyWayVertex key is wrapped by OnlyWayVertex.New. Kinds with 2 and 1
        // such children give 3 entries, with the first element's children first.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.OnlyWayVertex))
          { treeNode = node;
            // A new wrapper is created for every child node on each get, so the result follows the
            // tree as it is when the property is read.
            @enumerator.Add(OnlyWayVertex.New(typedRuleSet, treeNode));
          }
        }
        // If no element has a matching child, the result is an empty OnlyWayVertices, not null.
        return (new OnlyWayVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for OnlyGuiVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for OnlyGuiVertex* @opt=name:OnlyGuiVertices, coonverter=Norrizo.Dseta.TypedRuleSet.OnlyGuiVertex, setter=, index=_typedRuleSet.Structure.OnlyGuiVertex, constructor=OnlyGuiVertex.New, converter=OnlyGuiVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.OnlyGuiVertex);*/
    public OnlyGuiVertices OnlyGuiVertices
    { get 
      { UniqueLinkedList<OnlyGuiVertex> @enumerator = new UniqueLinkedList<OnlyGuiVertex>();
        // Flattens children selected by the Structure.OnlyGuiVertex key, element by element, and
        // wraps each child with OnlyGuiVertex.New.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.OnlyGuiVertex))
          { treeNode = node;
            @enumerator.Add(OnlyGuiVertex.New(typedRuleSet, treeNode));
          }
        }
        return (new OnlyGuiVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for OnlyVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for OnlyVertex* @opt=name:OnlyVertices, interface, setter=, index=_typedRuleSet.Structure.OnlyVertex, constructor=VertexNew, converter=OnlyVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.OnlyVertex);*/
    public OnlyVertices OnlyVertices
    { get 
      { UniqueLinkedList<OnlyVertex> @enumerator = new UniqueLinkedList<OnlyVertex>();
        // Children here are created through _InterfaceManager.VertexNew instead of a type-specific
        // New method.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.OnlyVertex))
          { treeNode = node;
            // The cast to OnlyVertex throws InvalidCastException if VertexNew returns an object of
            // another type for any child, and that aborts the whole get.
            @enumerator.Add((OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
          }
        }
        return (new OnlyVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for MonoParentWayVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for MonoParentWayVertex* @opt=name:MonoParentWayVertices, interface, setter=, index=_typedRuleSet.Structure.MonoParentWayVertex, constructor=VertexNew, converter=MonoParentWayVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.MonoParentWayVertex);*/
    public MonoParentWayVertices MonoParentWayVertices
    { get 
      { UniqueLinkedList<MonoParentWayVertex> @enumerator = new UniqueLinkedList<MonoParentWayVertex>();
        // Collects every child selected by the Structure.MonoParentWayVertex key across all
        // elements, with the first element's children first.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
          { treeNode = node;
            // The result of VertexNew is cast to MonoParentWayVertex; a child that produces
            // another type makes the cast throw.
            @enumerator.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
          }
        }
        return (new MonoParentWayVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for MonoParentGuiVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for MonoParentGuiVertex* @opt=name:MonoParentGuiVertices, interface, setter=, index=_typedRuleSet.Structure.MonoParentGuiVertex, constructor=VertexNew, converter=MonoParentGuiVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.MonoParentGuiVertex);*/
    public MonoParentGuiVertices MonoParentGuiVertices
    { get 
      { UniqueLinkedList<MonoParentGuiVertex> @enumerator = new UniqueLinkedList<MonoParentGuiVertex>();
        // Uses the same flattening as the other vertex properties, here with the
        // Structure.MonoParentGuiVertex key.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
          { treeNode = node;
            // Casts to MonoParentGuiVertex, which can throw for a child that VertexNew builds as
            // another type.
            @enumerator.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
          }
        }
        return (new MonoParentGuiVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for MonoParentVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for MonoParentVertex* @opt=name:MonoParentVertices, interface, setter=, index=_typedRuleSet.Structure.MonoParentVertex, constructor=VertexNew, converter=MonoParentVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.MonoParentVertex);*/
    public MonoParentVertices MonoParentVertices
    { get 
      { UniqueLinkedList<MonoParentVertex> @enumerator = new UniqueLinkedList<MonoParentVertex>();
        // Flattens the children selected by the Structure.MonoParentVertex key from every element.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
          { treeNode = node;
            // Casts the VertexNew result to MonoParentVertex before adding it.
            @enumerator.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
          }
        }
        return (new MonoParentVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for DsetaClass without refcopy  --no set-- : not(true) or empty, singleton=True*/
    /*Property for DsetaClass* @opt=name:DsetaClasses, setter=, index=_typedRuleSet.Structure.DsetaClass, constructor=DsetaClass.New, converter=DsetaClass, setter2=writableNode2.ReplaceChild(_typedRuleSet.Structure.DsetaClass);*/
    public DsetaClasses DsetaClasses
    { get 
      { UniqueLinkedList<DsetaClass> @enumerator = new UniqueLinkedList<DsetaClass>();
        // Unlike the vertex properties, Child yields a single node per element, typed here as
        // HeapNode.
        HeapNode heapNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { heapNode = mandatoryOnlyKind.Node.Child(typedRuleSet.Structure.DsetaClass);
          // A null result means the element has no such child, and that element is skipped, so two
          // of five kinds having one gives a result of length 2.
          if(null != heapNode)
          { @enumerator.Add(DsetaClass.New(typedRuleSet, heapNode));
          }
        }
        // The result can be shorter than this list, and it is empty when no element has the child.
        return (new DsetaClasses(typedRuleSet, @enumerator));
      }
    }
    /*Property for ConditionalNodeIcon without refcopy  --no set-- : not(true) or empty*/
    /*Property for ConditionalNodeIcon* @opt=name:ConditionalNodeIcons, setter=, index=_typedRuleSet.Structure.ConditionalNodeIcon, constructor=ConditionalNodeIcon.New, converter=ConditionalNodeIcon, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.ConditionalNodeIcon);*/
    public ConditionalNodeIcons ConditionalNodeIcons
    { get 
      { UniqueLinkedList<ConditionalNodeIcon> @enumerator = new UniqueLinkedList<ConditionalNodeIcon>();
        // Wraps each child selected by the Structure.ConditionalNodeIcon key with
        // ConditionalNodeIcon.New, taking all children of each element in turn.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
          { treeNode = node;
            @enumerator.Add(ConditionalNodeIcon.New(typedRuleSet, treeNode));
          }
        }
        return (new ConditionalNodeIcons(typedRuleSet, @enumerator));
      }
    }
    /*Property for ConditionalNodeLabelStyle without refcopy  --no set-- : not(true) or empty*/
    /*Property for ConditionalNodeLabelStyle* @opt=name:ConditionalNodeLabelStyles, setter=, index=_typedRuleSet.Structure.ConditionalNodeLabelStyle, constructor=ConditionalNodeLabelStyle.New, converter=ConditionalNodeLabelStyle, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.ConditionalNodeLabelStyle);*/
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    { get 
      { UniqueLinkedList<ConditionalNodeLabelStyle> @enumerator = new UniqueLinkedList<ConditionalNodeLabelStyle>();
        // Flattens the ConditionalNodeLabelStyle children of all elements into one collection.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
          { treeNode = node;
            @enumerator.Add(ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
          }
        }
        return (new ConditionalNodeLabelStyles(typedRuleSet, @enumerator));
      }
    }
    /*Property for Vertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for Vertex* @opt=name:Vertices, interface, setter=, index=_typedRuleSet.Structure.Vertex, constructor=VertexNew, converter=Vertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.Vertex);*/
    public Vertices Vertices
    { get 
      { UniqueLinkedList<Vertex> @enumerator = new UniqueLinkedList<Vertex>();
        // Gathers children selected by the Structure.Vertex key from every element.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.Vertex))
          { treeNode = node;
            // No cast is needed because the result of VertexNew is added directly to a
            // UniqueLinkedList<Vertex>; the narrower vertex properties cast the result of this
            // same call.
            @enumerator.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));
          }
        }
        return (new Vertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for WayVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for WayVertex* @opt=name:WayVertices, interface, setter=, index=_typedRuleSet.Structure.WayVertex, constructor=VertexNew, converter=WayVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.WayVertex);*/
    public WayVertices WayVertices
    { get 
      { UniqueLinkedList<WayVertex> @enumerator = new UniqueLinkedList<WayVertex>();
        // Flattens the children selected by the Structure.WayVertex key, element by element.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.WayVertex))
          { treeNode = node;
            // Casts each VertexNew result to WayVertex, which throws for a child built as another
            // type.
            @enumerator.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
          }
        }
        return (new WayVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for GuiVertex without refcopy  --no set-- : not(true) or empty*/
    /*Property for GuiVertex* @opt=name:GuiVertices, interface, setter=, index=_typedRuleSet.Structure.GuiVertex, constructor=VertexNew, converter=GuiVertex, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.GuiVertex);*/
    public GuiVertices GuiVertices
    { get 
      { UniqueLinkedList<GuiVertex> @enumerator = new UniqueLinkedList<GuiVertex>();
        // Collects the GuiVertex children of every element in list order.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.GuiVertex))
          { treeNode = node;
            // Casts the VertexNew result to GuiVertex before it is added.
            @enumerator.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
          }
        }
        return (new GuiVertices(typedRuleSet, @enumerator));
      }
    }
    /*Property for InsertingIncomingEvent without refcopy  --no set-- : not(true) or empty, singleton=True*/
    /*Property for InsertingIncomingEvent* @opt=name:InsertingIncomingEvents, setter=, index=_typedRuleSet.Structure.InsertingIncomingEvent, constructor=InsertingIncomingEvent.New, converter=InsertingIncomingEvent, setter2=writableNode2.ReplaceChild(_typedRuleSet.Structure.InsertingIncomingEvent);*/
    public InsertingIncomingEvents InsertingIncomingEvents
    { get 
      { UniqueLinkedList<InsertingIncomingEvent> @enumerator = new UniqueLinkedList<InsertingIncomingEvent>();
        // Child yields at most one node per element, held here as OnlyNode, while DsetaClasses
        // holds its child as HeapNode; both are null-checked before wrapping.
        OnlyNode onlyNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { onlyNode = mandatoryOnlyKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          // Elements without an InsertingIncomingEvent child add nothing to the result.
          if(null != onlyNode)
          { @enumerator.Add(InsertingIncomingEvent.New(typedRuleSet, onlyNode));
          }
        }
        return (new InsertingIncomingEvents(typedRuleSet, @enumerator));
      }
    }
    /*Property for DeletingIncomingEvent without refcopy  --no set-- : not(true) or empty, singleton=True*/
    /*Property for DeletingIncomingEvent* @opt=name:DeletingIncomingEvents, setter=, index=_typedRuleSet.Structure.DeletingIncomingEvent, constructor=DeletingIncomingEvent.New, converter=DeletingIncomingEvent, setter2=writableNode2.ReplaceChild(_typedRuleSet.Structure.DeletingIncomingEvent);*/
    public DeletingIncomingEvents DeletingIncomingEvents
    { get 
      { UniqueLinkedList<DeletingIncomingEvent> @enumerator = new UniqueLinkedList<DeletingIncomingEvent>();
        // Uses the same single-child pattern as InsertingIncomingEvents, with the
        // Structure.DeletingIncomingEvent key.
        OnlyNode onlyNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { onlyNode = mandatoryOnlyKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          // Skips an element whose Node has no DeletingIncomingEvent child.
          if(null != onlyNode)
          { @enumerator.Add(DeletingIncomingEvent.New(typedRuleSet, onlyNode));
          }
        }
        return (new DeletingIncomingEvents(typedRuleSet, @enumerator));
      }
    }
    /*Property for UpdatingIncomingEvent without refcopy  --no set-- : not(true) or empty, singleton=True*/
    /*Property for UpdatingIncomingEvent* @opt=name:UpdatingIncomingEvents, setter=, index=_typedRuleSet.Structure.UpdatingIncomingEvent, constructor=UpdatingIncomingEvent.New, converter=UpdatingIncomingEvent, setter2=writableNode2.ReplaceChild(_typedRuleSet.Structure.UpdatingIncomingEvent);*/
    public UpdatingIncomingEvents UpdatingIncomingEvents
    { get 
      { UniqueLinkedList<UpdatingIncomingEvent> @enumerator = new UniqueLinkedList<UpdatingIncomingEvent>();
        // Reads at most one UpdatingIncomingEvent child per element and wraps it when it is
        // present.
        OnlyNode onlyNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { onlyNode = mandatoryOnlyKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          // The null check keeps elements without this child out of the collection.
          if(null != onlyNode)
          { @enumerator.Add(UpdatingIncomingEvent.New(typedRuleSet, onlyNode));
          }
        }
        return (new UpdatingIncomingEvents(typedRuleSet, @enumerator));
      }
    }
    /*Property for Printing without refcopy  --no set-- : not(true) or empty*/
    /*Property for Printing* @opt=name:Printings, setter=, index=_typedRuleSet.Structure.Printing, constructor=Printing.New, converter=Printing, setter2=writableNode2.ForceChild(_typedRuleSet.Structure.Printing);*/
    public Printings Printings
    { get 
      { UniqueLinkedList<Printing> @enumerator = new UniqueLinkedList<Printing>();
        // Flattens all Printing children of every element, with each child wrapped by
        // Printing.New.
        TreeNode treeNode;
        foreach(MandatoryOnlyKind mandatoryOnlyKind in this)
        { foreach(TreeNode node in mandatoryOnlyKind.Node.Children(typedRuleSet.Structure.Printing))
          { treeNode = node;
            @enumerator.Add(Printing.New(typedRuleSet, treeNode));
          }
        }
        // Like every other projection, this returns a new wrapper even when no element has a
        // Printing child, never null.
        return (new Printings(typedRuleSet, @enumerator));
      }
    }
  }
}
//eof
