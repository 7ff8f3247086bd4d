using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Liste d'éléments de type <see cref="ModeMonoParentKind"/>.<br />
  ///
  /// </summary>
  public class ModeMonoParentKinds : __TypedRuleSetObjectList<ModeMonoParentKind> {

    //--------------------------------------------------------------------------
    // Constructeurs
    //

    internal ModeMonoParentKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeMonoParentKind> enumerator) : base(typedRuleSet, enumerator) {}

    /// <summary>
    /// This overload takes a plain List instead of a UniqueLinkedList. Both overloads pass their
    /// arguments to the base constructor unchanged.
    /// </summary>
    internal ModeMonoParentKinds(TypedRuleSet typedRuleSet, List<ModeMonoParentKind> enumerator) : base(typedRuleSet, enumerator) { }

    //--------------------------------------------------------------------------
    // Propriétés
    //

    /// <summary>
    /// <see cref="Dseta.TypedRuleSet.Config"/> parents en double dans leur ordre de la table d'origine.<br />
    /// Liste du parent de chaque élément de la table d'origine.<br />
    /// De même longueur et de même placement que les éléments d'origine.<br />
    ///
    /// </summary>
    public Configs Configs {
      get {
        List<Config> list = new List<Config>();

        // There is one Add call per element, in the order the elements are enumerated, and the
        // collected parents are wrapped with the same typedRuleSet as this list.
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.Config);
        }

        return new Configs(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.Code"/>.<br />
    ///
    /// </summary>
    public List<string> Codes {
      get {
        // A new list is built on every read. It has the same length and order as this list and is
        // empty when this list is empty. Editing it changes no element.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.Code);
        }

        return list;
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.Code"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByCode() {
      // This two-string overload of string.Compare is culture-sensitive. A null Code sorts before
      // any non-null Code, and two nulls compare equal. The explicit cast throws
      // InvalidCastException if Sort returns an object that is not a ModeMonoParentKinds.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.Code, modeMonoParentKind2.Code); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.Implemented"/>.<br />
    ///
    /// </summary>
    public List<bool> Implementeds {
      get {
        // Built anew on each read, one bool per element in list order. Each read walks the whole
        // list again.
        List<bool> list = new List<bool>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.Implemented);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte toutes les <see cref="ModeMonoParentKind.Implemented"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetImplementedAcrossList(bool value) {
      // The buffer is opened before the first assignment so that every setter in the loop runs
      // inside it. Send is reached only after the last assignment returns. An exception thrown by
      // a setter skips Send and goes straight to the buffer's Dispose at the end of the using
      // block. An empty list still opens the buffer and calls Send with nothing assigned.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.Implemented = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.AreTypedConstantsGenerated"/>.<br />
    ///
    /// </summary>
    public List<bool> AreTypedConstantsGenerateds {
      get {
        // Built anew on each read, one bool per element in list order.
        List<bool> list = new List<bool>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.AreTypedConstantsGenerated);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte toutes les <see cref="ModeMonoParentKind.AreTypedConstantsGenerated"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value) {
      // Same buffered pattern as SetImplementedAcrossList: one buffer around the whole loop, with
      // Send only after every element has been assigned.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.AreTypedConstantsGenerated = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.Name"/>.<br />
    ///
    /// </summary>
    public List<string> Names {
      get {
        // Built anew on each read, one Name per element in list order, with nulls kept in place.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.Name);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte tous les <see cref="ModeMonoParentKind.Name"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetNameAcrossList(string value) {
      // One buffer spans the loop. Send runs only if no Name assignment throws, and every element
      // receives the same string reference, null included.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.Name = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.Name"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByName() {
      // Same comparison rules as SortByCode, applied to Name: culture-sensitive, nulls first, and
      // the cast throws if Sort's result is of another type.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.Name, modeMonoParentKind2.Name); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.NodeNameFormula"/>.<br />
    ///
    /// </summary>
    public List<string> NodeNameFormulas {
      get {
        // Built anew on each read, one NodeNameFormula per element in list order.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.NodeNameFormula);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte tous les <see cref="ModeMonoParentKind.NodeNameFormula"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetNodeNameFormulaAcrossList(string value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last
      // NodeNameFormula assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.NodeNameFormula = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.NodeNameFormula"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByNodeNameFormula() {
      // Same comparison rules as SortByCode, applied to NodeNameFormula.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.NodeNameFormula, modeMonoParentKind2.NodeNameFormula); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.Header"/>.<br />
    ///
    /// </summary>
    public List<string> Headers {
      get {
        // Built anew on each read, one Header per element in list order.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.Header);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte tous les <see cref="ModeMonoParentKind.Header"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetHeaderAcrossList(string value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last Header
      // assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.Header = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.Header"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByHeader() {
      // Same comparison rules as SortByCode, applied to Header.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.Header, modeMonoParentKind2.Header); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.Description"/>.<br />
    ///
    /// </summary>
    public List<string> Descriptions {
      get {
        // Built anew on each read, one Description per element in list order.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.Description);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte toutes les <see cref="ModeMonoParentKind.Description"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetDescriptionAcrossList(string value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last
      // Description assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.Description = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.Description"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByDescription() {
      // Same comparison rules as SortByCode, applied to Description.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.Description, modeMonoParentKind2.Description); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.NodeLabelFormula"/>.<br />
    ///
    /// </summary>
    public List<string> NodeLabelFormulas {
      get {
        // Built anew on each read, one NodeLabelFormula per element in list order.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.NodeLabelFormula);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte tous les <see cref="ModeMonoParentKind.NodeLabelFormula"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetNodeLabelFormulaAcrossList(string value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last
      // NodeLabelFormula assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.NodeLabelFormula = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.NodeLabelFormula"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByNodeLabelFormula() {
      // Same comparison rules as SortByCode, applied to NodeLabelFormula.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.NodeLabelFormula, modeMonoParentKind2.NodeLabelFormula); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.NodeTooltip"/>.<br />
    ///
    /// </summary>
    public List<string> NodeTooltips {
      get {
        // Built anew on each read, one NodeTooltip per element in list order.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.NodeTooltip);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte tous les <see cref="ModeMonoParentKind.NodeTooltip"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetNodeTooltipAcrossList(string value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last
      // NodeTooltip assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.NodeTooltip = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.NodeTooltip"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByNodeTooltip() {
      // Same comparison rules as SortByCode, applied to NodeTooltip.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.NodeTooltip, modeMonoParentKind2.NodeTooltip); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.GroupingNodeCode"/>.<br />
    ///
    /// </summary>
    public List<string> GroupingNodeCodes {
      get {
        // Built anew on each read, one GroupingNodeCode per element in list order.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.GroupingNodeCode);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte tous les <see cref="ModeMonoParentKind.GroupingNodeCode"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetGroupingNodeCodeAcrossList(string value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last
      // GroupingNodeCode assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.GroupingNodeCode = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.GroupingNodeCode"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByGroupingNodeCode() {
      // Same comparison rules as SortByCode, applied to GroupingNodeCode.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.GroupingNodeCode, modeMonoParentKind2.GroupingNodeCode); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.GroupingNodeLabel"/>.<br />
    ///
    /// </summary>
    public List<string> GroupingNodeLabels {
      get {
        // Built anew on each read, one GroupingNodeLabel per element in list order.
        List<string> list = new List<string>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.GroupingNodeLabel);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte tous les <see cref="ModeMonoParentKind.GroupingNodeLabel"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetGroupingNodeLabelAcrossList(string value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last
      // GroupingNodeLabel assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.GroupingNodeLabel = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Trie la list suivant les <see cref="ModeMonoParentKind.GroupingNodeLabel"/>.<br />
    ///
    /// </summary>
    public ModeMonoParentKinds SortByGroupingNodeLabel() {
      // Same comparison rules as SortByCode, applied to GroupingNodeLabel.
      return (ModeMonoParentKinds)Sort((modeMonoParentKind1, modeMonoParentKind2) => { return string.Compare(modeMonoParentKind1.GroupingNodeLabel, modeMonoParentKind2.GroupingNodeLabel); });
    }

    /// <summary>
    /// Liste des <see cref="ModeMonoParentKind.IsReferenceData"/>.<br />
    ///
    /// </summary>
    public List<bool> IsReferenceDatas {
      get {
        // Built anew on each read, one bool per element in list order.
        List<bool> list = new List<bool>();

        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          list.Add(modeMonoParentKind.IsReferenceData);
        }

        return list;
      }
    }

    /// <summary>
    /// Affecte toutes les <see cref="ModeMonoParentKind.IsReferenceData"/> de la liste avec la valeur spécifiée.<br />
    ///
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value) {
      // Same buffered pattern: one buffer around the loop, and Send only after the last
      // IsReferenceData assignment.
      using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          modeMonoParentKind.IsReferenceData = value;
        }

        buffer.Send();
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.BaseMonoParentKind"/> de chaque élément.<br />
    ///
    /// </summary>
    public BaseMonoParentKinds BaseMonoParentKinds {
      get {
        UniqueLinkedList<BaseMonoParentKind> list = new UniqueLinkedList<BaseMonoParentKind>();

        BaseMonoParentKind link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // The link is passed to Add without a null check, so there is one Add call per element,
          // in enumeration order.
          link = modeMonoParentKind.BaseMonoParentKind;

          list.Add(link);
        }

        return new BaseMonoParentKinds(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.Icon"/> de chaque élément.<br />
    ///
    /// </summary>
    public Icons NodeIcons {
      get {
        UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();

        Icon link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // One Add call per element with NodeIcon as returned, with no null check.
          link = modeMonoParentKind.NodeIcon;

          list.Add(link);
        }

        return new Icons(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.TextStyle"/> de chaque élément.<br />
    ///
    /// </summary>
    public TextStyles NodeLabelTextStyles {
      get {
        UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();

        TextStyle link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // One Add call per element with NodeLabelTextStyle as returned, with no null check.
          link = modeMonoParentKind.NodeLabelTextStyle;

          list.Add(link);
        }

        return new TextStyles(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.Icon"/> de chaque élément.<br />
    ///
    /// </summary>
    public Icons GroupingNodeIcons {
      get {
        UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();

        Icon link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // One Add call per element with GroupingNodeIcon as returned, with no null check.
          link = modeMonoParentKind.GroupingNodeIcon;

          list.Add(link);
        }

        return new Icons(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.TextStyle"/> de chaque élément.<br />
    ///
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles {
      get {
        UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();

        TextStyle link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // One Add call per element with GroupingNodeLabelTextStyle as returned, with no null
          // check.
          link = modeMonoParentKind.GroupingNodeLabelTextStyle;

          list.Add(link);
        }

        return new TextStyles(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.StorageMode"/> de chaque élément.<br />
    ///
    /// </summary>
    public StorageModes StorageModes {
      get {
        UniqueLinkedList<StorageMode> list = new UniqueLinkedList<StorageMode>();

        StorageMode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // One Add call per element with StorageMode as returned, with no null check.
          link = modeMonoParentKind.StorageMode;

          list.Add(link);
        }

        return new StorageModes(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.Kind"/> de chaque élément.<br />
    ///
    /// </summary>
    public Kinds ParentKinds {
      get {
        UniqueLinkedList<Kind> list = new UniqueLinkedList<Kind>();

        Kind link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // One Add call per element with ParentKind as returned, with no null check.
          link = modeMonoParentKind.ParentKind;

          list.Add(link);
        }

        return new Kinds(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.MonoParentWayVertex"/> de chaque élément.<br />
    ///
    /// </summary>
    public MonoParentWayVertices MonoParentWayVertices {
      get {
        UniqueLinkedList<MonoParentWayVertex> list = new UniqueLinkedList<MonoParentWayVertex>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Every child of this kind must be a TreeNode, or the cast throws InvalidCastException.
          // The same holds for the cast of VertexNew's result to MonoParentWayVertex. An element
          // with no such child adds nothing, and one with three children adds three, so positions
          // in the result do not line up with this list.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex)) {
            link = (TreeNode)node;

            list.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, link));
          }
        }

        return new MonoParentWayVertices(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.MonoParentGuiVertex"/> de chaque élément.<br />
    ///
    /// </summary>
    public MonoParentGuiVertices MonoParentGuiVertices {
      get {
        UniqueLinkedList<MonoParentGuiVertex> list = new UniqueLinkedList<MonoParentGuiVertex>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Same walk as MonoParentWayVertices: each child is cast to TreeNode, and VertexNew's
          // result is cast to MonoParentGuiVertex. Either cast throws InvalidCastException on a
          // mismatch.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex)) {
            link = (TreeNode)node;

            list.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, link));
          }
        }

        return new MonoParentGuiVertices(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.MonoParentVertex"/> de chaque élément.<br />
    ///
    /// </summary>
    public MonoParentVertices MonoParentVertices {
      get {
        UniqueLinkedList<MonoParentVertex> list = new UniqueLinkedList<MonoParentVertex>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Same walk as MonoParentWayVertices: each child is cast to TreeNode, and VertexNew's
          // result is cast to MonoParentVertex.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.MonoParentVertex)) {
            link = (TreeNode)node;

            list.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, link));
          }
        }

        return new MonoParentVertices(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.DsetaClass"/> de chaque élément.<br />
    ///
    /// </summary>
    public DsetaClasses DsetaClasses {
      get {
        UniqueLinkedList<DsetaClass> list = new UniqueLinkedList<DsetaClass>();

        HeapNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Child yields null when an element has no such child. That element is then skipped, so
          // the result may be shorter than this list. For example, five elements of which two have
          // a child give two entries.
          link = modeMonoParentKind.Node.Child(typedRuleSet.Structure.DsetaClass);
          if (link != null) {
            list.Add(DsetaClass.New(typedRuleSet, link));
          }
        }

        return new DsetaClasses(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.ConditionalNodeIcon"/> de chaque élément.<br />
    ///
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons {
      get {
        UniqueLinkedList<ConditionalNodeIcon> list = new UniqueLinkedList<ConditionalNodeIcon>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Each child is cast to TreeNode before ConditionalNodeIcon.New. A child of another node
          // type throws InvalidCastException.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
            link = (TreeNode)node;

            list.Add(ConditionalNodeIcon.New(typedRuleSet, link));
          }
        }

        return new ConditionalNodeIcons(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.ConditionalNodeLabelStyle"/> de chaque élément.<br />
    ///
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
      get {
        UniqueLinkedList<ConditionalNodeLabelStyle> list = new UniqueLinkedList<ConditionalNodeLabelStyle>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Each child is cast to TreeNode before ConditionalNodeLabelStyle.New, with the same
          // cast rule as ConditionalNodeIcons.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
            link = (TreeNode)node;

            list.Add(ConditionalNodeLabelStyle.New(typedRuleSet, link));
          }
        }

        return new ConditionalNodeLabelStyles(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.Vertex"/> de chaque élément.<br />
    ///
    /// </summary>
    public Vertices Vertices {
      get {
        UniqueLinkedList<Vertex> list = new UniqueLinkedList<Vertex>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // No downcast here: VertexNew's result is added as a Vertex directly, so only the
          // TreeNode cast can throw.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.Vertex)) {
            link = (TreeNode)node;

            list.Add(_InterfaceManager.VertexNew(typedRuleSet, link));
          }
        }

        return new Vertices(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.WayVertex"/> de chaque élément.<br />
    ///
    /// </summary>
    public WayVertices WayVertices {
      get {
        UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Same walk as MonoParentWayVertices: VertexNew's result is cast to WayVertex.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.WayVertex)) {
            link = (TreeNode)node;

            list.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, link));
          }
        }

        return new WayVertices(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.GuiVertex"/> de chaque élément.<br />
    ///
    /// </summary>
    public GuiVertices GuiVertices {
      get {
        UniqueLinkedList<GuiVertex> list = new UniqueLinkedList<GuiVertex>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Same walk as MonoParentWayVertices: VertexNew's result is cast to GuiVertex.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.GuiVertex)) {
            link = (TreeNode)node;

            list.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, link));
          }
        }

        return new GuiVertices(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.InsertingIncomingEvent"/> de chaque élément.<br />
    ///
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents {
      get {
        UniqueLinkedList<InsertingIncomingEvent> list = new UniqueLinkedList<InsertingIncomingEvent>();

        OnlyNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // A null Child means the element has no InsertingIncomingEvent, and it contributes
          // nothing to the result.
          link = modeMonoParentKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          if (link != null) {
            list.Add(InsertingIncomingEvent.New(typedRuleSet, link));
          }
        }

        return new InsertingIncomingEvents(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.DeletingIncomingEvent"/> de chaque élément.<br />
    ///
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents {
      get {
        UniqueLinkedList<DeletingIncomingEvent> list = new UniqueLinkedList<DeletingIncomingEvent>();

        OnlyNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // A null Child means the element has no DeletingIncomingEvent, and it contributes
          // nothing to the result.
          link = modeMonoParentKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          if (link != null) {
            list.Add(DeletingIncomingEvent.New(typedRuleSet, link));
          }
        }

        return new DeletingIncomingEvents(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.UpdatingIncomingEvent"/> de chaque élément.<br />
    ///
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents {
      get {
        UniqueLinkedList<UpdatingIncomingEvent> list = new UniqueLinkedList<UpdatingIncomingEvent>();

        OnlyNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // A null Child means the element has no UpdatingIncomingEvent, and it contributes
          // nothing to the result.
          link = modeMonoParentKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          if (link != null) {
            list.Add(UpdatingIncomingEvent.New(typedRuleSet, link));
          }
        }

        return new UpdatingIncomingEvents(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.Printing"/> de chaque élément.<br />
    ///
    /// </summary>
    public Printings Printings {
      get {
        UniqueLinkedList<Printing> list = new UniqueLinkedList<Printing>();

        TreeNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Each child is cast to TreeNode before Printing.New, with the same cast rule as
          // ConditionalNodeIcons.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.Printing)) {
            link = (TreeNode)node;

            list.Add(Printing.New(typedRuleSet, link));
          }
        }

        return new Printings(typedRuleSet, list);
      }
    }

    /// <summary>
    /// Liste exhaustive des <see cref="Dseta.TypedRuleSet.ModeGenesis"/> de chaque élément.<br />
    ///
    /// </summary>
    public ModeGeneses ModeGeneses {
      get {
        UniqueLinkedList<ModeGenesis> list = new UniqueLinkedList<ModeGenesis>();

        LinkNode link;
        foreach (ModeMonoParentKind modeMonoParentKind in this) {
          // Children of this link kind are cast to LinkNode rather than TreeNode, and any other
          // node type throws InvalidCastException.
          foreach (Node node in modeMonoParentKind.Node.Children(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind)) {
            link = (LinkNode)node;

            list.Add(ModeGenesis.New(typedRuleSet, link));
          }
        }

        return new ModeGeneses(typedRuleSet, list);
      }
    }
  }
}
