/*
 * Republishes the change events of the rule set's SqlCallProcedureNonQuery kind so subscribers
 * receive a typed SqlCallProcedureNonQuery rather than a bare node. Every accessor resolves
 * typedRuleSet.Structure.SqlCallProcedureNonQuery, casts it to WritableNodeSet.Kind, and adds or
 * removes a node-level delegate pointing at the Perform method of a freshly built _EventConvertor.
 * On firing, Perform casts the node to TreeNode, builds the wrapper through
 * SqlCallProcedureNonQuery.New, and invokes the caller's handler with it and an EventContextArgs
 * made from the raw event arguments and the rule set.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Handlers are never stored here; add and remove forward straight to the kind found through
	/// typedRuleSet.Structure.
	/// </summary>
	public class SqlCallProcedureNonQueryGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// The rule set whose Structure supplies the kind and which is handed on to both the
		/// wrapper and the context arguments.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public SqlCallProcedureNonQueryGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Signature of all the events below; advancedDetails bundles the original NodeSetEventArgs
		/// with the rule set.
		/// </summary>
		public delegate void EventDelegate (SqlCallProcedureNonQuery sqlCallProcedureNonQuery, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Like EventDelegate but with the event's Parameters; built only by
		/// _EventWithParametersConvertor.Perform.
		/// </summary>
		public delegate void EventWithParametersDelegate (SqlCallProcedureNonQuery sqlCallProcedureNonQuery, String [] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// BeforeChange and BeforeDelete use BeforeNodeActionDelegate, the After events use
		/// AfterNodeActionDelegate and the JustAfter events use JustAfterNodeActionDelegate. One
		/// Perform method serves all three, which requires them to share the (Node,
		/// NodeSetEventArgs) parameter list.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			// Remove wraps the handler in a newly constructed adapter with the same two fields
			// before detaching it from the kind.
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate BeforeDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		/// <summary>
		/// The JustAfter events are wired the same way as the After events but go through
		/// JustAfterNodeActionDelegate on the kind's JustAfter events.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate JustAfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate JustAfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureNonQuery).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Bridges a node-level event to an EventDelegate handler. Since it is a value type,
		/// binding Perform boxes it, and the delegate keeps that boxed copy.
		/// </summary>
		struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// This kind casts to TreeNode, so a node that is not a TreeNode makes Perform throw
			/// InvalidCastException without calling the handler.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// A wrapper is requested from SqlCallProcedureNonQuery.New and a new
				// EventContextArgs is built on each event raised.
				function(SqlCallProcedureNonQuery.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Adapter for EventWithParametersDelegate handlers, which also forwards args.Parameters as
		/// the middle argument.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Same TreeNode cast and wrapper construction as the plain adapter, with
				// args.Parameters placed between wrapper and context.
				function(SqlCallProcedureNonQuery.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
