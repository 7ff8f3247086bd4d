/*
 * Resolves the trigger that a trigger column refers to by reading the key node under the
 * PropertyColumn__Property link of the column's LinkNode and wrapping it with the Trigger factory.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TriggerColumn : PropertyColumn
    {
        public Trigger Trigger
              {
                get
                  {
                TreeNode _TreeNode = LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);
                  return head::Trigger.New(typedRuleSet, _TreeNode);
                  }
              }

    }
}
