/*
 * Turns a selection of nodes, grouped by base kind, into CSV text made of one table per base kind,
 * with the tables joined by newlines. A run starts at CopyToCSV or ExportToCSV, which set the mode
 * and call copyOrExportToCSV. That method resets the shared counters, orders the kinds, then
 * builds and fills a StorageTable for each tree or link kind. Each written row gets a sequential
 * reference number, and referenceNumberDico maps every written node and its one-to-one relatives
 * to that number. Cells that point at other nodes are queued in nodeReferences and filled only
 * after every table exists, so a reference to a row written later still prints that row's number.
 * A path given to SetPath becomes the comment of the next table created and is then cleared.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Collections;
using System.IO;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;

using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace ExternalFunctions {
    /// <summary>
    /// Holds per-run state that copyOrExportToCSV resets at its start. After Dispose,
    /// referenceNumberDico and nodeReferences are null, and copyOrExportToCSV calls Clear on both,
    /// so an instance must not run again once disposed.
    /// </summary>
    public class CopyExportTools : ExternalFunctionTools, IDisposable {
        /// <summary>
        /// Read only to choose the error code, "CopyFailed" or "ExportFailed", when a field turns
        /// up on an unexpected kind in writeOnlyAndHeapsHeaders.
        /// </summary>
        Mode mode; // Copy or Export
        /// <summary>
        /// Incremented before each row is written, so the first row of a run gets 1, and numbering
        /// continues across tables instead of restarting for each one.
        /// </summary>
        int currentReferenceNumber = 0; 
        /// <summary>
        /// Maps each written node, and every one-to-one node reached from it, to its row's
        /// reference number; getNodeNameToWrite reads it to print a number instead of a primary
        /// key.
        /// </summary>
        Dictionary<Node, Int32> referenceNumberDico = new Dictionary<Node, Int32>();
        /// <summary>
        /// Cells holding node references, queued while rows are written and filled in one pass at
        /// the end of copyOrExportToCSV.
        /// </summary>
        List<NodeReference> nodeReferences = new List<NodeReference>();

        /// <summary>
        /// Consumed by the next createBaseTable call, which writes it into that table's comment and
        /// sets it back to null.
        /// </summary>
        string path = null;

        public CopyExportTools(Norrizo.Ralvivia.RuleSetProcessor.IActiveConnection connection) : base(connection) { }

        /// <summary>
        /// Only the first table built after this call gets the path comment; later tables of the
        /// same run get none.
        /// </summary>
        public void SetPath(string path) { this.path = path; }

        /// <summary>
        /// Same work as CopyToCSV; the mode only changes the error code used when an unexpected
        /// field is found.
        /// </summary>
        public string ExportToCSV(NodesCopyList nodesExportList) {
            mode = Mode.Export;
            return copyOrExportToCSV(nodesExportList);
        }

        public string CopyToCSV(NodesCopyList nodesCopyList) {
            mode = Mode.Copy;
            return copyOrExportToCSV(nodesCopyList);
        }
        
        /// <summary>
        /// Order matters. Every row must be written and registered in referenceNumberDico before
        /// the deferred references are resolved, because any node missing from the dictionary at
        /// that point is written as its primary key rather than its row number.
        /// </summary>
        string copyOrExportToCSV(NodesCopyList nodesCopyList) {

            initAttributes();
            // The total over all kinds sizes the progress bar; each fill loop then calls
            // updateProgressBar once per node, including a node that fails or is cancelled.
            int nodesCount = numberOfNodesToCopyOrExport(nodesCopyList);
            initProgressBar(nodesCount);
            // These resets keep reference numbers and pending cells from a previous run on the
            // same instance out of this one.
            currentReferenceNumber = 0;
            referenceNumberDico.Clear();
            nodeReferences.Clear();

            // A new dictionary per run, so getTextToPutInClipboard serializes only the tables
            // built here.
            storageTables = new Dictionary<string, StorageTable>();

            Dictionary<Kind, StorageTable> onlyKindStorageTableDico = new Dictionary<Kind, StorageTable>();

            // NodesByKind must hold at least one key, because allKinds[0] throws on an empty list.
            // The first key enumerated is held aside as the null kind.
            List<Kind> allKinds = new List<Kind>(nodesCopyList.NodesByKind.Keys);
            Kind nullKind = allKinds[0]; // In the case where no node selected, this kind will have a null CSV value
            // Only the remaining kinds are sorted; the read transaction exists just for the
            // comparer and is disposed before any table is filled.
            allKinds.RemoveAt(0); 
            using(ReadableUsableTransaction noUsableTransaction = new ReadableUsableTransaction(writableNodeSet.NodeSet)) {
                allKinds.Sort(new KindAndNodeTopologicalComparer(writableNodeSet.NodeSet, noUsableTransaction));
            }
            // After sorting, the held-aside kind goes back to the front, so it is always processed
            // first whatever the topological order says.
            allKinds.Insert(0, nullKind); // We put again the nullKind first
            int subTreeNumber = 1; // Used for subtable naming

            foreach(Kind baseKind in allKinds) {

                // If a CustomTable contain 2 different child kind, its not a correct behavior
                if(!isNodeListofAUniqueKind(baseKind, nodesCopyList.NodesByKind[baseKind].Keys)) {
                    // Thrown when any node in the group has a base kind different from the key it
                    // is filed under; an empty group passes the check.
                    throw new InsertUpdateFailedException("CopyExportDifferentKindsInCustomTable", baseKind.Code);
                }

                // Writes every row and header for this kind. State cells are only queued at this
                // point, not filled.
                StorageTable storageTable = getStorageTable(baseKind, nodesCopyList.NodesByKind[baseKind], subTreeNumber);
                // Dictionary.Add throws if two kinds produce the same table key.
                storageTables.Add(storageTable.GetTableKey(), storageTable); // We prepare to deliver the copy
                onlyKindStorageTableDico.Add(baseKind, storageTable);
            }

            // Finally, node write have to reference nodes
            foreach(NodeReference postWriteData in nodeReferences) {
                // This runs after every table is built, so a node selected under a kind processed
                // later still resolves to its row number.
                string nodeNameToWrite = getNodeNameToWrite(postWriteData.Node);
                postWriteData.Table.SetValueOnLine(postWriteData.LineNumber, postWriteData.Column, nodeNameToWrite);
            }

            // write storageTable as .csv text
            string textToPutInClipboard = getTextToPutInClipboard();

            // On cancel, the fill loops stop early, and the partial text built so far is still
            // returned.
            if(TaskCanceled) {
                Log.AdminInfo("Copy/Export interrupted by user");
            }
            return textToPutInClipboard;
        }

        /// <summary>
        /// Walks node.Kind.Properties, not the allProperties argument. Field values go straight
        /// into the current last line. State values become deferred references tied to that same
        /// line. For heap nodes the header includes the contributor kind, so it matches the column
        /// created in writeOnlyAndHeapsHeaders.
        /// </summary>
        void fillStorageTableProperties(StorageTable storageTable, Node node, List<Property> allProperties) {

            foreach(Property property in node.Kind.Properties) {
                string value = getPropertyValue(node, property);

                if(property is Field) {
                    storageTable.SetValueOnLastLine(
                        GetBoxedPropertyHeader(property, node is HeapNode ? getContributorKind((HeapNode)node) : null), // LowKeyHeader
                        value
                    );
                }
                else if(property is State) {
                    NodeReference nodeReference = new NodeReference();
                    nodeReference.Node = node[(State)property];
                    nodeReference.Column = GetBoxedPropertyHeader(property, node is HeapNode ? getContributorKind((HeapNode)node) : null);
                    nodeReference.Table = storageTable;
                    // The line index is captured now, while this node's row is the last line, and
                    // is used later when the referenced node's name is known.
                    nodeReference.LineNumber = storageTable.NumberOfLines - 1;
                    nodeReferences.Add(nodeReference);
                }
            }
        }

        /// <summary>
        /// Resulting column order: reference, type and vertex from createBaseTable, then mono
        /// parent, key, the base kind's property headers, and finally the only and heap headers
        /// discovered across all selected nodes.
        /// </summary>
        void fillStorageTableForTreeKind(StorageTable storageTable, TreeKind baseTreeKind, Dictionary<Node, GuiVertex> nodesDico) {
            
            string keyHeader = GetBoxedTreeKeyHeader(baseTreeKind);
            storageTable.AddColumn(GetMonoParentColumnHeader()); // First one!
            storageTable.AddColumn(keyHeader);

            // A tree of the one-to-one only and heap kinds hanging under the base tree kind; it
            // drives the extra columns.
            Tree<Kind> onlyAndHeapKinds = ExternalFunctionTools.getAllOneToOneKinds(OneToOneType.Both, baseTreeKind, writableNodeSet.NodeSet);
            List<Property> allProperties = getAllProperties(baseTreeKind);

            writePropertiesHeaders(storageTable, allProperties);

            // Dictionary key order fixes both the row order and the index passed to
            // writeOnlyAndHeapsHeaders, so both must come from this single list.
            List<Node> orderedParentNodes = new List<Node>(nodesDico.Keys);
            // Matrice of [onlyKind Header][Parent node][value], a value will be like "language" "french"
            Dictionary<string, Dictionary<Node, string>> headerValuesDico = writeOnlyAndHeapsHeaders(storageTable, orderedParentNodes, nodesDico, onlyAndHeapKinds);

            foreach(Node node in orderedParentNodes) {
                try {
                    GuiVertex guiVertex = nodesDico[node];

                    // Breaking inside try still runs finally, so the progress bar advances for the
                    // node at which the cancel was seen.
                    if(TaskCanceled) {
                        break;
                    }

                    // info about processed node
                    using(ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet)) {
                        sendProgressReportInfo(
                            string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsProcessNode, guiWayExplorer.NodeLabelBaptizer.GetNodeLabel(wRole, node, usableTransaction))
                        );
                    }

                    // Adds this node's row. It must come before every SetValueOnLastLine call and
                    // before NumberOfLines - 1 is used as this row's line index.
                    writeReferenceAndType(storageTable, node, guiVertex);

                    // fill mono parent reference (it has not guiVertex in stored in nodedico)
                    if(!node.Node_.IsRoot) {
                        NodeReference nodeReference = new NodeReference();
                        nodeReference.Node = ((TreeNode)node).Parent;
                        nodeReference.Column = GetMonoParentColumnHeader();
                        nodeReference.Table = storageTable;
                        nodeReference.LineNumber = storageTable.NumberOfLines - 1;
                        nodeReferences.Add(nodeReference);
                    }

                    // Called after writeReferenceAndType so that currentReferenceNumber already
                    // holds this row's number.
                    addReferenceNumberToDico(node);

                    // A null key, which a StringKey can yield, is written as an empty string.
                    storageTable.SetValueOnLastLine(keyHeader,  getKeyValue((TreeNode)node) ?? ""); // Eventually set optionnally to null

                    fillStorageTableProperties(storageTable, node, allProperties);

                    // The outer ContainsKey always holds while iterating the keys; the inner check
                    // skips headers whose child kind this particular node lacks, leaving those
                    // cells empty.
                    foreach(string onlyHeaderString in headerValuesDico.Keys) {
                        if(headerValuesDico.ContainsKey(onlyHeaderString) && headerValuesDico[onlyHeaderString].ContainsKey(node)) {
                            string valueToAdd = headerValuesDico[onlyHeaderString][node];
                            storageTable.SetValueOnLastLine(onlyHeaderString, valueToAdd);
                        }
                    }
                }
                catch(Exception exception) {
                    sendProgressReportError(
                        string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CopyNodeFailed, node.ToString(), exception.Message)
                    );
                    throw exception;
                }
                finally {
                    updateProgressBar();
                }
            }
        }

        /// <summary>
        /// Link rows have no parent or key columns. Instead there is one column per key kind,
        /// filled later with a reference to the linked key node.
        /// </summary>
        void fillStorageTableForLinkKind(StorageTable storageTable, LinkKind baseLinkKind, Dictionary<Node, GuiVertex> nodesDico) {
            
            foreach(KeyKind keyKind in baseLinkKind.KeyKinds) {
                storageTable.AddColumn(GetBoxedKeyNodeHeader(keyKind));
            }
            List<Property> allProperties = getAllProperties(baseLinkKind);
            writePropertiesHeaders(storageTable, allProperties);
            Tree<Kind> onlyAndHeapKinds = ExternalFunctionTools.getAllOneToOneKinds(OneToOneType.Both, baseLinkKind, writableNodeSet.NodeSet);
            List<Node> orderedParentNodes = new List<Node>(nodesDico.Keys);
            // Matrice of [onlyKind Header][Parent node][value], a value will be like "language" "french"
            Dictionary<string, Dictionary<Node, string>> headerValuesDico = writeOnlyAndHeapsHeaders(storageTable, orderedParentNodes, nodesDico, onlyAndHeapKinds);

            foreach(Node node in orderedParentNodes) {
                try {

                    if(TaskCanceled) {
                        break;
                    }

                    using(ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet)) {
                        // info about processed node
                        sendProgressReportInfo(
                            string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsProcessNode, guiWayExplorer.NodeLabelBaptizer.GetNodeLabel(wRole, node, usableTransaction))
                        );
                    }

                    GuiVertex guiVertex = nodesDico[node];
                    writeReferenceAndType(storageTable, node, guiVertex);

                    // isNodeListofAUniqueKind has already checked that the node's base kind equals
                    // baseLinkKind, so these key kinds match the columns added above.
                    foreach(KeyKind keyKind in ((LinkKind)node.Kind.BaseKind).KeyKinds) {
                        NodeReference nodeReference = new NodeReference();
                        nodeReference.Node = ((LinkNode)node).KeyNode(keyKind);
                        nodeReference.Column =  GetBoxedKeyNodeHeader(keyKind);
                        // The captured line index points at the row just added by
                        // writeReferenceAndType.
                        nodeReference.LineNumber = storageTable.NumberOfLines - 1;
                        nodeReference.Table = storageTable;
                        nodeReferences.Add(nodeReference);
                    }

                    addReferenceNumberToDico(node);

                    fillStorageTableProperties(storageTable, node, allProperties);

                    foreach(string otherValuesHeaderString in headerValuesDico.Keys) {
                        if(headerValuesDico.ContainsKey(otherValuesHeaderString) && headerValuesDico[otherValuesHeaderString].ContainsKey(node)) {
                            string valueToAdd = headerValuesDico[otherValuesHeaderString][node];
                            storageTable.SetValueOnLastLine(otherValuesHeaderString, valueToAdd);
                        }
                    }
                }
                catch(Exception ex) {
                    sendProgressReportError(
                        string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CopyNodeFailed, node.ToString(), ex.Message)
                    );
                    throw ex;
                }
                finally {
                    updateProgressBar();
                }
            }
        }

        /// <summary>
        /// Only tree and link kinds produce rows. Only and heap kinds throw. Any other kind returns
        /// a table that has only the three base columns.
        /// </summary>
        StorageTable getStorageTable(Kind baseKind, Dictionary<Node, GuiVertex> nodesDico, int subTreeNumber) {

            StorageTable storageTable = createBaseTable(baseKind, subTreeNumber);

            if(baseKind is TreeKind) {
                fillStorageTableForTreeKind(storageTable, baseKind as TreeKind, nodesDico);
            }
            else if(baseKind is OnlyKind) {
                throw new ArgumentException("Only Tree & Link kinds can be used as StorageTable base kind");
            }
            else if(baseKind is LinkKind) {
                fillStorageTableForLinkKind(storageTable, baseKind as LinkKind, nodesDico);
            }
            else if(baseKind is HeapKind) {
                throw new ArgumentException("Only Tree & Link kinds can be used as StorageTable base kind");
            }
            return storageTable;
        }

        /// <summary>
        /// Every table starts with the reference, type and vertex columns that
        /// writeReferenceAndType fills for each row.
        /// </summary>
        StorageTable createBaseTable(Kind baseKind, int subTreeNumber) {
            string title = "Dseta Version 1.0 Sub-tree" + subTreeNumber;
            string comment = null;
            // The path is attached once and then cleared, so only the first table after SetPath
            // carries it.
            if(path != null) {
                comment = ExternalFunctionTools.pathPrefix + " " + path;
                path = null;
            }

            StorageTable storageTable = new StorageTable(title, comment);
            storageTable.AddColumn(GetReferenceColumnHeader());
            storageTable.AddColumn(GetBoxedTypeHeader(baseKind));  // Type
            storageTable.AddColumn(GetBoxedVertexHeader(baseKind));  // Vertex
            return storageTable;
        }

        /// <summary>
        /// Adds a new line and fills its reference number, kind code and vertex key. Callers rely
        /// on this line then being the last one.
        /// </summary>
        void writeReferenceAndType(StorageTable storageTable, Node node, GuiVertex guiVertex) {
            storageTable.AddLine();
            // The increment happens before writing, so numbers start at 1; the value stays current
            // until the next row, and addReferenceNumberToDico reads it.
            currentReferenceNumber = ++currentReferenceNumber;
            storageTable.SetValueOnLastLine(GetReferenceColumnHeader(), currentReferenceNumber.ToString());
            
            // column type
            string typeColonHeader = GetBoxedTypeHeader(node.Kind);
            storageTable.SetValueOnLastLine(typeColonHeader, node.Kind.Code);

            // column vertex
            string paramColonHeader = GetBoxedVertexHeader(node.Kind);
            storageTable.SetValueOnLastLine(paramColonHeader, guiVertex.Key);
        }

        /// <summary>
        /// Properties whose boxed header is null get no column.
        /// </summary>
        void writePropertiesHeaders(StorageTable storageTable, List<Property> properties) {
            foreach(Property property in properties) {
                string value = GetBoxedPropertyHeader(property, null);
                if(value != null) {
                    storageTable.AddColumn(value);
                }
            }
        }

        // Return a matrice [header][fatherGuid] = valueToAdd inside headers columns
        Dictionary<string, Dictionary<Node, string>> writeOnlyAndHeapsHeaders(StorageTable storageTable, IEnumerable<Node> orderedParentNodes, Dictionary<Node, GuiVertex> parentNodesDico, Tree<Kind> onlyAndHeapKinds) {

            Dictionary<string, Dictionary<Node, string>> headerValuesDico = new Dictionary<string, Dictionary<Node, string>>();
            Int32 index = 0;
            foreach(Node topParentNode in orderedParentNodes) {
                writeOnlyAndHeapsHeaders(storageTable, topParentNode, topParentNode, parentNodesDico[topParentNode], onlyAndHeapKinds, headerValuesDico, index);
                index++;
            }
            return headerValuesDico;
        }

        /// <summary>
        /// Recursive, depth-first walk over one-to-one kinds. For each child kind that actually has
        /// a node under parentNode, it adds columns for the kind, its vertex and its properties the
        /// first time each header appears. It stores the values under topParentNode and then
        /// descends into that child's own subtree.
        /// </summary>
        void writeOnlyAndHeapsHeaders(StorageTable storageTable, Node topParentNode, Node parentNode, GuiVertex parentGuiVertex, Tree<Kind> onlyAndHeapKinds, Dictionary<String, Dictionary<Node, String>> headerValuesDico, Int32 index) {

            foreach(Tree<Kind> currentTreeElement in onlyAndHeapKinds.Children) {
                Kind currentKind = currentTreeElement.Content;
                Node currentNode = null;

                if(parentNode != null) {
                    if(currentKind is OnlyKind) {
                        // An only child can exist only when the parent is of the only kind's
                        // declared parent kind.
                        if(parentNode.Is(((OnlyKind)currentKind).ParentKind)) {
                            currentNode = parentNode.Child((OnlyKind)currentKind);
                        }
                    } else if(currentKind is HeapKind) {
                        HeapKind topHeapKind = (HeapKind)currentKind;
                        // A heap child is looked up once any contributor kind matches the parent;
                        // the first match is enough.
                        foreach(Kind contributorKind in topHeapKind.ContributorKinds) {
                            if(parentNode.Is(contributorKind)) {
                                currentNode = parentNode.Child(topHeapKind);
                                break;
                            }
                        }
                    } else {
                        // The one-to-one tree must contain only only kinds and heap kinds;
                        // anything else aborts with an internal error.
                        throw new ApplicationErrorException("InternalErrorTitle", new Exception("Only kind or HeapKind expected but " + currentKind + " was found."));
                    }
                }
                if(currentNode != null) {
                    GuiVertex currentGuiVertex = FindAVertex(currentNode.Kind, parentGuiVertex);
                    // With no vertex for this kind, the node and its whole subtree are left out of
                    // the columns.
                    if(currentGuiVertex == null) {
                        continue;
                    }
                    string onlyHeader = currentNode.Kind is OnlyKind
                        ? GetBoxedOnlyHeader((OnlyKind)currentNode.Kind)
                        : GetBoxedHeapHeader((HeapKind)currentNode.Kind, getContributorKind((HeapNode)currentNode));
                    // The cell under the only or heap header holds the kind code, marking that
                    // this parent has such a child.
                    string onlyValue = currentNode.Kind.Code;
                    // A header seen for the first time adds a column. Later parents only add their
                    // value. A repeat for the same parent keeps the first value.
                    if(!headerValuesDico.ContainsKey(onlyHeader)) {
                        headerValuesDico.Add(onlyHeader, new Dictionary<Node, String>());
                        headerValuesDico[onlyHeader].Add(topParentNode, onlyValue);
                        storageTable.AddColumn(onlyHeader);
                    } else if(!headerValuesDico[onlyHeader].ContainsKey(topParentNode)) {
                        headerValuesDico[onlyHeader].Add(topParentNode, onlyValue);
                    }

                    // Vertex kind
                    string vertexKindHeader = GetBoxedVertexHeader(currentGuiVertex);
                    if(!headerValuesDico.ContainsKey(vertexKindHeader)) {
                        headerValuesDico.Add(vertexKindHeader, new Dictionary<Node, string>());
                        headerValuesDico[vertexKindHeader].Add(topParentNode, currentGuiVertex.Key);
                        storageTable.AddColumn(vertexKindHeader);
                    } else if(!headerValuesDico[vertexKindHeader].ContainsKey(topParentNode)) {
                        headerValuesDico[vertexKindHeader].Add(topParentNode, currentGuiVertex.Key);
                    }

                    // set property values
                    foreach(Property property in getAllProperties(currentNode.Kind)) {
                        string propertyHeader = GetBoxedPropertyHeader(property, (currentNode is HeapNode) ? getContributorKind((HeapNode)currentNode) : null);

                        if(!headerValuesDico.ContainsKey(propertyHeader)) {
                            headerValuesDico.Add(propertyHeader, new Dictionary<Node, string>()); // We don't test if we add it in the list because if the header already exist, it won't be added
                            storageTable.AddColumn(propertyHeader);
                        }

                        if(property is Field) {
                            // Fields here are expected only on only or heap nodes; otherwise the
                            // run fails, with the error code picked by mode.
                            if(!(currentNode.Kind is OnlyKind || currentNode.Kind is HeapKind)) {
                                throw new InsertUpdateFailedException(mode == Mode.Copy ? "CopyFailed" : "ExportFailed", 
                                    new Exception(String.Concat("Kind ", currentNode.Kind, " should be a Heap or an Only")));
                            }
                            string propertyValue = getPropertyValue(currentNode, property);
                            // The first value stored for a top parent wins if the same header
                            // comes up again deeper in the walk.
                            if(!headerValuesDico[propertyHeader].ContainsKey(topParentNode)) {
                                headerValuesDico[propertyHeader].Add(topParentNode, propertyValue);
                            }
                        } else {
                            // States are deferred like the base kind's states, but at line index,
                            // because this parent's row has not been written yet.
                            NodeReference nodeReference = new NodeReference();
                            nodeReference.Node = currentNode[(State)property];
                            nodeReference.Table = storageTable;
                            nodeReference.LineNumber = index;
                            nodeReference.Column = propertyHeader;
                            nodeReferences.Add(nodeReference);
                        }
                    }
                    // Recurses with the child node as the new parent and its tree element as the
                    // kinds to explore, keeping topParentNode so all values land on the same row.
                    writeOnlyAndHeapsHeaders(storageTable, topParentNode, currentNode, currentGuiVertex, currentTreeElement, headerValuesDico, index);
                }
            }
        }

        /// <summary>
        /// A null reference prints "&lt;null&gt;". A node outside the written rows prints its
        /// primary key. A written node prints its row reference, which also takes the contributor
        /// kind for heap nodes.
        /// </summary>
        string getNodeNameToWrite(Node node) {

            if(node == null) {
                return "<null>";
            }
            else {
                if(!referenceNumberDico.ContainsKey(node)) {
                    // If it is out of selected nodes! (Bad using)
                    return node.GetPKString();
                }
                else {
                    return ExternalFunctionTools.GetReferencedNodeRowContent(referenceNumberDico[node], node.Kind, node.Kind is HeapKind ? ((HeapNode)node).Contributor.Kind : null);
                }
            }
        }

        /// <summary> HeapNode where the kind is "kind" will be filtered with this function </summary>
        Node getNode(Kind searchKind, Node node, Tree<Kind> currentTreeElement) {

            foreach(Tree<Kind> child in currentTreeElement.Children) {

                Node childNode = null;
                if(child.Content is OnlyKind) {
                    OnlyKind onlyKind = (OnlyKind)child.Content;
                    if((node).Is(onlyKind.ParentKind)) {
                        childNode = node.Child(onlyKind);
                    }
                }
                else if(child.Content is HeapKind) {
                    childNode = node.Child((HeapKind)child.Content);
                }
                else {
                    throw new ApplicationErrorException("InternalErrorTitle", new Exception("A only or a Heap kind was expected where " + child.Content + " was found."));
                }

                // Got it!
                if(childNode == null) {
                    return null;
                }
                if(child.Content == searchKind) {
                    return childNode;
                }

                Node result = getNode(searchKind, childNode, child);
                if(result != null) {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Converts a field value to text by its field type; a null value gives null. A state gives
        /// the primary key of the referenced node, or null when there is none.
        /// </summary>
        string getPropertyValue(Node node, Property property) {

            string result = null;
            if(property is Field) {
                object value = node[(Field)property];
                if(value == null) {
                    result = null;
                }
                else if(property is DateTimeField) {
                    // "o" is the round-trip ISO 8601 format, so the text does not depend on
                    // culture.
                    result = ((DateTime)value).ToString("o");
                }
                else if(property is IntField || property is RankField) {
                    // Numbers use the current culture, so 1.5 in a DoubleField is written as "1,5"
                    // under a culture that uses a comma decimal separator.
                    result = ((Int32)value).ToString(CultureInfo.CurrentCulture);
                } else if(property is DoubleField) {
                    result = ((Double)value).ToString(CultureInfo.CurrentCulture);
                } else if(property is DecimalField) {
                    result = ((Decimal)value).ToString(CultureInfo.CurrentCulture);
                }
                else if(property is StringField) {
                    result = ((String)value).ToString(CultureInfo.CurrentCulture);
                    // Double quotes are escaped with a backslash: He said "hi" becomes He said
                    // \"hi\".
                    result = result.Replace("\"", "\\\"");
                }
                else if(property is BoolField) {
                    // Boolean.ToString yields "True" or "False" and never null.
                    result = ((Boolean)value).ToString(CultureInfo.CurrentCulture) ?? "";
                }
                else if(property is FileField) {
                    StringWriter stringWriter = new StringWriter();
                    // Byte arrays are turned into text through the inherited serializer.
                    this.serializer.Serialize(stringWriter, (Byte[])value);
                    result = stringWriter.ToString();
                }
                else {
                    throw new NotImplementedException("Field type '" + property.GetType().Name + "' unknown");
                }
            }
            else if(property is State) {
                Node valueNode = node[(State)property];
                // The ternary applies to the whole ?? expression: a missing node gives null, and a
                // node with a null primary key gives "".
                result = (valueNode == null) ? null : valueNode.GetPKString() ?? "";
            }
            return result;
        }

        /// <summary>
        /// Formats the tree key like the matching field types: strings as is, dates in "o", and
        /// integers, ranks, auto-increment keys and decimals in the current culture. Any other key
        /// type throws.
        /// </summary>
        string getKeyValue(TreeNode treeNode) {
            string result = null;
            if(treeNode.TreeKind.Key is StringKey) {
                // A null string key stays null here; the caller writes it as an empty string.
                result = (String)treeNode.Key;
            }
            else if(treeNode.TreeKind.Key is DateTimeKey) {
                result = ((DateTime)treeNode.Key).ToString("o");
            }
            else if(treeNode.TreeKind.Key is IntKey || treeNode.TreeKind.Key is RankKey || treeNode.TreeKind.Key is AutoIncrementKey) {
                result = ((Int32)treeNode.Key).ToString(CultureInfo.CurrentCulture);
            }
            else if(treeNode.TreeKind.Key is DecimalKey) {
                result = ((Decimal)treeNode.Key).ToString(CultureInfo.CurrentCulture);
            }
            else {
                throw new NotImplementedException("Key type '" + treeNode.TreeKind.Key.GetType().Name + "' unknown");
            }
            return result;
        }

        /// <summary>
        /// A dictionary stores two values, first one is the node reference, the second one is the reference number (currentReferenceNumber).
        /// So that, when a node is read, we write "17" instead of "05c44c44f5ba409f998058c52d622ae7".
        /// This method keeps this dico up to date.
        /// Warning ! In case a the node has already been registred, we have to assume that none of it's one to one concurents have been created (ceck method getNodeNameToWrite).
        /// </summary>
        void addReferenceNumberToDico(Node node) {
            if(node != null) {
                if(!referenceNumberDico.ContainsKey(node)) {
                    referenceNumberDico.Add(node, currentReferenceNumber);
                }

                // Each one-to-one relative gets the owner row's number, so a state pointing at an
                // only or heap child resolves to its parent's row.
                UniqueList<Node> oneToOneMembers = ExternalFunctionTools.getAllOneToOneNodes(OneToOneType.Both, node);
                foreach(Node oneToOneMember in oneToOneMembers) {
                    if(!referenceNumberDico.ContainsKey(oneToOneMember)) {
                        referenceNumberDico.Add(oneToOneMember, currentReferenceNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Sums the node counts over all kinds, including the null kind placed first.
        /// </summary>
        int numberOfNodesToCopyOrExport(NodesCopyList nodesCopyList) {
            int nodesCount = 0;
            foreach(Kind baseKind in nodesCopyList.NodesByKind.Keys) {
                nodesCount += nodesCopyList.NodesByKind[baseKind].Count;
            }
            return nodesCount;
        }

        /// <summary>
        /// Compares base kinds by reference; an empty sequence counts as unique.
        /// </summary>
        bool isNodeListofAUniqueKind(Kind baseKind, IEnumerable<Node> nodes) {
            foreach(Node node in nodes) {
                if(node.Kind.BaseKind != baseKind) {
                    return false;
                }
            }
            return true;
        }

        /// <summary> Write the content of the StorageTables of the class </summary>
        string getTextToPutInClipboard() {
            // Null only if no run has yet created the tables dictionary.
            if(storageTables == null) {
                return null;
            }

            StringBuilder sb = new StringBuilder("");

            bool firstTable = true;
            // Tables come out in dictionary enumeration order. firstTable is cleared after the
            // first table even when its text is empty, so a "\n" goes before every later non-empty
            // table.
            foreach(StorageTable table in storageTables.Values) {
                string currentTableText = table.ConvertToCSV();
                if(currentTableText != null && currentTableText != "") {
                    if(!firstTable) {
                        sb.Append("\n");
                    }
                    sb.Append(currentTableText);
                }
                firstTable = false;
            }
            return sb.ToString();
        }

        /// <summary>
        /// A value type. Every field is set on a local copy before it is added to the list, so the
        /// stored copy is complete.
        /// </summary>
        struct NodeReference {
            public StorageTable Table;
            public Int32 LineNumber;
            public String Column;
            public Node Node;

            public NodeReference(StorageTable table, Int32 lineNumber, String column, Node node) {
                this.Table = table;
                this.LineNumber = lineNumber;
                this.Column = column;
                this.Node = node;
            }
        }

        /// <summary>
        /// Only decides which error code names a failure.
        /// </summary>
        enum Mode {
            Export,
            Copy
        }

        /// <summary>
        /// Standard dispose pattern; it only clears the managed collections and releases no
        /// unmanaged resources.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both collections are set to null, which is why the instance cannot run again afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if(disposing) {
                if(referenceNumberDico != null) {
                    referenceNumberDico.Clear();
                    referenceNumberDico = null;
                }
                if(nodeReferences != null) {
                    nodeReferences.Clear();
                    nodeReferences = null;
                }
            }
        }
    }
}
