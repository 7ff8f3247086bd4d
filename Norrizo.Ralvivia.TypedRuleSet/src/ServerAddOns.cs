/*
 * Holds a set of ServerAddOn objects that belong to one TypedRuleSet and gives column-style access
 * over all of them at once. Getters read one property from every item into a list.
 * Set...AcrossList methods write one value into that property on every item inside a single
 * TypedRuleSetBuffer scope. SortBy... methods order the items by one string property.
 */
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ServerAddOns : __TypedRuleSetObjectList<ServerAddOn>
	{
		internal ServerAddOns(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<ServerAddOn> enumerator) : base(typedRuleSet, enumerator) { }
		internal ServerAddOns(TypedRuleSet typedRuleSet, List<ServerAddOn> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Each item's AddOnManager is added to a UniqueLinkedList in iteration order, and that
		/// list is wrapped with this list's typedRuleSet so the result can be chained further; an
		/// empty list yields an empty AddOnManagers.
		/// </summary>
		public AddOnManagers AddOnManagers { get { var result = new Norrizo.Tools.Common.UniqueLinkedList<AddOnManager>(); foreach (var item in this) result.Add(item.AddOnManager); return new AddOnManagers(typedRuleSet, result); } }
		public List<int> Ranks { get { var result = new List<int>(); foreach (var item in this) result.Add(item.Rank); return result; } }
		public List<string> Names { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Name); return result; } }
		/// <summary>
		/// Send is called once, only after every item's Name has been assigned; if an assignment
		/// throws, Send is skipped but the using block still disposes the buffer.
		/// </summary>
		public void SetNameAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Name = value; buffer.Send(); } }
		/// <summary>
		/// string.Compare puts null before any string and treats two nulls as equal, so add-ons
		/// without a name come first; the cast throws InvalidCastException unless Sort returns a
		/// ServerAddOns instance.
		/// </summary>
		public ServerAddOns SortByName() { return (ServerAddOns)Sort((ServerAddOn serverAddOn1, ServerAddOn serverAddOn2) => { return string.Compare(serverAddOn1.Name, serverAddOn2.Name); }); }
		public List<string> FileNames { get { var result = new List<string>(); foreach (var item in this) result.Add(item.FileName); return result; } }
		public void SetFileNameAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.FileName = value; buffer.Send(); } }
		public ServerAddOns SortByFileName() { return (ServerAddOns)Sort((ServerAddOn serverAddOn1, ServerAddOn serverAddOn2) => { return string.Compare(serverAddOn1.FileName, serverAddOn2.FileName); }); }
		public List<string> Descriptions { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Description); return result; } }
		public void SetDescriptionAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Description = value; buffer.Send(); } }
		public ServerAddOns SortByDescription() { return (ServerAddOns)Sort((ServerAddOn serverAddOn1, ServerAddOn serverAddOn2) => { return string.Compare(serverAddOn1.Description, serverAddOn2.Description); }); }
		public List<bool> Mandatories { get { var result = new List<bool>(); foreach (var item in this) result.Add(item.Mandatory); return result; } }
		public void SetMandatoryAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Mandatory = value; buffer.Send(); } }
	}
}
