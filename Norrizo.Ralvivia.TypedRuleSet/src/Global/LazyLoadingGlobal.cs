/*
 * Exposes a TypedRuleSet's named LazyLoading entries and its LazyLoading change events as typed
 * members. Four properties each fetch one entry by a fixed name on first read and cache it in a
 * private field. Each event accessor wraps the caller's handler in an _EventConvertor and attaches
 * it to the matching event of Structure.LazyLoading or Structure.LazyLoading__Description. When
 * that event fires, the convertor turns the raw Node and NodeSetEventArgs into a LazyLoading and
 * EventContextArgs. The constructor's ruleset is used by every lookup and every subscription.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
public class LazyLoadingGlobal : __TypedRuleSetGlobal

{
	/// <summary>
	/// Shared by all lookups and event subscriptions, so with a null ruleset the first property
	/// read or event add throws NullReferenceException.
	/// </summary>
	private TypedRuleSet typedRuleSet;




	/// <summary>
	/// Cache for AlwaysPresent, null until the first read stores a lookup result.
	/// </summary>
	private LazyLoading _AlwaysPresent;

	public LazyLoading AlwaysPresent
	{
		get{
			// The first read calls LazyLoading("AlwaysPresent") and keeps the result, so later
			// reads return that same reference. A null result is not cached, and each following
			// read repeats the lookup.
			if (_AlwaysPresent == null)
			{
				_AlwaysPresent = this.typedRuleSet.LazyLoading("AlwaysPresent");
			}
			return _AlwaysPresent;
		}
	}



	private LazyLoading _LazyLoaded;

	public LazyLoading LazyLoaded
	{
		get{
			// Same lookup-once pattern, keyed by the name "LazyLoaded".
			if (_LazyLoaded == null)
			{
				_LazyLoaded = this.typedRuleSet.LazyLoading("LazyLoaded");
			}
			return _LazyLoaded;
		}
	}



	private LazyLoading _LateLoaded;

	public LazyLoading LateLoaded
	{
		get{
			if (_LateLoaded == null)
			{
				_LateLoaded = this.typedRuleSet.LazyLoading("LateLoaded");
			}
			return _LateLoaded;
		}
	}



	private LazyLoading _LoadedAtStartUp;

	public LazyLoading LoadedAtStartUp
	{
		get{
			if (_LoadedAtStartUp == null)
			{
				_LoadedAtStartUp = this.typedRuleSet.LazyLoading("LoadedAtStartUp");
			}
			return _LoadedAtStartUp;
		}
	}





	/// <summary>
	/// Nothing is fetched or subscribed here; properties and events do that work when first used.
	/// </summary>
	public LazyLoadingGlobal(TypedRuleSet typedRuleSet) {
		this.typedRuleSet = typedRuleSet;
	}






	/// <summary>
	/// Handler shape for subscribers: the affected entry wrapped as LazyLoading, plus context built
	/// from the raw args and the ruleset.
	/// </summary>
	public delegate void EventDelegate(LazyLoading lazyLoading, EventContextArgs advancedDetails);
	/// <summary>
	/// Like EventDelegate, with the string parameters from NodeSetEventArgs passed as well.
	/// </summary>
	public delegate void EventWithParametersDelegate(LazyLoading lazyLoading, string[] parameters, EventContextArgs advancedDetails);

	/// <summary>
	/// Bridges the Node and NodeSetEventArgs signature of the structure events to EventDelegate,
	/// holding the ruleset needed to build the wrappers on each call.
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
			// A Node that is not a TreeNode makes the cast throw InvalidCastException. A null
			// handler is first invoked here, so it throws NullReferenceException when the event
			// fires rather than at add.
			function(LazyLoading.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
			// Forwards args.Parameters unchanged along with the wrapped node and the context.
			function(LazyLoading.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}



	public event EventDelegate BeforeChange {
		add {
			// Every add builds its own convertor, so adding one handler twice subscribes two
			// Perform delegates and it runs twice per event.
			this.typedRuleSet.Structure.LazyLoading.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			// Unsubscribes the Perform of a convertor newly built from this ruleset and handler.
			this.typedRuleSet.Structure.LazyLoading.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate BeforeDelete {
		add {
			this.typedRuleSet.Structure.LazyLoading.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate BeforeUpdateMode {
		add {
			// Mode events map to the KeyChange events of the LazyLoading node.
			this.typedRuleSet.Structure.LazyLoading.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate BeforeUpdateDescription {
		add {
			// Description events come from the separate LazyLoading__Description node, and its
			// reported node is still wrapped as a LazyLoading.
			this.typedRuleSet.Structure.LazyLoading__Description.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading__Description.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterChange {
		add {
			this.typedRuleSet.Structure.LazyLoading.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterInsert {
		add {
			this.typedRuleSet.Structure.LazyLoading.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterDelete {
		add {
			this.typedRuleSet.Structure.LazyLoading.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}
	



	public event EventDelegate AfterUpdateMode {
		add {
			// The after-event for Mode is OnKeyChange of the LazyLoading node.
			this.typedRuleSet.Structure.LazyLoading.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate AfterUpdateDescription {
		add {
			// The after-event for Description is OnChange of the LazyLoading__Description node.
			this.typedRuleSet.Structure.LazyLoading__Description.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading__Description.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}




	public event EventDelegate JustAfterChange {
		add {
			this.typedRuleSet.Structure.LazyLoading.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterInsert {
		add {
			this.typedRuleSet.Structure.LazyLoading.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterDelete {
		add {
			this.typedRuleSet.Structure.LazyLoading.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterUpdateMode {
		add {
			// The JustAfter event for Mode is JustAfterKeyChange.
			this.typedRuleSet.Structure.LazyLoading.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}



	public event EventDelegate JustAfterUpdateDescription {
		add {
			// The JustAfter event for Description is JustAfterChange of the
			// LazyLoading__Description node.
			this.typedRuleSet.Structure.LazyLoading__Description.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}
		remove {
			this.typedRuleSet.Structure.LazyLoading__Description.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}
}
}
