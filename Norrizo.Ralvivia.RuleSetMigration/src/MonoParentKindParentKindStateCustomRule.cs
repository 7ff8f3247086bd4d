/*
 * During migration, sets the Parent state of each migrated MonoParentKind node in the target
 * nodeset. For every source MonoParentKind node, finalize looks up its target through the
 * migration dictionary. A node whose kind Is BaseMonoParentKind gets its old Parent node, mapped
 * to the target. Any other node gets a parent that getConstrainedParentKind picks from the target
 * nodeset's configuration. init does nothing, and finalize returns an empty list, so failures
 * surface only as exceptions.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    /// <summary>
    /// Rule to move the Parent states from Mode|Base|Model...MonoParentKind.ParentKind to MonoParentKind.ParentKind
    /// </summary>
    [System.Serializable]
    public class MonoParentKindParentKindStateCustomRule : CustomRule
    {
        #region Constructor
        /// <summary>
        /// The standard constructor
        /// </summary>
        public MonoParentKindParentKindStateCustomRule()
            : base("Move states {Mode/Base}MonoParentKind.ParentKind to MonoParentKind.ParentKind")
        {
        }
        #endregion

        /// <summary>
        /// No preparation is needed, so init returns an empty message list.
        /// </summary>
        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet,
			BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
		{
			List<ProgressionInformationsEventArgs> result = new List<ProgressionInformationsEventArgs>();
			return result;
		}

        /// <summary>
        /// Applies the rule
        /// </summary>
        /// <param name="sourceNodeSet">The source nodeSet</param>
        /// <param name="targetNodeSet">The target nodeSet</param>
        /// <param name="sourceTransaction">The source transaction</param>
        /// <param name="targetTransaction">The target transaction</param>
        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary,
			BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
		{
			List<ProgressionInformationsEventArgs> result = new List<ProgressionInformationsEventArgs>();

            // The Kind kinds of both nodesets serve as the kind argument when the Parent states
            // are looked up below.
            Kind sourceKindKind = sourceNodeSet.FindKind("Kind", sourceTransaction);
            Kind targetKindKind = targetNodeSet.FindKind("Kind", targetTransaction);
            
            Kind oldBaseKindKind = sourceNodeSet.FindKind("BaseMonoParentKind", sourceTransaction);
            Kind oldKindKind = sourceNodeSet.FindKind("ModeMonoParentKind", sourceTransaction);
            Kind newKindKind = targetNodeSet.FindKind("MonoParentKind", targetTransaction);

            State oldBaseState = oldBaseKindKind.States[sourceKindKind, "Parent", sourceTransaction];
            State oldState = oldKindKind.States[sourceKindKind, "Parent", sourceTransaction];
            State newState = newKindKind.States[targetKindKind, "Parent", targetTransaction];

            // for all MonoParentKind nodes...
            foreach (Node sourceNode in sourceNodeSet.FindKind("MonoParentKind", sourceTransaction).GetAllNodes( sourceTransaction))
            {
                // ... find the targetNode
                Node targetNode = dictionary.GetTargetNode(sourceNode, sourceTransaction, targetTransaction);

                // Despite its name, sourceOnlyKind comes from the target nodeset: it is the kind
                // found by the target node's key, and its parent constraints decide the fallback
                // parent.
                Kind sourceOnlyKind = targetNodeSet.FindKind((string)((TreeNode)targetNode).GetKey( targetTransaction), targetTransaction);

                Node parent;

                // Nodes whose kind Is BaseMonoParentKind keep their old parent, translated through
                // the dictionary; every other node gets a parent chosen from the target
                // configuration.
                if(sourceNode.GetKind( sourceTransaction).Is(oldBaseKindKind, sourceTransaction))
                {
                    // The parent is a source node, so it is mapped to the target here.
                    parent = dictionary.GetTargetNode( sourceNode.GetNode( oldBaseState, sourceTransaction), sourceTransaction, targetTransaction);
                }
                else
                {
                    // source is not in the kind hierarchy
                    parent = getConstrainedParentKind( sourceOnlyKind, targetNode, targetNodeSet, targetTransaction);
                }

                // The parent found by getConstrainedParentKind already comes from the target
                // nodeset, so it is set without mapping.
                targetNode.SetNode(newState, parent, targetTransaction);
            } 
			// No entries are ever added, and there is no catch here, so any failure in the loop
			// propagates to the caller.
			return result;
		}

        /// <summary>
        /// Chooses a parent from the target configuration. It takes the root's child along Config's
        /// contributor-kinds relation, then that node's child along Kind's parent relation, keyed
        /// by a parent kind code chosen from the given kind's constraints.
        /// </summary>
        private Node getConstrainedParentKind(Kind modeMonoParentKindKind, Node modeMonoParentKindNode, NodeSet nodeSet, BaseTransaction transaction)
        {
            #region Apply constraints on nodeset
            // Applies the kind's constraint graph to the nodeset before the parent constraints are
            // read; a failure here is only logged through Log.CodeError, and the method carries
            // on.
            try
            {
                Norrizo.Ralvivia.RuleSetConstraints.ConstraintsGraph graph = new Norrizo.Ralvivia.RuleSetConstraints.ConstraintsGraph(nodeSet, modeMonoParentKindKind, transaction);
                    graph.ApplyOnNodeSet(transaction);
            }
            catch (Exception e)
            {
                Log.CodeError(e);
            }
            #endregion Apply constraints on nodeset

            HeapKind config = (HeapKind) nodeSet.FindKind("Config", transaction);
            TreeKind kind = (TreeKind) nodeSet.FindKind("Kind", transaction);

            // Tree kinds and only kinds keep their parent constraints in different properties,
            // hence two branches of the same shape. Any kind that is not a TreeKind is cast to
            // OnlyKind, and a kind of another type makes that cast throw.
            if (modeMonoParentKindKind is TreeKind)
            {
                TreeKind modeMonoParentKindTreeKind = (TreeKind) modeMonoParentKindKind;
                // Exactly one allowed parent kind gives an unambiguous code. A count of zero takes
                // the else branch, just like two or more, and falls back to the parent kind of the
                // base kind, which must be a TreeKind for the cast to succeed.
                if (modeMonoParentKindTreeKind.TreeParentConstraints.GetParentKinds(transaction).Count == 1)
                {
                    // concrete kind
                    return ((Node) ((Node) nodeSet.Root).Child(config.GetContributorKinds(transaction), transaction)).Child(kind.GetParentRelation(transaction), modeMonoParentKindTreeKind.TreeParentConstraints.GetParentKinds(transaction)[0].GetCode(transaction), transaction);
                }
                else
                {
                    // abstract kind, take any concrete parent
                    return ((Node) ((Node) nodeSet.Root).Child(config.GetContributorKinds(transaction), transaction)).Child(kind.GetParentRelation(transaction), ((TreeKind) modeMonoParentKindKind.GetBaseKind(transaction)).GetParentKind(transaction).GetCode(transaction), transaction);
                }

                } else {
                    OnlyKind modeMonoParentKindOnlyKind = (OnlyKind)modeMonoParentKindKind;
                    if(modeMonoParentKindOnlyKind.OnlyParentConstraints.GetParentKinds(transaction).Count == 1)
                    {
                       // For example, an only kind whose constraints allow just one parent kind P
                       // resolves to the configuration child keyed by P's code.
                       return ((Node)((Node)nodeSet.Root).Child( config.GetContributorKinds(transaction), transaction)).Child(kind.GetParentRelation(transaction), modeMonoParentKindOnlyKind.OnlyParentConstraints.GetParentKinds(transaction)[0].GetCode(transaction), transaction);
                    }
                    else
                    {
                        // abstract kind, take any concrete parent, base mode parentkind kind is a tree One
                        return ((Node)((Node)nodeSet.Root).Child( config.GetContributorKinds(transaction), transaction)).Child(kind.GetParentRelation(transaction), ((TreeKind) modeMonoParentKindKind.GetBaseKind(transaction)).GetParentKind(transaction).GetCode(transaction), transaction);
                    }
                }
        }

		#region Cloneable Members

		/// <summary>
		/// Clones this rule
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
            return new MonoParentKindParentKindStateCustomRule();        
        }

		#endregion

    }
}
