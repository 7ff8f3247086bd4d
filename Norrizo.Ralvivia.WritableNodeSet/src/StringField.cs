using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    /// <summary>
    /// Typed wrapper that keeps the underlying string field.
    /// </summary>
    public class StringField : Field
    {
        #region public fields
        public readonly Data.StringField StringField_;
        #endregion

        #region public constructors
        internal StringField(Data.StringField stringField_, WritableNodeSet writableNodeSet)
            : base(stringField_, writableNodeSet)
        {
            StringField_ = stringField_;
        }
        #endregion

    }
}
