using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    /// <summary>
    /// It behaves as <see cref="KeyKind"/> for the <see cref="LinkKind"/> that has a TreeKind as a parenthood Kind.
    /// </summary>
	public class TreeKeyKind : KeyKind
    {

        #region Constructor and Explicit cast

        /// <summary>
        /// Points to the DataKeyKind with a parenthood TreeKind.
        /// </summary>
        internal Norrizo.Ralvivia.Data.TreeKind ParenthoodTreeKind_;

        /// <summary>
        /// Only key kinds whose parenthood kind is a tree kind are accepted.
        /// </summary>
        internal TreeKeyKind(Norrizo.Ralvivia.Data.KeyKind keyKind_, WritableNodeSet writableNodeSet)
            : base(keyKind_, writableNodeSet)
        {
            Norrizo.Ralvivia.Data.Kind dataKind = keyKind_.ParenthoodKind;
            if (dataKind is Norrizo.Ralvivia.Data.TreeKind)
            {
                this.ParenthoodTreeKind_ = (Norrizo.Ralvivia.Data.TreeKind)dataKind;
            }
            else
            {
                // The message names the category of the actual parenthood kind, so the caller can
                // tell which key kind class to use instead.
                throw new WritableNodeSetException("The provided KeyKind has a parenthood Kind that is NOT a TreeKind: use the 'KeyKind" + Kind.getCategory(dataKind) + "' class to point to this KeyKind instance.");
            }
        }

        /// <summary>
        /// It queries the parenthood <see cref="TreeKind"/>
        /// </summary>
        public TreeKind ParenthoodKind
        {
            get
            {
                // Each read returns a new wrapper over the same data tree kind.
                return new TreeKind(ParenthoodTreeKind_, this.writableNodeSet);
            }
        }

        #endregion
    }
}
