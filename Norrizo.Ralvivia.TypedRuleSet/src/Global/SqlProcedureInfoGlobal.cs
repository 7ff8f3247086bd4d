/*
 * Exposes change notifications for SqlProcedureInfo records as typed events over the untyped node
 * sets of a TypedRuleSet's Structure. Each add or remove wraps the handler in an _EventConvertor
 * and binds its Perform method to one node-set event. When that node set fires, Perform casts the
 * node, builds a SqlProcedureInfo and an EventContextArgs, and calls the handler. Record-level
 * events attach to the SqlProcedureInfo node set, while the StoredProcedureName events attach to
 * the separate SqlProcedureInfo__StoredProcedureName node set.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class SqlProcedureInfoGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// Rule set whose Structure is read on every add and remove; it is also handed to each
		/// wrapper, so handlers get objects bound to this same rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public SqlProcedureInfoGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Before-events bind BeforeNodeActionDelegate; Perform's (Node, NodeSetEventArgs)
		/// signature lets one wrapper type serve the before, after and just-after delegate kinds.
		/// </summary>
		public event EventDelegate BeforeChange {
			add { typedRuleSet.Structure.@SqlProcedureInfo.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			// Removal builds a new wrapper from the same rule set and handler and passes it to the
			// node set's -= operator; nothing is kept from the add call.
			remove { typedRuleSet.Structure.@SqlProcedureInfo.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete {
			add { typedRuleSet.Structure.@SqlProcedureInfo.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Field-level event: it hooks the StoredProcedureName node set, yet the handler still
		/// receives a SqlProcedureInfo built from whatever node that set reports.
		/// </summary>
		public event EventDelegate BeforeUpdateStoredProcedureName {
			add { typedRuleSet.Structure.@SqlProcedureInfo__StoredProcedureName.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo__StoredProcedureName.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterChange {
			add { typedRuleSet.Structure.@SqlProcedureInfo.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert {
			add { typedRuleSet.Structure.@SqlProcedureInfo.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete {
			add { typedRuleSet.Structure.@SqlProcedureInfo.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Unlike the record-level AfterChange, this field-level after-event is wired to the node
		/// set's OnChange event.
		/// </summary>
		public event EventDelegate AfterUpdateStoredProcedureName {
			add { typedRuleSet.Structure.@SqlProcedureInfo__StoredProcedureName.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo__StoredProcedureName.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterChange {
			add { typedRuleSet.Structure.@SqlProcedureInfo.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert {
			add { typedRuleSet.Structure.@SqlProcedureInfo.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete {
			add { typedRuleSet.Structure.@SqlProcedureInfo.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateStoredProcedureName {
			add { typedRuleSet.Structure.@SqlProcedureInfo__StoredProcedureName.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.@SqlProcedureInfo__StoredProcedureName.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Handler shape for every event in this class: the typed record plus an EventContextArgs
		/// wrapping the raw node-set arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(SqlProcedureInfo sqlProcedureInfo, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the string array from NodeSetEventArgs.Parameters; only
		/// _EventWithParametersConvertor builds calls of this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(SqlProcedureInfo sqlProcedureInfo, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Adapter pairing the rule set with the typed handler; a null handler is stored as is and
		/// throws only when Perform invokes it.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				// The cast throws InvalidCastException if the node set reports a node that is not
				// a LinkNode, so the node sets hooked here must deliver LinkNode instances.
				function(SqlProcedureInfo.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));	//WRATH: downcast
			}
		}
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Same conversion as _EventConvertor.Perform, with args.Parameters passed between the
			/// record and the context.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
				function(SqlProcedureInfo.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
