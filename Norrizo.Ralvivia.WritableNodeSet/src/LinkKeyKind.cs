using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// LinkKeyKind
	/// This class represents a KeyKind that is related to a LinkKind. It is the database object corresponding to the C# Norrizo.Ralvivia.Data.LinkKeyKind object.
	/// </summary>
	public class LinkKeyKind : KeyKind
	{
		/// <summary>
		/// The parenthood link kind_
		/// </summary>
		internal Norrizo.Ralvivia.Data.LinkKind ParenthoodLinkKind_;

		/// <summary>
		/// LinkKeyKind
		/// This is the constructor of the class.
		/// </summary>
		internal LinkKeyKind(Norrizo.Ralvivia.Data.KeyKind keyKind_, WritableNodeSet writableNodeSet) : base(keyKind_, writableNodeSet)
		{
			// A LinkKeyKind is only valid over a LinkKind parenthood; NewKeyKind routes only those
			// here, but direct internal callers are checked too.
			var parenthoodKind = keyKind_.ParenthoodKind;
			if (parenthoodKind is Norrizo.Ralvivia.Data.LinkKind)
			{
				ParenthoodLinkKind_ = (Norrizo.Ralvivia.Data.LinkKind) parenthoodKind;
			}
			else
			{
				// The base constructor has already run and checked nulls before this check can
				// throw.
				throw new WritableNodeSetException("The provided KeyKind has a parenthood Kind that is NOT a LinkKind: use the 'KeyKind" + Kind.getCategory(parenthoodKind) + "' class to point to this KeyKind instance.");
			}
		}

		/// <summary>
		/// ParenthoodLinkKinds this instance.
		/// </summary>
		/// <returns>LinkKind.</returns>
		public new LinkKind ParenthoodKind { get {	return new LinkKind(ParenthoodLinkKind_, writableNodeSet); } }
	}
}
