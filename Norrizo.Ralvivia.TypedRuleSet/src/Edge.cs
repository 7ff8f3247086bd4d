/*
 * Gives a typed view of an edge link node: its previous and next vertices, its stored properties,
 * a calculated OneToOne flag, and an ordering by Rank. Values are read and written through the
 * link node's indexer; each write also passes typedRuleSet.RoleNode. OneToOne evaluates a shared
 * expression inside a read transaction that is opened for that one call. HugeEdge is looked up as
 * its own child kind. Every other subkind is looked up through the single TypedEdge child, and
 * each getter tests that child's concrete kind, giving null on a mismatch. The Insert methods
 * create a child of one concrete leaf kind.
 */
using System;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;

namespace Norrizo.Ralvivia.TypedRuleSet
{

/// <summary>
/// IComparable compares edges by Rank alone, so sorting a collection of edges puts them in
/// ascending rank order.
/// </summary>
public class Edge : __TypedRuleSetObject, IComparable
{
  // LinkNode

  public WritableNodeSet.LinkNode LinkNode { get { return (WritableNodeSet.LinkNode) Node; } }

  // Constructors and parsers

  protected Edge( TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode ):base( typedRuleSet, edgeLinkNode ) {
  }

  /// <summary>
  /// A null link gives null; a link node that is not of the Edge kind raises ArgumentException.
  /// </summary>
  internal static Edge New( TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode edgeLinkNode ) {
    if ( edgeLinkNode == null ) { return null; }
    else if ( edgeLinkNode.Is( typedRuleSet.Structure.Edge ) ) {
      return new Edge( typedRuleSet, edgeLinkNode );
    }
    else throw new ArgumentException( "Unexpected type of LinkNode." );
  }

  // Relations

  public Vertex PreviousVertex { // 0..1
    get {
      // The vertex is the link's key node under Edge__PreviousVertex; _InterfaceManager.VertexNew
      // chooses the wrapper for it, not one fixed constructor.
      WritableNodeSet.TreeNode p = this.LinkNode.KeyNode( typedRuleSet.Structure.Edge__PreviousVertex );
      Vertex r = _InterfaceManager.VertexNew( typedRuleSet, p );
      return r;
    }
  }
  public Vertex NextVertex { // 0..1
    get {
      // Same lookup as PreviousVertex, but under the Edge__NextVertex key.
      WritableNodeSet.TreeNode p = this.LinkNode.KeyNode( typedRuleSet.Structure.Edge__NextVertex );
      Vertex r = _InterfaceManager.VertexNew( typedRuleSet, p );
      return r;
    }
  }

  // Properties

  public string Version { // [1-1]
    get {
      return this.LinkNode [ typedRuleSet.Structure.Edge__Version ];
    }
    set {
      this.LinkNode [ typedRuleSet.Structure.Edge__Version, typedRuleSet.RoleNode ] = value;
    }
  }

  public int Rank { // [1-1]
    get {
      // Rank is the only value CompareTo uses, so changing it moves the edge within any sort.
      return this.LinkNode [ typedRuleSet.Structure.Edge__Rank ];
    }
    set {
      this.LinkNode [ typedRuleSet.Structure.Edge__Rank, typedRuleSet.RoleNode ] = value;
    }
  }

  public bool IsNextVertexHidden { // [1-1]
    get {
      // This flag and AreAllTheNextVerticesHidden are stored under separate keys; setting one does
      // not change the other.
      return this.LinkNode [ typedRuleSet.Structure.Edge__IsNextVertexHidden ];
    }
    set {
      this.LinkNode [ typedRuleSet.Structure.Edge__IsNextVertexHidden, typedRuleSet.RoleNode ] = value;
    }
  }

  public bool AreAllTheNextVerticesHidden { // [1-1]
    get {
      return this.LinkNode [ typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden ];
    }
    set {
      this.LinkNode [ typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden, typedRuleSet.RoleNode ] = value;
    }
  }

  public DataTypeGetter SortByDataTypeGetter { // [0-1]
    get {
      // The optional reference is stored as a tree node and wrapped by DataTypeGetter.New on each
      // read, so every read returns a new wrapper.
      WritableNodeSet.TreeNode p = this.LinkNode [ typedRuleSet.Structure.Edge__SortByDataTypeGetter ];
      return DataTypeGetter.New( typedRuleSet, p );
    }
    set {
      // Null clears the reference. Otherwise the wrapper's underlying Node is stored, not the
      // wrapper object, so a later get builds a fresh wrapper around the same node.
      if ( value == null ) { this.LinkNode [ typedRuleSet.Structure.Edge__SortByDataTypeGetter, typedRuleSet.RoleNode ] = null; }
      else { this.LinkNode [ typedRuleSet.Structure.Edge__SortByDataTypeGetter, typedRuleSet.RoleNode ] = value.Node; }
    }
  }

