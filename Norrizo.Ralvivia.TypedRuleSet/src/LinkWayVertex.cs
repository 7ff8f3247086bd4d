/*
 * Wraps one tree node of the LinkWayVertex type from a typed rule set and exposes its stored
 * fields, its links to other nodes and its computed properties as typed members. Stored fields are
 * read through the node's indexer and written with the rule set's role node attached, and actions
 * go through TreeNode.Click with that same role node. Computed sets, such as neighbouring or
 * subtree vertices, come from expressions in typedRuleSet.Global, each evaluated inside its own
 * short read transaction. Related nodes are turned back into typed wrappers, either through
 * _InterfaceManager or through the New factory of the matching class.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Node=Norrizo.Ralvivia.WritableNodeSet.Node;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
/// <summary>
/// Implements both WayVertex and LinkVertex over a single node, so the way-vertex members (views,
/// builders, edges, targets) and the link members (LinkKind, LinkView) all read and write the same
/// TreeNode.
/// </summary>
public class LinkWayVertex : __TypedRuleSetObject, WayVertex, LinkVertex
{
/// <summary>
/// Kept so that tree-only operations (ParentTreeNode, Key, Click, the field indexer) can be called
/// without a cast; it is the same instance that is passed to the base constructor.
/// </summary>
internal readonly TreeNode/*!*/ TreeNode;

/// <summary>
/// Protected so that instances are created through New, which checks the node's type first.
/// </summary>
protected LinkWayVertex(TypedRuleSet typedRuleSet, TreeNode/*!*/ linkWayVertexTreeNode)
: base(typedRuleSet, linkWayVertexTreeNode)
{
this.TreeNode = linkWayVertexTreeNode;
}

/// <summary>
/// A null node yields null rather than a wrapper, and a node of the LinkWayVertex structure type
/// yields a new wrapper. Any other node type raises ArgumentException. Each call creates a new
/// object, so two calls for the same node give two distinct wrappers.
/// </summary>
internal static LinkWayVertex New(TypedRuleSet typedRuleSet, TreeNode linkWayVertexTreeNode)
{
if (linkWayVertexTreeNode == null) return null;
if (linkWayVertexTreeNode.Is(typedRuleSet.Structure.LinkWayVertex)) return new LinkWayVertex(typedRuleSet, linkWayVertexTreeNode);
throw new System.ArgumentException("Unexpected type of TreeNode.");
}

/// <summary>
/// The link kind is the parent of this node in the tree. KindNew builds a general Kind wrapper, and
/// the cast then requires it to be a LinkKind; otherwise an InvalidCastException is thrown.
/// </summary>
public LinkKind/*!*/ LinkKind
{
get
{
TreeNode/*!*/ linkKind = this.TreeNode.ParentTreeNode;
Kind kind = _InterfaceManager.KindNew(typedRuleSet, linkKind);
return (LinkKind)kind;
}
}

/// <summary>
/// Looks up the child reached through the View__WayVertex link whose key is the given kind's node.
/// What comes back when no such child exists depends on LinkView.New.
/// </summary>
public LinkView LinkView(LinkKind/*!*/ linkKind)
{
LinkNode linkView = Node.Child(typedRuleSet.Structure.View__WayVertex, linkKind.Node);
LinkView result = Norrizo.Ralvivia.TypedRuleSet.LinkView.New(typedRuleSet, linkView);
return result;
}

/// <summary>
/// Unlike Views, which wraps every child under View__WayVertex, this keeps only the children whose
/// type is LinkView, so for the same vertex it can be shorter than Views.
/// </summary>
public LinkViews/*!*/ LinkViews
{
get
{
List<LinkView> result = new List<LinkView>();
foreach (LinkNode view__wayVertexLink in Node.Children(typedRuleSet.Structure.View__WayVertex))
if (view__wayVertexLink.Is(typedRuleSet.Structure.LinkView))
result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkView.New(typedRuleSet, view__wayVertexLink));
return new LinkViews(typedRuleSet, result);
}
}

