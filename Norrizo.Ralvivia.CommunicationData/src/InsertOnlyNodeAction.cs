/*
 * Represents inserting a child of an only kind under one parent, building on the mono-parent
 * insert action. The action can be remapped when node guids are converted, executed to build the
 * OnlyNode, turned into its serializable form for transport, and rendered as text for logs. Its
 * parent lookups answer through the action's own parent guid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  public class InsertOnlyNodeAction : InsertMonoParentNodeAction
  {
    public OnlyKind InsertedOnlyKind
    {
      get
      {
        return (OnlyKind)this.InsertedKind;
      }
    }

    public OnlyNode GetInsertedOnlyNode(BaseTransaction transaction)
    {
      return (OnlyNode)this.GetInsertedNode(transaction);
    }

    public InsertOnlyNodeAction(OnlyKind insertedOnlyKind, NodeGuid insertedNodeGuid, NodeGuid parentNodeGuid, List<FieldValue> fieldValueList, List<StateNodeGuid> stateNodeGuidsList)
      :
      base(insertedOnlyKind, insertedNodeGuid, parentNodeGuid, fieldValueList, stateNodeGuidsList)
    {
    }
    internal InsertOnlyNodeAction(NodeSet nodeSet, SerializableInsertOnlyNodeAction serializableInsertOnlyNodeAction, ActionsList actions, BaseTransaction transaction)
      :
      base(nodeSet, serializableInsertOnlyNodeAction, actions, transaction)
    {
    }
    /// <summary>
    /// Returns a new action only when the parent guid or a state node guid appears in the
    /// conversion map; otherwise it returns this same instance. For example, if converted maps A to
    /// B and the parent is A, the copy gets parent B, while the inserted node guid and the field
    /// value list are passed through unchanged.
    /// </summary>
    public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, BaseTransaction transaction)
    {
      if (converted.ContainsKey(this.ParentNodeGuid) || this.stateNodeGuidsListCloneNeeded(converted))
      {
        return new InsertOnlyNodeAction(
            this.InsertedOnlyKind, 
            this.ImpactedNodeGuid, 
            converted.ContainsKey(this.ParentNodeGuid) ? converted[this.ParentNodeGuid] : this.ParentNodeGuid, 
            this.fieldValueList,
            this.cloneAndUpdateIfNeededStateNodeGuidList(converted));
      }
      else
      {
        return this;
      }
    }

    /// <summary>
    /// Finds any node already in the inserted node's place by asking the parent for its child along
    /// the only kind's parent relation.
    /// </summary>
    public override Node GetAlreadyHereNode(BaseTransaction transaction)
    {
      Node parentNode = this.GetParentNode(transaction);
      return parentNode.Child(this.InsertedOnlyKind.GetParentRelation(transaction), transaction);
    }
    /// <summary>
    /// Creates the OnlyNode under the parent with the inserted guid, then passes it to
    /// updateImpactedNode before returning it.
    /// </summary>
    protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
    {
      OnlyNode onlyNode = new OnlyNode(this.InsertedOnlyKind, this.ParentNodeGuid, this.ImpactedNodeGuid.Guid, 0, transaction);
      this.updateImpactedNode(onlyNode, transaction);
      return onlyNode;
    }

    public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
    {
      return new SerializableInsertOnlyNodeAction(this, knownStringIdentifiers, transaction);
    }

    public override Node GetParentNode(IKindRelation parentRelation, BaseTransaction transaction)
    {
      if (parentRelation is OnlyParentRelation)
      {
        return this.GetParentNode(transaction);
      }
      else
      {
        return base.GetParentNode(parentRelation, transaction);
      }
    }

    public override string ToString(BaseTransaction transaction)
    {
      StringBuilder str = new StringBuilder("InsertOnly(");
      str.Append("Node='" + ImpactedNodeGuid.ToString(transaction) + "'");
      str.Append(",Parent=" + ParentNodeGuid.ToString(transaction));
      str.Append(",Values=" + ToPropertyValueString(transaction));
      str.Append(",Source=" + Source);
      str.Append(")");
      return str.ToString();
    }
    public override string ToString()
    {
      // The parameterless overload opens its own readable transaction on the node set and disposes
      // of it once the text is built.
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
      {
        return ToString(transaction);
      }
    }
    public override string ToStringShort(BaseTransaction transaction)
    {
      return "InsertOnly(" + ImpactedNodeGuid.GetStringIdentifier(transaction) + ")";
    }
  }
}
