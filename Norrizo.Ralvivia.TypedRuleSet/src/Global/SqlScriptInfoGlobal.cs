/*
 * Exposes the node-set events of the SqlScriptInfo kind, and the change events of its Formula
 * property, as events whose handlers receive a typed SqlScriptInfo. Kind events are taken from
 * typedRuleSet.Structure.SqlScriptInfo cast to Kind, and the formula events from
 * Structure.SqlScriptInfo__Formula cast to Property. Each add or remove creates a new
 * _EventConvertor around the rule set and the caller's handler and attaches or detaches its
 * Perform. When an event is raised, Perform casts the node to LinkNode, wraps it with
 * SqlScriptInfo.New, wraps the arguments in EventContextArgs bound to the same rule set, and calls
 * the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	using global::Norrizo.Ralvivia;
	using global::Norrizo.Ralvivia.WritableNodeSet;
	using global::Norrizo.Ralvivia.Expression;
	
	public class SqlScriptInfoGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// The rule set passed to the constructor. Its Structure is read at each add or remove, and
		/// the rule set is copied into every convertor so that wrapped nodes and context args are
		/// bound to it.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public SqlScriptInfoGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// The handler shape shared by all events here: the node wrapped as a SqlScriptInfo, plus
		/// EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(SqlScriptInfo sqlScriptInfo, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange {
			// Each add makes a new convertor, so adding one handler twice attaches two wrappers
			// and calls the handler twice per event.
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate BeforeDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// This event subscribes to the Formula property's BeforeChange rather than to the
		/// SqlScriptInfo kind's BeforeChange.
		/// </summary>
		public event EventDelegate BeforeUpdateFormula {
			add {
				((Property)typedRuleSet.Structure.SqlScriptInfo__Formula).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Property)typedRuleSet.Structure.SqlScriptInfo__Formula).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterChange {
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterInsert {
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// The After name maps to the property's OnChange event, not to an AfterChange event.
		/// </summary>
		public event EventDelegate AfterUpdateFormula {
			add {
				((Property)typedRuleSet.Structure.SqlScriptInfo__Formula).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Property)typedRuleSet.Structure.SqlScriptInfo__Formula).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterChange {
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterInsert {
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScriptInfo).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// This maps to the Formula property's JustAfterChange, in parallel with JustAfterChange on
		/// the kind above.
		/// </summary>
		public event EventDelegate JustAfterUpdateFormula {
			add {
				((Property)typedRuleSet.Structure.SqlScriptInfo__Formula).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Property)typedRuleSet.Structure.SqlScriptInfo__Formula).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Adapts a typed handler to the Node and NodeSetEventArgs signature of the Kind and
		/// Property events. The struct only holds the rule set and the handler for Perform.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// Unlike the SqlScript and SqlProcedureReader globals, which cast to TreeNode,
				// nodes of this kind are cast to LinkNode. A node of any other type throws
				// InvalidCastException.
				function(global::Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}
		}

		public delegate void EventWithParametersDelegate(SqlScriptInfo sqlScriptInfo, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Does the same adaptation as _EventConvertor, but also forwards args.Parameters to the
		/// handler as a string array. It likewise casts the node to LinkNode.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(global::Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}
		}
		
	}
}
