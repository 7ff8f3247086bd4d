/*
 * Compares the kinds held in memory (tree, only and heap kinds with their keys, parents and
 * contributors) against the nodes that describe them in the node set, inside the current
 * transaction. Each check method takes a kind and the TreeNode that describes it. It looks up the
 * base kinds it needs by code through nodeSet.FindKind, reads fields, states or children from the
 * node, and compares them with the kind's own getters. Every mismatch is reported through
 * sendProgressionInformations at Error or Warning level and sets a local Result flag. The method
 * returns the negation of that flag, so true means nothing was reported. All three methods share
 * the nodeSet and transaction members of the class.
 */
using System;
using Norrizo.Ralvivia.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;

namespace Norrizo.Ralvivia.NodeSetChecker
{
    public partial class NodeSetChecker
    {
        /// <summary>
        /// Check the consistency of the NodeSet Mono Parenthood.
        /// </summary>
        private bool checkMonoParenthoodConsistency(Kind kind, TreeNode kindNode)
        {
            // Result becomes true once any mismatch has been reported, and the method returns
            // !Result, so a false return means at least one error message was sent.
            bool Result = false;

            // Only tree kinds and only kinds carry a single parent, so any other kind passes with
            // no message and the method returns true.
            if (!((kind is TreeKind) || (kind is OnlyKind))) return !Result;

            // Both base kinds are looked up by code on every call. The "Parent" state of
            // BaseMonoParentKind, indexed by the "Kind" tree kind, is the link from a kind's node
            // to its parent kind's node.
            TreeKind BaseMonoParentKind = (TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction);
            TreeKind KindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);
            Kind ParentKind = null;

            // OnlyKind and TreeKind each declare their own GetParentKind, so the kind is cast to
            // its actual type. ParentKind stays null when GetParentKind returns null.
            if (kind is OnlyKind)
            {
                ParentKind =
                    ((OnlyKind)kind).GetParentKind(transaction);
            }
            else if (kind is TreeKind)
            {
                ParentKind =
                    ((TreeKind)kind).GetParentKind(transaction);
            }

            // The parent node is reached from the kind's node through that state. Its key is
            // compared below with the parent kind's code.
            TreeNode ParentKindNode =
                (TreeNode)kindNode.GetNode(
                BaseMonoParentKind.States[KindKind, "Parent", transaction],
                transaction);

            // When both sides exist, only their codes are compared. Example: the structure says
            // the parent code is "Order" but the node's parent key is "Invoice", so one Error is
            // sent and the method returns false.
            if (ParentKindNode != null && ParentKind != null)
            {
                // The key is cast to string, so a parent node whose key is not a string throws
                // InvalidCastException here.
                if ((string)ParentKindNode.GetKey(transaction) != ParentKind.GetCode(transaction))
                {
                    sendProgressionInformations(
                        ProgressionInformationsEventArgs.Level.Error,
                        string.Format(Internationalization.Properties.Resources.CheckerKindParentDifferentsInNodesAndStructure,
                                    kind.GetCode(transaction), ParentKind == null ? "null" : ParentKind.GetCode(transaction),
                                    ParentKindNode == null ? "null" : ParentKindNode.GetKey(transaction)));
                    Result = true;
                }
            }
            else
            {
                // At least one side is null here. It is a mismatch only when exactly one side
                // exists, and the message prints "null" for the missing one. When both are null,
                // both agree there is no parent and nothing is reported.
                if (ParentKindNode != null || ParentKind != null)
                {
                    sendProgressionInformations(
                        ProgressionInformationsEventArgs.Level.Error,
                        string.Format(Internationalization.Properties.Resources.CheckerKindParentDifferentsInNodesAndStructure,
                                    kind.GetCode(transaction), ParentKind == null ? "null" : ParentKind.GetCode(transaction),
                                    ParentKindNode == null ? "null" : ParentKindNode.GetKey(transaction)));
                    Result = true;
                }
            }
            return !Result;
        }

