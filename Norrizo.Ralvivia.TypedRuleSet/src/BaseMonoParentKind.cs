/*
 * Combines BaseKind with MonoParentKind and adds a settable freeze flag and read-only inheritance
 * applyings and mode kinds. One applying per InheritanceLayer can be looked up or inserted.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface BaseMonoParentKind : BaseKind, MonoParentKind {
        // Properties
        bool CanBeFrozen { get; set; }
        ApplyingOfInheritances ApplyingOfInheritances { get; }
        ModeMonoParentKinds ModeMonoParentKinds { get; }
        // Methods
        ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer);
        ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer);
    }
}
