/*
 * Declares a typed edge that belongs to a TypedRuleSet, wraps a Node and an Edge, and can be
 * deleted.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface TypedEdge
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
		
		Edge Edge
		{
			get;
		}
	}
}
