/*
 * Republishes the node events of the rule set's MonoParentWayVertex structure so that subscribers
 * receive MonoParentWayVertex objects instead of raw nodes. Every event accessor pairs the
 * caller's handler with the rule set in an _EventConvertor and hooks that convertor's Perform onto
 * the same-named event of typedRuleSet.Structure.MonoParentWayVertex. On firing, Perform asks
 * _InterfaceManager.VertexNew to build a vertex from the TreeNode and casts the result to
 * MonoParentWayVertex. It then calls the handler with an EventContextArgs made from the event args
 * and the rule set. The rule set passed in at construction is the only state.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class MonoParentWayVertexGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Source of the Structure events, and the rule set against which each vertex and each
        /// context object is created.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public MonoParentWayVertexGlobal (TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Signature callers subscribe with: the affected vertex and the details of the change.
        /// </summary>
        public delegate void EventDelegate (MonoParentWayVertex monoParentWayVertex, EventContextArgs advancedDetails) ;
        /// <summary>
        /// Parameter-carrying form, served only by _EventWithParametersConvertor.
        /// </summary>
        public delegate void EventWithParametersDelegate (MonoParentWayVertex monoParentWayVertex, string [] parameters, EventContextArgs advancedDetails) ;
		/// <summary>
		/// Add and remove each construct a new convertor around the given handler; the structure's
		/// event, not this class, holds the subscription.
		/// </summary>
		public event EventDelegate BeforeChange {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.BeforeChange += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.BeforeChange -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.BeforeDelete += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.BeforeDelete -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { this.typedRuleSet.Structure.MonoParentWayVertex.JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.MonoParentWayVertex.JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Bridges the structure's untyped (Node, NodeSetEventArgs) callback to the typed
		/// EventDelegate.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet; private EventDelegate function; public _EventConvertor (TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet; this.function = function;
			}public void Perform (Node updatedNode, NodeSetEventArgs args) {
				// Two casts can throw InvalidCastException: the node must be a TreeNode, and
				// whatever VertexNew returns for it must be a MonoParentWayVertex.
				this.function ((MonoParentWayVertex) _InterfaceManager.VertexNew (this.typedRuleSet, (TreeNode) updatedNode), new EventContextArgs (args, this.typedRuleSet)); } } private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet; private EventWithParametersDelegate function; public _EventWithParametersConvertor (TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet; this.function = function; } public void Perform (Node updatedNode, NodeSetEventArgs args) {
				// Identical to the plain convertor, but also forwards args.Parameters as the
				// handler's string array.
				this.function ((MonoParentWayVertex) _InterfaceManager.VertexNew (this.typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs (args, this.typedRuleSet)); } } } }
