/*
 * Exposes the node-set events of the SqlScript kind, and the change events of its Formula
 * property, as events whose handlers receive a typed SqlScript. Kind events are taken from
 * typedRuleSet.Structure.SqlScript cast to Kind, and the three formula events from
 * Structure.SqlScript__Formula cast to Property. Every add or remove builds a new _EventConvertor
 * around the rule set and the caller's handler and attaches or detaches its Perform. When an event
 * is raised, Perform casts the node to TreeNode, wraps it with SqlScript.New, wraps the arguments
 * in EventContextArgs and calls the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	using global::Norrizo.Ralvivia;
	using global::Norrizo.Ralvivia.WritableNodeSet;
	using global::Norrizo.Ralvivia.Expression;
	
	public class SqlScriptGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// The rule set passed to the constructor. It is read on every add or remove to find the
		/// kind or property, and it is copied into each convertor.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public SqlScriptGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// The handler shape for both the kind events and the formula property events: the node
		/// wrapped as a SqlScript, plus EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(SqlScript sqlScript, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange {
			// Each add builds a new convertor, so a handler added twice is attached as two
			// wrappers and runs twice.
			add {
				((Kind)typedRuleSet.Structure.SqlScript).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate BeforeDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlScript).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// This event subscribes to the Formula property's BeforeChange, while BeforeChange above
		/// subscribes to the whole SqlScript kind.
		/// </summary>
		public event EventDelegate BeforeUpdateFormula {
			add {
				((Property)typedRuleSet.Structure.SqlScript__Formula).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Property)typedRuleSet.Structure.SqlScript__Formula).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterChange {
			add {
				((Kind)typedRuleSet.Structure.SqlScript).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterInsert {
			add {
				((Kind)typedRuleSet.Structure.SqlScript).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlScript).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// The After name maps to the property's OnChange event, since this property event has no
		/// AfterChange counterpart wired here.
		/// </summary>
		public event EventDelegate AfterUpdateFormula {
			add {
				((Property)typedRuleSet.Structure.SqlScript__Formula).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Property)typedRuleSet.Structure.SqlScript__Formula).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterChange {
			add {
				((Kind)typedRuleSet.Structure.SqlScript).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterInsert {
			add {
				((Kind)typedRuleSet.Structure.SqlScript).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterDelete {
			add {
				((Kind)typedRuleSet.Structure.SqlScript).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Kind)typedRuleSet.Structure.SqlScript).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// This maps to the property's JustAfterChange, in the same way that JustAfterChange above
		/// maps to the kind's.
		/// </summary>
		public event EventDelegate JustAfterUpdateFormula {
			add {
				((Property)typedRuleSet.Structure.SqlScript__Formula).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				((Property)typedRuleSet.Structure.SqlScript__Formula).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Adapts a typed handler to the Node and NodeSetEventArgs signature shared by the Kind and
		/// Property events. The struct only carries the rule set and the handler.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The cast throws InvalidCastException if an event is raised with a node that is
				// not a TreeNode.
				function(global::Norrizo.Ralvivia.TypedRuleSet.SqlScript.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}
		}

		public delegate void EventWithParametersDelegate(SqlScript sqlScript, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Does the same adaptation as _EventConvertor, but also passes args.Parameters to the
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
				function(global::Norrizo.Ralvivia.TypedRuleSet.SqlScript.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}
		}
		
	}
}
