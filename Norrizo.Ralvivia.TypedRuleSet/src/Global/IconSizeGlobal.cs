/*
 * Exposes a TypedRuleSet's named IconSize entries and its IconSize change events as typed members.
 * Four properties each look up one entry by a fixed name on first read and keep the result in a
 * private field. Each event accessor wraps the caller's handler in an _EventConvertor and attaches
 * it to the matching event of Structure.IconSize or Structure.IconSize__Size. When that event
 * fires, the convertor turns the raw Node and NodeSetEventArgs into an IconSize and
 * EventContextArgs. The ruleset given to the constructor feeds both the lookups and the event
 * wiring.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
public class IconSizeGlobal : __TypedRuleSetGlobal

{
	/// <summary>
	/// Used for every name lookup and every Structure event, so a null ruleset makes the first
	/// property read or event add throw NullReferenceException.
	/// </summary>
	private TypedRuleSet typedRuleSet;




	/// <summary>
	/// Cache for Tiny, null until the first read stores a lookup result.
	/// </summary>
	private IconSize _Tiny;

	public IconSize Tiny
	{
		get{
			// The first read of Tiny calls IconSize("Tiny") and stores the result, and a second
			// read returns that same reference without a lookup. If the lookup returns null, the
			// field stays null and each later read looks it up again.
			if (_Tiny == null)
			{
				_Tiny = this.typedRuleSet.IconSize("Tiny");
			}
			return _Tiny;
		}
	}



	private IconSize _Small;

	public IconSize Small
	{
		get{
			if (_Small == null)
			{
				_Small = this.typedRuleSet.IconSize("Small");
			}
			return _Small;
		}
	}



	private IconSize _Medium;

	public IconSize Medium
	{
		get{
			if (_Medium == null)
			{
				_Medium = this.typedRuleSet.IconSize("Medium");
			}
			return _Medium;
		}
	}



	private IconSize _Large;

	public IconSize Large
	{
		get{
			if (_Large == null)
			{
				_Large = this.typedRuleSet.IconSize("Large");
			}
			return _Large;
		}
	}





	/// <summary>
	/// Only stores the ruleset; no lookup or subscription happens until a property or event is
	/// used.
	/// </summary>
	public IconSizeGlobal(TypedRuleSet typedRuleSet) {
		this.typedRuleSet = typedRuleSet;
	}






	/// <summary>
	/// Shape that subscribers implement: the affected entry already wrapped as IconSize, plus
	/// context built from the raw event args and the ruleset.
	/// </summary>
	public delegate void EventDelegate(IconSize iconSize, EventContextArgs advancedDetails);
	/// <summary>
	/// Like EventDelegate, but the handler also gets the string parameters carried by
	/// NodeSetEventArgs.
	/// </summary>
	public delegate void EventWithParametersDelegate(IconSize iconSize, string[] parameters, EventContextArgs advancedDetails);

	/// <summary>
	/// Adapts a handler from the Node and NodeSetEventArgs signature of the structure events to
	/// EventDelegate, keeping the ruleset so each call can build typed wrappers.
	/// </summary>
	private struct _EventConvertor {
		private TypedRuleSet typedRuleSet;
		private EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		public void Perform(
			Node updatedNode,
			NodeSetEventArgs args) {
			// The cast throws InvalidCastException if the reported Node is not a TreeNode. A null
			// handler passed to add is only invoked here, so it throws NullReferenceException when
			// the event fires, not when it is subscribed.
			function(IconSize.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}
	private struct _EventWithParametersConvertor {
		private TypedRuleSet typedRuleSet;
		private EventWithParametersDelegate function;
		public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		public void Perform(
			Node updatedNode,
			NodeSetEventArgs args) {
			// args.Parameters is handed through as is, next to the wrapped node and the context.
			function(IconSize.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}



	public event EventDelegate BeforeChange {
		add {
			// Each add builds a new convertor, so subscribing the same handler twice attaches two
			// separate Perform delegates and the handler runs twice.
			this.typedRuleSet.Structure.IconSize.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			// Unsubscribes the Perform of a newly built convertor for this ruleset and handler.
			this.typedRuleSet.Structure.IconSize.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate BeforeDelete {
		add {
			this.typedRuleSet.Structure.IconSize.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate BeforeUpdateName {
		add {
			// Name events map to the KeyChange events of the IconSize node.
			this.typedRuleSet.Structure.IconSize.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate BeforeUpdateSize {
		add {
			// Size events come from the separate IconSize__Size node, and the node it reports is
			// still wrapped as an IconSize.
			this.typedRuleSet.Structure.IconSize__Size.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize__Size.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterChange {
		add {
			this.typedRuleSet.Structure.IconSize.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterInsert {
		add {
			this.typedRuleSet.Structure.IconSize.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterDelete {
		add {
			this.typedRuleSet.Structure.IconSize.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}
	



	public event EventDelegate AfterUpdateName {
		add {
			// The after-event for the name is OnKeyChange of the IconSize node.
			this.typedRuleSet.Structure.IconSize.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterUpdateSize {
		add {
			// The after-event for the size is OnChange of the IconSize__Size node.
			this.typedRuleSet.Structure.IconSize__Size.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize__Size.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}




	public event EventDelegate JustAfterChange {
		add {
			this.typedRuleSet.Structure.IconSize.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterInsert {
		add {
			this.typedRuleSet.Structure.IconSize.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterDelete {
		add {
			this.typedRuleSet.Structure.IconSize.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterUpdateName {
		add {
			// The JustAfter event for the name is JustAfterKeyChange.
			this.typedRuleSet.Structure.IconSize.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterUpdateSize {
		add {
			// The JustAfter event for the size is JustAfterChange of the IconSize__Size node.
			this.typedRuleSet.Structure.IconSize__Size.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.IconSize__Size.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}
}
}
