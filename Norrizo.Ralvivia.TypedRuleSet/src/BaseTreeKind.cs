/*
 * Extends BaseMonoParentKind and TreeKind with settable texts, alignment and style for a node's
 * key. Adds tree-specific inheritance applyings, read as a collection or looked up by
 * InheritanceLayer.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface BaseTreeKind : BaseMonoParentKind, TreeKind {
        // Properties
        string KeyCode { get; set; }
        string KeyName { get; set; }
        string KeyHeader { get; set; }
        string KeyDescription { get; set; }
        TextAlignment NodeKeyTextAlignment { get; set; }
        TextStyle NodeKeyTextStyle { get; set; }
        ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree { get; }
        // Methods
        ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(InheritanceLayer inheritanceLayer);
    }
}
