/*
 * Abstract base of the login responses, which travel as gzipped XML split into fixed-size chunks.
 * On the sending side, the first GetNextChunk call serializes the response inside a read
 * transaction, compresses it and slices it into LoginResponseChunk objects, then hands them out
 * one per call. On the receiving side FromChunkActions joins the chunk contents, picks
 * LoginDeltaResponse or LoginZeroResponse from the Details of the first chunk, and parses the
 * decompressed XML. The XML is a LoginResponseAction element carrying ReferenceDataId and the lazy
 * loading parameters, followed by the subclass content from readSpecificXml and writeSpecificXml.
 */
using System;
using Norrizo.Ralvivia.Data;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using System.Xml;
using ICSharpCode.SharpZipLib.GZip;
using System.IO;

namespace Norrizo.Ralvivia.CommunicationData
{
    public abstract class LoginResponse
    {
        #region Constructors
        protected LoginResponse()
        {
        }

        protected LoginResponse(LazyLoadingParams lazyloadingParams, string referenceDataId)
        {
            LazyloadingParams = lazyloadingParams;
            ReferenceDataId = referenceDataId;
        }
        #endregion
        #region Chunks handling
        /// <summary>
        /// Per-instance cursor state: the chunk list is built once, and the index records how many
        /// chunks have been handed out.
        /// </summary>
        private List<LoginResponseChunk> chunkActions = null;
        private int currentChunkIndex = 0;
        /// <summary>
        /// Each chunk carries at most 131072 bytes (128 KiB) of compressed content.
        /// </summary>
        protected const int chunkLength = 131072;


        public LoginResponseChunk GetNextChunk(NodeSet nodeSet)
        {
            // Serialization happens on the first call only; later calls just return stored chunks,
            // and null once all have been handed out.
            if (currentChunkIndex == 0)
            {
                chunkActions = this.toChunkActions(nodeSet);
            }
            if (currentChunkIndex >= chunkActions.Count)
            {
                return null;
            }
            else
            {
                LoginResponseChunk loginResponseChunk = chunkActions[currentChunkIndex];
                currentChunkIndex++;
                return loginResponseChunk;
            }
        }


        private List<LoginResponseChunk> toChunkActions(NodeSet nodeSet)
        {
            List<LoginResponseChunk> chunkActions = new List<LoginResponseChunk>();
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {
                byte[] content = this.toByteArray(transaction);
                // Example: 300000 compressed bytes give chunks starting at 0, 131072 and 262144,
                // with lengths 131072, 131072 and 37856.
                for (int i = 0; i < content.Length; i += chunkLength)
                {
                    int j;
                    int length = Math.Min(chunkLength, content.Length - i);
                    byte[] chunk = new byte[length];
                    for (j = i; j < (i + length); j++)
                    {
                        chunk[j - i] = content[j];
                    }
                    // j has run to i + length, so each chunk receives its end offset (131072,
                    // 262144 and 300000 in the example) together with the total length.
                    LoginResponseChunk loginResponseChunk = new LoginResponseChunk(Details, j, content.Length, chunk, "");
                    chunkActions.Add(loginResponseChunk);
                }
            }
            return chunkActions;
        }

        private byte[] toByteArray(BaseTransaction transaction)
        {
            MemoryStream memoryStream = new MemoryStream();
            GZipOutputStream gzipStream = new GZipOutputStream(memoryStream);
            gzipStream.SetLevel(defaultCompressionLevel);
            try
            {
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.Indent = true;
                writerSettings.IndentChars = "\t";
                writerSettings.NewLineChars = Environment.NewLine;
                using (XmlWriter w = XmlWriter.Create(gzipStream, writerSettings))
                {
                    this.WriteXml(w, transaction);
                }
            }
            finally
            {
                // The gzip stream is closed before ToArray so its trailer is in the buffer;
                // MemoryStream.ToArray still works after the stream is closed.
                gzipStream.Close();
            }
            return memoryStream.ToArray();
        }

