/*
 * Exposes rule-set-wide events for heap-kind nodes as typed callbacks. Each event accessor wraps
 * the subscriber's handler in a small convertor struct that holds the owning rule set. The
 * convertor's Perform method is then attached to the matching event on
 * typedRuleSet.Structure.HeapKind. When the node set raises that event, Perform turns the raw node
 * into a HeapKind and the raw arguments into EventContextArgs before calling the handler. The only
 * state is the rule set passed to the constructor, and it is read on every subscription.
 */
using Norrizo.Ralvivia;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	namespace Global
	{

		/// <summary>
		/// Facility class for static events and properties of kind HeapKind.
		/// </summary>
		public class HeapKindGlobal : __TypedRuleSetGlobal
		{

			/// <summary>
			/// Handler shape for every event here: the affected node arrives already typed as
			/// HeapKind, and the node-set arguments arrive wrapped together with the rule set.
			/// </summary>
			public delegate void EventDelegate(HeapKind heapKind, EventContextArgs advancedDetails);
			public event EventDelegate BeforeChange
			{
				// The handler is not stored on this object; the node-set event holds the
				// convertor's Perform, and Perform reaches the handler through the struct's
				// captured fields.
				add { typedRuleSet.Structure.HeapKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate BeforeDelete
			{
				add { typedRuleSet.Structure.HeapKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}

			/// <summary>
			/// The After and JustAfter events use the same pattern, each hooking the same-named
			/// event on Structure.HeapKind.
			/// </summary>
			public event EventDelegate AfterChange
			{
				add { typedRuleSet.Structure.HeapKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate AfterInsert
			{
				add { typedRuleSet.Structure.HeapKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate AfterDelete
			{
				add { typedRuleSet.Structure.HeapKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}

			public event EventDelegate JustAfterChange
			{
				add { typedRuleSet.Structure.HeapKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate JustAfterInsert
			{
				add { typedRuleSet.Structure.HeapKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate JustAfterDelete
			{
				add { typedRuleSet.Structure.HeapKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.HeapKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			/// <summary>
			/// Adapter between the untyped node-set callback signature (Node, NodeSetEventArgs) and
			/// EventDelegate; it captures the rule set so it can build the typed wrapper when the
			/// event fires.
			/// </summary>
			private struct _EventConvertor
			{
				TypedRuleSet typedRuleSet;
				EventDelegate function;
				public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
				{
					this.typedRuleSet = typedRuleSet;
					this.function = function;
				}
				public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
				{
					// The node is cast to TreeNode, so a node of any other type throws
					// InvalidCastException before the handler runs; the object returned by KindNew
					// is then cast to HeapKind, and the arguments are wrapped together with the
					// same rule set.
					function((HeapKind)_InterfaceManager.KindNew(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs (args, typedRuleSet));
				}
			}

			public delegate void EventWithParametersDelegate(HeapKind heapKind, string[] parameters, EventContextArgs advancedDetails);
			/// <summary>
			/// Same adaptation as _EventConvertor, except that the handler also receives
			/// args.Parameters, the string array carried on the event arguments.
			/// </summary>
			private struct _EventWithParametersConvertor
			{
				TypedRuleSet typedRuleSet;
				EventWithParametersDelegate function;
				public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
				{
					this.typedRuleSet = typedRuleSet;
					this.function = function;
				}
				public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
				{
					function((HeapKind)_InterfaceManager.KindNew(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
				}
			}
			
			/// <summary>
			/// Set once by the constructor; every add and remove accessor dereferences it, so a
			/// null rule set throws NullReferenceException on the first subscription.
			/// </summary>
			private TypedRuleSet typedRuleSet;
			public HeapKindGlobal(TypedRuleSet typedRuleSet)
			{ this.typedRuleSet = typedRuleSet; }

			
		}

	}

}
