/*
 * Exposes typed events for SqlService records over the untyped node sets of a TypedRuleSet's
 * Structure. Each add or remove wraps the handler in an _EventConvertor and attaches its Perform
 * to one node-set event. Record-level events attach to the SqlService node set, while per-field
 * events attach to four separate node sets: SqlService__Server, __Database, __Login and
 * __Password. Record-level before-events cover change and delete only, while the after and
 * just-after groups also cover insert. When an event fires, Perform casts the node to TreeNode,
 * builds a SqlService and an EventContextArgs, and calls the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class SqlServiceGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// Rule set captured at construction; Structure is evaluated on each add and remove, so
		/// handlers attach to whatever node sets it returns at that moment.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public SqlServiceGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// This class offers no before-insert event; inserts are reported only through AfterInsert
		/// and JustAfterInsert.
		/// </summary>
		public event EventDelegate BeforeChange {
			// Each add creates a fresh wrapper struct, which is boxed when its Perform method is
			// bound to the delegate.
			add { typedRuleSet.Structure.@SqlService.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete {
			add { typedRuleSet.Structure.@SqlService.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Field-level before-event: it listens on the Server node set rather than on SqlService,
		/// yet the handler is given a SqlService built from the node that set reports, so the cast
		/// in Perform must succeed for that set's nodes too.
		/// </summary>
		public event EventDelegate BeforeUpdateServer {
			add { typedRuleSet.Structure.@SqlService__Server.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Server.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeUpdateDatabase {
			add { typedRuleSet.Structure.@SqlService__Database.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Database.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Login and Password follow the same pattern as Server and Database, each with its own
		/// node set.
		/// </summary>
		public event EventDelegate BeforeUpdateLogin {
			add { typedRuleSet.Structure.@SqlService__Login.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Login.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeUpdatePassword {
			add { typedRuleSet.Structure.@SqlService__Password.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Password.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// After-events bind AfterNodeActionDelegate; the same Perform serves because all three
		/// node-set delegate kinds accept a Node and NodeSetEventArgs.
		/// </summary>
		public event EventDelegate AfterChange {
			add { typedRuleSet.Structure.@SqlService.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert {
			add { typedRuleSet.Structure.@SqlService.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete {
			add { typedRuleSet.Structure.@SqlService.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Field-level after-events subscribe to the node set's OnChange, whereas record-level
		/// AfterChange subscribes to AfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateServer {
			add { typedRuleSet.Structure.@SqlService__Server.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Server.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateDatabase {
			add { typedRuleSet.Structure.@SqlService__Database.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Database.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateLogin {
			add { typedRuleSet.Structure.@SqlService__Login.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Login.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdatePassword {
			add { typedRuleSet.Structure.@SqlService__Password.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Password.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Just-after events bind JustAfterNodeActionDelegate on the same node sets as the before
		/// and after groups.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add { typedRuleSet.Structure.@SqlService.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert {
			add { typedRuleSet.Structure.@SqlService.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete {
			add { typedRuleSet.Structure.@SqlService.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Per-field just-after events hook JustAfterChange of each field node set, the same member
		/// name as the record-level event, unlike the after group, which uses OnChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateServer {
			add { typedRuleSet.Structure.@SqlService__Server.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Server.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateDatabase {
			add { typedRuleSet.Structure.@SqlService__Database.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Database.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateLogin {
			add { typedRuleSet.Structure.@SqlService__Login.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Login.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdatePassword {
			add { typedRuleSet.Structure.@SqlService__Password.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlService__Password.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Handler signature shared by all events here: the SqlService built from the node and an
		/// EventContextArgs combining the raw arguments with the rule set.
		/// </summary>
		public delegate void EventDelegate(SqlService sqlService, EventContextArgs advancedDetails);
		/// <summary>
		/// Parameter-carrying variant; only _EventWithParametersConvertor produces calls of this
		/// shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(SqlService sqlService, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Pairs the rule set with a typed handler; a null handler is accepted here and fails with
		/// NullReferenceException only when Perform runs.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				// The node is cast to TreeNode, where the SqlProcedureInfo events cast to
				// LinkNode; a node of any other type makes the cast throw InvalidCastException
				// before the handler is called.
				function(SqlService.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));	//WRATH: downcast
			}
		}
		/// <summary>
		/// Same layout as _EventConvertor, but holding an EventWithParametersDelegate.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				// Arguments reach the handler in the order record, args.Parameters, context;
				// Parameters is passed on directly, without a copy or a null check.
				function(SqlService.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
