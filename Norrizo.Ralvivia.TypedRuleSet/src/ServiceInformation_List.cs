/*
 * Holds a set of ServiceInformation objects tied to one TypedRuleSet, whose string and icon fields
 * can be read, written or sorted in bulk. Each getter walks the items in iteration order and
 * returns one value per item. Each setter assigns the same value to every item inside a
 * TypedRuleSetBuffer scope and calls Send after the loop. Each sorter passes a string.Compare
 * comparison to the base Sort and casts the result back to this type.
 */
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ServiceInformation_List : __TypedRuleSetObjectList<ServiceInformation>
	{
		internal ServiceInformation_List(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<ServiceInformation> enumerator) : base(typedRuleSet, enumerator) { }
		internal ServiceInformation_List(TypedRuleSet typedRuleSet, List<ServiceInformation> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Comes straight from the rule set rather than from the items, so it is available even
		/// when the list is empty.
		/// </summary>
		public Root Root { get { return typedRuleSet.Root; } }
		/// <summary>
		/// Returns one entry per item, keeping duplicates and nulls, so its index matches the item
		/// order; for example, three items where two share a company give three strings.
		/// </summary>
		public List<string> Companies { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Company); return result; } }
		/// <summary>
		/// On an empty list the buffer is still created and Send still runs, with no item changed.
		/// </summary>
		public void SetCompanyAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Company = value; buffer.Send(); } }
		/// <summary>
		/// The comparison is culture-sensitive and puts null first: companies "b", null and "a"
		/// sort as null, "a", "b".
		/// </summary>
		public ServiceInformation_List SortByCompany() { return (ServiceInformation_List)Sort((ServiceInformation serviceInformation1, ServiceInformation serviceInformation2) => { return string.Compare(serviceInformation1.Company, serviceInformation2.Company); }); }
		public List<string> Phones { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Phone); return result; } }
		public void SetPhoneAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Phone = value; buffer.Send(); } }
		public ServiceInformation_List SortByPhone() { return (ServiceInformation_List)Sort((ServiceInformation serviceInformation1, ServiceInformation serviceInformation2) => { return string.Compare(serviceInformation1.Phone, serviceInformation2.Phone); }); }
		public List<string> Mails { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Mail); return result; } }
		public void SetMailAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Mail = value; buffer.Send(); } }
		public ServiceInformation_List SortByMail() { return (ServiceInformation_List)Sort((ServiceInformation serviceInformation1, ServiceInformation serviceInformation2) => { return string.Compare(serviceInformation1.Mail, serviceInformation2.Mail); }); }
		/// <summary>
		/// Like the other projections, this builds a new List on every call, so changing the
		/// returned list does not change any item.
		/// </summary>
		public List<string> Addresses { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Address); return result; } }
		public void SetAddressAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Address = value; buffer.Send(); } }
		public ServiceInformation_List SortByAddress() { return (ServiceInformation_List)Sort((ServiceInformation serviceInformation1, ServiceInformation serviceInformation2) => { return string.Compare(serviceInformation1.Address, serviceInformation2.Address); }); }
		/// <summary>
		/// Reads each item's URL getter in turn; the returned strings are not checked or parsed
		/// here.
		/// </summary>
		public List<string> URLs { get { var result = new List<string>(); foreach (var item in this) result.Add(item.URL); return result; } }
		public void SetURLAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.URL = value; buffer.Send(); } }
		/// <summary>
		/// Compares URLs as ordinary strings under the same rules as the other sorters, not as
		/// parsed addresses.
		/// </summary>
		public ServiceInformation_List SortByURL() { return (ServiceInformation_List)Sort((ServiceInformation serviceInformation1, ServiceInformation serviceInformation2) => { return string.Compare(serviceInformation1.URL, serviceInformation2.URL); }); }
		public List<string> Descriptions { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Description); return result; } }
		public void SetDescriptionAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Description = value; buffer.Send(); } }
		public ServiceInformation_List SortByDescription() { return (ServiceInformation_List)Sort((ServiceInformation serviceInformation1, ServiceInformation serviceInformation2) => { return string.Compare(serviceInformation1.Description, serviceInformation2.Description); }); }
		/// <summary>
		/// Each entry is whatever that item's Icon getter returns, in item order.
		/// </summary>
		public List<byte[]> Icons { get { var result = new List<byte[]>(); foreach (var item in this) result.Add(item.Icon); return result; } }
		/// <summary>
		/// The same array argument is handed to every item's Icon setter in turn, and Send follows
		/// only after the last item has been set.
		/// </summary>
		public void SetIconAcrossList(byte[] value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Icon = value; buffer.Send(); } }
	}
}
