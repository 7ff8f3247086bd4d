using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  /// <summary>
  /// An action that modify at least one value of a Node
  /// It will be applied to a Node that is an updated version of the node passed to the action
  /// </summary>
  public abstract class UpdateNodeAction : NodeAction
  {
    #region API
    /// <summary>
    /// Get the node assigned to the transaction (could the original node or an updated node depending of the transaction)
    /// </summary>    
    public Node GetUpdatedNode(BaseTransaction transaction)
    {
      // This is the node the transaction sees, which may be an updated version of the node the
      // action was created with rather than that original node.
      return GetImpactedNode(transaction);
    }
    #endregion
    #region Constructor

    /// <summary>
    /// Default constructor.
    /// </summary>
    /// <param name="nodeSet"></param>
    /// <param name="updatedNodeGuid"></param>
    /// <param name="updatedKind"></param>
    protected UpdateNodeAction(NodeSet nodeSet, NodeGuid updatedNodeGuid, Kind updatedKind)
      : base(nodeSet, updatedNodeGuid, updatedKind)
    {
    }

    /// <summary>
    /// Constructor used by the serialization
    /// </summary>
    /// <param name="nodeSet"></param>
    /// <param name="serializableUpdateNodeAction"></param>
    /// <param name="actions"></param>
    /// <param name="transaction"></param>
    internal UpdateNodeAction(NodeSet nodeSet, SerializableUpdateNodeAction serializableUpdateNodeAction, ActionsList actions, BaseTransaction transaction)
      : base(nodeSet, serializableUpdateNodeAction, transaction)
    {
      // Serialized identifiers are resolved through the actions list so that nodes created earlier
      // in the same batch map to their local NodeGuid. Because of this, the whole list must be
      // deserialized in order.
      ImpactedNodeGuid = actions.ToNodeGuid(serializableUpdateNodeAction.ImpactedNodeGuid, nodeSet, transaction);
    }
    #endregion
  }
}
