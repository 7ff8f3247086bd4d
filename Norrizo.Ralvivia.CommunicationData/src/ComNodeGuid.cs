/*
 * Carries a node's guid, kind code and string identifier in a form that can be serialized. It is
 * filled either from a live NodeGuid or from a NodeGuid XML element. ToNodeGuid resolves the kind
 * code in a NodeSet to build a NodeGuid again. An empty guid with no kind code is the only
 * combination accepted without a kind; both directions throw for any other guid that lacks one.
 * Equality and hashing look only at the guid.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Xml.Schema;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// A XML serializable class that holds <see cref="NodeGuid"/> properties.
	/// </summary>
	[Serializable]
	public class ComNodeGuid
	{
		[XmlElement("PkString")]
		public string StringId;

		public Guid Guid;

		public string KindCode;

		public ComNodeGuid(Guid guid, string kindCode, string pkString)
		{
			// Only the public constructor rejects a missing kind code; the internal constructors
			// can leave it empty for Guid.Empty.
			if (string.IsNullOrEmpty(kindCode))
				throw new ArgumentException("Kind code can not be null");

			Guid = guid;
			KindCode = kindCode;
			StringId = pkString;
		}

		internal ComNodeGuid() { }

		internal ComNodeGuid(XmlReader reader)
		{
			ReadXml(reader);
		}

		internal ComNodeGuid(NodeGuid nodeGuid, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
		{
			Guid = nodeGuid.Guid;
			StringId = nodeGuid.GetStringIdentifier(knownStringIdentifiers, transaction);
			// A node guid with no kind is accepted only for Guid.Empty, so every non-empty guid
			// built here has a kind code.
			if (nodeGuid.Kind != null)
				KindCode = nodeGuid.Kind.GetCode(transaction);
			else if (Guid!=Guid.Empty)
				throw new ArgumentNullException("kind code cannot be null in comnodeGuid");
		}

		/// <summary>
		/// Converts this serializable NodeGuid to an instanciable NodeGuid
		/// </summary>
		/// <param name="nodeSet"></param>
		/// <returns></returns>
		public NodeGuid ToNodeGuid(NodeSet nodeSet, bool exists, BaseTransaction transaction)
		{
			if (!string.IsNullOrEmpty(KindCode))
			{
				Kind kind = nodeSet.FindKind(KindCode, transaction);

				// The exists flag selects GetDetached or Get; FullComNode.setChildren always
				// passes true.
				if (!exists)
				{
					return NodeGuid.GetDetached(Guid, kind);
				}
				else
				{
					return NodeGuid.Get(Guid, kind, true, transaction);
				}

			}
			else if (Guid == Guid.Empty)
			{
				// An empty guid without a kind code is rebuilt with a null kind.
				return NodeGuid.Get(Guid, null, transaction);
			}
			else
				throw new ArgumentNullException("kindCode cannot be null in ComNodeGuid");
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ComNodeGuid otherNodeGuid = (ComNodeGuid)obj;
			// Only the guid is compared, so two instances with the same guid but different
			// KindCode or StringId are equal, consistent with GetHashCode.
			return Guid.Equals(otherNodeGuid.Guid);
		}

		public override int GetHashCode()
		{
			return Guid.GetHashCode();
		}

		public override string ToString()
		{
			if (!string.IsNullOrEmpty(StringId))
				return StringId;
			else
				return KindCode + "(unloaded " + Guid.ToString().Substring(0, 4) + "...)";
		}

		internal static ComNodeGuid FromNodeGuid(NodeGuid nodeGuid, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
		{
			return new ComNodeGuid(nodeGuid, knownStringIdentifiers, transaction);
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			if (reader.MoveToContent() == XmlNodeType.Element &&
				(reader.LocalName == "NodeGuid"))
			{
				StringId = reader["StringId"];
				// The Guid attribute must be present and well formed, because the Guid constructor
				// throws on a null or unparseable string.
				Guid = new Guid(reader["Guid"]);
				KindCode = reader["KindCode"];
				reader.Read();
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("NodeGuid");
			writer.WriteAttributeString("StringId", StringId);
			writer.WriteAttributeString("Guid", Guid.ToString());
			writer.WriteAttributeString("KindCode", KindCode);
			writer.WriteEndElement();
		}
	}
}