        public static LoginResponse FromChunkActions(IEnumerable<LoginResponseChunk> LoginResponseChunkAction, NodeSet nodeSet, BaseTransaction transaction)
        {
            // Placeholder only; the first chunk's Details replaces it.
            LoginResponseDetails cstLoginResponseType = LoginResponseDetails.LoginZeroOnRequest;
            byte[] responseArray = null;
            int index = 0;
            foreach (LoginResponseChunk loginResponseDeltaChunk in LoginResponseChunkAction)
            {
                if (responseArray == null)
                {
                    cstLoginResponseType = loginResponseDeltaChunk.Details;
                    // The first chunk decides the response type and the buffer size through
                    // TotalLength.
                    responseArray = new byte[loginResponseDeltaChunk.TotalLength];
                }
                // Contents are placed back to back in enumeration order, so the chunks must be
                // supplied in the order they were produced.
                loginResponseDeltaChunk.Content.CopyTo(responseArray, index);
                index += loginResponseDeltaChunk.Content.Length;
            }
            // No chunks at all yield null.
            if (responseArray == null)
            {
                return null;
            }
            else
            {
                LoginResponse loginResponse;
                switch (cstLoginResponseType)
                {
                    case LoginResponseDetails.LoginDelta:
                        loginResponse = new LoginDeltaResponse();
                        break;
                    case LoginResponseDetails.LoginZeroOnRequest:
                    case LoginResponseDetails.LoginZeroOnStructChange:
                    case LoginResponseDetails.LoginZeroOnDiffError:
                        loginResponse = new LoginZeroResponse();
                        break;
                    default:
                        // Any other Details value raises NotImplementedException.
                        throw new NotImplementedException();

                }
                loginResponse.fromByteArray(responseArray, nodeSet, transaction);
                return loginResponse;
            }
        }

        private void fromByteArray(byte[] totalContent, NodeSet nodeSet, BaseTransaction transaction)
        {
            MemoryStream memoryStream = new MemoryStream(totalContent);
            GZipInputStream gzipStream = new GZipInputStream(memoryStream);
            try
            {
                XmlTextReader xmlReader = new XmlTextReader(gzipStream);
                xmlReader.XmlResolver = null;
                // Parsing goes through the subclass's readSpecificXml, which can change nodeSet
                // within the caller's transaction.
                this.ReadXml(xmlReader, nodeSet, transaction);
            }
            finally
            {
                gzipStream.Close();
            }
        }

        #endregion Chunks handling

        #region External format identification
        const string cstRootElement = "LoginResponseAction";
        const string cstLazyLoadingParams = "LazyloadingParams";
        const string cstReferenceDataId = "ReferenceDataId";
        const int defaultCompressionLevel = 8;

        public LoginResponseDetails Details;

        public LazyLoadingParams LazyloadingParams;
        public string ReferenceDataId;


        public void ReadXml(XmlReader reader, NodeSet nodeSet, BaseTransaction transaction)
        {
            // Anything other than a LoginResponseAction element is ignored and leaves the instance
            // unchanged.
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == cstRootElement)
            {
                ReferenceDataId = reader[cstReferenceDataId];
                reader.Read();
                LazyloadingParams = new LazyLoadingParams(reader);
                reader.Read();
                this.readSpecificXml(reader, nodeSet, transaction);
            }
        }

        abstract protected void readSpecificXml(XmlReader reader, NodeSet nodeSet, BaseTransaction transaction);


        /// <summary>
        /// LazyloadingParams must be set, since it is written between the root attribute and the
        /// subclass content.
        /// </summary>
        public void WriteXml(XmlWriter writer, BaseTransaction transaction)
        {
            writer.WriteStartElement(cstRootElement);
            writer.WriteAttributeString(cstReferenceDataId, ReferenceDataId);
            LazyloadingParams.WriteXml(writer);
            this.writeSpecificXml(writer, transaction);
            writer.WriteEndElement();
        }

        abstract protected void writeSpecificXml(XmlWriter writer, BaseTransaction transaction);
        #endregion External format identification
    }
}
