/*
 * Exposes typed add-on manager events by forwarding each subscription to an event on the rule
 * set's node structure. Whole-node events (change, insert, delete) attach to the add-on manager
 * kind, and per-value events attach to its URL or PublicKey property. Every event comes in a
 * Before, After and JustAfter flavour, each using its own structure delegate type. Each handler is
 * wrapped in a small converter struct. When the structure raises the event, the converter turns
 * the raw node into an AddOnManager and the raw arguments into EventContextArgs before calling the
 * handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// The structure is looked up through the stored rule set on every add or remove. The shown
	/// code keeps no handler list of its own; all subscription state lives in the structure
	/// objects.
	/// </summary>
	public class AddOnManagerGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Signature of the handlers for every event here: the affected add-on manager, already
		/// wrapped, plus context built from the structure's event arguments.
		/// </summary>
		public delegate void EventDelegate
			(AddOnManager addOnManager, EventContextArgs advancedDetails);

		/// <summary>
		/// Same as EventDelegate but also receives the string parameters carried by
		/// NodeSetEventArgs; only the matching converter struct below uses this type.
		/// </summary>
		public delegate void EventWithParametersDelegate
			(AddOnManager addOnManager, string[] parameters, EventContextArgs advancedDetails);


		/// <summary>
		/// Source of the Structure used for every subscription, and passed into each converter so
		/// handlers receive wrappers bound to the same rule set.
		/// </summary>
		private TypedRuleSet _typedRuleSet;


		public AddOnManagerGlobal(TypedRuleSet typedRuleSet)
		{
			_typedRuleSet = typedRuleSet;
		}


		/// <summary>
		/// Raised before an add-on manager node changes; bound to the kind's BeforeChange, not to a
		/// single property.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// A new converter and a new BeforeNodeActionDelegate are created for each
			// subscription, so adding the same handler twice yields two separate registrations.
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).BeforeChange += 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			// Builds a fresh wrapper around the given handler and passes it to the kind's -=
			// operator.
			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).BeforeChange -= 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate BeforeDelete
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).BeforeDelete += 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).BeforeDelete -= 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// Unlike BeforeChange, this binds to the URL property's own BeforeChange, so it only
		/// concerns updates to that value.
		/// </summary>
		public event EventDelegate BeforeUpdateURL
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__URL).BeforeChange += 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__URL).BeforeChange -= 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate BeforeUpdatePublicKey
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__PublicKey).BeforeChange += 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__PublicKey).BeforeChange -= 
					new BeforeNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// The After variants use AfterNodeActionDelegate; Perform matches it because it has the
		/// same (Node, NodeSetEventArgs) shape as the Before and JustAfter delegates.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).AfterChange +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).AfterChange -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate AfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).AfterInsert +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).AfterInsert -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate AfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).AfterDelete +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).AfterDelete -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// For properties the After stage is the property's OnChange event; the kind-level After
		/// events use AfterChange, AfterInsert and AfterDelete instead.
		/// </summary>
		public event EventDelegate AfterUpdateURL
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__URL).OnChange +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__URL).OnChange -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate AfterUpdatePublicKey
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__PublicKey).OnChange +=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__PublicKey).OnChange -=
					new AfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// JustAfter events use a third structure delegate type, JustAfterNodeActionDelegate, on
		/// both the kind and its properties.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).JustAfterChange +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).JustAfterChange -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate JustAfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).JustAfterInsert +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).JustAfterInsert -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate JustAfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).JustAfterDelete +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((WritableNodeSet.Kind)_typedRuleSet.Structure.AddOnManager).JustAfterDelete -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate JustAfterUpdateURL
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__URL).JustAfterChange +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__URL).JustAfterChange -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		public event EventDelegate JustAfterUpdatePublicKey
		{
			add
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__PublicKey).JustAfterChange +=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}


			remove
			{
				((Norrizo.Ralvivia.WritableNodeSet.Property)_typedRuleSet.Structure.AddOnManager__PublicKey).JustAfterChange -=
					new JustAfterNodeActionDelegate(new _EventConvertor(_typedRuleSet, value).Perform);
			}
		}


		/// <summary>
		/// Holds the rule set and the typed handler so that its Perform method can stand in as the
		/// untyped structure delegate.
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
				// The raw node is cast to OnlyNode, so a node of any other type throws
				// InvalidCastException here. A new EventContextArgs is built for every call.
				_function(AddOnManager.New(_typedRuleSet, (OnlyNode) updatedNode), new EventContextArgs(args, _typedRuleSet));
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
				// Identical to the other converter, except that args.Parameters is passed to the
				// handler as the middle argument.
				_function(AddOnManager.New(_typedRuleSet, (OnlyNode) updatedNode), args.Parameters, new EventContextArgs(args, _typedRuleSet));
			}


			private TypedRuleSet _typedRuleSet;
			private EventWithParametersDelegate _function;
		}
	}
}
