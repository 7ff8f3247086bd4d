/*
 * Builds, once at construction, the set of base kinds in the rule set's node set that count as
 * mandatory, and answers whether a given kind falls under that set. The root kind is always added
 * first. Rule-set kinds reachable from the root through mono-parent children and key links are
 * then added recursively, skipping accessing kinds and the excluded codes. Last come the base
 * kinds of contributor kinds that have typed constants generated. All node-set lookups go through
 * the nodeSet property, so ruleSet must be set before the set is built; the class also lists a
 * role's configuration nodes in priority order.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer
{
    /// <summary>
    /// Mandatory node set
    /// </summary>
    public class MandatoryNodeSet
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ruleSet">typed ruleSet</param>
        /// <param name="transaction">Transaction</param>
        public MandatoryNodeSet(TypedRuleSet.TypedRuleSet ruleSet, BaseTransaction transaction)
        {
            // ruleSet must be assigned first, because the nodeSet property used during
            // initialization reads it.
            this.ruleSet = ruleSet;
            // Codes compared against each typed kind's Code; a match keeps that kind and its whole
            // subtree out of the set.
            this.excludedKinds = new IndexedCollection<string>(new string[]
            {
                "IpFiltering", "Administrator", "AppliArchitect", "DataSupervisor",
                "SystemIncomingEvent", "TimeBasedIncomingEvent"
            });
            this.mandatoryDistinctBaseKinds = new IndexedCollection<Data.Kind>();
            // The set is filled here once; nothing else in this class rebuilds it, since the init
            // method is private and only called from the constructor.
            initMandatoryDistinctKinds(transaction);
        }

        /// <summary>
        /// Init the Mandatory kind list in the ruleset
        /// </summary>
        /// <param name="transaction">Transaction</param>
        private void initMandatoryDistinctKinds(BaseTransaction transaction)
        {
            // Starts from an empty list; the root kind is added unconditionally, so Contains is
            // true for any kind for which Is(rootKind) holds.
            mandatoryDistinctBaseKinds.Clear();
            mandatoryDistinctBaseKinds.Add(nodeSet.RootKind);
            // Only direct mono-parent children of the global root are starting points. Each must
            // be a BaseKind, a rule-set kind and not an accessing kind, and its code must not be
            // excluded.
            foreach (TypedRuleSet.MonoParentKind typedKind in ruleSet.Global.Kind.Root.ChildMonoParentKinds)
            {
                if (typedKind is TypedRuleSet.BaseKind && typedKind.IsRuleSetKind && !typedKind.IsAccessingKind)
                {
                    if (!excludedKinds.Contains(typedKind.Code))
                        addMandatoryRuleSetKindAndChildren(typedKind, transaction);
                }
            }
            // Second pass, independent of the hierarchy walk: each contributor kind of the class
            // filter adds its base kind rather than itself, and only when typed constants are
            // generated for it.
            foreach (Norrizo.Ralvivia.TypedRuleSet.Kind typedKind in ruleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                // Mode kinds are skipped unless implemented; every other kind passes on to the
                // lookup.
                if (typedKind is Norrizo.Ralvivia.TypedRuleSet.ModeKind && !((Norrizo.Ralvivia.TypedRuleSet.ModeKind)typedKind).Implemented)
                    continue;

                // A code missing from the node set is logged and skipped rather than thrown, so
                // one unknown entry does not stop the rest.
                if (!nodeSet.ContainsKind(typedKind.Code, transaction))
                {
                    Log.CodeError(typedKind.Code + " not found in nodeSet " + nodeSet.GetName(transaction) + ".");
                    continue;
                }
                Data.Kind kind = nodeSet.FindKind(typedKind.Code, transaction);
                if (kind.GetAreTypedConstantsGenerated(transaction))
                {
                    // The duplicate check keeps each base kind once; for example, two contributors
                    // sharing one base kind add it a single time.
                    if (!MandatoryDistinctBaseKinds.Contains(kind.GetBaseKind(transaction)))
                        mandatoryDistinctBaseKinds.Add(kind.GetBaseKind(transaction));
                }
            }
        }

        /// <summary>
        /// Add mandatory ruleSet kind and its children throw the ruleSet hierarchy
        /// </summary>
        /// <param name="rsKind">Current typedRruleSet's kind</param>
        /// <param name="transaction">Transaction</param>
        void addMandatoryRuleSetKindAndChildren(Norrizo.Ralvivia.TypedRuleSet.Kind rsKind, BaseTransaction transaction)
        {
            // When the kind is missing, its children are not visited either, so the whole subtree
            // is dropped after the log entry.
            if (!nodeSet.ContainsKind(rsKind.Code, transaction))
            {
                Log.CodeError(rsKind.Code + " not found in nodeSet " + nodeSet.GetName(transaction) + ".");
                return;
            }
            Data.Kind kind = nodeSet.FindKind(rsKind.Code, transaction);
            // Unlike the contributor pass, this adds the kind itself and does not check for
            // duplicates first.
            mandatoryDistinctBaseKinds.Add(kind);

            foreach (TypedRuleSet.MonoParentKind child in rsKind.ChildMonoParentKinds)
            {
                if (child is TypedRuleSet.BaseKind && child.IsRuleSetKind && !child.IsAccessingKind)
                    if (!excludedKinds.Contains(child.Code))
                        addMandatoryRuleSetKindAndChildren(child, transaction);
            }
            // Key-kind children are followed through their BaseLinkKind. There is no BaseKind type
            // test here, only the rule-set, accessing and exclusion checks.
            foreach (TypedRuleSet.KeyKind childKey in rsKind.ChildKeyKinds)
            {
                if (childKey.BaseLinkKind.IsRuleSetKind && !childKey.BaseLinkKind.IsAccessingKind)
                    if (!excludedKinds.Contains(childKey.BaseLinkKind.Code))
                        addMandatoryRuleSetKindAndChildren(childKey.BaseLinkKind, transaction);
            }
        }

        /// <summary>
        /// Get mandatory config Nodes ordered by their RuleSet priority
        /// </summary>
        /// <param name="roleNode">The role node</param>
        /// <returns>Mandatory config nodes</returns>
        public List<Data.Node> GetConfigNodes(Data.HeapNode roleNode)
        {
            // This list is returned empty when no rule-set role matches.
            List<Data.Node> configNodeList = new List<Data.Node>();

            Norrizo.Ralvivia.TypedRuleSet.Role rsRole = null;
            foreach (Norrizo.Ralvivia.TypedRuleSet.Role nextRole in ruleSet.GetAllRoles())
            {
                // Roles are matched by comparing the underlying node with ==, and the first match
                // wins.
                if (nextRole.Node.Node_ == roleNode)
                {
                    rsRole = nextRole;
                    break;
                }
            }
            if (rsRole == null)
            {
                return configNodeList;
            }
            // Output follows ConfigPriorities order. Each entry adds its config's node first (when
            // it has a config) and then its own node; e.g. priorities (config A, node P1) and (no
            // config, node P2) give [A, P1, P2].
            foreach (Norrizo.Ralvivia.TypedRuleSet.ConfigPriority configPriotity in rsRole.ConfigPriorities)
            {
                Norrizo.Ralvivia.TypedRuleSet.Config config = configPriotity.Config;
                if (config != null)
                    configNodeList.Add(config.Node.Node_);

                configNodeList.Add(configPriotity.Node.Node_);
            }

            return configNodeList;
        }

        /// <summary>
        /// Check wether the kind is included in MandatoryDsitinctBaseKinds
        /// </summary>
        /// <param name="kind">Kind to check</param>
        /// <param name="transaction">Transaction</param>
        /// <returns>True if mandatory</returns>
        public bool Contains(Data.Kind kind, BaseTransaction transaction)
        {
            // Linear scan: a kind matches when kind.Is(refKind, transaction) is true for some
            // entry, not only on identity. An empty set returns false.
            foreach (Data.Kind refKind in mandatoryDistinctBaseKinds)
            {
                if (kind.Is(refKind, transaction))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// List of exlcuded mandatory kinds
        /// </summary>
        IndexedCollection<string> excludedKinds;

        /// <summary>
        /// List of mandatory distinct kinds
        /// </summary>
        IndexedCollection<Data.Kind> mandatoryDistinctBaseKinds;

        /// <summary>
        /// List of mandatory distinct kinds
        /// </summary>
        public IndexedCollection<Data.Kind> MandatoryDistinctBaseKinds
        {
            // Returns the field's own collection instance, so changes made by callers alter what
            // Contains sees.
            get { return mandatoryDistinctBaseKinds; }
        }

        /// <summary>
        /// ruleSet
        /// </summary>
        TypedRuleSet.TypedRuleSet ruleSet;

        /// <summary>
        /// DSETA's NodeSet
        /// </summary>
        Norrizo.Ralvivia.Data.NodeSet nodeSet
        {
            get
            {
                // Re-read on every access rather than cached, so it follows ruleSet's current
                // WritableNodeSet.
                return ruleSet.WritableNodeSet.NodeSet;
            }
        }

    }
}
