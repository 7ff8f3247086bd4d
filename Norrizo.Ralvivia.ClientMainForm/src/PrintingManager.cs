/*
 * Builds the list of printable templates for one or more nodes of one rule-set kind, then runs
 * them to produce output documents or XSD schemas. A constructor turns the first node's kind into
 * a rule-set Kind and collects the base kinds of its OnlyKinds. The Get…Printings methods gather
 * Printing entries from that kind and those OnlyKinds, keeping the ones whose filtering condition
 * holds. Print and CreateSchemas build file names in an output directory and ask the user what to
 * do when a file already exists. They then run a PrintingTemplate per file and raise FileGenerated
 * with each resulting path; the template folder per service identity comes from serialized user
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Expression;
using System.IO;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Communication;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using OnlyKind = Norrizo.Ralvivia.TypedRuleSet.OnlyKind;


namespace Norrizo.Ralvivia.ClientMainForm
{
    /// <summary>
    /// The constructor computes rsKind and rsOnlyKinds once, and every later query reuses them. The
    /// node list is fixed at construction, and Print rejects any node that is not in it.
    /// </summary>
    public class PrintingManager : IDisposable
    {
        #region Attributs

        /// <summary>
        /// Supplies the roles, the rule set and the baptizers used to name nodes and kinds.
        /// </summary>
        private ActiveConnection connection;

        /// <summary>
        /// The first entry decides rsKind, so the list must not be empty when a constructor runs.
        /// The list constructor stores the caller's list reference itself.
        /// </summary>
        private List<Node> nodesToPrint;
        /// <summary>
        /// May be null; when set it is asked first for node labels and is handed to every document
        /// PrintingTemplate.
        /// </summary>
        private SubVertex subVertex;

        /// <summary>
        /// Folder holding the template files named by Printing.FileName; also passed to each
        /// PrintingTemplate.
        /// </summary>
        private string templatesFolder;

        private TypedRuleSet.TypedRuleSet ruleSet;

        /// <summary>
        /// Rule-set kind converted from the tree node of the first node's kind; its core kinds
        /// supply the main printings.
        /// </summary>
        private Kind rsKind;
        private Role rsRole;

        /// <summary>
        /// Base kinds of the OnlyKind entries among rsKind's only-and-heap kinds. Their printings
        /// are offered alongside rsKind's.
        /// </summary>
        private UniqueList<OnlyKind> rsOnlyKinds;

        #endregion

        #region Properties

        public List<Node> NodesToPrint
        {
            get { return nodesToPrint; }
        }


        /// <summary>
        /// For one or two nodes, joins their individual labels. For three or more, it gives the
        /// count and the plural of the first node's kind, e.g. five nodes give "5 " followed by
        /// that plural. An empty list yields an empty string.
        /// </summary>
        public string NodesToPrintLabel(BaseTransaction transaction)
        {
            string result = "";

            if (nodesToPrint.Count <= 2)
            {
                foreach (Node node in nodesToPrint)
                {
                    // The separator goes only between labels, so the first label is never
                    // prefixed.
                    if (!string.IsNullOrEmpty(result))
                        result += ", ";
                    result += NodeToPrintLabel(node, transaction);
                }
            }
            else
            {
                result += nodesToPrint.Count + " " + connection.KindBaptizer.GetPlural(nodesToPrint[0].Kind, transaction);
            }

            return result;
        }

        /// <summary>
        /// The sub-vertex label comes first; when there is no sub-vertex, or it returns an empty
        /// label, the connection's node label baptizer is used instead.
        /// </summary>
        public string NodeToPrintLabel(Node node, BaseTransaction transaction)
        {
            string label = "";

            if (subVertex != null)
            {
                label = subVertex.GetNodeLabel(node, connection.WRole, transaction);
            }
            if (string.IsNullOrEmpty(label))
            {
                label = connection.NodeLabelBaptizer.GetNodeLabel(connection.Role, node, transaction);
            }
            return label;
        }

        public UniqueList<OnlyKind> RsOnlyKinds
        {
            get { return rsOnlyKinds; }
        }

        public Kind RsKind
        {
            get { return rsKind; }
        }

        /// <summary>
        /// printingMatch uses this node set to look up the kind that filtering conditions are
        /// parsed against.
        /// </summary>
        public WritableNodeSet.WritableNodeSet WritableNodeSet
        {
            get { return ruleSet.WritableNodeSet; }
        }

        public string TemplatesFolder
        {
            get { return templatesFolder; }
        }

        #endregion

        /// <summary>
        /// Raised with a file's path after its template has run, in both Print and CreateSchemas.
        /// </summary>
        public event DocumentGeneratedEventHandler FileGenerated;

        /// <summary>
        /// Wraps the single node in a new list, then resolves the rule-set kind and OnlyKinds as
        /// the list constructor does.
        /// </summary>
        public PrintingManager(Node nodeToPrint, SubVertex subVertex, string templatesFolder, ActiveConnection connection, BaseTransaction transaction)
        {
            this.nodesToPrint = new List<Node>();
            this.nodesToPrint.Add(nodeToPrint);
            this.subVertex = subVertex;
            this.connection = connection;
            this.templatesFolder = templatesFolder;

            this.rsRole = connection.RsRole;
            this.ruleSet = connection.RuleSet;

            // The tree node is looked up from the node's own kind, so the printings offered depend
            // only on that kind.
            Node rsNode = RuleSetTools.GetTreeNodeOfKind(nodesToPrint[0].Kind, transaction);

            rsKind = (Kind)ruleSet.Convert(rsNode);

            rsOnlyKinds = new UniqueList<OnlyKind>();

            // Only OnlyKind entries contribute, and what gets stored is their base kind, not the
            // entry itself.
            foreach (Kind kind in rsKind.GetOnlyAndHeapKinds)
            {
                if (kind is OnlyKind)
                    rsOnlyKinds.Add((OnlyKind)kind.GetBaseKind);
            }
        }

        /// <summary>
        /// Only nodesToPrint[0] resolves rsKind, so all nodes are treated as sharing its kind. An
        /// empty list makes the indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public PrintingManager(List<Node> nodesToPrint, SubVertex subVertex, string templatesFolder, ActiveConnection connection, BaseTransaction transaction)
        {
            this.nodesToPrint = nodesToPrint;
            this.subVertex = subVertex;
            this.connection = connection;
            this.templatesFolder = templatesFolder;
            this.rsRole = connection.RsRole;
            this.ruleSet = connection.RuleSet;

            Node rsNode = RuleSetTools.GetTreeNodeOfKind(this.nodesToPrint[0].Kind, transaction);

            // A null tree node means the kind has no rule-set entry. The code treats this as an
            // inheritance layer and rejects it.
            if (rsNode == null) //non printable inheritance Layers
                throw new ArgumentException("InheritanceLayers are not printable");

            rsKind = (Kind)ruleSet.Convert(rsNode);

            rsOnlyKinds = new UniqueList<OnlyKind>();

            foreach (Kind kind in rsKind.GetOnlyAndHeapKinds)
            {
                if (kind is OnlyKind)
                    rsOnlyKinds.Add((OnlyKind)kind.GetBaseKind);
            }
        }

        /// <summary>
        /// Returns the printings usable for the whole selection at once. A printing is kept only if
        /// its filter passes for every node and its template file exists in templatesFolder. A
        /// missing folder gives an empty list rather than an error.
        /// </summary>
        public List<Printing> GetCommonPrintings(BaseTransaction transaction)
        {
            List<Printing> filteredPrintings = new List<Printing>();

            DirectoryInfo di = new DirectoryInfo(templatesFolder);

            if (di.Exists)
            {
                foreach (Printing printingChoice in rsKind.GetAllCoreKinds.Printings)
                {
                    // The && short-circuits, so the file system is checked only for printings
                    // whose filter already matched.
                    if ((printingMatch(printingChoice, transaction)) && (new FileInfo(Path.Combine(templatesFolder, printingChoice.FileName)).Exists))
                    {
                        filteredPrintings.Add(printingChoice);
                    }
                }

                // OnlyKind printings come after rsKind's in the result, in the order the OnlyKinds
                // were collected.
                foreach (OnlyKind rsOnlyKind in rsOnlyKinds)
                {
                    foreach (Printing printingChoice in rsOnlyKind.GetAllCoreKinds.Printings)
                    {
                        if ((printingMatch(printingChoice, transaction)) && (new FileInfo(Path.Combine(templatesFolder, printingChoice.FileName)).Exists))
                        {
                            filteredPrintings.Add(printingChoice);
                        }
                    }
                }
            }

            return filteredPrintings;
        }

        /// <summary>
        /// A printing is added once for each node whose filter it passes, checked node by node.
        /// Template files are not checked here.
        /// </summary>
        public List<Printing> GetAllPrintings(BaseTransaction transaction)
        {
            List<Printing> filteredPrintings = new List<Printing>();

            foreach (Printing rsPrintingChoice in rsKind.GetAllCoreKinds.Printings)
            {
                foreach (WritableNodeSet.Node nodeToPrint in nodesToPrint)
                {
                    if (printingMatch(rsPrintingChoice, nodeToPrint, transaction))
                    {
                        filteredPrintings.Add(rsPrintingChoice);
                    }
                }

            }

            foreach (OnlyKind rsOnlyKind in rsOnlyKinds)
            {
                foreach (Printing rsPrintingChoice in rsOnlyKind.GetAllCoreKinds.Printings)
                {
                    foreach (WritableNodeSet.Node nodeToPrint in nodesToPrint)
                    {
                        if (printingMatch(rsPrintingChoice, nodeToPrint, transaction))
                        {
                            filteredPrintings.Add(rsPrintingChoice);
                        }
                    }
                }
            }

            return filteredPrintings;
        }

        /// <summary>
        /// The filter is evaluated against the given node only, and template file existence is not
        /// checked. The node does not have to be in nodesToPrint.
        /// </summary>
        public List<Printing> GetPrintings(Node nodeToPrint, BaseTransaction transaction)
        {
            List<Printing> filteredPrintings = new List<Printing>();

            foreach (Printing rsPrintingChoice in rsKind.GetAllCoreKinds.Printings)
            {
                if (printingMatch(rsPrintingChoice, nodeToPrint, transaction))
                {
                    filteredPrintings.Add(rsPrintingChoice);
                }
            }

            foreach (OnlyKind rsOnlyKind in rsOnlyKinds)
            {
                foreach (Printing rsPrintingChoice in rsOnlyKind.GetAllCoreKinds.Printings)
                {
                    if (printingMatch(rsPrintingChoice, nodeToPrint, transaction))
                    {
                        filteredPrintings.Add(rsPrintingChoice);
                    }
                }
            }

            return filteredPrintings;
        }

        /// <summary>
        /// Produces one file per (node, printing) pair in the dictionary. The name is the file-safe
        /// node label, plus " (suffix)" when the printing has a GeneratedFileSuffix, plus the
        /// format extension. For example, label "Order 12", suffix "copy" and PDF give
        /// outputDir\Order 12 (copy).pdf, assuming ToFileName leaves the label as is.
        /// </summary>
        public List<string> Print(string outputDir,
            Dictionary<WritableNodeSet.Node, List<Printing>> printings,
            PrintOutputFormat targetOutputFormat,
            BaseTransaction transaction)
        {
            List<string> results = new List<string>();

            string outputFormatExtention = null;

            // A format without a case leaves the extension null, and C# concatenation treats null
            // as an empty string.
            switch (targetOutputFormat)
            {
                case PrintOutputFormat.DOC: 
                    outputFormatExtention = ".doc";
                    break;
                case PrintOutputFormat.PDF:
                    outputFormatExtention = ".pdf";
                    break;
                case PrintOutputFormat.HTML:
                    outputFormatExtention = ".html";
                    break;
                case PrintOutputFormat.RTF:
                    outputFormatExtention = ".rtf";
                    break;
            }

            // Replace ?
            bool replaceForAll = false;
            // Rename ?
            bool renameForAll = false;

            foreach (WritableNodeSet.Node node in printings.Keys)
            {
                // Checked per node as the keys are enumerated, so files for earlier nodes may
                // already exist when this throws.
                if (!nodesToPrint.Contains(node))
                    throw new ArgumentException("Given nodes should be in the PrintingManager list");

                // A node mapped to a null printing list is skipped, not treated as an error.
                if (printings[node] != null)
                {
                    foreach (Printing printing in printings[node])
                    {
                        string nameWithoutExtention = Path.Combine(outputDir, StringTools.ToFileName(NodeToPrintLabel(node, transaction)));
                        if (!string.IsNullOrEmpty(printing.GeneratedFileSuffix))
                        {
                            nameWithoutExtention += " (" + printing.GeneratedFileSuffix + ")";
                        }
                        string fileName = nameWithoutExtention + outputFormatExtention;
                        
                        string resultFileName = "";

                        FileInfo fileInfo = new FileInfo(fileName);
                        if (fileInfo.Exists)
                        {
                            bool rename = false;
                            bool replace = false;
                            bool cancel = false;

                            // The dialog appears only while neither "for all" choice has been
                            // made; after one is made, that choice is applied directly.
                            if ((!renameForAll) && (!replaceForAll))
                            {
                                MessageFormDialogResult mr = MessageForm.Show((Form)null,
                                    Resources.PrintingFileAlreadyExistsTitle,
                                    String.Format(Resources.PrintingFileAlreadyExistsMessage, Log.MakeLink(fileInfo.Name, fileInfo.FullName), outputDir),
                                    Resources.PrintingFileAlreadyExistsQuestion,
                                    null, null, MessageFormLevel.Warning,
                                    new CustomButtons(Resources.PrintingFileAlreadyExistsButtonRename, Ralvivia.ClientMainForm.Properties.Resources.Copy,
                                                  Resources.PrintingFileAlreadyExistsButtonRenameAll, Ralvivia.ClientMainForm.Properties.Resources.CopyAll,
                                                  Resources.PrintingFileAlreadyExistsButtonReplace, Ralvivia.ClientMainForm.Properties.Resources.Edit,
                                                  Resources.PrintingFileAlreadyExistsButtonReplaceAll, Ralvivia.ClientMainForm.Properties.Resources.EditAll,
                                                  Resources.PrintingFileAlreadyExistsButtonCancel, Ralvivia.ClientMainForm.Properties.Resources.Exit)
                                                  );

                                // The buttons map in order to rename, rename all, replace, replace
                                // all and cancel.
                                switch (mr)
                                {
                                    case MessageFormDialogResult.button1:
                                        rename = true;
                                        break;
                                    case MessageFormDialogResult.button2:
                                        renameForAll = true;
                                        break;
                                    case MessageFormDialogResult.button3:
                                        replace = true;
                                        break;
                                    case MessageFormDialogResult.button4:
                                        replaceForAll = true;
                                        break;
                                    case MessageFormDialogResult.button5:
                                        cancel = true;
                                        break;
                                }

                                if (cancel)
                                {
                                    // Cancel stops the whole run and returns the paths produced so
                                    // far; files already generated stay on disk.
                                    return results;
                                }
                            }

                            if (rename || renameForAll)
                            {
                                // Rename asks for a name not yet taken, built from the same base
                                // name and extension.
                                resultFileName = FileTools.BuildUniqueFileName(nameWithoutExtention, outputFormatExtention, false);
                            }
                            else if (replace || replaceForAll)
                            {
                                // Replace writes the new output to the existing path.
                                resultFileName = fileName;
                            }
                        }
                        else // !fileInfo.Exists
                        {
                            resultFileName = fileName;
                        }

                        // The template receives the node and the optional sub-vertex. Its source
                        // file is resolved in templatesFolder from the printing's FileName.
                        PrintingTemplate printingTemplate = new PrintingTemplate(templatesFolder, resultFileName, ruleSet,
                                                                                 node, subVertex, transaction);
                        printingTemplate.PrintTemplate(Path.Combine(templatesFolder, printing.FileName), transaction);

                        if (FileGenerated != null)
                        {
                            FileGenerated(resultFileName);
                        }

                        results.Add(resultFileName);
                    }
                }
            }

            return results;
        }


        /// <summary>
        /// Writes one XSD schema per chosen data kind, named from the kind's file-safe code. It
        /// uses the same existing-file dialog and "for all" flags as Print. On cancel it returns
        /// only the paths produced before that point.
        /// </summary>
        public List<string> CreateSchemas(string outputDir,
            List<Data.Kind> chosenKinds,
            BaseTransaction transaction)
        {
            List<string> results = new List<string>();

            string outputFormatExtention = ".xsd";
                
            // Replace ?
            bool replaceForAll = false;
            // Rename ?
            bool renameForAll = false;

            foreach (Data.Kind kind in chosenKinds)
            {
                // For example, a kind coded "Invoice" becomes outputDir\Invoice.xsd, assuming
                // ToFileName keeps the code unchanged.
                string nameWithoutExtention = Path.Combine(outputDir, StringTools.ToFileName(kind.GetCode(transaction)));
                
                string fileName = nameWithoutExtention + outputFormatExtention;

                string resultFileName = "";

                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Exists)
                {
                    bool rename = false;
                    bool replace = false;
                    bool cancel = false;

                    if ((!renameForAll) && (!replaceForAll))
                    {
                        MessageFormDialogResult mr = MessageForm.Show((Form)null,
                            Resources.PrintingFileAlreadyExistsTitle,
                            String.Format(Resources.PrintingFileAlreadyExistsMessage, Log.MakeLink(fileInfo.Name, fileInfo.FullName),
                                          outputDir),
                            Resources.PrintingFileAlreadyExistsQuestion,
                            null, null, MessageFormLevel.Warning,
                            new CustomButtons(Resources.PrintingFileAlreadyExistsButtonRename, Ralvivia.ClientMainForm.Properties.Resources.Copy,
                                                  Resources.PrintingFileAlreadyExistsButtonRenameAll, Ralvivia.ClientMainForm.Properties.Resources.CopyAll,
                                                  Resources.PrintingFileAlreadyExistsButtonReplace, Ralvivia.ClientMainForm.Properties.Resources.Edit,
                                                  Resources.PrintingFileAlreadyExistsButtonReplaceAll, Ralvivia.ClientMainForm.Properties.Resources.EditAll,
                                                  Resources.PrintingFileAlreadyExistsButtonCancel, Ralvivia.ClientMainForm.Properties.Resources.Exit)
                            );

                        switch (mr)
                        {
                            case MessageFormDialogResult.button1:
                                rename = true;
                                break;
                            case MessageFormDialogResult.button2:
                                renameForAll = true;
                                break;
                            case MessageFormDialogResult.button3:
                                replace = true;
                                break;
                            case MessageFormDialogResult.button4:
                                replaceForAll = true;
                                break;
                            case MessageFormDialogResult.button5:
                                cancel = true;
                                break;
                        }

                        if (cancel)
                        {
                            return results;
                        }
                    }

                    if (rename || renameForAll)
                    {
                        resultFileName = FileTools.BuildUniqueFileName(nameWithoutExtention, outputFormatExtention, false);
                    }
                    else if (replace || replaceForAll)
                    {
                        resultFileName = fileName;
                    }
                }
                else // !fileInfo.Exists
                {
                    resultFileName = fileName;
                }
                            

                // This PrintingTemplate overload takes a data kind instead of a node and
                // sub-vertex. GeneratePrintingSchemas writes a schema rather than a document.
                PrintingTemplate printingTemplate = new PrintingTemplate(templatesFolder, resultFileName, ruleSet, kind, transaction);
                printingTemplate.GeneratePrintingSchemas(transaction);

                if (FileGenerated != null)
                {
                    FileGenerated(resultFileName);
                }

                results.Add(resultFileName);

            }

            return results;
        }




        /// <summary>
        /// Looks up the folder saved for a service identity in the serialized settings dictionary.
        /// When the setting is empty or lacks that identity, it falls back to a per-service folder
        /// under the user's roaming application data; for example, identity "Main" ends in
        /// \Printing Templates\Main.
        /// </summary>
        public static string GetPrintingTemplatesFolder(string serviceIdentity)
        {
            SerializableDictionary<string, string> folders = new SerializableDictionary<string, string>();

            string serializedFolders = Properties.Settings.Default.PrintingTemplatesFolders;
            // An empty setting leaves the dictionary empty, so every identity gets the default
            // path.
            if (!string.IsNullOrEmpty(serializedFolders))
            {
                folders.Deserialize(serializedFolders);
            }

            if (folders.ContainsKey(serviceIdentity))
            {
                return folders[serviceIdentity];
            }
            else
            {
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Norrizo\\Printing Templates\\" + serviceIdentity);
            }
        }

        #region Filtering

        /// <summary>
        /// The printing's condition is parsed against the node-set kind found by the printing
        /// kind's code, and it must be true for every node. The first false result ends the check.
        /// A printing with no condition always matches, and so does any printing when the selection
        /// is empty.
        /// </summary>
        private bool printingMatch(Printing rsPrintingNode, BaseTransaction transaction)
        {
            if (!string.IsNullOrEmpty(rsPrintingNode.FilteringCondition))
            {
                Norrizo.Ralvivia.WritableNodeSet.Kind kind = this.WritableNodeSet.FindKind(rsPrintingNode.Kind.Code);
                // The expression is parsed once per call and then evaluated for each node.
                BoolSourceExpression filteringCondition = new BoolSourceExpression(ruleSet.ExpressionParser, rsPrintingNode.FilteringCondition, kind);

                foreach (Node node in nodesToPrint)
                {
                    if (!filteringCondition.Evaluate(node, transaction).Value)
                        return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Parses the condition the same way as the selection overload but evaluates it for a
        /// single node only.
        /// </summary>
        private bool printingMatch(Printing rsPrintingNode, Node nodeToPrint, BaseTransaction transaction)
        {
            if (!string.IsNullOrEmpty(rsPrintingNode.FilteringCondition))
            {
                Norrizo.Ralvivia.WritableNodeSet.Kind kind = this.WritableNodeSet.FindKind(rsPrintingNode.Kind.Code);
                BoolSourceExpression filteringCondition = new BoolSourceExpression(ruleSet.ExpressionParser, rsPrintingNode.FilteringCondition, kind);
                if (!filteringCondition.Evaluate(nodeToPrint, transaction).Value)
                    return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Returns the full path of a template file in templatesFolder, or null when either the
        /// folder or the file is missing.
        /// </summary>
        private string getPrintingTemplateFileName(string fileName)
        {
            DirectoryInfo di = new DirectoryInfo(templatesFolder);

            if (di.Exists)
            {
                FileInfo fi = new FileInfo(Path.Combine(templatesFolder, fileName));
                if (fi.Exists)
                {
                    return fi.FullName;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps the items of firstList that also occur in secondList, in firstList's order and
        /// with its repeats. Each item is checked with List.Contains, so the cost grows with the
        /// product of the two list sizes.
        /// </summary>
        private List<string> getCommons(List<string> firstList, List<string> secondList)
        {
            List<string> ret = new List<string>();
            foreach (string k in firstList)
            {
                if (secondList.Contains(k))
                {
                    ret.Add(k);
                }
            }
            return ret;
        }

        /// <summary>
        /// Searches by name among rsKind's core-kind printings, then among those of each OnlyKind
        /// entry. The names "Default template" and "Default schema" return null before any search.
        /// </summary>
        private Printing getPrintingNode(Kind rsKind, string printingTemplateCode)
        {
            Printing ret = null;
            if (printingTemplateCode == "Default template" || printingTemplateCode == "Default schema")
            {
                return null;
            }
            foreach (Printing p in rsKind.GetAllCoreKinds.Printings)
            {
                if (p.Name.Equals(printingTemplateCode))
                {
                    ret = p;
                    // The break leaves only the current loop, so a later match in an OnlyKind
                    // replaces an earlier one found here.
                    break;
                }
            }
            foreach (Kind k in rsKind.GetOnlyAndHeapKinds)
            {
                if (k is OnlyKind)
                {
                    foreach (Printing p in k.GetAllCoreKinds.Printings)
                    {
                        if (p.Name.Equals(printingTemplateCode))
                        {
                            ret = p;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: the call runs Dispose(true), and SuppressFinalize tells the
        /// runtime not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing branch holds no releases at this level; an override in a derived class can
        /// release its own resources there.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {

            }
        }

        #endregion
    }
}
