/*
 * Keeps pending processing actions as a last-in, first-out stack backed by a list whose end is the
 * top. Actions pushed through PushInverseRange come out in their original order. ConvertToUpdate
 * replaces a pending insert, and the actions that reference it, with expanded update actions
 * pushed on top.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.NodeSetWriter
{
    public class ActionsStack : IEnumerable<ProcessingAction>
    {
        #region Members

        /// <summary>
        /// Index 0 is the bottom and the last element is the top, so enumeration runs from the
        /// oldest entry to the newest.
        /// </summary>
        private List<ProcessingAction> list = new List<ProcessingAction>();

        #endregion

        #region Methods

        public void Clear()
        {
            list.Clear();
        }

        public void Push(ProcessingAction action)
        {
            list.Add(action);
        }

        /// <summary>
        /// Pushing from the last element down leaves expandedActions[0] on top, so for a list [a,
        /// b, c] the pops return a, then b, then c.
        /// </summary>
        public void PushInverseRange(List<ProcessingAction> expandedActions)
        {
            for (int i = expandedActions.Count - 1; i >= 0; i--)
            {
                Push(expandedActions[i]);
            }
        }

        public ProcessingAction Pop()
        {
            ProcessingAction result = Peek();
            list.Remove(result);
            return result;
        }

        public void ConvertToUpdate(InsertNodeAction insertAction, Node existingNode, BaseTransaction transaction)
        {
            ProcessingAction insertProcessingAction = null;
            // Iterates over a copy because entries are removed from list inside the loop. Removing
            // both the insert and the actions whose ReferencedAction is that insert leaves no
            // dependent action waiting on an insert that will not run.
            foreach(ProcessingAction action in new List<ProcessingAction>(list))
            {
                if (action.Action == insertAction || action.Action.ReferencedAction == insertAction)
                {
                    if(action.Action == insertAction)
                        insertProcessingAction = action;
                    list.Remove(action);
                }
            }

            List<Action> updateList = InsertNodeAction.ConvertInsertToUpdates(insertAction, existingNode, transaction);
            List<ProcessingAction> expandedActions = new List<ProcessingAction>();
            foreach(Action action in updateList)
            {
                // Each update takes the role node and user-action flag of the insert entry it
                // replaces.
                expandedActions.Add(new ProcessingAction(action, false, false, insertProcessingAction.RoleNode, insertProcessingAction.IsUserAction, true, true));
            }
            List<ProcessingAction> expandedWithEvents = Expander.AddActionEvents(expandedActions);
            PushInverseRange(expandedWithEvents);
        }

        public ProcessingAction Peek()
        {
            // On an empty stack the index is -1 and List throws ArgumentOutOfRangeException, so
            // Pop fails the same way.
            return list[list.Count - 1];
        }

        public IEnumerator<ProcessingAction> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion

        #region Properties

        public int Count
        {
            get 
            {
                return list.Count;
            }
        }

        #endregion
    }
}
