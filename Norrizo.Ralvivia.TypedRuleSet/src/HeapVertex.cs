/*
 * A Vertex that also exposes a read-only HeapKind.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface HeapVertex : Vertex {
        // Derived properties
        HeapKind HeapKind { get; }
    }
}