/// <summary>
/// Triggers the BuildChildrenWays action on the node and forwards the parameters array unchanged;
/// the role node goes with every click and field write in this class.
/// </summary>
public void BuildChildrenWaysClick(params string[]/*!*/ parameters)
{ this.TreeNode.Click(typedRuleSet.Structure.WayVertex__BuildChildrenWays, parameters, typedRuleSet.RoleNode); }

/// <summary>
/// Exposed as bool? so that an unset value can be read and written; a write carries the role node.
/// </summary>
public System.Nullable<bool/*!*/> ViewsAreReadonly
{
get
{ return this.TreeNode[typedRuleSet.Structure.WayVertex__ViewsAreReadonly]; }
set
{ this.TreeNode[typedRuleSet.Structure.WayVertex__ViewsAreReadonly, typedRuleSet.RoleNode] = value; }
}

/// <summary>
/// Non-nullable, so the getter relies on the indexer's value converting to bool, unlike
/// ViewsAreReadonly and VertexIsReadonly, which keep null.
/// </summary>
public bool/*!*/ FavoriteWrappingWayVertex
{
get
{ return this.TreeNode[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex]; }
set
{ this.TreeNode[typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex, typedRuleSet.RoleNode] = value; }
}

public void CreateDefaultViewClick(params string[]/*!*/ parameters)
{ this.TreeNode.Click(typedRuleSet.Structure.WayVertex__CreateDefaultView, parameters, typedRuleSet.RoleNode); }

public void CreateDefaultModeViewsClick(params string[]/*!*/ parameters)
{ this.TreeNode.Click(typedRuleSet.Structure.WayVertex__CreateDefaultModeViews, parameters, typedRuleSet.RoleNode); }

public void CreatePrintingWaysClick(params string[]/*!*/ parameters)
{ this.TreeNode.Click(typedRuleSet.Structure.WayVertex__CreatePrintingWays, parameters, typedRuleSet.RoleNode); }

/// <summary>
/// The stored value is a node. The getter wraps it through VertexNew and casts the result to
/// WayVertex, so a target that is some other kind of vertex makes the cast fail.
/// </summary>
public WayVertex TargetWayVertex
{
get
{
TreeNode/*!*/ wayVertexTreeNode = this.TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex];
return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, wayVertexTreeNode);
}
set
{
// A null value clears the link; value.Node is read only for a non-null vertex.
if (value == null)
this.TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode] = null;
else
this.TreeNode[typedRuleSet.Structure.WayVertex__TargetWayVertex, typedRuleSet.RoleNode] = value.Node;
}
}

public void CloneWaysClick(params string[]/*!*/ parameters)
{ this.TreeNode.Click(typedRuleSet.Structure.WayVertex__CloneWays, parameters, typedRuleSet.RoleNode); }

/// <summary>
/// Computed rather than stored. The PreviousOneToOneVertices expression is evaluated for this node
/// inside a read transaction on the rule set's node set, and that transaction is disposed as soon
/// as the evaluation statement ends. Each returned node is cast to TreeNode and wrapped by
/// VertexNew, in the order the expression yields them.
/// </summary>
public Vertices/*!*/ PreviousOneToOneVertices
{
get
{ IEnumerable<Node>/*!*/ nodes;
using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
nodes = typedRuleSet.Global.WayVertex.PreviousOneToOneVerticesExpression.Evaluate(this.Node, transaction);
List<Vertex> result = new List<Vertex>();
foreach (TreeNode/*!*/ wayVertexTreeNode in nodes)
result.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexTreeNode));
return new Vertices(this.TypedRuleSet, result);
}
}

