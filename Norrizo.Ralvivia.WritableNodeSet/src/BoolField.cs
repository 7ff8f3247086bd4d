/*
 * Wraps a data-layer boolean field for a writable node set; the nullable subclass only forwards to
 * the same constructor and adds no behaviour of its own.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class BoolField : Field
    {
        #region public fields
        /// <summary>
        /// Typed handle on the same object that is passed to the Field base constructor.
        /// </summary>
        public readonly Data.BoolField BoolField_;
        #endregion

        #region public constructors
        internal BoolField(Data.BoolField boolField_, WritableNodeSet writableNodeSet)
            : base(boolField_, writableNodeSet)
        {
            BoolField_ = boolField_;
        }
        #endregion
    }

    public class NullableBoolField : BoolField
    {
        #region NullableBoolField
        internal NullableBoolField(Data.BoolField boolField_, WritableNodeSet writableNodeSet) : base(boolField_, writableNodeSet) { }
        #endregion
    }
}
