/*
 * Presents the tree-view events of a TypedRuleSet's Structure in typed form. Each add or remove
 * accessor wraps the caller's handler in a small struct that holds the rule set and the handler,
 * then attaches that struct's Perform method to the matching Structure.TreeView event. When the
 * underlying event fires with a raw Node and NodeSetEventArgs, Perform turns the node into a
 * TreeView and the arguments into EventContextArgs, then calls the handler. Every event reads the
 * rule set given to the constructor and passes it along.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	#region public class TreeViewGlobal: __TypedRuleSetGlobal
	
	public class TreeViewGlobal: __TypedRuleSetGlobal {
		#region constructors
		/// <summary>
		/// Every accessor reads this on each add and remove, so the constructor must set it before
		/// any handler is attached.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public TreeViewGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		#endregion

		#region event registration
		/// <summary>
		/// Adapts the node-set handler shape (Node, NodeSetEventArgs) to EventDelegate. It carries
		/// the rule set because both TreeView.New and EventContextArgs need it.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The cast expects the updated node to be a LinkNode. Any other Node type makes
				// the cast throw InvalidCastException before the handler runs.
				function(TreeView.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Adapts the same way as _EventConvertor, but also forwards args.Parameters as the string
		/// array argument of EventWithParametersDelegate.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(TreeView.New(typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	
		public event EventDelegate BeforeChange {
			// Each add builds a fresh struct, which captures the rule set held at the time of
			// subscription.
			add {typedRuleSet.Structure.TreeView.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		public event EventDelegate BeforeDelete {
			add {typedRuleSet.Structure.TreeView.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterChange {
			add {typedRuleSet.Structure.TreeView.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterInsert {
			add {typedRuleSet.Structure.TreeView.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterDelete {
			add {typedRuleSet.Structure.TreeView.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		public event EventDelegate JustAfterChange {
			add {typedRuleSet.Structure.TreeView.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		public event EventDelegate JustAfterInsert {
			add {typedRuleSet.Structure.TreeView.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		public event EventDelegate JustAfterDelete {
			add {typedRuleSet.Structure.TreeView.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;}
			remove {typedRuleSet.Structure.TreeView.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;}
		}
		#endregion

		#region event types
		public delegate void EventDelegate(TreeView treeView, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(TreeView treeView, string[] parameters, EventContextArgs advancedDetails);
		#endregion		
	}
	#endregion
}
