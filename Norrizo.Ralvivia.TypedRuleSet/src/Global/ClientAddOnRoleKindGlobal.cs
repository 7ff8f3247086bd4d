/*
 * Exposes the change, insert and delete events of the ClientAddOnRoleKind kind in the node set as
 * events whose handlers receive typed objects. Every add or remove accessor builds a small
 * _EventConvertor struct that holds the rule set and the caller's handler. It then subscribes the
 * struct's Perform method to the matching event of the kind found at
 * typedRuleSet.Structure.ClientAddOnRoleKind. When the node set raises that event, Perform wraps
 * the raw node and the event arguments, then calls the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {

	public class ClientAddOnRoleKindGlobal : __TypedRuleSetGlobal {
		
		#region Constructors
		/// <summary>
		/// Rule set shared by every accessor: it supplies the structure whose kind carries the
		/// events, and it is passed into each convertor.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Holds only the rule set; no handler is attached until an event accessor runs.
		/// </summary>
		public ClientAddOnRoleKindGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		
		#endregion Constructors
		
		#region EventDelegate
		
		public delegate void EventDelegate(ClientAddOnRoleKind clientAddOnRoleKind, EventContextArgs advancedDetails);
		
		#endregion EventDelegate
		#region EventWithParametersDelegate
		
		/// <summary>
		/// Variant handler that also receives the string parameters carried by the node-set event
		/// arguments.
		/// </summary>
		public delegate void EventWithParametersDelegate(ClientAddOnRoleKind clientAddOnRoleKind, string[] parameters, EventContextArgs advancedDetails);
		
		#endregion EventWithParametersDelegate
		
		#region    _EventConvertor
		/// <summary>
		/// Adapter from the node set's untyped event signature to EventDelegate. Because it is a
		/// struct, each subscription gets its own boxed copy, captured by the Perform delegate.
		/// </summary>
		private struct _EventConvertor {
			
			#region
			
			private TypedRuleSet typedRuleSet;
			
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			#endregion
			
			#region
			
			/// <summary>
			/// Casts the updated node to LinkNode, so an event raised for a node of another type
			/// throws InvalidCastException. The link node is wrapped with ClientAddOnRoleKind.New
			/// and the args with EventContextArgs before the handler runs.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				function(ClientAddOnRoleKind.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			
			#endregion
			
		}
		#endregion _EventConvertor
		#region    _EventWithParametersConvertor
		/// <summary>
		/// Same adaptation as _EventConvertor, but it also forwards args.Parameters as the
		/// handler's parameters array.
		/// </summary>
		private struct _EventWithParametersConvertor {
			
			#region
			
			private TypedRuleSet typedRuleSet;
			
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			#endregion
			
			#region
			
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				function(ClientAddOnRoleKind.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			
			#endregion
			
		}
		#endregion _EventWithParametersConvertor
		
		#region Events (0)
		#region EventDelegate
		/// <summary>
		/// The kind is cast to WritableNodeSet.Kind to reach its events; all eight events below
		/// follow this pattern, each for its own event.
		/// </summary>
		public event ClientAddOnRoleKindGlobal.EventDelegate BeforeChange {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			// Removal builds a fresh convertor from the same rule set and handler and detaches its
			// Perform from the kind's event.
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event ClientAddOnRoleKindGlobal.EventDelegate BeforeDelete {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event ClientAddOnRoleKindGlobal.EventDelegate AfterChange {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event ClientAddOnRoleKindGlobal.EventDelegate AfterInsert {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event ClientAddOnRoleKindGlobal.EventDelegate AfterDelete {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event ClientAddOnRoleKindGlobal.EventDelegate JustAfterChange {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event ClientAddOnRoleKindGlobal.EventDelegate JustAfterInsert {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		public event ClientAddOnRoleKindGlobal.EventDelegate JustAfterDelete {
			add {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove {
				((WritableNodeSet.Kind)typedRuleSet.Structure.ClientAddOnRoleKind).JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		#endregion EventDelegate
		#endregion Events
		
	}

}
