/*
 * Exposes typed rule-set events for BasicColumn nodes by forwarding each subscription to an
 * untyped event source in typedRuleSet.Structure. Whole-node Before, After and JustAfter events
 * use the BasicColumn entry. The Column field's events use the separate BasicColumn__Column entry.
 * Every add accessor wraps the handler in an _EventConvertor, whose Perform turns the raw Node and
 * NodeSetEventArgs into a BasicColumn and an EventContextArgs before calling it.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class BasicColumnGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// Handler shape for every event here: the node wrapped as BasicColumn plus the context
		/// built from the node-set arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(
						BasicColumn basicColumn
			,			EventContextArgs advancedDetails
		);
		/// <summary>
		/// Handler variant that also receives the event's string parameters;
		/// _EventWithParametersConvertor adapts node-set events to this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(
						BasicColumn basicColumn
			,	string[] parameters
			,	EventContextArgs advancedDetails
		);
		/// <summary>
		/// Source of every underlying event, and the rule set handed to each convertor for building
		/// BasicColumn wrappers and contexts.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public BasicColumnGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		public event EventDelegate BeforeChange {
			add { typedRuleSet.Structure.BasicColumn.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { typedRuleSet.Structure.BasicColumn.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Listens on BeforeChange of the BasicColumn__Column entry, the Column field's own source,
		/// rather than on the whole-node BasicColumn entry.
		/// </summary>
		public event EventDelegate BeforeUpdateColumn {
			add { typedRuleSet.Structure.BasicColumn__Column.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn__Column.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { typedRuleSet.Structure.BasicColumn.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { typedRuleSet.Structure.BasicColumn.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { typedRuleSet.Structure.BasicColumn.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// The field's after-event maps to OnChange of BasicColumn__Column, not to an AfterChange
		/// event, unlike the whole-node AfterChange above.
		/// </summary>
		public event EventDelegate AfterUpdateColumn {
			add { typedRuleSet.Structure.BasicColumn__Column.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn__Column.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { typedRuleSet.Structure.BasicColumn.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { typedRuleSet.Structure.BasicColumn.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { typedRuleSet.Structure.BasicColumn.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Field-level JustAfter event, taken from JustAfterChange of the BasicColumn__Column
		/// entry.
		/// </summary>
		public event EventDelegate JustAfterUpdateColumn {
			add { typedRuleSet.Structure.BasicColumn__Column.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BasicColumn__Column.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Adapter holding the rule set and the handler; the delegate made from Perform boxes a
		/// copy of this struct at subscription time.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Casts to TreeNode, which throws InvalidCastException for any other node type, wraps
			/// the node via BasicColumn.New and builds a new EventContextArgs on each call before
			/// invoking the handler.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				function(
								BasicColumn.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
					,			new EventContextArgs(args, typedRuleSet)
				);
			}
		}
		/// <summary>
		/// Same adapter for handlers that take parameters; args.Parameters is passed straight
		/// through as the string array, between the wrapped node and the context.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				function(
								BasicColumn.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
					,			args.Parameters
					,			new EventContextArgs(args, typedRuleSet)
				);
			}
		}
	}
}
