using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Communicating this action to a client should be made using SerializableAction
    /// </summary>
    public abstract class Action : IDisposable
    {
        /// <summary>
        /// Defaults to -1 until a client or a deserialized SerializableAction assigns it, so -1
        /// marks an action that has no client index yet.
        /// </summary>
        private int clientIndex = -1;    // Index used by clients to identify an Action, conversion between server index + user, and SharedActionIndex must be done carefully.
        public Action ReferencedAction = null;
        public bool IsAvoided = false;

        /// <summary>
        /// Built with a null owner so it mirrors the structure of a heap node's ActionsList; it
        /// lists actions whose ReferencedAction points here.
        /// </summary>
        public ActionsList ReferencedByActions = new ActionsList(null); // Just to update it with the same structure than heapNode.ActionsList.

        public Action()
        {
        }
        /// <summary>
        /// Copies only the client index; subclasses read the rest of the serialized fields
        /// themselves. A null argument throws instead of leaving the index at -1.
        /// </summary>
        protected Action(SerializableAction serializableAction)
        {
            if (serializableAction != null)
            {
                clientIndex = serializableAction.ClientIndex;
            }
            else
            {
                throw new NullReferenceException("serializableAction is null");
            }
        }

        #region Serialization
        /// <summary>
        /// Subclasses turn node GUIDs into string identifiers through knownStringIdentifiers, so
        /// callers should share one dictionary across the actions of a single message.
        /// </summary>
        public abstract SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction);

        #region ClientIndex
        public int Index
        {
            get { return clientIndex; }
            set { clientIndex = value; }
        }
        #endregion
        #endregion

        protected abstract Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args);
        /// <summary>
        /// Public entry point; overrides can add work before or after, but the change itself is
        /// made in execute.
        /// </summary>
        public virtual Node Apply(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            return execute(transaction, events, args);
        }

        public abstract string ToString(BaseTransaction transaction);
        public abstract string ToStringShort(BaseTransaction transaction);

        #region IDisposable Members
        /// <summary>
        /// Defaults to true; overrides return false for actions that leave the node set unchanged.
        /// </summary>
        public virtual bool ImpactNodeSet(BaseTransaction transaction)
        {
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release the managed resources you added in this derived class here.
            }
            // Release the native unmanaged resources you added in this derived class here.
        }

        /// <summary>
        /// The getter also accepts a ServerMessageAction, but the setter accepts only a NodeAction,
        /// so a value read here may not be assignable back.
        /// </summary>
        [Obsolete("Actions referencement is not at NodeAction level. Use ReferencedAction")]
        public Action ReferencedNodeAction
        {
            get
            {
                if (ReferencedAction == null) return null;
                if (ReferencedAction is NodeAction || ReferencedAction is ServerMessageAction)
                    return ReferencedAction;
                throw new ArgumentException("A Referenced Action by a NodeAction must be NodeAction");
            }

            set
            {
                if (value == null)
                {
                    ReferencedAction = null;
                }
                else if (value is NodeAction)
                {
                    ReferencedAction = value;
                }
                else
                {
                    throw new ArgumentException("A Referenced Action by a NodeAction must be NodeAction");
                }
            }
        }
        #endregion

    }
}
