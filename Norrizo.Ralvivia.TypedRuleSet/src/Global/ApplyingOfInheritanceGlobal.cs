/*
 * Exposes typed events for applying-of-inheritance nodes by forwarding each subscription to an
 * event on the rule set's node structure. Whole-node events attach to the ApplyingOfInheritance
 * kind, and value events attach to its Rank property. Each typed handler is wrapped in a converter
 * struct whose Perform matches the structure's Before, After and JustAfter delegate types. When an
 * event fires, the node is wrapped as an ApplyingOfInheritance and the arguments as
 * EventContextArgs.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// The structure is read through the stored rule set at each add or remove; the class itself
	/// keeps no list of handlers.
	/// </summary>
	public class ApplyingOfInheritanceGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Handler signature shared by every event in this class: the wrapped node plus context
		/// derived from the structure's event arguments.
		/// </summary>
		public delegate void EventDelegate
			(ApplyingOfInheritance applyingOfInheritance, EventContextArgs advancedDetails);

		/// <summary>
		/// Variant that also receives the string parameters from NodeSetEventArgs; only the second
		/// converter struct uses it.
		/// </summary>
		public delegate void EventWithParametersDelegate
			(ApplyingOfInheritance applyingOfInheritance, string[] parameters, EventContextArgs advancedDetails);


		/// <summary>
		/// Supplies the Structure for every subscription and is handed to each converter so
		/// wrappers are bound to this rule set.
		/// </summary>
		private TypedRuleSet _typedRuleSet;


		public ApplyingOfInheritanceGlobal(TypedRuleSet typedRuleSet)
		{
			_typedRuleSet = typedRuleSet;
		}


		/// <summary>
		/// Kind-level event raised before an applying-of-inheritance node changes; each add creates
		/// a new converter, so adding one handler twice registers it twice.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).BeforeChange += 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			// Builds a new wrapper around the handler and passes it to the kind's -= operator.
			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).BeforeChange -= 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate BeforeDelete
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).BeforeDelete += 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).BeforeDelete -= 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// Binds to the Rank property's BeforeChange, so it concerns updates to that value rather
		/// than to the node as a whole.
		/// </summary>
		public event EventDelegate BeforeUpdateRank
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.ApplyingOfInheritance__Rank).BeforeChange += 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.ApplyingOfInheritance__Rank).BeforeChange -= 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate AfterChange
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).AfterChange +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).AfterChange -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate AfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).AfterInsert +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).AfterInsert -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate AfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).AfterDelete +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).AfterDelete -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// For the Rank property the After stage is its OnChange event, while the kind-level After
		/// events use AfterChange, AfterInsert and AfterDelete.
		/// </summary>
		public event EventDelegate AfterUpdateRank
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.ApplyingOfInheritance__Rank).OnChange +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.ApplyingOfInheritance__Rank).OnChange -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate JustAfterChange
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).JustAfterChange +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).JustAfterChange -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate JustAfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).JustAfterInsert +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).JustAfterInsert -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate JustAfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).JustAfterDelete +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.ApplyingOfInheritance).JustAfterDelete -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// Rank's JustAfterChange, subscribed through JustAfterNodeActionDelegate like the
		/// kind-level JustAfter events.
		/// </summary>
		public event EventDelegate JustAfterUpdateRank
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.ApplyingOfInheritance__Rank).JustAfterChange +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.ApplyingOfInheritance__Rank).JustAfterChange -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// Adapts a typed handler to the structure's (Node, NodeSetEventArgs) delegate shape by
		/// holding the rule set and the handler.
		/// </summary>
		private struct _EventConvertor
		{
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this._typedRuleSet = typedRuleSet;
				this._function = function;
			}


			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Here the node is cast to LinkNode rather than OnlyNode, so a node of any other
				// type throws InvalidCastException.
				_function(ApplyingOfInheritance.New(_typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, _typedRuleSet));
			}


			private TypedRuleSet _typedRuleSet;
			private EventDelegate _function;
		}


		private struct _EventWithParametersConvertor
		{
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this._typedRuleSet = typedRuleSet;
				this._function = function;
			}


			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Same as the other converter, but args.Parameters is passed to the handler as its
				// second argument.
				_function(ApplyingOfInheritance.New(_typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, _typedRuleSet));
			}


			private TypedRuleSet _typedRuleSet;
			private EventWithParametersDelegate _function;
		}
	}
}
