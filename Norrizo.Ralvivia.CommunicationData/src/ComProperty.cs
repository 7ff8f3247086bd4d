using System;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using System.Globalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Xml;
using System.Xml.Schema;
using Attribute = Norrizo.Ralvivia.Data.Attribute;

namespace Norrizo.Ralvivia.CommunicationData
{
	#region ComProperty
	/// <summary>
	/// This class represents a property that is sendable in a communication.
	/// </summary>
	[Serializable()]
	public class ComProperty
	{
		/// <summary>
		/// This enumeration lists the availables types of property.
		/// </summary>
		public enum PropertyType { State, Trigger, Boolean, DateTime, Double, File, Int, Rank, String, Decimal}

		/// <summary>
		/// This field is the type of property.
		/// </summary>
		[XmlAttribute]
		public PropertyType Type;

		/// <summary>
		/// This field is the code byname of the property.
		/// </summary>
		[XmlAttribute]
		public string name;

		/// <summary>
		/// This field is the FileField.Format value of the property.
		/// </summary>
		[XmlAttribute]
		public FileFormat format;
	
		/// <summary>
		/// This field is the Attribute.AllowNull value of the property.
		/// </summary>
		public bool allowsNull;

		/// <summary>
		/// This field is the DefaultValue of the property.
		/// </summary>
		public string defaultValue;

		/// <summary>
		/// This field is the UniqueInKind value of the property.
		/// </summary>
		public bool uniqueInKind;

		/// <summary>
		/// This field is the UniqueInParent value of the property.
		/// </summary>
		public bool uniqueInParent;

		/// <summary>
		/// This field is the rank value of the property.
		/// </summary>
		public int rank;
	
		/// <summary>
		/// This field is the description of the property.
		/// </summary>
		public string description;

		/// <summary>
		/// This field is the state kind code byname of a state.
		/// </summary>
		public string stateKind;

		/// <summary>
		/// This field is the version of the state.
		/// </summary>
		public string version;

		/// <summary>
		/// This field is the reverse version of the state.
		/// </summary>
		public string reverseVersion;

		/// <summary>
		/// This field is the maximum value of the content of the file property.
		/// </summary>
		public int? maxSize;

		/// <summary>
		/// This field is the minimum value of the datetime field.
		/// </summary>
		public DateTime? dateTime_minValue;

		/// <summary>
		/// This field is the maximum value of the datetime field.
		/// </summary>
		public DateTime? dateTime_maxValue;

		/// <summary>
		/// This field indicates if the value of the datetime field contains only a date.
		/// </summary>
		public bool dateOnly;

		/// <summary>
		/// This field indicates if the value of the datetime field contains only a hour.
		/// </summary>
		public bool hourOnly;

		/// <summary>
		/// This field is the format value of the datetime field.
		/// </summary>
		public string dateTime_format;

		/// <summary>
		/// This field is the delete cascade info of the state.
		/// </summary>
		public bool deleteCascade = true;

		/// <summary>
		/// This field is the constrained by inheritance info of the state
		/// </summary>
		public bool constrainedByInheritance = false;

		/// <summary>
		/// This field is the minimum value of the double field.
		/// </summary>
		public double? doubleField_minValue;

		/// <summary>
		/// This field is the maximum value of the double field.
		/// </summary>
		public double? doubleField_maxValue;

		/// <summary>
		/// This field is the time zone invariant value of the datetime field.
		/// </summary>
		public bool timeZoneInvariant = true;

		/// <summary>
		/// This field is the minimum value of the decimal field.
		/// </summary>
		public decimal? decimalField_minValue;

		/// <summary>
		/// This field is the maximum value of the decimal field.
		/// </summary>
		public decimal? decimalField_maxValue;

		/// <summary>
		/// This field is the minimum value of the int field.
		/// </summary>
		public int? intField_minValue;

		/// <summary>
		/// This field is the maximum value of the int field.
		/// </summary>
		public int? intField_maxValue;

		/// <summary>
		/// This field is the minimum length of the string field.
		/// </summary>
		public int stringField_minLength;

		/// <summary>
		/// This field is the maximum length of the string field.
		/// </summary>
		public int stringField_maxLength;

		/// <summary>
		/// Create a ComPropery from the specified Property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <param name="transaction">The current transaction for the database access.</param>
		/// <returns>Return the new ComProperty.</returns>
		internal static ComProperty FromProperty(Property property, BaseTransaction transaction)
		{
			return new ComProperty(property, transaction);
		}

