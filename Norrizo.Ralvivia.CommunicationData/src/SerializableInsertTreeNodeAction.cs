/*
 * XML-serializable form of a tree-node insertion. It adds a key value to the fields of the
 * mono-parent insert base and reports the inserted kind through the base's ImpactedKindCode.
 * ToAction turns it back into an InsertTreeNodeAction using the node set, the actions list and the
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;



namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class SerializableInsertTreeNodeAction : SerializableInsertMonoParentNodeAction
    {
        public object KeyValueObject;

        public string InsertedTreeKindName
        {
            get { return ImpactedKindCode; }
        }

        [Obsolete("Used for xml serialisation only")]
        public SerializableInsertTreeNodeAction()
            : base()
        {
        }

        internal SerializableInsertTreeNodeAction(InsertTreeNodeAction insertTreeNodeAction, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
            : base(insertTreeNodeAction, knownStringIdentifiers, transaction)
        {
            // Only the key is taken here; kind, parent and guid are filled by the base
            // constructor.
            this.KeyValueObject = insertTreeNodeAction.KeyValueObject;
        }

        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            return new InsertTreeNodeAction(nodeSet, this, actions, transaction);
        }

        #region Overriden system methods
        public override string ToString()
        {
            // A kind code "Folder" with key 42 gives InsertTreeNode(Kind='Folder', Key='42').
            return "InsertTreeNode(" + "Kind='" + InsertedTreeKindName + "', " + "Key='" + KeyValueObject + "')";
        }
        #endregion
    }
}
