namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// [IMPLEMENTATION] Provides type-safe access to all nodes of Kind <see cref="ForwardTreeEdge"/>.
	/// </summary>
	public class ForwardTreeEdgeGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every typed event accessor below reads the node set through this rule set. Each handler
		/// also receives its node wrapper and context built from this same instance.
		/// </summary>
		private TypedRuleSet typedRuleSet ;
		public ForwardTreeEdgeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet ;
		}
				
		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs before some change to any value on node of Kind <see cref="ForwardTreeEdge"/>. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate BeforeChange {
			// Subscribing does not store the caller's delegate directly. It stores a new
			// _EventConvertor whose Perform adapts the untyped node event into a ForwardTreeEdge
			// plus EventContextArgs. The cast to Kind fails with InvalidCastException if
			// Structure.ForwardTreeEdge is not a Kind.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).BeforeChange         += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			// Removal builds a fresh convertor around the same handler rather than reusing the one
			// that was added. Detaching therefore depends on how the underlying event matches
			// delegates.
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).BeforeChange         -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs before all nodes of Kind <see cref="ForwardTreeEdge"/> are deleted (by <see cref="ForwardTreeEdge.Delete"/> method or by delete by "roomDescendants"). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate BeforeDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).BeforeDelete         += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).BeforeDelete         -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs before any change of <see cref="ForwardTreeEdge.DataGridShowAutoFilterRow"/> value. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate BeforeUpdateDataGridShowAutoFilterRow {
			// Property-level events hang on the Structure entry for the DataGridShowAutoFilterRow
			// property, cast to Property rather than Kind. They fire for that one value only, not
			// for every change on the node.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Property ) typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow ).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Property ) typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow ).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after some change to any value on node of Kind <see cref="ForwardTreeEdge"/>. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterChange {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).AfterChange          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).AfterChange          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after new node of Kind <see cref="ForwardTreeEdge"/> is inserted (by consructor in DLTA or in lifecycle). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterInsert {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).AfterInsert          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).AfterInsert          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after some node of Kind <see cref="ForwardTreeEdge"/> are deleted (by <see cref="ForwardTreeEdge.Delete"/> method or by delete by "roomDescendants"). Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).AfterDelete          += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).AfterDelete          -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING IN LIFECYCLE] Occurs after any change of <see cref="ForwardTreeEdge.DataGridShowAutoFilterRow"/> value. Throwing an exception there has the rollback effect. The code should be as short as possible.
		/// </summary>
		public event EventDelegate AfterUpdateDataGridShowAutoFilterRow {
			// The "AfterUpdate" event for this property is wired to the Property's OnChange, not
			// to an event named AfterChange. Keep this mapping when editing, since Kind and
			// Property use different names for the after-stage.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Property ) typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow ).OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Property ) typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow ).OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after some change to any value on node of Kind <see cref="ForwardTreeEdge"/>. Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterChange {
			// Just-after handlers use JustAfterNodeActionDelegate, a separate delegate type from
			// the Before and After stages. One _EventConvertor.Perform serves all three stages
			// because they share the (Node, NodeSetEventArgs) shape.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).JustAfterChange      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).JustAfterChange      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after new node of Kind <see cref="ForwardTreeEdge"/> is inserted (by consructor in DLTA or in lifecycle). Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterInsert {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).JustAfterInsert      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).JustAfterInsert      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after some node of Kind <see cref="ForwardTreeEdge"/> are deleted (by <see cref="ForwardTreeEdge.Delete"/> method or by delete by "roomDescendants"). Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterDelete {
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).JustAfterDelete      += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Kind ) typedRuleSet.Structure.ForwardTreeEdge ).JustAfterDelete      -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [INVOKING OUT OF LIFECYCLE] Occurs just after any change of <see cref="ForwardTreeEdge.DataGridShowAutoFilterRow"/> value. Nonthrowing the rollback effect. The code can be arbitrarily long.
		/// </summary>
		public event EventDelegate JustAfterUpdateDataGridShowAutoFilterRow {
			// The just-after stage for the property is the Property's JustAfterChange. Subscribers
			// here do not see the before or after stages of the same update.
			add    { ( ( Norrizo.Ralvivia.WritableNodeSet.Property ) typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow ).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
			remove { ( ( Norrizo.Ralvivia.WritableNodeSet.Property ) typedRuleSet.Structure.ForwardTreeEdge__DataGridShowAutoFilterRow ).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate ( new _EventConvertor ( typedRuleSet , value ).Perform ) ; }
		}

		/// <summary>
		/// [PRIVATE CLASS] Method perform()'s task is to wrap WritableNodeSet's event <see cref="Norrizo.Dseta.WritableNodeSet.BeforeNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.AfterNodeActionDelegate"/>, <see cref="Norrizo.Dseta.WritableNodeSet.JustAfterNodeActionDelegate"/> into stronger type parameters. Then invoke managed callback <see cref="EventDelegate"/> or <see cref="EventWithParametersDelegate"/> .
		/// </summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// The convertor is a struct holding only the rule set and the typed handler. Each
			/// subscription boxes its own copy when Perform is bound into a delegate.
			/// </summary>
			private TypedRuleSet typedRuleSet ;
			private EventDelegate function ;
			public _EventConvertor(TypedRuleSet typedRuleSet , EventDelegate function) {
				this.typedRuleSet = typedRuleSet ;
				this.function = function ;
			}
			
			/// <summary>
			/// Called by the node set for each event. It wraps the raw node and args before calling
			/// the typed handler, so a new ForwardTreeEdge wrapper and a new EventContextArgs are
			/// created on every call.
			/// </summary>
			public void Perform(
				Norrizo.Ralvivia.WritableNodeSet.Node updatedNode,
				Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
			) {
				// updatedNode is cast to OnlyNode, so this kind's events must always deliver
				// OnlyNode instances; any other Node type throws InvalidCastException before the
				// handler runs. An exception from the handler propagates back to the node set,
				// which for in-lifecycle stages means rollback.
				function(
					Norrizo.Ralvivia.TypedRuleSet.ForwardTreeEdge.New (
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
				// Same as _EventConvertor.Perform, but it also forwards args.Parameters as the
				// string array the parameterised delegate expects.
				function(
					Norrizo.Ralvivia.TypedRuleSet.ForwardTreeEdge.New (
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
		/// The typed signature every public event in this class exposes. advancedDetails carries
		/// the raw NodeSetEventArgs together with the rule set.
		/// </summary>
		public delegate void EventDelegate              (ForwardTreeEdge forwardTreeEdge , EventContextArgs advancedDetails ) ;
		/// <summary>
		/// Parameterised variant fed by _EventWithParametersConvertor. parameters is passed through
		/// from NodeSetEventArgs.Parameters unchanged.
		/// </summary>
		public delegate void EventWithParametersDelegate(ForwardTreeEdge forwardTreeEdge , string[] parameters , EventContextArgs advancedDetails ) ;

	}
}
