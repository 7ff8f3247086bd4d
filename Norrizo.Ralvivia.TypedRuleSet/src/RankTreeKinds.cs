/*
 * Treats a collection of RankTreeKind objects as one unit, so callers can read, overwrite, sort or
 * navigate a shared attribute across every item at once. Scalar getters copy one value per item,
 * in enumeration order, into a fresh List. Reference getters gather the linked objects into a
 * UniqueLinkedList and wrap it in the matching typed list, bound to the same typedRuleSet
 * inherited from the base class. The Set...AcrossList methods assign one value to each item inside
 * a TypedRuleSetBuffer and call Send once after the loop. Child-node getters read each item's Node
 * against typedRuleSet.Structure and build wrapper objects for the matching children.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  // RankTreeKindList
  /// <summary>
  /// Liste de RankTreeKind
  /// </summary>
  public class RankTreeKinds : __TypedRuleSetObjectList<RankTreeKind>
  {
    // Constructeurs
    /// <summary>
    /// Constructeur principal (Export)
    /// </summary>
    /// <param name="typedRuleSet">Assemblage de l'objet</param>
    /// <param name="enumerator">Enumerateur</param>
    internal RankTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<RankTreeKind> enumerator) : base(typedRuleSet, enumerator) { }
    /// <summary>
    /// Constructeur alternatif (Export)
    /// </summary>
    /// <param name="typedRuleSet">Assemblage de l'objet</param>
    /// <param name="enumerator">Enumerateur</param>
    internal RankTreeKinds(TypedRuleSet typedRuleSet, List<RankTreeKind> enumerator) : base(typedRuleSet, enumerator) { }

    // Accès aux propriétés
    /// <summary>
    /// Accès à la configuration
    /// </summary>
    public Configs Configs
    {
      // Each read builds a new collection from scratch, so the result is a snapshot: a Config
      // later reassigned on an item does not change a Configs returned earlier.
      get
      {
        // The Configs are gathered in a UniqueLinkedList, the container the Configs constructor
        // takes here, whereas the string and bool getters below use a plain List.
        UniqueLinkedList<Config> enumerator = new UniqueLinkedList<Config>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.Config);
        // The returned Configs shares this list's typedRuleSet, the same instance passed to every
        // wrapper list this class creates.
        return new Configs(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Acces aux codes
    /// </summary>
    public List<string> Codes
    {
      // Returns one entry per item in enumeration order, so Count equals the number of items, and
      // duplicate or null codes are kept as they are; on an empty list the result is an empty
      // List, not null.
      get
      {
        // A new List is built on every read, so changing it changes neither the items nor later
        // results.
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.Code);
        return enumerator;
      }
    }
    /// <summary>
    /// Tri par codes
    /// </summary>
    public RankTreeKinds SortByCode()
    {
      // The cast relies on the inherited Sort returning an object that is a RankTreeKinds; any
      // other type would make the cast throw InvalidCastException.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        // String.Compare without options uses the current culture, and a null Code compares less
        // than any string while two nulls compare equal. Example: codes "b", null, "a" order as
        // null, "a", "b".
        return String.Compare(rankTreeKind1.Code, rankTreeKind2.Code);
      });
    }

    /// <summary>
    /// Acces aux AreTypedConstantsGenerateds
    /// </summary>
    public List<bool> AreTypedConstantsGenerateds
    {
      // Same one-value-per-item projection as Codes: three items set to true, false, true give
      // [true, false, true], not a set of distinct values.
      get
      {
        List<bool> enumerator = new List<bool>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.AreTypedConstantsGenerated);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les AreTypedConstantsGenerateds
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
      // The buffer is opened before the first assignment so that all the per-item changes happen
      // within it; the using block disposes it on exit, even if an assignment throws.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        // Each item receives the same value. On an empty list no assignment happens, but the
        // buffer is still created and Send is still called.
        foreach(RankTreeKind item in this)
          item.AreTypedConstantsGenerated = value;
        // Send runs only after every item has been assigned; if a setter throws partway, control
        // skips Send and leaves the using block through Dispose alone.
        buffer.Send();
      }
    }

    /// <summary>
    /// Acces aux noms
    /// </summary>
    public List<string> Names
    {
      // Same projection as Codes, one Name per item in list order, null names included.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.Name);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les noms
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetNameAcrossList(string value)
    {
      // This method makes no uniqueness check, so every item can end up with the same Name; any
      // rule on names is left to the item's Name setter.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.Name = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par noms
    /// </summary>
    public RankTreeKinds SortByName()
    {
      // Orders by Name with the same culture-sensitive, null-first comparison as SortByCode.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.Name, rankTreeKind2.Name);
      });
    }

    /// <summary>
    /// Acces aux NodeNameFormulas
    /// </summary>
    public List<string> NodeNameFormulas
    {
      // One NodeNameFormula per item, in list order, returned as a new List.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.NodeNameFormula);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les NodeNameFormulas
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetNodeNameFormulaAcrossList(string value)
    {
      // Same buffered pattern as SetNameAcrossList: one buffer, one loop over the items, one Send
      // at the end.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.NodeNameFormula = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par NodeNameFormulas
    /// </summary>
    public RankTreeKinds SortByNodeNameFormula()
    {
      // Formulas compare as plain strings, so the order is textual and says nothing about what a
      // formula computes.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.NodeNameFormula, rankTreeKind2.NodeNameFormula);
      });
    }

    /// <summary>
    /// Acces aux Headers
    /// </summary>
    public List<string> Headers
    {
      // One Header per item, in list order; null headers are kept.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.Header);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les Headers
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetHeaderAcrossList(string value)
    {
      // Opens its own buffer, so several Set...AcrossList calls in a row each open a buffer and
      // call Send separately.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.Header = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par Headers
    /// </summary>
    public RankTreeKinds SortByHeader()
    {
      // Compares by current culture. Example: under a typical culture "a" sorts before "B",
      // whereas an ordinal comparison would put "B" first because 'B' is 66 and 'a' is 97.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.Header, rankTreeKind2.Header);
      });
    }

    /// <summary>
    /// Acces aux Descriptions
    /// </summary>
    public List<string> Descriptions
    {
      // One Description per item, in list order, returned as a new List.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.Description);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les Descriptions
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetDescriptionAcrossList(string value)
    {
      // Same buffered pattern as the other setters; on an empty list only the buffer is opened and
      // sent.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.Description = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par Descriptions
    /// </summary>
    public RankTreeKinds SortByDescription()
    {
      // Null descriptions come first, then the rest in current-culture order.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.Description, rankTreeKind2.Description);
      });
    }

    /// <summary>
    /// Acces aux NodeLabelFormulas
    /// </summary>
    public List<string> NodeLabelFormulas
    {
      // One NodeLabelFormula per item, in list order, returned as a new List.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.NodeLabelFormula);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les NodeLabelFormulas
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetNodeLabelFormulaAcrossList(string value)
    {
      // Every item gets the same NodeLabelFormula string inside one buffer, with a single Send
      // once all items are assigned.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.NodeLabelFormula = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par NodeLabelFormulas
    /// </summary>
    public RankTreeKinds SortByNodeLabelFormula()
    {
      // Same String.Compare ordering as the other SortBy methods, applied to NodeLabelFormula.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.NodeLabelFormula, rankTreeKind2.NodeLabelFormula);
      });
    }

    /// <summary>
    /// Acces aux NodeTooltips
    /// </summary>
    public List<string> NodeTooltips
    {
      // One NodeTooltip per item, in list order, returned as a new List.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.NodeTooltip);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les NodeTooltips
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetNodeTooltipAcrossList(string value)
    {
      // Same buffered setter pattern, applied to NodeTooltip.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.NodeTooltip = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par NodeTooltips
    /// </summary>
    public RankTreeKinds SortByNodeTooltip()
    {
      // Items with a null tooltip sort first.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.NodeTooltip, rankTreeKind2.NodeTooltip);
      });
    }

    /// <summary>
    /// Acces aux GroupingNodeCodes
    /// </summary>
    public List<string> GroupingNodeCodes
    {
      // One GroupingNodeCode per item, in list order; duplicates are kept.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.GroupingNodeCode);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les GroupingNodeCodes
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetGroupingNodeCodeAcrossList(string value)
    {
      // Assigns the same GroupingNodeCode to every item in one buffer.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.GroupingNodeCode = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par GroupingNodeCodes
    /// </summary>
    public RankTreeKinds SortByGroupingNodeCode()
    {
      // Same culture-sensitive, null-first ordering, applied to GroupingNodeCode.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.GroupingNodeCode, rankTreeKind2.GroupingNodeCode);
      });
    }

    /// <summary>
    /// Acces aux GroupingNodeLabels
    /// </summary>
    public List<string> GroupingNodeLabels
    {
      // One GroupingNodeLabel per item, in list order, returned as a new List.
      get
      {
        List<string> enumerator = new List<string>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.GroupingNodeLabel);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les GroupingNodeLabels
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetGroupingNodeLabelAcrossList(string value)
    {
      // Same buffered setter pattern, applied to GroupingNodeLabel.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.GroupingNodeLabel = value;
        buffer.Send();
      }
    }
    /// <summary>
    /// Tri par GroupingNodeLabels
    /// </summary>
    public RankTreeKinds SortByGroupingNodeLabel()
    {
      // Same String.Compare ordering, applied to GroupingNodeLabel.
      return (RankTreeKinds)this.Sort((RankTreeKind rankTreeKind1, RankTreeKind rankTreeKind2) =>
      {
        return String.Compare(rankTreeKind1.GroupingNodeLabel, rankTreeKind2.GroupingNodeLabel);
      });
    }

    /// <summary>
    /// Acces aux IsReferenceDatas
    /// </summary>
    public List<bool> IsReferenceDatas
    {
      // One bool per item, in list order, like AreTypedConstantsGenerateds.
      get
      {
        List<bool> enumerator = new List<bool>();
        foreach(RankTreeKind item in this)
          enumerator.Add(item.IsReferenceData);
        return enumerator;
      }
    }
    /// <summary>
    /// Affecte à toute la liste les IsReferenceDatas
    /// </summary>
    /// <param name="value">Valeur à affecter</param>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      // Writes the same IsReferenceData flag to every item and sends the buffer once.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(RankTreeKind item in this)
          item.IsReferenceData = value;
        buffer.Send();
      }
    }

    /// <summary>
    /// Accès à la ParentKind
    /// </summary>
    public Kinds ParentKinds
    {
      // Unlike the Child-based getters further down, each item's ParentKind is passed to Add
      // without a null test, so how an item with no parent kind is handled rests on
      // UniqueLinkedList.Add.
      get
      {
        UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind>();
        // Declared outside the loop and overwritten on each pass, it holds only the current item's
        // parent kind.
        Kind item;
        foreach(RankTreeKind item_ in this)
        {
          item = item_.ParentKind;
          enumerator.Add(item);
        }
        // The gathered kinds are wrapped with the same typedRuleSet as this list.
        return new Kinds(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la NodeIcon
    /// </summary>
    public Icons NodeIcons
    {
      // Same reference projection as ParentKinds, applied to NodeIcon: when two items point at one
      // Icon, that Icon is passed to Add twice, and whether it then appears once depends on
      // UniqueLinkedList.
      get
      {
        UniqueLinkedList<Icon> enumerator = new UniqueLinkedList<Icon>();
        Icon item;
        foreach(RankTreeKind item_ in this)
        {
          item = item_.NodeIcon;
          enumerator.Add(item);
        }
        return new Icons(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la NodeLabelTextStyle
    /// </summary>
    public TextStyles NodeLabelTextStyles
    {
      // Collects each item's NodeLabelTextStyle in item order, with no null test.
      get
      {
        UniqueLinkedList<TextStyle> enumerator = new UniqueLinkedList<TextStyle>();
        TextStyle item;
        foreach(RankTreeKind item_ in this)
        {
          item = item_.NodeLabelTextStyle;
          enumerator.Add(item);
        }
        return new TextStyles(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la GroupingNodeIcon
    /// </summary>
    public Icons GroupingNodeIcons
    {
      // Same projection, applied to GroupingNodeIcon, kept apart from NodeIcons.
      get
      {
        UniqueLinkedList<Icon> enumerator = new UniqueLinkedList<Icon>();
        Icon item;
        foreach(RankTreeKind item_ in this)
        {
          item = item_.GroupingNodeIcon;
          enumerator.Add(item);
        }
        return new Icons(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la GroupingNodeLabelTextStyle
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles
    {
      // Collects each item's GroupingNodeLabelTextStyle in item order, with no null test.
      get
      {
        UniqueLinkedList<TextStyle> enumerator = new UniqueLinkedList<TextStyle>();
        TextStyle item;
        foreach(RankTreeKind item_ in this)
        {
          item = item_.GroupingNodeLabelTextStyle;
          enumerator.Add(item);
        }
        return new TextStyles(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la StorageMode
    /// </summary>
    public StorageModes StorageModes
    {
      // Collects each item's StorageMode in item order, so items sharing a mode each pass it to
      // Add.
      get
      {
        UniqueLinkedList<StorageMode> enumerator = new UniqueLinkedList<StorageMode>();
        StorageMode item;
        foreach(RankTreeKind item_ in this)
        {
          item = item_.StorageMode;
          enumerator.Add(item);
        }
        return new StorageModes(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la KeyUpdatingIncomingEvent
    /// </summary>
    public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
    {
      // Reads the event from the item's underlying Node rather than from a RankTreeKind property.
      get
      {
        UniqueLinkedList<KeyUpdatingIncomingEvent> enumerator = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
        WritableNodeSet.OnlyNode node;
        foreach(RankTreeKind item in this)
        {
          // Child looks up the single child of the KeyUpdatingIncomingEvent kind declared in
          // typedRuleSet.Structure.
          node = item.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
          // Items whose node has no such child are skipped, so the result can be shorter than this
          // list: of three items where only one has the child, the result holds one event.
          if(node != null)
            enumerator.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, node));
        }
        return new KeyUpdatingIncomingEvents(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la TreeWayVertex
    /// </summary>
    public TreeWayVertices TreeWayVertices
    {
      // Gathers every matching child of every item, so the result can be longer than this list:
      // items with three and zero TreeWayVertex children give three entries, in item order and
      // then child order.
      get
      {
        UniqueLinkedList<TreeWayVertex> enumerator = new UniqueLinkedList<TreeWayVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          // Children is enumerated for each item; an item with no matching child adds nothing and
          // needs no null test, unlike the Child lookups.
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.TreeWayVertex))
          {
            node = item_;
            // Each node gets a fresh TreeWayVertex wrapper built by that type's static New
            // factory.
            enumerator.Add(TreeWayVertex.New(typedRuleSet, node));
          }
        }
        return new TreeWayVertices(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la TreeGuiVertex
    /// </summary>
    public TreeGuiVertices TreeGuiVertices
    {
      get
      {
        UniqueLinkedList<TreeGuiVertex> enumerator = new UniqueLinkedList<TreeGuiVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.TreeGuiVertex))
          {
            node = item_;
            // Same pattern with TreeGuiVertex.New, for the TreeGuiVertex children of each item.
            enumerator.Add(TreeGuiVertex.New(typedRuleSet, node));
          }
        }
        return new TreeGuiVertices(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la TreeVertex
    /// </summary>
    public TreeVertices TreeVertices
    {
      get
      {
        UniqueLinkedList<TreeVertex> enumerator = new UniqueLinkedList<TreeVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.TreeVertex))
          {
            node = item_;
            // TreeVertex nodes go through the shared _InterfaceManager.VertexNew factory instead
            // of a type-specific New, and the returned Vertex is cast to TreeVertex; any other
            // subtype from the factory would make the cast throw InvalidCastException.
            enumerator.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
          }
        }
        return new TreeVertices(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la MonoParentWayVertex
    /// </summary>
    public MonoParentWayVertices MonoParentWayVertices
    {
      get
      {
        UniqueLinkedList<MonoParentWayVertex> enumerator = new UniqueLinkedList<MonoParentWayVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
          {
            node = item_;
            // Same factory-and-cast pattern as TreeVertices, for MonoParentWayVertex children.
            enumerator.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
          }
        }
        return new MonoParentWayVertices(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la MonoParentGuiVertex
    /// </summary>
    public MonoParentGuiVertices MonoParentGuiVertices
    {
      get
      {
        UniqueLinkedList<MonoParentGuiVertex> enumerator = new UniqueLinkedList<MonoParentGuiVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
          {
            node = item_;
            // Same factory-and-cast pattern, for MonoParentGuiVertex children.
            enumerator.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
          }
        }
        return new MonoParentGuiVertices(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la MonoParentVertex
    /// </summary>
    public MonoParentVertices MonoParentVertices
    {
      get
      {
        UniqueLinkedList<MonoParentVertex> enumerator = new UniqueLinkedList<MonoParentVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.MonoParentVertex))
          {
            node = item_;
            // Same factory-and-cast pattern, for MonoParentVertex children.
            enumerator.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
          }
        }
        return new MonoParentVertices(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la DsetaClass
    /// </summary>
    public DsetaClasses DsetaClasses
    {
      get
      {
        UniqueLinkedList<DsetaClass> enumerator = new UniqueLinkedList<DsetaClass>();
        WritableNodeSet.HeapNode node;
        foreach(RankTreeKind item in this)
        {
          // Here Child yields a HeapNode rather than the OnlyNode used for the incoming events;
          // the null test still drops items without this child.
          node = item.Node.Child(typedRuleSet.Structure.DsetaClass);
          if(node != null)
            enumerator.Add(DsetaClass.New(typedRuleSet, node));
        }
        return new DsetaClasses(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la ConditionalNodeIcon
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get
      {
        UniqueLinkedList<ConditionalNodeIcon> enumerator = new UniqueLinkedList<ConditionalNodeIcon>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
          {
            node = item_;
            // Wraps every ConditionalNodeIcon child of every item, so one item can add several
            // entries.
            enumerator.Add(ConditionalNodeIcon.New(typedRuleSet, node));
          }
        }
        return new ConditionalNodeIcons(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la ConditionalNodeLabelStyle
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get
      {
        UniqueLinkedList<ConditionalNodeLabelStyle> enumerator = new UniqueLinkedList<ConditionalNodeLabelStyle>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
          {
            node = item_;
            // Same child-collection pattern, applied to ConditionalNodeLabelStyle.
            enumerator.Add(ConditionalNodeLabelStyle.New(typedRuleSet, node));
          }
        }
        return new ConditionalNodeLabelStyles(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la Vertex
    /// </summary>
    public Vertices Vertices
    {
      get
      {
        UniqueLinkedList<Vertex> enumerator = new UniqueLinkedList<Vertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.Vertex))
          {
            node = item_;
            // The only VertexNew call in this class without a cast, so the list takes whatever
            // Vertex subtype the factory builds for each Vertex child.
            enumerator.Add(_InterfaceManager.VertexNew(typedRuleSet, node));
          }
        }
        return new Vertices(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la WayVertex
    /// </summary>
    public WayVertices WayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> enumerator = new UniqueLinkedList<WayVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.WayVertex))
          {
            node = item_;
            // Cast to WayVertex, so the factory must return that type for WayVertex children.
            enumerator.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
          }
        }
        return new WayVertices(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la GuiVertex
    /// </summary>
    public GuiVertices GuiVertices
    {
      get
      {
        UniqueLinkedList<GuiVertex> enumerator = new UniqueLinkedList<GuiVertex>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.GuiVertex))
          {
            node = item_;
            // Cast to GuiVertex, so the factory must return that type for GuiVertex children.
            enumerator.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
          }
        }
        return new GuiVertices(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la InsertingIncomingEvent
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get
      {
        UniqueLinkedList<InsertingIncomingEvent> enumerator = new UniqueLinkedList<InsertingIncomingEvent>();
        WritableNodeSet.OnlyNode node;
        foreach(RankTreeKind item in this)
        {
          // Same single-child lookup as KeyUpdatingIncomingEvents, for InsertingIncomingEvent;
          // items without it are skipped.
          node = item.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          if(node != null)
            enumerator.Add(InsertingIncomingEvent.New(typedRuleSet, node));
        }
        return new InsertingIncomingEvents(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la DeletingIncomingEvent
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get
      {
        UniqueLinkedList<DeletingIncomingEvent> enumerator = new UniqueLinkedList<DeletingIncomingEvent>();
        WritableNodeSet.OnlyNode node;
        foreach(RankTreeKind item in this)
        {
          // Same single-child lookup for DeletingIncomingEvent; items without it are skipped.
          node = item.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          if(node != null)
            enumerator.Add(DeletingIncomingEvent.New(typedRuleSet, node));
        }
        return new DeletingIncomingEvents(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la UpdatingIncomingEvent
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get
      {
        UniqueLinkedList<UpdatingIncomingEvent> enumerator = new UniqueLinkedList<UpdatingIncomingEvent>();
        WritableNodeSet.OnlyNode node;
        foreach(RankTreeKind item in this)
        {
          // Same single-child lookup for UpdatingIncomingEvent; items without it are skipped.
          node = item.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          if(node != null)
            enumerator.Add(UpdatingIncomingEvent.New(typedRuleSet, node));
        }
        return new UpdatingIncomingEvents(typedRuleSet, enumerator);
      }
    }
    /// <summary>
    /// Accès à la Printing
    /// </summary>
    public Printings Printings
    {
      get
      {
        UniqueLinkedList<Printing> enumerator = new UniqueLinkedList<Printing>();
        WritableNodeSet.TreeNode node;
        foreach(RankTreeKind item in this)
        {
          foreach(WritableNodeSet.TreeNode item_ in item.Node.Children(typedRuleSet.Structure.Printing))
          {
            node = item_;
            // Each Printing child node is wrapped through Printing.New; items with several
            // printings add each of them in child order.
            enumerator.Add(Printing.New(typedRuleSet, node));
          }
        }
        return new Printings(typedRuleSet, enumerator);
      }
    }
  }
}
