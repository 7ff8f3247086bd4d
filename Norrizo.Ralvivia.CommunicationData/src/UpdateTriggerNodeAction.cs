using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  /// <summary>
  /// An action that execute a Trigger of a node.
  /// </summary>
  public class UpdateTriggerNodeAction : UpdateNodeAction
  {
    /// <summary>
    /// The Trigger that will be executed.
    /// </summary>
    public Trigger Trigger;
    /// <summary>
    /// The parameters of the Trigger.
    /// </summary>
    public string[] Parameters;
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="updatedNode"></param>
    /// <param name="trigger"></param>
    /// <param name="transaction"></param>
    public UpdateTriggerNodeAction(Node updatedNode, Trigger trigger, BaseTransaction transaction)
      : this(updatedNode, trigger, null, transaction)
    {
    }
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="updatedNode"></param>
    /// <param name="trigger"></param>
    /// <param name="parameters"></param>
    /// <param name="transaction"></param>
    public UpdateTriggerNodeAction(Node updatedNode, Trigger trigger, string[] parameters, BaseTransaction transaction)
      : this(NodeGuid.Get(updatedNode, transaction), trigger, parameters)
    {

    }
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="updatedNodeGuid"></param>
    /// <param name="trigger"></param>
    /// <param name="parameters"></param>
    public UpdateTriggerNodeAction(NodeGuid updatedNodeGuid, Trigger trigger, string[] parameters)
      : base(trigger.Kind.NodeSet, updatedNodeGuid, trigger.Kind)
    {
      // Parameters may be null, as the shorter constructor passes; the ToString methods treat null
      // the same as an empty list.
      this.Trigger = trigger;
      this.Parameters = parameters;
    }
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="nodeSet"></param>
    /// <param name="serializableUpdateTriggerNodeAction"></param>
    /// <param name="actions"></param>
    /// <param name="transaction"></param>
    internal UpdateTriggerNodeAction(NodeSet nodeSet, SerializableUpdateTriggerNodeAction serializableUpdateTriggerNodeAction, ActionsList actions, BaseTransaction transaction)
      : base(nodeSet, serializableUpdateTriggerNodeAction, actions, transaction)
    {
      // The trigger is looked up by name on the kind found from the impacted kind code in this
      // transaction. A missing kind or trigger fails here at deserialization, not later at
      // execution.
      this.Trigger = nodeSet.FindKind(serializableUpdateTriggerNodeAction.ImpactedKindCode, transaction).Triggers[serializableUpdateTriggerNodeAction.Trigger.Name, transaction];
      this.Parameters = serializableUpdateTriggerNodeAction.Parameters;
    }
    /// <summary>
    /// Clones the object.
    /// </summary>
    /// <param name="converted"></param>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, BaseTransaction transaction)
    {
      // Rebuilds the action only when its node was remapped, for example a temporary node
      // identifier replaced with a new one. Otherwise the same instance is shared rather than
      // copied.
      if (converted.ContainsKey(ImpactedNodeGuid))
        return new UpdateTriggerNodeAction(converted[this.ImpactedNodeGuid], Trigger, Parameters);
      else
      {
        return this;
      }
    }
    /// <summary>
    /// <see cref="Norrizo.Dseta.CommunicationData.NodeAction"/>.
    /// </summary>
    /// <param name="transaction"></param>
    /// <param name="events"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
    {
      // A trigger on a node already deleted in this transaction is refused with a
      // ConstraintException. Execution itself changes no value and only returns the node, so the
      // trigger's effects come from outside this method.
      if (ImpactedNodeGuid.GetNode(transaction).GetIsDeleted(transaction))
        throw new ConstraintException("DeletedNodeTriggerAccess", Trigger.GetCode(transaction), ImpactedNodeGuid.GetNode(transaction));
      return GetUpdatedNode(transaction);
    }
    /// <summary>
    /// <see cref="Norrizo.Dseta.CommunicationData.SerializableAction"/>.
    /// </summary>
    /// <param name="knownStringIdentifiers"></param>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
    {
      return new SerializableUpdateTriggerNodeAction(this, knownStringIdentifiers, transaction);
    }
    /// <summary>
    /// Returns a string representing the object.
    /// </summary>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override string ToString(BaseTransaction transaction)
    {
      // Example: parameters {"a","b"} render as "Parameters={a,b})"; null or empty render as
      // "Parameters={})".
      String tostring = "UpdateTrigger(Node=" + ImpactedNodeGuid.ToString(transaction) + ", Trigger=" + Trigger.GetCode(transaction) + ", Parameters={";
      if (Parameters != null)
      {
        for (int i = 0; i < Parameters.Length; i++)
        {
          if (i != 0)
            tostring += ",";
          tostring += Parameters[i];
        }
      }
      tostring += "})";
      return tostring;
    }
    /// <summary>
    /// Returns a string representing the object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Opens its own readable transaction so ToString works outside a transaction; the using
      // block disposes it after the text is built.
      using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(NodeSet))
        return this.ToString(readableTransaction);

    }
    /// <summary>
    /// Returns a short version of the UpdateTriggerNodeAction.ToString() method.
    /// </summary>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override string ToStringShort(BaseTransaction transaction)
    {
      String tostring = "UpdateTriggerWithParameters(" + this.ImpactedNodeGuid.GetStringIdentifier(transaction) + "." + Trigger.GetCode(transaction) + "(";
      if (Parameters != null)
      {
        for (int i = 0; i < Parameters.Length; i++)
        {
          if (i != 0)
            tostring += ",";
          tostring += Parameters[i];
        }
      }
      tostring += "))";
      return tostring;
    }
  }
}
