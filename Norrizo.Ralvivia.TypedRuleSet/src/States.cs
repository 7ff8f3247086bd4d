using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// List of State objects, each mapping to a state node.
	/// </summary>
	public class States : __TypedRuleSetObjectList<State>
	{	// inner level collection constructors
		/// <summary>
		/// Both constructors hand the rule set to the base, and the buffered setters and child
		/// bundles below depend on it; the two overloads differ only in the backing list type.
		/// </summary>
		internal States(TypedRuleSet typedRuleSet, UniqueLinkedList<State> enumerator) : base(typedRuleSet, enumerator) {}
		internal States(TypedRuleSet typedRuleSet, System.Collections.Generic.List<State> enumerator) : base(typedRuleSet, enumerator) {}
		// child aggregations, if any, as lists and sorts
		public PropertyGroups PropertyGroups
		{
			// Each state adds exactly one entry, in iteration order; how repeated or null groups
			// are treated is left to UniqueLinkedList.Add.
			get
			{	// create a unique linked list of child aggregation objects, in parent order
				UniqueLinkedList<PropertyGroup> childList = new UniqueLinkedList<PropertyGroup>();
				foreach(State state in this) childList.Add(state.PropertyGroup);
				// return the bundle
				return new PropertyGroups(typedRuleSet, childList);
			}
		}
		/// <summary>
		/// Entry i belongs to the i-th state, so the list matches the collection's length and order
		/// and is empty for an empty collection; it is a fresh list, and editing it never writes
		/// back to the states.
		/// </summary>
		public System.Collections.Generic.List<String> Codes
		{
			get
			{	// create a list of values
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.Code);
				// return the list
				return valueList;
			}
		}
		/// <summary>
		/// String.Compare with no comparison type is culture-sensitive and places a null Code
		/// before every string, including the empty one; the cast to States fails at run time if
		/// Sort returns any other list type.
		/// </summary>
		public States SortByCode()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.Code, state2.Code); });
		}
		public System.Collections.Generic.List<String> Versions
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.Version);
				// return the list
				return valueList;
			}
		}
		/// <summary>
		/// Every state is set inside one buffer so the whole change goes out in a single update
		/// rather than one per state.
		/// </summary>
		public void SetVersionAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				// Setting the same value on all states is intended; no state keeps its previous
				// Version.
				foreach(State state in this) state.Version = value;
				// Send runs only after every assignment has succeeded; if a setter throws, Send is
				// skipped and only the buffer's Dispose runs, and moving Send outside the using
				// block would run it after disposal.
				buffer.Send();
			}
		}
		public States SortByVersion()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.Version, state2.Version); });
		}
		public System.Collections.Generic.List<String> ReverseVersions
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.ReverseVersion);
				// return the list
				return valueList;
			}
		}
		/// <summary>
		/// Follows the same buffer pattern as SetVersionAcrossList; for an empty collection the
		/// buffer is still created and Send is still called with no changes.
		/// </summary>
		public void SetReverseVersionAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.ReverseVersion = value;
				buffer.Send();
			}
		}
		public States SortByReverseVersion()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.ReverseVersion, state2.ReverseVersion); });
		}
		/// <summary>
		/// Booleans come back in collection order, one per state, so a caller can pair them with
		/// Names by index.
		/// </summary>
		public System.Collections.Generic.List<bool> DeleteCascades
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<bool> valueList = new System.Collections.Generic.List<bool>();
				foreach(State state in this) valueList.Add(state.DeleteCascade);
				// return the list
				return valueList;
			}
		}
		public void SetDeleteCascadeAcrossList(bool value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.DeleteCascade = value;
				buffer.Send();
			}
		}
		public System.Collections.Generic.List<bool> OneToOnes
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<bool> valueList = new System.Collections.Generic.List<bool>();
				foreach(State state in this) valueList.Add(state.OneToOne);
				// return the list
				return valueList;
			}
		}
		public void SetOneToOneAcrossList(bool value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.OneToOne = value;
				buffer.Send();
			}
		}
		public System.Collections.Generic.List<bool> ConstrainedByInheritances
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<bool> valueList = new System.Collections.Generic.List<bool>();
				foreach(State state in this) valueList.Add(state.ConstrainedByInheritance);
				// return the list
				return valueList;
			}
		}
		public void SetConstrainedByInheritanceAcrossList(bool value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.ConstrainedByInheritance = value;
				buffer.Send();
			}
		}
		public System.Collections.Generic.List<String> ReverseNames
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.ReverseName);
				// return the list
				return valueList;
			}
		}
		public void SetReverseNameAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.ReverseName = value;
				buffer.Send();
			}
		}
		public States SortByReverseName()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.ReverseName, state2.ReverseName); });
		}
		/// <summary>
		/// The label list is built per call; the states are read again each time, so two reads may
		/// differ if the model changed between them.
		/// </summary>
		public System.Collections.Generic.List<String> ReverseGroupingNodeLabels
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.ReverseGroupingNodeLabel);
				// return the list
				return valueList;
			}
		}
		public void SetReverseGroupingNodeLabelAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.ReverseGroupingNodeLabel = value;
				buffer.Send();
			}
		}
		public States SortByReverseGroupingNodeLabel()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.ReverseGroupingNodeLabel, state2.ReverseGroupingNodeLabel); });
		}
		public System.Collections.Generic.List<bool> AllowNulls
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<bool> valueList = new System.Collections.Generic.List<bool>();
				foreach(State state in this) valueList.Add(state.AllowNull);
				// return the list
				return valueList;
			}
		}
		public void SetAllowNullAcrossList(bool value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.AllowNull = value;
				buffer.Send();
			}
		}
		public System.Collections.Generic.List<String> DefaultValues
		{
			get
			{	// create a list of values
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.DefaultValue);
				// return the list
				return valueList;
			}
		}
		public void SetDefaultValueAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.DefaultValue = value;
				buffer.Send();
			}
		}
		public States SortByDefaultValue()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.DefaultValue, state2.DefaultValue); });
		}
		public System.Collections.Generic.List<bool> UniqueInParents
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<bool> valueList = new System.Collections.Generic.List<bool>();
				foreach(State state in this) valueList.Add(state.UniqueInParent);
				// return the list
				return valueList;
			}
		}
		public void SetUniqueInParentAcrossList(bool value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.UniqueInParent = value;
				buffer.Send();
			}
		}
		public System.Collections.Generic.List<String> Names
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.Name);
				// return the list
				return valueList;
			}
		}
		public void SetNameAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.Name = value;
				buffer.Send();
			}
		}
		public States SortByName()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.Name, state2.Name); });
		}
		public System.Collections.Generic.List<String> Headers
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.Header);
				// return the list
				return valueList;
			}
		}
		public void SetHeaderAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.Header = value;
				buffer.Send();
			}
		}
		public States SortByHeader()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.Header, state2.Header); });
		}
		public System.Collections.Generic.List<String> Descriptions
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
				foreach(State state in this) valueList.Add(state.Description);
				// return the list
				return valueList;
			}
		}
		public void SetDescriptionAcrossList(String value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.Description = value;
				buffer.Send();
			}
		}
		public States SortByDescription()
		{
			return (States)Sort(delegate(State state1, State state2) { return String.Compare(state1.Description, state2.Description); });
		}
		/// <summary>
		/// Ranks are read as stored; nothing here sorts, clamps or checks them.
		/// </summary>
		public System.Collections.Generic.List<int> Ranks
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<int> valueList = new System.Collections.Generic.List<int>();
				foreach(State state in this) valueList.Add(state.Rank);
				// return the list
				return valueList;
			}
		}
		/// <summary>
		/// Every state receives the same rank, so any ordering that depended on distinct ranks is
		/// lost after this call.
		/// </summary>
		public void SetRankAcrossList(int value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.Rank = value;
				buffer.Send();
			}
		}
		public System.Collections.Generic.List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<bool> valueList = new System.Collections.Generic.List<bool>();
				foreach(State state in this) valueList.Add(state.UseTextStyleForNameAndHeader);
				// return the list
				return valueList;
			}
		}
		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.UseTextStyleForNameAndHeader = value;
				buffer.Send();
			}
		}
		public System.Collections.Generic.List<bool> TriggeredOnInserts
		{
			get
			{	// create a list of value
				System.Collections.Generic.List<bool> valueList = new System.Collections.Generic.List<bool>();
				foreach(State state in this) valueList.Add(state.TriggeredOnInsert);
				// return the list
				return valueList;
			}
		}
		public void SetTriggeredOnInsertAcrossList(bool value)
		{	// apply to all selected objects
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(State state in this) state.TriggeredOnInsert = value;
				buffer.Send();
			}
		}
		/// <summary>
		/// The kind is added without a null check, unlike IncomingEvents below, so a state with no
		/// parent kind still passes its value to Add.
		/// </summary>
		public Kinds StateParentKinds
		{
			get
			{	// create a unique linked list of child aggregation objects, in parent order
				UniqueLinkedList<Kind> childList = new UniqueLinkedList<Kind>();
				Kind child;
				foreach(State parent in this)
				{
					child = parent.StateParentKind;
					childList.Add(child);
				}
				// return the bundle
				return new Kinds(typedRuleSet, childList);
			}
		}
		/// <summary>
		/// Like StateParentKinds, one Add per state in state order, with no filtering here.
		/// </summary>
		public Editors NodeEditors
		{
			get
			{	// create a unique linked list of child aggregation objects, in parent order
				UniqueLinkedList<Editor> childList = new UniqueLinkedList<Editor>();
				Editor child;
				foreach(State parent in this)
				{
					child = parent.NodeEditor;
					childList.Add(child);
				}
				// return the bundle
				return new Editors(typedRuleSet, childList);
			}
		}
		public TextStyles NodeTextStyles
		{
			get
			{	// create a unique linked list of child aggregation objects, in parent order
				UniqueLinkedList<TextStyle> childList = new UniqueLinkedList<TextStyle>();
				TextStyle child;
				foreach(State parent in this)
				{
					child = parent.NodeTextStyle;
					childList.Add(child);
				}
				// return the bundle
				return new TextStyles(typedRuleSet, childList);
			}
		}
		public TextAlignments NodeTextAlignments
		{
			get
			{	// create a unique linked list of child aggregation objects, in parent order
				UniqueLinkedList<TextAlignment> childList = new UniqueLinkedList<TextAlignment>();
				TextAlignment child;
				foreach(State parent in this)
				{
					child = parent.NodeTextAlignment;
					childList.Add(child);
				}
				// return the bundle
				return new TextAlignments(typedRuleSet, childList);
			}
		}
		public IncomingEvents IncomingEvents
		{
			get
			{	// create a unique linked list of child aggregation objects, in parent order
				UniqueLinkedList<IncomingEvent> childList = new UniqueLinkedList<IncomingEvent>();
				// This holds the raw heap node; it becomes an IncomingEvent wrapper only when
				// added.
				HeapNode child;
				foreach(State parent in this)
				{
					// Only states whose node has an IncomingEvent child contribute, so the result
					// can be shorter than this collection and is empty when no state has one;
					// IncomingEvent.New builds a wrapper on every read.
					if((child = parent.Node.Child(typedRuleSet.Structure.IncomingEvent)) != null) childList.Add(IncomingEvent.New(typedRuleSet, child));
				}
				// return the bundle
				return new IncomingEvents(typedRuleSet, childList);
			}
		}
	}
}
