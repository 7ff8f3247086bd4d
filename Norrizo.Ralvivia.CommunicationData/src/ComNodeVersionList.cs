/*
 * Keeps a per-role record of which reference data nodes a client holds and at which version, and
 * uses it to compute a login delta. Save builds the record from live nodes inside a read
 * transaction and writes it as XML, gzipped when the path ends in .gz or .gz~; Load reads such a
 * file back through ReadXml. ComputeDelta compares the recorded Guid-to-version pairs with the
 * current nodes, fills the insert, update and delete arrays of a LoginDeltaResponse, and reports
 * whether any inserted or updated node belongs to a structure kind. The Length attribute written
 * by WriteXml is what lets ReadXml size its array before reading the entries.
 */
using System;
using Norrizo.Ralvivia.Data;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using Norrizo.Ralvivia.Multithreading;
using System.Collections.Generic;
using System.Globalization;
using Norrizo.Tools.Common;




namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Holds one ComNodeVersion per reference data node plus the role's Guid; an instance is either
    /// built from live nodes for Save or filled by ReadXml during Load.
    /// </summary>
    [Serializable]
    public class ComNodeVersionList
    {
        /// <summary>
        /// Compression level given to GZipOutputStream when Save writes a .gz file.
        /// </summary>
        const int defaultCompressionLevel = 8;
        const string cstRootElement = "NodeVersionList";
        const string cstRoleAttribute = "Role";
        const string cstLengthAttribute = "Length";

        private ComNodeVersion[] nodeVersions;
        private Guid roleGuid;
        /// <summary>
        /// Set only by the node-based constructor; a list obtained through Load keeps it null, so
        /// WriteXml then names the role by its Guid.
        /// </summary>
        private string roleStringId; // = null

        private ComNodeVersionList() { }

        /// <summary>
        /// Captures the Guid and version of every node enumerated; the role node is required
        /// because its Guid is what identifies the dictionary in the file.
        /// </summary>
        private ComNodeVersionList(IEnumerable<Node> referenceDataNodes, HeapNode roleNode, BaseTransaction transaction)
        {
            if (roleNode == null)
            {
                throw new ArgumentNullException("roleNode", "A role node is needed to identify the Reference Data Dictionary");
            }

            List<ComNodeVersion> nodeVersionsList = new List<ComNodeVersion>();
            foreach (Node referenceDataNode in referenceDataNodes)
            {
                nodeVersionsList.Add(new ComNodeVersion(referenceDataNode));
            }
            nodeVersions = nodeVersionsList.ToArray();
            roleGuid = roleNode.Guid;
            // GetStringIdentifier needs the transaction, which is why Save opens one just around
            // this constructor.
            roleStringId = roleNode.GetStringIdentifier(null, transaction);
        }

        /// <summary>
        /// This method check if the reference dictionary file has to be updated and if the RDD change or the structure data
        /// </summary>
        /// <param name="nodeSet"></param>
        /// <param name="referenceDataNodes"></param>
        /// <param name="dictionaryFilePath"></param>
        /// <param name="loginDeltaResponse"></param>
        /// <returns>true if structures data change</returns>
        public static bool ComputeDelta(NodeSet nodeSet, IEnumerable<Node> referenceDataNodes, string dictionaryFilePath, ref LoginDeltaResponse loginDeltaResponse)
        {
            // Load throws FileNotFoundException when the dictionary file is missing, before any
            // comparison takes place.
            ComNodeVersionList dictionary = ComNodeVersionList.Load(dictionaryFilePath);
            return dictionary.ComputeDelta(nodeSet, referenceDataNodes, ref loginDeltaResponse);
        }

        /// <summary>
        /// Method that compute the delta of node to send to the client
        /// </summary>
        /// <param name="nodeSet"></param>
        /// <param name="referenceDataNodes"></param>
        /// <returns>true if the structure data in external Dseta have changed</returns>
        public bool ComputeDelta(NodeSet nodeSet, IEnumerable<Node> referenceDataNodes, ref LoginDeltaResponse loginDeltaResponse)
        {
            // Example: recorded {A:3, B:5} and current {A:4, C:1} give update A (version changed),
            // insert C (unknown Guid) and delete B (no longer present); nodes whose version is
            // unchanged appear in no list.
            bool hasStructureDataChanged = false;
            Dictionary<Guid, Node> guidsAndVersionsFound = getGuidsAndVersions(referenceDataNodes);
            // Both sides are keyed by Guid; Dictionary.Add throws ArgumentException if either the
            // recorded list or the current nodes contain the same Guid twice.
            Dictionary<Guid, long> refDataVersions = getGuidsAndVersions();
            List<Node> referencesToInsert = new List<Node>();
            List<Node> referencesToUpdate = new List<Node>();
            List<Guid> referencesToDelete = new List<Guid>();
            // The transaction is only needed for the kind lookups in isStructureDataNode; the
            // delete pass runs after it closes because it just compares keys.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {

                foreach (Guid guidFound in guidsAndVersionsFound.Keys)
                {
                    if (!refDataVersions.ContainsKey(guidFound))
                    {
                        // The guid has not been found in the recorded dictionary, then it's a new one
                        Node nodeToInsert = guidsAndVersionsFound[guidFound];
                        referencesToInsert.Add(nodeToInsert);
                        // The check short-circuits once a structure node has been seen, so later
                        // nodes skip the kind lookup.
                        if (!hasStructureDataChanged &&
                            isStructureDataNode(nodeToInsert, transaction))
                        {
                            hasStructureDataChanged = true;
                        }
                    }
                    else if (refDataVersions[guidFound] != guidsAndVersionsFound[guidFound].Version)
                    {
                        // The guid has been found in recorded, but with another version, then it's an updated node
                        Node nodeToUpdate = guidsAndVersionsFound[guidFound];
                        referencesToUpdate.Add(nodeToUpdate);
                        if (!hasStructureDataChanged &&
                            isStructureDataNode(nodeToUpdate, transaction))
                        {
                            hasStructureDataChanged = true;
                        }
                    }
                }
            }
            // Deleted Guids never set hasStructureDataChanged, since only inserted and updated
            // nodes are classified.
            foreach (Guid refDataGuid in refDataVersions.Keys)
            {
                if (!guidsAndVersionsFound.ContainsKey(refDataGuid))
                {
                    // The recorded guid hasn't be found in guids, then it has been deleted
                    referencesToDelete.Add(refDataGuid);
                }
            }
            // Overwrites the three reference arrays of the passed response; VolatilesToInsert is
            // left as it was.
            loginDeltaResponse.ReferencesToInsert = referencesToInsert.ToArray();
            loginDeltaResponse.ReferencesToUpdate = referencesToUpdate.ToArray();
            loginDeltaResponse.ReferencesToDelete = referencesToDelete.ToArray();
            return hasStructureDataChanged;
        }


        /// <summary>
        /// Convert the recorded ComNodeVersions in a dictionary with the Guid as the key
        /// </summary>
        /// <returns></returns>
        private Dictionary<Guid, long> getGuidsAndVersions()
        {
            Dictionary<Guid, long> guidsAndVersions = new Dictionary<Guid, long>();
            foreach (ComNodeVersion nodeVersion in nodeVersions)
            {
                guidsAndVersions.Add(nodeVersion.Guid, nodeVersion.Version);
            }
            return guidsAndVersions;
        }
        /// <summary>
        /// Convert referenceDataNodes in a dictionary with the Guid as the key
        /// </summary>
        /// <param name="referenceDataNodes"></param>
        /// <returns></returns>
        private Dictionary<Guid, Node> getGuidsAndVersions(IEnumerable<Node> referenceDataNodes)
        {
            Dictionary<Guid, Node> guidsAndVersions = new Dictionary<Guid,Node>();
            foreach (Node refDataNode in referenceDataNodes)
            {
                guidsAndVersions.Add(refDataNode.Guid, refDataNode);
            }
            return guidsAndVersions;
        }

        private bool isStructureDataNode(Node node, BaseTransaction transaction)
        {
            // Classifies by the code of the base kind returned for the node's kind; any of the
            // eight codes below marks structure data.
            switch (node.GetKind(transaction).GetBaseKind(transaction).GetCode(transaction))
            {
                case "Kind":
                case "Property":
                case "InheritanceLayer":
                case "DsetaClass":
                case "ContributionLink":
                case "KeyKind":
                case "LinkBetweenModeAndCore":
                case "KeyKindConstraint":
                    return true;
                default:
                    return false;
            }
        }



        public static ComNodeVersionList Load(string fileName)
        {
            ComNodeVersionList dictionary = null;

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(fileName + " does not exist");
            }

            // FileShare.ReadWrite lets other handles keep the file open for reading or writing
            // while it is loaded.
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                // A case-insensitive .gz or .gz~ suffix selects gzip decompression; any other name
                // is read as plain XML.
                if (fileName.ToLower().EndsWith(".gz") || fileName.ToLower().EndsWith(".gz~"))
                {
                    stream = new GZipInputStream(stream);
                }
                XmlTextReader xtr = new XmlTextReader(stream);
                // A null resolver keeps the reader from fetching external DTDs or entities.
                xtr.XmlResolver = null;
                dictionary = new ComNodeVersionList();
                dictionary.ReadXml(xtr);
            }
            finally
            {
                // Closes the outermost stream, which is the GZipInputStream over the file when
                // gzip was chosen.
                stream.Close();
            }
            return dictionary;
        }


        public static void Save(NodeSet nodeSet, IEnumerable<Node> referenceDataNodes, string filePath, HeapNode roleNode)
        {
            // File.Create truncates an existing file, so the previous dictionary is replaced.
            Stream stream = File.Create(filePath);
            try
            {
                if (filePath.ToLower().EndsWith(".gz") || filePath.ToLower().EndsWith(".gz~"))
                {
                    GZipOutputStream gzipStream = new GZipOutputStream(stream);
                    gzipStream.SetLevel(defaultCompressionLevel);
                    stream = gzipStream;
                }
                ComNodeVersionList rdd = null;
                // The transaction spans only the construction, where node versions and the role's
                // string id are read.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
                {
                    rdd = new ComNodeVersionList(referenceDataNodes, roleNode, transaction);
                }
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.Indent = true;
                writerSettings.IndentChars = "\t";
                writerSettings.NewLineChars = Environment.NewLine;
                // Disposing the writer inside the try pushes the XML into the stream before the
                // finally block closes it; closing the gzip stream also writes its trailer.
                using (XmlWriter w = XmlWriter.Create(stream, writerSettings))
                {
                    rdd.WriteXml(w);
                }
            }
            finally
            {
                stream.Flush();
                stream.Close();
            }
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == cstRootElement)
            {
                // Role must parse as a Guid and Length as an invariant-culture integer; exactly
                // Length ComNodeVersion entries are then read in order.
                roleGuid = new Guid(reader[cstRoleAttribute]);
                int length = int.Parse(reader[cstLengthAttribute], CultureInfo.InvariantCulture);
                nodeVersions = new ComNodeVersion[length];
                // Steps off the root element onto its first child, where the first entry is read.
                reader.Read();
                for (int i = 0; i < length; i++)
                {
                    nodeVersions[i] = new ComNodeVersion();
                    nodeVersions[i].ReadXml(reader);
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            int width = 70;

            // The header is a block of comments padded to 70 characters, with the generation day
            // in local time as yyyy/MM/dd; ReadXml passes over comments through MoveToContent.
            writer.WriteComment("".PadRight(width));
            string line = "  Reference Data Dictionary for the role " + (roleStringId ?? roleGuid.ToString());
            writer.WriteComment(line.PadRight(width));
            line = "  Generated on " + DateTime.Now.ToString("yyyy/MM/dd");
            writer.WriteComment(line.PadRight(width));
            writer.WriteComment("".PadRight(width));
            writer.WriteStartElement(cstRootElement);
            writer.WriteAttributeString(cstRoleAttribute, roleGuid.ToString());
            // Written so ReadXml can allocate the array before reading the entries.
            writer.WriteAttributeString(cstLengthAttribute, nodeVersions.Length.ToString(CultureInfo.InvariantCulture));
            foreach (ComNodeVersion nodeVersion in nodeVersions)
            {
                nodeVersion.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
