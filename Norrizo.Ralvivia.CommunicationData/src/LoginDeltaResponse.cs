/*
 * Login response that brings a client's reference data up to date by a delta instead of a full
 * reload. Its four arrays are written in the fixed order delete, insert, update, volatiles, each
 * as an element with a Length attribute, after the common header written by LoginResponse. Reading
 * follows the same order and applies changes to the NodeSet as it goes: Guids to delete are found
 * and deleted, and node sections are converted into nodes, with the update flag set only for
 * ReferencesToUpdate. The lazy loading mode parsed in the header decides which ComNode type each
 * section is read with.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using System.Xml;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Globalization;

namespace Norrizo.Ralvivia.CommunicationData
{

    public class LoginDeltaResponse : LoginResponse
    {
        #region Constructors
        public LoginDeltaResponse()
            : base()
        {
            this.Details = LoginResponseDetails.LoginDelta;
        }
        public LoginDeltaResponse(LazyLoadingParams lazyloadingParams, string referenceDataId)
            : base(lazyloadingParams, referenceDataId)
        {
            this.Details = LoginResponseDetails.LoginDelta;
        }
        public LoginDeltaResponse(Node[] volatilesToInsert, Node[] referencesToInsert, Node[] referencesToUpdate, 
            Guid[] referencesToDelete, LazyLoadingParams lazyloadingParams, string referenceDataId)
            : this(lazyloadingParams, referenceDataId)
        {
            VolatilesToInsert = volatilesToInsert;
            ReferencesToInsert = referencesToInsert;
            ReferencesToUpdate = referencesToUpdate;
            ReferencesToDelete = referencesToDelete;
        }
        #endregion Constructors

        private const string cstVolatilesToInsertElement = "VolatilesToInsert";
        private const string cstReferencesToDeleteElement = "ReferencesToDelete";
        private const string cstReferencesToInsertElement = "ReferencesToInsert";
        private const string cstReferencesToUpdateElement = "ReferencesToUpdate";
        private const string cstGuidElement = "Guid";
        private const string cstLengthAttribute = "Length";

        /// <summary>
        /// String identifiers are never included, both when converting nodes and when writing them.
        /// </summary>
        private const bool cstIncludeStringIds = false;

        public Node[] VolatilesToInsert;
        public Node[] ReferencesToInsert;
        public Node[] ReferencesToUpdate;
        public Guid[] ReferencesToDelete;

        /// <summary>
        /// Each section begins with a Read and MoveToContent; when the element name does not match,
        /// that section is skipped and its array stays null.
        /// </summary>
        protected override void readSpecificXml(XmlReader reader, NodeSet nodeSet, BaseTransaction transaction)
        {
            reader.Read(); // Yes => ReferencesToDelete cstReferencesToDeleteElement
            int arrayLength;
            if (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == cstReferencesToDeleteElement)
            {
                arrayLength = int.Parse(reader[cstLengthAttribute], CultureInfo.InvariantCulture);
                ReferencesToDelete = new Guid[arrayLength];
                reader.Read(); // Get the ReferencesToDelete Content
                List<Node> nodesToDelete = new List<Node>();
                for (int i = 0; i < arrayLength; i++)
                {
                    // Each child is a Guid element; ReadElementString returns its text and moves
                    // past it.
                    string refToDeleteGuid = reader.ReadElementString();
                    ReferencesToDelete[i] = new Guid(refToDeleteGuid);
                    // Nodes are looked up and deleted while the XML is parsed, so reading this
                    // response changes nodeSet before the later sections are read.
                    nodesToDelete.Add(nodeSet.FindNode(ReferencesToDelete[i], transaction));
                }
                nodeSet.Delete(nodesToDelete, transaction);
                // Only a non-empty section has an end tag to step over, because XmlWriter writes
                // an element with no children in the self-closing form, e.g. <ReferencesToDelete
                // Length="0" />.
                if (arrayLength > 0)
                {
                    reader.Read();
                }
            }
            reader.Read(); // Yes => cstReferencesToInsertElement;
            if (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == cstReferencesToInsertElement)
            {
                arrayLength = int.Parse(reader[cstLengthAttribute], CultureInfo.InvariantCulture);
                // Inserted references are converted with update set to false.
                ReferencesToInsert = readNodesArray(reader, nodeSet, cstReferencesToInsertElement, arrayLength, false, transaction);
                if (arrayLength > 0)
                {
                    reader.Read();
                }
            }

            reader.Read(); // Yes => cstReferencesToUpdateElement
            if (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == cstReferencesToUpdateElement)
            {
                arrayLength = int.Parse(reader[cstLengthAttribute], CultureInfo.InvariantCulture);
                // The same conversion with update set to true, for nodes that already exist on the
                // receiving side.
                ReferencesToUpdate = readNodesArray(reader, nodeSet, cstReferencesToUpdateElement, arrayLength, true, transaction);
                if (arrayLength > 0)
                {
                    reader.Read();
                }
            }

            reader.Read(); // Yes => VolatilesToInsert: cstVolatilesToInsertElement
            if (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == cstVolatilesToInsertElement)
            {
                arrayLength = int.Parse(reader[cstLengthAttribute], CultureInfo.InvariantCulture);
                VolatilesToInsert = readNodesArray(reader, nodeSet, cstVolatilesToInsertElement, arrayLength, false, transaction);
            }
        }

        /// <summary>
        /// Reads length node elements after stepping inside the section element, then converts them
        /// all to nodes in one call.
        /// </summary>
        private Node[] readNodesArray(XmlReader reader, NodeSet nodeSet, string name, int length, bool update, BaseTransaction transaction)
        {
            Log.CodeDebug("LoginDeltaResponse.readNodesArray(" + name + ")", "length = '" + length.ToString() + "', update = '" + update.ToString() + "'");
            reader.Read(); // ReferencesToInsert Element

            ComNode[] ComNodes = new ComNode[length];
            for (int i = 0; i < length; i++)
            {
                // Uses the lazy loading mode parsed by the base ReadXml; it must match the mode
                // the writer passed to ComNode.FromNodes, or the elements are read with the wrong
                // type.
                if (LazyloadingParams.LazyLoadingMode == LazyLoadingMode.Off)
                {
                    ComNodes[i] = new ComNode(reader, false);
                }
                else
                {
                    ComNodes[i] = new FullComNode(reader, false);
                }
            }


            if (LazyloadingParams.LazyLoadingMode == LazyLoadingMode.Off)
            {
                return ComNode.ToNodes(ComNodes, update, nodeSet, transaction);
            }
            else
            {
                return FullComNode.ToNodes(ComNodes, update, nodeSet, transaction);
            }

        }

        /// <summary>
        /// Writes the sections in the same order readSpecificXml expects; ReferencesToDelete must
        /// be set, since its Length is read directly.
        /// </summary>
        protected override void writeSpecificXml(XmlWriter writer, BaseTransaction transaction)
        {
            writer.WriteStartElement(cstReferencesToDeleteElement);
            writer.WriteAttributeString(cstLengthAttribute, ReferencesToDelete.Length.ToString());
            foreach (Guid guid in ReferencesToDelete)
            {
                writer.WriteElementString(cstGuidElement, guid.ToString());
            }
            writer.WriteEndElement();

            ComNode[] comNodes = ComNode.FromNodes(ReferencesToInsert, cstIncludeStringIds, LazyloadingParams.LazyLoadingMode, transaction); 
            writer.WriteStartElement(cstReferencesToInsertElement);
            // The Length written is that of the converted array, which is the count readNodesArray
            // will read back.
            writer.WriteAttributeString(cstLengthAttribute, comNodes.Length.ToString());
            foreach (ComNode comNode in comNodes)
            {
                comNode.WriteXml(writer, cstIncludeStringIds);
            }
            writer.WriteEndElement();

            ComNode[] comNodesToUpdate = ComNode.FromNodes(ReferencesToUpdate, cstIncludeStringIds, LazyloadingParams.LazyLoadingMode, transaction); 
            writer.WriteStartElement(cstReferencesToUpdateElement);
            writer.WriteAttributeString(cstLengthAttribute, comNodesToUpdate.Length.ToString());
            foreach (ComNode comNode in comNodesToUpdate)
            {
                comNode.WriteXml(writer, cstIncludeStringIds);
            }
            writer.WriteEndElement();

            ComNode[] comVolatilesNodes = ComNode.FromNodes(VolatilesToInsert, cstIncludeStringIds, LazyloadingParams.LazyLoadingMode, transaction); 
            writer.WriteStartElement(cstVolatilesToInsertElement);
            writer.WriteAttributeString(cstLengthAttribute, comVolatilesNodes.Length.ToString());
            foreach (ComNode comNode in comVolatilesNodes)
            {
                comNode.WriteXml(writer, cstIncludeStringIds);
            }
            writer.WriteEndElement();
        }

        #region Object methods

        /// <summary>
        /// Returns fixed text and shows none of the arrays.
        /// </summary>
        public override string ToString()
        {
            string s = "LoginDeltaResponseAction()";
            return s;
        }

        #endregion
    }
}
