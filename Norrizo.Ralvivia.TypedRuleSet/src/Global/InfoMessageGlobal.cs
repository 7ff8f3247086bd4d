/*
 * Exposes typed events for info-message nodes by relaying each subscription to the same-named
 * event on typedRuleSet.Structure.InfoMessage. Each add wraps the handler in an _EventConvertor.
 * On every raise, the wrapper casts the node to TreeNode, obtains an InfoMessage from
 * InfoMessage.New and combines the raw args with the rule set in EventContextArgs before calling
 * the handler. The class stores no handlers itself; the rule set from the constructor is its only
 * state.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class InfoMessageGlobal : __TypedRuleSetGlobal
	{
		#region EVENT definitions
		/// <summary>
		/// Source of the underlying InfoMessage events, read on every add and remove; if it is
		/// null, those accessors throw NullReferenceException.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public delegate void EventDelegate(InfoMessage infoMessage, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(InfoMessage infoMessage, string[] parameters, EventContextArgs advancedDetails);

		public InfoMessageGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Bridges the node-set handler signature to EventDelegate. Turning Perform into a delegate
		/// boxes a copy of this struct, so each subscription's target holds its own rule set and
		/// handler pair.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private InfoMessageGlobal.EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, InfoMessageGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// Throws InvalidCastException if the raised node is not a TreeNode. Each call
				// builds a new EventContextArgs from the raw args and the rule set.
				function(InfoMessage.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Like _EventConvertor, but it passes args.Parameters to the handler between the
		/// InfoMessage and the context.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private InfoMessageGlobal.EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, InfoMessageGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(InfoMessage.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// add attaches a new wrapper around value, and remove wraps value again the same way
		/// before the underlying -=. Attaching the same handler twice creates two wrappers, so it
		/// is invoked twice per raise.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.InfoMessage.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.InfoMessage.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		#endregion
	}
}
