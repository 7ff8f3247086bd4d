/*
 * Exposes typed events for error-message nodes by forwarding each subscription to the same-named
 * event on typedRuleSet.Structure.ErrorMessage. Each add wraps the caller's handler in an
 * _EventConvertor. When the node set raises the event, the wrapper casts the node to TreeNode,
 * obtains an ErrorMessage from ErrorMessage.New and packs the raw args with the rule set into
 * EventContextArgs. No handler list is kept here, so subscriptions live only on the underlying
 * node-set events.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class ErrorMessageGlobal : __TypedRuleSetGlobal
	{
		#region EVENT definitions
		/// <summary>
		/// Rule set whose Structure supplies every underlying event; a null value passed to the
		/// constructor makes each add or remove throw NullReferenceException.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public delegate void EventDelegate(ErrorMessage errorMessage, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(ErrorMessage errorMessage, string[] parameters, EventContextArgs advancedDetails);

		public ErrorMessageGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Adapts the node-set handler signature to EventDelegate. Converting Perform to a delegate
		/// boxes a copy of this struct, so the delegate's target is that boxed copy holding this
		/// rule set and handler.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ErrorMessageGlobal.EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, ErrorMessageGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// The cast throws InvalidCastException if the raised node is not a TreeNode, and a
				// fresh EventContextArgs is built on every raise.
				function(ErrorMessage.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adaptation as _EventConvertor, but it also hands the string parameters carried by
		/// args to the handler, ahead of the context.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ErrorMessageGlobal.EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, ErrorMessageGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(ErrorMessage.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Each accessor follows one pattern. add subscribes a new wrapper around value, and remove
		/// wraps value again the same way before passing it to the underlying -=. Adding one
		/// handler twice creates two wrappers, so it runs twice per raise.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.ErrorMessage.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.ErrorMessage.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		#endregion
	}
}
