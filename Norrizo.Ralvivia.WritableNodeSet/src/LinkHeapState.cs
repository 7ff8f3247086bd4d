/*
 * Adds a LinkKind property to ____HeapState. It casts the wrapped state's Kind to the data-layer
 * LinkKind and wraps it in a new object on every read.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public class LinkHeapState: ____HeapState, Link____State
	{
		internal LinkHeapState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction)
			:base(state_, writableNodeSet, transaction)
		{
		}
		
		public LinkKind LinkKind
		{
			get
			{
				return new LinkKind((Data.LinkKind)State_.Kind, writableNodeSet);
			}
		}
	}
}
