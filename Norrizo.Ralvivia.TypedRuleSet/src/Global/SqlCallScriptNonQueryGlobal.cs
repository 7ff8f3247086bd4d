/*
 * Adapts the node events of the rule set's SqlCallScriptNonQuery kind into events carrying a typed
 * SqlCallScriptNonQuery wrapper. For each event, the add and remove accessors take
 * typedRuleSet.Structure.SqlCallScriptNonQuery, cast it to WritableNodeSet.Kind, and subscribe or
 * unsubscribe a node-level delegate whose target is a new _EventConvertor holding the rule set and
 * handler. When the kind fires, Perform casts the node to TreeNode, turns it into a wrapper via
 * SqlCallScriptNonQuery.New, and calls the handler with it and an EventContextArgs pairing the raw
 * arguments with the rule set.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Stores no subscribers itself; all of them are kept by the kind that typedRuleSet.Structure
	/// exposes.
	/// </summary>
	public class SqlCallScriptNonQueryGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Looked up on each add and remove, so the kind is taken from Structure at the moment of
		/// subscription.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public SqlCallScriptNonQueryGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Signature of every event declared here; advancedDetails holds the untyped
		/// NodeSetEventArgs and the rule set.
		/// </summary>
		public delegate void EventDelegate (SqlCallScriptNonQuery sqlCallScriptNonQuery, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Adds the event's Parameters to EventDelegate; only _EventWithParametersConvertor calls
		/// handlers of this type.
		/// </summary>
		public delegate void EventWithParametersDelegate (SqlCallScriptNonQuery sqlCallScriptNonQuery, String [] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// The Before events go through BeforeNodeActionDelegate, the After events through
		/// AfterNodeActionDelegate and the JustAfter events through JustAfterNodeActionDelegate.
		/// Since a single Perform is bound in all cases, those delegate types must share the (Node,
		/// NodeSetEventArgs) signature.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			// Builds another adapter from the same rule set and handler and removes a delegate
			// bound to it.
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate BeforeDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		/// <summary>
		/// JustAfterChange, JustAfterInsert and JustAfterDelete follow the After pattern, but
		/// subscribe via JustAfterNodeActionDelegate to the kind's JustAfter events.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate JustAfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate JustAfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallScriptNonQuery).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Converts a node callback into a call to an EventDelegate. Being a struct, it is copied
		/// into a box when Perform becomes a delegate target.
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
			/// The node must be a TreeNode; otherwise the cast throws InvalidCastException and the
			/// handler is not reached.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// SqlCallScriptNonQuery.New and a new EventContextArgs are invoked afresh for each
				// firing, both given the rule set captured when the handler was added.
				function(SqlCallScriptNonQuery.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Adapter for EventWithParametersDelegate handlers, which also passes args.Parameters.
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
				// Mirrors the plain adapter's TreeNode cast and wrapping, with args.Parameters
				// inserted before the context argument.
				function(SqlCallScriptNonQuery.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