/// <summary>
/// Follows the same steps as PreviousOneToOneVertices but uses the NextOneToOneVertices expression;
/// an empty result gives an empty Vertices collection.
/// </summary>
public Vertices/*!*/ NextOneToOneVertices
{
get
{ IEnumerable<Node>/*!*/ nodes;
using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
nodes = typedRuleSet.Global.WayVertex.NextOneToOneVerticesExpression.Evaluate(this.Node, transaction);
List<Vertex> result = new List<Vertex>();
foreach (TreeNode/*!*/ wayVertexTreeNode in nodes)
result.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexTreeNode));
return new Vertices(this.TypedRuleSet, result);
}
}

/// <summary>
/// The path is this node's key, so assigning it renames the node through UpdateKey instead of
/// writing a field. The getter's cast requires the key to be a string or null.
/// </summary>
public string Path
{
get
{ return (string)this.TreeNode.Key; }
set
{ this.TreeNode.UpdateKey(value); }
}

/// <summary>
/// Reads the same parent node as LinkKind but returns the Kind without narrowing it.
/// </summary>
public Kind/*!*/ Kind
{
get
{ TreeNode/*!*/ parentNode = this.TreeNode.ParentTreeNode;
Kind result = _InterfaceManager.KindNew(typedRuleSet, parentNode);
return result; }
}

/// <summary>
/// The explicit cast to bool? in the getter keeps a missing value as null.
/// </summary>
public System.Nullable<bool> VertexIsReadonly
{
get
{ return (bool?)this.TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly]; }
set
{ this.TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly, typedRuleSet.RoleNode] = value; }
}

public void RemoveChildrenWaysClick(params string[]/*!*/ parameters)
{ this.TreeNode.Click(typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, typedRuleSet.RoleNode); }

public void CreateWaysToRootClick(params string[]/*!*/ parameters)
{ this.TreeNode.Click(typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, typedRuleSet.RoleNode); }

public bool/*!*/ UseLabelInTreeView
{
get
{ return this.TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView]; }
set
{ this.TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView, typedRuleSet.RoleNode] = value; }
}

public bool/*!*/ UseIconInTreeView
{
get
{ return this.TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView]; }
set
{ this.TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView, typedRuleSet.RoleNode] = value; }
}

/// <summary>
/// Evaluates the IsStartVertex expression in its own read transaction. A null result breaks this
/// property's non-null contract and is reported as ApplicationErrorException instead of being
/// treated as false.
/// </summary>
public bool/*!*/ IsStartVertex
{
get
{
bool? isStartVertex;
using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
isStartVertex = typedRuleSet.Global.Vertex.IsStartVertexExpression.Evaluate(Node, transaction);
if (isStartVertex.HasValue) return isStartVertex.Value;
throw new ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
}
}

/// <summary>
/// The expression's result is cast to TreeNode before it is wrapped, so the expression must yield a
/// tree node or null.
/// </summary>
public Kind/*!*/ StartingPointKind
{
get
{
TreeNode startingPointKind;
using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
startingPointKind = (TreeNode)typedRuleSet.Global.Vertex.StartingPointKindExpression.Evaluate(Node, transaction);
return _InterfaceManager.KindNew(TypedRuleSet, startingPointKind);
}
}

/// <summary>
/// Computed like the one-to-one vertex sets, but with the rule set's Vertex expressions; each call
/// opens a fresh read transaction and builds a new Vertices collection.
/// </summary>
public Vertices/*!*/ NeighborhoodVertices
{
get
{ IEnumerable<Node>/*!*/ nodes;
using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
nodes = typedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.Evaluate(this.Node, transaction);
List<Vertex> result = new List<Vertex>();
foreach (TreeNode/*!*/ wayVertexTreeNode in nodes)
result.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexTreeNode));
return new Vertices(this.TypedRuleSet, result);
}
}

/// <summary>
/// Follows the same evaluate-then-wrap steps as NeighborhoodVertices, using the SubTreeVertices
/// expression.
/// </summary>
public Vertices/*!*/ SubTreeVertices
{
get
{ IEnumerable<Node>/*!*/ nodes;
using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
nodes = typedRuleSet.Global.Vertex.SubTreeVerticesExpression.Evaluate(this.Node, transaction);
List<Vertex> result = new List<Vertex>();
foreach (TreeNode/*!*/ wayVertexTreeNode in nodes)
result.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexTreeNode));
return new Vertices(this.TypedRuleSet, result);
}
}

