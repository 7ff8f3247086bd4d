/*
 * Answers every vertex, column and GUI query for one node kind with fixed, neutral results. The
 * only state is the kind given to the constructor, which Kind and ToString expose. Collection
 * queries return a new empty collection on each call, and most other lookups return null or a
 * constant flag. GetNode passes the core node back unchanged, and GetNodeLabel is the one member
 * that reads the node, through its transaction-aware ToString.
 */
namespace Norrizo.Ralvivia.ClientControls
{
    using System.Collections.Generic;

    using Norrizo.Ralvivia.NodeSetWriter;
    using Norrizo.Tools.Common;
    using Norrizo.Ralvivia.RuleSetProcessor;
    using Norrizo.Ralvivia.WritableNodeSet;
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Ralvivia.Data;
    using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
    using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
    using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
    using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

    internal class BasicSubVertex : ISubVertex, IColumnsGenerator, IGuiVertex
    {
        /// <summary>
        /// Callers get null here, not an empty path string.
        /// </summary>
        public string VertexPath
        {
            get
            {
                return null;
            }
        }

        private Norrizo.Ralvivia.WritableNodeSet.Kind kind;

        public BasicSubVertex(Norrizo.Ralvivia.WritableNodeSet.Kind kind)
        {
            this.kind = kind;
        }

        /// <summary>
        /// A fresh dictionary on every call, so a caller that adds to the result does not change
        /// what later calls return.
        /// </summary>
        public Dictionary<Norrizo.Ralvivia.RuleSetProcessor.IColumn, Norrizo.Ralvivia.RuleSetProcessor.ISubVertex> CreateColumns(Data.Kind selectedNodeKind)
        {
            return new Dictionary<IColumn, ISubVertex>();
        }

        public bool IsCoreVertex
        {
            get { return true; }
        }

        public string GetAlternativeName(Data.Kind sourceKind, BaseTransaction transaction)
        {
            return null;
        }

        public string GetAlternativeHeader(Data.Kind sourceKind, BaseTransaction transaction)
        {
            return null;
        }

        /// <summary>
        /// Kind here is the alias for WritableNodeSet.Kind, the type given to the constructor; the
        /// parameters typed Data.Kind belong to the other model.
        /// </summary>
        public Kind Kind
        {
            get { return kind; }
        }

        /// <summary>
        /// All four overloads take a Data or WritableNodeSet node or kind, ignore it and return a
        /// new empty list, so no child kind is offered for insertion.
        /// </summary>
        public List<Data.Kind> GetInsertableKinds(Data.Node parentNode, BaseTransaction transaction)
        {
            return new List<Data.Kind>();
        }

        public List<Data.Kind> GetInsertableKinds(Node parentNode, BaseTransaction transaction)
        {
            return new List<Data.Kind>();
        }

        public List<Data.Kind> GetInsertableKinds(Data.Kind parentKind, BaseTransaction transaction)
        {
            return new List<Data.Kind>();
        }

        public List<Data.Kind> GetInsertableKinds(Kind parentKind, BaseTransaction transaction)
        {
            return new List<Data.Kind>();
        }

        public UniqueList<Data.Kind> GetFilteredKinds(Data.Kind parentKind, BaseTransaction transaction)
        {
            return new UniqueList<Data.Kind>();
        }

        public UniqueList<Data.Kind> GetFilteredKinds(Kind parentKind, BaseTransaction transaction)
        {
           return new UniqueList<Data.Kind>();
        }

        public bool GetCollapsedByDefault(Data.Kind selectedNodeKind, BaseTransaction transaction)
        {
            return false;
        }

        /// <summary>
        /// A null node is labelled "(null)" instead of throwing; wRole does not affect the label.
        /// </summary>
        public string GetNodeLabel(Node sourceNode, HeapNode wRole, BaseTransaction transaction)
        {
            if (sourceNode == null)
            {
                return "(null)";                                     
            }
            return sourceNode.ToString(transaction);
        }

        public Cell GetAlternativeNodeIcon(Node sourceNode, BaseTransaction transaction)
        {
            return null;
        }

        public string GetGroupBoxHeader()
        {
            return null;
        }

        public string GetNodeToolTip(Node sourceNode, HeapNode wRole, BaseTransaction transaction)
        {
            return null;
        }

        /// <summary>
        /// Having no next edges and a null previous edge leaves this vertex with no neighbours in
        /// either direction.
        /// </summary>
        public IEnumerable<ISubEdge> NextEdges
        {
            get { return new List<ISubEdge>(); }
        }

        public ISubEdge PreviousEdge
        {
            get { return null; }
        }

        /// <summary>
        /// Identity mapping: the core node is returned as is, whatever lookAtDeletedNodes says.
        /// </summary>
        public Node GetNode(Node coreNode, bool lookAtDeletedNodes, BaseTransaction transaction)
        {
            return coreNode;   
        }

        public bool IsDisplayed(HeapNode roleNode, Node coreNode, BaseTransaction transaction)
        {
            return true;
        }

        /// <summary>
        /// A kind whose Code is "X" gives the text ['X' Kind] VertexWrapper.
        /// </summary>
        public override string ToString()
        {
            return "['" + Kind.Code + "' Kind] VertexWrapper";
        }
    }
}
