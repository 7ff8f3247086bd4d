/*
 * Holds a list of UpdatingTreeNodeAction objects from one typed rule set and gathers related
 * objects across all of them. One getter collects each element's
 * InsertingUpdatingOutgoingNodeAction. The other looks for a TreeKeyEvaluator child node under
 * each element and wraps each one it finds.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class UpdatingTreeNodeActions : __TypedRuleSetObjectList<UpdatingTreeNodeAction>
  {
//Constructors

    internal UpdatingTreeNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<UpdatingTreeNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {

    }

    internal UpdatingTreeNodeActions(TypedRuleSet typedRuleSet, List<UpdatingTreeNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {

    }

//Inherited from Structure.UpdatingNodeAction: UpdatingOutgoingNodeAction

    public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
    {
      get
      {
        var insertingUpdatingOutgoingNodeActionList = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
        foreach (UpdatingTreeNodeAction updatingTreeNodeAction in this)
        {
          // One value is added per element in enumeration order, with no null check on what each
          // element returns.
          insertingUpdatingOutgoingNodeActionList.Add(updatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction);
        }
        return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActionList);
      }
    }

//Components

    public TreeKeyEvaluators TreeKeyEvaluators
    {
      get
      {
        var treeKeyEvaluatorList = new UniqueLinkedList<TreeKeyEvaluator>();
        foreach (UpdatingTreeNodeAction updatingTreeNodeAction in this)
        {
          // Child yields one node or null, so elements whose node has no TreeKeyEvaluator child
          // are skipped, and the result may hold fewer items than this list.
          var node = updatingTreeNodeAction.Node.Child(typedRuleSet.Structure.TreeKeyEvaluator);
          if (node != null)
          {
            treeKeyEvaluatorList.Add(TreeKeyEvaluator.New(typedRuleSet, node));
          }
        }
        return new TreeKeyEvaluators(typedRuleSet, treeKeyEvaluatorList);
      }
    }
  }
}
