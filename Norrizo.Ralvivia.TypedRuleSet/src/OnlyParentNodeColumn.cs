/*
 * Wraps one node of the writable node set as a typed parent-node column, so callers get named
 * properties instead of raw indexer calls. An instance is made only through the static New
 * factory, which checks the node's type first. Scalar getters read a field of the wrapped node
 * through the structure's per-field keys. Setters write through the two-argument indexer, which
 * also passes the rule set's RoleNode. Reference properties take the node out of a wrapper when
 * writing, and wrap a node back up when reading.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Encapsulates access to a concept node of type OnlyParentNodeColumn.
  /// </summary>
  public class OnlyParentNodeColumn : __TypedRuleSetObject {
    /// <summary>
    /// Hides the base member and casts the stored Node to OnlyNode. The cast always holds here
    /// because New accepts only nodes that pass the OnlyParentNodeColumn type check.
    /// </summary>
    public new Norrizo.Ralvivia.WritableNodeSet.OnlyNode OnlyNode {
      get { return (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)this.Node; }
    }
    /// <summary>
    /// Initializes an instance of OnlyParentNodeColumn.
    /// </summary>
    protected OnlyParentNodeColumn(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyParentNodeColumnOnlyNode)
      : base(typedRuleSet, onlyParentNodeColumnOnlyNode) {
    }
    /// <summary>
    /// Returns null for a null node, so optional references can be wrapped without a null check at
    /// the call site. A node of any other type throws ArgumentException instead of being wrapped.
    /// </summary>
    internal static OnlyParentNodeColumn New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyParentNodeColumnOnlyNode) {
      if (onlyParentNodeColumnOnlyNode == null) return null;
      else if (onlyParentNodeColumnOnlyNode.Is(typedRuleSet.Structure.OnlyParentNodeColumn)) {
        return new OnlyParentNodeColumn(typedRuleSet, onlyParentNodeColumnOnlyNode);
      }
      else throw new System.ArgumentException("Unexpected type of OnlyNode.");
    }
    /// <summary>
    /// Resolves the owning view from the node's parent link node, so every read walks the node set
    /// again rather than using a cached value.
    /// </summary>
    public OnlyView OnlyView {
      get {
        Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.OnlyNode.ParentLinkNode;
        OnlyView concept = Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(this.typedRuleSet, linkNode);
        return concept;
      }
    }
    public WayVertex WrappingWayVertex {
      get {
        // The vertex factory returns a general vertex and the result is cast to WayVertex, so a
        // vertex of another kind throws InvalidCastException on read.
        Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex];
        return (WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
      }
      set {
        if (value == null) {
          // Assigning null clears the reference. Any other value stores the wrapper's underlying
          // node, which is cast to TreeNode.
          this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex, this.typedRuleSet.RoleNode] = null;
        }
        else {this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex, this.typedRuleSet.RoleNode] = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)value.Node;}
      }
    }
    public string DefaultValue {
      get {
        // The stored field is cast to string, so a null field reads back as null.
        return (string)this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue];
      }
      set {
        this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue, this.typedRuleSet.RoleNode] = value;
      }
    }
    public string FilteringCondition {
      get {
        return (string)this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition];
      }
      set {
        this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition, this.typedRuleSet.RoleNode] = value;
      }
    }
    public string SelectableNodes {
      get {
        return (string)this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes];
      }
      set {
        this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes, this.typedRuleSet.RoleNode] = value;
      }
    }
    public ComboBoxBehavior ComboBoxBehavior {
      get {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior];
        return Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New(typedRuleSet, treeNode);
      }
      set {
        if (value == null) {
          this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior, this.typedRuleSet.RoleNode] = null;
        }
        else {this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior, this.typedRuleSet.RoleNode] = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)value.Node;}
      }
    }
    public bool ShowIconInDataGrid {
      get {
        // This is an unboxing cast, so it throws if the field holds null or a non-bool value.
        return (bool)this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid];
      }
      set {
        this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid, this.typedRuleSet.RoleNode] = value;
      }
    }
    public string AlternativeNodeLabel {
      get {
        return (string)this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel];
      }
      set {
        this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel, this.typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Reads and writes the sort data-type getter the same way as WrappingWayVertex, except that
    /// the read goes through DataTypeGetter.New.
    /// </summary>
    public DataTypeGetter SortByDataTypeGetter {
      get {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter];
        return Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter.New(typedRuleSet, treeNode);
      }
      set {
        if (value == null) {
          this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter, this.typedRuleSet.RoleNode] = null;
        }
        else {this.OnlyNode[this.typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter, this.typedRuleSet.RoleNode] = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)value.Node;}
      }
    }
    public Column Column {
      get {
        // Finds the column as a child heap node under the Column structure key. It is wrapped
        // through Column.New, so a missing child gives null.
        Norrizo.Ralvivia.WritableNodeSet.HeapNode heapNode = this.Node.Child(this.typedRuleSet.Structure.Column);
        Column concept = Norrizo.Ralvivia.TypedRuleSet.Column.New(this.typedRuleSet, heapNode);
        return concept;
      }
    }
  }
}
