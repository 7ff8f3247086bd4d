/*
 * Exposes typed events for two node kinds, GuiVertex and ExternalCall, by forwarding each
 * subscription to a matching event on typedRuleSet.Structure. The add and remove accessors wrap
 * the caller's typed handler in a small private struct whose Perform method fits the node-set
 * delegate signature. When the node set fires, Perform turns the raw Node into the typed wrapper
 * and the NodeSetEventArgs into an EventContextArgs, then calls the handler. Neither class keeps
 * its own list of subscribers. GuiVertexGlobal also builds and caches two neighbour-list
 * expressions on first use, both depending on the same TypedRuleSet.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Expression;


	/************************************************************************************************/

	#region SourceClass Declarations

	public class GuiVertexGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Signature that user handlers supply for GuiVertex events; the handler receives the
		/// affected node already wrapped as a GuiVertex, plus a context built from the raw event
		/// arguments.
		/// </summary>
		public delegate void EventDelegate( GuiVertex guiVertex, EventContextArgs advancedDetails );

		/// <summary>
		/// Variant used by the DuplicateNextReferenceEdges events, which also hands the handler the
		/// string array taken from NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate( GuiVertex guiVertex, string[] parameters, EventContextArgs advancedDetails );

		/// <summary>
		/// Set once by the constructor and used by every accessor and by both cached expressions;
		/// each wrapper struct gets its own copy of this reference so it can build typed nodes when
		/// the event fires.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// Cache for the property below; null means the expression has not been built yet.
		/// </summary>
		NodeListSourceExpression previousOneToOneVerticesExpression = null;
		internal NodeListSourceExpression PreviousOneToOneVerticesExpression
		{
			get
			{
				// The first read builds the expression from the text
				// sourceGuiVertex.PreviousOneToOneVertices, the rule set's parser, and the
				// GuiVertex and Vertex kinds looked up by name. Later reads return that same
				// instance without rebuilding.
				if( previousOneToOneVerticesExpression == null )
					previousOneToOneVerticesExpression = new NodeListSourceExpression( typedRuleSet.ExpressionParser, "sourceGuiVertex.PreviousOneToOneVertices", typedRuleSet.WritableNodeSet.FindKind("GuiVertex"), typedRuleSet.WritableNodeSet.FindKind("Vertex") );

				return previousOneToOneVerticesExpression;
			}
		}

		NodeListSourceExpression nextOneToOneVerticesExpression = null;
		internal NodeListSourceExpression NextOneToOneVerticesExpression
		{
			get
			{
				// Same build-once pattern as the previous-vertices expression; only the expression
				// text differs, here naming NextOneToOneVertices.
				if( nextOneToOneVerticesExpression == null )
					nextOneToOneVerticesExpression = new NodeListSourceExpression( typedRuleSet.ExpressionParser, "sourceGuiVertex.NextOneToOneVertices", typedRuleSet.WritableNodeSet.FindKind("GuiVertex"), typedRuleSet.WritableNodeSet.FindKind("Vertex") );

				return nextOneToOneVerticesExpression;
			}
		}

		/// <summary>
		/// The rule set must be non-null before any event is subscribed or either expression is
		/// read, because every accessor dereferences it without a check and would throw
		/// NullReferenceException.
		/// </summary>
		public GuiVertexGlobal( TypedRuleSet typedRuleSet )
		{
			this.typedRuleSet = typedRuleSet;
		}

		#region SourceClass SourceFunction Invocations

		/// <summary>
		/// Subscribing creates a fresh _EventConvertor around the handler and adds its Perform
		/// method, as a BeforeNodeActionDelegate, to the whole-node BeforeChange event of the
		/// GuiVertex structure. Removal builds another wrapper in the same way and passes it to the
		/// matching -=.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.GuiVertex.BeforeChange += new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.BeforeChange -= new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.GuiVertex.BeforeDelete += new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.BeforeDelete -= new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// Field-level events use the structure member named after the node and field joined by a
		/// double underscore, such as GuiVertex__FollowNextReferenceEdges, instead of the node-wide
		/// GuiVertex member.
		/// </summary>
		public event EventDelegate BeforeUpdateFollowNextReferenceEdges
		{
			add { typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges.BeforeChange += new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges.BeforeChange -= new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate BeforeUpdateReferencedWayVertex
		{
			add { typedRuleSet.Structure.GuiVertex__ReferencedWayVertex.BeforeChange += new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__ReferencedWayVertex.BeforeChange -= new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// Uses the parameters convertor, so handlers of this field change also receive
		/// args.Parameters.
		/// </summary>
		public event EventWithParametersDelegate BeforeUpdateDuplicateNextReferenceEdges
		{
			add { typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges.BeforeChange += new BeforeNodeActionDelegate(
				new _EventWithParametersConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges.BeforeChange -= new BeforeNodeActionDelegate(
				new _EventWithParametersConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// After events for the whole node hook AfterChange, AfterInsert or AfterDelete, each
		/// wrapped as an AfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.GuiVertex.AfterChange += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.AfterChange -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.GuiVertex.AfterInsert += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.AfterInsert -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.GuiVertex.AfterDelete += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.AfterDelete -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// For a single field the After stage is the structure's OnChange event rather than an
		/// AfterChange event, although the wrapper is still an AfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate AfterUpdateFollowNextReferenceEdges
		{
			add { typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges.OnChange += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges.OnChange -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate AfterUpdateReferencedWayVertex
		{
			add { typedRuleSet.Structure.GuiVertex__ReferencedWayVertex.OnChange += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__ReferencedWayVertex.OnChange -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventWithParametersDelegate AfterUpdateDuplicateNextReferenceEdges
		{
			add { typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges.OnChange += new AfterNodeActionDelegate(
				new _EventWithParametersConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges.OnChange -= new AfterNodeActionDelegate(
				new _EventWithParametersConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// The JustAfter group mirrors the After group but wraps handlers as
		/// JustAfterNodeActionDelegate, and for fields it hooks JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.GuiVertex.JustAfterChange += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.JustAfterChange -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.GuiVertex.JustAfterInsert += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.JustAfterInsert -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.GuiVertex.JustAfterDelete += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex.JustAfterDelete -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate JustAfterUpdateFollowNextReferenceEdges
		{
			add { typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges.JustAfterChange += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges.JustAfterChange -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate JustAfterUpdateReferencedWayVertex
		{
			add { typedRuleSet.Structure.GuiVertex__ReferencedWayVertex.JustAfterChange += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__ReferencedWayVertex.JustAfterChange -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventWithParametersDelegate JustAfterUpdateDuplicateNextReferenceEdges
		{
			add { typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges.JustAfterChange += new JustAfterNodeActionDelegate(
				new _EventWithParametersConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges.JustAfterChange -= new JustAfterNodeActionDelegate(
				new _EventWithParametersConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// Adapts the node-set callback shape to EventDelegate. As a struct holding only the rule
		/// set and the handler, it is boxed when a delegate is made from its Perform method, and
		/// the event keeps that boxed copy.
		/// </summary>
		private struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;

			public _EventConvertor( TypedRuleSet typedRuleSet, EventDelegate function )
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}


			public void Perform( Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args )
			{
				// Casts the raw node to TreeNode, which throws InvalidCastException for any other
				// Node type. It then asks _InterfaceManager.VertexNew for the typed object and
				// casts the result to GuiVertex, which throws if it is another kind. A new
				// EventContextArgs is built on every call from the raw args and the rule set.
				function( (GuiVertex)_InterfaceManager.VertexNew( typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode ), new EventContextArgs( args, typedRuleSet ) );
			}
		}
		
		/// <summary>
		/// Same adapter shape as _EventConvertor, for handlers that also take the event's parameter
		/// strings.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;

			public _EventWithParametersConvertor( TypedRuleSet typedRuleSet, EventWithParametersDelegate function )
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}


			public void Perform( Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args )
			{
				// Same conversion as _EventConvertor.Perform, with args.Parameters passed as the
				// middle argument between the typed node and the context.
				function( (GuiVertex)_InterfaceManager.VertexNew( typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode ), args.Parameters, new EventContextArgs( args, typedRuleSet ) );
			}
		}
		#endregion

	}

	#endregion

	/************************************************************************************************/

	#region SourceClass Declarations

	public class ExternalCallGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Signature for ExternalCall handlers; the node reaches them already wrapped as an
		/// ExternalCall.
		/// </summary>
		public delegate void EventDelegate( ExternalCall externalCall, EventContextArgs advancedDetails );

		public delegate void EventWithParametersDelegate( ExternalCall externalCall, string[] parameters, EventContextArgs advancedDetails );

		/// <summary>
		/// Plays the same role as in GuiVertexGlobal: set by the constructor and dereferenced,
		/// unchecked, by every accessor and convertor.
		/// </summary>
		TypedRuleSet typedRuleSet;

		public ExternalCallGlobal( TypedRuleSet typedRuleSet )
		{
			this.typedRuleSet = typedRuleSet;
		}

		#region SourceClass SourceFunction Invocations

		/// <summary>
		/// Same wiring as in GuiVertexGlobal, but against the ExternalCall member of the structure.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.ExternalCall.BeforeChange += new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.BeforeChange -= new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.ExternalCall.BeforeDelete += new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.BeforeDelete -= new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// Field-level events in this class target ExternalCall__ExternalFunction; the Before stage
		/// uses its BeforeChange event.
		/// </summary>
		public event EventDelegate BeforeUpdateExternalFunction
		{
			add { typedRuleSet.Structure.ExternalCall__ExternalFunction.BeforeChange += new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall__ExternalFunction.BeforeChange -= new BeforeNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.ExternalCall.AfterChange += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.AfterChange -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.ExternalCall.AfterInsert += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.AfterInsert -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.ExternalCall.AfterDelete += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.AfterDelete -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// As in GuiVertexGlobal, the After stage for a field hooks OnChange rather than
		/// AfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateExternalFunction
		{
			add { typedRuleSet.Structure.ExternalCall__ExternalFunction.OnChange += new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall__ExternalFunction.OnChange -= new AfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.ExternalCall.JustAfterChange += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.JustAfterChange -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.ExternalCall.JustAfterInsert += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.JustAfterInsert -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.ExternalCall.JustAfterDelete += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall.JustAfterDelete -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// The JustAfter stage for the field hooks JustAfterChange on
		/// ExternalCall__ExternalFunction.
		/// </summary>
		public event EventDelegate JustAfterUpdateExternalFunction
		{
			add { typedRuleSet.Structure.ExternalCall__ExternalFunction.JustAfterChange += new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
			remove { typedRuleSet.Structure.ExternalCall__ExternalFunction.JustAfterChange -= new JustAfterNodeActionDelegate(
				new _EventConvertor( typedRuleSet, value ).Perform ); }
		}

		/// <summary>
		/// Adapter with the same layout as GuiVertexGlobal's, but typed for ExternalCall handlers.
		/// </summary>
		private struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;

			public _EventConvertor( TypedRuleSet typedRuleSet, EventDelegate function )
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}


			public void Perform( Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args )
			{
				// Casts the node to TreeNode, which throws InvalidCastException for any other Node
				// type. It builds the typed object with ExternalCall.New instead of
				// _InterfaceManager and passes that result straight to the handler, with a fresh
				// EventContextArgs.
				function( ExternalCall.New( typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode ), new EventContextArgs( args, typedRuleSet ) );
			}
		}
		
		/// <summary>
		/// Parameter-carrying adapter for ExternalCall handlers, built on the same pattern as the
		/// one in GuiVertexGlobal.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;

			public _EventWithParametersConvertor( TypedRuleSet typedRuleSet, EventWithParametersDelegate function )
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}


			public void Perform( Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args )
			{
				// Same conversion as the plain ExternalCall adapter, with args.Parameters passed
				// between the typed node and the context.
				function( ExternalCall.New( typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode ), args.Parameters, new EventContextArgs( args, typedRuleSet ) );
			}
		}
		#endregion

	}

	#endregion


	/************************************************************************************************/
}
