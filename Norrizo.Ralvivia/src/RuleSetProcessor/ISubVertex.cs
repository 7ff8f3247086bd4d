using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Interface implemented by subvertices
    public interface ISubVertex : IColumnsGenerator, IGuiVertex
    {
        // Returns the next edges
        IEnumerable<ISubEdge> NextEdges
        {
            // The outgoing edges can be many, while PreviousEdge is a single edge.
            get;
        }

        // Returns the unique previous edge
        ISubEdge PreviousEdge
        {
            // Each subvertex has at most one incoming edge, so the subvertices form a tree rather
            // than a general graph.
            get;
        }
                
        // Returns the vertex kind
        WritableNodeSet.Kind Kind
        {
            // The kind this vertex stands for in the writable node set. It is distinct from the
            // Data.Kind values returned by the insert and filter queries.
            get;
        }

        // Returns the insertable sub graph of a node
        List<Data.Kind> GetInsertableKinds(Data.Node parentNode, BaseTransaction transaction);
        
        // Returns the insertable sub graph of a node
        List<Data.Kind> GetInsertableKinds(WritableNodeSet.Node parentNode, BaseTransaction transaction);
        
        // Returns the insertable sub graph of a node
        List<Data.Kind> GetInsertableKinds(Data.Kind parentKind, BaseTransaction transaction);

        // Returns the insertable sub graph of a node
        List<Data.Kind> GetInsertableKinds(WritableNodeSet.Kind parentKind, BaseTransaction transaction);

        // Get filtered kind for a source edge
        UniqueList<Data.Kind> GetFilteredKinds(Data.Kind parentKind, BaseTransaction transaction);

        // Get filtered kind for a source edge
        UniqueList<Data.Kind> GetFilteredKinds(WritableNodeSet.Kind parentKind, BaseTransaction transaction);

        // Get the writable node to use to execute gui
        WritableNodeSet.Node GetNode(WritableNodeSet.Node coreNode, bool lookAtDeletedNodes, BaseTransaction transaction);

        // Get if a node should be collapsed by default
        bool GetCollapsedByDefault(Data.Kind selectedNodeKind, BaseTransaction transaction);

        // Indicate if the node, connected to the role node, should be displayed
        bool IsDisplayed(HeapNode roleNode, WritableNodeSet.Node coreNode, BaseTransaction transaction);

        // Tells if the vertex is a core subvertex (egg o chicken heritage)
        bool IsCoreVertex
        {
            // Whether this vertex comes from the core rather than from a mode. The meaning follows
            // the core and mode split set out in ModeHierarchy.
            get;
        }

        // Returns the node title content
        string GetNodeLabel(WritableNodeSet.Node sourceNode, HeapNode wRole, BaseTransaction transaction);
        
        // Returns the label of the groupbox header
        string GetGroupBoxHeader();

        // Returns the node tool tip content
        string GetNodeToolTip(WritableNodeSet.Node sourceNode, HeapNode wRole, BaseTransaction transaction);
    }
}
