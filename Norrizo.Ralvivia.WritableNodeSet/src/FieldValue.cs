/*
 * Wraps a Field and its value as a PropertyObject. The constructor stores both in the property and
 * obj members, which the typed getters read back.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public class FieldValue: PropertyObject
	{
		public Field Field
		{
			get
			{
				return (Field)property;				
			}
		}

		public object Value
		{
			get
			{
				return obj;
			}
		}

		public FieldValue(Field field, object value)
			:base(field, value)
		{
			property= field;
			obj= value;
		}
	}
}
