/*
 * Wraps the RootPrivate objects of one TypedRuleSet as a list and works on their RsaPrivateKeyXml
 * values as a group. Callers can read every value, assign one value to all items under a
 * TypedRuleSetBuffer, or sort by that value.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	
	using System.Collections.Generic;
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Expression;
	
	
	
	public partial class RootPrivates: __TypedRuleSetObjectList<RootPrivate>
	{
		internal RootPrivates(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<RootPrivate> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		internal RootPrivates(TypedRuleSet typedRuleSet, List<RootPrivate> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		
		public Root Root
		{
			get
			{
				return this.typedRuleSet.Root;
			}
		}
		
		public List<string> RsaPrivateKeyXmls
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.RsaPrivateKeyXml);
				}
				return result;
			}
		}
		
		/// <summary>
		/// All items get the same value. The single Send after the loop runs before the using block
		/// disposes the buffer, and it is skipped if an assignment throws.
		/// </summary>
		public void SetRsaPrivateKeyXmlAcrossList(string value)
		{
			using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(var item in this)
				{
					item.RsaPrivateKeyXml = value;
				}
				buffer.Send();
			}
		}
		
		static Comparison<RootPrivate> fun_SortByRsaPrivateKeyXml = (rootPrivate1, rootPrivate2) =>
			string.Compare(
				rootPrivate1.RsaPrivateKeyXml,
				rootPrivate2.RsaPrivateKeyXml);
		
		public RootPrivates SortByRsaPrivateKeyXml()
		{
			return (RootPrivates)Sort(fun_SortByRsaPrivateKeyXml);
		}
	}
}
