namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// [IMPLEMENTATION] Provides type-safe access to all nodes of Kind <see cref="BackwardOnlyEdge"/>.
	/// </summary>
	public class BackwardOnlyEdgeGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every accessor and convertor in this class reads the node set through this rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet ;
		public BackwardOnlyEdgeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet ;
		}
				
		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs before some change to any value on node of Kind <see cref="BackwardOnlyEdge"/>. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate BeforeChange {
			// The handler is wrapped in a new _EventConvertor that turns the raw node into a
			// BackwardOnlyEdge. The cast throws InvalidCastException if Structure.BackwardOnlyEdge
			// is not a Kind.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).BeforeChange         += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			// Detaching creates another convertor around the same handler, so removal depends on
			// how the underlying event matches delegates.
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).BeforeChange         -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs before all nodes of Kind <see cref="BackwardOnlyEdge"/> are deleted (by <see cref="BackwardOnlyEdge.Delete"/> method or by delete by "roomDescendants"). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate BeforeDelete {
			// The Before stage runs inside the lifecycle. An exception from the handler propagates
			// into the delete.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).BeforeDelete         += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).BeforeDelete         -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after some change to any value on node of Kind <see cref="BackwardOnlyEdge"/>. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterChange {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).AfterChange          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).AfterChange          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after new node of Kind <see cref="BackwardOnlyEdge"/> is inserted (by consructor in DLTA or in lifecycle). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterInsert {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).AfterInsert          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).AfterInsert          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after some node of Kind <see cref="BackwardOnlyEdge"/> are deleted (by <see cref="BackwardOnlyEdge.Delete"/> method or by delete by "roomDescendants"). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).AfterDelete          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).AfterDelete          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after some change to any value on node of Kind <see cref="BackwardOnlyEdge"/>. Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterChange {
			// Just-after stages take JustAfterNodeActionDelegate, and Perform fits it because all
			// stages share the (Node, NodeSetEventArgs) shape.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).JustAfterChange      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).JustAfterChange      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after new node of Kind <see cref="BackwardOnlyEdge"/> is inserted (by consructor in DLTA or in lifecycle). Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterInsert {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).JustAfterInsert      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).JustAfterInsert      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after some node of Kind <see cref="BackwardOnlyEdge"/> are deleted (by <see cref="BackwardOnlyEdge.Delete"/> method or by delete by "roomDescendants"). Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).JustAfterDelete      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.BackwardOnlyEdge ).JustAfterDelete      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [PRIVATE CLASS] Method perform()'s task is to wrap WritableNodeSet's event <see cref="Norrizo.Dseta.WritableNodeSet.BeforeNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.AfterNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.JustAfterNodeActionDelegate"/> into stronger type parameters. Then invoke managed callback <see cref="EventDelegate"/> or <see cref="EventWithParametersDelegate"/> .
		/// </summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// The struct holds only the rule set and the typed handler. Each subscription boxes
			/// its own copy.
			/// </summary>
			private TypedRuleSet typedRuleSet ;
			private EventDelegate function ;
			public _EventConvertor(TypedRuleSet typedRuleSet , EventDelegate function) {
				this.typedRuleSet = typedRuleSet ;
				this.function = function ;
			}
			
			/// <summary>
			/// Runs on every event and builds a new BackwardOnlyEdge wrapper and EventContextArgs
			/// each time.
			/// </summary>
			public void Perform(
				Norrizo.Ralvivia.WritableNodeSet.Node updatedNode,
				Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
			) {
				// The node must be an OnlyNode; any other Node type throws InvalidCastException
				// before the handler is reached.
				function(
					Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdge.New (
						typedRuleSet ,
						( Norrizo.Ralvivia.WritableNodeSet.OnlyNode ) updatedNode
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
				// Same conversion as _EventConvertor, with args.Parameters forwarded as the
				// handler's string array.
				function(
					Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdge.New (
						typedRuleSet ,
						( Norrizo.Ralvivia.WritableNodeSet.OnlyNode ) updatedNode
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
		/// Typed signature shared by every public event of this class.
		/// </summary>
		public delegate void EventDelegate              (BackwardOnlyEdge backwardOnlyEdge , EventContextArgs advancedDetails ) ;
		public delegate void EventWithParametersDelegate(BackwardOnlyEdge backwardOnlyEdge , string[] parameters , EventContextArgs advancedDetails ) ;

	}
}
