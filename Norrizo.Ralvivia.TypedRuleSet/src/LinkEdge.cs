/*
 * A typed edge that carries a settable KeyKind.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface LinkEdge : TypedEdge {
        // Properties
        KeyKind KeyKind { get; set; }
    }
}
