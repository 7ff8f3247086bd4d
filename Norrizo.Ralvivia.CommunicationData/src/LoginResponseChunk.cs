using System;

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// A part of a Login response.
    /// </summary>
    [Serializable]
	public class LoginResponseChunk
	{
        const string cstRootElement = "LoginResponseChunkAction";
        const string cstDetailsAttribute = "Details";
        const string cstLastByteAttribute = "LastByte";
        const string cstTotalLengthAttribute = "TotalLength";
        const string cstContentElement = "Content";
        const string cstCommentElement = "Comment";
        
		/// <summary>
		/// Identify this chunk
		/// </summary>
        public LoginResponseDetails Details;

		/// <summary>
		/// Last byte of the total message reached by this chunk
		/// </summary>
        public int LastByte;

		/// <summary>
		/// Total length of the message
		/// </summary>
        public int TotalLength;

		/// <summary>
		/// Bytes of the message contained in this chunk
		/// </summary>
        public byte[] Content;

		/// <summary>
		/// An optionnal comment string. 
		/// </summary>
        public string Comment;

		/// <summary>
		/// The error encountered
		/// </summary>
        public SerializableException CommException;

        public LoginResponseChunk()
        {
        }

        public LoginResponseChunk(LoginResponseDetails details, int lastByte, int totalLength, byte[] content, string comment)
        {
            this.Details = details;
            this.LastByte = lastByte;
            this.TotalLength = totalLength;
            this.Content = content;
            this.Comment = comment;
        }

		/// <summary>
		/// Tells wether this chunk is the last chunk
		/// </summary>
        public bool IsLastChunk
        {
            get
            {
                // A chunk is last when it reaches the total length. For example, with TotalLength
                // 1000, chunks ending at 400, 800 and 1000 make the third one last. A zero-length
                // message sent as one chunk is last immediately.
                return LastByte == TotalLength;
            }
        }
        
		/// <summary>
		/// Reads this object from an xml reader
		/// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == cstRootElement)
            {
                // Enum.Parse, int.Parse and Convert.FromBase64String throw on missing or malformed
                // values. Unlike in ComKeyKind, these exceptions are not caught.
                this.Details = (LoginResponseDetails)Enum.Parse(typeof(LoginResponseDetails), reader[cstDetailsAttribute]);
                this.LastByte = int.Parse(reader[cstLastByteAttribute], CultureInfo.InvariantCulture);
                this.TotalLength = int.Parse(reader[cstTotalLengthAttribute], CultureInfo.InvariantCulture);
                // Read steps off the root start tag, and MoveToContent skips whitespace so the
                // check below sees the Content element.
                reader.Read();
                reader.MoveToContent();
                // Content and Comment are read only when they appear in this order. If either is
                // absent, its field keeps its prior value.
                if (reader.LocalName == cstContentElement)
                {
                    this.Content = Convert.FromBase64String(reader.ReadElementContentAsString());
                }
                reader.MoveToContent();
                if (reader.LocalName == cstCommentElement)
                {
                    this.Comment = reader.ReadElementContentAsString();
                }
            }
        }

		/// <summary>
		/// Writes this object into an xml writer
		/// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(cstRootElement);
            writer.WriteAttributeString(cstDetailsAttribute, this.Details.ToString());
            // The culture-dependent ToString is used here, while ReadXml parses with
            // InvariantCulture. Round-tripping relies on plain integer formatting.
            writer.WriteAttributeString(cstLastByteAttribute, this.LastByte.ToString());
            writer.WriteAttributeString(cstTotalLengthAttribute, this.TotalLength.ToString());
            // Content must be non-null, since Convert.ToBase64String throws on null.
            writer.WriteElementString(cstContentElement, Convert.ToBase64String(this.Content));
            // CommException is never written or read, so it does not survive an XML round trip.
            writer.WriteElementString(cstCommentElement, this.Comment);
            writer.WriteEndElement();
        }
    }
}
