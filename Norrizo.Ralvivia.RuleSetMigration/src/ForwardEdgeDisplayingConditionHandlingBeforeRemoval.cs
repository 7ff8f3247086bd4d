/*
 * Carries the values of ForwardEdge.DisplayingCondition into FilteringCondition during migration.
 * init does nothing; finalize walks every source ForwardEdge node, finds its target node through
 * the migration dictionary, and either copies the displaying condition into the target's
 * FilteringCondition or appends it there as a comment. Failures and notices come back as
 * ProgressionInformationsEventArgs entries rather than as thrown exceptions.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    /// <summary>
    /// Rule keeping the values of the removed field ForwardEdge.DisplayingCondition in FilteringCondition
    /// </summary>
    [System.Serializable]
    public class ForwardEdgeDisplayingConditionHandlingBeforeRemoval : CustomRule
    {
        #region Constructor
        /// <summary>
        /// The standard constructor
        /// </summary>
        public ForwardEdgeDisplayingConditionHandlingBeforeRemoval()
            : base("Field ForwardEdge.DisplayingCondition is removed. Keep existing values in FilteringCondition if possible.")
        {
        }
        #endregion


        #region Public methods
        /// <summary>
        /// The rule needs no preparation, so init only hands back an empty message list.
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
            try
            {
                // The cast expects ForwardEdge to be an OnlyKind in the source nodeset; an
                // InvalidCastException, like any other failure in this block, becomes a single
                // Critical entry from the catch below.
                OnlyKind sourceKind = (OnlyKind)sourceNodeSet.FindKind("ForwardEdge", sourceTransaction);

                // The variable names are crossed with the field codes:
                // sourceDisplayingConditionField holds FilteringCondition and
                // sourceFilteringConditionField holds DisplayingCondition. The reads further down
                // pair them back, so filteringCondition ends up with the FilteringCondition value.
                Field sourceDisplayingConditionField = sourceKind.Fields["FilteringCondition", sourceTransaction];
                Field sourceFilteringConditionField = sourceKind.Fields["DisplayingCondition", sourceTransaction];

                OnlyKind targetKind = (OnlyKind)targetNodeSet.FindKind("ForwardEdge", targetTransaction);
                Field targetFilteringConditionField = targetKind.Fields["FilteringCondition", targetTransaction];

                foreach (OnlyNode sourceNode in sourceKind.GetAllNodes(sourceTransaction))
                {
                    OnlyNode targetNode = (OnlyNode)dictionary.GetTargetNode(sourceNode, sourceTransaction, targetTransaction);

                    string filteringCondition = (string)sourceNode.GetValue(sourceDisplayingConditionField, sourceTransaction);
                    string displayingCondition = (string)sourceNode.GetValue(sourceFilteringConditionField, sourceTransaction);

                    // A null or empty displaying condition leaves the target untouched; only a
                    // non-empty value is carried over.
                    if (!string.IsNullOrEmpty(displayingCondition))
                    {
                        // With no source filtering condition, the displaying condition simply
                        // becomes the target's FilteringCondition, so nothing is lost and no
                        // warning is needed.
                        if (string.IsNullOrEmpty(filteringCondition))
                        {
                            targetNode.SetValue(targetFilteringConditionField, displayingCondition, targetTransaction);
                        }
                        else
                        {
                            result.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Warning, string.Format("In Forward edge '{0}', displaying condition has been added as comments at end of filtering condition.", sourceNode.ToString(sourceTransaction))));
                            
                            string updatedFilteringCondition = (string)targetNode.GetValue(targetFilteringConditionField, targetTransaction);
                            targetNode.SetValue(targetFilteringConditionField, updatedFilteringCondition + "/* Displaying Condition : " + displayingCondition + " */", targetTransaction);
                            
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // The first exception ends the loop, so later ForwardEdge nodes are not processed;
                // its message is reported at Critical level instead of propagating.
                result.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Critical, e.Message));
            }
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
            return new ForwardEdgeDisplayingConditionHandlingBeforeRemoval();
        }
        #endregion
    }
}