/// <summary>
/// Reads the single WayBuilder child of this node. InsertWayBuilder below creates it, so the two
/// form the read half and the create half of the same child slot.
/// </summary>
public WayBuilder/*!*/ WayBuilder
{
get
{
OnlyNode/*!*/ wayVertex__wayBuilderOnly = Node.Child(typedRuleSet.Structure.WayBuilder);
return Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(typedRuleSet, wayVertex__wayBuilderOnly);
}
}

/// <summary>
/// Inserts a new WayBuilder child under this node and wraps it; what happens when one already
/// exists is up to Node.InsertChild.
/// </summary>
public WayBuilder/*!*/ InsertWayBuilder()
{
OnlyNode/*!*/ wayVertex__wayBuilderOnly = Node.InsertChild(typedRuleSet.Structure.WayBuilder);
return Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(typedRuleSet, wayVertex__wayBuilderOnly);
}

/// <summary>
/// Keyed lookup through the View__WayVertex link with the kind's node as key. It is the same lookup
/// as LinkView, but the result is wrapped as a general View.
/// </summary>
public View/*!*/ View(Kind/*!*/ kind)
{
LinkNode/*!*/ wayVertex__viewLink = Node.Child(typedRuleSet.Structure.View__WayVertex, kind.Node);
View result = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, wayVertex__viewLink);
return result;
}

public Views/*!*/ Views
{
get
{
List<View> result = new List<View>();
foreach (LinkNode view__wayVertexLink in Node.Children(typedRuleSet.Structure.View__WayVertex))
result.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, view__wayVertexLink));
return new Views(typedRuleSet, result);
}
}

/// <summary>
/// Creates a node of type View, attaches it to this vertex through View__WayVertex and keys it by
/// the kind's node, so a later View(kind) call with the same kind looks up the same link and key.
/// </summary>
public View/*!*/ InsertView(Kind/*!*/ kind)
{
LinkNode wayVertex__viewLink = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__WayVertex, kind.Node);
return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, wayVertex__viewLink);
}

/// <summary>
/// Collects the nodes that Children yields for the WayVertex__TargetWayVertex field, the same field
/// the TargetWayVertex setter writes, and wraps each one as a WayVertex.
/// </summary>
public WayVertices/*!*/ WayVertices_By_Target
{
get
{
return new WayVertices(typedRuleSet, this.WayVertices_By_Target_Convert(this.Node.Children(typedRuleSet.Structure.WayVertex__TargetWayVertex)));
}
}

/// <summary>
/// Each node is cast to TreeNode, wrapped by VertexNew and then cast to WayVertex; a node of
/// another vertex type makes the cast throw.
/// </summary>
private List<WayVertex/*!*/>/*!*/ WayVertices_By_Target_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<WayVertex> result = new List<WayVertex>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)kindNode));
return result;
}

/// <summary>
/// Same pattern for the GuiVertex__ReferencedWayVertex field, with each result cast to GuiVertex.
/// </summary>
public GuiVertices/*!*/ ReferencingGuiVertices
{
get
{
return new GuiVertices(typedRuleSet, this.ReferencingGuiVertices_Convert(this.Node.Children(typedRuleSet.Structure.GuiVertex__ReferencedWayVertex)));
}
}

private List<GuiVertex/*!*/>/*!*/ ReferencingGuiVertices_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<GuiVertex> result = new List<GuiVertex>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)kindNode));
return result;
}

/// <summary>
/// Unlike the vertex lookups, these nodes are cast to OnlyNode and wrapped directly by
/// GuiWayBuilder.New, without going through _InterfaceManager.
/// </summary>
public GuiWayBuilders/*!*/ GuiWayBuilders_By_ParameterReference
{
get
{
return new GuiWayBuilders(typedRuleSet, this.GuiWayBuilders_By_ParameterReference_Convert(this.Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex)));
}
}