		/// <summary>
		/// Create the new ComProperty.
		/// </summary>
		public ComProperty() { }

		/// <summary>
		/// Create the new ComProperty by reading the stream in the XmlReader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		internal ComProperty(XmlReader reader)
		{
			ReadXml(reader);
		}

		/// <summary>
		/// Create the new ComProperty by reading the property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <param name="transaction">The current transaction.</param>
		private ComProperty(Property property, BaseTransaction transaction)
		{
			name = property.GetCode(transaction);
			// GetPropertyType throws NotImplementedException for any Property subclass it does not
			// list, so a new field type must be added there and in CreateProperty before it can be
			// sent.
			Type = GetPropertyType(property);
			rank = property.GetRank(transaction);
			description = property.GetDescription(transaction);
			
			// Only Attribute subclasses carry null, default and uniqueness settings; for other
			// properties such as triggers these fields keep their defaults and are still written
			// to XML.
			if (property is Attribute)
			{
				allowsNull = ((Attribute)property).GetAllowNull(transaction);
				defaultValue = ((Attribute)property).GetDefaultValue(transaction);
				uniqueInKind = ((Attribute)property).GetUniqueInKind(transaction);
				uniqueInParent = ((Attribute)property).GetUniqueInParent(transaction);

				if (property is State)
				{
					// The state kind is sent by its code, not by reference, so the receiving side
					// must already hold a kind with that code when CreateProperty looks it up.
					stateKind = ((State)property).GetStateKind(transaction).GetCode(transaction);
					version = ((State)property).GetVersion(transaction);
					reverseVersion = ((State)property).GetReverseVersion(transaction);
					deleteCascade = ((State)property).GetDeleteCascade(transaction);
					constrainedByInheritance = ((State)property).GetConstrainedByInheritance(transaction);
				}
				// These checks are independent ifs rather than else-ifs, so a property that is
				// several of these types at once gets every matching group of settings copied.
				if (property is FileField)
				{
					maxSize = ((FileField)property).GetMaxSize(transaction);
					format = ((FileField)property).GetFormat(transaction);
				}
				if (property is DateTimeField)
				{
					DateTimeField dateTimeField = (DateTimeField)property;
					dateTime_minValue = dateTimeField.GetMinValue(transaction);
					dateTime_maxValue = dateTimeField.GetMaxValue(transaction);
					dateOnly = dateTimeField.GetDateOnly(transaction);
					hourOnly = dateTimeField.GetHourOnly(transaction);
					timeZoneInvariant = dateTimeField.GetTimeZoneInvariant(transaction);
					dateTime_format = dateTimeField.GetFormat(transaction);
				}
				if (property is DoubleField)
				{
					doubleField_minValue = ((DoubleField)property).GetMinValue(transaction);
					doubleField_maxValue = ((DoubleField)property).GetMaxValue(transaction);
				}
				if (property is DecimalField)
				{
					decimalField_minValue = ((DecimalField)property).GetMinValue(transaction);
					decimalField_maxValue = ((DecimalField)property).GetMaxValue(transaction);
				}
				if (property is IntField)
				{
					intField_minValue = ((IntField)property).GetMinValue(transaction);
					intField_maxValue = ((IntField)property).GetMaxValue(transaction);
				}
				if (property is StringField)
				{
					stringField_minLength = ((StringField)property).GetMinLength(transaction);
					stringField_maxLength = ((StringField)property).GetMaxLength(transaction);
				}
			}
		}

