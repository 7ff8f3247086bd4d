/*
 * Converts a data key's definition to and from a serializable form that can travel as XML.
 * ToComKey reads a live Key inside a transaction. InsertKey goes the other way: it creates a new
 * Key through NewKey and writes the stored values back onto it. WriteXml and ReadXml store the
 * same values as attributes of one Key element. The Type field drives all four paths and decides
 * which group of prefixed bound fields is meaningful. The other groups are ignored.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;

using Norrizo.Ralvivia.Data;
using Multithreading = Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Instances are plain data holders. Every field is public, and each method reads or writes
    /// these fields according to Type.
    /// </summary>
    [Serializable]
    public class ComKey
    {
        /// <summary>
        /// Each member pairs with one key class in ToComKey and NewKey. The member names are the
        /// text stored in the Type attribute, so renaming one changes the XML format.
        /// </summary>
        public enum KeyType
        {
            String,
            /// <summary>
            /// Rank has no type-specific field, so every path handles only its name, type, headers
            /// and description.
            /// </summary>
            Rank,
            Int,
            AutoIncrement,
            Decimal,
            DateTime,
        }

        /// <summary>
        /// ToComKey fills, InsertKey applies, and WriteXml and ReadXml store only the field group
        /// for this Type.
        /// </summary>
        public KeyType Type;
        public string name;
        public string headerLong;
        public string headerShort;
        public string description;
        /// <summary>
        /// These initial values stay until a converter overwrites them. For example, a Rank key
        /// written and read back still holds 0..256 here.
        /// </summary>
        public int stringKey_minLength = 0;
        public int stringKey_maxLength = 256;
        public int intKey_minValue = 0;
        public int intKey_maxValue = 256;
        /// <summary>
        /// Starts at 1. ToComKey and ReadXml replace it only for AutoIncrement keys.
        /// </summary>
        public int autoIncrementKey_lastValue = 1;
        /// <summary>
        /// Unless they are set, the decimal bounds default to zero and the DateTime bounds to
        /// DateTime.MinValue.
        /// </summary>
        public decimal decimalKey_minValue;
        public decimal decimalKey_maxValue;
        public DateTime dateTimeKey_minValue;
        public DateTime dateTimeKey_maxValue;
        /// <summary>
        /// Accuracy and the time zone flag are meaningful only when Type is DateTime.
        /// </summary>
        public DateTimeKeyAccuracy dateTimeKey_accuracy;
        public bool dateTimeKey_timeZoneInvariant;
        
        /// <summary>
        /// Copies the type-specific bounds out of a data key. Only the fields for the detected type
        /// are set, and the others keep their defaults, such as 0..256 for string and int keys. The
        /// headers are not filled here.
        /// </summary>
        public static ComKey ToComKey(Key dataKey, Multithreading.BaseTransaction transaction)
        {
            // The parameterless constructor leaves every field at its initializer until the type
            // branch below runs.
            ComKey comKey = new ComKey();
            comKey.name = dataKey.GetCode(transaction);
            comKey.description = dataKey.GetDescription(transaction);
            // The first matching is test decides Type. A subclass of several listed key classes
            // would therefore take the branch of the first one checked.
            if (dataKey is StringKey)
            {
                comKey.Type = KeyType.String;
                comKey.stringKey_minLength = ((StringKey)dataKey).GetMinLength(transaction);
                comKey.stringKey_maxLength = ((StringKey)dataKey).GetMaxLength(transaction);
            }
            else if (dataKey is IntKey)
            {
                comKey.Type = KeyType.Int;
                comKey.intKey_minValue = ((IntKey)dataKey).GetMinValue(transaction);
                comKey.intKey_maxValue = ((IntKey)dataKey).GetMaxValue(transaction);
            }
            else if (dataKey is RankKey)
                comKey.Type = KeyType.Rank;
            else if (dataKey is AutoIncrementKey)
            {
                comKey.Type = KeyType.AutoIncrement;
                comKey.autoIncrementKey_lastValue = ((AutoIncrementKey)dataKey).GetLastValue(transaction);
            }
            else if (dataKey is DecimalKey)
            {
                comKey.Type = KeyType.Decimal;
                comKey.decimalKey_minValue = ((DecimalKey)dataKey).GetMinValue(transaction);
                comKey.decimalKey_maxValue = ((DecimalKey)dataKey).GetMaxValue(transaction);
            }
            else if (dataKey is DateTimeKey)
            {
                comKey.Type = KeyType.DateTime;
                comKey.dateTimeKey_minValue = ((DateTimeKey)dataKey).GetMinValue(transaction);
                comKey.dateTimeKey_maxValue = ((DateTimeKey)dataKey).GetMaxValue(transaction);
                comKey.dateTimeKey_accuracy = ((DateTimeKey)dataKey).GetAccuracy(transaction);
                comKey.dateTimeKey_timeZoneInvariant = ((DateTimeKey)dataKey).GetTimeZoneInvariant(transaction);
            }
            else
                throw new NotImplementedException(dataKey.GetType().Name);
            return comKey;
        }

        /// <summary>
        /// Creates a key of Type under the tree kind and applies the stored bounds. Headers are not
        /// applied.
        /// </summary>
        public void InsertKey(TreeKind treeKind, Multithreading.BaseTransaction transaction)
        {
            // NewKey picks the concrete class from Type, so Type must already be set. The is
            // checks below then match the instance just created.
            Key dataKey = NewKey(treeKind, transaction);
            dataKey.SetCode(name, transaction);
            dataKey.SetDescription(description, transaction);
            // Each branch mirrors the matching branch in ToComKey, so a key copied out and
            // inserted again gets the same bounds.
            if (dataKey is StringKey)
            {
                ((StringKey)dataKey).SetMinLength(stringKey_minLength, transaction);
                ((StringKey)dataKey).SetMaxLength(stringKey_maxLength, transaction);
            }
            else if (dataKey is IntKey)
            {
                ((IntKey)dataKey).SetMinValue(intKey_minValue, transaction);
                ((IntKey)dataKey).SetMaxValue(intKey_maxValue, transaction);
            }
            else if (dataKey is RankKey)
            {
                /* Nothing to do, no specific trees parameters*/
            }
            else if (dataKey is AutoIncrementKey)
                ((AutoIncrementKey)dataKey).SetLastValue(autoIncrementKey_lastValue, transaction);
            else if (dataKey is DecimalKey)
            {
                ((DecimalKey)dataKey).SetMinValue(decimalKey_minValue, transaction);
                ((DecimalKey)dataKey).SetMaxValue(decimalKey_maxValue, transaction);
            }
            else if (dataKey is DateTimeKey)
            {
                ((DateTimeKey)dataKey).SetMinValue(this.dateTimeKey_minValue, transaction);
                ((DateTimeKey)dataKey).SetMaxValue(this.dateTimeKey_maxValue, transaction);
                ((DateTimeKey)dataKey).SetAccuracy(this.dateTimeKey_accuracy, transaction);
                ((DateTimeKey)dataKey).SetTimeZoneInvariant(this.dateTimeKey_timeZoneInvariant, transaction);
            }
            else
                throw new NotImplementedException(dataKey.GetType().Name);
        }

        /// <summary>
        /// Maps Type to its key class and creates it under treeKind in the transaction. A value
        /// outside the six members, such as (KeyType)6, reaches default and throws with "6" as the
        /// message.
        /// </summary>
        private Key NewKey(TreeKind treeKind, Multithreading.BaseTransaction transaction)
        {
            switch (Type)
            {
                case KeyType.String:
                    return new StringKey(treeKind, transaction);
                case KeyType.Int:
                    return new IntKey(treeKind, transaction);
                case KeyType.Rank:
                    return new RankKey(treeKind, transaction);
                case KeyType.AutoIncrement:
                    return new AutoIncrementKey(treeKind, transaction);
                case KeyType.Decimal:
                    return new DecimalKey(treeKind, transaction);
                case KeyType.DateTime:
                    return new DateTimeKey(treeKind, transaction);
                default:
                    throw new NotImplementedException(Type.ToString());
            }
        }

        /// <summary>
        /// Used by ToComKey, which fills the fields itself.
        /// </summary>
        internal ComKey()
        {
        }

        /// <summary>
        /// Builds a ComKey directly from the reader's current element by way of ReadXml.
        /// </summary>
        internal ComKey(XmlReader reader) { ReadXml(reader); }

        public XmlSchema GetSchema()
        {
            // No schema is supplied.
            return null;
        }

        /// <summary>
        /// Acts only when the reader's content is a Key element. Otherwise every field keeps its
        /// value, and the reader has only been moved to content.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Key")
            {
                // The indexer returns null for a missing attribute, so a missing name, header or
                // description becomes null.
                name = reader["Name"];
                // Enum.Parse throws if Type is missing or not a KeyType name.
                Type = (KeyType) Enum.Parse(typeof(KeyType), reader["Type"]);
                headerLong = reader["HeaderLong"];
                headerShort = reader["HeaderShort"];
                description = reader["Description"];
                // Only the attributes of the current Type are read, matching what WriteXml writes.
                // A Rank key reads none of them.
                if (Type == KeyType.String)
                {
                    // The bounds are parsed with the invariant culture to match WriteXml, so a
                    // decimal like 1.5 round-trips the same way on every locale.
                    stringKey_minLength = int.Parse(reader["MinLength"], CultureInfo.InvariantCulture);
                    stringKey_maxLength = int.Parse(reader["MaxLength"], CultureInfo.InvariantCulture);
                }
                else if (Type == KeyType.Int)
                {
                    // int.Parse throws on a missing or non-integer attribute. Fields read before
                    // that point keep their new values.
                    intKey_minValue = int.Parse(reader["MinValue"], CultureInfo.InvariantCulture);
                    intKey_maxValue = int.Parse(reader["MaxValue"], CultureInfo.InvariantCulture);
                }
                else if (Type == KeyType.AutoIncrement)
                    autoIncrementKey_lastValue = int.Parse(reader["LastValue"], CultureInfo.InvariantCulture);
                else if (Type == KeyType.Decimal)
                {
                    // Parsing a decimal keeps its scale, so "1.50" reads back as 1.50.
                    decimalKey_minValue = decimal.Parse(reader["MinValue"], CultureInfo.InvariantCulture);
                    decimalKey_maxValue = decimal.Parse(reader["MaxValue"], CultureInfo.InvariantCulture);
                }
                else if (Type == KeyType.DateTime)
                {
                    // RoundtripKind keeps the DateTimeKind written by the "o" format, so UTC and
                    // local values read back with their original kind.
                    this.dateTimeKey_minValue = DateTime.Parse(reader["MinValue"], null, DateTimeStyles.RoundtripKind);
                    this.dateTimeKey_maxValue = DateTime.Parse(reader["MaxValue"], null, DateTimeStyles.RoundtripKind);
                    // Accuracy is matched by enum name, which is how WriteXml writes it.
                    this.dateTimeKey_accuracy = (DateTimeKeyAccuracy)Enum.Parse(typeof(DateTimeKeyAccuracy), reader["Accuracy"]);
                    // bool.Parse accepts the "True" or "False" text that WriteXml produces.
                    this.dateTimeKey_timeZoneInvariant = bool.Parse(reader["TimeZoneInvariant"]);
                }
                // The element is assumed to have no content; Read moves past it.
                reader.Read();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // Everything is written as attributes of one Key element with no content, which is the
            // shape ReadXml expects.
            writer.WriteStartElement("Key");
            writer.WriteAttributeString("Name", name);
            // Type.ToString() writes the enum name, which is what ReadXml's Enum.Parse expects.
            writer.WriteAttributeString("Type", Type.ToString());
            writer.WriteAttributeString("HeaderLong", headerLong);
            writer.WriteAttributeString("HeaderShort", headerShort);
            writer.WriteAttributeString("Description", description);
            // The branches mirror ReadXml exactly. An attribute added here must also be read
            // there, or it is lost on the way back.
            if (Type == KeyType.String)
            {
                writer.WriteAttributeString("MinLength", stringKey_minLength.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MaxLength", stringKey_maxLength.ToString(CultureInfo.InvariantCulture));
            }
            else if (Type == KeyType.Int)
            {
                writer.WriteAttributeString("MinValue", intKey_minValue.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MaxValue", intKey_maxValue.ToString(CultureInfo.InvariantCulture));
            }
            else if (Type == KeyType.AutoIncrement)
                writer.WriteAttributeString("LastValue", autoIncrementKey_lastValue.ToString(CultureInfo.InvariantCulture));
            else if (Type == KeyType.Decimal)
            {
                // The invariant decimal text keeps trailing zeros, for example 1.50 is written as
                // "1.50".
                writer.WriteAttributeString("MinValue", decimalKey_minValue.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MaxValue", decimalKey_maxValue.ToString(CultureInfo.InvariantCulture));
            }
            else if (Type == KeyType.DateTime)
            {
                // The "o" round-trip format preserves ticks and kind, for example
                // 2000-01-01T00:00:00.0000000Z.
                writer.WriteAttributeString("MinValue", this.dateTimeKey_minValue.ToString("o"));
                writer.WriteAttributeString("MaxValue", this.dateTimeKey_maxValue.ToString("o"));
                writer.WriteAttributeString("Accuracy", this.dateTimeKey_accuracy.ToString());
                // bool.ToString writes "True" or "False", which bool.Parse in ReadXml accepts.
                writer.WriteAttributeString("TimeZoneInvariant", this.dateTimeKey_timeZoneInvariant.ToString());
            }
            // With only attributes written, the element closes in short form, and the single Read
            // in ReadXml steps past it.
            writer.WriteEndElement();
        }
    }
}
