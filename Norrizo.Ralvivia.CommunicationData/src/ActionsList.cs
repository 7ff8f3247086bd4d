/*
 * Keeps an ordered list of actions issued for a role node, and tracks the detached node guids
 * those actions mention so they can be registered or resolved later. Add appends each action and
 * records every still-detached NodeGuid of a NodeAction once per Guid; Register later registers
 * the recorded ones that are still detached. ToNodeGuid checks that map first, then relies on the
 * SerializableActionsList set through registerReferenceSerializableActionsList.
 * ToSerializableActionsList converts actions in list order and turns action-to-action references
 * into positions in this same list. Dispose disposes every contained action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class ActionsList : IEnumerable<Action>, IDisposable
    {
        private List<Action> actions = new List<Action>();
        /// <summary>
        /// Keyed by Guid; the first NodeGuid added for a Guid is kept and later ones with the same
        /// Guid are ignored by Add.
        /// </summary>
        private Dictionary<Guid, NodeGuid> detachedNodeGuids = new Dictionary<Guid, NodeGuid>();
        public string Access;
        public readonly HeapNode Role;
        public Guid SessionID;
        public int CommandID;

        /// <summary>
        /// Stays null until registerReferenceSerializableActionsList is called; ToNodeGuid throws
        /// while it is null, unless the Guid is already in detachedNodeGuids.
        /// </summary>
        private SerializableActionsList referenceSerializableActionsList = null;

        public ActionsList(HeapNode roleNode)
        {
            this.Role = roleNode;
        }

        public ActionsList(HeapNode roleNode, IEnumerable<Action> actionsList, BaseTransaction transaction) : this(roleNode)
        {
            this.AddRange(actionsList, transaction);
        }

        internal void registerReferenceSerializableActionsList(
            SerializableActionsList referenceSerializableActionsList)
        {
            this.referenceSerializableActionsList = referenceSerializableActionsList;
        }

        public void Register(BaseTransaction transaction)
        {
            foreach (NodeGuid referencedNodeGuid in this.detachedNodeGuids.Values)
            {
                // A NodeGuid that was attached after being recorded is skipped, so only guids
                // still detached under this transaction get registered.
                if (referencedNodeGuid.Detached.GetValue(transaction))
                    referencedNodeGuid.Register(transaction);
            }
        }

        public NodeGuid ToNodeGuid(ComNodeGuid comNodeGuid, NodeSet nodeSet, BaseTransaction transaction)
        {
            // Guids collected by Add resolve to the same NodeGuid instance the actions hold, so
            // these actions share one object per Guid.
            if (this.detachedNodeGuids.ContainsKey(comNodeGuid.Guid))
            {
                return this.detachedNodeGuids[comNodeGuid.Guid];
            }
            else
            {
                bool useVolatile = true;
                if (this.referenceSerializableActionsList != null)
                {
                    // A Guid that the serialized list reports as a new node gives useVolatile
                    // false; every other Guid gives true.
                    useVolatile = !this.referenceSerializableActionsList.IsNewNode(comNodeGuid.Guid);
                }
                else
                {
                    // Reached only when the Guid is not in detachedNodeGuids and no reference list
                    // has been registered.
                    throw new ArgumentNullException("This method sould not be called without a referenceSerializableActionsList.");
                }

                return comNodeGuid.ToNodeGuid(nodeSet, useVolatile, transaction);
            }
        }

        public static SerializableAction ActionToSerializableAction(Action action, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return action.ToSerializableAction(knownStringIdentifiers, transaction);
        }

        public void SetToBeDeleted(BaseTransaction transaction)
        {
            foreach (Action action in this)
            {
                // Only DeleteNodeAction entries mark their impacted node; every other action type
                // is passed over.
                if (action is DeleteNodeAction)
                {
                    ((DeleteNodeAction)action).ImpactedNodeGuid.SetToBeDeleted(transaction);
                }
            }
        }

        public string ToString(BaseTransaction transaction)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("{");

            foreach (Action action in this)
            {
                // Each action becomes one " - " line inside braces; an empty list yields "{}".
                sb.Append(" - " + action.ToString(transaction) + System.Environment.NewLine);
            }

            sb.Append("}");

            return sb.ToString();
        }

        public SerializableActionsList ToSerializableActionsList(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            SerializableActionsList list = new SerializableActionsList(this.Access, this.CommandID, this.Count);
            int index = 0;
            foreach (Action action in this)
            {
                SerializableAction serializableAction = action.ToSerializableAction(knownStringIdentifiers, transaction);
                list.Add(index, serializableAction);

                // Runs after the action has been added at its index; if the action at index 2
                // references the one at index 0, its ReferencedActionIndex becomes 0.
                this.serializeReferences(action, serializableAction, knownStringIdentifiers, transaction);

                index++;
            }

            return list;
        }

        private void serializeReferences(Action action, SerializableAction serializableAction,
                Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            if (action.ReferencedAction != null)
            {
                if (this.Contains(action.ReferencedAction))
                {
                    // The Contains check above guarantees IndexOf finds the action, so the index
                    // here is never -1.
                    serializableAction.ReferencedActionIndex = IndexOf(action.ReferencedAction);
                }
                else
                {
                    // A reference to an action outside this list cannot be expressed as an index,
                    // so the whole conversion stops here.
                    throw new Exception("the referenced action does not exist in this NodeActionList");
                }
            }
            else
            {
                // -1 marks an action that references no other action.
                serializableAction.ReferencedActionIndex = -1;
            }
        }

        #region IDisposable

        /// <summary>
        /// Implementing IDisposable interface correctly.
        /// </summary>
        public void Dispose()
        {
            // dispose of the managed and unmanaged resources
            Dispose(true);

            // tell the GC that the Finalize process no longer needs
            // to be run for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is released; actions are disposed only on the Dispose()
        /// path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Action action in this)
                {
                    action.Dispose();
                }
            }
        }
        #endregion

        public int Count
        {
            get
            {
                return this.actions.Count;
            }
        }

        #region IEnumerable<Action> Members

        public IEnumerator<Action> GetEnumerator()
        {
            return this.actions.GetEnumerator();
        }

        public Action this[int index]
        {
            get
            {
                return this.actions[index];
            }
        }

        public void Add(Action action, BaseTransaction transaction)
        {
            // Appended before the guid scan, so list order always follows call order, whatever the
            // action type.
            this.actions.Add(action);

            // if action contains NodeGuids, we guess the agent wants to use them
            if (action is NodeAction)
            {
                NodeAction nodeAction = (NodeAction)action;
                foreach (NodeGuid nodeGuid in nodeAction.NodeGuids)
                {
                    if (nodeGuid.Detached.GetValue(transaction))
                    {
                        // Duplicate Guids across actions are recorded once; Dictionary.Add would
                        // throw on a repeated key without this check.
                        if (!this.detachedNodeGuids.ContainsKey(nodeGuid.Guid))
                            this.detachedNodeGuids.Add(nodeGuid.Guid, nodeGuid);
                    }
                }
            }
        }

        public void AddRange(IEnumerable<Action> actions, BaseTransaction transaction)
        {
            // Each action goes through Add so its detached guids are recorded, in the enumeration
            // order of the input.
            foreach (Action action in actions)
                Add(action, transaction);
        }

        public bool Contains(Action action)
        {
            return this.actions.Contains(action);
        }

        public int IndexOf(Action action)
        {
            return this.actions.IndexOf(action);
        }
        #endregion

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.actions.GetEnumerator();
        }
    }
}
