/*
 * Serializable list of actions for one command id and access login, and the bridge back to a live
 * ActionsList. ToActionsList converts it in two passes. The first pass turns each
 * SerializableAction into an Action in array order. The second pass resolves each
 * ReferencedActionIndex to an action in the same list and records the back-link. IsNewNode builds
 * and caches a set of inserted node guids, and ToActionsList disposes and clears that cache in its
 * finally block.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class SerializableActionsList
    {
        
        public int CommandId;
        public string Access;

        /// <summary>
        /// The constructor only sizes this array; slots stay null until Add fills them.
        /// </summary>
        public SerializableAction[] serializableActions;
        /// <summary>
        /// Holds the IndexedCollection&lt;Guid&gt; built by IsNewNode. Null means it has not been
        /// built yet or has already been disposed.
        /// </summary>
        private object newNodesList = null;

        #region Constructors
        [Obsolete("Needed for deserialization only")]
        public SerializableActionsList()
        {
        }

        public SerializableActionsList(string accessLogin, int commandId, int actionsListLength)
        {

            Access = accessLogin;
            this.serializableActions = new SerializableAction[actionsListLength];
            CommandId = commandId;
        }
        #endregion


        /// <summary>
        /// Scans the actions in order. A delete marks its guid as removed, and an insert counts as
        /// new only if no earlier action deleted that guid. For example, [Delete A, Insert A,
        /// Insert B] gives {B}, while [Insert A, Delete A] still gives {A}.
        /// </summary>
        public bool IsNewNode(Guid nodeGuid)
        {
            if (newNodesList == null)
            {
                IndexedCollection<Guid> newNodes = new IndexedCollection<Guid>(), removedNodes = new IndexedCollection<Guid>();
                foreach (SerializableAction serializableAction in this.serializableActions)
                {
                    if (serializableAction is SerializableNodeAction)
                    {
                        Guid impactedNode = ((SerializableNodeAction)serializableAction).ImpactedNodeGuid.Guid;
                        if (serializableAction is SerializableDeleteNodeAction)
                        {
                            removedNodes.Add(impactedNode);
                        }
                        else if (serializableAction is SerializableInsertNodeAction && !removedNodes.Contains(impactedNode))
                        {
                            newNodes.Add(impactedNode);
                        }
                    }
                }
                // Only the new-node set is kept; the removed set is needed just during this scan.
                removedNodes.Dispose();
                newNodesList = newNodes;
            }
            return ((IndexedCollection<Guid>)newNodesList).Contains(nodeGuid);
        }

        public ActionsList ToActionsList(NodeSet nodeSet, HeapNode roleNode, BaseTransaction transaction)
        {
            ActionsList returnedActionsList = new ActionsList(roleNode);
            returnedActionsList.Access = Access;
            returnedActionsList.CommandID = CommandId;

            // Done before the conversion loop, so the link is already in place while each ToAction
            // call runs.
            returnedActionsList.registerReferenceSerializableActionsList(this);
            try
            {
                foreach (SerializableAction serializableAction in this.serializableActions)
                    returnedActionsList.Add(serializableAction.ToAction(nodeSet, returnedActionsList, transaction), transaction);

                // Relies on the first pass adding one action per serializable action in the same
                // order, so index i matches in both lists. Resolving only after all actions exist
                // lets a reference point to a later action.
                for (int i = 0; i < returnedActionsList.Count; i++)
                    deserializeReferences(returnedActionsList[i], serializableActions[i], returnedActionsList, nodeSet, transaction);    // second pass to deserialize all references
            }
            finally
            {
                // The cache is dropped even if conversion throws, so a later IsNewNode call
                // rebuilds it from scratch.
                if (newNodesList != null)
                {
                    ((IndexedCollection<Guid>)newNodesList).Dispose();
                    newNodesList = null;
                }
            }
            return returnedActionsList;
        }

        private void deserializeReferences(Action action, SerializableAction serializableAction, ActionsList actionsList, NodeSet nodeSet, BaseTransaction transaction)
        {
            // A negative index means the action references nothing.
            if (serializableAction.ReferencedActionIndex >= 0)
            {
                // For every kind except SerializableBeforeEventInvokeAction, an index equal to or
                // beyond the list length throws here.
                if (serializableAction.ReferencedActionIndex >= actionsList.Count && !(serializableAction is SerializableBeforeEventInvokeAction))
                    throw new Exception("Serialization error : referenced action index cannot be larger than nodeActionList size");

                action.ReferencedAction = actionsList[serializableAction.ReferencedActionIndex];
                // Records the reverse link, so the referenced action also lists the action that
                // points to it.
                action.ReferencedAction.ReferencedByActions.Add(action, transaction);
            }
        }

        /// <summary>
        /// The index must be below the actionsListLength given to the constructor.
        /// </summary>
        internal void Add(int index, SerializableAction serializableAction)
        {
            this.serializableActions[index] = serializableAction;
        }
    }
}
