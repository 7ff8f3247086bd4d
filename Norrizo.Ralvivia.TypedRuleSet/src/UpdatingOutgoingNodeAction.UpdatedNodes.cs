/*
 * Reads and writes the UpdatedNodes string field on the action's tree node. Writes pass the rule
 * set's RoleNode along with the value, and reads do not.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class UpdatingOutgoingNodeAction : InsertingUpdatingOutgoingNodeAction
    {
        public String UpdatedNodes
              {
                get 
                 { 
                      return TreeNode[typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes];
                 }
                set 
                { 
                     TreeNode[typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes, typedRuleSet.RoleNode] = value;
                }
              }
    }
}
