/*
 * Three custom rules repair data in the target node set after its nodes have been migrated. The
 * first repoints MigrationBehaviour references from the KeepDateAndRemoveStructure node to
 * KeepDataAndRemoveStructure and then deletes the old node. The second fills null KeyMinLength
 * values with 1, and the third copies each source KeyLastValue onto the matching target node's
 * AutoIncrementTreeKeyProperties child. Each rule's init does nothing and returns an empty list,
 * so all the work happens in finalize, which reads and writes through the transactions it is
 * given. The last two rules catch any exception and report its message as a single Critical entry
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    #region MigrationBehaviourFixedTypo

    [Serializable]
    public class MigrationBehaviourFixedTypo : CustomRule
    {
        /// <summary>
        /// The base receives the description text for this rule; Clone relies on this parameterless
        /// constructor to rebuild an equal rule.
        /// </summary>
        public MigrationBehaviourFixedTypo()
            : base("Renaming of the node KeepDataAndRemoveStructure (Date->Data)")
        {
        }

        /// <summary>
        /// Réalisé avant la migration structurelle du data set. 
        /// </summary>
        /// <param name="sourceNodeSet"></param>
        /// <param name="targetNodeSet"></param>
        /// <param name="sourceTransaction"></param>
        /// <param name="targetTransaction"></param>
        /// <returns></returns>
        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Nothing has to happen before the structural migration, so an empty list is returned,
            // meaning no progression messages.
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();

            return ret;
        }

        /// <summary>
        /// Réalisé après la migration structurelle et applicative des noeuds du data set. 
        /// </summary>
        /// <param name="sourceNodeSet"></param>
        /// <param name="targetNodeSet"></param>
        /// <param name="dictionary"></param>
        /// <param name="sourceTransaction"></param>
        /// <param name="targetTransaction"></param>
        /// <returns></returns>
        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // No try/catch wraps this body, unlike the other two rules, so a failed lookup or cast
            // here propagates to the caller instead of becoming a Critical entry.
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();


			Kind kBaseKind = targetNodeSet.FindKind("BaseKind", targetTransaction);
            // MigrationBehaviour kind
			TreeKind kMigrationBehaviour = (TreeKind)targetNodeSet.FindKind("MigrationBehaviour", targetTransaction);
            // Each BaseKind node's value for this state is a reference to one of the
            // MigrationBehaviour tree nodes fetched below as children of the root.
            State migrationBehaviour = kBaseKind.States[kMigrationBehaviour, "", targetTransaction];

			Node keepDataAndKeepStructure = ((Node)targetNodeSet.Root).Child(kMigrationBehaviour.GetParentRelation(targetTransaction), "KeepDataAndKeepStructure", targetTransaction);
			// The node with the old 'Date' spelling, found as a child of the root through the same
			// MigrationBehaviour parent relation as its siblings.
			Node keepDateAndRemoveStructure = ((Node)targetNodeSet.Root).Child(kMigrationBehaviour.GetParentRelation(targetTransaction), "KeepDateAndRemoveStructure", targetTransaction);
			Node keepDataAndRemoveStructure = ((Node)targetNodeSet.Root).Child(kMigrationBehaviour.GetParentRelation(targetTransaction), "KeepDataAndRemoveStructure", targetTransaction);
			Node removeDataAndKeepStructure = ((Node)targetNodeSet.Root).Child(kMigrationBehaviour.GetParentRelation(targetTransaction), "RemoveDataAndKeepStructure", targetTransaction);



            // Every BaseKind node whose MigrationBehaviour is the old node is repointed to
            // KeepDataAndRemoveStructure, and nodes pointing anywhere else keep their value. This
            // loop must run before the Delete below so that no node still refers to the deleted
            // node.
            foreach (TreeNode node in kBaseKind.GetAllNodes(targetTransaction))
            {
				TreeNode migrationBehaviourNode = (TreeNode)node.GetNode(migrationBehaviour, targetTransaction);
				if (migrationBehaviourNode == keepDateAndRemoveStructure)
					node.SetNode(migrationBehaviour, keepDataAndRemoveStructure, targetTransaction);
            }

            // Deleted only after every reference to it has been moved.
            targetNodeSet.Delete(keepDateAndRemoveStructure, targetTransaction);

            return ret;
        }

        #region ICloneable Members

        public override object Clone()
        {
            // A fresh instance equals the original, because the rule has no fields of its own.
            return new MigrationBehaviourFixedTypo();
        }

        #endregion
    }

    #endregion

    #region KeyMinLengthsNotAllowNullCustomRule

    [Serializable]
    public class KeyMinLengthsNotAllowNullCustomRule : CustomRule
    {
        /// <summary>
        /// The value written into each null KeyMinLength. It is static and never changed by the
        /// class, so every instance uses 1.
        /// </summary>
        static int defaultMinLength = 1;

        public KeyMinLengthsNotAllowNullCustomRule()
            : base("Replaced Key min length null with default value (1).")
        {
        }

        /// <summary>
        /// Réalisé avant la migration structurelle du data set. 
        /// </summary>
        /// <param name="sourceNodeSet"></param>
        /// <param name="targetNodeSet"></param>
        /// <param name="sourceTransaction"></param>
        /// <param name="targetTransaction"></param>
        /// <returns></returns>
        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();

            return ret;
        }

        /// <summary>
        /// Réalisé après la migration structurelle et applicative des noeuds du data set. 
        /// </summary>
        /// <param name="sourceNodeSet"></param>
        /// <param name="targetNodeSet"></param>
        /// <param name="dictionary"></param>
        /// <param name="sourceTransaction"></param>
        /// <param name="targetTransaction"></param>
        /// <returns></returns>
        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();

            // An exception stops the loop at the node where it happened, and nodes already set
            // keep their new value. The message is returned as one Critical entry rather than
            // rethrown.
            try
            {
                TreeKind baseStringTreeKind = (TreeKind)targetNodeSet.FindKind("BaseStringTreeKind", targetTransaction);
                IntField keyMinLengthField = (IntField)baseStringTreeKind.Fields["KeyMinLength", targetTransaction];

                foreach (Node node in baseStringTreeKind.GetAllNodes(targetTransaction))
                {
                    // Only null values are replaced: a node with KeyMinLength 3 stays 3, and a
                    // node with no value becomes 1.
                    if (node.GetValue(keyMinLengthField, targetTransaction) == null)
                    {
                        node.SetValue(keyMinLengthField, defaultMinLength, targetTransaction);
                    }
                }
            }
            catch (Exception ex)
            {
                ret.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Critical, ex.Message));
            }

            return ret;
        }

        #region ICloneable Members

        public override object Clone()
        {
            return new KeyMinLengthsNotAllowNullCustomRule();
        }

        #endregion
    }

    #endregion

    #region AutoIncrementTreeKindLastValueToOnlyRule

    [Serializable]
    public class AutoIncrementTreeKindLastValueToOnlyRule : CustomRule
    {
        public AutoIncrementTreeKindLastValueToOnlyRule()
            : base("Move KeyLastValue from BaseAutoIncrementTreeKind to AutoIncrementKeyTreeKeyProperties.")
        {
        }

        /// <summary>
        /// Réalisé avant la migration structurelle du data set. 
        /// </summary>
        /// <param name="sourceNodeSet"></param>
        /// <param name="targetNodeSet"></param>
        /// <param name="sourceTransaction"></param>
        /// <param name="targetTransaction"></param>
        /// <returns></returns>
        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();

            return ret;
        }

        /// <summary>
        /// Réalisé après la migration structurelle et applicative des noeuds du data set. 
        /// </summary>
        /// <param name="sourceNodeSet"></param>
        /// <param name="targetNodeSet"></param>
        /// <param name="dictionary"></param>
        /// <param name="sourceTransaction"></param>
        /// <param name="targetTransaction"></param>
        /// <returns></returns>
        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();

            try
            {
                // The old kind and its field are looked up in the source set with the source
                // transaction, and the destination kind and field in the target set with the
                // target transaction; each lookup uses the transaction of its own set.
                TreeKind baseAutoIncrementTreeKind = (TreeKind)sourceNodeSet.FindKind("BaseAutoIncrementTreeKind", sourceTransaction);
                Field baseAutoIncrementTreeKindLastValue = baseAutoIncrementTreeKind.Fields["KeyLastValue", sourceTransaction];
                OnlyKind autoIncrementTreeKeyProperties = (OnlyKind)targetNodeSet.FindKind("AutoIncrementTreeKeyProperties", targetTransaction);
                Field autoIncrementTreeKeyPropertiesLastValue = autoIncrementTreeKeyProperties.Fields["KeyLastValue", targetTransaction];

                foreach (TreeNode node in baseAutoIncrementTreeKind.GetAllNodes(sourceTransaction))
                {
                    // The dictionary maps each source node to its migrated target node. The value
                    // is stored on that node's child reached through the
                    // AutoIncrementTreeKeyProperties parent relation.
                    TreeNode targetNode = (TreeNode)dictionary.GetTargetNode(node, sourceTransaction, targetTransaction);
                    OnlyNode onlyNode = targetNode.Child(autoIncrementTreeKeyProperties.GetParentRelation(targetTransaction), targetTransaction);
                    // A null KeyLastValue has nothing to copy, so that node is skipped.
                    object lastValue = node.GetValue(baseAutoIncrementTreeKindLastValue, sourceTransaction);
                    if (lastValue == null)
                        continue;
                    // The unboxing cast requires the stored value to be an int; any other type
                    // throws InvalidCastException, which the catch turns into a Critical entry.
                    // Example: a source KeyLastValue of 42 is written as 42 on the target child.
                    int val = (int)lastValue;
                    onlyNode.SetValue(autoIncrementTreeKeyPropertiesLastValue, val, targetTransaction);
                }
            }
            catch (Exception ex)
            {
                ret.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Critical, ex.Message));
            }

            return ret;
        }

        #region ICloneable Members

        public override object Clone()
        {
            return new AutoIncrementTreeKindLastValueToOnlyRule();
        }

        #endregion
    }
    #endregion
}
