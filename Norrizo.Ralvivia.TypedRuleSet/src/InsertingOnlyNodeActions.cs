/*
 * Wraps a list of InsertingOnlyNodeAction objects tied to one TypedRuleSet. Getters project each
 * action's related outgoing action or ParentNode in list order. The setter writes one ParentNode
 * to every action inside a buffer, and the sort orders the list by ParentNode.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class InsertingOnlyNodeActions : __TypedRuleSetObjectList<InsertingOnlyNodeAction>
	{
		//______________________extracted properties_____________________
		public InsertingUpdatingOutgoingNodeActions		 InsertingUpdatingOutgoingNodeActions { get {UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> list = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>(); foreach(InsertingOnlyNodeAction obj in this) list.Add(obj.InsertingUpdatingOutgoingNodeAction); return new InsertingUpdatingOutgoingNodeActions(typedRuleSet,list);} }
		public List<string>								 ParentNodes { get {List<string> list = new List<string>(); foreach(InsertingOnlyNodeAction obj in this) list.Add(obj.ParentNode); return list;} }
		/// <summary>
		/// Send is called once after every ParentNode is set; an exception in the loop skips it.
		/// </summary>
		public void										 SetParentNodeAcrossList(string value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(InsertingOnlyNodeAction obj in this) obj.ParentNode = value; buffer.Send();}}		
		/// <summary>
		/// A null ParentNode sorts before any string, and comparison follows the current culture.
		/// </summary>
		public InsertingOnlyNodeActions					 SortByParentNode() {return (InsertingOnlyNodeActions) Sort(delegate(InsertingOnlyNodeAction insertingOnlyNodeAction1, InsertingOnlyNodeAction insertingOnlyNodeAction2){return string.Compare(insertingOnlyNodeAction1.ParentNode,insertingOnlyNodeAction2.ParentNode);});} 
		internal InsertingOnlyNodeActions(TypedRuleSet typedRuleSet,UniqueLinkedList<InsertingOnlyNodeAction> enumerator): base(typedRuleSet,enumerator){}
		internal InsertingOnlyNodeActions(TypedRuleSet typedRuleSet,List<InsertingOnlyNodeAction> enumerator): base(typedRuleSet,enumerator){}
	}
}
