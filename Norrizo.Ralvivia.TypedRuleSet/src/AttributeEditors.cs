namespace Norrizo.Ralvivia.TypedRuleSet {
    using System.Collections.Generic;
    using Norrizo.Ralvivia.Expression;
    using Norrizo.Ralvivia.WritableNodeSet;

/// <summary>
/// One list of objects
/// </summary>
public class AttributeEditors : __TypedRuleSetObjectList<AttributeEditor> {

  /// <summary>
  /// Wraps the AttributeEditor items of one rule set.
  /// </summary>
  internal AttributeEditors(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<AttributeEditor> enumerator) : base(typedRuleSet, enumerator) {}

  internal AttributeEditors(TypedRuleSet typedRuleSet, List<AttributeEditor> enumerator) : base(typedRuleSet, enumerator) {}

	    /// <summary>
	    /// Get the Root
	    /// </summary>
	    public Root Root {
			get {
				// Comes from the rule set rather than from the items, so it is the same for any
				// list, including an empty one.
				return typedRuleSet.Root;
			}
		}

	    /// <summary>
	    /// Get the Code across a AttributeEditor list
	    /// </summary>
	    public List<string> Codes {
			get {
				List<string> result = new List<string>();
				foreach (AttributeEditor attributeEditor in this)
					result.Add(attributeEditor.Code);
				return result;
			}
		}

	    /// <summary>
	    /// Sort list by Code
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public AttributeEditors SortByCode() {
				// The compare is culture-sensitive and null Codes sort first. The cast throws if
				// Sort returns another type.
				return (AttributeEditors)Sort((attributeEditor1, attributeEditor2) => string.Compare(attributeEditor1.Code, attributeEditor2.Code));
		}
	}
}
