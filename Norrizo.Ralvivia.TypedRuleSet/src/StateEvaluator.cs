/*
 * Wraps a link node as a state evaluator, a PropertyEvaluator whose target property is read
 * through the link's PropertyEvaluator__Property key node. It exposes that key node as either a
 * State or an Attribute, and adds a StateParentNode text field.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Encapsulates access to a concept node of type StateEvaluator.
  /// </summary>
  public class StateEvaluator : PropertyEvaluator {
    /// <summary>
    /// Initializes an instance of StateEvaluator.
    /// </summary>
    protected StateEvaluator(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode stateEvaluatorLinkNode)
      : base(typedRuleSet, stateEvaluatorLinkNode) {
    }
    /// <summary>
    /// Null yields null. A link node that is not a StateEvaluator throws ArgumentException.
    /// </summary>
    internal static new StateEvaluator New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode stateEvaluatorLinkNode) {
      if (stateEvaluatorLinkNode == null) return null;
      else if (stateEvaluatorLinkNode.Is(typedRuleSet.Structure.StateEvaluator)) {
        return new StateEvaluator(typedRuleSet, stateEvaluatorLinkNode);
      }
      else throw new System.ArgumentException("Unexpected type of LinkNode.");
    }
    public State State {
      get {
        // State and Attribute both resolve the same key node under the PropertyEvaluator__Property
        // role. They differ only in which factory wraps the result.
        Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.LinkNode.KeyNode(typedRuleSet.Structure.PropertyEvaluator__Property);
        return Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, treeNode);
      }
    }
    public Attribute Attribute {
      get {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.LinkNode.KeyNode(typedRuleSet.Structure.PropertyEvaluator__Property);
        return Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, treeNode);
      }
    }
    public string StateParentNode {
      get {
        // Cast to string, so a null field reads back as null. The setter also writes the RoleNode.
        return (string)this.LinkNode[this.typedRuleSet.Structure.StateEvaluator__StateParentNode];
      }
      set {
        this.LinkNode[this.typedRuleSet.Structure.StateEvaluator__StateParentNode, this.typedRuleSet.RoleNode] = value;
      }
    }
  }
}