		/// <summary>
		/// Insert a new property in the database using the current informations.
		/// </summary>
		/// <param name="ownerKind">The kind that will be the parent of the new property.</param>
		/// <param name="transaction">The transaction for database access.</param>
		public void InsertProperty(Kind ownerKind, BaseTransaction transaction)
		{
			// The property must exist before its settings can be applied, and CreateProperty
			// already uses the name and, for a state, the version and reverse version.
			Property prop = CreateProperty(ownerKind, transaction);

			prop.SetRank(rank, transaction);
			prop.SetDescription(description, transaction);
			// The code is set again after creation even though most constructors already received
			// the name; for a state this is the only place the name is applied.
			prop.SetCode(name, transaction);

			if (prop is Attribute)
			{
				((Attribute)prop).SetAllowNull(allowsNull, transaction);
				((Attribute)prop).SetDefaultValue(defaultValue, transaction);
				((Attribute)prop).SetUniqueInKind(uniqueInKind, transaction);
				((Attribute)prop).SetUniqueInParent(uniqueInParent, transaction);

				// Version and reverse version are not set here because CreateProperty already
				// passed them when building the state.
				if (prop is State)
				{
					((State)prop).SetDeleteCascade(deleteCascade, transaction);
					((State)prop).SetConstrainedByInheritance(constrainedByInheritance, transaction);
				}
				if (prop is FileField)
				{
					((FileField)prop).SetMaxSize(maxSize, transaction);
					((FileField)prop).SetFormat(format, transaction);
				}
				if (prop is DateTimeField)
				{
					DateTimeField dateTimeField = (DateTimeField)prop;
					dateTimeField.SetMinValue(dateTime_minValue, transaction);
					dateTimeField.SetMaxValue(dateTime_maxValue, transaction);
					dateTimeField.SetDateOnly(dateOnly, transaction);
					dateTimeField.SetHourOnly(hourOnly, transaction);
					dateTimeField.SetTimeZoneInvariant(timeZoneInvariant, transaction);
					dateTimeField.SetFormat(dateTime_format, transaction);
				}
				if (prop is DoubleField)
				{
					((DoubleField)prop).SetMinValue(doubleField_minValue, transaction);
					((DoubleField)prop).SetMaxValue(doubleField_maxValue, transaction);
				}
				if (prop is DecimalField)
				{
					((DecimalField)prop).SetMinValue(decimalField_minValue, transaction);
					((DecimalField)prop).SetMaxValue(decimalField_maxValue, transaction);
				}
				if (prop is IntField)
				{
					((IntField)prop).SetMinValue(intField_minValue, transaction);
					((IntField)prop).SetMaxValue(intField_maxValue, transaction);
				}
				if (prop is StringField)
				{
					((StringField)prop).SetMinLength(stringField_minLength, transaction);
					((StringField)prop).SetMaxLength(stringField_maxLength, transaction);
				}
			}
		}

		/// <summary>
		/// This function create a new property of the proper type.
		/// </summary>
		/// <param name="ownerKind">The owner kind of the property.</param>
		/// <param name="transaction">The current transaction.</param>
		private Property CreateProperty(Kind ownerKind, BaseTransaction transaction)
		{
			switch (Type)
			{
				case PropertyType.State:
					// FindKind resolves the target kind by the code read from XML; the state is
					// built on the owner kind's NodeSet, so the referenced kind must live in that
					// same set.
					State state = new State(ownerKind, ownerKind.NodeSet.FindKind(stateKind, transaction), version, transaction);
					state.SetReverseVersion(reverseVersion, transaction);
					return state;
				case PropertyType.Trigger:
					return new Trigger(ownerKind, transaction, name);
				case PropertyType.Boolean:
					return new BoolField(ownerKind, transaction, name);
				case PropertyType.Double:
					return new DoubleField(ownerKind, transaction, name);
				case PropertyType.Decimal:
					return new DecimalField(ownerKind, transaction, name);
				case PropertyType.File:
					return new FileField(ownerKind, transaction, name);
				case PropertyType.Int:
					return new IntField(ownerKind, transaction, name);
				case PropertyType.Rank:
					return new RankField(ownerKind, transaction, name);
				case PropertyType.String:
					return new StringField(ownerKind, transaction, name);
				case PropertyType.DateTime:
					return new DateTimeField(ownerKind, transaction, name);
				default:
					// Reached only if a PropertyType value is added to the enum without a matching
					// case here.
					throw new System.NotImplementedException("The '" + Type + "' type has not been managed");
			}
		}

		/// <summary>
		/// This function return the type of a Property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns>Return the type of a Property.</returns>
		private PropertyType GetPropertyType(Property property)
		{
			// State is tested first; the order of these tests decides the type reported for a
			// property that matches more than one of them.
			if (property is State)
				return PropertyType.State;
			else if (property is Trigger)
				return PropertyType.Trigger;
			else if (property is BoolField)
				return PropertyType.Boolean;
			else if (property is DateTimeField)
				return PropertyType.DateTime;
			else if (property is DoubleField)
				return PropertyType.Double;
			else if (property is DecimalField)
				return PropertyType.Decimal;
			else if (property is FileField)
				return PropertyType.File;
			else if (property is IntField)
				return PropertyType.Int;
			else if (property is RankField)
				return PropertyType.Rank;
			else if (property is StringField)
				return PropertyType.String;
			else
				throw new NotImplementedException("This type has not been managed. (" + property.GetType().Name + ")");
		}
		#endregion

