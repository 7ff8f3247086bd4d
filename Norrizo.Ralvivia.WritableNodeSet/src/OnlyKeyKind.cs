/*
 * Key kind whose parenthood kind must be a data-layer OnlyKind. The constructor checks this and
 * caches the cast kind. Otherwise it throws WritableNodeSetException pointing to the KeyKind class
 * of the actual category. ParenthoodKind wraps the cached kind in a new object on each read.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	// ____KeyKind
	// |-OnlyKeyKind

	public class OnlyKeyKind: KeyKind
	{
		internal global::Norrizo.Ralvivia.Data.OnlyKind ParenthoodOnlyKind_;
		
		internal OnlyKeyKind(global::Norrizo.Ralvivia.Data.KeyKind keyKind_, WritableNodeSet writableNodeSet)
			:base(keyKind_, writableNodeSet)
		{
			global::Norrizo.Ralvivia.Data.Kind kind_= keyKind_.ParenthoodKind;

			if(kind_ is global::Norrizo.Ralvivia.Data.OnlyKind)
			{
				ParenthoodOnlyKind_= (global::Norrizo.Ralvivia.Data.OnlyKind)kind_;				
			}
			else
			{
				throw new WritableNodeSetException("The provided KeyKind has a parenthood Kind that is NOT a OnlyKind: use the 'KeyKind"+Kind.getCategory(kind_)+"' class to point to this KeyKind instance.");
			}
		}
		
		public OnlyKind ParenthoodKind
		{
			get
			{
				return new OnlyKind(ParenthoodOnlyKind_, writableNodeSet);
			}
		}
	}
}
