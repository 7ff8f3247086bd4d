/*
 * A custom migration rule that, in its finalize step, deletes the Logged property from the Role
 * heap kind in the target node set. init does no work. finalize looks up the PropertyGroup and
 * Property kinds, walks the Role node's property groups and their property children, and on the
 * first child keyed Logged deletes every node that the cascade reports. Both methods return an
 * empty list, so no progress entries are reported.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    using Norrizo.Tools.Common;

    [System.Serializable]
    public class RoleLoggedRemovingCustomRule : CustomRule
    {
        public RoleLoggedRemovingCustomRule() : base("Remove attribute Role.Logged from nodes")
        {
        }

        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> retValue = new List<ProgressionInformationsEventArgs>();
            return retValue;
        }

        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, Norrizo.Ralvivia.Data.NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> retValue = new List<ProgressionInformationsEventArgs>();
            Kind kindKind = targetNodeSet.FindKind("Kind", targetTransaction);
            // Direct casts: if either lookup yields a kind of another type, an
            // InvalidCastException stops finalize before any deletion.
            LinkKind propertyGroupLinkKind = (LinkKind)targetNodeSet.FindKind("PropertyGroup", targetTransaction);
            TreeKind propertyTreeKind = (TreeKind)targetNodeSet.FindKind("Property", targetTransaction);
                       
            // The Role heap kind node is found by its primary-key string; the escaped quotes are
            // part of that key.
            Node heapKindRole = targetNodeSet.FindNodeByPKString("BaseHeapKind(\"Root()\", \"Role\")", targetTransaction);
            // KeyKinds[0], the first key kind of PropertyGroup, serves as the relation from Role
            // to its property groups.
            foreach (LinkNode propertyGroup in heapKindRole.Children(propertyGroupLinkKind.KeyKinds[0, targetTransaction], targetTransaction))
            {
                // Within each group, children through the Property tree kind's parent relation are
                // the group's properties.
                foreach (TreeNode logged in propertyGroup.Children(propertyTreeKind.GetParentRelation(targetTransaction), targetTransaction))
                {
                    if (logged.GetKey(targetTransaction) == "Logged")
                    {
                        Norrizo.Ralvivia.NodeSetWriter.LocalWriter nodesetWriter = new Norrizo.Ralvivia.NodeSetWriter.LocalWriter(targetNodeSet);
                        // The nodes to remove are collected into a list first, then deleted one by
                        // one in list order.
                        List<Node> nodesNeedToDelete = logged.DeleteCascadeNodes(targetTransaction);
                        foreach (Node node in nodesNeedToDelete)
                            targetNodeSet.Delete(node, targetTransaction);

                        // Returning at once ends both loops, so they never step on over children
                        // just deleted; a Logged entry in a later group is left in place.
                        return retValue;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// The rule holds no state, so a new instance is a full copy.
        /// </summary>
        public override object Clone()
        {
            return new RoleLoggedRemovingCustomRule();
        }
    }
}
