/*
 * A vertex that references a WayVertex, can follow next reference edges, exposes previous and next
 * one-to-one vertices, and offers a duplicate click action.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface GuiVertex : Vertex {
        // Properties
        bool FollowNextReferenceEdges { get; set; }
        // Methods
        void DuplicateNextReferenceEdgesClick(params string[] parameters);
        WayVertex ReferencedWayVertex { get; set; }
        // Derived properties
        Vertices PreviousOneToOneVertices { get; }
        Vertices NextOneToOneVertices { get; }
    }
}
