/*
 * Lets callers handle the heap-vertex node events of a typed rule set with handlers that receive a
 * typed HeapVertex instead of a raw Node. Each event accessor wraps the caller's handler in a
 * small convertor struct and attaches that struct's Perform method to the event of the same name
 * on typedRuleSet.Structure.HeapVertex. When the structure raises the event, Perform turns the
 * node and the NodeSetEventArgs into typed objects and calls the handler.
 */
using Node= Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode= Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using NodeSetEventArgs= Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs;
using BeforeNodeActionDelegate= Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate;
using AfterNodeActionDelegate= Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate;
using JustAfterNodeActionDelegate= Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate;


namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class HeapVertexGlobal: __TypedRuleSetGlobal {
		/// <summary>
		/// Rule set whose Structure.HeapVertex events every accessor forwards to, and which is
		/// passed into each convertor; if it is null, every add and remove throws
		/// NullReferenceException when reading Structure.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public HeapVertexGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet= typedRuleSet;
		}
		
		/// <summary>
		/// Handler shape offered to callers: the typed vertex plus an EventContextArgs built from
		/// the raw event arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(HeapVertex heapVertex, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the raw event's Parameters array, as supplied by
		/// _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(HeapVertex heapVertex, string[] parameters, EventContextArgs advancedDetails);
		
		
		public event EventDelegate BeforeChange {
			add {
				// Each add builds a fresh convertor holding the rule set and handler, so the
				// structure stores a delegate bound to that convertor copy rather than the
				// caller's handler itself.
				typedRuleSet.Structure.HeapVertex.BeforeChange+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				// Remove builds a new convertor from the same rule set and handler and passes its
				// Perform to the structure's remove accessor.
				typedRuleSet.Structure.HeapVertex.BeforeChange-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate BeforeDelete {
			add {
				typedRuleSet.Structure.HeapVertex.BeforeDelete+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.HeapVertex.BeforeDelete-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate AfterChange {
			add {
				typedRuleSet.Structure.HeapVertex.AfterChange+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.HeapVertex.AfterChange-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate AfterInsert {
			add {
				typedRuleSet.Structure.HeapVertex.AfterInsert+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.HeapVertex.AfterInsert-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate AfterDelete {
			add {
				typedRuleSet.Structure.HeapVertex.AfterDelete+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.HeapVertex.AfterDelete-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate JustAfterChange {
			add {
				typedRuleSet.Structure.HeapVertex.JustAfterChange+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.HeapVertex.JustAfterChange-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate JustAfterInsert {
			add {
				typedRuleSet.Structure.HeapVertex.JustAfterInsert+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.HeapVertex.JustAfterInsert-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate JustAfterDelete {
			add {
				typedRuleSet.Structure.HeapVertex.JustAfterDelete+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.HeapVertex.JustAfterDelete-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		/// <summary>
		/// Value type holding the two things Perform needs when the structure raises an event; its
		/// fields are set only by the constructor.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet= typedRuleSet;
				this.function= function;
			}
			
			/// <summary>
			/// The raw node is cast to TreeNode, so a node of any other type throws
			/// InvalidCastException before the handler runs; VertexNew's result is likewise cast to
			/// HeapVertex. A new EventContextArgs is created on every call.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function((HeapVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet= typedRuleSet;
				this.function= function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// Same steps as _EventConvertor.Perform, but args.Parameters is also passed to the
				// handler unchanged.
				function((HeapVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
