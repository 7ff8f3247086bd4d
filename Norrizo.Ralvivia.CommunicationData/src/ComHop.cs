/*
 * Holds the code of a parent kind so that a contributor link between kinds can be written to XML,
 * read back and applied again. New reads the parent's code under a transaction.
 * ToHeapObtainableParent later resolves that code in a node set and adds the found kind to the
 * child heap kind's contributor kinds. ReadXml and WriteXml use a Contributor element that carries
 * the code in a ParentKindCode attribute.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Xml.Schema;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// A XML serializable class that holds the properties of a contributor kind.
	/// </summary>
	[Serializable]
	public class ComHop
	{
		[XmlAttribute("ParentKind")]
		public string ParentKindCode;

		private ComHop() { }

		internal ComHop(XmlReader reader)
		{
			ReadXml(reader);
		}

		private ComHop(Kind parent, BaseTransaction transaction)
		{
			ParentKindCode = parent.GetCode(transaction);
		}

		internal static ComHop New(Kind parent, BaseTransaction transaction)
		{
			return new ComHop(parent, transaction);
		}

		internal void ToHeapObtainableParent(HeapKind childKind, NodeSet nodeSet, BaseTransaction transaction)
		{
			// The code is looked up again at this point, so the parent kind must already exist in
			// the given node set.
			childKind.GetContributorKinds(transaction).Add(nodeSet.FindKind(ParentKindCode, transaction), transaction);
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			if (reader.MoveToContent() == XmlNodeType.Element &&
				(reader.LocalName == "Contributor"))
			{
				ParentKindCode = reader["ParentKindCode"];
				// Read moves past the element so the next reader starts at the following node; if
				// the current node is not a Contributor element, nothing is consumed and
				// ParentKindCode is left unset.
				reader.Read();
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Contributor");
			writer.WriteAttributeString("ParentKindCode", ParentKindCode);
			writer.WriteEndElement();
		}
	}
}
