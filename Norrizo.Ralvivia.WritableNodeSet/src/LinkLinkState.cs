/*
 * State wrapper that adds the link-state interface to the link-state base; each read of LinkKind
 * builds a new LinkKind wrapper around the state's data kind.
 */
namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkLinkState/class[@name='LinkLinkState']/summary" />
	public class LinkLinkState : ____LinkState, Link____State
	{
		internal LinkLinkState(Data.State state_, WritableNodeSet writableNodeSet, Multithreading.BaseTransaction transaction) : base(state_, writableNodeSet, transaction) {}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkKind/class[@name='LinkKind']/property[@name='LinkKind']/*" />
		public LinkKind LinkKind
		{
			get {return new LinkKind((Data.LinkKind) State_.Kind, writableNodeSet);}
		}	
	}
}
