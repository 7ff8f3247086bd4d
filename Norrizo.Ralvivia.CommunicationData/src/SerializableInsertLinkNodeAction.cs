/*
 * Serializable form of a link node insertion, adding key node guids to the data kept by the base
 * insert form. ToAction rebuilds an InsertLinkNodeAction against a NodeSet and the surrounding
 * ActionsList.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class SerializableInsertLinkNodeAction : SerializableInsertNodeAction
    {
        public ComKeyNodeGuid[] KeyNodeGuids;

        public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
        {
            return new InsertLinkNodeAction(nodeSet, this, actions, transaction);
        }

        public SerializableInsertLinkNodeAction() { }

        internal SerializableInsertLinkNodeAction(InsertLinkNodeAction insertLinkNodeAction, 
                Dictionary<Guid, string> knownStringIdentifiers, 
                BaseTransaction transaction)
            : base((InsertNodeAction)insertLinkNodeAction, knownStringIdentifiers, transaction)
        {
            // KeyNodeGuids stays null when the source action has none; otherwise entry i is built
            // from the source's key node guid i.
            if (insertLinkNodeAction.KeyNodeGuids != null)
            {
                KeyNodeGuids = new ComKeyNodeGuid[insertLinkNodeAction.KeyNodeGuids.Length];
                for (int i = 0; i < insertLinkNodeAction.KeyNodeGuids.Length; i++)
                {
                    KeyNodeGuid keyNodeGuid = insertLinkNodeAction.KeyNodeGuids[i];
                    // Each key node guid is converted with the same known string identifiers and
                    // transaction as the base data.
                    ComKeyNodeGuid comKeyNodeGuid = new ComKeyNodeGuid(keyNodeGuid, knownStringIdentifiers, transaction);
                    KeyNodeGuids[i] = comKeyNodeGuid;
                }
            }
        }

        public override string ToString()
        {
            return "InsertLinkNode(Kind='" + ImpactedKindCode + "')";
        }
    }
}
