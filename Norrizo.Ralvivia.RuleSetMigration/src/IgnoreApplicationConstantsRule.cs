using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    /// <summary>
    /// All typed constant generated data must be ignored in the target nodeset (for filer application)
    /// </summary>
    [Serializable]
    public class IgnoreApplicationConstantsRule : IgnoreNodesRule
    {
        #region Public methods

        /// <summary>
        /// Gets list of nodes to ignore
        /// </summary>
        /// <param name="nodeSet">the nodeset</param>
        /// <param name="sourceTransaction">the transaction</param>
        /// <returns>List of nodes to ignore</returns>
        public override List<Node> GetNodesToIgnore(NodeSet nodeSet, BaseTransaction sourceTransaction)
        {
            // Returns every node of each Application class whose contributor is a Kind with
            // AreTypedConstantsGenerated set. An empty list means nothing is ignored.
            List<Node> ret = new List<Node>();
            List<HeapNode> applications = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(nodeSet, "Application", sourceTransaction);

            TreeKind kindKind = (TreeKind)nodeSet.FindKind("Kind", sourceTransaction);
            Field areTypedConstantsGeneratedField = kindKind.Fields["AreTypedConstantsGenerated", sourceTransaction];
            
            foreach (HeapNode application in applications)
            {
                // The contributor must be a Kind before its field is read. The bool cast fails if
                // the field value is null.
                if(application.GetContributor(sourceTransaction).Is(kindKind, sourceTransaction) &&
                    (bool)application.GetContributor(sourceTransaction).GetValue(areTypedConstantsGeneratedField, sourceTransaction))
                {
                    // since none of the typed constants will be updated, ignore all of them

                    Kind targetKind = nodeSet.FindKind((string)((TreeNode)application.GetContributor(sourceTransaction)).GetKey(sourceTransaction), sourceTransaction);
                    // The contributor's key names the kind whose nodes hold the generated
                    // constants. All of them are ignored at once, so duplicates are possible if
                    // two applications share one kind.
                    ret.AddRange(targetKind.GetAllNodes(sourceTransaction));
                }
            }

            return ret;
        }


        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>a string representation of this object</returns>
        public override string ToString()
        {
            // This text is what identifies the rule in rule lists.
            return "[IGNORE] Ignore Application Typed Constant Generated data";
        }

        #endregion

        #region Cloneable Members

        /// <summary>
        /// Clones this rule
        /// </summary>
        /// <returns>The cloned rule</returns>
        public override object Clone()
        {
            return new IgnoreApplicationConstantsRule();
        }

        #endregion
    }
}
