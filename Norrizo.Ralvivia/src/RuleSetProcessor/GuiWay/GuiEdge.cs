/*
 * GuiEdge joins two GuiVertex objects through a FilteredRelation in the explorer's way graph. On
 * construction it registers itself with both vertices and the explorer, and Dispose undoes all
 * three links. From a node of the previous vertex it lists the reachable end nodes and can narrow
 * them with a filtering-condition expression evaluated per candidate. It also evaluates
 * grouping-node labels and tooltips and works out which kinds a parent may receive on insert. A
 * set of predicates classifies the edge as forward or backward, heap, only, or one-to-one state,
 * and from that decides whether it is unique or reducible.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norrizo.Ralvivia.Data;
using System;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.RuleSetConstraints;

using UifColor = System.Drawing.Color;
using UifIcon = System.Drawing.Icon;
using UifRectangle = System.Drawing.Rectangle;
using UifCursor = System.Windows.Forms.Cursor;
using Norrizo.Tools.Common;
using Node = Norrizo.Ralvivia.Data.Node;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using Kind = Norrizo.Ralvivia.Data.Kind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using State = Norrizo.Ralvivia.Data.State;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
  /// <summary>
  /// Subclasses supply ordering, the grouping-node icon and canBeNextOf; everything else here reads
  /// the shared relation, the flags and the optional expressions.
  /// </summary>
  public abstract class GuiEdge: IComparable<GuiEdge>, IGuiEdge, IDisposable
  {
    #region vars
    private GuiVertex previousVertex;
    private GuiVertex nextVertex;
    protected FilteredRelation filteredRelation;
    /// <summary>
    /// Both hidden flags start true; isNotVisible reports the second one.
    /// </summary>
    protected bool isNextVertexHidden = true;
    protected bool areAllTheNextVerticesHidden = true;
    protected bool allowInsert = false;
    protected bool allowDelete = false;
    protected bool dataGridShowAutoFilterRow = false;
    protected bool isJustForGui = false;
    private bool disposed = false;
    /// <summary>
    /// When this expression is null there is no filtering: HasFilter is false and GetNextNodes
    /// returns the relation's end nodes unchanged.
    /// </summary>
    protected Norrizo.Ralvivia.Expression.BoolRoleSourceCandidateExpression filteringCondition = null;
    protected Norrizo.Ralvivia.Expression.StringRoleSourceExpression alternativeGroupingNodeLabel = null;
    protected Norrizo.Ralvivia.Expression.StringRoleSourceExpression alternativeGroupingNodeToolTip = null;

    protected Cell alternativeGroupingNodeIcon;
    protected string groupingNodeLabel;
    protected string groupBoxHeader;

    #endregion vars

    protected InheritanceTreeMenu inheritanceTreeMenu;

    #region constructor

    /// <summary>
    /// The order of steps matters: nextVertex must be assigned before Explorer.addGuiEdge, because
    /// Explorer is read through nextVertex; the two-argument overload passes a null relation.
    /// </summary>
    public GuiEdge(GuiVertex previousVertex, GuiVertex nextVertex, FilteredRelation filteredRelation)
    {
      this.previousVertex = previousVertex;
      this.nextVertex = nextVertex;
      this.filteredRelation = filteredRelation;

      previousVertex.addNextEdge(this);
      nextVertex.addPreviousEdge(this);
      Explorer.addGuiEdge(this);
    }

    public GuiEdge(GuiVertex previousVertex, GuiVertex nextVertex)
      :this(previousVertex, nextVertex, null)
    {
    }

    /// <summary>
    /// Attaches a copy of an existing edge under a different previous vertex, keeping its next
    /// vertex and relation; expressions, icon cell and menu are shared by reference, not rebuilt.
    /// </summary>
    protected GuiEdge(GuiVertex previousVertex, GuiEdge guiEdgeToClone)
    {
      this.previousVertex = previousVertex;
      this.nextVertex = guiEdgeToClone.nextVertex;
      this.filteredRelation = guiEdgeToClone.filteredRelation;
      this.isNextVertexHidden = guiEdgeToClone.isNextVertexHidden;
      this.areAllTheNextVerticesHidden = guiEdgeToClone.areAllTheNextVerticesHidden;
      this.allowInsert = guiEdgeToClone.allowInsert;
      this.allowDelete = guiEdgeToClone.allowDelete;
      this.dataGridShowAutoFilterRow = guiEdgeToClone.dataGridShowAutoFilterRow;
      this.isJustForGui = guiEdgeToClone.isJustForGui;
      this.disposed = guiEdgeToClone.disposed;
      this.alternativeGroupingNodeIcon = guiEdgeToClone.alternativeGroupingNodeIcon;
      this.groupingNodeLabel = guiEdgeToClone.groupingNodeLabel;
      this.groupBoxHeader = guiEdgeToClone.groupBoxHeader;
      this.filteringCondition = guiEdgeToClone.filteringCondition;
      this.alternativeGroupingNodeLabel = guiEdgeToClone.alternativeGroupingNodeLabel;
      this.alternativeGroupingNodeToolTip = guiEdgeToClone.alternativeGroupingNodeToolTip;
      this.inheritanceTreeMenu = guiEdgeToClone.inheritanceTreeMenu;

      previousVertex.addNextEdge(this);
      nextVertex.addPreviousEdge(this);
      Explorer.addGuiEdge(this);
    }

    #endregion constructor

    /// <summary>
    /// The explorer is found through nextVertex, so once Dispose has set it to null any member that
    /// uses Explorer throws a NullReferenceException.
    /// </summary>
    internal GuiWayExplorer Explorer { get { return nextVertex.Explorer; } }

    #region properties

    /// <summary>
    /// Built from the two vertex keys, so previous key A and next key B give "(A,B)".
    /// </summary>
    public string Key { get { return "(" + previousVertex.Key + "," + nextVertex.Key + ")"; } }

    public GuiVertex PreviousVertex { get { return this.previousVertex; } }
    public GuiVertex NextVertex { get { return this.nextVertex; } }

    public FilteredRelation FilteredRelation { get { return this.filteredRelation; } }
    public bool IsNextVertexHidden { get { return this.isNextVertexHidden; } internal set { this.isNextVertexHidden = value; } }
    public bool AreAllTheNextVerticesHidden { get { return this.areAllTheNextVerticesHidden; } }


    public bool IsJustForGui { get { return isJustForGui; } }
    public bool AllowInsert { get { return allowInsert; } }
    public bool AllowDelete { get { return allowDelete; } }
    public bool DataGridShowAutoFilterRow { get { return dataGridShowAutoFilterRow; } }

    public string GroupBoxHeader { get { return groupBoxHeader; } }
    public string GroupingNodeLabel { get { return groupingNodeLabel; } }

    public bool HasFilter { get { return filteringCondition != null; } }

    #endregion properties

    #region public methods

    /// <summary>
    /// Gets end nodes from the relation; with a condition it converts the start node once and each
    /// candidate per iteration to writable nodes, and keeps, in order, those IsDisplayed accepts.
    /// </summary>
    public List<Node> GetNextNodes(Node nodeOfPreviousVertex, HeapNode wRole, BaseTransaction transaction)
    {
      List<Node> nextNodeList = filteredRelation.GetEndNodes(nodeOfPreviousVertex, transaction);

		  List<Node> filteredNodeList= new List<Node>();
		  if (filteringCondition == null)
      {
			  return nextNodeList;
      }
      else
      {
        WritableNodeSet.Node writableNodeOfPreviousVertex = Explorer.WritableNodeSet.Convert(nodeOfPreviousVertex);
				foreach (Node node in nextNodeList)
        {
          if (IsDisplayed(
							writableNodeOfPreviousVertex,
					    Explorer.WritableNodeSet.Convert(node),
              wRole,
					    transaction))
          {
						filteredNodeList.Add(node);
          }
        }
        return filteredNodeList;
			}
    }

    /// <summary>
    /// Without a filter it only counts end-node GUIDs, which avoids loading nodes; with a filter
    /// every candidate must be evaluated through GetNextNodes.
    /// </summary>
    public bool HasNextNodes(Node nodeOfPreviousVertex, HeapNode wRole, BaseTransaction transaction)
    {
      if (HasFilter)
      {
        return GetNextNodes(nodeOfPreviousVertex, wRole, transaction).Count > 0;
      }
      else
      {
        return filteredRelation.GetEndNodeGuids(nodeOfPreviousVertex, transaction).Count > 0;
      }
    }

    /// <summary>
    /// Hides a detached node whenever the relation is a State, before any condition is checked.
    /// Otherwise the condition decides: a true result shows the node, false hides it, and null
    /// throws SemanticParsingException.
    /// </summary>
    public bool IsDisplayed(
			WritableNodeSet.Node nodeOfPreviousVertex, 
      WritableNodeSet.Node currentNode,
      HeapNode wRole,
			BaseTransaction transaction)
    {
      if (currentNode != null && currentNode.IsDetached && filteredRelation.Relation is Data.State)
        return false;

      if (filteringCondition != null)
      {
				bool? result = filteringCondition.Evaluate(wRole, nodeOfPreviousVertex, currentNode, transaction);
				if (result != null)
        {
					if (!(bool)result)
						return false;
        }
        else
					throw new SemanticParsingException("BusinessLogicFilteringConditionExpressionIsNull");
			}

			return true;
    }

    public bool HasAlternativeGroupingNodeLabel { get { return alternativeGroupingNodeLabel != null; } }

    /// <summary>
    /// Returns null when no alternative label expression is set; otherwise evaluates it against the
    /// writable form of the start node.
    /// </summary>
    public string AlternativeGroupingNodeLabel(
      Node nodeOfPreviousVertex,
      HeapNode wRole,
			BaseTransaction transaction)
    {
      string result = null;
      if (HasAlternativeGroupingNodeLabel)
      {
				result = alternativeGroupingNodeLabel.Evaluate(wRole, Explorer.WritableNodeSet.Convert(nodeOfPreviousVertex), transaction);
      }
			return result;
    }

    /// <summary>
    /// Unlike the label, this takes an already converted writable node and returns null when no
    /// tooltip expression exists.
    /// </summary>
    public string GetNodeToolTip(
	    WritableNodeSet.Node nodeOfPreviousVertex,
      HeapNode wRole,
		  BaseTransaction transaction)
    {
      if (alternativeGroupingNodeToolTip != null)
        return alternativeGroupingNodeToolTip.Evaluate(wRole, nodeOfPreviousVertex, transaction);
      return null;
    }

    public abstract Cell GetAlternativeGroupingNodeIcon();

    /// <summary>
    /// Merges the next nodes of every start node, keeping only the first occurrence. For example,
    /// starts [a,b] with a→[x,y] and b→[y,z] give [x,y,z]. Contains makes each step linear in the
    /// size of the result.
    /// </summary>
    public List<Node> GetNextNodes(List<Node> startNodeList, HeapNode wRole, BaseTransaction transaction)
    {
      List<Node> nextNodeList = new List<Node>();

      List<Node> addedList;
	    foreach (Node node in startNodeList)
      {
		    addedList = this.GetNextNodes(node, wRole, transaction);
		    foreach (Node addedNode in addedList)
          if (!nextNodeList.Contains(addedNode))
		        nextNodeList.Add(addedNode);
      }
		  
      return nextNodeList;
    }

    /// <summary>
    /// Gives the start-kind and end-kind codes joined by an arrow; for example, codes S and E give
    /// "S --&gt; E".
    /// </summary>
    public string ToString(BaseTransaction transaction)
    {
      return this.filteredRelation.StartKind.GetCode(transaction) + " --> " + this.filteredRelation.EndKind.GetCode(transaction); 
    }

    #endregion

    #region visibility

    internal bool isNotVisible()
    {
      return this.areAllTheNextVerticesHidden;
    }

    #endregion visibility

    #region deletion

    public abstract int CompareTo(GuiEdge other);

    #endregion deletion

    internal abstract bool canBeNextOf(Node nodeOfPreviousVertex, BaseTransaction transaction);

    /// <summary>
    /// If insertion is not allowed, an empty list goes to the menu. If there is no parent node, the
    /// non-abstract mode kinds of the next vertex's kind are used in topological order; otherwise
    /// the kinds are filtered for that parent. Without an inheritance menu the result is null, even
    /// when kinds were found.
    /// </summary>
    public Tree<Kind> GetMenuInsertableKinds(Node parentNode, Multithreading.BaseTransaction transaction)
    {
      List<Kind> kindList = new List<Kind>();
      if (this.AllowInsert)
      {
        if (parentNode != null)
        {
          kindList = this.GetInsertableKinds(parentNode, transaction);
        }
        else
        {
          foreach (Kind kind in NextVertex.Kind.GetAllModeKindsTopologic(transaction))
          {
            if (!kind.GetIsAbstract(transaction))
              kindList.Add(kind);
          }
        }
      }
      if (inheritanceTreeMenu == null)
        return null;
      return inheritanceTreeMenu.GetMenus(kindList, transaction);
    }

    /// <summary>
    /// A null parent yields an empty list rather than an exception.
    /// </summary>
    public List<Kind> GetInsertableKinds(Node parentNode, Multithreading.BaseTransaction transaction)
    {
      if (parentNode == null)
      {
        return new List<Kind>();
      }
      return GetInsertableKinds(parentNode.GetKind(transaction), transaction);
    }

    public List<Kind> GetInsertableKinds(Kind parentKind, Multithreading.BaseTransaction transaction)
    {
      if (AllowInsert)
      {
        return GetFilteredKinds(parentKind, transaction).ToList();
      }
      return new List<Kind>();
    }

    /// <summary>
    /// Only a forward relation whose start kind and relation parent kind both match parentKind
    /// produces results. Each child kind allowed under the relation then contributes its mode kinds
    /// that are also the end kind.
    /// </summary>
    public UniqueList<Data.Kind> GetFilteredKinds(Kind parentKind, Multithreading.BaseTransaction transaction)
    {
      UniqueList<Kind> resultKindList = new UniqueList<Kind>();

      if (FilteredRelation.IsForward
        && parentKind.Is(FilteredRelation.StartKind, transaction)
        && parentKind.Is(FilteredRelation.Relation.GetParentKind(transaction), transaction))
      {

        IKindRelation kindRelation = FilteredRelation.Relation;

        List<Kind> childKindGenericList = parentKind.ChildConstraints.GetChildren(kindRelation, transaction);

        foreach (Kind kind in childKindGenericList)
        {
          List<Kind> addedKindGenericList;
          // A link child adds its matching mode kinds straight to the result, and only when
          // parentKind satisfies the link's key-parent constraint for this relation;
          // addedKindGenericList stays empty, so AddRange adds nothing more.
          if (kind is LinkKind)
          {
            addedKindGenericList = new List<Kind>();
            foreach (LinkKind linkKind in kind.GetAllModeKinds(transaction))
            {
              if (linkKind.Is(FilteredRelation.EndKind, transaction)
                && parentKind.Is(linkKind.LinkParentConstraints.KeyKindConstraints[(KeyKind)kindRelation, transaction], transaction))
              {
                resultKindList.Add(linkKind);
              }
            }
          }
          else
          {
            addedKindGenericList = GetIntersection(kind, FilteredRelation.EndKind, transaction);
          }
          resultKindList.AddRange(addedKindGenericList);
        }
      }
      return resultKindList;
    }

    /// <summary>
    /// Keeps the mode kinds of kind1 that are also kind2, in the order GetAllModeKinds returns
    /// them.
    /// </summary>
    private static List<Kind> GetIntersection(Kind kind1, Kind kind2, BaseTransaction transaction)
    {
      List<Kind> resultKindList = new List<Kind>();
      foreach (Kind kind in kind1.GetAllModeKinds(transaction))
      {
        if (kind.Is(kind2, transaction)) resultKindList.Add(kind);
      }
      return resultKindList;
    }

    public bool IsNodeRanked(BaseTransaction transaction)
    {
      return FilteredRelation.IsNodeRanked(transaction);
    }

    /// <summary>
    /// The edge counts as obsolete as soon as the kind of either end vertex is marked deleted.
    /// </summary>
    public bool IsObsolete(BaseTransaction transaction)
    {
      if (NextVertex.Kind.GetIsDeleted(transaction))
        return true;
      if (PreviousVertex.Kind.GetIsDeleted(transaction))
        return true;
      return false;
    }

    /// <summary>
    /// Indicate whether or not the final vertex is in the vertex list.
    /// </summary>
    /// <param name="vertex">The vertex that is supposed to be in the ending points of all waylets.</param>
    /// <returns>true if the vertex is found.</returns>

    public bool Contains(GuiVertex vertex, IndexedCollection<GuiVertex> visited)
    {
      return NextVertex.Contains(vertex, visited);
    }

    internal bool isABackwardEdge()
    {
      if (FilteredRelation.IsBackward)
        return true;
      return false;
    }

    internal bool isAForwardEdge()
    {
      if (FilteredRelation.IsForward)
        return true;
      return false;
    }

    /// <summary>
    /// A State relation counts as one-to-one if it is unique within its kind or within its parent;
    /// any other relation gives false.
    /// </summary>
    internal bool isAOneToOneStateEdge(BaseTransaction transaction)
    {
      if (FilteredRelation.Relation is State)
        return ((State)FilteredRelation.Relation).GetUniqueInKind(transaction)
        || ((State)FilteredRelation.Relation).GetUniqueInParent(transaction);
      return false;
    }

    internal bool isAOnlyEdge()
    {
      return FilteredRelation.Relation is OnlyParentRelation;
    }

    internal bool isAHeapEdge()
    {
      return FilteredRelation.Relation is Contributor;
    }

    internal bool isAHeapOrOnlyEdge()
    {
      return isAOnlyEdge() || isAHeapEdge();
    }

    /// <summary>
    /// A forward State edge is unique only if it is one-to-one; it never falls through to the
    /// heap/only test, which applies to the other relations.
    /// </summary>
    internal bool isAForwardUniqueEdge(BaseTransaction transaction)
    {
      if (!isAForwardEdge())
        return false;
      if (FilteredRelation.Relation is State)
        return isAOneToOneStateEdge(transaction);
      return isAHeapOrOnlyEdge();
    }

    /// <summary>
    /// True for a BackwardLink edge when every non-empty tree-view edge into the previous vertex
    /// ends in a ForwardLink relation. If the previous vertex has no such edges, the result is also
    /// true.
    /// </summary>
    private bool isAReducibleBackwardLinkEdge()
    {
      if (FilteredRelation.EdgeType != EdgeType.BackwardLink)
        return false;
      foreach (var edge in  PreviousVertex.TreeViewPreviousEdges)
      {
        if (!edge.isEmpty)
          if (edge.LastFilteredRelation.EdgeType != EdgeType.ForwardLink)
            return false;
      }
      return true;
    }

    /// <summary>
    /// A backward edge is unique if it is a heap, only or any State edge, a reducible backward
    /// link, or if the path behind it is not entirely backward.
    /// </summary>
    private bool isABackwardUniqueEdge()
    {
      return isABackwardEdge() &&
        ((isAHeapOrOnlyEdge() ||
          FilteredRelation.Relation is State ||
          isAReducibleBackwardLinkEdge())
        || !areAllPreviousBackwardEdges());
    }

    /// <summary>
    /// Walks back recursively: reaching the start vertex (or a null vertex) gives true, and any
    /// non-backward edge on the way gives false. For example, start→e1(backward)→e2(backward) gives
    /// true for e2, but becomes false if e1 is forward.
    /// </summary>
    private bool areAllPreviousBackwardEdges()
    {
      if (previousVertex == null || previousVertex.IsStartVertex)
        return true;

      if (!isABackwardEdge())
        return false;

      foreach (var previousEdge in previousVertex.PreviousEdges)
      {
        if (!previousEdge.areAllPreviousBackwardEdges())
          return false;
      }
      return true;
    }

    internal bool isAReducibleEdge(BaseTransaction transaction)
    {
      return isAForwardUniqueEdge(transaction) || isABackwardUniqueEdge();
    }

    /// <summary>
    /// Unlike isAReducibleEdge, any backward edge counts here, with no check on its relation or on
    /// the path behind it.
    /// </summary>
    internal bool isAUniqueEdge(BaseTransaction transaction)
    {
      return isAForwardUniqueEdge(transaction) || isABackwardEdge();
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Removal from the explorer has to come before nextVertex is cleared, because Explorer is
    /// reached through nextVertex; the disposed flag makes a second call do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (!disposed)
        {
          Explorer.removeGuiEdge(this);
          this.nextVertex.removePreviousEdge(this);
          this.nextVertex = null;
          this.previousVertex.removeNextEdge(this);
          this.previousVertex = null;
          disposed = true;
        }
      }
    }
  }
}