        /// <summary>
        /// Check the consistency of the NodeSet Tree Kind.
        /// </summary>
        private bool checkTreeKindConsistency(TreeKind treeKind, TreeNode treeKindNode)
        {
            // Result accumulates every mismatch found below. Key attribute checks run only when
            // the key type matched, but the key code and CanBeFrozen checks run in every case.
            bool Result = false;

            TreeKind BaseTreeKind = (TreeKind)nodeSet.FindKind("BaseTreeKind", transaction);
            TreeKind BaseMonoParentKind = (TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction);
            LinkKind ContributionLink = (LinkKind)nodeSet.FindKind("ContributionLink", transaction);
            HeapKind DsetaClass = (HeapKind)nodeSet.FindKind("DsetaClass", transaction);
            Field CanBeFrozen = BaseMonoParentKind.Fields.Contains("CanBeFrozen", transaction) ? BaseMonoParentKind.Fields["CanBeFrozen", transaction] : null;

            // Each key class must be described by a node of the matching base tree kind. Example:
            // a kind with a StringKey whose node is of kind "BaseIntTreeKind" matches the second
            // clause and is reported. A key class not listed here passes this test.
            if (
                    treeKind.GetKey(transaction) is RankKey && treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseRankTreeKind" ||
                    treeKind.GetKey(transaction) is StringKey && treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseStringTreeKind" ||
                    treeKind.GetKey(transaction) is IntKey && treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseIntTreeKind" ||
                    treeKind.GetKey(transaction) is AutoIncrementKey && treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseAutoIncrementTreeKind" ||
                    treeKind.GetKey(transaction) is DecimalKey && treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseDecimalTreeKind" ||
                    treeKind.GetKey(transaction) is DateTimeKey && treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseDateTimeTreeKind"
                )
            {
                // The message shows the key's runtime type next to the code of the node's kind, so
                // the two disagreeing sides can be read side by side.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error,
                    string.Format(Internationalization.Properties.Resources.CheckerTreeKeyTypeDifferentsInNodesAndStructure,
                                treeKind.GetCode(transaction), treeKind.GetKey(transaction).GetType(),
                                treeKindNode.GetKind(transaction).GetCode(transaction)));
                Result = true;
            }

