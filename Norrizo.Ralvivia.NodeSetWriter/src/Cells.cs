/*
 * Tracks locked cells, each pairing an impacted node guid with one field, state or tree key, and
 * uses them to decide whether a later update action is blocked. AddCells records the cells touched
 * by a processed action. Block reports whether an update action targets a cell already recorded.
 * Updates of fields, states and tree keys are the only actions Block can refuse, while inserts
 * only add cells.
 */
using System.Collections.Generic;
using System.Linq;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.NodeSetWriter
{
    public class Cells
    {
        /// <summary>
        /// Duplicates are allowed, so a cell added twice stays present until it is removed twice.
        /// </summary>
        private List<Cell> cells = new List<Cell>();

        public Cells()
        {
        }

        public void Add(Cell cell)
        {
            cells.Add(cell);
        }

        public void Remove(Cell cell)
        {
            cells.Remove(cell);
        }

        /// <summary>
        /// The parameter shadows the field, so the loop walks the caller's list, and each call
        /// removes one matching entry from the field.
        /// </summary>
        public void Remove(List<Cell> cells)
        {
            foreach (Cell cell in cells)
                Remove(cell);
        }

        public void Clear()
        {
            cells.Clear();
        }

        public bool Contains(Cell cell)
        {
            return cells.Contains(cell);
        }

        /// <summary>
        /// Records cells for the action and returns only the cells added by this call, so the
        /// caller can later remove exactly those. An update locks its single target when the action
        /// comes from the user, or when that field, state or key is in the action's ToLock list.
        /// Any other action type adds nothing and returns an empty list.
        /// </summary>
        public List<Cell> AddCells(ProcessingAction action, BaseTransaction transaction)
        {
            List<Cell> result = new List<Cell>();

            if (action.Action is UpdateFieldNodeAction)
            {
                UpdateFieldNodeAction ufAction = action.Action as UpdateFieldNodeAction;
                if (action.IsUserAction || ufAction.ToLock.Contains(ufAction.FieldValue.Field))
                {
                    Cell cell = new Cell(ufAction.ImpactedNodeGuid, ufAction.FieldValue.Field);
                    Add(cell);
                    result.Add(cell);
                }
            }
            else if (action.Action is UpdateStateNodeAction)
            {
                UpdateStateNodeAction usAction = action.Action as UpdateStateNodeAction;
                if (action.IsUserAction || usAction.ToLock.Contains(usAction.StateNodeGuid.State))
                {
                    Cell cell = new Cell(usAction.ImpactedNodeGuid, usAction.StateNodeGuid.State);
                    Add(cell);
                    result.Add(cell);
                }
            }
            else if (action.Action is UpdateTreeKeyNodeAction)
            {
                UpdateTreeKeyNodeAction utAction = action.Action as UpdateTreeKeyNodeAction;
                TreeNode updatedNode = utAction.GetUpdatedTreeNode(transaction);
                // The tree key is taken from the kind of the updated tree node, read through the
                // transaction.
                if (action.IsUserAction || utAction.ToLock.Contains(updatedNode.GetTreeKind(transaction).GetKey(transaction)))
                {
                    Cell cell = new Cell(utAction.ImpactedNodeGuid, updatedNode.GetTreeKind(transaction).GetKey(transaction));
                    Add(cell);
                    result.Add(cell);
                }
            }
            else if (action.Action is InsertNodeAction)
            {
                InsertNodeAction insertAction = action.Action as InsertNodeAction;
                foreach (StateNodeGuid sg in insertAction.StateNodeGuidsList)
                {
                    // For a user insert, values marked Defaulted are skipped, so only values the
                    // user supplied get locked, and ToLock forces a lock in every case. For
                    // example, a user insert with states A and B, where B is defaulted and not in
                    // ToLock, locks only A.
                    if ((action.IsUserAction && !insertAction.Defaulted.Contains(sg.State)) || insertAction.ToLock.Contains(sg.State))
                    {
                        Cell cell = new Cell(insertAction.ImpactedNodeGuid, sg.State);
                        Add(cell);
                        result.Add(cell);
                    }
                }

                foreach (FieldValue fv in insertAction.FieldValueList)
                {
                    if ((action.IsUserAction && !insertAction.Defaulted.Contains(fv.Field)) || insertAction.ToLock.Contains(fv.Field))
                    {
                        Cell cell = new Cell(insertAction.ImpactedNodeGuid, fv.Field);
                        Add(cell);
                        result.Add(cell);
                    }
                }

                if (insertAction is InsertTreeNodeAction)
                {
                    InsertTreeNodeAction insertTreeAction = insertAction as InsertTreeNodeAction;
                    // Tree inserts decide whether the key was supplied from the DefaultedKey flag
                    // instead of the Defaulted list.
                    if ((action.IsUserAction && !insertTreeAction.DefaultedKey) || insertTreeAction.ToLock.Contains(insertTreeAction.InsertedTreeKind.GetKey(transaction)))
                    {
                        Cell cell = new Cell(insertTreeAction.ImpactedNodeGuid, insertTreeAction.InsertedTreeKind.GetKey(transaction));
                        Add(cell);
                        result.Add(cell);
                    }
                }
            }

            return result;
        }

        public bool Block(Action action, NodeSet nodeSet, BaseTransaction transaction)
        {
            if (action is UpdateFieldNodeAction)
            {
                UpdateFieldNodeAction ufAction = action as UpdateFieldNodeAction;
                // A fresh Cell is built for the lookup, so a match depends on how Cell defines
                // equality.
                return cells.Contains(new Cell(ufAction.ImpactedNodeGuid, ufAction.FieldValue.Field));
            }
            else if (action is UpdateStateNodeAction)
            {
                UpdateStateNodeAction usAction = action as UpdateStateNodeAction;
                return cells.Contains(new Cell(usAction.ImpactedNodeGuid, usAction.StateNodeGuid.State));
            }
            else if (action is UpdateTreeKeyNodeAction)
            {
                UpdateTreeKeyNodeAction utAction = action as UpdateTreeKeyNodeAction;
                NodeGuid impactedNodeGuid = utAction.ImpactedNodeGuid;
                // Here the key comes from the impacted node guid's kind, cast to TreeKind, and a
                // kind of any other type throws InvalidCastException.
                return cells.Contains(new Cell(impactedNodeGuid, ((TreeKind)impactedNodeGuid.Kind).GetKey(transaction)));
            }
            else
            {
                return false;
            }
        }
    }
}
