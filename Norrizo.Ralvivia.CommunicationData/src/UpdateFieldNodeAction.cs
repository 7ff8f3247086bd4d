using System;
using System.Collections.Generic;
using System.Text;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.CommunicationData
{
  /// <summary>
  /// An action that update the value of the specified field.
  /// </summary>
  public class UpdateFieldNodeAction : UpdateNodeAction
  {
    private FieldValue fieldValue;
    /// <summary>
    /// Value of the field to be set.
    /// </summary>
    public FieldValue FieldValue
    {
      set
      {
        this.fieldValue = value;
      }
      get
      {
        return this.fieldValue;
      }
    }
    private object oldValue;
    private bool oldValueRead;
    /// <summary>
    /// Old value o the field.
    /// </summary>
    public object OldValue
    {
      set
      {
        this.oldValue = value;
      }
      get
      {
        return this.oldValue;
      }
    }
    /// <summary>
    /// Contructor.
    /// </summary>
    /// <param name="updatedNode"></param>
    /// <param name="fieldValue"></param>
    /// <param name="transaction"></param>
    public UpdateFieldNodeAction(Node updatedNode, FieldValue fieldValue, BaseTransaction transaction)
      : this(NodeGuid.Get(updatedNode, transaction), fieldValue, transaction)
    {
    }
    /// <summary>
    /// Contructor.
    /// </summary>
    /// <param name="updatedNodeGuid"></param>
    /// <param name="fieldValue"></param>
    /// <param name="transaction"></param>
    public UpdateFieldNodeAction(NodeGuid updatedNodeGuid, FieldValue fieldValue, BaseTransaction transaction)
      : base(fieldValue.Field.Kind.NodeSet, updatedNodeGuid, updatedNodeGuid.Kind)
    {
      this.FieldValue = fieldValue;
    }
    /// <summary>
    /// Contructor.
    /// </summary>
    /// <param name="nodeSet"></param>
    /// <param name="serializableUpdateFieldNodeAction"></param>
    /// <param name="actions"></param>
    /// <param name="transaction"></param>
    internal UpdateFieldNodeAction(NodeSet nodeSet, SerializableUpdateFieldNodeAction serializableUpdateFieldNodeAction, ActionsList actions, BaseTransaction transaction)
      : base(nodeSet, serializableUpdateFieldNodeAction, actions, transaction)
    {
      // The field value is rebuilt against the kind resolved in this transaction. OldValue is
      // taken as sent, so it is not re-read from the node.
      fieldValue = serializableUpdateFieldNodeAction.ComFieldValue.ToFieldValue(nodeSet.FindKind(serializableUpdateFieldNodeAction.ImpactedKindCode, transaction), transaction);
      oldValue = serializableUpdateFieldNodeAction.OldValue;
    }
    /// <summary>
    /// Return the old value of the field.
    /// </summary>
    /// <param name="transaction"></param>
    /// <returns></returns>
    private object getOldValue(BaseTransaction transaction)
    {
      // The old value is read lazily and only once, even when the value read is null.
      if (this.oldValue == null && !this.oldValueRead)
      {
        // If the node does not exist yet, for example a node created in this same transaction, no
        // value is read and the old value stays null.
        if (ImpactedNodeGuid.Exists.GetValue(transaction))
        {
          this.oldValueRead = true;
          this.oldValue = GetUpdatedNode(transaction).GetValue(FieldValue.Field, transaction);
        }
      }
      return oldValue;
    }
    /// <summary>
    /// Clones the object.
    /// </summary>
    /// <param name="converted"></param>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid, NodeGuid> converted, BaseTransaction transaction)
    {
      // A remapped copy loses the cached old value and will read it again from the new node.
      if (converted.ContainsKey(ImpactedNodeGuid))
        return new UpdateFieldNodeAction(converted[ImpactedNodeGuid], FieldValue, transaction);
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
      // Must run before SetValue so the old value is captured before the field is overwritten;
      // reading it afterwards would return the new value.
      this.getOldValue(transaction);
      Node updatedNode = GetUpdatedNode(transaction);
      updatedNode.SetValue(FieldValue.Field, FieldValue.Value, transaction);
      return updatedNode;
    }
    /// <summary>
    /// <see cref="Norrizo.Dseta.CommunicationData.NodeAction"/>.
    /// </summary>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override bool ImpactNodeSet(BaseTransaction transaction)
    {
      // Reports no impact when the new value equals the old one by object.Equals. Example: setting
      // 5 over 5 is a no-op, and null over a missing node also counts as a no-op.
      return !object.Equals(fieldValue.Value, getOldValue(transaction));
    }
    /// <summary>
    /// <see cref="Norrizo.Dseta.CommunicationData.SerializableAction"/>.
    /// </summary>
    /// <param name="knownStringIdentifiers"></param>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
    {
      return new SerializableUpdateFieldNodeAction(this, knownStringIdentifiers, transaction);
    }
    /// <summary>
    /// Returns a string representing the object.
    /// </summary>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override string ToString(BaseTransaction transaction)
    {
      StringBuilder stringBuilder = new StringBuilder("UpdateField(");
      stringBuilder.Append("Node=" + ImpactedNodeGuid.ToString(transaction));
      stringBuilder.Append(";Field=" + FieldValue.Field.ToString(transaction));
      stringBuilder.Append(";NewValue=" + (FieldValue.Value == null ? "<null>" : FieldValue.Value.ToString()));
      // The old value is read here, so calling ToString before execute fills the old-value cache
      // as a side effect.
      stringBuilder.Append(";OldValue=" + StringTools.ToTraceValue(this.getOldValue(transaction)));
      stringBuilder.Append(")");
      return stringBuilder.ToString();
    }
    /// <summary>
    /// Returns a string representing the object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(NodeSet))
        return this.ToString(readableTransaction);
    }
    /// <summary>
    /// Returns a short version of the UpdateFieldNodeAction.ToString() method.
    /// </summary>
    /// <param name="transaction"></param>
    /// <returns></returns>
    public override string ToStringShort(BaseTransaction transaction)
    {
      return "UpdateField(" + this.ImpactedNodeGuid.GetStringIdentifier(transaction) + "." + FieldValue.Field.GetCode(transaction) + ")";
    }
  }
}
