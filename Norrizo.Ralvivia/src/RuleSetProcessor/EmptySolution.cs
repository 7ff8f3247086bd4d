/*
 * Builds a new NodeSet for an empty solution in three stages that run in order, each in its own
 * transaction that checks constraints before it commits. The first stage creates the rule set
 * structure. The second applies the constraints graph to the node set. The third places a writable
 * node set and a TypedRuleSet over the node set, sets up the events and the view builder, checks
 * for the required root and role kinds, and initializes the kind attributes and the architect
 * ways. The writable node set and the typed rule set are disposed before the node set is returned.
 */
using System;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetConstraints;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public static class EmptySolution
    {
        public static NodeSet Build()
        {
            // Building
            NodeSet nodeSet = new NodeSet("", ConstraintsMode.None);
            using (WritableUsableTransaction usableTransaction = new WritableUsableTransaction(nodeSet))
            {
                new RuleSetStructure(nodeSet, usableTransaction);
                usableTransaction.CheckConstraints();
                usableTransaction.Commit();
            }

            // Computation
            Log.AdminInfo("Compute constraints.");
            // The constraints graph is built only after the first transaction has committed the
            // structure, so it sees the committed state.
            using(Transaction transaction = nodeSet.CreateTransaction(null))
            {
                new ConstraintsGraph(nodeSet, transaction).ApplyOnNodeSet(transaction);
                transaction.CheckConstraints();
                transaction.Commit();
            }

            // TypedRuleSet layer creation
            Log.AdminInfo("Create TypedRuleSet.");
            LocalWriter writer = new LocalWriter(nodeSet);
            using (WritableNodeSet.WritableNodeSet writableNodeSet = new WritableNodeSet.WritableNodeSet(writer))
            {
                // The parser is attached to the writable node set before the typed rule set is
                // built on top of it.
                writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
                using (TypedRuleSet.TypedRuleSet ruleSet = new TypedRuleSet.TypedRuleSet(writableNodeSet, null))
                {
                    using (WritableUsableTransaction transaction = new WritableUsableTransaction(nodeSet))
                    {
                        Log.AdminInfo("Init events.");
                        WayProcessor wayProcessor = new WayProcessor(ruleSet);
                        RuleSetListeners listeners = RuleSetListeners.PlugServerModifier(ruleSet, ApplicationType.Client, ServerMode.NewSolution, true);
                        ViewBuilder.Init(ruleSet, wayProcessor, transaction);

                        Root root = ruleSet.Root;
                        BaseStringTreeKind rootKind = ruleSet.Global.Kind.Root;
                        InheritanceLayer rootLayer = ruleSet.Root.Config.InheritanceLayer("iRoot");
                        BaseHeapKind roleKind = ruleSet.Global.Kind.Role;

                        // If any of the three lookups fails, the exception is thrown before
                        // CheckConstraints and Commit below are reached.
                        if (rootKind == null)
                            throw new ArgumentNullException("Root kind not found.");
                        if (rootLayer == null)
                            throw new ArgumentNullException("itokRoot not found.");
                        if (roleKind == null)
                            throw new ArgumentNullException("Role kind not found.");

                        Log.AdminInfo("RuleSet kind attributes");
                        RsKindsAttributes rsKindAttributes = new RsKindsAttributes(ruleSet, false);
                        rsKindAttributes.Init();

                        // Runs last in the transaction, after the kind attributes have been
                        // initialized, and just before the constraints check and the commit.
                        ArchitectWaysBuilder.BuildArchitectWays(ruleSet);

                        transaction.CheckConstraints();
                        transaction.Commit();
                    }
                }
            }

            // The node set stays usable after the layers built over it have been disposed.
            return nodeSet;
        }
    }
}
