/*
 * Carries a service, role, request type and request payload as a serializable value, and converts
 * it to and from XML. One XmlSerializer, shared by all instances, does the conversion. Serialize
 * writes a clone of the instance, and Deserialize reads such XML back into a new instance.
 */
#region Using Directives.
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
#endregion Using Directives.

namespace Norrizo.Ralvivia.Communication
{
	/// <summary>
	/// Holds a Request, as described by an XmlDcument.
	/// </summary>
	[Serializable]
	public class NodeChangeRequest : ICloneable
	{
		#region Private Members
		/// <summary>
		/// Built once for the type and shared by Serialize and Deserialize, so no serializer is
		/// constructed per call.
		/// </summary>
		private static XmlSerializer serializer = new XmlSerializer(typeof(NodeChangeRequest));

		public string Service;
		public string Role;
		public string RequestType;
		public string Request;
		#endregion Private Members

		#region Public Methods
		/// <summary>
		/// Default constructor.
		/// </summary>
		public NodeChangeRequest()
		{
		}

		public NodeChangeRequest(string service, string role, string requestType, string request)
		{
			this.Service = service;
			this.Role = role;
			this.RequestType = requestType;
			this.Request = request;
		}
		/// <summary>
		/// Serializes the NodeChangeRequest, as defined by the [UpdateServiceDescriptionProtocol v1.0]
		/// </summary>
		/// <returns>An XML string representing the NodeChangeRequest.</returns>
		public string Serialize()
		{
			// Serializes a memberwise clone; the fields are all strings, so the clone holds the
			// same values as this instance at the time of the call.
			NodeChangeRequest request = (NodeChangeRequest)this.Clone();

			StringWriter writer = new StringWriter(new StringBuilder());
			try
			{
				serializer.Serialize(writer, request);
			}
			catch (Exception)
			{
				throw;
			}

			return writer.ToString();
		}
		#endregion Public Methods

		#region Public Static Methods.
		/// <summary>
		/// Desirializes a NodeChangeRequest specified by its XML representation.
		/// </summary>
		/// <param name="request">An XML representation of the NodeChangeRequest</param>
		/// <returns>The deserialized NodeChangeRequest.</returns>
		public static NodeChangeRequest Deserialize(string request)
		{
			StringReader reader = new StringReader(request);
			try
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs are prohibited and no resolver is set, so input containing a DOCTYPE makes
				// the reader throw instead of expanding entities or fetching external resources.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader xmlReader = XmlReader.Create(reader, settings))
				{
					return (NodeChangeRequest)(serializer.Deserialize(xmlReader));
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion Public Static Methods

		#region ICloneable Members

		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion

		public override string ToString()
		{
			string str = "NodeChangeRequest{";
			str += "Service = '" + Service + "';";
			str += "Role = '" + Role + "';";
			// Request, the payload, is left out of this text.
			str += "RequestType = '" + RequestType + "'";
			str += "}";
			return str;
		}
	}
}
