/*
 * Gives list-level access to a group of LazyLoading objects of one TypedRuleSet. Mode and
 * Description are read per element, Description can be set on all elements through one buffer, and
 * either property can drive a sort.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet {
public class LazyLoadings : __TypedRuleSetObjectList<LazyLoading> {
    internal LazyLoadings(TypedRuleSet typedRuleSet, UniqueLinkedList<LazyLoading> enumerator) : base(typedRuleSet, enumerator) {}
    internal LazyLoadings(TypedRuleSet typedRuleSet, List<LazyLoading> enumerator) : base(typedRuleSet, enumerator) {}

    /// <summary>
    /// Comes from the rule set, not from the elements, so it is the same for any content, including
    /// an empty list.
    /// </summary>
    public Root Root => typedRuleSet.Root;

    public List<string> Modes {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Mode);
            }
            return list;
        }
    }

    public LazyLoadings SortByMode() {
        // A null Mode sorts before any text under string.Compare.
        return (LazyLoadings) Sort((lazyLoading1, lazyLoading2) =>
                   string.Compare(lazyLoading1.Mode, lazyLoading2.Mode)
               );
    }

    public List<string> Descriptions {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Description);
            }
            return list;
        }
    }

    public void SetDescriptionAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.Description = value;
            }
            // Send runs once, after every description is written.
            buffer.Send();
        }
    }

    public LazyLoadings SortByDescription() {
        return (LazyLoadings) Sort((lazyLoading1, lazyLoading2) =>
                   string.Compare(lazyLoading1.Description, lazyLoading2.Description)
               );
    }
}
}
