/*
 * Exposes typed events for BackwardHeapEdge nodes by forwarding each subscription to the matching
 * event on the node-set kind at typedRuleSet.Structure.BackwardHeapEdge. Each add or remove wraps
 * the caller's handler in a new _EventConvertor and attaches or detaches that convertor's Perform
 * method. When the node set raises the event, Perform turns the raw node into a BackwardHeapEdge
 * and the raw arguments into an EventContextArgs, then calls the handler. The handler lists are
 * kept on the underlying kind; this class stores only the rule set.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class BackwardHeapEdgeGlobal: __TypedRuleSetGlobal
	{
		public delegate void EventDelegate(BackwardHeapEdge backwardHeapEdge, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(BackwardHeapEdge backwardHeapEdge, string[] parameters, EventContextArgs advancedDetails); 
		
		/// <summary>
		/// Supplies both the structure whose kind events are subscribed to and the rule set handed
		/// to every wrapped node and context. Structure is read again on each add and remove, not
		/// cached here.
		/// </summary>
		TypedRuleSet										typedRuleSet;
		
		public BackwardHeapEdgeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet					= typedRuleSet;
		}
			
		/// <summary>
		/// All eight events follow this shape. The cast to the node-set Kind throws
		/// InvalidCastException if Structure.BackwardHeapEdge is not one. Remove builds a fresh
		/// convertor from the same rule set and handler instead of reusing the one that add built.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).BeforeChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).BeforeChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate BeforeDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).BeforeDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).BeforeDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).AfterChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).AfterChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterInsert
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).AfterInsert		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).AfterInsert		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).AfterDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).AfterDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}
				
		public event EventDelegate JustAfterChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).JustAfterChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).JustAfterChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate JustAfterInsert
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).JustAfterInsert		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).JustAfterInsert		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate JustAfterDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).JustAfterDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BackwardHeapEdge).JustAfterDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}
		
		/// <summary>
		/// Adapter that holds the rule set and the typed handler. It exists so that a method
		/// matching the node set's (Node, NodeSetEventArgs) event shape can be subscribed.
		/// </summary>
		struct _EventConvertor
		{
			TypedRuleSet										typedRuleSet;
			EventDelegate										function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet					= typedRuleSet;
				this.function						= function;
			}

			/// <summary>
			/// The cast to OnlyNode throws InvalidCastException before the handler runs if the
			/// event is raised with another node type. A new EventContextArgs is built on every
			/// call.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function.Invoke(BackwardHeapEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
			
		/// <summary>
		/// Same adaptation for handlers that also take the string parameters carried by
		/// NodeSetEventArgs.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			TypedRuleSet										typedRuleSet;
			EventWithParametersDelegate							function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet					= typedRuleSet;
				this.function						= function;
			}

			/// <summary>
			/// Wraps the node as _EventConvertor does, then passes args.Parameters through
			/// unchanged.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function.Invoke(BackwardHeapEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
