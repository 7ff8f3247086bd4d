/*
 * Gives one rule set typed access to its named inheritance layers, to events on inheritance-layer
 * nodes, and to a few parsed boolean expressions. Each layer property resolves its layer on first
 * read by calling typedRuleSet.InheritanceLayer with the path "Root()" and a name equal to the
 * property name, then keeps the result in a backing field. Event accessors forward subscriptions
 * to node-set events under typedRuleSet.Structure, wrapping each handler so that the raw node
 * reaches it as an InheritanceLayer. Each expression property builds its BoolSourceExpression
 * once, against the InheritanceLayer kind. All of this state hangs off the rule set given to the
 * constructor.
 */
using Norrizo.Ralvivia;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	namespace Global
	{

		/// <summary>
		/// Facility class for static events and properties of kind InheritanceLayer.
		/// </summary>
		public class InheritanceLayerGlobal : __TypedRuleSetGlobal
		{

			#region Construction


			
/// <summary>
/// Backing cache for iRoot; null means the layer has not been looked up yet or the last lookup gave
/// null.
/// </summary>
private InheritanceLayer _iRoot;
/// <summary>
/// Lazy lookup: the first read asks the rule set for the layer named "iRoot" under "Root()" and
/// stores it, and later reads return the stored object without another lookup. If the lookup yields
/// null, nothing is cached and the next read repeats it.
/// </summary>
public InheritanceLayer iRoot
{
	get
	{
		if(_iRoot == null)
		{
			_iRoot = typedRuleSet.InheritanceLayer("Root()", "iRoot");
		}
		return _iRoot;
	}
}
		
private InheritanceLayer _iProperty_1;
/// <summary>
/// Same lazy lookup as iRoot. The string "iProperty_1" passed below, not the property's name,
/// decides which layer is fetched.
/// </summary>
public InheritanceLayer iProperty_1
{
	get
	{
		if(_iProperty_1 == null)
		{
			_iProperty_1 = typedRuleSet.InheritanceLayer("Root()", "iProperty_1");
		}
		return _iProperty_1;
	}
}
		
private InheritanceLayer _iProperty_2;
public InheritanceLayer iProperty_2
{
	get
	{
		if(_iProperty_2 == null)
		{
			_iProperty_2 = typedRuleSet.InheritanceLayer("Root()", "iProperty_2");
		}
		return _iProperty_2;
	}
}
		
private InheritanceLayer _ItokProperty_Field;
/// <summary>
/// Same pattern; the lookup name keeps the property's capitalisation exactly, so the two must stay
/// in step.
/// </summary>
public InheritanceLayer ItokProperty_Field
{
	get
	{
		if(_ItokProperty_Field == null)
		{
			_ItokProperty_Field = typedRuleSet.InheritanceLayer("Root()", "ItokProperty_Field");
		}
		return _ItokProperty_Field;
	}
}
		
private InheritanceLayer _iIp_1;
public InheritanceLayer iIp_1
{
	get
	{
		if(_iIp_1 == null)
		{
			_iIp_1 = typedRuleSet.InheritanceLayer("Root()", "iIp_1");
		}
		return _iIp_1;
	}
}
		
private InheritanceLayer _iKind_1_1;
/// <summary>
/// The three iKind_1_* properties and iKind_2_1 differ only in the name string passed to the
/// lookup, and each has its own cache field.
/// </summary>
public InheritanceLayer iKind_1_1
{
	get
	{
		if(_iKind_1_1 == null)
		{
			_iKind_1_1 = typedRuleSet.InheritanceLayer("Root()", "iKind_1_1");
		}
		return _iKind_1_1;
	}
}
		
private InheritanceLayer _iKind_1_2;
public InheritanceLayer iKind_1_2
{
	get
	{
		if(_iKind_1_2 == null)
		{
			_iKind_1_2 = typedRuleSet.InheritanceLayer("Root()", "iKind_1_2");
		}
		return _iKind_1_2;
	}
}
		
private InheritanceLayer _iKind_1_3;
public InheritanceLayer iKind_1_3
{
	get
	{
		if(_iKind_1_3 == null)
		{
			_iKind_1_3 = typedRuleSet.InheritanceLayer("Root()", "iKind_1_3");
		}
		return _iKind_1_3;
	}
}
		
private InheritanceLayer _iKind_2_1;
public InheritanceLayer iKind_2_1
{
	get
	{
		if(_iKind_2_1 == null)
		{
			_iKind_2_1 = typedRuleSet.InheritanceLayer("Root()", "iKind_2_1");
		}
		return _iKind_2_1;
	}
}
		
private InheritanceLayer _iConfiguredColumn_1;
/// <summary>
/// Same lazy pattern for the configured-column layers.
/// </summary>
public InheritanceLayer iConfiguredColumn_1
{
	get
	{
		if(_iConfiguredColumn_1 == null)
		{
			_iConfiguredColumn_1 = typedRuleSet.InheritanceLayer("Root()", "iConfiguredColumn_1");
		}
		return _iConfiguredColumn_1;
	}
}
		
private InheritanceLayer _iConfiguredColumn_2;
public InheritanceLayer iConfiguredColumn_2
{
	get
	{
		if(_iConfiguredColumn_2 == null)
		{
			_iConfiguredColumn_2 = typedRuleSet.InheritanceLayer("Root()", "iConfiguredColumn_2");
		}
		return _iConfiguredColumn_2;
	}
}
		
private InheritanceLayer _ItokCalendar_OP;
/// <summary>
/// Same lazy pattern; ItokCalendar_OP and ItokCalendar_OP_TE are separate lookups with separate
/// caches.
/// </summary>
public InheritanceLayer ItokCalendar_OP
{
	get
	{
		if(_ItokCalendar_OP == null)
		{
			_ItokCalendar_OP = typedRuleSet.InheritanceLayer("Root()", "ItokCalendar_OP");
		}
		return _ItokCalendar_OP;
	}
}
		
private InheritanceLayer _ItokCalendar_OP_TE;
public InheritanceLayer ItokCalendar_OP_TE
{
	get
	{
		if(_ItokCalendar_OP_TE == null)
		{
			_ItokCalendar_OP_TE = typedRuleSet.InheritanceLayer("Root()", "ItokCalendar_OP_TE");
		}
		return _ItokCalendar_OP_TE;
	}
}
		
private InheritanceLayer _iOutgoingAction_1;
/// <summary>
/// The four iOutgoingAction_* properties each resolve and cache their own layer in the same way.
/// </summary>
public InheritanceLayer iOutgoingAction_1
{
	get
	{
		if(_iOutgoingAction_1 == null)
		{
			_iOutgoingAction_1 = typedRuleSet.InheritanceLayer("Root()", "iOutgoingAction_1");
		}
		return _iOutgoingAction_1;
	}
}
		
private InheritanceLayer _iOutgoingAction_2;
public InheritanceLayer iOutgoingAction_2
{
	get
	{
		if(_iOutgoingAction_2 == null)
		{
			_iOutgoingAction_2 = typedRuleSet.InheritanceLayer("Root()", "iOutgoingAction_2");
		}
		return _iOutgoingAction_2;
	}
}
		
private InheritanceLayer _iOutgoingAction_3;
public InheritanceLayer iOutgoingAction_3
{
	get
	{
		if(_iOutgoingAction_3 == null)
		{
			_iOutgoingAction_3 = typedRuleSet.InheritanceLayer("Root()", "iOutgoingAction_3");
		}
		return _iOutgoingAction_3;
	}
}
		
private InheritanceLayer _iOutgoingAction_4;
public InheritanceLayer iOutgoingAction_4
{
	get
	{
		if(_iOutgoingAction_4 == null)
		{
			_iOutgoingAction_4 = typedRuleSet.InheritanceLayer("Root()", "iOutgoingAction_4");
		}
		return _iOutgoingAction_4;
	}
}
		
private InheritanceLayer _iVertex;
/// <summary>
/// Same lazy pattern for the vertex layer and, below, the two edge layers.
/// </summary>
public InheritanceLayer iVertex
{
	get
	{
		if(_iVertex == null)
		{
			_iVertex = typedRuleSet.InheritanceLayer("Root()", "iVertex");
		}
		return _iVertex;
	}
}
		
private InheritanceLayer _iEdge_1;
public InheritanceLayer iEdge_1
{
	get
	{
		if(_iEdge_1 == null)
		{
			_iEdge_1 = typedRuleSet.InheritanceLayer("Root()", "iEdge_1");
		}
		return _iEdge_1;
	}
}
		
private InheritanceLayer _iEdge_2;
public InheritanceLayer iEdge_2
{
	get
	{
		if(_iEdge_2 == null)
		{
			_iEdge_2 = typedRuleSet.InheritanceLayer("Root()", "iEdge_2");
		}
		return _iEdge_2;
	}
}
		#endregion

			/// <summary>
			/// Handler shape for every event here: the affected node arrives as an
			/// InheritanceLayer, and the node-set arguments arrive wrapped together with the rule
			/// set.
			/// </summary>
			public delegate void EventDelegate(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails);
			public event EventDelegate BeforeChange
			{
				// The node-set event holds the convertor's Perform rather than the handler itself;
				// the handler is reached through the convertor's captured fields.
				add { typedRuleSet.Structure.InheritanceLayer.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate BeforeDelete
			{
				add { typedRuleSet.Structure.InheritanceLayer.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			/// <summary>
			/// Hooks BeforeKeyChange. The public name speaks of the code, while the node-set event
			/// speaks of the key.
			/// </summary>
			public event EventDelegate BeforeUpdateCode
			{
				add { typedRuleSet.Structure.InheritanceLayer.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			/// <summary>
			/// The parent-layer events subscribe to the separate
			/// InheritanceLayer__ParentInheritanceLayer member of Structure, not to
			/// Structure.InheritanceLayer.
			/// </summary>
			public event EventDelegate BeforeUpdateParentInheritanceLayer
			{
				add { typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}

			public event EventDelegate AfterChange
			{
				add { typedRuleSet.Structure.InheritanceLayer.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate AfterInsert
			{
				add { typedRuleSet.Structure.InheritanceLayer.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate AfterDelete
			{
				add { typedRuleSet.Structure.InheritanceLayer.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			/// <summary>
			/// The After-code event hooks OnKeyChange rather than an After-named event, and the
			/// After-parent event below hooks OnChange on the parent member.
			/// </summary>
			public event EventDelegate AfterUpdateCode
			{
				add { typedRuleSet.Structure.InheritanceLayer.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate AfterUpdateParentInheritanceLayer
			{
				add { typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}

			public event EventDelegate JustAfterChange
			{
				add { typedRuleSet.Structure.InheritanceLayer.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate JustAfterInsert
			{
				add { typedRuleSet.Structure.InheritanceLayer.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate JustAfterDelete
			{
				add { typedRuleSet.Structure.InheritanceLayer.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			/// <summary>
			/// The JustAfter variants of the code and parent events hook JustAfterKeyChange and the
			/// parent member's JustAfterChange respectively.
			/// </summary>
			public event EventDelegate JustAfterUpdateCode
			{
				add { typedRuleSet.Structure.InheritanceLayer.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			public event EventDelegate JustAfterUpdateParentInheritanceLayer
			{
				add { typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			/// <summary>
			/// Adapter between the untyped node-set callback (Node, NodeSetEventArgs) and
			/// EventDelegate; it captures the rule set so that it can build the typed layer and the
			/// context arguments when the event fires.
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
					// The node is cast to TreeNode, which throws InvalidCastException if it is not
					// one. InheritanceLayer.New then builds the typed layer directly, so no
					// further cast is needed, unlike the heap-kind convertor.
					function(InheritanceLayer.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs (args, typedRuleSet));
				}
			}

			public delegate void EventWithParametersDelegate(InheritanceLayer inheritanceLayer, string[] parameters, EventContextArgs advancedDetails);
			/// <summary>
			/// Like _EventConvertor, but the handler also receives args.Parameters, the string
			/// array carried on the event arguments.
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
					function(InheritanceLayer.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
				}
			}
			
			/// <summary>
			/// Set once by the constructor and read by every layer lookup, event accessor and
			/// expression builder in this class.
			/// </summary>
			private TypedRuleSet typedRuleSet;
			public InheritanceLayerGlobal(TypedRuleSet typedRuleSet)
			{ this.typedRuleSet = typedRuleSet; }

			/// <summary>
			/// Cache for the parsed expression; it stays null until the property below is first
			/// read.
			/// </summary>
			private Expression.BoolSourceExpression isRuleSetInheritanceLayerExpression;
			/// <summary>
			/// Built on first read from the expression text and from the kind that
			/// FindKind("InheritanceLayer") returns, then reused on every later read. Each of the
			/// five expression properties follows this pattern with its own text.
			/// </summary>
			internal Expression.BoolSourceExpression IsRuleSetInheritanceLayerExpression
			{
				get
				{
					if(isRuleSetInheritanceLayerExpression == null)
					{
						// The parser and kind are fetched only at this point. If the rule set
						// later returns a different parser or kind, the cached expression keeps
						// the ones passed here.
						isRuleSetInheritanceLayerExpression = new Expression.BoolSourceExpression
						(
							typedRuleSet.ExpressionParser,
							"sourceInheritanceLayer.IsRuleSetInheritanceLayer",
							typedRuleSet.WritableNodeSet.FindKind("InheritanceLayer")
						);
					}
					return isRuleSetInheritanceLayerExpression;
				}
			}

			private Expression.BoolSourceExpression isAccessingInheritanceLayerExpression;
			/// <summary>
			/// Same build-once pattern, with the text
			/// "sourceInheritanceLayer.IsAccessingInheritanceLayer".
			/// </summary>
			internal Expression.BoolSourceExpression IsAccessingInheritanceLayerExpression
			{
				get
				{
					if(isAccessingInheritanceLayerExpression == null)
					{
						isAccessingInheritanceLayerExpression = new Expression.BoolSourceExpression
						(
							typedRuleSet.ExpressionParser,
							"sourceInheritanceLayer.IsAccessingInheritanceLayer",
							typedRuleSet.WritableNodeSet.FindKind("InheritanceLayer")
						);
					}
					return isAccessingInheritanceLayerExpression;
				}
			}

			private Expression.BoolSourceExpression isDualInheritanceLayerExpression;
			/// <summary>
			/// Same build-once pattern, with its own expression text and the same InheritanceLayer
			/// kind.
			/// </summary>
			internal Expression.BoolSourceExpression IsDualInheritanceLayerExpression
			{
				get
				{
					if(isDualInheritanceLayerExpression == null)
					{
						isDualInheritanceLayerExpression = new Expression.BoolSourceExpression
						(
							typedRuleSet.ExpressionParser,
							"sourceInheritanceLayer.IsDualInheritanceLayer",
							typedRuleSet.WritableNodeSet.FindKind("InheritanceLayer")
						);
					}
					return isDualInheritanceLayerExpression;
				}
			}

			private Expression.BoolSourceExpression isApplicationInheritanceLayerExpression;
			/// <summary>
			/// Same build-once pattern for the application check.
			/// </summary>
			internal Expression.BoolSourceExpression IsApplicationInheritanceLayerExpression
			{
				get
				{
					if(isApplicationInheritanceLayerExpression == null)
					{
						isApplicationInheritanceLayerExpression = new Expression.BoolSourceExpression
						(
							typedRuleSet.ExpressionParser,
							"sourceInheritanceLayer.IsApplicationInheritanceLayer",
							typedRuleSet.WritableNodeSet.FindKind("InheritanceLayer")
						);
					}
					return isApplicationInheritanceLayerExpression;
				}
			}

			private Expression.BoolSourceExpression isRootInheritanceLayerExpression;
			/// <summary>
			/// Same build-once pattern for the root check; it is separate from the iRoot layer
			/// property, which is a looked-up layer rather than a parsed expression.
			/// </summary>
			internal Expression.BoolSourceExpression IsRootInheritanceLayerExpression
			{
				get
				{
					if(isRootInheritanceLayerExpression == null)
					{
						isRootInheritanceLayerExpression = new Expression.BoolSourceExpression
						(
							typedRuleSet.ExpressionParser,
							"sourceInheritanceLayer.IsRootInheritanceLayer",
							typedRuleSet.WritableNodeSet.FindKind("InheritanceLayer")
						);
					}
					return isRootInheritanceLayerExpression;
				}
			}
			
		}

	}

}
