/*
 * Static helpers for views made of ColumnContainers: two recalculation passes, a rule for freezing
 * a container's group box, and confirmed deletion of nodes. Both recalculation methods visit the
 * containers in the same order: from the changed container to the end, then those before it, then
 * the changed container once more with the second flag set. Deletion asks first through
 * FormConfirmDelete. DeleteNodes then orders the nodes so that each node comes before the nodes it
 * depends on, and runs the deletions in the background behind a busy dialog.
 */
using System;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.ClientControls
{
    public class ViewDisplayerManager
    {


        /// <summary>
        /// Actualise les expressions des vues
        /// </summary>
        /// <param name="startColumn">Colonne modifiée par l'utilisateur ; null si on rafraichit tout</param>
        public static void EvaluateNextExpressions(IColumn startColumn, IEnumerable<ColumnContainer> columnContainers, BaseTransaction transaction)
        {
            // An OnlyInsertor start refreshes every container in list order with no start column
            // and skips the final pass with the flag set.
            if (startColumn is OnlyInsertor)
            {
                foreach (ColumnContainer columnContainer in columnContainers)
                {
                    columnContainer.OnAnyDisplayedValueChanged(null, false, transaction);
                }
                return;
            }

            // Holds the containers met before the changed one; they are handled after those that
            // follow it.
            List<ColumnContainer> remainings = new List<ColumnContainer>();
            ColumnContainer startColumnContainer = (ColumnContainer)startColumn.ColumnContainer;
            bool passed = false;

            // Example with containers A, B, C, D and the change in C: C receives the start column,
            // then D, A and B receive null, and C is called once more with the flag true.
            foreach (ColumnContainer updateColumnContainer in columnContainers)
            {
                if (passed)
                    updateColumnContainer.OnAnyDisplayedValueChanged(null, false, transaction);
                else if (updateColumnContainer.Equals(startColumnContainer))
                {
                    passed = true;
                    updateColumnContainer.OnAnyDisplayedValueChanged(startColumn, false, transaction);
                }
                else
                    remainings.Add(updateColumnContainer);
            }

            // If the start container is not in the list, every container lands here in original
            // order and only the final call reaches the start container.
            foreach (ColumnContainer updateColumnContainer in remainings)
            {
                updateColumnContainer.OnAnyDisplayedValueChanged(null, false, transaction);
            }

            // recomputes the restricted calculations in case of value preservation of the changed column
            startColumnContainer.OnAnyDisplayedValueChanged(startColumn, true, transaction);

        }

        /// <summary>
        /// Reccalcule toutes les séries ayant une contribution à partir
        /// de la cellule dont on a validé la modification
        /// </summary>
        /// <param name="sender">colonne ou conteneur de colonnes modifié</param>
        /// <param name="columnContainers">conteneurs de colonnes à recalculer</param>
        public static void InvalidateContent(object sender, IEnumerable<ColumnContainer> columnContainers, BaseTransaction transaction)
        {
            ColumnContainer columnContainer;
            IColumn startColumn;
            // A container sender gives a null start column; a column sender passes itself and
            // supplies its own container; anything else throws.
            if (sender is ColumnContainer)
            {
                startColumn = null;
                columnContainer = (ColumnContainer)sender;
            }
            else if (sender is IColumn)
            {
                startColumn = (IColumn)sender;
                columnContainer = (ColumnContainer)startColumn.ColumnContainer;
            }
            else
            {
                throw new NotImplementedException("Unexpected sender");
            }

            List<ColumnContainer> remainings = new List<ColumnContainer>();
            bool passed = false;
            // Same ordering as EvaluateNextExpressions, but calling OnColumnControlValidated and
            // without the OnlyInsertor shortcut.
            foreach (ColumnContainer updateColumnContainer in columnContainers)
            {
                if (passed)
                    updateColumnContainer.OnColumnControlValidated(null, false, transaction);
                else if (updateColumnContainer.Equals(columnContainer))
                {
                    passed = true;
                    updateColumnContainer.OnColumnControlValidated(startColumn, false, transaction);
                }
                else
                    remainings.Add(updateColumnContainer);
            }

            foreach (ColumnContainer updateColumnContainer in remainings)
            {
                updateColumnContainer.OnColumnControlValidated(null, false, transaction);
            }

            // recomputes the restricted calculations in case of value preservation of the changed column
            columnContainer.OnColumnControlValidated(startColumn, true, transaction);
        }

        public static bool ShouldFreezeGroupBox(ColumnContainer columnContainer, WritableNodeSet.Node coreNode, BaseTransaction transaction)
        {
            // A container bound to a node follows that node's frozen state and nothing else.
            WritableNodeSet.Node boundedNode = columnContainer.GetNode(false);
            if (boundedNode != null) return boundedNode.IsFrozen();

            // A container of a modal only-kind with no bound node is never frozen.
            if ((columnContainer.Vertex.Kind is WritableNodeSet.OnlyKind) && ((OnlyKind)columnContainer.Vertex.Kind.Kind_).GetIsModal(transaction))
                return false;


            // dismiss frozen state if the end node is a virtual one
            if ((columnContainer.Vertex.PreviousEdge != null) && (columnContainer.Vertex.PreviousEdge.Forward) && (!columnContainer.Vertex.PreviousEdge.IsStateEdge))
            {
                // Reached for a forward, non-state incoming edge: the container is frozen when the
                // node at the edge's start is missing or frozen; every other case returns false.
                WritableNodeSet.Node startNode = columnContainer.Vertex.PreviousEdge.PreviousVertex.GetNode(coreNode, false, transaction);
                return ((startNode == null) || startNode.IsFrozen());

            }

            return false;
        }

        public static bool ConfirmDeletionAction(List<Node> nodesToDelete, WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.HeapNode role, IGenericIconManager genericIconManager, WritableNodeSet.IWritableNodeBaptizer nodeLabelBaptizer, INodeDisplayer nodeDisplayer, Form parentForm)
        {
            try
            {
                // With an empty list the method returns false before the dialog is initialised or
                // shown.
                FormConfirmDelete formConfirmDelete = new FormConfirmDelete();
                if (nodesToDelete.Count == 0) return false;
                formConfirmDelete.Init(writableNodeSet, nodesToDelete, genericIconManager, nodeLabelBaptizer, role.HeapNode_);
                // Only OK counts as confirmation; closing the dialog any other way returns false.
                DialogResult dialogResult = formConfirmDelete.ShowDialog(parentForm);
                return dialogResult == DialogResult.OK;
            }
            catch (Exception e)
            {
                // Any exception while preparing or showing the dialog is reported under the
                // forbidden-deletion title and treated as a refusal.
                MessageForm.Show(parentForm, Resources.ForbiddenDeletionTitle, e, writableNodeSet.NodeSet, nodeDisplayer);
                return false;
            }
        }

        public static void DeleteNodes(List<Node> nodesToDelete, WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.HeapNode role, INodeDisplayer nodeDisplayer, Form parentForm)
        {
            // The read transaction serves only the sort and is disposed before the background work
            // starts.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
            {
                // Nodes are sorted according to their kinds' priorities
                nodesToDelete = sortNodesToDelete(nodesToDelete, transaction);
            }

            // The three inputs travel to the worker as one deleteArgument.
            deleteArgument argument = new deleteArgument(writableNodeSet, nodesToDelete, role);
            BackgroundBusyForm backgroundBusyForm = new BackgroundBusyForm(parentForm, Resources.ApplyingChangesMessage, Properties.Resources.Clock, new DoWorkEventHandler(deleteNodes_DoWork), argument, new RunWorkerCompletedEventHandler(deleteNodes_RunWorkerCompleted), false);
            backgroundBusyForm.ShowDialog(parentForm);

            // Failures are read from the busy form's completion arguments once the modal dialog
            // has closed.
            if (backgroundBusyForm.RunWorkerCompletedEventArgs.Error != null)
            {
                MessageForm.Show(parentForm, Resources.DeleteFailedTitle, backgroundBusyForm.RunWorkerCompletedEventArgs.Error, null, writableNodeSet.NodeSet, nodeDisplayer, MessageFormButtons.OK);
            }
        }




        /// <summary>
        /// supprime les noeuds en tâche de fond
        /// </summary>
        private static void deleteNodes_DoWork(Object sender, DoWorkEventArgs e)
        {
            // All deletions are recorded into one input buffer that is sent once, with the role
            // node, after the loop.
            deleteArgument arg = (deleteArgument)e.Argument;

            using (WritableNodeSet.InputBuffer buffer = new WritableNodeSet.InputBuffer(arg.WritableNodeSet))
            {
                foreach (Node nodeToDelete in arg.NodesToDelete)
                {
                    WritableNodeSet.Node bufferedNode = arg.WritableNodeSet.Convert(nodeToDelete, buffer);
                    // Heap nodes are followed through their contributors, repeatedly, so the
                    // delete applies to the first node in that chain that is not a heap node.
                    while (bufferedNode is WritableNodeSet.HeapNode)
                        bufferedNode = ((WritableNodeSet.HeapNode)bufferedNode).Contributor;
                    bufferedNode.Delete();
                }
                // Sent once after every delete has been recorded; an exception inside the loop
                // skips the send.
                buffer.Send(arg.RoleNode);
            }
        }


        /// <summary>
        /// Does nothing; failures are handled in DeleteNodes after ShowDialog returns.
        /// </summary>
        private static void deleteNodes_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
        }




        /// <summary>
        /// Bundles the inputs into the single object the worker receives as e.Argument.
        /// </summary>
        private struct deleteArgument
        {
            public readonly IEnumerable<Node> NodesToDelete;
            public readonly WritableNodeSet.WritableNodeSet WritableNodeSet;
            public readonly WritableNodeSet.HeapNode RoleNode;
            public deleteArgument(WritableNodeSet.WritableNodeSet writableNodeSet, IEnumerable<Node> nodesToDelete, WritableNodeSet.HeapNode roleNode)
            {
                WritableNodeSet = writableNodeSet;
                NodesToDelete = nodesToDelete;
                this.RoleNode = roleNode;
            }
        }

        /// <summary>
        /// Each pass takes the nodes that depend on no other remaining node and places them after
        /// the recursively sorted rest, so dependents come before what they depend on. Example: A
        /// whose parent is B: the first pass takes only B, the recursion returns [A], and the
        /// result is [A, B]. If a pass takes nothing, as in a dependency cycle, the remaining nodes
        /// are returned in their current order. The given list is shrunk in place.
        /// </summary>
        private static List<Node> sortNodesToDelete(List<Node> unsortedList, BaseTransaction transaction)
        {
            List<Node> result = new List<Node>();
            bool foundFirst = false;
            // Iterates over a copy because taken nodes are removed from the original; a node taken
            // earlier in the same pass is no longer compared against later ones.
            foreach (Node dataNode in new List<Node>(unsortedList))
            {
                if (canDelete(dataNode, unsortedList, transaction))
                {
                    foundFirst = true;
                    // Inserting at the front reverses the order in which the independent nodes
                    // were found.
                    result.Insert(0, dataNode);
                    unsortedList.Remove(dataNode);
                }
            }

            // Recursive call + Union.
            if (unsortedList.Count > 0 && foundFirst)
            {
                List<Node> resultSorted = sortNodesToDelete(unsortedList, transaction);
                resultSorted.AddRange(result);
                return resultSorted;
            }

            // If there are one or more nodes left.
            if (unsortedList.Count > 0)
            {
                unsortedList.AddRange(result);
                return unsortedList;
            }
            return result;
        }
        /// <summary>
        /// True when dataNode depends on none of the other nodes in the list; the comparison with
        /// itself is skipped.
        /// </summary>
        private static bool canDelete(Node dataNode, List<Node> nodesToDelete, BaseTransaction transaction)
        {
            foreach (Node node in nodesToDelete)
            {
                if (dataNode.Equals(node)) continue;

                if (relationFrom1To2(dataNode, node, transaction))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tells whether node1 depends on node2: through a mandatory state, its tree or only
        /// parent, its heap contributor, a link key, or, recursively, through any child that does.
        /// A null node1 gives false.
        /// </summary>
        private static bool relationFrom1To2(Node node1, Node node2, BaseTransaction transaction)
        {
            if (node1 == null) return false;
            Node nodeChild = null;
            foreach (State state in node1.GetKind(transaction).States[transaction])
            {
                // Optional states are not counted; only mandatory ones create a dependency.
                if (!state.GetIsMandatory(transaction)) continue;
                nodeChild = node1.GetNode(state, transaction);
                if (node2.Equals(nodeChild))
                {
                    return true;
                }
            }

            // Only the first matching node type is checked, because the branches are exclusive.
            if (node1 is Data.TreeNode)
            {
                nodeChild = ((Data.TreeNode)node1).GetParent(transaction);
                if (node2.Equals(nodeChild))
                {
                    return true;
                }
            }
            else if (node1 is OnlyNode)
            {
                nodeChild = ((OnlyNode)node1).GetParent(transaction);
                if (node2.Equals(nodeChild))
                {
                    return true;
                }
            }
            else if (node1 is HeapNode)
            {
                nodeChild = ((HeapNode)node1).GetContributor(transaction);
                if (node2.Equals(nodeChild))
                {
                    return true;
                }
            }
            else if (node1 is LinkNode)
            {
                foreach (KeyKind keyKind in ((LinkKind)node1.GetKind(transaction)).KeyKinds[transaction])
                {
                    nodeChild = ((LinkNode)node1).GetNode(keyKind, transaction);
                    if (node2.Equals(nodeChild))
                    {
                        return true;
                    }
                }
            }

            // Meeting node2 as a direct child ends the whole search with false, even if a later
            // child would depend on it; so when B is A's parent, B counts as independent of A.
            foreach (TreeKind treeKind in node1.GetKind(transaction).ChildTreeKinds[transaction])
            {
                foreach (Data.TreeNode nodeNext in node1.Children(treeKind.GetParentRelation(transaction), transaction))
                {
                    if (node2.Equals(nodeNext)) return false;
                    if (relationFrom1To2(nodeNext, node2, transaction)) return true;
                }
            }
            foreach (OnlyKind onlyKind in node1.GetKind(transaction).ChildOnlyKinds[transaction])
            {

                // Only-kinds and heap-kinds give at most one child each, checked the same way as
                // tree children.
                OnlyNode nodeNext = node1.Child(onlyKind.GetParentRelation(transaction), transaction);
                if (node2.Equals(nodeNext)) return false;
                if (relationFrom1To2(nodeNext, node2, transaction)) return true;
            }
            foreach (HeapKind heapKind in node1.GetKind(transaction).ChildHeapKinds[transaction])
            {
                HeapNode nodeNext = node1.Child(heapKind.GetContributorKinds(transaction), transaction);
                if (node2.Equals(nodeNext)) return false;
                if (relationFrom1To2(nodeNext, node2, transaction)) return true;
            }
            foreach (KeyKind keyKind in node1.GetKind(transaction).ChildKeyKinds[transaction])
            {
                // Link children found through key kinds are checked the same way.
                foreach (LinkNode nodeNext in node1.Children(keyKind, transaction))
                {
                    if (node2.Equals(nodeNext)) return false;
                    if (relationFrom1To2(nodeNext, node2, transaction)) return true;
                }
            }
            return false;
        }
    }

}
