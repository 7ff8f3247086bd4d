/*
 * Exposes typed events for BaseLinkKind nodes and for changes to two of their properties,
 * InsertFinalModes and InsertDiagonalFinalModes. Each subscription is forwarded to the node-set
 * Kind or Property found on typedRuleSet.Structure. Whole-node events go through _EventConvertor,
 * which hands the handler a BaseLinkKind and an EventContextArgs. Property events go through
 * _EventWithParametersConvertor, which also hands over the string parameters from the event
 * arguments. The class also builds and caches, on demand, one expression that reads FirstKeyKind
 * from a BaseLinkKind source.
 */
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class BaseLinkKindGlobal: __TypedRuleSetGlobal
	{
		public delegate void EventDelegate(BaseLinkKind baseLinkKind, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(BaseLinkKind baseLinkKind, string[] parameters, EventContextArgs advancedDetails); 
		
		/// <summary>
		/// Supplies the structure whose kinds and properties are subscribed to, the expression
		/// parser, the writable node set, and the rule set passed into every wrapped node and
		/// context.
		/// </summary>
		TypedRuleSet										typedRuleSet;

		/// <summary>
		/// Cache behind FirstKeyKindExpression; null until that property is first read.
		/// </summary>
		NodeSourceExpression								firstKeyKindExpression;
		/// <summary>
		/// Built on first read from the rule set's expression parser, the expression text
		/// sourceBaseLinkKind.FirstKeyKind, and the kinds that FindKind returns for BaseLinkKind
		/// and KeyKind. Every later read returns that same instance, so the kinds looked up at
		/// first read are the ones kept.
		/// </summary>
		internal NodeSourceExpression						FirstKeyKindExpression
		{
			get
			{
				if (firstKeyKindExpression==null)
				{
					firstKeyKindExpression				=new NodeSourceExpression(typedRuleSet.ExpressionParser, "sourceBaseLinkKind.FirstKeyKind", typedRuleSet.WritableNodeSet.FindKind("BaseLinkKind"), typedRuleSet.WritableNodeSet.FindKind("KeyKind"));
				}
					
				return firstKeyKindExpression;
			}
		}
		
		public BaseLinkKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet					= typedRuleSet;
		}
			
		/// <summary>
		/// Whole-node events follow this shape. The cast throws InvalidCastException if
		/// Structure.BaseLinkKind is not a node-set Kind. Remove builds a fresh convertor from the
		/// same rule set and handler.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).BeforeChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).BeforeChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate BeforeDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).BeforeDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).BeforeDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		/// <summary>
		/// Property events attach to the Property stored at
		/// Structure.BaseLinkKind__InsertFinalModes, and the cast throws if that member is not a
		/// Property. Handlers here receive args.Parameters as well as the wrapped node.
		/// </summary>
		public event EventWithParametersDelegate BeforeUpdateInsertFinalModes
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertFinalModes).BeforeChange		+=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertFinalModes).BeforeChange		-=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
		}
		
		public event EventWithParametersDelegate BeforeUpdateInsertDiagonalFinalModes
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertDiagonalFinalModes).BeforeChange		+=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertDiagonalFinalModes).BeforeChange		-=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).AfterChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).AfterChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterInsert
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).AfterInsert		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).AfterInsert		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate AfterDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).AfterDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).AfterDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		/// <summary>
		/// The After update events map to the Property's OnChange event. The Before and JustAfter
		/// update events map to BeforeChange and JustAfterChange, so each of the three timings has
		/// its own underlying event.
		/// </summary>
		public event EventWithParametersDelegate AfterUpdateInsertFinalModes
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertFinalModes).OnChange		+=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertFinalModes).OnChange		-=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
		}
		
		public event EventWithParametersDelegate AfterUpdateInsertDiagonalFinalModes
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertDiagonalFinalModes).OnChange		+=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertDiagonalFinalModes).OnChange		-=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
		}
				
		public event EventDelegate JustAfterChange
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).JustAfterChange		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).JustAfterChange		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate JustAfterInsert
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).JustAfterInsert		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).JustAfterInsert		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}

		public event EventDelegate JustAfterDelete
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).JustAfterDelete		+=new _EventConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseLinkKind).JustAfterDelete		-=new _EventConvertor(typedRuleSet, value).Perform;}
		}
		
		/// <summary>
		/// JustAfter update events use the Property's JustAfterChange, which is separate from the
		/// OnChange used by the After ones.
		/// </summary>
		public event EventWithParametersDelegate JustAfterUpdateInsertFinalModes
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertFinalModes).JustAfterChange	+=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertFinalModes).JustAfterChange	-=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
		}
		
		public event EventWithParametersDelegate JustAfterUpdateInsertDiagonalFinalModes
		{
			add		{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertDiagonalFinalModes).JustAfterChange	+=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
			remove	{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseLinkKind__InsertDiagonalFinalModes).JustAfterChange	-=new _EventWithParametersConvertor(typedRuleSet, value).Perform;}
		}

		/// <summary>
		/// Adapter that holds the rule set and the typed handler, so that a (Node,
		/// NodeSetEventArgs) method can be attached to the node-set Kind events.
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
			/// The node is cast to TreeNode here, not to the OnlyNode used for BackwardHeapEdge. A
			/// node of another type makes the cast throw InvalidCastException before the handler
			/// runs.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function.Invoke(BaseLinkKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
			
		/// <summary>
		/// Used by the six property update events. The updated node is wrapped the same way as in
		/// _EventConvertor.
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
			/// args.Parameters is passed as received, so whatever array the node set supplies,
			/// including an empty one, reaches the handler unchanged.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function.Invoke(BaseLinkKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
