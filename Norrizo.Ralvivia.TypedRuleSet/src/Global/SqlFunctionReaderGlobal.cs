/*
 * Adapts the node-set events of the rule set's SqlFunctionReader structure node, and of its
 * TargetTreeKind member node, into events carrying a typed SqlFunctionReader. Each subscription
 * creates a convertor struct holding the rule set and the handler, and registers its Perform with
 * the corresponding event under typedRuleSet.Structure. When that event fires, Perform casts the
 * node to HeapNode rather than TreeNode. It builds the reader through SqlFunctionReader.New plus
 * an EventContextArgs, and calls the handler. The constructor's rule set is the only state, read
 * by each accessor when a handler is added or removed.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Multithreading;
	
	public class SqlFunctionReaderGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// No validation here; a null rule set fails later, at the first subscription, when
		/// Structure is dereferenced.
		/// </summary>
		public SqlFunctionReaderGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Passed into every convertor so that the typed reader and the context both use this rule
		/// set.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Handlers receive the typed SqlFunctionReader and an EventContextArgs wrapping the raw
		/// NodeSetEventArgs.
		/// </summary>
		public delegate void EventDelegate(SqlFunctionReader sqlFunctionReader, EventContextArgs advancedDetails);
		/// <summary>
		/// Adds the event's Parameters array between the reader and the context;
		/// _EventWithParametersConvertor builds calls of this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(SqlFunctionReader sqlFunctionReader, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Struct adapter whose Perform is bound into Before, After and JustAfter node-action
		/// delegates. Binding boxes a copy, so every accessor call creates a separate instance.
		/// </summary>
		private struct _EventConvertor
		{
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Unlike the tree-backed globals, this cast is to HeapNode, and it throws
			/// InvalidCastException for a node of any other type. SqlFunctionReader.New runs on
			/// every firing.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(SqlFunctionReader.New(typedRuleSet, (HeapNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}
		
		/// <summary>
		/// Variant adapter that also forwards NodeSetEventArgs.Parameters.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Same HeapNode cast and wrapper construction as _EventConvertor.Perform, plus the
			/// parameter array.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(SqlFunctionReader.New(typedRuleSet, (HeapNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
		
		/// <summary>
		/// Record-level event. Remove creates a new convertor and delegate from the handler and
		/// passes it to -=, mirroring add.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.SqlFunctionReader.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlFunctionReader.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// Listens on the TargetTreeKind member node's BeforeChange event, yet still casts the
		/// reported node to HeapNode and wraps it as a SqlFunctionReader.
		/// </summary>
		public event EventDelegate BeforeUpdateTargetTreeKind
		{
			add { typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlFunctionReader.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SqlFunctionReader.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlFunctionReader.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// The after-side TargetTreeKind event uses the member node's OnChange event, through an
		/// AfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate AfterUpdateTargetTreeKind
		{
			add { typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// JustAfter timing, via JustAfterNodeActionDelegate, which also accepts the convertor's
		/// Perform signature.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SqlFunctionReader.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlFunctionReader.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlFunctionReader.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// Last of the three TargetTreeKind events, attached to that member node's JustAfterChange
		/// event.
		/// </summary>
		public event EventDelegate JustAfterUpdateTargetTreeKind
		{
			add { typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	}
}
