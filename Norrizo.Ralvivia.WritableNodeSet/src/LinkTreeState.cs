namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkTreeState/class[@name='LinkTreeState']/summary" />
	public class LinkTreeState : ____TreeState, Link____State
	{
		/// <summary>
		/// The state and transaction are passed through unchanged; this class adds only the typed
		/// LinkKind accessor.
		/// </summary>
		internal LinkTreeState(Data.State state_, WritableNodeSet writableNodeSet, Multithreading.BaseTransaction transaction) : base(state_, writableNodeSet, transaction) {}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkKind/class[@name='LinkKind']/property[@name='LinkKind']/*" />
		public LinkKind LinkKind
		{
			// Builds a new LinkKind wrapper on every read, so two reads never return the same
			// instance; the cast throws if the state's kind is not a link kind.
			get {return new LinkKind((Data.LinkKind) State_.Kind, writableNodeSet);}
		}	
	}
}
