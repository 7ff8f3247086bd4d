/*
 * Wraps a data-layer file field for a writable node set, keeping a typed reference to it next to
 * the one the Field base holds.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class FileField : Field
    {
        #region public fields
        public readonly Data.FileField FileField_;
        #endregion
        
        #region public constructors
        internal FileField(Data.FileField fileField_, WritableNodeSet writableNodeSet)
            : base(fileField_, writableNodeSet)
        {
            FileField_ = fileField_;
        }

        #endregion
    }
}
