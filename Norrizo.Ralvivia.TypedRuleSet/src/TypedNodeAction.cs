/*
 * Declares a typed node action that belongs to a TypedRuleSet, wraps a Node, can be deleted, and
 * exposes its InsertingUpdatingOutgoingNodeAction.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface TypedNodeAction
	{
		TypedRuleSet TypedRuleSet
		{
			get;
		}
		
		Node Node
		{
			get;
		}
		void Delete();
		
		bool Equals(
			object obj);
		
		int GetHashCode();
		
		InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
		{
			get;
		}
	}
}
