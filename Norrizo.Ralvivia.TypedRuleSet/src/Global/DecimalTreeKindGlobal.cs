/*
 * Exposes typed events for DecimalTreeKind nodes by forwarding each subscription to the matching
 * event on the node-set Kind at typedRuleSet.Structure.DecimalTreeKind. Add and remove wrap the
 * caller's handler in a new _EventConvertor, whose Perform is attached to or detached from the
 * underlying event. The BackwardHeapEdge and BaseLinkKind globals build their typed node with a
 * New call. Here the typed node comes instead from _InterfaceManager.KindNew, and that result is
 * cast to DecimalTreeKind.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class DecimalTreeKindGlobal: __TypedRuleSetGlobal
	{
		public delegate void EventDelegate(DecimalTreeKind decimalTreeKind, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(DecimalTreeKind decimalTreeKind, string[] parameters, EventContextArgs advancedDetails); 
		
		/// <summary>
		/// Supplies the structure whose kind events are subscribed to and the rule set passed to
		/// KindNew and to every EventContextArgs.
		/// </summary>
		TypedRuleSet						typedRuleSet;
		
		public DecimalTreeKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet					= typedRuleSet;
		}
			
		/// <summary>
		/// All eight events follow this shape. The cast throws InvalidCastException if
		/// Structure.DecimalTreeKind is not a node-set Kind. Remove builds a fresh convertor from
		/// the same rule set and handler instead of reusing the one built by add.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).BeforeChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).BeforeChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate BeforeDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).BeforeDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).BeforeDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).AfterChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).AfterChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterInsert
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).AfterInsert		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).AfterInsert		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).AfterDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).AfterDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}
				
		public event EventDelegate JustAfterChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).JustAfterChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).JustAfterChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate JustAfterInsert
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).JustAfterInsert		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).JustAfterInsert		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate JustAfterDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).JustAfterDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.DecimalTreeKind).JustAfterDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}
		
		/// <summary>
		/// Adapter that holds the rule set and the typed handler, so that a (Node,
		/// NodeSetEventArgs) method can be attached to the underlying Kind events.
		/// </summary>
		struct _EventConvertor
		{
			TypedRuleSet						typedRuleSet;
			EventDelegate						function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet					= typedRuleSet;
				this.function						= function;
			}

			/// <summary>
			/// KindNew receives the node cast to TreeNode. Both that cast and the cast of a
			/// non-null KindNew result to DecimalTreeKind throw InvalidCastException on a mismatch,
			/// before the handler runs.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function.Invoke((DecimalTreeKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
			
		/// <summary>
		/// Same adaptation for handlers that also take the string parameters carried by
		/// NodeSetEventArgs.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			TypedRuleSet						typedRuleSet;
			EventWithParametersDelegate			function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet					= typedRuleSet;
				this.function						= function;
			}

			/// <summary>
			/// The node is produced through KindNew and cast as in _EventConvertor, and
			/// args.Parameters goes to the handler unchanged.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function.Invoke((DecimalTreeKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
