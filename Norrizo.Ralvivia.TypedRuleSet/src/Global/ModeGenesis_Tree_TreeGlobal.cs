/*
 * Exposes the change notifications of the rule set's ModeGenesis_Tree_Tree structure as typed
 * events. Each add or remove accessor wraps the caller's handler in a small convertor struct and
 * attaches or detaches that struct's Perform method on the matching event of
 * typedRuleSet.Structure.ModeGenesis_Tree_Tree. When the structure fires, Perform turns the raw
 * Node into a ModeGenesis_Tree_Tree through its New factory. It also pairs the NodeSetEventArgs
 * with the rule set in an EventContextArgs before calling the handler. The only shared state is
 * the rule set given to the constructor.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class ModeGenesis_Tree_TreeGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Rule set whose Structure supplies the underlying events; it is also handed to every
        /// convertor, so wrappers and context args are built against this same set.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public ModeGenesis_Tree_TreeGlobal (TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Handler shape offered to callers: the typed wrapper of the node that changed, plus the
        /// context of the change.
        /// </summary>
        public delegate void EventDelegate (ModeGenesis_Tree_Tree modeGenesis_Tree_Tree, EventContextArgs advancedDetails) ;
        /// <summary>
        /// Variant that also carries the change's string parameters; only
        /// _EventWithParametersConvertor below builds calls of this shape.
        /// </summary>
        public delegate void EventWithParametersDelegate (ModeGenesis_Tree_Tree modeGenesis_Tree_Tree, string [] parameters, EventContextArgs advancedDetails) ;
		/// <summary>
		/// Each accessor builds a new convertor and subscribes or unsubscribes its Perform method;
		/// no handler list is kept in this class, so subscriptions live on the structure's event.
		/// </summary>
		public event EventDelegate BeforeChange {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.BeforeChange += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.BeforeChange -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.BeforeDelete += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.BeforeDelete -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.ModeGenesis_Tree_Tree.JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Adapter from the structure's (Node, NodeSetEventArgs) callback to EventDelegate, holding
		/// the rule set and the caller's handler.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet; private EventDelegate function; public _EventConvertor (TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet; this.function = function;
			}public void Perform (Node updatedNode, NodeSetEventArgs args) {
				// The cast to LinkNode throws InvalidCastException if the structure reports any
				// other kind of node; a fresh wrapper and a fresh EventContextArgs are created on
				// every firing.
				this.function (ModeGenesis_Tree_Tree.New (this.typedRuleSet, (LinkNode) updatedNode), new EventContextArgs (args, this.typedRuleSet)); } } private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet; private EventWithParametersDelegate function; public _EventWithParametersConvertor (TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet; this.function = function; } public void Perform (Node updatedNode, NodeSetEventArgs args) {
				// Same conversion as Perform above, except args.Parameters is passed between the
				// wrapper and the context.
				this.function (ModeGenesis_Tree_Tree.New (this.typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs (args, this.typedRuleSet)); } } } }
