/*
 * Turns untyped WritableNodeSet nodes into typed rule-set wrappers, with one conversion method per
 * node structure. Each method passes a null node through as null. It then asks the node whether it
 * is the matching Structure member and throws ArgumentException if it is not. Next it casts the
 * node to the storage class that structure uses: OnlyNode, LinkNode, TreeNode or HeapNode. The
 * cast node and this rule set go either to the wrapper type's static New or to a factory method on
 * the shared _InterfaceManager field, whose result is cast to the requested type.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;

	using Norrizo.Ralvivia.WritableNodeSet;

	public partial class TypedRuleSet
		: IDisposable
	{
		#region TypedNodeFactoryForAll	
		
		/// <summary>
		/// Unlike most converters here, this one does not call a static New on its result type. It
		/// hands the node to _InterfaceManager.TypedEdgeNew and casts what comes back to OnlyEdge.
		/// </summary>
		public OnlyEdge OnlyEdge( Node writableNode )
		{
			// A null input gives a null result rather than an exception, so an optional node can
			// be passed straight through. This test must come before Is, which is called on the
			// node itself and would throw NullReferenceException on null.
			if ( writableNode == null ) return null;
			// The structure test guards the cast below. A node of another structure is rejected
			// here with a message naming the expected structure, instead of failing later with a
			// cast error or yielding a wrongly typed wrapper.
			if ( ( ! writableNode.Is( Structure.OnlyEdge ) ) )
			{
				// The message-only constructor leaves ParamName unset, so the structure name in
				// the text is what identifies which converter refused the node.
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyEdge' Node as expected." );
			}
			// The (OnlyNode) cast still throws InvalidCastException if a node passes the OnlyEdge
			// test but is not an OnlyNode. The outer (OnlyEdge) cast throws the same way if
			// TypedEdgeNew returns another type; a null return passes through as null.
			return (OnlyEdge) _InterfaceManager.TypedEdgeNew( this , (OnlyNode) writableNode ) ;
		}

		/// <summary>
		/// Evaluator structures here (OnlyEvaluator, OnlyFieldEvaluator, OnlyStateEvaluator,
		/// PropertyEvaluator) are all cast to LinkNode before wrapping.
		/// </summary>
		public OnlyEvaluator OnlyEvaluator( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyEvaluator ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyEvaluator' Node as expected." );
			}
			// The type is named with its full namespace because, inside this class, the simple
			// name OnlyEvaluator refers to this method, so OnlyEvaluator.New would not reach the
			// type's static factory. The return type needs no qualification because type lookup
			// skips methods.
			return Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New( this , (LinkNode) writableNode ) ;
		}

		public OnlyFieldEvaluator OnlyFieldEvaluator( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyFieldEvaluator ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyFieldEvaluator' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New( this , (LinkNode) writableNode ) ;
		}

		/// <summary>
		/// This GUI vertex is built by its own static New from a TreeNode, whereas OnlyVertex
		/// further down goes through _InterfaceManager.VertexNew, although both cast the node to
		/// TreeNode.
		/// </summary>
		public OnlyGuiVertex OnlyGuiVertex( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyGuiVertex ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyGuiVertex' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// OnlyKind, OptionalOnlyKind and RankTreeKind all end in the same
		/// _InterfaceManager.KindNew call; only the structure tested and the final cast differ. For
		/// example, a node passing Is(Structure.OnlyKind) goes to KindNew, and the object returned
		/// must be an OnlyKind or the cast throws InvalidCastException.
		/// </summary>
		public OnlyKind OnlyKind( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyKind ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyKind' Node as expected." );
			}
			return (OnlyKind) _InterfaceManager.KindNew( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// The node action is made by _InterfaceManager.TypedNodeActionNew from an OnlyNode.
		/// OutgoingNodeAction below instead uses its own static New on a TreeNode.
		/// </summary>
		public OnlyNodeAction OnlyNodeAction( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyNodeAction ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyNodeAction' Node as expected." );
			}
			return (OnlyNodeAction) _InterfaceManager.TypedNodeActionNew( this , (OnlyNode) writableNode ) ;
		}

		public OnlyParentNodeColumn OnlyParentNodeColumn( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyParentNodeColumn ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyParentNodeColumn' Node as expected." );
			}
			// Column wrappers differ in storage: this parent-node column takes an OnlyNode,
			// PropertyColumn and SingleNodeGetterExpressionColumn take a LinkNode, and
			// SortingColumn takes a TreeNode.
			return Norrizo.Ralvivia.TypedRuleSet.OnlyParentNodeColumn.New( this , (OnlyNode) writableNode ) ;
		}

		public OnlyStateEvaluator OnlyStateEvaluator( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyStateEvaluator ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyStateEvaluator' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New( this , (LinkNode) writableNode ) ;
		}

		public OnlyVertex OnlyVertex( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyVertex ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyVertex' Node as expected." );
			}
			// As with the other _InterfaceManager paths, the result of VertexNew is cast, so it
			// must be an OnlyVertex for this node.
			return (OnlyVertex) _InterfaceManager.VertexNew( this , (TreeNode) writableNode ) ;
		}

		public OnlyView OnlyView( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyView ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyView' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.OnlyView.New( this , (LinkNode) writableNode ) ;
		}

		public OnlyWayVertex OnlyWayVertex( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OnlyWayVertex ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OnlyWayVertex' Node as expected." );
			}
			// The way vertex is wrapped through its static New on a TreeNode, the same path as
			// OnlyGuiVertex rather than VertexNew.
			return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// Acceptance here rests on Is(Structure.OptionalOnlyKind) alone. This converter and
		/// OnlyKind share the KindNew call, so only the structure test and the result cast tell
		/// them apart.
		/// </summary>
		public OptionalOnlyKind OptionalOnlyKind( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OptionalOnlyKind ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OptionalOnlyKind' Node as expected." );
			}
			return (OptionalOnlyKind) _InterfaceManager.KindNew( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// OutgoingAction and OutgoingNodeAction take the same path: a TreeNode cast and then the
		/// type's own New.
		/// </summary>
		public OutgoingAction OutgoingAction( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OutgoingAction ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OutgoingAction' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.OutgoingAction.New( this , (TreeNode) writableNode ) ;
		}

		public OutgoingNodeAction OutgoingNodeAction( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.OutgoingNodeAction ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'OutgoingNodeAction' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// The event wrapper is built from a TreeNode; the node must be one of that class once the
		/// structure test has passed, or the cast throws.
		/// </summary>
		public PeriodBasedIncomingEvent PeriodBasedIncomingEvent( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.PeriodBasedIncomingEvent ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'PeriodBasedIncomingEvent' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// PlugIn is stored as a TreeNode, but its role kind just below is a LinkNode, so the two
		/// cannot share a cast.
		/// </summary>
		public PlugIn PlugIn( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.PlugIn ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'PlugIn' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.PlugIn.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// The role-kind converters, this one and PublicRoleKind, both wrap a LinkNode through a
		/// static New, unlike the kind converters that use KindNew.
		/// </summary>
		public PlugInRoleKind PlugInRoleKind( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.PlugInRoleKind ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'PlugInRoleKind' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New( this , (LinkNode) writableNode ) ;
		}

		public Printing Printing( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.Printing ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'Printing' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// Property is a TreeNode, while PropertyColumn, PropertyEvaluator and PropertyGroup that
		/// follow are LinkNode; changing the storage class of one does not affect the others.
		/// </summary>
		public Property Property( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.Property ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'Property' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.Property.New( this , (TreeNode) writableNode ) ;
		}

		public PropertyColumn PropertyColumn( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.PropertyColumn ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'PropertyColumn' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New( this , (LinkNode) writableNode ) ;
		}

		public PropertyEvaluator PropertyEvaluator( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.PropertyEvaluator ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'PropertyEvaluator' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator.New( this , (LinkNode) writableNode ) ;
		}

		public PropertyGroup PropertyGroup( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.PropertyGroup ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'PropertyGroup' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New( this , (LinkNode) writableNode ) ;
		}

		public PublicRoleKind PublicRoleKind( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.PublicRoleKind ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'PublicRoleKind' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New( this , (LinkNode) writableNode ) ;
		}

		public RankField RankField( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.RankField ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'RankField' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.RankField.New( this , (TreeNode) writableNode ) ;
		}

		public RankFieldEditor RankFieldEditor( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.RankFieldEditor ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'RankFieldEditor' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor.New( this , (TreeNode) writableNode ) ;
		}

		public RankTreeKind RankTreeKind( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.RankTreeKind ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'RankTreeKind' Node as expected." );
			}
			return (RankTreeKind) _InterfaceManager.KindNew( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// Role casts to HeapNode. Of all the converters here, only Role, SqlFunctionNonQuery and
		/// SqlFunctionReader use HeapNode.
		/// </summary>
		public Role Role( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.Role ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'Role' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.Role.New( this , (HeapNode) writableNode ) ;
		}

		/// <summary>
		/// RootPrivate, RsaPublicKey and ServiceInformation each wrap an OnlyNode through their own
		/// static New.
		/// </summary>
		public RootPrivate RootPrivate( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.RootPrivate ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'RootPrivate' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.RootPrivate.New( this , (OnlyNode) writableNode ) ;
		}

		public RsaPublicKey RsaPublicKey( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.RsaPublicKey ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'RsaPublicKey' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey.New( this , (OnlyNode) writableNode ) ;
		}

		public ServerAddOn ServerAddOn( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.ServerAddOn ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'ServerAddOn' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.ServerAddOn.New( this , (TreeNode) writableNode ) ;
		}

		public ServiceInformation ServiceInformation( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.ServiceInformation ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'ServiceInformation' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.ServiceInformation.New( this , (OnlyNode) writableNode ) ;
		}

		/// <summary>
		/// The getter is a TreeNode, while its expression column, next, is a LinkNode.
		/// </summary>
		public SingleNodeGetter SingleNodeGetter( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SingleNodeGetter ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SingleNodeGetter' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter.New( this , (TreeNode) writableNode ) ;
		}

		public SingleNodeGetterExpressionColumn SingleNodeGetterExpressionColumn( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SingleNodeGetterExpressionColumn ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SingleNodeGetterExpressionColumn' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn.New( this , (LinkNode) writableNode ) ;
		}

		public SortingColumn SortingColumn( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SortingColumn ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SortingColumn' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SortingColumn.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// Each Info converter, this SqlArgumentInfo and SqlFunctionInfo further on, casts to
		/// LinkNode, while SqlArgument and SqlFunction themselves cast to TreeNode.
		/// </summary>
		public SqlArgument SqlArgument( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlArgument ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlArgument' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlArgument.New( this , (TreeNode) writableNode ) ;
		}

		public SqlArgumentInfo SqlArgumentInfo( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlArgumentInfo ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlArgumentInfo' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New( this , (LinkNode) writableNode ) ;
		}

		/// <summary>
		/// Every SqlCall converter, including the procedure and script forms with their NonQuery
		/// and Reader variants, casts to TreeNode and calls its own static New.
		/// </summary>
		public SqlCall SqlCall( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlCall ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlCall' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlCall.New( this , (TreeNode) writableNode ) ;
		}

		public SqlCallProcedure SqlCallProcedure( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlCallProcedure ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlCallProcedure' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedure.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// NonQuery and Reader are separate structures. A node of one is refused by the other's
		/// converter even though both build from a TreeNode.
		/// </summary>
		public SqlCallProcedureNonQuery SqlCallProcedureNonQuery( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlCallProcedureNonQuery ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlCallProcedureNonQuery' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureNonQuery.New( this , (TreeNode) writableNode ) ;
		}

		public SqlCallProcedureReader SqlCallProcedureReader( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlCallProcedureReader ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlCallProcedureReader' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureReader.New( this , (TreeNode) writableNode ) ;
		}

		public SqlCallScript SqlCallScript( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlCallScript ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlCallScript' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlCallScript.New( this , (TreeNode) writableNode ) ;
		}

		public SqlCallScriptNonQuery SqlCallScriptNonQuery( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlCallScriptNonQuery ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlCallScriptNonQuery' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptNonQuery.New( this , (TreeNode) writableNode ) ;
		}

		public SqlCallScriptReader SqlCallScriptReader( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlCallScriptReader ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlCallScriptReader' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptReader.New( this , (TreeNode) writableNode ) ;
		}

		/// <summary>
		/// SqlFunction is a TreeNode, but its NonQuery and Reader variants below are HeapNode,
		/// unlike the SqlCall variants above, which stay TreeNode.
		/// </summary>
		public SqlFunction SqlFunction( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlFunction ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlFunction' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlFunction.New( this , (TreeNode) writableNode ) ;
		}

		public SqlFunctionInfo SqlFunctionInfo( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlFunctionInfo ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlFunctionInfo' Node as expected." );
			}
			return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New( this , (LinkNode) writableNode ) ;
		}

		public SqlFunctionNonQuery SqlFunctionNonQuery( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlFunctionNonQuery ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlFunctionNonQuery' Node as expected." );
			}
			// The HeapNode cast throws InvalidCastException if a node passes the
			// SqlFunctionNonQuery test but is stored in another node class.
			return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionNonQuery.New( this , (HeapNode) writableNode ) ;
		}

		public SqlFunctionReader SqlFunctionReader( Node writableNode )
		{
			if ( writableNode == null ) return null;
			if ( ( ! writableNode.Is( Structure.SqlFunctionReader ) ) )
			{
				throw new ArgumentException( "The provided WritableNodeSet Node is not a 'SqlFunctionReader' Node as expected." );
			}
			// The last converter keeps the same order as every other one: null check, structure
			// test, storage cast, then construction through the type's New with this rule set.
			return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader.New( this , (HeapNode) writableNode ) ;
		}

		#endregion TypedNodeFactoryForAll
	}
	/* End of File */
}
