/*
 * Wraps a list of OneToOneStateEvaluator elements bound to one TypedRuleSet. Calculated properties
 * gather each element's evaluator or attribute into new typed lists. The generated members read
 * one field per element, set one value on all elements inside a TypedRuleSetBuffer, or sort by
 * StateParentNode.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class OneToOneStateEvaluators : __TypedRuleSetObjectList<OneToOneStateEvaluator>
	{
		internal OneToOneStateEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<OneToOneStateEvaluator> enumerator) : base(typedRuleSet, enumerator) { }
		internal OneToOneStateEvaluators(TypedRuleSet typedRuleSet, List<OneToOneStateEvaluator> enumerator) : base(typedRuleSet, enumerator) { }

		#region calculated properties

		/// <summary>
		/// Wraps each element's OneToOneEvaluator, gathered through a UniqueLinkedList, with this
		/// list's TypedRuleSet.
		/// </summary>
		public OneToOneEvaluators OneToOneEvaluators { get { UniqueLinkedList<OneToOneEvaluator> uniqueList = new UniqueLinkedList<OneToOneEvaluator>(); foreach (var element in this) uniqueList.Add(element.OneToOneEvaluator); return new OneToOneEvaluators(this.typedRuleSet, uniqueList); } }
		public Attributes Attributes { get { UniqueLinkedList<Attribute> uniqueList = new UniqueLinkedList<Attribute>(); foreach (var element in this) uniqueList.Add(element.Attribute); return new Attributes(this.typedRuleSet, uniqueList); } }

		#endregion

		#region auto generated properties

		public List<string> StateParentNodes { get { List<string> ret = new List<string>(); foreach (var element in this) ret.Add(element.StateParentNode); return ret; } }
		/// <summary>
		/// The same value is assigned to all elements, and then buffer.Send runs once before the
		/// buffer is disposed.
		/// </summary>
		public void SetStateParentNodeAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(this.typedRuleSet)) { foreach (var element in this) element.StateParentNode = value; buffer.Send(); } }
		/// <summary>
		/// A culture-sensitive, static comparer in which null StateParentNode values sort first.
		/// </summary>
		static System.Comparison<OneToOneStateEvaluator> compareStateParentNode = delegate (OneToOneStateEvaluator oneToOneStateEvaluator1, OneToOneStateEvaluator oneToOneStateEvaluator2) { return string.Compare(oneToOneStateEvaluator1.StateParentNode, oneToOneStateEvaluator2.StateParentNode); };
		public OneToOneStateEvaluators SortByStateParentNode() { return (OneToOneStateEvaluators) base.Sort(compareStateParentNode); }

		public List<int> ValueSettingOrders { get { List<int> ret = new List<int>(); foreach (var element in this) ret.Add(element.ValueSettingOrder); return ret; } }
		/// <summary>
		/// Gives every element the same ValueSettingOrder. For example, setting 3 on three
		/// evaluators makes ValueSettingOrders return [3, 3, 3], so the elements no longer have
		/// distinct values.
		/// </summary>
		public void SetValueSettingOrderAcrossList(int value) { using (var buffer = new TypedRuleSetBuffer(this.typedRuleSet)) { foreach (var element in this) element.ValueSettingOrder = value; buffer.Send(); } }

		public List<bool> SetOnlyOncePerTransactions { get { List<bool> ret = new List<bool>(); foreach (var element in this) ret.Add(element.SetOnlyOncePerTransaction); return ret; } }
		public void SetSetOnlyOncePerTransactionAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(this.typedRuleSet)) { foreach (var element in this) element.SetOnlyOncePerTransaction = value; buffer.Send(); } }

		#endregion
	}
}
