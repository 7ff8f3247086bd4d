/*
 * Gives typed subscriptions to the change, insert and delete notifications of MandatoryOnlyKind
 * entries in a TypedRuleSet. Each public event keeps no handler list of its own. Its add and
 * remove accessors forward to the matching event on typedRuleSet.Structure.MandatoryOnlyKind,
 * wrapping the caller's handler in a private convertor struct. When the structure raises the event
 * with an untyped node, the convertor builds a MandatoryOnlyKind and an EventContextArgs and calls
 * the handler with them.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;
	
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Report", "1.0.0.0")]
	public class MandatoryOnlyKindGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Signature subscribers see: the affected entry, already wrapped as a MandatoryOnlyKind,
		/// plus the raw event arguments combined with the owning rule set.
		/// </summary>
		public delegate void EventDelegate(global::Norrizo.Ralvivia.TypedRuleSet.MandatoryOnlyKind mandatoryOnlyKind, global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
		
		
		/// <summary>
		/// Variant that also receives the string parameters carried by the raw event; it is paired
		/// with _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(global::Norrizo.Ralvivia.TypedRuleSet.MandatoryOnlyKind mandatoryOnlyKind, System.String[] parameters, global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
		
		
		/// <summary>
		/// Supplies Structure, which every accessor reads at the moment of the add or remove call.
		/// A null reference here only shows up as a NullReferenceException on the first
		/// subscription.
		/// </summary>
		private global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
		
		
		public MandatoryOnlyKindGlobal(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Subscribing wraps the handler in a new convertor and attaches that convertor's Perform
		/// to the structure's event, so the handler lives on the structure, not on this object.
		/// Adding the same handler twice attaches two convertors, and the handler then runs twice
		/// per notification.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate BeforeChange {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate BeforeDelete {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate AfterChange {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate AfterInsert {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate AfterDelete {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate JustAfterChange {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate JustAfterInsert {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate JustAfterDelete {
			add{
				typedRuleSet.Structure.MandatoryOnlyKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.MandatoryOnlyKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		/// <summary>
		/// Adapts a typed handler to the untyped node-event signature by capturing the rule set and
		/// the handler. Because it is a struct, creating the Perform delegate boxes it, so each
		/// subscription holds its own copy.
		/// </summary>
		private struct _EventConvertor
		{
			private global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
			
			private global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate function;
			
			public _EventConvertor(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Called by the structure for each notification. It casts the node to TreeNode, so any
			/// other Node subtype throws InvalidCastException. It then has
			/// _InterfaceManager.KindNew build the typed object, casts that result to
			/// MandatoryOnlyKind, and passes it to the handler with a fresh EventContextArgs. If
			/// the captured handler is null, this throws NullReferenceException when the event
			/// fires.
			/// </summary>
			public void Perform(Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function(((global::Norrizo.Ralvivia.TypedRuleSet.MandatoryOnlyKind)(_InterfaceManager.KindNew(typedRuleSet, ((global::Norrizo.Ralvivia.WritableNodeSet.TreeNode)(updatedNode))))), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		
		/// <summary>
		/// Same capture as _EventConvertor, but for EventWithParametersDelegate handlers.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
			
			private global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, global::Norrizo.Ralvivia.TypedRuleSet.Global.MandatoryOnlyKindGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Same conversion as _EventConvertor.Perform. It also passes args.Parameters between
			/// the typed entry and the context, as the same array reference.
			/// </summary>
			public void Perform(Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function(((global::Norrizo.Ralvivia.TypedRuleSet.MandatoryOnlyKind)(_InterfaceManager.KindNew(typedRuleSet, ((global::Norrizo.Ralvivia.WritableNodeSet.TreeNode)(updatedNode))))), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
