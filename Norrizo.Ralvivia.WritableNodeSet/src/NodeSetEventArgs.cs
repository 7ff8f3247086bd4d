/*
 * Wraps a communication-layer NodeSetEventArgs for users of a WritableNodeSet. At construction it
 * converts the role node and the impacted node into this layer's node types. Source,
 * ProcessingAction and Parameters pass straight through to the wrapped args. The Is... flags and
 * ContainsUpdate decide their answers by the runtime type of the wrapped Action.
 */
using System;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public class NodeSetEventArgs: EventArgs
	{
		public readonly global::Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs NodeSetEventArgs_;
		
		public readonly WritableNodeSet WritableNodeSet;

		public readonly HeapNode RoleNode;
		
		public readonly Node ImpactedNode;

		public object Source
		{
			get
			{
				return NodeSetEventArgs_.Source;
			}
		}

		public ProcessingAction ProcessingAction
		{
			get
			{
				return NodeSetEventArgs_.ProcessingAction;
			}
		}
				
		public string[] Parameters
		{
			get
			{
				return NodeSetEventArgs_.Parameters;
			}
		}
					
		public NodeSetEventArgs(global::Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs nodeSetEventArgs, WritableNodeSet writableNodeSet)
		{
			NodeSetEventArgs_= nodeSetEventArgs;
			this.WritableNodeSet= writableNodeSet;

			// RoleNode stays null when the wrapped args carry no role node.
			if(NodeSetEventArgs_.RoleNode!=null)
			{
				RoleNode= (HeapNode)(this.WritableNodeSet.Convert(NodeSetEventArgs_.RoleNode));
			}
			
			// ImpactedNode is resolved only for NodeAction actions. If resolving it throws,
			// ImpactedNode is left null and the event is still built, so handlers must check for
			// null.
			if(NodeSetEventArgs_.Action is NodeAction)
			{
				try
				{
					global::Norrizo.Ralvivia.Data.Node node= ((NodeAction)NodeSetEventArgs_.Action).GetImpactedNode(nodeSetEventArgs.Transaction);
					ImpactedNode= Node.NewNode(node, this.WritableNodeSet, null, nodeSetEventArgs.Transaction);
				}
				catch
				{
					ImpactedNode= null;
				}
			}
		}

		/// <summary>
		/// Returns true only when the action type and the property type pair up: an insert with an
		/// Attribute whose kind the inserted kind Is, a field update for the same Field, a state
		/// update for the same State, or a trigger update for the same Trigger. Every other
		/// pairing, including a matching action with the wrong property type, returns false.
		/// </summary>
		public bool ContainsUpdate(Property property)
		{
			if(NodeSetEventArgs_.Action is InsertNodeAction)
			{
				if(property is Attribute)
				{
					return ((InsertNodeAction)NodeSetEventArgs_.Action).InsertedKind.Is(property.Property_.Kind, NodeSetEventArgs_.Transaction);					
				}
			}
			else if(NodeSetEventArgs_.Action is UpdateFieldNodeAction)
			{
				if(property is Field)
				{
					return ((UpdateFieldNodeAction)NodeSetEventArgs_.Action).FieldValue.Field.Equals(((Field)property).Field_);
				}
			}
			else if(NodeSetEventArgs_.Action is UpdateStateNodeAction)
			{
				if(property is State)
				{
					return ((UpdateStateNodeAction)NodeSetEventArgs_.Action).StateNodeGuid.State.Equals(((State)property).State_);
				}
			}
			else if(NodeSetEventArgs_.Action is UpdateTriggerNodeAction)
			{
				if(property is Trigger)
				{
					return ((UpdateTriggerNodeAction)NodeSetEventArgs_.Action).Trigger.Equals(((Trigger)property).Trigger_);
				}
			}

			return false;
		}

		public bool IsUpdated
		{
			get
			{
				return NodeSetEventArgs_.Action is UpdateNodeAction;
			}
		}
		
		public bool IsDeleted
		{
			get
			{
				return NodeSetEventArgs_.Action is DeleteNodeAction;
			}
		}
		
		public bool IsInserted
		{
			get
			{
				return NodeSetEventArgs_.Action is InsertNodeAction;
			}
		}
		
		/// <summary>
		/// Counts inserts of tree nodes as well as updates of tree keys.
		/// </summary>
		public bool IsTreeKindKeyUpdate
		{
			get
			{
				return NodeSetEventArgs_.Action is UpdateTreeKeyNodeAction || NodeSetEventArgs_.Action is InsertTreeNodeAction;
			}
		}
	}
}
