/*
 * Wraps one GuiEdge inside a tree of SubVertex and SubEdge objects and uses it to step from a node
 * to the node at the other end of the edge's filtered relation, either over writable nodes or over
 * Data node GUIDs. Building an edge also builds its next vertex, which continues along the given
 * edges, and registers the edge with its previous vertex. Resolving a node walks back to the root
 * edge, whose missing previous vertex means the core node itself, then applies each edge's
 * relation step in turn. Display checks follow the same chain and stop at the first hidden edge.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools;
using Norrizo.Tools.Common;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    /// <summary>
    /// An edge of the RuleSet
    /// </summary>
    internal class SubEdge : IComparable<SubEdge>, ISubEdge
    {
        /// <summary>
        /// This is null only on the root edge made by the two-argument constructor. GetNode and
        /// IsDisplayed read that as "this edge yields the core node".
        /// </summary>
        private SubVertex previousVertex;
        private SubVertex nextVertex;

        private GuiEdge guiEdge;
        public GuiEdge GuiEdge
        {
            get
            {
                return guiEdge;
            }
        }

        /// <summary>
        /// Root edge: there is no previous vertex, and the given next vertex is used as is rather
        /// than built.
        /// </summary>
        internal SubEdge(GuiEdge guiEdge, SubVertex nextVertex)
        {
            this.guiEdge = guiEdge;
            this.nextVertex = nextVertex;
        }

        internal SubEdge(Dictionary<GuiVertex, GuiVertex> previousVertices, GuiEdge guiEdge, SubVertex previousVertex, List<GuiEdge> edgesToFollow, WritableNodeSet.WritableNodeSet writableNodeSet, BaseTransaction transaction)
        {
            this.guiEdge = guiEdge;
            // The next vertex is built before previousVertex is set and before this edge joins
            // previousVertex.nextEdges. While the SubVertex constructor runs, this edge still has
            // a null previous vertex.
            this.nextVertex = new SubVertex(previousVertices, this, guiEdge.NextVertex, edgesToFollow, writableNodeSet, transaction);
            this.previousVertex = previousVertex;
            this.previousVertex.nextEdges.Add(this);
        }





        public List<Data.Kind> GetInsertableKinds(Data.Node parentNode, BaseTransaction transaction)
        {
            return guiEdge.GetInsertableKinds(parentNode, transaction);
        }

        public List<Data.Kind> GetInsertableKinds(Data.Kind parentKind, BaseTransaction transaction)
        {
            return guiEdge.GetInsertableKinds(parentKind, transaction);
        }

        public UniqueList<Data.Kind> GetFilteredKinds(Data.Kind parentKind, BaseTransaction transaction)
        {
            return guiEdge.GetFilteredKinds(parentKind, transaction);
        }

        public bool NextVertexHidden
        {
            get
            {
                return this.guiEdge.IsNextVertexHidden;
            }
        }

        public bool IsBackwardTreeEdge
        {
            get
            {
                // With no GuiEdge, the properties report defaults: not backward, not a state edge,
                // forward, no insert or delete, and null labels.
                if (guiEdge == null)
                    return false;

                // True only when the relation is walked backward and is a tree-parent relation,
                // which the backward step resolves to the tree node's Parent.
                return guiEdge.isABackwardEdge() && guiEdge.FilteredRelation.Relation is Data.TreeParentRelation;
            }
        }

        public bool IsStateEdge
        {
            get
            {
                if (guiEdge == null)
                    return false;

                return guiEdge.FilteredRelation.Relation is Data.State;
            }
        }

        public bool Forward
        {
            get
            {
                if (guiEdge == null)
                    return true;

                return guiEdge.FilteredRelation.IsForward;
            }
        }

        public bool AllowInsert
        {
            get
            {
                if (guiEdge == null)
                    return false;

                // Insertion also needs the next vertex to have a view; a GuiEdge that allows
                // insert is not enough on its own.
                return guiEdge.AllowInsert && guiEdge.NextVertex.HasView;
            }
        }

        public bool AllowDelete
        {
            get
            {
                if (guiEdge == null)
                    return false;

                return guiEdge.AllowDelete;
            }
        }

        public string InsertButtonLabel
        {
            get
            {
                if (guiEdge == null)
                    return null;

                return guiEdge.NextVertex.InsertButtonLabel;
            }
        }

        public string DeleteButtonLabel
        {
            get
            {
                if (guiEdge == null)
                    return null;

                return guiEdge.NextVertex.DeleteButtonLabel;
            }
        }

        public string GetGroupBoxHeader()
        {
            if (guiEdge == null)
                return null;

            return guiEdge.GroupBoxHeader;
        }

        public ISubVertex NextVertex
        {
            get
            {
                return nextVertex;
            }
        }

        public ISubVertex PreviousVertex
        {
            get
            {
                return previousVertex;
            }
        }


        /// <summary>
        /// Recursive: the previous vertex resolves its own node from the core node, then this edge
        /// takes one relation step. A null at any earlier point stays null, because getNextNode
        /// returns null for a null input.
        /// </summary>
        public WritableNodeSet.Node GetNode(WritableNodeSet.Node coreNode, bool lookAtDeletedNodes, BaseTransaction transaction)
        {
            if (previousVertex == null)
            {
                return coreNode;
            }
            else
            {
                WritableNodeSet.Node previousNode = previousVertex.GetNode(coreNode, lookAtDeletedNodes, transaction);

                return getNextNode(previousNode, lookAtDeletedNodes, transaction);
            }
        }

        /// <summary>
        /// Takes one step along the filtered relation from previousNode. It returns null when the
        /// kinds at either end don't fit the relation, and throws for relation types it has no step
        /// for.
        /// </summary>
        private WritableNodeSet.Node getNextNode(WritableNodeSet.Node previousNode, bool lookAtDeletedNodes, BaseTransaction transaction)
        {
            if (previousNode == null)
            {
                return null;
            }
            else
            {
                WritableNodeSet.Node currentNode = null;

                Data.IKindRelation relation = guiEdge.FilteredRelation.Relation;

                if (guiEdge.FilteredRelation.IsForward)
                {
                    // Forward: the next kind is the relation's kind converted to the writable node
                    // set. The step applies only when the next vertex's kind Is that kind and the
                    // previous node's kind Is the relation's parent kind.
                    WritableNodeSet.Kind nextKind = previousNode.WritableNodeSet.Convert(relation.Kind);

                    if (!nextVertex.Kind.Kind_.Is((Data.Kind)nextKind, transaction) || !previousNode.Kind.Kind_.Is(relation.GetParentKind(transaction), transaction))
                        return null;

                    if (relation is Data.State)
                    {

                        WritableNodeSet.State state = WritableNodeSet.State.NewState((Data.State)relation, previousNode.WritableNodeSet, transaction);
                        WritableNodeSet.NodeList nodeList = previousNode.Children(state);

                        // A forward state step must give at most one node: zero children yields
                        // null, one yields that child, and more throws.
                        if (nodeList.Count > 1)
                            throw new NotSupportedException("Unexpected relation: forward state not oneToOne found in " + ToString());

                        if (nodeList.Count == 1)
                            currentNode = new List<WritableNodeSet.Node>(nodeList)[0];
                    }

                    else if (nextKind is WritableNodeSet.OnlyKind)
                        currentNode = previousNode.Child((WritableNodeSet.OnlyKind)nextKind);

                    else if (nextKind is WritableNodeSet.HeapKind)
                        currentNode = previousNode.Child((WritableNodeSet.HeapKind)nextKind);

                    else
                        throw new NotImplementedException("Unexpected relation");
                }
                else
                {
                    // Backward: the step applies only when the next vertex's kind Is the base of
                    // the relation's parent kind and the previous node's kind Is the relation's
                    // kind; otherwise the result is null. Each relation type then casts
                    // previousNode to the matching node class, and the cast throws
                    // InvalidCastException when it is not that class.
                    if (!nextVertex.Kind.Kind_.Is(relation.GetParentKind(transaction).GetBaseKind(transaction), transaction) ||
                        !previousNode.Kind.Kind_.Is(relation.Kind, transaction))
                        currentNode = null;
                    else if (relation is Data.State)
                    {
                        WritableNodeSet.State state = WritableNodeSet.State.NewState((Data.State)relation, previousNode.WritableNodeSet, transaction);
                        currentNode = previousNode[state];
                    }

                    else if (relation is Data.KeyKind)
                        currentNode = ((WritableNodeSet.LinkNode)previousNode).KeyNode((Data.KeyKind)relation);

                    else if (relation is Data.OnlyParentRelation)
                        currentNode = ((WritableNodeSet.OnlyNode)previousNode).Parent;

                    else if (relation is Data.TreeParentRelation)
                        currentNode = ((WritableNodeSet.TreeNode)previousNode).Parent;

                    else if (relation is Data.Contributor)
                        currentNode = ((WritableNodeSet.HeapNode)previousNode).Contributor;

                    else
                        throw new NotImplementedException("Unexpected relation");
                }

                // Deleted nodes are dropped unless the caller asked for them. IsDisplayed passes
                // false, so it never receives a deleted node.
                if (!lookAtDeletedNodes && (currentNode != null) && currentNode.IsDeleted)
                    return null;

                return currentNode;
            }
        }

        /// <summary>
        /// Same step as getNextNode, but on Data nodes and returning GUIDs. It starts from the
        /// given node instead of walking back through previous vertices, and does no deleted-node
        /// filtering.
        /// </summary>
        public Data.NodeGuid GetNextNodeGuid(Data.Node previousNode, BaseTransaction transaction)
        {
            if (previousNode == null)
            {
                return null;
            }
            else
            {


                Data.NodeGuid currentNode = null;

                Data.IKindRelation relation = guiEdge.FilteredRelation.Relation;

                // Forward dispatch differs from the writable step: an only-parent relation asks
                // for the child by that relation, and a heap kind asks for the child matching the
                // heap kind's contributor kinds.
                if (guiEdge.FilteredRelation.IsForward)
                {
                    Data.Kind nextKind = relation.Kind;

                    // Unlike the writable step, the parent-kind test is made on the node itself
                    // through previousNode.Is rather than on its kind.
                    if (!nextVertex.Kind.Kind_.Is(nextKind, transaction) || !previousNode.Is(relation.GetParentKind(transaction), transaction))
                        return null;

                    if (relation is Data.State)
                    {
                        List<Data.NodeGuid> nodeList = previousNode.ChildrenNodeGuids((Data.State)relation, transaction);

                        if (nodeList.Count > 1)
                            throw new NotSupportedException("Unexpected relation: forward state not oneToOne found in " + ToString());

                        if (nodeList.Count == 1)
                            currentNode = nodeList[0];
                    }

                    else if (relation is Data.OnlyParentRelation)
                        currentNode = previousNode.ChildNodeGuid((Data.OnlyParentRelation)relation, transaction);

                    else if (nextKind is Data.HeapKind)
                        currentNode = previousNode.ChildNodeGuid(((Data.HeapKind)nextKind).GetContributorKinds(transaction), transaction);

                    else
                        throw new NotImplementedException("Unexpected relation");
                }
                else
                {

                    // The backward checks mirror the writable step, and the casts on previousNode
                    // throw when it is not the node class the relation implies.
                    if (!nextVertex.Kind.Kind_.Is(relation.GetParentKind(transaction).GetBaseKind(transaction), transaction) ||
                        !previousNode.Is(relation.Kind, transaction))
                        currentNode = null;

                    else if (relation is Data.State)
                    {
                        currentNode = previousNode.GetNodeGuid((Data.State)relation, transaction);
                    }

                    else if (relation is Data.KeyKind)
                        currentNode = ((Data.LinkNode)previousNode).GetNodeGuid((Data.KeyKind)relation, transaction);

                    else if (relation is Data.OnlyParentRelation)
                        currentNode = ((Data.OnlyNode)previousNode).GetParentNodeGuid(transaction);

                    else if (relation is Data.TreeParentRelation)
                        currentNode = ((Data.TreeNode)previousNode).GetParentNodeGuid(transaction);

                    else if (relation is Data.Contributor)
                        currentNode = ((Data.HeapNode)previousNode).GetContributorNodeGuid(transaction);

                    else
                        throw new NotImplementedException("Unexpected relation");
                }

                return currentNode;

            }
        }

        /// <summary>
        /// currentNode is reset to null first. When an earlier edge is hidden it stays null, but
        /// when only this edge's own check fails it still holds the node that was found.
        /// </summary>
        public bool IsDisplayed(WritableNodeSet.HeapNode roleNode, WritableNodeSet.Node coreNode, ref WritableNodeSet.Node currentNode, BaseTransaction transaction)
        {
            currentNode = null;
            if (previousVertex == null)
            {
                currentNode = coreNode;
                return true;
            }
            else
            {
                WritableNodeSet.Node previousNode = null;

                // A previous vertex without an incoming edge stands for the core node. Otherwise
                // the previous edge is evaluated first, recursively, and fills previousNode.
                if (previousVertex.PreviousEdge == null)
                {
                    previousNode = coreNode;
                }
                else if (!((SubEdge)previousVertex.PreviousEdge).IsDisplayed(roleNode, coreNode, ref previousNode, transaction))
                {
                    return false;
                }

                // Deleted nodes are excluded here. A null currentNode is still passed to
                // guiEdge.IsDisplayed, which makes the final decision.
                currentNode = getNextNode(previousNode, false, transaction);

                return guiEdge.IsDisplayed(previousNode, currentNode, roleNode, transaction);
            }
        }

        #region IComparable<SubEdge> Members

        public int CompareTo(SubEdge other)
        {
            // Ordering is taken entirely from the wrapped GuiEdges.
            return this.guiEdge.CompareTo(other.guiEdge);
        }

        #endregion

        public override string ToString()
        {
            // Reads the kind codes of both vertices; the state steps also put this text into their
            // exception messages.
            return "['" + PreviousVertex.Kind.Code + "' -> '" + NextVertex.Kind.Code + "'] EdgeWrapper";
        }

    }
}
