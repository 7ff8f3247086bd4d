/*
 * Records a state's kind code, its version and the codes of a set of parent kinds as a
 * serializable constraint. ToCom fills it from a State and an enumerable of kinds under one
 * transaction. WriteXml joins the parent codes into one comma-separated attribute, and ReadXml
 * splits that attribute back into an array.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// A serializable state kind constraint.
	/// </summary>
	[Serializable]
	public class ComStateKindConstraint
	{
		[XmlElement("StateKindName")]
		public string StateKindCode;

		public string StateVersion;

		public string[] ParentKinds;

		public ComStateKindConstraint() { }

		internal ComStateKindConstraint(XmlReader reader)
		{
			ReadXml(reader);
		}

		public static ComStateKindConstraint ToCom(State state, IEnumerable<Kind> parentKinds, BaseTransaction transaction)
		{
			ComStateKindConstraint me = new ComStateKindConstraint();
			me.StateKindCode = state.GetStateKind(transaction).GetCode(transaction);
			me.StateVersion = state.GetVersion(transaction);

			List<string> parentKindCodes = new List<string>();
			foreach (Kind parent in parentKinds)
			{
				parentKindCodes.Add(parent.GetCode(transaction));
			}
			// Codes keep the order of the enumeration; an empty enumerable gives an empty array,
			// not null.
			me.ParentKinds = parentKindCodes.ToArray();
			return me;
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			if (reader.MoveToContent() == XmlNodeType.Element &&
				(reader.LocalName == "StateKindConstraint"))
			{
				StateKindCode = reader["StateKindCode"];
				StateVersion = reader["StateVersion"];


				string[] parentKinds;
				// A missing or empty attribute yields an empty array, so a null ParentKinds reads
				// back as empty. Example: "A,B" becomes ["A","B"].
				if (!string.IsNullOrEmpty(reader["ParentKinds"]))
				{
					parentKinds = reader["ParentKinds"].Split(',');
				}
				else
					parentKinds = new string[0];

				ParentKinds = parentKinds;

				reader.Read();
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("StateKindConstraint");
			writer.WriteAttributeString("StateKindCode", this.StateKindCode);
			writer.WriteAttributeString("StateVersion", this.StateVersion);

			// The parent kinds are optional
			string parentKinds = "";
			if (ParentKinds!=null)
			{
				foreach (string parent in ParentKinds)
				{
					// A comma goes in front of each code once the string is non-empty, so
					// ["A","B","C"] is written as "A,B,C".
					if (!string.IsNullOrEmpty(parentKinds))
					{
						parentKinds += ",";
					}
					parentKinds += parent;
				}
			}
			writer.WriteAttributeString("ParentKinds", parentKinds);
			writer.WriteEndElement();
		}
	}
}
