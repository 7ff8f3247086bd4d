/*
 * Exposes typed events for BaseAutoIncrementTreeKind nodes by forwarding each subscription to the
 * matching untyped event on the rule set's Structure. Each add or remove accessor wraps the
 * caller's handler in an _EventConvertor and attaches or detaches that convertor's Perform method.
 * When the Structure raises the event, Perform casts the raised Node to TreeNode, builds a typed
 * node with BaseAutoIncrementTreeKind.New and wraps the raw args in EventContextArgs before it
 * calls the handler. The three UpdateKeyFormat events hook the KeyFormat field's events rather
 * than the node's own. The only state is the rule set passed to the constructor.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// This class is used to declare events on the BaseAutoIncrementTreeKind node.
	/// A Node is a logical and/or physical part of the application e.g.
	/// Customer or Account.  Nodes are not to be confused with Kinds or Types
	/// which define types of Nodes - e.g. Customer is a Kind - or the most
	/// abstract class.  Nodes, however, are the concrete instances of their Kinds.
	/// </summary>
	public class BaseAutoIncrementTreeKindGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every accessor reads Structure from this rule set when a handler is added or removed,
		/// and every convertor receives it so the typed node and the context args are built against
		/// the same rule set.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// Only stores the reference, so a null rule set goes unnoticed here and fails with a
		/// NullReferenceException at the first add or remove.
		/// </summary>
		public BaseAutoIncrementTreeKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}


		#region Declare Events

		/// <summary>
		/// Shape of every handler in this class: the typed node wrapper plus context args built
		/// from the raw NodeSetEventArgs.
		/// </summary>
		public delegate void EventDelegate(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind, EventContextArgs advancedDetails);
		public event EventDelegate BeforeChange {
			add {
				// Each subscription gets its own convertor holding this handler, so adding the
				// same handler twice attaches two separate forwarders to the node event.
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			// Builds a new convertor around the same handler and detaches its Perform from the
			// same Structure event that add used.
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate BeforeDelete {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Hooks the KeyFormat field's BeforeChange rather than the node's, so it is raised for
		/// changes to that field.
		/// </summary>
		public event EventDelegate BeforeUpdateKeyFormat {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterChange {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterInsert {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterDelete {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// The after-update event maps to the field's OnChange, not to an AfterChange event. Before
		/// maps to BeforeChange and JustAfter maps to JustAfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateKeyFormat {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterChange {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterInsert {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterDelete {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterUpdateKeyFormat {
			add {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}






		/// <summary>
		/// Handler shape that also receives the string parameters carried by the raw event args.
		/// Within this class only _EventWithParametersConvertor uses it.
		/// </summary>
		public delegate void EventWithParametersDelegate(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind, string[] parameters, EventContextArgs advancedDetails);

		#endregion

		#region Convertors

		/// <summary>
		/// Adapts the Structure's (Node, NodeSetEventArgs) callback to EventDelegate. Binding
		/// Perform of this struct to a delegate boxes a copy that holds the rule set and the
		/// handler.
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

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast throws InvalidCastException if the raised node is not a TreeNode. New
				// and a new EventContextArgs are called on every raise, before the handler runs.
				function(BaseAutoIncrementTreeKind.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}


		/// <summary>
		/// Same adapter as _EventConvertor, but it targets EventWithParametersDelegate and so also
		/// forwards the event's parameters.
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

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is passed through as it stands, after the same TreeNode cast and
				// typed wrapping as the plain convertor.
				function(BaseAutoIncrementTreeKind.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		#endregion
	}
}
