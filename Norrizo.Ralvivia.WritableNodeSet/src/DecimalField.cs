using System;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// DecimalField
	/// This class represents a Decimal field. It is the database object corresponding to the C# Norrizo.Ralvivia.Data.DecimalField object.
	/// </summary>

	public class DecimalField : Field
	{
		public readonly Norrizo.Ralvivia.Data.DecimalField DecimalField_;

		/// <summary>
		/// The minimum value
		/// </summary>
		public static decimal MinValue { get { return Norrizo.Ralvivia.Data.DecimalField.MinValue; } }

		/// <summary>
		/// The maximum value
		/// </summary>
		public static decimal MaxValue { get {  return Norrizo.Ralvivia.Data.DecimalField.MaxValue; } }

		/// <summary>
		/// DecimalField
		/// This is the (internal) constructor of the class.
		/// </summary>
		internal DecimalField(Norrizo.Ralvivia.Data.DecimalField decimalField_, WritableNodeSet writableNodeSet) : base(decimalField_, writableNodeSet)
		{
			// Typed copy of the object the base class holds as Property_.
			DecimalField_ = decimalField_;
		}
	}
}
