using System;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// PropertyObject
	/// This class is used to represent a property and a linked object (a field value or a state node).
	/// </summary>
	public abstract class PropertyObject
	{
		/// <summary>
		/// The property
		/// </summary>
		protected Property property;
		/// <summary>
		/// The object
		/// </summary>
		protected object obj;

		/// <summary>
		/// PropertyObject
		/// This is the constructor of the class.
		/// </summary>
		internal PropertyObject(Property property, object obj)
		{
			this.property = property;
			this.obj = obj;
		}

		/// <summary>
		/// Creates the new property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <param name="obj">The object.</param>
		/// <returns>PropertyObject.</returns>
		internal static PropertyObject newProperty(Property property, object obj)
		{
			// A Field pairs with any value object, while a State needs a Node; a State with a
			// non-Node obj throws InvalidCastException here.
			if (property is Field)
			{
				return new FieldValue((Field)property, obj);
			}
			if (property is State)
			{
				return new StateNode((State)property, (Node)obj);
			}
			throw new Exception("The provided property has not been identified as a Field or a State.");
		}

		/// <summary>
		/// Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			// Throws when property or obj is null.
			return "Property: " + property.ToString() + " | obj: " + obj.ToString();
		}
	}
}
