/*
 * Exposes typed events for function nodes, forwarding each subscription to
 * typedRuleSet.Structure.Function. Each add wraps the handler in an _EventConvertor, which casts
 * the raised node to TreeNode, turns it into a Function via Function.New and bundles the raw args
 * with the rule set in EventContextArgs. Besides change, insert and delete, it offers three name
 * events, which it attaches to the node set's key-change events. No handler list is kept here;
 * subscriptions live only on the underlying events.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class FunctionGlobal : __TypedRuleSetGlobal
	{
		#region EVENT definitions
		/// <summary>
		/// Rule set whose Structure.Function provides every underlying event. The wrappers also
		/// pass it to Function.New and EventContextArgs on each raise.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public delegate void EventDelegate(Function function, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(Function function, string[] parameters, EventContextArgs advancedDetails);

		public FunctionGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Converting Perform to a delegate boxes a copy of this struct, so the delegate's target
		/// is that boxed copy carrying this rule set and handler.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private FunctionGlobal.EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, FunctionGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// An InvalidCastException here means the node set raised the event with a node
				// that is not a TreeNode; the handler only ever receives the Function built from
				// it.
				function(Function.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Variant that also forwards args.Parameters, placed between the Function and the context.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private FunctionGlobal.EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, FunctionGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(Function.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// add subscribes a new wrapper around value, and remove wraps value again the same way
		/// before calling the underlying -=. Subscribing one handler twice adds two wrappers, so it
		/// runs twice per raise.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				typedRuleSet.Structure.Function.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.Function.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Name updates are surfaced through the node set's key events: BeforeUpdateName uses
		/// BeforeKeyChange, AfterUpdateName uses OnKeyChange and JustAfterUpdateName uses
		/// JustAfterKeyChange. A handler here therefore fires when the Function node's key changes.
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			add
			{
				typedRuleSet.Structure.Function.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.Function.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.Function.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.Function.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Unlike the other After events, this one is backed by OnKeyChange, which carries no After
		/// prefix.
		/// </summary>
		public event EventDelegate AfterUpdateName
		{
			add
			{
				typedRuleSet.Structure.Function.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.Function.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.Function.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.Function.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		public event EventDelegate JustAfterUpdateName
		{
			add
			{
				typedRuleSet.Structure.Function.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Function.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		#endregion
	}
}