private List<GuiWayBuilder/*!*/>/*!*/ GuiWayBuilders_By_ParameterReference_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<GuiWayBuilder> result = new List<GuiWayBuilder>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add(Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, (OnlyNode/*!*/)kindNode));
return result;
}

/// <summary>
/// The Wrapped…Columns properties from here on share one shape. Each takes Children for its column
/// type's WrappingWayVertex field and casts every node to the node class that column type expects:
/// OnlyNode for the tree-parent and only-parent columns, LinkNode for the rest. It then wraps each
/// node with that type's New.
/// </summary>
public TreeParentNodeColumns/*!*/ WrappedTreeParentNodeColumns
{
get
{
return new TreeParentNodeColumns(typedRuleSet, this.WrappedTreeParentNodeColumns_Convert(this.Node.Children(typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex)));
}
}

private List<TreeParentNodeColumn/*!*/>/*!*/ WrappedTreeParentNodeColumns_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<TreeParentNodeColumn> result = new List<TreeParentNodeColumn>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add(TreeParentNodeColumn.New(typedRuleSet, (OnlyNode/*!*/)kindNode));
return result;
}

public OnlyParentNodeColumns/*!*/ WrappedOnlyParentNodeColumns
{
get
{
return new OnlyParentNodeColumns(typedRuleSet, this.WrappedOnlyParentNodeColumns_Convert(this.Node.Children(typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex)));
}
}

private List<OnlyParentNodeColumn/*!*/>/*!*/ WrappedOnlyParentNodeColumns_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<OnlyParentNodeColumn> result = new List<OnlyParentNodeColumn>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add(OnlyParentNodeColumn.New(typedRuleSet, (OnlyNode/*!*/)kindNode));
return result;
}

public KeyParentNodeColumns/*!*/ WrappedKeyParentNodeColumns
{
get
{
return new KeyParentNodeColumns(typedRuleSet, this.WrappedKeyParentNodeColumns_Convert(this.Node.Children(typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex)));
}
}

/// <summary>
/// The cast to LinkNode throws InvalidCastException if the field yields a node of another class.
/// </summary>
private List<KeyParentNodeColumn/*!*/>/*!*/ WrappedKeyParentNodeColumns_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<KeyParentNodeColumn> result = new List<KeyParentNodeColumn>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add(KeyParentNodeColumn.New(typedRuleSet, (LinkNode/*!*/)kindNode));
return result;
}

public ChildLinkNodesColumns/*!*/ WrappedChildLinkNodesColumns
{
get
{
return new ChildLinkNodesColumns(typedRuleSet, this.WrappedChildLinkNodesColumns_Convert(this.Node.Children(typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex)));
}
}

private List<ChildLinkNodesColumn/*!*/>/*!*/ WrappedChildLinkNodesColumns_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<ChildLinkNodesColumn> result = new List<ChildLinkNodesColumn>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add(ChildLinkNodesColumn.New(typedRuleSet, (LinkNode/*!*/)kindNode));
return result;
}

public ContributorNodeColumnContributors/*!*/ WrappedContributorNodeColumnContributors
{
get
{
return new ContributorNodeColumnContributors(typedRuleSet, this.WrappedContributorNodeColumnContributors_Convert(this.Node.Children(typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex)));
}
}

private List<ContributorNodeColumnContributor/*!*/>/*!*/ WrappedContributorNodeColumnContributors_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<ContributorNodeColumnContributor> result = new List<ContributorNodeColumnContributor>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add(ContributorNodeColumnContributor.New(typedRuleSet, (LinkNode/*!*/)kindNode));
return result;
}

public StateColumns/*!*/ WrappedStateColumns
{
get
{
return new StateColumns(typedRuleSet, this.WrappedStateColumns_Convert(this.Node.Children(typedRuleSet.Structure.StateColumn__WrappingWayVertex)));
}
}

