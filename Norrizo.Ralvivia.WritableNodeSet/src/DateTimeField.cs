/*
 * Wraps a data-layer date-time field for a writable node set and exposes its time-zone-invariance
 * flag, which is looked up in the node set on every access rather than stored; the nullable
 * subclass adds nothing.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class DateTimeField : Field
    {
        #region public fields
        public readonly Data.DateTimeField DateTimeField_;
        #endregion

        #region public properties
        public bool TimeZoneInvariant
        {
            get
            {
            	// A getter receives no transaction, so it opens a reading transaction over the
            	// owning node set for this one lookup and disposes it as the value is returned.
            	using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(writableNodeSet.NodeSet))
            	{
                    return DateTimeField_.GetTimeZoneInvariant(readingTransaction);
                }
            }
        }
        #endregion

        #region public constructors
        internal DateTimeField(Data.DateTimeField dateTimeField_, WritableNodeSet writableNodeSet)
            : base(dateTimeField_, writableNodeSet)
        {
            DateTimeField_ = dateTimeField_;
        }
        #endregion
    }

    public class NullableDateTimeField : DateTimeField
    {
        #region NullableDateTimeField
        internal NullableDateTimeField(Data.DateTimeField fieldDateTime_, WritableNodeSet writableNodeSet) : base(fieldDateTime_, writableNodeSet) { }
        #endregion
    }
}
