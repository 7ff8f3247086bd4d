/*
 * Exposes a list of BaseLinkKind entries tied to one TypedRuleSet as columns of their properties.
 * Scalar getters return a plain List with one value per entry, in enumeration order. Relation
 * getters gather each entry's linked object into a new typed list. Child getters walk each entry's
 * Node for children of a kind taken from typedRuleSet.Structure and wrap each one as a typed
 * object. Each SetXAcrossList writes one value to every entry inside a single TypedRuleSetBuffer,
 * and Send follows the loop. Each SortByX orders entries by one string property through the
 * inherited Sort.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

#pragma warning disable

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class BaseLinkKinds : __TypedRuleSetObjectList<BaseLinkKind>
  {
    internal BaseLinkKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseLinkKind> enumerator) : base(typedRuleSet, enumerator) {  }
    
    internal BaseLinkKinds(TypedRuleSet typedRuleSet, List<BaseLinkKind> enumerator) : base(typedRuleSet, enumerator) {  }

    /// <summary>
    /// This is the relation-getter pattern. Each entry contributes its Config as read, with no null
    /// check, and the new Configs shares this list's rule set.
    /// </summary>
    public Configs Configs
    {
      get
      {
        UniqueLinkedList<Config> entities = new UniqueLinkedList<Config>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.Config);
        }

        return new Configs(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// Every entry adds exactly one value and List keeps duplicates, so index i of the result
    /// matches the i-th entry of this list. The other scalar getters below follow the same rule.
    /// </summary>
    public List<string> Codes
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.Code);
        }

        return entities;
      }
    }

    /// <summary>
    /// string.Compare is culture-sensitive and ranks null before any string, so entries without a
    /// Code come first. For example, codes "b", null, "a" become null, "a", "b". The cast relies on
    /// the inherited Sort producing a BaseLinkKinds.
    /// </summary>
    public BaseLinkKinds SortByCode()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.Code, baseLinkKind2.Code));
    }

    public List<bool> AreTypedConstantsGenerateds
    {
      get
      {
        List<bool> entities = new List<bool>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.AreTypedConstantsGenerated);
        }

        return entities;
      }
    }

    /// <summary>
    /// All writes go through the one buffer opened here. Send runs only after every entry has been
    /// set, so an exception mid-loop skips Send while using still disposes the buffer. On an empty
    /// list the loop does nothing, but Send is still called.
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.AreTypedConstantsGenerated = value;
        }

        buffer.Send();
      }
    }

    public List<string> Names
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.Name);
        }

        return entities;
      }
    }

    /// <summary>
    /// Follows the same single-buffer pattern as SetAreTypedConstantsGeneratedAcrossList, writing
    /// one shared Name to every entry.
    /// </summary>
    public void SetNameAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.Name = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Orders by Name using the same null-first, culture-aware string.Compare as SortByCode.
    /// </summary>
    public BaseLinkKinds SortByName()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.Name, baseLinkKind2.Name));
    }

    public List<string> NodeNameFormulas
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.NodeNameFormula);
        }

        return entities;
      }
    }

    /// <summary>
    /// Writes the same formula to every entry inside one buffer, with one Send after the loop.
    /// </summary>
    public void SetNodeNameFormulaAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.NodeNameFormula = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Entries whose NodeNameFormula is null sort ahead of all others, as in SortByCode.
    /// </summary>
    public BaseLinkKinds SortByNodeNameFormula()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.NodeNameFormula, baseLinkKind2.NodeNameFormula));
    }

    public List<string> Headers
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.Header);
        }

        return entities;
      }
    }

    public void SetHeaderAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.Header = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Compares Header values with string.Compare, so a null Header sorts first.
    /// </summary>
    public BaseLinkKinds SortByHeader()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.Header, baseLinkKind2.Header));
    }

    public List<string> Descriptions
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.Description);
        }

        return entities;
      }
    }

    /// <summary>
    /// Writes one Description to every entry using the shared buffer-then-Send sequence.
    /// </summary>
    public void SetDescriptionAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.Description = value;
        }

        buffer.Send();
      }
    }

    public BaseLinkKinds SortByDescription()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.Description, baseLinkKind2.Description));
    }

    public List<string> NodeLabelFormulas
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.NodeLabelFormula);
        }

        return entities;
      }
    }

    public void SetNodeLabelFormulaAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.NodeLabelFormula = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Orders by NodeLabelFormula. Null formulas come first under string.Compare.
    /// </summary>
    public BaseLinkKinds SortByNodeLabelFormula()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.NodeLabelFormula, baseLinkKind2.NodeLabelFormula));
    }

    public List<string> NodeTooltips
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.NodeTooltip);
        }

        return entities;
      }
    }

    /// <summary>
    /// Writes the same NodeTooltip to every entry; Send follows the loop once.
    /// </summary>
    public void SetNodeTooltipAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.NodeTooltip = value;
        }

        buffer.Send();
      }
    }

    public BaseLinkKinds SortByNodeTooltip()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.NodeTooltip, baseLinkKind2.NodeTooltip));
    }

    public List<string> GroupingNodeCodes
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.GroupingNodeCode);
        }

        return entities;
      }
    }

    /// <summary>
    /// Writes one GroupingNodeCode to every entry inside a single buffer scope.
    /// </summary>
    public void SetGroupingNodeCodeAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.GroupingNodeCode = value;
        }

        buffer.Send();
      }
    }

    public BaseLinkKinds SortByGroupingNodeCode()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.GroupingNodeCode, baseLinkKind2.GroupingNodeCode));
    }

    public List<string> GroupingNodeLabels
    {
      get
      {
        List<string> entities = new List<string>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.GroupingNodeLabel);
        }

        return entities;
      }
    }

    /// <summary>
    /// Writes one GroupingNodeLabel to every entry inside a single buffer scope.
    /// </summary>
    public void SetGroupingNodeLabelAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.GroupingNodeLabel = value;
        }

        buffer.Send();
      }
    }

    public BaseLinkKinds SortByGroupingNodeLabel()
    {
      return (BaseLinkKinds)Sort((baseLinkKind1, baseLinkKind2) => string.Compare(baseLinkKind1.GroupingNodeLabel, baseLinkKind2.GroupingNodeLabel));
    }

    /// <summary>
    /// Returns one bool per entry in enumeration order, so it lines up index by index with Names or
    /// Codes read from the same list.
    /// </summary>
    public List<bool> IsReferenceDatas
    {
      get
      {
        List<bool> entities = new List<bool>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.IsReferenceData);
        }

        return entities;
      }
    }

    /// <summary>
    /// Sets IsReferenceData on every entry inside one buffer scope and calls Send after the last
    /// write.
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.IsReferenceData = value;
        }

        buffer.Send();
      }
    }

    public List<bool> BreaksOnSuccessfulCombinationCheckings
    {
      get
      {
        List<bool> entities = new List<bool>();

        foreach(BaseLinkKind entity in this)
        {
          entities.Add(entity.BreaksOnSuccessfulCombinationChecking);
        }

        return entities;
      }
    }

    /// <summary>
    /// Same buffer pattern; on an empty list nothing is assigned but Send still runs.
    /// </summary>
    public void SetBreaksOnSuccessfulCombinationCheckingAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach(BaseLinkKind entity in this)
        {
          entity.BreaksOnSuccessfulCombinationChecking = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Relation getter: each entry's LazyLoading is added with no null check, and the result shares
    /// this list's rule set.
    /// </summary>
    public LazyLoadings LazyLoadings
    {
      get
      {
        UniqueLinkedList<LazyLoading> entities = new UniqueLinkedList<LazyLoading>();

        foreach(BaseLinkKind entity in this)
        {
          LazyLoading relation = entity.LazyLoading;
          entities.Add(relation);
        }

        return new LazyLoadings(this.typedRuleSet, entities);
      }
    }

    public MigrationBehaviours MigrationBehaviours
    {
      get
      {
        UniqueLinkedList<MigrationBehaviour> entities = new UniqueLinkedList<MigrationBehaviour>();

        foreach(BaseLinkKind entity in this)
        {
          MigrationBehaviour relation = entity.MigrationBehaviour;
          entities.Add(relation);
        }

        return new MigrationBehaviours(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// NodeIcons and GroupingNodeIcons both produce Icons lists, but they read two different
    /// properties of each entry.
    /// </summary>
    public Icons NodeIcons
    {
      get
      {
        UniqueLinkedList<Icon> entities = new UniqueLinkedList<Icon>();

        foreach(BaseLinkKind entity in this)
        {
          Icon relation = entity.NodeIcon;
          entities.Add(relation);
        }

        return new Icons(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// NodeLabelTextStyles and GroupingNodeLabelTextStyles both produce TextStyles lists, each read
    /// from its own property on every entry.
    /// </summary>
    public TextStyles NodeLabelTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> entities = new UniqueLinkedList<TextStyle>();

        foreach(BaseLinkKind entity in this)
        {
          TextStyle relation = entity.NodeLabelTextStyle;
          entities.Add(relation);
        }

        return new TextStyles(this.typedRuleSet, entities);
      }
    }

    public Icons GroupingNodeIcons
    {
      get
      {
        UniqueLinkedList<Icon> entities = new UniqueLinkedList<Icon>();

        foreach(BaseLinkKind entity in this)
        {
          Icon relation = entity.GroupingNodeIcon;
          entities.Add(relation);
        }

        return new Icons(this.typedRuleSet, entities);
      }
    }

    public TextStyles GroupingNodeLabelTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> entities = new UniqueLinkedList<TextStyle>();

        foreach(BaseLinkKind entity in this)
        {
          TextStyle relation = entity.GroupingNodeLabelTextStyle;
          entities.Add(relation);
        }

        return new TextStyles(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// Gathers each entry's StorageMode into a new StorageModes list bound to the same rule set.
    /// </summary>
    public StorageModes StorageModes
    {
      get
      {
        UniqueLinkedList<StorageMode> entities = new UniqueLinkedList<StorageMode>();

        foreach(BaseLinkKind entity in this)
        {
          StorageMode relation = entity.StorageMode;
          entities.Add(relation);
        }

        return new StorageModes(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// Child-getter pattern: for every entry, each child of entry.Node under the KeyKind structure
    /// element is wrapped by KeyKind.New. An entry with three such children adds three items and
    /// one with none adds nothing, and the results of all entries are flattened into one list.
    /// </summary>
    public KeyKinds KeyKinds
    {
      get
      {
        UniqueLinkedList<KeyKind> entities = new UniqueLinkedList<KeyKind>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.KeyKind))
          {
            entities.Add(KeyKind.New(this.typedRuleSet, node));
          }
        }

        return new KeyKinds(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// Flattens the LinkWayVertex children of every entry's node into one list, wrapping each
    /// through LinkWayVertex.New.
    /// </summary>
    public LinkWayVertices LinkWayVertices
    {
      get
      {
        UniqueLinkedList<LinkWayVertex> entities = new UniqueLinkedList<LinkWayVertex>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.LinkWayVertex))
          {
            entities.Add(LinkWayVertex.New(this.typedRuleSet, node));
          }
        }

        return new LinkWayVertices(this.typedRuleSet, entities);
      }
    }

    /// <summary>
    /// Flattens the LinkGuiVertex children of every entry's node, wrapping each through
    /// LinkGuiVertex.New.
    /// </summary>
    public LinkGuiVertices LinkGuiVertices
    {
      get
      {
        UniqueLinkedList<LinkGuiVertex> entities = new UniqueLinkedList<LinkGuiVertex>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.LinkGuiVertex))
          {
            entities.Add(LinkGuiVertex.New(this.typedRuleSet, node));
          }
        }

        return new LinkGuiVertices(this.typedRuleSet, entities);
      }
    }

    public LinkVertices LinkVertices
    {
      get
      {
        UniqueLinkedList<LinkVertex> entities = new UniqueLinkedList<LinkVertex>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.LinkVertex))
          {
            // Wraps nodes through the shared factory _InterfaceManager.VertexNew rather than a
            // type-specific New. The cast throws InvalidCastException if the factory returns
            // something other than a LinkVertex for a node.
            entities.Add((LinkVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
          }
        }

        return new LinkVertices(this.typedRuleSet, entities);
      }
    }

    public DsetaClasses DsetaClasses
    {
      get
      {
        UniqueLinkedList<DsetaClass> entities = new UniqueLinkedList<DsetaClass>();
        
        foreach (BaseLinkKind entity in this)
        {
          // Uses Child, not Children, so each entry yields at most one node. When that child is
          // null the entry is skipped, so the result can be shorter than this list.
          HeapNode node = entity.Node.Child(this.typedRuleSet.Structure.DsetaClass);

          if (node != null)
          {
            entities.Add(DsetaClass.New(this.typedRuleSet, node));
          }
        }

        return new DsetaClasses(this.typedRuleSet, entities);
      }
    }

    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get
      {
        UniqueLinkedList<ConditionalNodeIcon> entities = new UniqueLinkedList<ConditionalNodeIcon>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon))
          {
            entities.Add(ConditionalNodeIcon.New(this.typedRuleSet, node));
          }
        }

        // Flattens the ConditionalNodeIcon children of every entry, wrapping each via
        // ConditionalNodeIcon.New.
        return new ConditionalNodeIcons(this.typedRuleSet, entities);
      }
    }

    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get
      {
        UniqueLinkedList<ConditionalNodeLabelStyle> entities = new UniqueLinkedList<ConditionalNodeLabelStyle>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle))
          {
            entities.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, node));
          }
        }

        // Flattens the ConditionalNodeLabelStyle children of every entry, wrapping each via
        // ConditionalNodeLabelStyle.New.
        return new ConditionalNodeLabelStyles(this.typedRuleSet, entities);
      }
    }

    public Vertices Vertices
    {
      get
      {
        UniqueLinkedList<Vertex> entities = new UniqueLinkedList<Vertex>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.Vertex))
          {
            // Unlike the getters for the more specific vertex kinds, this one adds the factory's
            // Vertex without a cast, so whatever concrete type VertexNew builds is kept as is.
            entities.Add(_InterfaceManager.VertexNew(this.typedRuleSet, node));
          }
        }

        return new Vertices(this.typedRuleSet, entities);
      }
    }

    public WayVertices WayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> entities = new UniqueLinkedList<WayVertex>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.WayVertex))
          {
            // The cast to WayVertex throws if VertexNew returns a different kind for a WayVertex
            // child node.
            entities.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
          }
        }

        return new WayVertices(this.typedRuleSet, entities);
      }
    }

    public GuiVertices GuiVertices
    {
      get
      {
        UniqueLinkedList<GuiVertex> entities = new UniqueLinkedList<GuiVertex>();

        foreach (BaseLinkKind entity in this)
        {
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.GuiVertex))
          {
            // The cast to GuiVertex throws if VertexNew returns a different kind for a GuiVertex
            // child node.
            entities.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
          }
        }

        return new GuiVertices(this.typedRuleSet, entities);
      }
    }

    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get
      {
        UniqueLinkedList<InsertingIncomingEvent> entities = new UniqueLinkedList<InsertingIncomingEvent>();

        foreach (BaseLinkKind entity in this)
        {
          // Each entry has at most one InsertingIncomingEvent child; entries without one are
          // skipped rather than adding a null.
          OnlyNode node = entity.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);

          if (node != null)
          {
            entities.Add(InsertingIncomingEvent.New(this.typedRuleSet, node));
          }
        }

        return new InsertingIncomingEvents(this.typedRuleSet, entities);
      }
    }

    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get
      {
        UniqueLinkedList<DeletingIncomingEvent> entities = new UniqueLinkedList<DeletingIncomingEvent>();

        foreach (BaseLinkKind entity in this)
        {
          // Works like InsertingIncomingEvents, reading the optional DeletingIncomingEvent child
          // and skipping entries where it is null.
          OnlyNode node = entity.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);

          if (node != null)
          {
            entities.Add(DeletingIncomingEvent.New(this.typedRuleSet, node));
          }
        }

        return new DeletingIncomingEvents(this.typedRuleSet, entities);
      }
    }

    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get
      {
        UniqueLinkedList<UpdatingIncomingEvent> entities = new UniqueLinkedList<UpdatingIncomingEvent>();

        foreach (BaseLinkKind entity in this)
        {
          // Works like InsertingIncomingEvents, reading the optional UpdatingIncomingEvent child
          // and skipping entries where it is null.
          OnlyNode node = entity.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);

          if (node != null)
          {
            entities.Add(UpdatingIncomingEvent.New(this.typedRuleSet, node));
          }
        }

        return new UpdatingIncomingEvents(this.typedRuleSet, entities);
      }
    }

    public Printings Printings
    {
      get
      {
        UniqueLinkedList<Printing> entities = new UniqueLinkedList<Printing>();

        foreach (BaseLinkKind entity in this)
        {
          // Any number of Printing children per entry are wrapped via Printing.New and flattened
          // into one list across all entries.
          foreach (TreeNode node in entity.Node.Children(this.typedRuleSet.Structure.Printing))
          {
            entities.Add(Printing.New(this.typedRuleSet, node));
          }
        }

        return new Printings(this.typedRuleSet, entities);
      }
    }
  }
}
