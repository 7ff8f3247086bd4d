/*
 * Exposes node-set events for fields and external functions as events with typed handlers. Each
 * add or remove accessor wraps the handler in a small convertor struct whose Perform method fits
 * the node-level delegate. When the node set fires, Perform casts the changed Node to TreeNode and
 * builds a Field or ExternalFunction through Field.New or ExternalFunction.New. It then calls the
 * handler with that object and a new EventContextArgs. Both classes keep the TypedRuleSet given to
 * their constructor and reach the underlying events through its Structure.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	/// <summary>
	/// Every event here forwards to one event on Structure.Field or Structure.Field__UniqueInKind.
	/// The Before, After and JustAfter groups differ only in which node-level delegate type wraps
	/// the handler.
	/// </summary>
	public class FieldGlobal: __TypedRuleSetGlobal {
		/// <summary>
		/// Set once by the constructor and passed into every convertor, so each wrapped handler
		/// builds its Field and context against this same rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public FieldGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		public event EventDelegate BeforeChange {
			add {
				// Each add builds a new convertor and delegate, so adding one handler twice
				// subscribes it twice to the node-level event.
				this.typedRuleSet.Structure.Field.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				// Removal wraps the handler in a new convertor built the same way as in add and
				// passes that delegate to the node-level event's remove.
				this.typedRuleSet.Structure.Field.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate BeforeDelete {
			add {
				this.typedRuleSet.Structure.Field.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate BeforeUpdateUniqueInKind {
			add {
				// Hooks the change event of Field__UniqueInKind rather than Field, so only changes
				// routed through that structure member reach these handlers.
				this.typedRuleSet.Structure.Field__UniqueInKind.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field__UniqueInKind.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate AfterChange {
			add {
				this.typedRuleSet.Structure.Field.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate AfterInsert {
			add {
				this.typedRuleSet.Structure.Field.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate AfterDelete {
			add {
				this.typedRuleSet.Structure.Field.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate AfterUpdateUniqueInKind {
			add {
				// This after-update hook uses Field__UniqueInKind's OnChange event, while the
				// After events on Field use AfterChange, AfterInsert or AfterDelete.
				this.typedRuleSet.Structure.Field__UniqueInKind.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field__UniqueInKind.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate JustAfterChange {
			add {
				// JustAfter events take a JustAfterNodeActionDelegate. Perform's (Node,
				// NodeSetEventArgs) signature fits it as well as the Before and After delegate
				// types.
				this.typedRuleSet.Structure.Field.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate JustAfterInsert {
			add {
				this.typedRuleSet.Structure.Field.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate JustAfterDelete {
			add {
				this.typedRuleSet.Structure.Field.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate JustAfterUpdateUniqueInKind {
			add {
				this.typedRuleSet.Structure.Field__UniqueInKind.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.Field__UniqueInKind.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		/// <summary>
		/// Handler signature for every event of this class: the changed node wrapped as a Field,
		/// plus the raw node-set arguments, rule set and optional Role bundled in the context.
		/// </summary>
		public delegate void EventDelegate(Field field, EventContextArgs advancedDetails);
		/// <summary>
		/// Like EventDelegate, but it also receives the string array carried by
		/// NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(Field field, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Pairs the rule set with a typed handler so that its Perform method can stand in for a
		/// node-level delegate.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The cast throws InvalidCastException for a node that is not a TreeNode, and a
				// null node goes on to Field.New as null. Each firing builds a new
				// EventContextArgs, so the Role lookup runs on every call.
				this.function.Invoke(Field.New(this.typedRuleSet, (TreeNode) updatedNode),new EventContextArgs(args, typedRuleSet));
			}
		}
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// Same conversion as the plain convertor, with args.Parameters passed between the
				// field and the context.
				this.function.Invoke(Field.New(this.typedRuleSet, (TreeNode) updatedNode),args.Parameters,new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	/// <summary>
	/// Mirrors FieldGlobal for Structure.ExternalFunction but has no unique-in-kind events.
	/// </summary>
	public class ExternalFunctionGlobal: __TypedRuleSetGlobal {
		private TypedRuleSet typedRuleSet;
		public ExternalFunctionGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		public event EventDelegate BeforeChange {
			add {
				// As in FieldGlobal, each add wraps the handler in a new convertor bound to the
				// stored rule set.
				this.typedRuleSet.Structure.ExternalFunction.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate BeforeDelete {
			add {
				this.typedRuleSet.Structure.ExternalFunction.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate AfterChange {
			add {
				this.typedRuleSet.Structure.ExternalFunction.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate AfterInsert {
			add {
				this.typedRuleSet.Structure.ExternalFunction.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate AfterDelete {
			add {
				this.typedRuleSet.Structure.ExternalFunction.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate JustAfterChange {
			add {
				// The JustAfter accessors differ from the After ones only in wrapping Perform in a
				// JustAfterNodeActionDelegate.
				this.typedRuleSet.Structure.ExternalFunction.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate JustAfterInsert {
			add {
				this.typedRuleSet.Structure.ExternalFunction.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		public event EventDelegate JustAfterDelete {
			add {
				this.typedRuleSet.Structure.ExternalFunction.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
			remove {
				this.typedRuleSet.Structure.ExternalFunction.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
			}
		}
		/// <summary>
		/// Handler signature that receives the changed node as an ExternalFunction, together with
		/// its event context.
		/// </summary>
		public delegate void EventDelegate(ExternalFunction externalFunction, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(ExternalFunction externalFunction, string[] parameters, EventContextArgs advancedDetails);
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// A node of any type other than TreeNode raises InvalidCastException before the
				// handler runs. ExternalFunction.New then builds the typed object from the rule
				// set and the node.
				this.function.Invoke(ExternalFunction.New(this.typedRuleSet, (TreeNode) updatedNode),new EventContextArgs(args, typedRuleSet));
			}
		}
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// Passes args.Parameters between the wrapped external function and the context and
				// otherwise matches the plain convertor.
				this.function.Invoke(ExternalFunction.New(this.typedRuleSet, (TreeNode) updatedNode),args.Parameters,new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