private List<StateColumn/*!*/>/*!*/ WrappedStateColumns_Convert(IEnumerable<Node>/*!*/ kindNodes)
{
List<StateColumn> result = new List<StateColumn>();
foreach (Node/*!*/ kindNode in kindNodes)
result.Add(StateColumn.New(typedRuleSet, (LinkNode/*!*/)kindNode));
return result;
}

/// <summary>
/// Read half of the GuiWayBuilder child slot, paired with InsertGuiWayBuilder below.
/// </summary>
public GuiWayBuilder/*!*/ GuiWayBuilder
{
get
{
OnlyNode/*!*/ wayVertex__gui_GuiWayBuilderOnly = Node.Child(typedRuleSet.Structure.GuiWayBuilder);
return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, wayVertex__gui_GuiWayBuilderOnly);
}
}

public GuiWayBuilder/*!*/ InsertGuiWayBuilder()
{
OnlyNode/*!*/ wayVertex__gui_GuiWayBuilderOnly = Node.InsertChild(typedRuleSet.Structure.GuiWayBuilder);
return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, wayVertex__gui_GuiWayBuilderOnly);
}

/// <summary>
/// Finds the edge child reached through the Edge__PreviousVertex link and keyed by the other
/// vertex's node. NextEdges and InsertNextEdge use the same link, so this vertex is the edge's
/// previous end and the argument is its next end.
/// </summary>
public Edge/*!*/ NextEdge(Vertex/*!*/ nextVertex)
{
LinkNode/*!*/ wayVertex__newEdgeLink = Node.Child(typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node);
Edge result = Edge.New(typedRuleSet, wayVertex__newEdgeLink);
return result;
}

public Edges/*!*/ NextEdges
{
get
{
List<Edge> result = new List<Edge>();
foreach (LinkNode edge__previousVertexLink in Node.Children(typedRuleSet.Structure.Edge__PreviousVertex))
result.Add(Edge.New(typedRuleSet, edge__previousVertexLink));
return new Edges(typedRuleSet, result);
}
}

/// <summary>
/// Creates an Edge node linked through Edge__PreviousVertex and keyed by nextVertex's node.
/// Edge__Version is set to the given string in the same insert rather than by a separate write.
/// </summary>
public Edge/*!*/ InsertNextEdge(Vertex/*!*/ nextVertex, string/*!*/ version)
{
LinkNode wayVertex__newEdgeLink = Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node,
new FieldValue(this.TypedRuleSet.Structure.Edge__Version, version));
return Edge.New(typedRuleSet, wayVertex__newEdgeLink);
}

/// <summary>
/// Mirror of NextEdge: the Edge__NextVertex link puts this vertex at the edge's next end and the
/// argument at its previous end.
/// </summary>
public Edge/*!*/ PreviousEdge(Vertex/*!*/ previousVertex)
{
LinkNode/*!*/ wayVertex__previousEdgeLink = Node.Child(typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node);
Edge result = Edge.New(typedRuleSet, wayVertex__previousEdgeLink);
return result;
}

public Edges/*!*/ PreviousEdges
{
get
{
List<Edge> result = new List<Edge>();
foreach (LinkNode edge__nextVertexLink in Node.Children(typedRuleSet.Structure.Edge__NextVertex))
result.Add(Edge.New(typedRuleSet, edge__nextVertexLink));
return new Edges(typedRuleSet, result);
}
}

/// <summary>
/// Mirror of InsertNextEdge on the Edge__NextVertex link, with the version again stored as part of
/// the insert.
/// </summary>
public Edge/*!*/ InsertPreviousEdge(Vertex/*!*/ previousVertex, string/*!*/ version)
{
LinkNode wayVertex__previousEdgeLink = Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node,
new FieldValue(this.TypedRuleSet.Structure.Edge__Version, version));
return Edge.New(typedRuleSet, wayVertex__previousEdgeLink);
}
}
}
