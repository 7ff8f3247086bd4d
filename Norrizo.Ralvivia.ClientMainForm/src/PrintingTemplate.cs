/*
 * Turns a node, together with the nodes reached through a sub-vertex's edges, into an XML document
 * laid out by the rule set's kind configuration, then passes it to PrintingTool to fill a Word
 * template. Alternatively, it builds the same layout with no values, saves it as XML and has the
 * tool infer a schema from it. Both paths write one element per kind, named by the kind's code,
 * and under it one element per configured property, recursing into node-list getters. The
 * constructor gathers the kinds once into oneToOneKinds. Each public operation calls Dispose in
 * its finally block, so an instance serves a single call.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using Field = Norrizo.Ralvivia.TypedRuleSet.Field;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.RuleSetProcessor;

using Attribute = Norrizo.Ralvivia.Data.Attribute;
using GetterExpression = Norrizo.Ralvivia.TypedRuleSet.GetterExpression;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using State = Norrizo.Ralvivia.TypedRuleSet.State;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public class PrintingTemplate : IDisposable
    {
        /// <summary>
        /// The rule set is the one source for the writable node set, the expression parser and the
        /// per-kind property configuration; the two properties below just read through to it.
        /// </summary>
        private readonly TypedRuleSet.TypedRuleSet ruleSet;
        private WritableNodeSet.WritableNodeSet writableNodeSet { get { return this.ruleSet.WritableNodeSet; } } 
        private Expression.ExpressionParser parser { get { return this.ruleSet.ExpressionParser; } } 
        private string targetFilepath;
        private string templatesFolder;
        /// <summary>
        /// Set only by the node constructor. The kind-only constructor leaves this and subVertex
        /// null.
        /// </summary>
        private WritableNodeSet.Node nodeToPrint;
        private SubVertex subVertex;
        private PrintingTool printingTool;
        /// <summary>
        /// Filled once by the constructor with no duplicates; only createXmlStructure reads it.
        /// </summary>
        private List<Data.Kind> oneToOneKinds;

        /// <summary>
        /// Puts nodeToPrint first, then each node that an edge's next vertex resolves for it, in
        /// getAllNextEdges order; edges whose vertex yields null are dropped. The first position
        /// matters because createFilledXmlDocument keeps only the first node per base kind.
        /// </summary>
        private List<WritableNodeSet.Node> displayableNodes(BaseTransaction transaction)
        {
            List<WritableNodeSet.Node> retVal = new List<WritableNodeSet.Node>();
            retVal.Add(this.nodeToPrint);

            List<ISubEdge> allNextEdges = this.getAllNextEdges(this.subVertex);
            foreach (ISubEdge edgeElem in allNextEdges)
            {
                WritableNodeSet.Node oneToOneNodeElem = edgeElem.NextVertex.GetNode(this.nodeToPrint, false, transaction);
                if (oneToOneNodeElem != null)
                {
                    retVal.Add(oneToOneNodeElem);
                }
            }
            
            return retVal;
        }
        
        /// <summary>
        /// nodeToPrint and subVertex must be assigned before getOneToOneKinds runs, because it
        /// walks this.subVertex and resolves nodes against this.nodeToPrint.
        /// </summary>
        public PrintingTemplate(string templatesFolder, string targetFilePath, TypedRuleSet.TypedRuleSet RuleSet, WritableNodeSet.Node nodeToPrint, SubVertex subVertex, BaseTransaction transaction)
        {
            this.templatesFolder = templatesFolder;
            this.targetFilepath = targetFilePath;
            this.nodeToPrint = nodeToPrint;
            this.subVertex = subVertex;
            this.ruleSet = RuleSet;
            this.printingTool = new PrintingTool();
            this.oneToOneKinds = this.getOneToOneKinds(nodeToPrint.Kind.Kind_, transaction); 
        }
        
        /// <summary>
        /// subVertex stays null here, so getAllNextEdges returns an empty list and only the chosen
        /// kind's own one-to-one neighbours are collected.
        /// </summary>
        public PrintingTemplate(string templatesFolder, string targetFilePath, TypedRuleSet.TypedRuleSet RuleSet, Data.Kind chosenOnly, BaseTransaction transaction)
        {
            this.templatesFolder = templatesFolder;
            this.targetFilepath = targetFilePath;
            this.ruleSet = RuleSet;
            this.printingTool = new PrintingTool();
            this.oneToOneKinds = this.getOneToOneKinds(chosenOnly, transaction);
        }

        /// <summary>
        /// Returns, in first-seen order, the master kind's one-to-one neighbours followed by those
        /// of each node resolved along the sub-vertex edges; the Contains checks keep each kind
        /// once. Example: master neighbours [A, B] and an edge node's neighbours [B, C] give [A, B,
        /// C].
        /// </summary>
        private List<Data.Kind> getOneToOneKinds(Data.Kind masterKind, BaseTransaction transaction)
        {
            List<Data.Kind> retVal = new List<Data.Kind>();
            Data.Kind kindElem;
            foreach (Data.Kind validatedKindElem in masterKind.GetOneToOneNeighbours(transaction))
            {
                kindElem = validatedKindElem;
                if (!retVal.Contains(kindElem)) { retVal.Add(kindElem); }
            }
            
            List<ISubEdge> allNextEdges = this.getAllNextEdges(this.subVertex);
            foreach (ISubEdge edgeElem in allNextEdges)
            {
                WritableNodeSet.Node oneToOneNodeElem = edgeElem.NextVertex.GetNode(this.nodeToPrint, false, transaction);
                if (oneToOneNodeElem != null)
                {
                    foreach (Data.Kind validatedKindElem in oneToOneNodeElem.Kind.Kind_.GetOneToOneNeighbours(transaction))
                    {
                        kindElem = validatedKindElem;
                        if (!retVal.Contains(kindElem)) { retVal.Add(kindElem); }
                    }
                }
            }
            return retVal;
        }

        internal void PrintTemplate(string templateFileName, BaseTransaction transaction)
        {
            try
            {
                // The template name is resolved against the templates folder; the filled result
                // goes to the target path given to the constructor.
                string myTemplatePath = Path.Combine(templatesFolder, templateFileName);
                XmlDocument doc = createFilledXmlDocument(transaction);
                printingTool.PopulateWordTemplate(doc, myTemplatePath, targetFilepath);
            }
            finally
            {
                // Runs even when building or populating throws, so the printing tool is released
                // on every exit.
                Dispose();
            }
        }
        
        public void GeneratePrintingSchemas(BaseTransaction transaction)
        {
            try
            {
                XmlDocument doc = createXmlStructure(transaction);
                // The XML is saved beside the target under the target's base name with an .xml
                // extension, passed through FileTools.BuildUniqueFileName. For example, target
                // out/Claim.xsd gives base out/Claim. InferSchema then reads that file and writes
                // to the target path.
                string directoryName = Path.GetDirectoryName(targetFilepath);
                string path = Path.Combine(directoryName, Path.GetFileNameWithoutExtension(targetFilepath));
                string extension = ".xml";
                string xmlTempFilePath = FileTools.BuildUniqueFileName(path, extension, false);
                doc.Save(xmlTempFilePath);
                printingTool.InferSchema(xmlTempFilePath, this.targetFilepath);
            }
            finally
            {
                Dispose();
            }
        }

        /// <summary>
        /// Builds the value-free layout used for schema inference: an empty element group for each
        /// collected kind, then for each of its mode kinds in topological order.
        /// </summary>
        private XmlDocument createXmlStructure(BaseTransaction transaction)
        {
            XmlDocument doc = new XmlDocument();

            XmlNode declarationNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(declarationNode);
            XmlNode rootNode = doc.CreateElement("Root");
            doc.AppendChild(rootNode);

            foreach (Data.Kind kindElem in this.oneToOneKinds)
            {
                this.createEmptyNode(doc, rootNode, kindElem, transaction);
                foreach (Data.Kind modeKindElem in kindElem.GetAllModeKindsTopologic(transaction))
                {
                    // Skips a mode kind that is itself in oneToOneKinds, including the kind itself
                    // if it is listed among its modes, because the outer loop writes those on its
                    // own.
                    if (this.oneToOneKinds.Contains(modeKindElem)) continue;
                    this.createEmptyNode(doc, rootNode, modeKindElem, transaction);
                }
            }
            return doc;
        }

        /// <summary>
        /// A null node makes every property element come out without text, which is all the schema
        /// layout needs.
        /// </summary>
        private void createEmptyNode(XmlDocument doc, XmlNode root, Data.Kind kind, BaseTransaction transaction)
        {
            this.createFilledTextNode(doc, root, null, kind, transaction);
        }

        private XmlDocument createFilledXmlDocument(BaseTransaction transaction)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode declarationNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(declarationNode);
            XmlNode rootNode = doc.CreateElement("Root");
            doc.AppendChild(rootNode);
            // Keyed by base kind, so several nodes sharing one base kind yield one element group.
            // Only the first node seen is kept, which means nodeToPrint wins over related nodes.
            Dictionary<WritableNodeSet.Kind, WritableNodeSet.Node> activeKindNodeDictionary = new Dictionary<WritableNodeSet.Kind, WritableNodeSet.Node>();

            foreach (WritableNodeSet.Node nodeElem in this.displayableNodes(transaction))
            {
                if (!activeKindNodeDictionary.ContainsKey(nodeElem.Kind.BaseKind))
                {
                    activeKindNodeDictionary.Add(nodeElem.Kind.BaseKind, nodeElem);
                }
            }
            WritableNodeSet.Node nodeElemElem;
            foreach (WritableNodeSet.Kind baseKindElem in activeKindNodeDictionary.Keys)
            {
                nodeElemElem = activeKindNodeDictionary[baseKindElem];
                this.createFilledTextNode(doc, rootNode, nodeElemElem, baseKindElem, transaction);
                // A mode kind is written only when the node's core kinds include one with the same
                // code; the break stops a second matching core kind from appending a duplicate
                // element. The base kind itself, first among its modes, was written just above.
                foreach (Data.Kind modeKindElem in baseKindElem.Kind_.GetAllModeKindsTopologic(transaction))
                {
                    // The base kind was already written just above, so it is not repeated as a
                    // mode.
                    if (modeKindElem == baseKindElem.Kind_) continue;
                    foreach (Data.Kind coreKindElem in nodeElemElem.Kind.Kind_.GetAllCoreKinds(transaction))
                    {
                        if (coreKindElem.GetCode(transaction) == modeKindElem.GetCode(transaction))
                        {
                            this.createFilledTextNode(doc, rootNode, nodeElemElem, modeKindElem, transaction);
                            break;
                        }
                    }
                }
            }
            return doc;
        }
        
        /// <summary>
        /// The element is appended before the property check, so a kind with no configured
        /// properties still appears as an empty element. Configuration is looked up by the kind's
        /// code.
        /// </summary>
        private void createFilledTextNode(XmlDocument doc, XmlNode parentElement, WritableNodeSet.Node wNode, Data.Kind kind, BaseTransaction transaction)
        {
            XmlNode element = doc.CreateElement(kind.GetCode(transaction));
            parentElement.AppendChild(element);
            TypedRuleSet.Kind kindConfig = this.ruleSet.Root.Config.Kind(kind.GetCode(transaction));
            if (kindConfig.PropertyGroups.Properties.Count == 0) return;

            foreach (Property property in kindConfig.PropertyGroups.Properties)
            {
                createXmlNodeForField(doc, wNode, element, property, transaction);
            }
        }

        /// <summary>
        /// Appends one element for the property to parentNode. Field and State are handled as
        /// alternatives, while the getter cases are tested in a separate if. With a null wNode,
        /// elements are created but left without text.
        /// </summary>
        private void createXmlNodeForField(XmlDocument doc, WritableNodeSet.Node wNode, XmlNode parentNode, Property property, BaseTransaction transaction)
        {
            string val = "";
            // Writable kind owning the property's group; every source expression below uses it as
            // its context kind.
            WritableNodeSet.Kind kind = this.writableNodeSet.FindKind(property.PropertyGroup.Kind.Code);
            XmlNode fieldNode;
            if (property is Field)
            {          
                Field field = (Field)property;
                fieldNode = doc.CreateElement(field.Code);
                if (wNode != null)
                {
                    var value = wNode.Kind.Field(field.Code).Field_.GetValue(wNode.Node_, transaction);
                    if (value != null)
                    {
                        // Dates drop the time and use the current culture's short date pattern.
                        // Decimals keep at most six decimals with trailing zeros removed: 12.500
                        // gives "12.5" and 2.0000004 gives "2". Any other value uses its ToString.
                        // A null value leaves the element empty.
                        if (value is DateTime)
                            fieldNode.AppendChild(doc.CreateTextNode(((DateTime)value).Date.ToShortDateString()));
                        else if (value is decimal)
                            fieldNode.AppendChild(doc.CreateTextNode(((decimal)value).ToString("0.######")));
                        else
                            fieldNode.AppendChild(doc.CreateTextNode(value.ToString()));
                    }
                }
                parentNode.AppendChild(fieldNode);
            }
            else if (property is State)
            {
                State state = (State)property;
                Data.Kind stateParentKind = this.ruleSet.WritableNodeSet.NodeSet.FindKind(state.StateParentKind.Code, transaction);
                // The element name joins the state code and its version, so code "Status" with
                // version 2 gives "Status2" and different versions get distinct elements.
                fieldNode = doc.CreateElement(state.Code + state.Version);
                if (wNode != null)
                {
                    var value = wNode.Kind.State(stateParentKind, state.Version).State_.GetValue(wNode.Node_, transaction);
                    // Text is written only for a NodeGuid that still resolves to a node, and it is
                    // that node's ToString.
                    if (value != null && value is NodeGuid)
                    {
                        NodeGuid nodeGuid = (NodeGuid)value;
                        if (nodeGuid.GetNode(transaction) != null)
                            fieldNode.AppendChild(doc.CreateTextNode(nodeGuid.GetNode(transaction).ToString()));
                    }
                }
                parentNode.AppendChild(fieldNode);
            }


            // Tested independently of the Field/State branch above rather than as its else.
            if (property is DataTypeGetter)
            {
                fieldNode = doc.CreateElement(property.Code);
                if (wNode != null)
                {                    
                    string formula = ((GetterExpression)((DataTypeGetter)property)).Formula;
                    
                    // The returned data type's code picks the expression class. val starts empty
                    // and only the matching case overwrites it, so an unmatched code still yields
                    // an element holding an empty text node.
                    switch (((DataTypeGetter)property).ReturnedDataType.Code)
                    {
                        case "String":
                            StringSourceExpression stringExp = new StringSourceExpression(this.parser, formula, kind);
                            val = stringExp.Evaluate(wNode, transaction);
                            break;
                        case "Bool":
                            BoolSourceExpression boolExp = new BoolSourceExpression(this.parser, formula, kind);
                            bool? boolEvaluated = boolExp.Evaluate(wNode, transaction);
                            // true gives "X"; false or no value gives an empty string.
                            val = (boolEvaluated.HasValue && boolEvaluated.Value) ? "X" : "";
                            break;
                        case "Int":
                            IntSourceExpression intExp = new IntSourceExpression(this.parser, formula, kind);
                            val = intExp.Evaluate(wNode, transaction).ToString();
                            break;
                        case "Double":
                            DoubleSourceExpression doubleExp = new DoubleSourceExpression(this.parser, formula, kind);
                            val = doubleExp.Evaluate(wNode, transaction).ToString();
                            break;
                        case "Decimal":
                            DecimalSourceExpression decimalExp = new DecimalSourceExpression(this.parser, formula, kind);
                            Decimal? value = decimalExp.Evaluate(wNode, transaction);
                            // Formatted with the same six-decimal pattern as fields; a null result
                            // leaves val empty.
                            if (value.HasValue)
                            {
                                value = decimalExp.Evaluate(wNode, transaction);
                                val = value.Value.ToString("0.######");
                            }
                            break;
                        case "DateTime":
                            DateTimeSourceExpression dateTimeExp = new DateTimeSourceExpression(this.parser, formula, kind);
                            val = dateTimeExp.Evaluate(wNode, transaction).ToString();
                            break;
                        default:
                            break;
                    }
                    fieldNode.AppendChild(doc.CreateTextNode(val));
                }
                parentNode.AppendChild(fieldNode);
            }
            else if (property is NodeGetter)
            {
                fieldNode = doc.CreateElement(property.Code);
                string nodeKindWritableCode = ((NodeGetter)property).ReturnedKind.Code;
                WritableNodeSet.Kind returnedKind = this.writableNodeSet.FindKind(nodeKindWritableCode);
                string formula = ((GetterExpression)((NodeGetter)property)).Formula;
                // A single-node getter writes the resulting node's ToString; the element stays
                // empty when there is no node to evaluate against or the result is null.
                if (property is SingleNodeGetter)
                {
                    NodeSourceExpression singleNodeExpression = new NodeSourceExpression(this.parser, formula, kind, returnedKind);
                    if ((wNode != null) && (singleNodeExpression.Evaluate(wNode, transaction) != null))
                    {
                        val = singleNodeExpression.Evaluate(wNode, transaction).ToString();
                        fieldNode.AppendChild(doc.CreateTextNode(val));
                    }
                }
                else if (property is NodeListGetter)
                {
                    // A list element is marked with type="list". When filled, each node in the
                    // list becomes a child group built from that node's own kind, which recurses
                    // into that kind's getters. A non-null empty list leaves the element with no
                    // children.
                    XmlAttribute type = doc.CreateAttribute("type");
                    type.Value = "list";
                    fieldNode.Attributes.Append(type);
                    UniqueLinkedList<WritableNodeSet.Node> nodeListValue = null;
                    NodeListSourceExpression nodeListExpression = new NodeListSourceExpression(this.parser, formula, kind, returnedKind);
                    if ((wNode != null) && (nodeListExpression.Evaluate(wNode, transaction) != null))
                    {
                        nodeListValue = nodeListExpression.Evaluate(wNode, transaction);
                        foreach (WritableNodeSet.Node nodeElem in nodeListValue)
                        {
                            this.createFilledTextNode(doc, fieldNode, nodeElem, nodeElem.Kind, transaction);
                        }
                    }
                    else
                    {
                        // Without a node or a list result, placeholder property elements of the
                        // returned kind are written so the layout still describes the list items.
                        this.createEmptyNodeForNodeList(doc, fieldNode, returnedKind, transaction);
                    }
                }
                parentNode.AppendChild(fieldNode);
            }
        }

        /// <summary>
        /// Writes the kind's property elements, all without text, directly under the list element
        /// with no wrapping kind element, unlike the filled list case.
        /// </summary>
        private void createEmptyNodeForNodeList(XmlDocument doc, XmlNode nodeListXmlNode, WritableNodeSet.Kind kind, BaseTransaction transaction)
        {
            TypedRuleSet.Kind kindConfig = this.ruleSet.Root.Config.Kind(kind.Kind_.GetCode(transaction));
            if(kindConfig.PropertyGroups.Properties.Count == 0) return;
            foreach(Property property in kindConfig.PropertyGroups.Properties)
            {
                this.createXmlNodeForField(doc, null, nodeListXmlNode, property, transaction);
            }
        }
        
        /// <summary>
        /// Collects every edge reachable from the vertex into one new list.
        /// </summary>
        private List<ISubEdge> getAllNextEdges(SubVertex vertex)
        {
            List<ISubEdge> allNextEdges = new List<ISubEdge>();
            this.getNextEdges(vertex, allNextEdges);
            return allNextEdges;
        }
        
        /// <summary>
        /// Depth-first and post-order: an edge's deeper edges are added before the edge itself.
        /// Example: A to B by e1 and B to C by e2 yields [e2, e1]. A null vertex leaves the list
        /// unchanged. The same list that was passed in is returned.
        /// </summary>
        private List<ISubEdge> getNextEdges(ISubVertex vertex, List<ISubEdge> allNextEdges)
        {
            if (vertex != null)
            {
                foreach (ISubEdge edgeElem in vertex.NextEdges)
                {
                    this.getNextEdges(edgeElem.NextVertex, allNextEdges);
                    allNextEdges.Add(edgeElem);
                }
            }
            return allNextEdges;
        }

        /// <summary>
        /// Returns the 1-based position of the first property with the same Code, or 0 when none
        /// matches. Example: codes [X, Y, Z] searched for Y give 2.
        /// </summary>
        private int getPropertyIndex(Property property, List<Property> propertiesColumns)
        {
            int retVal = 0;
            foreach (Property claimPropertyElem in propertiesColumns)
            {
                string claimPropertyElemCode = claimPropertyElem.Code;
                string propertyCode = property.Code;
                if (claimPropertyElemCode == propertyCode)
                {
                    retVal = propertiesColumns.IndexOf(claimPropertyElem) + 1;
                    break;
                }
            }
            return retVal;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases only the printing tool. PrintTemplate and GeneratePrintingSchemas call this
        /// themselves in their finally blocks.
        /// </summary>
        public void Dispose()
        {
            this.printingTool.Dispose();
        }

        #endregion
    }
}