		#region Xml Serialization

		/// <summary>
		/// This function returns a schema of the xml serialization. (not implemented)
		/// </summary>
		/// <returns>Returns a schema of the xml serialization.</returns>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// This function deserialize the reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		public void ReadXml(XmlReader reader)
		{
			// If the reader is not positioned on a Property element, nothing is read, the reader
			// does not move and the fields keep their current values.
			if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Property")
			{
				name = reader["Name"];
				// Enum.Parse is case-sensitive here and throws on an unknown type name, so the
				// sender and receiver must share the same PropertyType names.
				Type = (PropertyType)Enum.Parse(typeof(PropertyType), reader["Type"]);
				rank = int.Parse(reader["Rank"], CultureInfo.InvariantCulture);
				description = reader["Description"];
				// The literal "<null>" stands for a null default value, because an XML attribute
				// cannot carry null; a real default of "<null>" would therefore come back as null.
				defaultValue = reader["DefaultValue"] == "<null>" ? null : reader["DefaultValue"];
				allowsNull = bool.Parse(reader["AllowsNull"]);
				uniqueInKind = bool.Parse(reader["UniqueInKind"]);
				uniqueInParent = bool.Parse(reader["UniqueInParent"]);

				// Only the attributes for the declared type are read; the else-if chain must stay
				// in step with the one in WriteXml, or a missing attribute makes bool.Parse or
				// int.Parse throw.
				if (Type == PropertyType.State)
				{
					stateKind = reader["StateKindCode"];
					version = reader["Version"];
					reverseVersion = reader["ReverseVersion"];
					deleteCascade = bool.Parse(reader["DeleteCascade"]);
					constrainedByInheritance = bool.Parse(reader["ConstrainedByInheritance"]);
				}
				else if (Type == PropertyType.File)
				{
					format = (FileFormat)Enum.Parse(typeof(FileFormat), reader["Format"]);
					// Besides "<null>", MaxSize must be an invariant-culture integer, otherwise
					// int.Parse throws.
					if (reader["MaxSize"] == "<null>")
						maxSize = null;
					else
						maxSize = int.Parse(reader["MaxSize"], CultureInfo.InvariantCulture);
				}
				else if (Type == PropertyType.DateTime)
				{
					// The tokens "MinValue" and "MaxValue" map to the DateTimeField limits,
					// matching how WriteXml writes those two values instead of a date.
					if (reader["MinValue"] == "<null>")
						dateTime_minValue = null;
					else if (reader["MinValue"] == "MinValue")
						dateTime_minValue = DateTimeField.MinValue;
					else if (reader["MinValue"] == "MaxValue")
						dateTime_minValue = DateTimeField.MaxValue;
					else
					{
						// First try the round-trip "o" format that WriteXml produces, keeping the
						// DateTime kind; for example "2020-01-31T10:00:00.0000000Z" comes back as
						// UTC.
						try
						{
							dateTime_minValue = DateTime.Parse(reader["MinValue"], null, System.Globalization.DateTimeStyles.RoundtripKind);
						}
						catch
						{
							// Fall back to an invariant-culture parse for values not in round-trip
							// form; if that also fails, a warning is logged and the widest limit
							// is used instead of throwing.
							try
							{
								dateTime_minValue = DateTime.Parse(reader["MinValue"], CultureInfo.InvariantCulture);
							}
							catch
							{
								Log.Warning("DateTime value wrong format", "Property '" + name + "' has wrong format for min value '" + reader["MinValue"] + "'");
								dateTime_minValue = DateTimeField.MinValue;
							}
						}
					}

					if (reader["MaxValue"] == "<null>")
						dateTime_maxValue = null;
					else if (reader["MaxValue"] == "MinValue")
						dateTime_maxValue = DateTimeField.MinValue;
					else if (reader["MaxValue"] == "MaxValue")
						dateTime_maxValue = DateTimeField.MaxValue;
					else
					{
						try
						{
							dateTime_maxValue = DateTime.Parse(reader["MaxValue"], null, System.Globalization.DateTimeStyles.RoundtripKind);
						}
						catch
						{
							try
							{
								dateTime_maxValue = DateTime.Parse(reader["MaxValue"], CultureInfo.InvariantCulture);
							}
							catch
							{
								Log.Warning("DateTime value wrong format", "Property '" + name + "' has wrong format for max value '" + reader["MaxValue"] + "'");
								// A bad upper bound falls back to DateTimeField.MaxValue, so an
								// unreadable value never makes the range narrower.
								dateTime_maxValue = DateTimeField.MaxValue;
							}
						}
					}
					dateOnly = bool.Parse(reader["DateOnly"]);
					hourOnly = bool.Parse(reader["HourOnly"]);
					timeZoneInvariant = bool.Parse(reader["TimeZoneInvariant"]);
					dateTime_format = reader["Format"];
					// An empty Format attribute is read as null, so null and empty string both
					// come back as null.
					if (dateTime_format == "")
						dateTime_format = null;
				}
				else if (Type == PropertyType.Double)
				{
					string minValue = reader["MinValue"];
					if (minValue == "<null>")
						doubleField_minValue = null;
					else if (minValue == "MinValue")
						doubleField_minValue = double.MinValue;
					else if (minValue == "MaxValue")
						doubleField_minValue = double.MaxValue;
					else
						doubleField_minValue = double.Parse(minValue, CultureInfo.InvariantCulture);

					string maxValue = reader["MaxValue"];
					if (maxValue == "<null>")
						doubleField_maxValue = null;
					else if (maxValue == "MinValue")
						doubleField_maxValue = double.MinValue;
					else if (maxValue == "MaxValue")
						doubleField_maxValue = double.MaxValue;
					else
						doubleField_maxValue = double.Parse(maxValue, CultureInfo.InvariantCulture);
				}
				else if (Type == PropertyType.Decimal)
				{
					string minValue = reader["MinValue"];
					if (minValue == "<null>")
						decimalField_minValue = null;
					else if (minValue == "MinValue")
						decimalField_minValue = DecimalField.MinValue;
					else if (minValue == "MaxValue")
						decimalField_minValue = DecimalField.MaxValue;
					else
						decimalField_minValue = decimal.Parse(minValue, CultureInfo.InvariantCulture);

					string maxValue = reader["MaxValue"];
					if (maxValue == "<null>")
						decimalField_maxValue = null;
					else if (maxValue == "MinValue")
						decimalField_maxValue = DecimalField.MinValue;
					else if (maxValue == "MaxValue")
						decimalField_maxValue = DecimalField.MaxValue;
					else
						decimalField_maxValue = decimal.Parse(maxValue, CultureInfo.InvariantCulture);
				}
				else if (Type == PropertyType.Int)
				{
					// Int bounds have no "MinValue" or "MaxValue" tokens; WriteXml writes
					// int.MinValue as a plain number, for example "-2147483648", which int.Parse
					// reads back unchanged.
					if (reader["MinValue"] == "<null>")
						intField_minValue = null;
					else
						intField_minValue = int.Parse(reader["MinValue"], CultureInfo.InvariantCulture);
					if (reader["MaxValue"] == "<null>")
						intField_maxValue = null;
					else
						intField_maxValue = int.Parse(reader["MaxValue"], CultureInfo.InvariantCulture);
				}
				else if (Type == PropertyType.String)
				{
					stringField_minLength = int.Parse(reader["MinLength"], CultureInfo.InvariantCulture);
					stringField_maxLength = int.Parse(reader["MaxLength"], CultureInfo.InvariantCulture);
				}
				// Moves past the Property element, which is expected to have no child content, so
				// the caller's reader is left on the next node.
				reader.Read();
			}
		}

