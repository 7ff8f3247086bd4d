/*
 * Holds a Field together with a settable value, returns that field as its Attribute, and renders
 * as the field's committed code, " := " and the value.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
	/// Association between a 'Field' object and its value
	/// </summary>
	public class FieldValue : AttributeValue
	{
		#region members
		private Field field;
        private object value;
        public Field Field { get { return field; } }
		public override object Value
		{
			get { return value; }
			set { this.value = value; }
		}
        #endregion members

        #region constructors

		/// <summary>
		/// Without the flag, the value counts as not set by the expander.
		/// </summary>
		public FieldValue(Field field, object value):this(field,value,false)
		{
        }

        public FieldValue(Field field, object value, bool hasBeenSetByExpander)
        {
            this.field = field;
            this.value = value;
            HasBeenSetByExpander = hasBeenSetByExpander;
        }
		#endregion constructors

		#region readers

        public override string ToString()
		{
            // Example: committed code "Price" and value 12 give "Price := 12".
            return Field.GetCommittedCode() + " := " + Value;
		}

        public override Attribute Attribute { get { return Field; } }
		#endregion readers
    }
}
