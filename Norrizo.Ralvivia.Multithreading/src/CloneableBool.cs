/*
 * Immutable bool wrapper that satisfies ICloneable by copying its value.
 */
using System;

namespace Norrizo.Ralvivia.Multithreading
{
	struct CloneableBool : ICloneable
	{
		private bool value;
		public bool Value
		{
			get
			{
				return value;
			}
		}
		public CloneableBool(bool value)
		{
			this.value = value;
		}

		#region ICloneable Membres
		/// <summary>
		/// Explicit, so callable only through an ICloneable reference.
		/// </summary>
		object ICloneable.Clone()
		{
			return new CloneableBool(value);
		}
		#endregion
	}
}
