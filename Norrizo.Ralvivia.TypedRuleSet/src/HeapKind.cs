/*
 * Gives a kind its heap vertices, views and evaluators. Way and GUI heap vertices are looked up or
 * inserted by path, and views by their heap way vertex. Evaluators are found by an
 * inserting-updating outgoing node action. Inserting a GUI heap vertex also needs the WayVertex it
 * references.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface HeapKind : Kind {
        // Methods
        HeapWayVertex HeapWayVertex(string path);
        HeapWayVertices HeapWayVertices { get; }
        HeapWayVertex InsertHeapWayVertex(string path);
        HeapGuiVertex HeapGuiVertex(string path);
        HeapGuiVertices HeapGuiVertices { get; }
        HeapGuiVertex InsertHeapGuiVertex(string path, WayVertex referencedWayVertex);
        HeapVertex HeapVertex(string path);
        HeapVertices HeapVertices { get; }
        HeapView HeapView(HeapWayVertex heapWayVertex);
        HeapViews HeapViews { get; }
        HeapEvaluator HeapEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction);
        HeapEvaluators HeapEvaluators { get; }
    }
}