            // The attribute fields are read from the node only when its kind matched the key type,
            // so each field lookup below is made against the base kind that describes that key.
            if (!Result)
            {

                if (treeKind.GetKey(transaction) is StringKey)
                {
                    StringKey StringKey = (StringKey)treeKind.GetKey(transaction);

                    TreeKind BaseStringTreeKind = (TreeKind)nodeSet.FindKind("BaseStringTreeKind", transaction);

                    // These fields are fetched with the indexer and no Contains check, unlike
                    // CanBeFrozen, so each base kind is expected to define them.
                    Field KeyMinLength = BaseStringTreeKind.Fields["KeyMinLength", transaction];
                    Field KeyMaxLength = BaseStringTreeKind.Fields["KeyMaxLength", transaction];

                    // The (int) cast unboxes the stored value and succeeds only if the node stores
                    // a boxed int. Attribute mismatches are reported as Warnings, unlike the type
                    // and code mismatches, which are Errors.
                    if (!(StringKey.GetMinLength(transaction) == (int)treeKindNode.GetValue(KeyMinLength, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMinLength", treeKind.GetCode(transaction), StringKey.GetMinLength(transaction),
                                (int)treeKindNode.GetValue(KeyMinLength, transaction)));
                        Result = true;
                    }

                    if (!(StringKey.GetMaxLength(transaction) == (int)treeKindNode.GetValue(KeyMaxLength, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMaxLength", treeKind.GetCode(transaction), StringKey.GetMaxLength(transaction),
                                (int)treeKindNode.GetValue(KeyMaxLength, transaction)));
                        Result = true;
                    }
                }
                else if (treeKind.GetKey(transaction) is IntKey)
                {
                    TreeKind BaseIntTreeKind = (TreeKind)nodeSet.FindKind("BaseIntTreeKind", transaction);

                    Field KeyMinValue = BaseIntTreeKind.Fields["KeyMinValue", transaction];
                    Field KeyMaxValue = BaseIntTreeKind.Fields["KeyMaxValue", transaction];

                    // Same minimum and maximum comparison as for string lengths, here on the
                    // integer key's value bounds. Each bound that differs sends its own Warning.
                    if (!(((IntKey)treeKind.GetKey(transaction)).GetMinValue(transaction) == (int)treeKindNode.GetValue(KeyMinValue, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMinValue", treeKind.GetCode(transaction), ((IntKey)treeKind.GetKey(transaction)).GetMinValue(transaction),
                                (int)treeKindNode.GetValue(KeyMinValue, transaction)));
                        Result = true;
                    }

                    if (!(((IntKey)treeKind.GetKey(transaction)).GetMaxValue(transaction) == (int)treeKindNode.GetValue(KeyMaxValue, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMaxValue", treeKind.GetCode(transaction), ((IntKey)treeKind.GetKey(transaction)).GetMaxValue(transaction),
                                (int)treeKindNode.GetValue(KeyMaxValue, transaction)));
                        Result = true;
                    }
                }
                else if (treeKind.GetKey(transaction) is DecimalKey)
                {
                    TreeKind BaseDecimalTreeKind = (TreeKind)nodeSet.FindKind("BaseDecimalTreeKind", transaction);

                    Field KeyMinValue = BaseDecimalTreeKind.Fields["KeyMinValue", transaction];
                    Field KeyMaxValue = BaseDecimalTreeKind.Fields["KeyMaxValue", transaction];

                    // The decimal bounds are compared with the node values converted to decimal,
                    // so a node may store them as any numeric type.
                    if (!(((DecimalKey)treeKind.GetKey(transaction)).GetMinValue(transaction) == Convert.ToDecimal(treeKindNode.GetValue(KeyMinValue, transaction))))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMinValue", treeKind.GetCode(transaction), ((DecimalKey)treeKind.GetKey(transaction)).GetMinValue(transaction),
                                Convert.ToDecimal(treeKindNode.GetValue(KeyMinValue, transaction))));
                        Result = true;
                    }

                    if (!(((DecimalKey)treeKind.GetKey(transaction)).GetMaxValue(transaction) == Convert.ToDecimal(treeKindNode.GetValue(KeyMaxValue, transaction))))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMaxValue", treeKind.GetCode(transaction), ((DecimalKey)treeKind.GetKey(transaction)).GetMaxValue(transaction),
                                Convert.ToDecimal(treeKindNode.GetValue(KeyMaxValue, transaction))));
                        Result = true;
                    }
                }

                // This test sits outside the else-if chain above, and each DateTime attribute
                // (minimum, maximum, time zone flag, accuracy) is compared and reported on its
                // own.
                if (treeKind.GetKey(transaction) is DateTimeKey)
                {
                    TreeKind BaseDateTimeTreeKind = (TreeKind)nodeSet.FindKind("BaseDateTimeTreeKind", transaction);
                    TreeKind DateTimeTreeKindAccuracy = (TreeKind)nodeSet.FindKind("DateTimeTreeKindAccuracy", transaction);

                    Field KeyMinValue = BaseDateTimeTreeKind.Fields["KeyMinValue", transaction];
                    Field KeyMaxValue = BaseDateTimeTreeKind.Fields["KeyMaxValue", transaction];
                    // Accuracy is a state, not a field. It points from the kind's node to a node
                    // of DateTimeTreeKindAccuracy, whose string key names the accuracy.
                    State KeyAccuracy = BaseDateTimeTreeKind.States[DateTimeTreeKindAccuracy, "", transaction];
                    Field TimeZoneInvariant = BaseDateTimeTreeKind.Fields["TimeZoneInvariant", transaction];

                    // DateTime equality compares ticks only, so two values with the same ticks but
                    // a different DateTimeKind are treated as equal.
                    if (!(((DateTimeKey)treeKind.GetKey(transaction)).GetMinValue(transaction) == (DateTime)treeKindNode.GetValue(KeyMinValue, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMinValue", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetMinValue(transaction).ToString(),
                                ((DateTime)treeKindNode.GetValue(KeyMinValue, transaction)).ToString()));
                        Result = true;
                    }

                    if (!(((DateTimeKey)treeKind.GetKey(transaction)).GetMaxValue(transaction) == (DateTime)treeKindNode.GetValue(KeyMaxValue, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyMaxValue", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetMaxValue(transaction).ToString(),
                                ((DateTime)treeKindNode.GetValue(KeyMaxValue, transaction)).ToString()));
                        Result = true;
                    }

                    // The (bool) cast requires the node to store a boxed bool for
                    // TimeZoneInvariant.
                    if (!(((DateTimeKey)treeKind.GetKey(transaction)).GetTimeZoneInvariant(transaction) == (bool)treeKindNode.GetValue(TimeZoneInvariant, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "TimeZoneInvariant", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetTimeZoneInvariant(transaction).ToString(),
                                ((bool)treeKindNode.GetValue(TimeZoneInvariant, transaction)).ToString()));
                        Result = true;
                    }

                    // The structure's accuracy is turned into text with ToString and compared with
                    // the key of the node that the accuracy state points to.
                    if (!(((DateTimeKey)treeKind.GetKey(transaction)).GetAccuracy(transaction).ToString() == (string)((TreeNode)treeKindNode.GetNode(KeyAccuracy, transaction)).GetKey(transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "Accuracy", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetAccuracy(transaction).ToString(),
                                (string)((TreeNode)treeKindNode.GetNode(KeyAccuracy, transaction)).GetKey(transaction)));
                        Result = true;
                    }
                }

                // The last value of an auto-increment key is not stored on the tree kind node
                // itself. It sits on the node's child reached through the parent relation of
                // AutoIncrementTreeKeyProperties.
                if (treeKind.GetKey(transaction) is AutoIncrementKey)
                {
                    AutoIncrementKey autoIncrementKey = (AutoIncrementKey)treeKind.GetKey(transaction);

                    TreeKind BaseAutoIncrementTreeKind = (TreeKind)nodeSet.FindKind("BaseAutoIncrementTreeKind", transaction);
                    OnlyKind AutoIncrementTreeKeyProperties = (OnlyKind)nodeSet.FindKind("AutoIncrementTreeKeyProperties", transaction);

                    Field KeyLastValue = AutoIncrementTreeKeyProperties.Fields["KeyLastValue", transaction];

                    // Example: the structure's key has a last value of 42 while the child node
                    // stores 40, so a Warning is sent showing "42" and "40".
                    if (!(autoIncrementKey.GetLastValue(transaction) == (int)treeKindNode.Child(AutoIncrementTreeKeyProperties.GetParentRelation(transaction), transaction).GetValue(KeyLastValue, transaction)))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                            string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                                "KeyLastValue", treeKind.GetCode(transaction), autoIncrementKey.GetLastValue(transaction).ToString(),
                                ((int)treeKindNode.Child(AutoIncrementTreeKeyProperties.GetParentRelation(transaction), transaction).GetValue(KeyLastValue, transaction)).ToString()));
                        Result = true;
                    }
                }
            }

            // The key code is compared even when the key type check failed, and a mismatch here is
            // an Error. The KeyCode field is read from BaseTreeKind, which every tree kind node is
            // checked against.
            if ((string)treeKindNode.GetValue(BaseTreeKind.Fields["KeyCode", transaction], transaction) != treeKind.GetKey(transaction).GetCode(transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error,
                    string.Format(Internationalization.Properties.Resources.CheckerTreeKeyCodeDifferentsInNodesAndStructure,
                                treeKind.GetCode(transaction), treeKind.GetKey(transaction).GetCode(transaction),
                                (string)treeKindNode.GetValue(BaseTreeKind.Fields["KeyCode", transaction], transaction)));
                Result = true;
            }

            // TreeKind.CanBeFrozen
            if (treeKind.IsBaseKind && CanBeFrozen != null)
            {
                // This runs only for base kinds, and only when BaseMonoParentKind defines
                // CanBeFrozen; otherwise the field was set to null above. The (bool) cast requires
                // the node to store a boxed bool.
                if (treeKind.GetCanBeFrozen(transaction) != (bool)treeKindNode.GetValue(CanBeFrozen, transaction))
                {
                    string StructureValue = treeKind.GetCanBeFrozen(transaction).ToString();
                    // GetValue returns object, so the message shows the value as stored.
                    string NodesValue = treeKindNode.GetValue(CanBeFrozen, transaction).ToString();
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning,
                                    string.Format(Internationalization.Properties.Resources.CheckerTreeKindCanBeFrozenDifferentsInNodesAndStructure,
                                                treeKind.GetCode(transaction), StructureValue, NodesValue));
                    Result = true;
                }
            }

            return !Result;
        }

        /// <summary>
        /// Check the consistency of the NodeSet Heap Kind.
        /// </summary>
        private bool checkHeapKindConsistency(HeapKind heapKind, TreeNode heapKindNode)
        {
            // Contributors are compared in both directions by code: structure to nodes first, then
            // nodes to structure. Every missing item on either side is an Error.
            bool Result = false;

            TreeKind KindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);
            LinkKind ContributionLink = (LinkKind)nodeSet.FindKind("ContributionLink", transaction);

            #region Search all missing contributors in structure
            //Check structure consistency
            foreach (Kind kind in heapKind.GetContributorKinds(transaction)[transaction])
            {
                // Find starts false for each contributor kind and only ever switches to true, so
                // one matching link node is enough.
                bool Find = false;
                // Each child of the heap kind node under the first key kind of ContributionLink is
                // a link node for one contribution. Its second parent (index 1) is a heap node
                // whose contributor is a TreeNode keyed by the contributor kind's code.
                foreach (LinkNode linkNode in heapKindNode.Children(ContributionLink.KeyKinds[0, transaction], transaction))
                {
                    // The scan does not stop at a match, so every link node is visited for every
                    // contributor kind. The cost grows with the product of the two counts.
                    if ((string)((TreeNode)((HeapNode)linkNode.GetParents(transaction)[1]).GetContributor(transaction)).GetKey(transaction) == kind.GetCode(transaction))
                    {
                        Find = true;
                    }
                }
                // Example: the structure lists contributors A and B, but link nodes exist only for
                // A, so one Error names the heap kind and B.
                if (!Find)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error,
                        "The contributor '" + heapKind.GetCode(transaction) + "." + kind.GetCode(transaction)
                        + "' exists in structure but not as node");
                    Result = true;
                }
            }
            #endregion

            #region Search all contributors which exists in nodes but not in the structure
            // The reverse pass catches link nodes whose contributor code matches none of the
            // structure's contributor kinds. Because only presence is tested, the same code
            // appearing twice on one side is not reported by either pass.
            foreach (LinkNode linkNode in heapKindNode.Children(ContributionLink.KeyKinds[0, transaction], transaction))
            {
                bool Find = false;
                foreach (Kind kind in heapKind.GetContributorKinds(transaction)[transaction])
                {
                    if ((string)((TreeNode)((HeapNode)linkNode.GetParents(transaction)[1]).GetContributor(transaction)).GetKey(transaction) == kind.GetCode(transaction))
                    {
                        Find = true;
                    }
                }
                if (!Find)
                {
                    // The message uses the contributor node's key, since no structure kind exists
                    // to take a code from.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error,
                        string.Format(Internationalization.Properties.Resources.CheckerContributorExistsInNodesButNotInStructure,
                            ((TreeNode)((HeapNode)linkNode.GetParents(transaction)[1]).GetContributor(transaction)).GetKey(transaction), heapKind.GetCode(transaction)));

                    Result = true;
                }
            }
            #endregion

            return !Result;
        }

    }
}
