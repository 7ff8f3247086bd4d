/*
 * Lets callers handle the incoming-event node events of a typed rule set with handlers that
 * receive a typed IncomingEvent, and lazily supplies a parsed expression over an incoming event's
 * source kind. Each event accessor wraps the caller's handler in a convertor struct and attaches
 * its Perform method to the event of the same name on typedRuleSet.Structure.IncomingEvent. When
 * that event is raised, Perform wraps the node with IncomingEvent.New and builds an
 * EventContextArgs before calling the handler.
 */
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using NodeSetEventArgs = Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs;
using BeforeNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate;
using AfterNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate;
using JustAfterNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate;
using Norrizo.Ralvivia.Expression;


namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class IncomingEventGlobal: __TypedRuleSetGlobal {
		/// <summary>
		/// Rule set used both for building the cached expression and for every event subscription;
		/// a null value makes the first property read or subscription throw NullReferenceException.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public IncomingEventGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet= typedRuleSet;
		}
		
		/// <summary>
		/// Cache behind SourceKindExpression; it stays null until the property is first read.
		/// </summary>
		private NodeSourceExpression sourceKindExpression;
		
		internal NodeSourceExpression SourceKindExpression {
			get {
				// Built on the first read from the rule set's ExpressionParser, the expression
				// text and the node kinds looked up by the names IncomingEvent and Kind, then
				// returned unchanged on every later read. Because of this, ExpressionParser and
				// WritableNodeSet are touched only when the property is first read, not in the
				// constructor.
				if (sourceKindExpression== null) sourceKindExpression= new NodeSourceExpression(
					typedRuleSet.ExpressionParser,
					"sourceIncomingEvent.SourceKind",
					typedRuleSet.WritableNodeSet.FindKind("IncomingEvent"),
					typedRuleSet.WritableNodeSet.FindKind("Kind")
				);
				return sourceKindExpression;
			}
		}


		
		/// <summary>
		/// Handler shape offered to callers: the typed incoming event plus an EventContextArgs
		/// built from the raw event arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(IncomingEvent incomingEvent, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the raw event's Parameters array, as supplied by
		/// _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(IncomingEvent incomingEvent, string[] parameters, EventContextArgs advancedDetails);
		
		
		public event EventDelegate BeforeChange {
			add {
				// Each add builds a fresh convertor holding the rule set and handler, so the
				// structure stores a delegate bound to that convertor copy rather than the
				// caller's handler itself.
				typedRuleSet.Structure.IncomingEvent.BeforeChange+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				// Remove builds a new convertor from the same rule set and handler and passes its
				// Perform to the structure's remove accessor.
				typedRuleSet.Structure.IncomingEvent.BeforeChange-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate BeforeDelete {
			add {
				typedRuleSet.Structure.IncomingEvent.BeforeDelete+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.IncomingEvent.BeforeDelete-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate AfterChange {
			add {
				typedRuleSet.Structure.IncomingEvent.AfterChange+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.IncomingEvent.AfterChange-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate AfterInsert {
			add {
				typedRuleSet.Structure.IncomingEvent.AfterInsert+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.IncomingEvent.AfterInsert-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate AfterDelete {
			add {
				typedRuleSet.Structure.IncomingEvent.AfterDelete+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.IncomingEvent.AfterDelete-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate JustAfterChange {
			add {
				typedRuleSet.Structure.IncomingEvent.JustAfterChange+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.IncomingEvent.JustAfterChange-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate JustAfterInsert {
			add {
				typedRuleSet.Structure.IncomingEvent.JustAfterInsert+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.IncomingEvent.JustAfterInsert-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		public event EventDelegate JustAfterDelete {
			add {
				typedRuleSet.Structure.IncomingEvent.JustAfterDelete+= new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.IncomingEvent.JustAfterDelete-= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		/// <summary>
		/// Value type holding the rule set and handler that Perform needs when the structure raises
		/// an event; its fields are set only by the constructor.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet= typedRuleSet;
				this.function= function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The raw node is cast to HeapNode, unlike the TreeNode cast used for heap
				// vertices, so any other node type throws InvalidCastException before the handler
				// runs. IncomingEvent.New builds the typed wrapper, and a new EventContextArgs is
				// created on every call.
				function(IncomingEvent.New(typedRuleSet, (HeapNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
				function(IncomingEvent.New(typedRuleSet, (HeapNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
