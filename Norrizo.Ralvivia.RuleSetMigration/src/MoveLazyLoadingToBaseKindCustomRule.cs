/*
 * Moves the LazyLoading link from the Kind level to BaseKind during migration. For every BaseKind
 * node in the target, finalize finds the matching source node through the migration dictionary and
 * reads its LazyLoading node via the source Kind's state. It maps that node to the target and
 * stores it in the BaseKind LazyLoading state. init does nothing, and finalize adds no messages.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// Custom rule to move the LazyLoading node from Kind to BaseKind
	/// </summary>
	[System.Serializable]
	public class MoveLazyLoadingToBaseKindCustomRule : CustomRule
	{
		#region Constructor

		/// <summary>
		/// The standard constructor
		/// </summary>
		public MoveLazyLoadingToBaseKindCustomRule()
			: base("Move LazyLoading from Kind to BaseKind")
		{
		}

		#endregion

		#region Public methods

		/// <summary>
		/// The rule needs no preparation, so init returns an empty list.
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
		/// <param name="dictionary">The mapped dictionary</param>
		/// <param name="sourceTransaction">The source transaction</param>
		/// <param name="targetTransaction">The target transaction</param>
		public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary,
			BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
		{
			List<ProgressionInformationsEventArgs> result = new List<ProgressionInformationsEventArgs>();
        
            Kind sourceKindBaseKind = sourceNodeSet.FindKind("BaseKind", sourceTransaction);
            Kind sourceKindKind = sourceNodeSet.FindKind("Kind", sourceTransaction);
            Kind sourceKindLazyLoading = sourceNodeSet.FindKind("LazyLoading", sourceTransaction);
            // The source state belongs to Kind, while the target state below belongs to BaseKind;
            // reading one and writing the other is what moves the link.
            State sourceStateLazyLoading = sourceKindKind.States[sourceKindLazyLoading, "", sourceTransaction];

            Kind targetKindBaseKind = targetNodeSet.FindKind("BaseKind", targetTransaction);
            Kind targetKindLazyLoading = targetNodeSet.FindKind("LazyLoading", targetTransaction);
            State targetStateLazyLoading = targetKindBaseKind.States[targetKindLazyLoading, "", targetTransaction];

            // The loop walks the target side so that each target BaseKind node gets the state set;
            // its source node is found by mapping backwards.
            foreach (TreeNode targetNode in targetKindBaseKind.GetAllNodes(targetTransaction))
            {
                Node sourceNode = dictionary.GetSourceNode(targetNode, sourceTransaction, targetTransaction);
                // The source LazyLoading node goes through GetTargetNode, so the target state
                // points to its mapped target node rather than to a source node.
                targetNode.SetNode(targetStateLazyLoading, dictionary.GetTargetNode(sourceNode.GetNode(sourceStateLazyLoading, sourceTransaction), sourceTransaction, targetTransaction), targetTransaction);
            }
            
			// No entries are added and there is no catch, so failures propagate instead of being
			// reported here.
			return result;
		}

		#endregion

		#region Cloneable Members

		/// <summary>
		/// Clones the rule
		/// </summary>
		/// <returns>The cloned rule</returns>
		public override object Clone()
		{
			return new MoveLazyLoadingToBaseKindCustomRule();
		}

		#endregion
	}
}
