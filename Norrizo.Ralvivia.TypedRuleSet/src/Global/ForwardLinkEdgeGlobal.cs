/*
 * Exposes typed events for forward-link edge nodes by relaying each subscription to the matching
 * untyped event on the rule set's Structure. Each add or remove wraps the caller's handler in a
 * convertor struct built from the stored rule set and that handler. When the node set raises the
 * event, the convertor casts the raw Node to OnlyNode, wraps it with ForwardLinkEdge.New, and
 * packs the node set arguments with the rule set into an EventContextArgs before calling the
 * handler. The one rule set given to the constructor is shared by every event.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class ForwardLinkEdgeGlobal: __TypedRuleSetGlobal
	{
		public delegate void EventDelegate(ForwardLinkEdge forwardLinkEdge, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(ForwardLinkEdge forwardLinkEdge, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Passed into every convertor, so all typed wrappers and context args refer to this one
		/// rule set; the constructor does not check it for null.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public ForwardLinkEdgeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Node-level events subscribe on Structure.ForwardLinkEdge; remove builds a fresh
		/// convertor from the same rule set and handler rather than reusing the one created at add.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// Hooks the BeforeChange of the ForwardLinkEdge__DataGridShowAutoFilterRow member instead
		/// of the node-level event.
		/// </summary>
		public event EventDelegate BeforeUpdateDataGridShowAutoFilterRow
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// This After variant maps to the member's OnChange, as that member is not shown with an
		/// AfterChange, while the JustAfter variant below maps to its JustAfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateDataGridShowAutoFilterRow
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event EventDelegate JustAfterUpdateDataGridShowAutoFilterRow
		{
			add
			{
				typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// Holds the rule set and handler so that its Perform method has the (Node,
		/// NodeSetEventArgs) shape the Structure events accept.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// The cast to OnlyNode throws InvalidCastException before the handler runs if the
			/// raised node is of another type; a new typed edge and context are built on each call.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(ForwardLinkEdge.New(
						typedRuleSet,
						(OnlyNode)updatedNode
					), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Works like _EventConvertor but also passes args.Parameters to the handler as its string
		/// array.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(ForwardLinkEdge.New(
						typedRuleSet,
						(OnlyNode)updatedNode
					), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
