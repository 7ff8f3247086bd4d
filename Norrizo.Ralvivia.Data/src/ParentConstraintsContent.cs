using System;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Restriction : in case of multithread use, notice that all the methods are not thread safe even if there are lock in it.
	/// Indeed the locks are here to ensure consistent changes throught the dictionary content. Multiple calls to the methods
	///  can still interlace, so this int is not thread safe as a logic block.
	/// </summary>
	internal class ParentConstraintsContent: ICloneable
	{
		/// <summary>
		/// A memberwise copy is enough while the class holds only value fields such as the flag
		/// below.
		/// </summary>
		public object Clone()
		{
			ParentConstraintsContent newK = (ParentConstraintsContent)this.MemberwiseClone();

			return newK;
		}

		#region implementable / non-implementable parents restrictions

		/// <summary>
		/// this falgs indicates wether concrete child nodes could be attached to a node of this kind or not
		/// </summary>
		internal bool linkKind_IsImplementable = true;

		#endregion
	}
}
