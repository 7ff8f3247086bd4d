/*
 * State wrapper that adds the heap-state interface to the only-state base; each read of HeapKind
 * builds a new HeapKind wrapper around the state's data kind.
 */
namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapOnlyState/class[@name='HeapOnlyState']/summary" />
	public class HeapOnlyState : ____OnlyState, Heap____State
	{
		internal HeapOnlyState(Data.State state_, WritableNodeSet writableNodeSet, Multithreading.BaseTransaction transaction) : base(state_, writableNodeSet, transaction) {}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='HeapKind']/*" />
		public HeapKind HeapKind
		{
			get {return new HeapKind((Data.HeapKind) State_.Kind, writableNodeSet);}
		}	
	}
}
