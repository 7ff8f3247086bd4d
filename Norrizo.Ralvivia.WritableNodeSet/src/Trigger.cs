/*
 * Wraps a data-layer trigger property. Outside subclasses, instances come from NewTrigger, which
 * turns a null data trigger into a null wrapper, and the implicit conversion maps back, again
 * passing null through.
 */
namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class Trigger : Property
    {
        public static implicit operator Data.Trigger(Trigger trigger)
        {
			if (trigger == null)
				return null;
        	return trigger.Trigger_;
        }

        #region protected properties
        public Data.Trigger Trigger_
        {
            get
            {
                // Casts the inherited property on each read, so it throws if that property is not
                // a data-layer trigger.
                return (Data.Trigger)Property_;
            }
        }

        #endregion

        #region constructor
        protected Trigger(Data.Trigger trigger_, WritableNodeSet writableNodeSet) : base(trigger_, writableNodeSet) { }
        #endregion

		#region public static methods
		public static Trigger NewTrigger(Data.Trigger trigger_, WritableNodeSet writableNodeSet)
		{
			if (trigger_ == null)
			{
				return null;
			}
			return new Trigger(trigger_, writableNodeSet);
		}
		#endregion
	}
}