  public bool OneToOne { // [1-1] Calculated
    get {
      bool? r;
      // The transaction covers only the evaluation and is disposed by the using block before the
      // result is checked.
      using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( this.typedRuleSet.WritableNodeSet.NodeSet ) ) {
        r = typedRuleSet.Global.Edge.OneToOneExpression.Evaluate( this.Node, transaction );
      }
      // The property is a required bool, so a null result from the expression is reported as an
      // ApplicationErrorException and never returned as false.
      if ( r.HasValue ) { return r.Value; } else { throw new ApplicationErrorException( "Evaluation of bool OneToOne should not return null" ); }
    }
  }

  // IComparable

  public int CompareTo( object obj ) {
    // Ranks are compared as ints; for example, an edge with rank 2 against one with rank 5 gives a
    // negative result, so rank 2 sorts first. Any object that is not an Edge raises
    // ArgumentException.
    if ( obj is Edge ) {
      return this.Rank.CompareTo( ( ( Edge ) obj ).Rank );
    } else {
      throw new ArgumentException( "Cannot compare a Edge with a " + obj.GetType().ToString() );
    }
  }

  // Subkind HugeEdge

  public HugeEdge HugeEdge {
    get {
      // HugeEdge is looked up under its own child kind, separate from the TypedEdge child that the
      // other subkinds share.
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.HugeEdge );
      return HugeEdge.New( typedRuleSet, p );
    }
  }
  public HugeEdge InsertHugeEdge() {
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.HugeEdge );
    return HugeEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge

  public TypedEdge TypedEdge {
    get {
      // TypedEdgeNew receives whatever concrete typed-edge child is present and chooses the
      // wrapper for it.
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      return _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
    }
  }

  // Subkind TypedEdge.TreeEdge

  public TreeEdge TreeEdge {
    get {
      // Gives null when there is no TypedEdge child, or when that child is not of the TreeEdge
      // kind. The cast relies on TypedEdgeNew returning a TreeEdge for a node that passes this
      // test.
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.TreeEdge ) ) {
        return ( TreeEdge ) _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
      } else { return null; }
    }
  }

  // Subkind TypedEdge.TreeEdge.ForwardTreeEdge

  public ForwardTreeEdge ForwardTreeEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.ForwardTreeEdge ) ) {
        // Leaf kinds are built with their own New instead of the interface manager, since the
        // concrete class is already known here.
        return ForwardTreeEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public ForwardTreeEdge InsertForwardTreeEdge() {
    // The child is created with the concrete ForwardTreeEdge kind, so the Is test in the
    // ForwardTreeEdge getter matches it.
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.ForwardTreeEdge );
    return ForwardTreeEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.TreeEdge.BackwardTreeEdge

  public BackwardTreeEdge BackwardTreeEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      // Same pattern as ForwardTreeEdge: the shared TypedEdge child is read, then its kind is
      // tested against BackwardTreeEdge.
      if ( p != null && p.Is( typedRuleSet.Structure.BackwardTreeEdge ) ) {
        return BackwardTreeEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public BackwardTreeEdge InsertBackwardTreeEdge() {
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.BackwardTreeEdge );
    return BackwardTreeEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.OnlyEdge

  public OnlyEdge OnlyEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      // OnlyEdge groups the forward and backward only-edge kinds; the cast relies on TypedEdgeNew
      // returning an OnlyEdge for a node of that kind.
      if ( p != null && p.Is( typedRuleSet.Structure.OnlyEdge ) ) {
        return ( OnlyEdge ) _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
      } else { return null; }
    }
  }

  // Subkind TypedEdge.OnlyEdge.ForwardOnlyEdge

  public ForwardOnlyEdge ForwardOnlyEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.ForwardOnlyEdge ) ) {
        return ForwardOnlyEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public ForwardOnlyEdge InsertForwardOnlyEdge() {
    // The new child is of the ForwardOnlyEdge kind, which the ForwardOnlyEdge getter tests for.
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.ForwardOnlyEdge );
    return ForwardOnlyEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.OnlyEdge.BackwardOnlyEdge

  public BackwardOnlyEdge BackwardOnlyEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.BackwardOnlyEdge ) ) {
        return BackwardOnlyEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public BackwardOnlyEdge InsertBackwardOnlyEdge() {
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.BackwardOnlyEdge );
    return BackwardOnlyEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.LinkEdge

  public LinkEdge LinkEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      // LinkEdge is the intermediate kind above the heap and state edges; a child that fails this
      // Is test yields null.
      if ( p != null && p.Is( typedRuleSet.Structure.LinkEdge ) ) {
        return ( LinkEdge ) _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
      } else { return null; }
    }
  }

  // Subkind TypedEdge.LinkEdge.ForwardLinkEdge

  public ForwardLinkEdge ForwardLinkEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.ForwardLinkEdge ) ) {
        return ForwardLinkEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public ForwardLinkEdge InsertForwardLinkEdge() {
    // The new child is of the ForwardLinkEdge kind, which the ForwardLinkEdge getter tests for.
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.ForwardLinkEdge );
    return ForwardLinkEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.LinkEdge.BackwardLinkEdge

  public BackwardLinkEdge BackwardLinkEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.BackwardLinkEdge ) ) {
        return BackwardLinkEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public BackwardLinkEdge InsertBackwardLinkEdge() {
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.BackwardLinkEdge );
    return BackwardLinkEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.LinkEdge.HeapEdge

  public HeapEdge HeapEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      // HeapEdge sits below LinkEdge, so a heap-edge child is read through the same TypedEdge
      // lookup with a narrower kind test.
      if ( p != null && p.Is( typedRuleSet.Structure.HeapEdge ) ) {
        return ( HeapEdge ) _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
      } else { return null; }
    }
  }

  // Subkind TypedEdge.LinkEdge.HeapEdge.ForwardHeapEdge

  public ForwardHeapEdge ForwardHeapEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.ForwardHeapEdge ) ) {
        return ForwardHeapEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public ForwardHeapEdge InsertForwardHeapEdge() {
    // The new child is of the ForwardHeapEdge kind, which the ForwardHeapEdge getter tests for.
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.ForwardHeapEdge );
    return ForwardHeapEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.LinkEdge.HeapEdge.BackwardHeapEdge

  public BackwardHeapEdge BackwardHeapEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.BackwardHeapEdge ) ) {
        return BackwardHeapEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public BackwardHeapEdge InsertBackwardHeapEdge() {
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.BackwardHeapEdge );
    return BackwardHeapEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.LinkEdge.StateEdge

  public StateEdge StateEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      // StateEdge is the second intermediate kind under LinkEdge; it uses the same lookup, test
      // and cast as HeapEdge.
      if ( p != null && p.Is( typedRuleSet.Structure.StateEdge ) ) {
        return ( StateEdge ) _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
      } else { return null; }
    }
  }

  // Subkind TypedEdge.LinkEdge.StateEdge.ForwardStateEdge

  public ForwardStateEdge ForwardStateEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.ForwardStateEdge ) ) {
        return ForwardStateEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public ForwardStateEdge InsertForwardStateEdge() {
    // The new child is of the ForwardStateEdge kind, which the ForwardStateEdge getter tests for.
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.ForwardStateEdge );
    return ForwardStateEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.LinkEdge.StateEdge.BackwardStateEdge

  public BackwardStateEdge BackwardStateEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      if ( p != null && p.Is( typedRuleSet.Structure.BackwardStateEdge ) ) {
        return BackwardStateEdge.New( typedRuleSet, p );
      } else { return null; }
    }
  }
  public BackwardStateEdge InsertBackwardStateEdge() {
    WritableNodeSet.OnlyNode p = Node.InsertChild( typedRuleSet.Structure.BackwardStateEdge );
    return BackwardStateEdge.New( typedRuleSet, p );
  }

  // Subkind TypedEdge.ForwardEdge

  public ForwardEdge ForwardEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      // ForwardEdge has no Insert method here; it is read only from the TypedEdge child when that
      // child passes this kind test.
      if ( p != null && p.Is( typedRuleSet.Structure.ForwardEdge ) ) {
        return ( ForwardEdge ) _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
      } else { return null; }
    }
  }

  // Subkind TypedEdge.BackwardEdge

  public BackwardEdge BackwardEdge {
    get {
      WritableNodeSet.OnlyNode p = Node.Child( typedRuleSet.Structure.TypedEdge );
      // Like ForwardEdge, this is read only, and it gives null whenever the TypedEdge child is
      // missing or of another kind.
      if ( p != null && p.Is( typedRuleSet.Structure.BackwardEdge ) ) {
        return ( BackwardEdge ) _InterfaceManager.TypedEdgeNew( typedRuleSet, p );
      } else { return null; }
    }
  }
}

}
