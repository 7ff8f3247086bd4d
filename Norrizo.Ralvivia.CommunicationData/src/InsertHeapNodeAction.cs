/*
 * Action that inserts a heap node under a parent node, which plays the contributor role. It can be
 * built directly from kinds and guids or rebuilt from a SerializableInsertHeapNodeAction, and
 * turns itself back into that form. CloneAndUpdateIfNeeded swaps guids through a conversion map
 * and builds a new action only when the parent or a state node guid is mapped; otherwise it
 * returns the same instance. execute creates the HeapNode from the inserted kind, parent guid and
 * impacted guid, then hands it to updateImpactedNode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class InsertHeapNodeAction : InsertMonoParentNodeAction
    {

        public Kind GetContributorKind(Transaction transaction)
        {
            // Resolves the parent node under the transaction and returns that node's kind.
            return this.ParentNodeGuid.GetNode(transaction).GetKind(transaction);
        }

        public HeapKind InsertedHeapKind
        {
            get
            {
                // The public constructor receives a HeapKind, so this cast fails only when
                // InsertedKind holds some other kind.
                return (HeapKind)this.InsertedKind;
            }
        }

        public HeapNode GetInsertedHeapNode(Transaction transaction)
        {
            return (HeapNode)this.GetInsertedNode(transaction);
        }

        public InsertHeapNodeAction(
            HeapKind insertedHeapKind, 
            NodeGuid insertedNodeGuid, 
            NodeGuid contributorNodeGuid, 
            List<FieldValue> fieldValueList,
            List<StateNodeGuid> stateNodeGuidsList) :
            base(insertedHeapKind, insertedNodeGuid, contributorNodeGuid, fieldValueList, stateNodeGuidsList)
        { }

        internal InsertHeapNodeAction(
            NodeSet nodeSet, 
            SerializableInsertHeapNodeAction serializableInsertHeapNodeAction,
            ActionsList actions,
            BaseTransaction transaction) :
            base(nodeSet, serializableInsertHeapNodeAction, actions, transaction)
        { }

        public override NodeAction CloneAndUpdateIfNeeded(
            Dictionary<NodeGuid, NodeGuid> converted, 
            BaseTransaction transaction)
        {
            // If the map holds the parent, the new action gets the mapped parent while keeping the
            // same impacted guid and field values; state guids are updated by the helper.
            if (converted.ContainsKey(ParentNodeGuid) || stateNodeGuidsListCloneNeeded(converted))
                return new InsertHeapNodeAction(
                    InsertedHeapKind, 
                    ImpactedNodeGuid,
                    (converted.ContainsKey(ParentNodeGuid) ? converted[ParentNodeGuid] : ParentNodeGuid), 
                    fieldValueList,
                    cloneAndUpdateIfNeededStateNodeGuidList(converted));
            else
                return this;
        }

        public override Node GetAlreadyHereNode(BaseTransaction transaction)
        {
            Node parentNode = GetParentNode(transaction);
            // Looks for an existing child of the parent node whose kind is among the inserted heap
            // kind's contributor kinds.
            return parentNode.Child(InsertedHeapKind.GetContributorKinds(transaction), transaction);
        }

        protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
        {
            Node insertedNode = new HeapNode(this.InsertedHeapKind, this.ParentNodeGuid, this.ImpactedNodeGuid.Guid, 0, transaction);
            // The new node is passed through updateImpactedNode before being returned.
            updateImpactedNode(insertedNode, transaction);
            return insertedNode;
        }

        public override SerializableAction ToSerializableAction(
            Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
        {
            return new SerializableInsertHeapNodeAction(this, knownStringIdentifiers, transaction);
        }

        public override Node GetParentNode(IKindRelation parentRelation, BaseTransaction transaction)
        {
            // A Contributor relation maps to this action's single parent; every other relation is
            // left to the base class.
            if (parentRelation is Contributor)
                return GetParentNode(transaction);
            else
                return base.GetParentNode(parentRelation, transaction);
        }

        public override string ToString(BaseTransaction transaction)
        {
            StringBuilder sb = new StringBuilder("InsertHeap(");

            sb.Append("Node='" + ImpactedNodeGuid.ToString(transaction) + "'");
            sb.Append(",Contributor='" + ParentNodeGuid.ToString(transaction) + "'");
            sb.Append(",Values=" + ToPropertyValueString(transaction));
            sb.Append(",Source=" + Source);

            sb.Append(")");

            return sb.ToString();
        }

        public override string ToString()
        {
            // Opens its own readable transaction on the action's NodeSet and disposes it once the
            // string is built.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
            {
                return ToString(transaction);
            }
        }

        public override string ToStringShort(BaseTransaction transaction)
        {
            // Short form shows only the impacted node's string identifier.
            return "InsertHeap(" + ImpactedNodeGuid.GetStringIdentifier(transaction) + ")";
        }
    }
}
