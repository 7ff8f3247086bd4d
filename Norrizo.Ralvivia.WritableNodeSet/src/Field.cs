using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// Field
	/// This class represents a field. It is the database object corresponding to the C# Norrizo.Ralvivia.Data.Field object.
	/// </summary>
	public abstract class Field : Attribute
	{
		/// <summary>
		/// Casts the base Property_ on every access; the constructor only accepts a stored Field,
		/// so the cast holds.
		/// </summary>
		public Norrizo.Ralvivia.Data.Field Field_ { get { return (Norrizo.Ralvivia.Data.Field)Property_; } }

		/// <summary>
		/// Field
		/// This is the (protected) constructor of the class.
		/// </summary>
		protected Field(Norrizo.Ralvivia.Data.Field field_, WritableNodeSet writableNodeSet) : base(field_, writableNodeSet)
		{
		}


		/// <summary>
		/// Performs an implicit conversion from <see cref="Field"/> to <see cref="Norrizo.Ralvivia.Data.Field"/>.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <returns>The result of the conversion.</returns>
		public static implicit operator Norrizo.Ralvivia.Data.Field(Field field)
		{
			// A null wrapper converts to null.
			if (field == null)
			{
				return null;
			}

			return field.Field_;
		}

		/// <summary>
		/// Creates the new field.
		/// </summary>
		/// <param name="field_">The field_.</param>
		/// <param name="writableNodeSet">The writable node set.</param>
		/// <param name="transaction">The transaction.</param>
		/// <returns>Field.</returns>
		public static Field NewField(Norrizo.Ralvivia.Data.Field field_, WritableNodeSet writableNodeSet, BaseTransaction transaction)
		{
			// Null input gives null rather than an exception.
			if (field_ == null)
			{
				return null;
			}
			if (field_ is Norrizo.Ralvivia.Data.StringField)
			{
				return new StringField((Norrizo.Ralvivia.Data.StringField)field_, writableNodeSet);
			}
			if(field_ is Norrizo.Ralvivia.Data.BoolField)
			{
				// Whether a column allows null decides between the nullable and non-nullable
				// wrapper, so the same stored field can wrap differently once AllowNull changes.
				if(field_.GetAllowNull(transaction))
				{
					return new NullableBoolField((Norrizo.Ralvivia.Data.BoolField)field_, writableNodeSet);
				}
				return new BoolField((Norrizo.Ralvivia.Data.BoolField)field_, writableNodeSet);
			}
			if (field_ is Norrizo.Ralvivia.Data.IntField)
			{
				if(field_.GetAllowNull(transaction))
				{
					return new NullableIntField((Norrizo.Ralvivia.Data.IntField)field_, writableNodeSet);
				}
				return new IntField((Norrizo.Ralvivia.Data.IntField)field_, writableNodeSet);
			}
			if(field_ is Norrizo.Ralvivia.Data.DoubleField)
			{
				if(field_.GetAllowNull(transaction))
				{
					return new NullableDoubleField((Norrizo.Ralvivia.Data.DoubleField)field_, writableNodeSet);
				}
				return new DoubleField((Norrizo.Ralvivia.Data.DoubleField)field_, writableNodeSet);
			}
			if(field_ is Norrizo.Ralvivia.Data.DecimalField)
			{
				if(field_.GetAllowNull(transaction))
				{
					return new NullableDecimalField((Norrizo.Ralvivia.Data.DecimalField)field_, writableNodeSet);
				}
				return new DecimalField((Norrizo.Ralvivia.Data.DecimalField)field_, writableNodeSet);
			}
			if (field_ is Norrizo.Ralvivia.Data.DateTimeField)
			{
				if(field_.GetAllowNull(transaction))
				{
					return new NullableDateTimeField((Norrizo.Ralvivia.Data.DateTimeField)field_, writableNodeSet);
				}
				return new DateTimeField((Norrizo.Ralvivia.Data.DateTimeField)field_, writableNodeSet);
			}
			// Rank, file and string fields ignore AllowNull and always get one wrapper type.
			if (field_ is Norrizo.Ralvivia.Data.RankField)
			{
				return new RankField((Norrizo.Ralvivia.Data.RankField)field_, writableNodeSet);
			}
			if (field_ is Norrizo.Ralvivia.Data.FileField)
			{
				return new FileField((Norrizo.Ralvivia.Data.FileField)field_, writableNodeSet);
			}
			// Reports the runtime type name to help add the missing branch.
			throw new Exception("The provided field ('" + field_.ToString(transaction) + "') does not correspond to a " +
				" known Field: (its effective type is '" + ((object)field_).GetType().Name + "').");
		}

		/// <summary>
		/// Datas the type.
		/// </summary>
		/// <param name="transaction">The transaction.</param>
		/// <returns>System.Type.</returns>
		public Type DataType(BaseTransaction transaction)
		{
			return Field_.GetDataType(transaction);
		}
	}
}
