
/*
 * Exposes change, insert and delete notifications for the rule set's MonoParentGuiVertex structure
 * as events whose handlers receive a typed MonoParentGuiVertex instead of a raw node. No event has
 * a backing field: add and remove forward to the matching event on
 * typedRuleSet.Structure.MonoParentGuiVertex, with the handler wrapped in an _EventConvertor. When
 * the node set fires, Perform turns the raw node into a vertex through _InterfaceManager.VertexNew
 * and wraps the raw arguments in EventContextArgs before calling the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class MonoParentGuiVertexGlobal : __TypedRuleSetGlobal {
		#region (private)
		/// <summary>
		/// Rule set whose Structure supplies the underlying events; it is also handed to every
		/// convertor, so vertices and contexts belong to this same rule set.
		/// </summary>
		TypedRuleSet typedRuleSet;
		#endregion
		/// <summary>
		/// A null rule set is stored as is; the first add or remove then throws a
		/// NullReferenceException when it reads Structure.
		/// </summary>
		public MonoParentGuiVertexGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		#region events
		/// <summary>
		/// Before, After and JustAfter events use three different node-set delegate types, yet one
		/// Perform converts to all of them, so they share its (Node, NodeSetEventArgs) parameters.
		/// </summary>
		public event EventDelegate BeforeChange {
			// Each add builds a new convertor; binding its Perform boxes a copy of the struct,
			// which the underlying event keeps referenced together with the rule set and handler.
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeDelete {
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterChange {
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterInsert {
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterDelete {
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterChange {
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterInsert {
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterDelete {
			add {this.typedRuleSet.Structure.MonoParentGuiVertex.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
			remove {this.typedRuleSet.Structure.MonoParentGuiVertex.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// Handler shape for every event here: the vertex concerned, plus EventContextArgs holding
		/// the raw node-set arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(MonoParentGuiVertex monoParentGuiVertex, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(MonoParentGuiVertex monoParentGuiVertex, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Adapts the raw node-set callback to EventDelegate, holding only the rule set and handler
		/// given at construction.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private MonoParentGuiVertexGlobal.EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, MonoParentGuiVertexGlobal.EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				// If updatedNode is not a TreeNode, or VertexNew does not return a
				// MonoParentGuiVertex, a cast throws InvalidCastException before the handler runs.
				this.function((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}
		}
		/// <summary>
		/// Counterpart for EventWithParametersDelegate handlers.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private MonoParentGuiVertexGlobal.EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, MonoParentGuiVertexGlobal.EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				// args.Parameters is passed by reference between vertex and context, so the
				// handler sees the array held by the raw arguments.
				this.function((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}
		}
		#endregion
	}
}
