using System;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// This class contains the information to handle the Property
	/// data for serialization and cache action.
	/// </summary>
	internal class PropertyContent : ICloneable
	{
		//*** Instance of the object containing the data
		internal string code;
		internal bool allowsNull;
		internal object parsedDefaultValue;
		internal bool uniqueInKind;
		internal bool uniqueInParent;
		internal string description;
		internal System.Type dataType;
		internal Kind stateKind;
		internal string defaultValue = null;
		internal System.Nullable<int> maxSize;
		internal int rank = System.Int32.MaxValue;
		internal FileFormat format;
		internal System.Nullable<System.DateTime> dateTime_minValue;
		internal System.Nullable<System.DateTime> dateTime_maxValue;
		internal bool dateOnly;
		internal bool hourOnly;
		internal bool timeZoneInvariant;
		internal string dateTime_format;
		internal System.Nullable<double> doubleField_minValue;
		internal System.Nullable<double> doubleField_maxValue;
		internal System.Nullable<decimal> decimalField_minValue;
		internal System.Nullable<decimal> decimalField_maxValue;
		internal System.Nullable<int> intField_minValue;
		internal System.Nullable<int> intField_maxValue;
		internal int stringField_minLength;
		internal int stringField_maxLength;
		internal bool isDeleted = false;
		internal string version = "";
        internal bool constrainedByInheritance = false;
        internal bool deleteCascade = true;
		internal string reverseVersion = "";

		/// <summary>
		/// MemberwiseClone makes a shallow copy. Value and nullable fields are copied, but
		/// parsedDefaultValue, dataType, stateKind and format still refer to the same objects as
		/// the original. Changes made through those references are visible in both copies.
		/// </summary>
		public object Clone ()
		{
			//**********************************************************//
			//* Clone this object                                    **//
			//**********************************************************//

			PropertyContent item = (PropertyContent)this.MemberwiseClone ();
			return item;
		}
	}

	/// <summary>
	/// This class contains the information to handle the Contributor
	/// data for serialization and cache action.
	/// </summary>
	internal class ContributorContent : ICloneable
	{
		//*** Instance of the object containing the data
		internal bool isDeleted = true;

		/// <summary>
		/// Shallow copy of the deleted flag. Note that a new ContributorContent starts with
		/// isDeleted set to true.
		/// </summary>
		public object Clone ()
		{
			//**********************************************************//
			//* Clone this object                                    **//
			//**********************************************************//

			ContributorContent item = (ContributorContent)this.MemberwiseClone ();
			return item;
		}
	}

	/// <summary>
	/// This class contains the information to handle the NodeSet
	/// data for serialization and cache action.
	/// </summary>
	internal class NodeSetContent : ICloneable
	{
		//*** Instance of the object containing the data
		public string name;
		/// <summary>
		/// The version is held as a 64-bit integer, so callers must not narrow it to int.
		/// </summary>
		public long version;             // version number as a Long Integer

		/// <summary>
		/// Shallow copy: name refers to the same string as the original and version is copied by
		/// value, so a clone can be changed without touching the cached item.
		/// </summary>
		public object Clone()
		{
			//**********************************************************//
			//* Clone this object                                    **//
			//**********************************************************//

			NodeSetContent nsItem = (NodeSetContent)this.MemberwiseClone();
			return nsItem;
		}

	}
}
