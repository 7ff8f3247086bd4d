/*
 * Decides whether a heap node counts as a rule-set class by following its filtering links to see
 * if any of them points to a node keyed "RuleSet".
 */
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    public partial class NodeSetMinorUpdater : IProgressReporter
    {
        private bool isRuleSetDsetaClass(HeapNode dsetaClass, LinkKind dsetaClassFilteringKind, BaseTransaction transaction)
        {
            // Index 0 of the link kind's key kinds selects the child links, and index 1 selects
            // each link's target node.
            KeyKind dsetaClassFilteringKindLinkKey = dsetaClassFilteringKind.KeyKinds[0, transaction];
            KeyKind dsetaClassFilteringKindTargetKey = dsetaClassFilteringKind.KeyKinds[1, transaction];
            foreach (LinkNode filteringLink in dsetaClass.Children(dsetaClassFilteringKindLinkKey, transaction))
            {
                TreeNode filteringLinkFilteredNode = (TreeNode)filteringLink.GetNode(dsetaClassFilteringKindTargetKey, transaction);
                // This is an exact string match on the key read through targetTransaction, and the
                // first match returns true.
                if (((string)(object)filteringLinkFilteredNode.GetKey(targetTransaction) == "RuleSet"))
                {
                    return true;
                }
            }
            // This also returns false when there are no filtering links.
            return false;
        }
    }
}
