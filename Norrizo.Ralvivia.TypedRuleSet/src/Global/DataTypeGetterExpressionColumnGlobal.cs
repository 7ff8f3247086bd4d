namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// [IMPLEMENTATION] Provides type-safe access to all nodes of Kind <see cref="DataTypeGetterExpressionColumn"/>.
	/// </summary>
	public class DataTypeGetterExpressionColumnGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// All accessors and convertors below resolve DataTypeGetterExpressionColumn through this
		/// rule set's Structure.
		/// </summary>
		private TypedRuleSet typedRuleSet ;
		public DataTypeGetterExpressionColumnGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet ;
		}
				
		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs before some change to any value on node of Kind <see cref="DataTypeGetterExpressionColumn"/>. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate BeforeChange {
			// The handler is wrapped in a new _EventConvertor and attached to the Kind-level
			// event. The cast throws InvalidCastException if
			// Structure.DataTypeGetterExpressionColumn is not a Kind.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).BeforeChange         += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			// Removal wraps the handler in a new convertor instead of reusing the one that was
			// added, so detaching depends on how the underlying event matches delegates.
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).BeforeChange         -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs before all nodes of Kind <see cref="DataTypeGetterExpressionColumn"/> are deleted (by <see cref="DataTypeGetterExpressionColumn.Delete"/> method or by delete by "roomDescendants"). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate BeforeDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).BeforeDelete         += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).BeforeDelete         -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after some change to any value on node of Kind <see cref="DataTypeGetterExpressionColumn"/>. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterChange {
			// The After stage runs inside the lifecycle, so an exception thrown by the handler
			// propagates back into the node set's change.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).AfterChange          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).AfterChange          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after new node of Kind <see cref="DataTypeGetterExpressionColumn"/> is inserted (by consructor in DLTA or in lifecycle). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterInsert {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).AfterInsert          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).AfterInsert          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after some node of Kind <see cref="DataTypeGetterExpressionColumn"/> are deleted (by <see cref="DataTypeGetterExpressionColumn.Delete"/> method or by delete by "roomDescendants"). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).AfterDelete          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).AfterDelete          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after some change to any value on node of Kind <see cref="DataTypeGetterExpressionColumn"/>. Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterChange {
			// Just-after stages use JustAfterNodeActionDelegate. Handlers attached here are
			// separate from those on the Before and After events.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).JustAfterChange      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).JustAfterChange      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after new node of Kind <see cref="DataTypeGetterExpressionColumn"/> is inserted (by consructor in DLTA or in lifecycle). Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterInsert {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).JustAfterInsert      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).JustAfterInsert      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after some node of Kind <see cref="DataTypeGetterExpressionColumn"/> are deleted (by <see cref="DataTypeGetterExpressionColumn.Delete"/> method or by delete by "roomDescendants"). Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).JustAfterDelete      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.DataTypeGetterExpressionColumn ).JustAfterDelete      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [PRIVATE CLASS] Method perform()'s task is to wrap WritableNodeSet's event <see cref="Norrizo.Dseta.WritableNodeSet.BeforeNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.AfterNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.JustAfterNodeActionDelegate"/> into stronger type parameters. Then invoke managed callback <see cref="EventDelegate"/> or <see cref="EventWithParametersDelegate"/> .
		/// </summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// The struct captures only the rule set and the typed handler. Binding Perform into a
			/// delegate boxes a copy per subscription.
			/// </summary>
			private TypedRuleSet typedRuleSet ;
			private EventDelegate function ;
			public _EventConvertor(TypedRuleSet typedRuleSet , EventDelegate function) {
				this.typedRuleSet = typedRuleSet ;
				this.function = function ;
			}
			
			/// <summary>
			/// Adapts the node set's (Node, NodeSetEventArgs) callback into the typed signature,
			/// building a new wrapper and context on every call.
			/// </summary>
			public void Perform(
				Norrizo.Ralvivia.WritableNodeSet.Node updatedNode,
				Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
			) {
				// This kind is cast to LinkNode, unlike the edge kinds, which cast to OnlyNode. If
				// the node set delivers any other Node type, InvalidCastException is thrown before
				// the handler runs.
				function(
					Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New (
						typedRuleSet ,
						( Norrizo.Ralvivia.WritableNodeSet.LinkNode ) updatedNode
					) ,
					new EventContextArgs (
						args ,
						this.typedRuleSet
					)
				) ;
			}
		}
		
		/// <summary>
		/// [PRIVATE CLASS] Method perform()'s task is to wrap WritableNodeSet's event <see cref="Norrizo.Dseta.WritableNodeSet.BeforeNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.AfterNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.JustAfterNodeActionDelegate"/> into stronger type parameters. Then invoke managed callback <see cref="EventDelegate"/> or <see cref="EventWithParametersDelegate"/> .
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet ;
			private EventWithParametersDelegate function ;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet , EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet ;
				this.function = function ;
			}
			
			public void Perform(
				Norrizo.Ralvivia.WritableNodeSet.Node updatedNode,
				Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
			) {
				// As in _EventConvertor, but args.Parameters is also passed through as the string
				// array of the parameterised delegate.
				function(
					Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New (
						typedRuleSet ,
						( Norrizo.Ralvivia.WritableNodeSet.LinkNode ) updatedNode
					) ,
					args.Parameters ,
					new EventContextArgs (
						args ,
						this.typedRuleSet
					)
				) ;
			}
		}

		/// <summary>
		/// The typed signature every event in this class exposes. advancedDetails pairs the raw
		/// args with the rule set.
		/// </summary>
		public delegate void EventDelegate              (DataTypeGetterExpressionColumn dataTypeGetterExpressionColumn , EventContextArgs advancedDetails ) ;
		/// <summary>
		/// Parameterised variant used by _EventWithParametersConvertor, with parameters taken
		/// unchanged from NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(DataTypeGetterExpressionColumn dataTypeGetterExpressionColumn , string[] parameters , EventContextArgs advancedDetails ) ;

	}
}
