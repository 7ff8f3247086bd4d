/*
 * Exposes the node-set events of the SqlProcedureReader kind as events whose handlers receive a
 * typed SqlProcedureReader instead of a raw node. Each add or remove reads
 * typedRuleSet.Structure.SqlProcedureReader, casts it to Kind, and attaches or detaches the
 * Perform method of a new _EventConvertor that holds the rule set and the caller's handler. When
 * the kind raises the event, Perform casts the node to TreeNode and wraps it with
 * SqlProcedureReader.New. It also wraps the arguments in EventContextArgs, bound to the same rule
 * set, and then calls the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	using global::Norrizo.Ralvivia;
	using global::Norrizo.Ralvivia.WritableNodeSet;
	using global::Norrizo.Ralvivia.Expression;
	
	public class SqlProcedureReaderGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// The rule set passed to the constructor. Its Structure is read again on every add or
		/// remove, and the rule set is copied into each convertor so that wrapped nodes and context
		/// args are bound to it.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public SqlProcedureReaderGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// The handler shape for every event here: the node already wrapped as a
		/// SqlProcedureReader, plus the raw event arguments wrapped as EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(SqlProcedureReader sqlProcedureReader, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange {
			// Each add builds a new convertor, so adding the same handler twice attaches two
			// wrappers and the handler runs twice for each event.
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate BeforeDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterChange {
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterInsert {
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterChange {
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterInsert {
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlProcedureReader).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Adapts a typed handler to the Node and NodeSetEventArgs signature of the Kind events.
		/// The struct only carries the rule set and the handler for Perform to use.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The cast throws InvalidCastException if the kind raises the event with a node
				// that is not a TreeNode.
				function(global::Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReader.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}
		}

		public delegate void EventWithParametersDelegate(SqlProcedureReader sqlProcedureReader, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Does the same adaptation as _EventConvertor, but also forwards args.Parameters to the
		/// handler as its string array argument.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(global::Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReader.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}
		}
		
	}
}
