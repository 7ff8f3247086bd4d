/*
 * Carries one named field value across the communication layer and gives it a typed XML form. A
 * value is built from a Field or FieldValue, where Name becomes the field's code in a transaction,
 * or from a plain name and object; ToFieldValue reverses this against a target Kind. WriteXml
 * emits a single FieldValue element whose Name, ValueType and Value attributes hold everything,
 * and ReadXml parses that element back, choosing the conversion from ValueType. Extreme double,
 * decimal and DateTime values travel as the tokens MinValue and MaxValue instead of numbers.
 */
using System;
using Norrizo.Ralvivia.Data;
using System.Xml;
using Norrizo.Ralvivia.Multithreading;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable()]
    public class ComFieldValue
    {
        /// <summary>
        /// Initializes a new instance of the ComFieldValue class.
        /// </summary>
        internal ComFieldValue()
        {
        }

        /// <summary>
        /// Fills the instance through ReadXml, so the reader must be at or before a FieldValue
        /// element; otherwise Name and Value stay unset.
        /// </summary>
        internal ComFieldValue(XmlReader reader)
        {
            ReadXml(reader);
        }

        /// <summary>
        /// Name is the field's code as resolved in the given transaction; ToFieldValue later
        /// resolves it back against a kind's fields.
        /// </summary>
        internal ComFieldValue(FieldValue fieldValue, BaseTransaction transaction)
        {
            Name = fieldValue.Field.GetCode(transaction);
            Value = fieldValue.Value;
        }

        public ComFieldValue(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public ComFieldValue(Field field, object fieldValue, BaseTransaction transaction)
        {
            Name = field.GetCode(transaction);
            Value = fieldValue;
        }

        #region Fields

        [XmlAttribute()]
        public string Name;

        public object Value;

        #endregion

        /// <summary>
        /// Looks Name up in targetKind's fields within the transaction, so the name must be a field
        /// code of that kind; Value is handed on as it is, with no conversion.
        /// </summary>
        public FieldValue ToFieldValue(Kind targetKind, BaseTransaction transaction)
        {
            Field field = targetKind.Fields[Name, transaction];
            return new FieldValue(field, Value, false);
        }

        #region Object methods

        public override string ToString()
        {
            // Quotes non-null values and prints <null> for null, e.g. Qty='5' or Qty=<null>.
            return (Name + "=" + ((Value != null) ? "'" + Value + "'" : "<null>"));
        }

        #endregion

        #region IXmlSerializable Membres

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            const string cstFieldValueElement = "FieldValue";

            // When the reader is not on a FieldValue element, nothing is read and the reader is
            // not moved.
            if (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == cstFieldValueElement)
            {
                this.Name = reader["Name"];
                string valueType = reader["ValueType"];
                string strValue = reader["Value"];
                // Null is decided by ValueType, not by the Value text, so a string whose text is
                // <null> still reads back as that string.
                if (valueType == "<null>")
                {
                    this.Value = null;
                }
                else if (valueType == "System.Boolean")
                {
                    this.Value = bool.Parse(strValue);
                }
                else if (valueType == "System.Int32")
                {
                    this.Value = int.Parse(strValue, CultureInfo.InvariantCulture);
                }
                else if (valueType == "System.Double")
                {
                    // MinValue and MaxValue are the tokens WriteXml emits for the extremes, so
                    // they are matched before numeric parsing.
                    if (strValue == "MinValue")
                    {
                        this.Value = double.MinValue;
                    }
                    else if (strValue == "MaxValue")
                    {
                        this.Value = double.MaxValue;
                    }
                    else
                    {
                        this.Value = double.Parse(strValue, CultureInfo.InvariantCulture);
                    }
                }
                else if (valueType == "System.Decimal")
                {
                    if (strValue == "MinValue")
                    {
                        this.Value = DecimalField.MinValue;
                    }
                    else if (strValue == "MaxValue")
                    {
                        this.Value = DecimalField.MaxValue;
                    }
                    else
                    {
                        this.Value = decimal.Parse(strValue, CultureInfo.InvariantCulture);
                    }
                }
                else if (valueType == "System.String")
                {
                    this.Value = strValue;
                }
                else if (valueType == "System.DateTime")
                {
                    if (strValue == "MinValue")
                    {
                        this.Value = DateTimeField.MinValue;
                    }
                    else if (strValue == "MaxValue")
                    {
                        this.Value = DateTimeField.MaxValue;
                    }
                    else
                    {
                        try
                        {
                            // RoundtripKind keeps the kind written by the o format, e.g. a
                            // trailing Z reads back as a Utc value.
                            this.Value = DateTime.Parse(strValue, null, DateTimeStyles.RoundtripKind);
                        }
                        catch(Exception)
                        {
                            // Text that fails to parse is only logged as a warning, and Value
                            // keeps whatever it held before, so reading goes on.
                            Log.Warning("DateTime value wrong format", "DateTimeField '" + Name + "' has wrong format value '" + strValue + "'"); 
                        }
                    }
                }
                else if (valueType == "System.Byte[]")
                {
                    this.Value = Convert.FromBase64String(strValue);
                }
                else
                {
                    // Any ValueType not listed above stops the read with ArgumentException.
                    throw new ArgumentException("ComFieldValue.ValueType not handled : " + valueType);
                }

                // All data sits in attributes; reading past the element leaves the reader on
                // whatever follows it, ready for the caller.
                reader.MoveToContent();
                reader.Read();

            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("FieldValue");

            writer.WriteAttributeString("Name", Name);
            // ValueType is the CLR full type name, matched exactly by ReadXml; only the types
            // ReadXml lists can be read back, and any other type written here is rejected there
            // with ArgumentException.
            writer.WriteAttributeString("ValueType", Value == null ? "<null>" : Value.GetType().FullName);

            if (Value == null)
            {
                writer.WriteAttributeString("Value", "<null>");
            }
            else
            {
                if (Value is byte[])
                {
                    writer.WriteAttributeString("Value", Convert.ToBase64String((byte[])Value));
                }
                else if(Value is double || Value is double)
                {
                    string s = "";
                    if ((double)Value == double.MinValue)
                    {
                        s = "MinValue";
                    }
                    else if ((double)Value == double.MaxValue)
                    {
                        s = "MaxValue";
                    }
                    else
                    {
                        // R gives round-trippable text, so e.g. 0.1 is written as 0.1 and parses
                        // back to the identical double.
                        s = ((double)Value).ToString("R", CultureInfo.InvariantCulture);
                    }
                    writer.WriteAttributeString("Value", s);
                }
                else if (Value is decimal || Value is decimal)
                {
                    string s = "";
                    if ((decimal)Value == DecimalField.MinValue)
                    {
                        s = "MinValue";
                    }
                    else if ((decimal)Value == DecimalField.MaxValue)
                    {
                        s = "MaxValue";
                    }
                    else
                    {
                        s = ((decimal)Value).ToString(CultureInfo.InvariantCulture);
                    }
                    writer.WriteAttributeString("Value", s);
                }
                else if (Value is DateTime)
                {
                    string s = "";
                    if ((DateTime)Value == DateTimeField.MinValue)
                    {
                        s = "MinValue";
                    }
                    else if ((DateTime)Value == DateTimeField.MaxValue)
                    {
                        s = "MaxValue";
                    }
                    else
                    {
                        // o writes the ISO 8601 round-trip form, including the kind, which ReadXml
                        // parses with RoundtripKind.
                        s = ((DateTime)Value).ToString("o");
                    }
                    writer.WriteAttributeString("Value", s);
                }
                else
                {
                    // Booleans, integers and strings end up here and rely on ToString, e.g. true
                    // is written as True, which bool.Parse accepts.
                    writer.WriteAttributeString("Value", Value.ToString());
                }
            }
            writer.WriteEndElement();
        }
        #endregion
    }
}