		/// <summary>
		/// This function serialize in the specified XmlWriter.
		/// </summary>
		/// <param name="writer">The XmlWriter to serialize.</param>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Property");
			writer.WriteAttributeString("Name", name);
			writer.WriteAttributeString("Type", Type.ToString());
			writer.WriteAttributeString("Rank", rank.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("Description", description);
			writer.WriteAttributeString("AllowsNull", allowsNull.ToString(CultureInfo.InvariantCulture));
			// Writes "<null>" for a null default so ReadXml can tell it apart from an empty
			// string.
			writer.WriteAttributeString("DefaultValue", defaultValue == null ? "<null>" : defaultValue);
			writer.WriteAttributeString("UniqueInKind", uniqueInKind.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("UniqueInParent", uniqueInParent.ToString(CultureInfo.InvariantCulture));

			// The type-specific attributes follow the same else-if order as ReadXml; an attribute
			// added here must also be read there.
			if (Type == PropertyType.State)
			{
				writer.WriteAttributeString("StateKindCode", stateKind);
				writer.WriteAttributeString("Version", version);
				writer.WriteAttributeString("ReverseVersion", reverseVersion);
				writer.WriteAttributeString("DeleteCascade", deleteCascade.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("ConstrainedByInheritance", constrainedByInheritance.ToString(CultureInfo.InvariantCulture));
			}
			else if (Type == PropertyType.File)
			{
				writer.WriteAttributeString("Format", format.ToString());
				writer.WriteAttributeString("MaxSize", maxSize == null ? "<null>" : maxSize.Value.ToString(CultureInfo.InvariantCulture));
			}
			else if (Type == PropertyType.DateTime)
			{
				string minValue = "";
				if (dateTime_minValue == null)
					minValue = "<null>";
				else if (dateTime_minValue == DateTimeField.MinValue)
					minValue = "MinValue";
				else if (dateTime_minValue == DateTimeField.MaxValue)
					minValue = "MaxValue";
				else
					minValue = dateTime_minValue.Value.ToString("o");

				string maxValue = "";
				if (dateTime_maxValue == null)
					maxValue = "<null>";
				else if (dateTime_maxValue == DateTimeField.MinValue)
					maxValue = "MinValue";
				else if (dateTime_maxValue == DateTimeField.MaxValue)
					maxValue = "MaxValue";
				else
					maxValue = dateTime_maxValue.Value.ToString("o");

				writer.WriteAttributeString("MinValue", minValue);
				writer.WriteAttributeString("MaxValue", maxValue);
				writer.WriteAttributeString("DateOnly", dateOnly.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("HourOnly", hourOnly.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("TimeZoneInvariant", timeZoneInvariant.ToString(CultureInfo.InvariantCulture));
				// Passing a null format writes an empty attribute, which ReadXml turns back into
				// null.
				writer.WriteAttributeString("Format", dateTime_format);
			}
			else if (Type == PropertyType.Double)
			{
				// "R" round-trips the exact double, and the double limits are written as tokens so
				// they are not lost as long digit strings.
				writer.WriteAttributeString("MinValue", doubleField_minValue == null ? "<null>" : doubleField_minValue == double.MinValue ? "MinValue" : doubleField_minValue == double.MaxValue ? "MaxValue" : doubleField_minValue.Value.ToString("R", CultureInfo.InvariantCulture));
				writer.WriteAttributeString("MaxValue", doubleField_maxValue == null ? "<null>" : doubleField_maxValue == double.MinValue ? "MinValue" : doubleField_maxValue == double.MaxValue ? "MaxValue" : doubleField_maxValue.Value.ToString("R", CultureInfo.InvariantCulture));
			}
			else if (Type == PropertyType.Decimal)
			{
				// Decimal bounds that match DecimalField.MinValue or MaxValue are written as
				// tokens; any other value is written as an invariant-culture number.
				writer.WriteAttributeString("MinValue", decimalField_minValue == null ? "<null>" : decimalField_minValue == DecimalField.MinValue ? "MinValue" : decimalField_minValue == DecimalField.MaxValue ? "MaxValue" : decimalField_minValue.Value.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("MaxValue", decimalField_maxValue == null ? "<null>" : decimalField_maxValue == DecimalField.MinValue ? "MinValue" : decimalField_maxValue == DecimalField.MaxValue ? "MaxValue" : decimalField_maxValue.Value.ToString(CultureInfo.InvariantCulture));
			}
			else if (Type == PropertyType.Int)
			{
				writer.WriteAttributeString("MinValue", intField_minValue == null ? "<null>" : intField_minValue.Value.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("MaxValue", intField_maxValue == null ? "<null>" : intField_maxValue.Value.ToString(CultureInfo.InvariantCulture));
			}
			else if (Type == PropertyType.String)
			{
				writer.WriteAttributeString("MinLength", stringField_minLength.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("MaxLength", stringField_maxLength.ToString(CultureInfo.InvariantCulture));
			}
			writer.WriteEndElement();
		}

		#endregion
	}
}
