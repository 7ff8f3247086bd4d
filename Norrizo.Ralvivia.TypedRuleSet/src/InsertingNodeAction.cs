/*
 * A typed node action that exposes a derived, read-only InsertingOutgoingNodeAction.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface InsertingNodeAction : TypedNodeAction {
        // Derived properties
        InsertingOutgoingNodeAction InsertingOutgoingNodeAction { get; }
    }
}
