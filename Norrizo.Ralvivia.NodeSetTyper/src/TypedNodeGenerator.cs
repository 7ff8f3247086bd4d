/*
 * Generates a typed C# framework from a node set by writing source files into Object,
 * Object/Interfaces, ObjectList and Global folders under one output folder. Generate and
 * GenerateGlobalForReferenceData each open a transaction and call initialize to derive names and
 * folder paths. They then call initializeAnalysisData, which builds the writable node set, the
 * rule set and the constraints graph, and passes them to four sub-generators before those
 * generators run. While the sub-generators emit files, their FileGenerated events are counted into
 * progress reports and raised again on this object. The remaining members are shared lookups over
 * the rule set, including kind filtering, mode and core traversal, field-to-type mapping,
 * getter-expression typing and insert-parameter lists. Several results are cached in fields, and
 * initialize clears those caches on every run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;
using System.IO;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    using NodeSet = Norrizo.Ralvivia.Data.NodeSet;
    using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
    using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
    using Kind = Norrizo.Ralvivia.RuleSetConstraints.Kind;
    using Relation = Norrizo.Ralvivia.RuleSetConstraints.Relation;
    using OnlyParenthoodRelation = Norrizo.Ralvivia.RuleSetConstraints.OnlyParenthoodRelation;

    public class TypedNodeGenerator : FileWriter
    {
        protected NodeSet myNodeSet;

        /// <summary>
        /// Cache of the DsetaClass filter keys found on each kind, filled by matchDsetaClassFilter
        /// on a kind's first lookup; initialize clears it so that a new run reads the rule set
        /// again.
        /// </summary>
        private Dictionary<TreeNode, IndexedCollection<string>> kindDsetaClassFilters = new Dictionary<TreeNode, IndexedCollection<string>>();

        /// <summary>
        /// Cache of each kind's property group under the root Config node, filled by
        /// GetRootPropertyGroup and cleared in initialize.
        /// </summary>
        private Dictionary<Node, LinkNode> rootPropertyGroups = new Dictionary<Node, LinkNode>();

        /// <summary>
        /// Lazily resolved Config child of the writable root. Both the RootConfig property and
        /// GetRootPropertyGroup fill it on first use, and initialize resets it to null.
        /// </summary>
        private HeapNode rootConfig = null;

        private GlobalClassGenerator globalClassGenerator;

        private ObjectGenerator objectGenerator;

        private ObjectListGenerator objectListGenerator;

        private FrameworkBaseObjectGenerator frameworkBaseObjectGenerator;

        /// <summary>
        /// Lazily built list of the kinds that pass the DsetaClass filter and exist in the node
        /// set. It is null until Kinds is first read and is reset by initialize.
        /// </summary>
        private List<TreeNode> kinds = null;

        /// <summary>
        /// Output folders. initialize derives each of them from outFileFolder, with the Interfaces
        /// folder placed inside the Object folder.
        /// </summary>
        protected string outFileFolder = "";
        protected string objectFileFolder = "";
        protected string objectInterfaceFileFolder = "";
        protected string objectListFileFolder = "";
        protected string globalFileFolder = "";

        private string nameSpace = "";
        /// <summary>
        /// Namespace strings for generated code. nameSpacePlusDot carries the "global::" prefix and
        /// a trailing dot, so it can be put directly in front of a type name.
        /// </summary>
        protected string nameSpacePlusDot = "";
        protected string globalNameSpace = "";
        protected string globalNameSpacePlusDot = "";
        protected string serviceName = "";
        protected string serviceNameAttribute = "";

        /// <summary>
        /// Names of the generated base classes, each made of "__", the service name and a suffix;
        /// for service "Shop", baseObjectName is "__ShopObject".
        /// </summary>
        protected string baseObjectName = "";
        protected string baseObjectListName = "";
        protected string baseGlobalObjectName = "";

        protected NamingTools naming;

        protected WritableNodeSet.WritableNodeSet writableNodeSet;

        protected WritableRuleSet ruleSetStructure;

        protected ConstraintsGraph constraintsGraph;

        /// <summary>
        /// Base kinds and cores that get an interface because a mode kind links to more than one
        /// core; it is filled by populateInterfaces and shared with every sub-generator.
        /// </summary>
        protected List<TreeNode> interfaces;

        protected string dsetaClassFilter;

        public WritableNodeSet.WritableNodeSet WritableNodeSet
        {
            get { return writableNodeSet; }
        }

        public ConstraintsGraph ConstraintsGraph
        {
            get { return constraintsGraph; }
        }

        public WritableRuleSet RuleSet
        {
            get { return ruleSetStructure; }
        }

        public string DsetaClassFilter
        {
            get { return dsetaClassFilter; }
        }

        public string NameSpace
        {
            get { return nameSpace; }
        }

        public string ServiceName
        {
            get { return serviceName; }
        }

        /// <summary>
        /// Resolved on first read and kept until initialize resets it, so each run resolves it
        /// against the writable node set that run built.
        /// </summary>
        public HeapNode RootConfig
        {
            get
            {
                if (rootConfig == null)
                {
                    rootConfig = writableNodeSet.Root.Child(ruleSetStructure.Config);
                }
                return rootConfig;
            }
        }

        #region FileGenerationCount
        /// <summary>
        /// Files reported so far in the current run; initializeAnalysisData sets it back to zero.
        /// </summary>
        private int generatedFilesCount = 0;

        /// <summary>
        /// Estimated total used as the progress denominator and set in initializeAnalysisData; the
        /// real number of generated files can differ from it.
        /// </summary>
        private int filesCountToGenerate = 0;

        /// <summary>
        /// Wraps the caller's progress reporter; Generate and GenerateGlobalForReferenceData
        /// replace it at the start of each run.
        /// </summary>
        private SecureReporter reporter;
        #endregion

        /// <summary>
        /// Event raised when a file has been generated.
        /// </summary>
        public event FileGeneratedEventHandler FileGenerated;

        /// <summary>
        /// Raises FileGenerated with the FileName inherited from FileWriter, for the file this
        /// writer itself produced.
        /// </summary>
        protected void raiseFileGeneratedEvent()
        {
            if (FileGenerated != null)
            {
                FileGenerated(FileName);
            }
        }

        /// <summary>
        /// Generate the specialized Framework.
        /// </summary>
        public void Generate(NodeSet nodeSet, IWriter nodeSetWriter, string dsetaClassFilter, string outFileFolder, string nameSpace, bool deletePreviousGeneration, bool debugMode, IProgressReporter reporter)
        {
            // The readable transaction spans the whole generation, so every sub-generator reads
            // one consistent state of the node set.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {
                try
                {
                    this.reporter = new SecureReporter(reporter);
                    this.reporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Detail, Resources.TypedClassesGenerationInitialization));
                    
                    // initialize must run before createFoldersIfNecessary because it sets the
                    // folder paths, and before initializeAnalysisData because Kinds reads the
                    // filter it stores.
                    this.initialize(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);

                    // Create folder is necessary.
                    createFoldersIfNecessary(deletePreviousGeneration);

                    // Builds the rule set, the constraints graph, the interface list and the
                    // sub-generators; the generators called below stay null until this returns.
                    this.initializeAnalysisData(nodeSet, nodeSetWriter, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);

                    this.reporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Detail, Resources.TypedClassesGenerationAddingFiles));
                    // The base framework objects are generated first, then the global class with
                    // the reference-data flag off, then the objects and finally the object lists.
                    frameworkBaseObjectGenerator.Generate(transaction);
                    globalClassGenerator.Generate(false, transaction);
                    objectGenerator.Generate(transaction);
                    objectListGenerator.Generate();

                }
                catch (ObsoleteTransactionException)
                {
                    // When the transaction becomes obsolete, the whole generation is retried from
                    // the start with a new transaction. The retry runs while the outer using block
                    // is still open, and it receives the current SecureReporter, which the retry
                    // wraps once more.
                    Generate(nodeSet, nodeSetWriter, dsetaClassFilter, outFileFolder, nameSpace, deletePreviousGeneration, debugMode, this.reporter);
                }
            }
        }


        /// <summary>
        /// Generates only the global class in its reference-data form (Generate(true, ...)). It
        /// does not create or delete any folder and writes nothing for objects or object lists.
        /// </summary>
        public void GenerateGlobalForReferenceData(NodeSet nodeSet, IWriter nodeSetWriter, string dsetaClassFilter, string outFileFolder, string nameSpace, bool debugMode, IProgressReporter reporter)
        {
            // Unlike Generate, this uses a transaction created by the node set itself.
            using (BaseTransaction transaction = nodeSet.CreateTransaction(null))
            {
                try
                {
                    this.reporter = new SecureReporter(reporter);

                    this.initialize(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);
                    
                    this.initializeAnalysisData(nodeSet, nodeSetWriter, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);

                    globalClassGenerator.Generate(true, transaction);
                }
                catch (ObsoleteTransactionException)
                {
                    // On an obsolete transaction the method calls itself again with the caller's
                    // original reporter, which is then wrapped anew.
                    GenerateGlobalForReferenceData(nodeSet, nodeSetWriter, dsetaClassFilter, outFileFolder, nameSpace, debugMode, reporter);
                }

            }
        }

        /// <summary>
        /// Init the rule set structure.
        /// </summary>
        protected void initRuleSetStructure(WritableRuleSet ruleSetStructure)
        {
            // NamingTools is rebuilt together with the rule set, so naming never refers to a rule
            // set from an earlier run.
            this.ruleSetStructure = ruleSetStructure;
            this.naming = new NamingTools(ruleSetStructure);
        }

        /// <summary>
        /// Initiate all the needed data.
        /// </summary>
        protected void initialize(NodeSet nodeSet, string dsetaClassFilter, string outFileFolder, string nameSpace, bool debugMode, BaseTransaction transaction)
        {
            // Sets every name, path and cache that the rest of the class reads, and leaves the
            // rule set and the generators alone. Calling it again for a new run therefore starts
            // from cleared caches.
            this.myNodeSet = nodeSet;
            this.nameSpace = nameSpace;
        
            this.debugMode = debugMode;
            IndentLevel = 0;

            // The service name is the node-set name with spaces removed. "Service" is appended
            // until no kind has that name; for example "Shop Floor" becomes "ShopFloor", and if a
            // kind named "ShopFloor" exists it becomes "ShopFloorService".
            serviceName = nodeSet.GetName(transaction).Trim().Replace(" ", "");
            while (nodeSet.ContainsKind(serviceName, transaction))
            {
                serviceName = serviceName + "Service";
            }
            serviceNameAttribute = StringTools.ToLowerCaseCSharpCompliant(serviceName);
            // An empty namespace falls back to a name built from the service name, e.g.
            // "Norrizo.Shop.TypedShop" for service "Shop".
            if (string.IsNullOrEmpty(this.nameSpace))
            {
                this.nameSpace = "Norrizo." + serviceName + ".Typed" + serviceName;
            }

            // The caches are cleared here because Kinds, RootConfig and GetRootPropertyGroup would
            // otherwise return nodes from the previous run's writable node set.
            this.kindDsetaClassFilters.Clear();
            this.rootPropertyGroups.Clear();
            this.kinds = null;
            this.rootConfig = null;

            // Reads the NameSpace property, which by now holds the fallback value whenever the
            // argument was empty.
            this.nameSpacePlusDot = "global::" + this.NameSpace + ".";
            this.globalNameSpace = this.NameSpace + ".Global";
            this.globalNameSpacePlusDot = this.globalNameSpace + ".";

            this.baseObjectName = "__" + serviceName + "Object";
            this.baseGlobalObjectName = "__" + serviceName + "Global";
            this.baseObjectListName = "__" + serviceName + "ObjectList";

            this.dsetaClassFilter = dsetaClassFilter;

            // Only the folder paths are computed here; createFoldersIfNecessary creates them on
            // disk.
            this.outFileFolder = outFileFolder;
            this.objectFileFolder = Path.Combine(outFileFolder, "Object");
            this.objectInterfaceFileFolder = Path.Combine(this.objectFileFolder, "Interfaces");
            this.objectListFileFolder = Path.Combine(outFileFolder, "ObjectList");
            this.globalFileFolder = Path.Combine(outFileFolder, "Global");
        }

        /// <summary>
        /// Create the missing root folders.
        /// </summary>
        private void createFoldersIfNecessary(bool deletePreviousGeneration)
        {
            // Object, ObjectList and Global are each created when missing. When one already exists
            // and deletePreviousGeneration is set, it is deleted recursively and created again
            // empty.
            if (!Directory.Exists(this.objectFileFolder))
            {
                Directory.CreateDirectory(this.objectFileFolder);
            }
            else if (deletePreviousGeneration)
            {
                // Deleting the Object folder also deletes its Interfaces subfolder, which the next
                // check creates again.
                Directory.Delete(this.objectFileFolder, true);
                Directory.CreateDirectory(this.objectFileFolder);
            }

            // The Interfaces folder is never deleted on its own; it is emptied only together with
            // its parent Object folder.
            if (!Directory.Exists(this.objectInterfaceFileFolder))
            {
                Directory.CreateDirectory(this.objectInterfaceFileFolder);
            }

            if (!Directory.Exists(this.objectListFileFolder))
            {
                Directory.CreateDirectory(this.objectListFileFolder);
            }
            else if (deletePreviousGeneration)
            {
                Directory.Delete(this.objectListFileFolder, true);
                Directory.CreateDirectory(this.objectListFileFolder);
            }

            if (!Directory.Exists(this.globalFileFolder))
            {
                Directory.CreateDirectory(this.globalFileFolder);
            }
            else if (deletePreviousGeneration)
            {
                Directory.Delete(this.globalFileFolder, true);
                Directory.CreateDirectory(this.globalFileFolder);
            }
        }

        /// <summary>
        /// Runs after initialize. The rule set has to exist before populateInterfaces reads Kinds,
        /// and the interface list has to be complete before it is passed to the generator
        /// constructors.
        /// </summary>
        private void initializeAnalysisData(NodeSet nodeSet, IWriter nodeSetWriter, string dsetaClassFilter, string outFileFolder, string nameSpace, bool debugMode, BaseTransaction transaction)
        {
            // The writable node set wraps the caller's writer, and the rule set and the
            // constraints graph are both built on top of it.
            writableNodeSet = new WritableNodeSet.WritableNodeSet(nodeSetWriter);
            initRuleSetStructure(new WritableRuleSet(nodeSet, writableNodeSet, transaction));
            constraintsGraph = new ConstraintsGraph(writableNodeSet, transaction);
            interfaces = new List<TreeNode>();
            // Kinds is computed here for the first time in the run, using the filter that
            // initialize stored.
            populateInterfaces();
            // Each sub-generator receives the arguments this method received, so the namespace it
            // sees is the caller's value rather than the fallback computed in initialize.
            globalClassGenerator = new GlobalClassGenerator(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, writableNodeSet, ruleSetStructure, constraintsGraph, interfaces, debugMode, transaction); ;
            objectGenerator = new ObjectGenerator(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, writableNodeSet, ruleSetStructure, constraintsGraph, interfaces, debugMode, transaction); ;
            objectListGenerator = new ObjectListGenerator(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, writableNodeSet, ruleSetStructure, constraintsGraph, interfaces, debugMode, transaction); ;
            frameworkBaseObjectGenerator = new FrameworkBaseObjectGenerator(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, writableNodeSet, ruleSetStructure, constraintsGraph, interfaces, debugMode, transaction);

            // Link the events.
            globalClassGenerator.FileGenerated += generator_FileGenerated;
            objectGenerator.FileGenerated += generator_FileGenerated;
            objectListGenerator.FileGenerated += generator_FileGenerated;
            frameworkBaseObjectGenerator.FileGenerated += generator_FileGenerated;

            generatedFilesCount = 0;
            // Estimated total of three files per filtered kind plus eight; with 10 kinds the
            // estimate is 38.
            filesCountToGenerate = 3 * Kinds.Count + 8;
        }

        /// <summary>
        /// Counts a file from any sub-generator, reports progress and raises this object's
        /// FileGenerated, so listeners receive the files of all four generators through one event.
        /// </summary>
        private void generator_FileGenerated(string FileName)
        {
            generatedFilesCount++;
            // Integer percentage clamped to 100 in case more files arrive than estimated; with an
            // estimate of 38, the 19th file reports 19*100/38 = 50.
            int progress = generatedFilesCount * 100 / filesCountToGenerate;
            progress = Math.Min(progress, 100);
            this.reporter.ReportProgress(progress, new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Detail, string.Format(Resources.TypedClassesGenerationFileAdded, FileName)));
            if (FileGenerated != null)
            {
                FileGenerated(FileName);
            }
        }

        /// <summary>
        /// Populate the Interfaces List in function of the ModeKinds implemented by several CoreKinds.
        /// </summary>
        private void populateInterfaces()
        {
            // Only mode kinds that link to more than one core lead to interfaces; the computation
            // starts from the base node that the mode reaches.
            foreach (TreeNode kind in Kinds)
            {
                if (kind.Is(ruleSetStructure.ModeKind))
                {
                    // Counts this mode's links to cores; with one link, no interface is needed for
                    // this mode.
                    if (kind.Children(ruleSetStructure.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind).Count > 1)
                    {
                        TreeNode baseKind = this.GetBaseNode(kind);
                        if (!interfaces.Contains(baseKind))
                        {
                            computeInterfaces(baseKind);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Walks the implemented modes depth-first and adds a node after its modes. A node is added
        /// when it is a base kind or when it implements at least one mode, so modes without
        /// implemented modes of their own are not added.
        /// </summary>
        private void computeInterfaces(TreeNode core)
        {
            bool containmodes = false;
            foreach (TreeNode mode in GetImplementedModes(core))
            {
                containmodes = true;
                computeInterfaces(mode);
            }
            if (core.Is(ruleSetStructure.BaseKind))
            {
                interfaces.Add(core);
            }
            else if (containmodes)
            {
                interfaces.Add(core);
            }

        }



        /// <summary>
        /// Looks up the property group of a kind under the root Config node and caches it per kind,
        /// so repeated calls return the same LinkNode until initialize clears the cache.
        /// </summary>
        internal LinkNode GetRootPropertyGroup(Node kind)
        {            
            if (this.rootPropertyGroups.ContainsKey(kind))
            {
                return this.rootPropertyGroups[kind];
            }
            else
            {
                // Same lazy resolution as the RootConfig property; either path may be the first to
                // fill the field.
                if (rootConfig == null)
                {
                    rootConfig = writableNodeSet.Root.Child(ruleSetStructure.Config);
                }
                LinkNode propertyGroup = ruleSetStructure.PropertyGroup.GetNode(kind, rootConfig);
                this.rootPropertyGroups.Add(kind, propertyGroup);
                return propertyGroup;
            }
        }

        /// <summary>
        /// Returns true when no filter is set. Otherwise the kind's DsetaClass filtering links are
        /// read once, their keys are cached, and the method returns whether the filter key or
        /// "Accessing" was among them.
        /// </summary>
        private bool matchDsetaClassFilter(TreeNode kindNode, string dsetaclassFilter)
        {
            // A null filter accepts every kind.
            if (dsetaclassFilter == null) return true;
            else
                if (kindDsetaClassFilters.ContainsKey(kindNode))
                {
                    return kindDsetaClassFilters[kindNode].Contains(dsetaclassFilter);
                }
                else
                {
                    bool match = false;
                    // The cache entry is added before the keys are collected, and each key is
                    // added whatever the outcome of the match test.
                    kindDsetaClassFilters.Add(kindNode, new IndexedCollection<string>());
                    HeapNode DsetaClassNode = kindNode.Child(ruleSetStructure.DsetaClass);
                    LinkNodeList DsetaClassFiltering = DsetaClassNode.Children(ruleSetStructure.DsetaClassFiltering.DsetaClassFiltering_DsetaClass);
                    foreach (LinkNode DsetaClassFilteringNode in DsetaClassFiltering)
                    {
                        TreeNode DsetaClassFilterNode = DsetaClassFilteringNode.KeyNode(ruleSetStructure.DsetaClassFiltering.DsetaClassFiltering_DsetaClassFilter);
                        kindDsetaClassFilters[kindNode].Add(DsetaClassFilterNode.StringKey);
                        if (DsetaClassFilterNode.StringKey == dsetaClassFilter || DsetaClassFilterNode.StringKey == ("Accessing")) // All the DsetaClass attributed to Accessing are generated.
                        {
                            match = true;
                        }
                    }
                    return match;
                }
        }

        /// <summary>
        /// Kinds of the rule set that pass the DsetaClass filter and whose key also names a kind in
        /// the node set. The list is built once per run under its own readable transaction.
        /// </summary>
        internal List<TreeNode> Kinds
        {
            get
            {
                if (kinds == null)
                {
                    kinds = new List<TreeNode>();
                    NodeSet nodeSet = this.WritableNodeSet.NodeSet;
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
                    {
                        foreach (TreeNode kind in ruleSetStructure.Kind.GetAllTreeNodes(transaction))
                        {
                            if (matchDsetaClassFilter(kind, this.dsetaClassFilter))
                            {
                                // Rule-set kinds that have no kind with the same key in the node
                                // set are left out.
                                if (nodeSet.ContainsKind(kind.StringKey, transaction))
                                {
                                    kinds.Add(kind);
                                }
                            }
                        }
                    }
                }
                return kinds;
            }
        }

        /// <summary>
        /// The plural comes from the kind's grouping code. If that code equals the key, "_List" is
        /// appended, and if it is null or blank, "s" is appended to the key. For key "Item", code
        /// "Item" gives "Item_List", an empty code gives "Items", and code "Entries" stays
        /// "Entries".
        /// </summary>
        internal string GetPlural(TreeNode kind)
        {
            string plural = kind[ruleSetStructure.Kind.GroupingNodeCode_Field];
            if (plural == kind.Key.ToString())
            {
                plural = plural + "_List";
            }
            else if (plural == null || plural.Trim() == "")
            {
                plural = kind.Key + "s";
            }
            return plural;
        }

        /// <summary>
        /// A null kind counts as the root, and so does any kind whose key is "Root".
        /// </summary>
        internal bool IsRoot(TreeNode kind)
        {
            if (kind == null || kind.Key.ToString() == "Root")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a field node to a C# type name, and returns "ERROR" when no field type matches.
        /// String, icon and image fields map to reference types and never get "?"; every other type
        /// gets "?" when nulls are allowed.
        /// </summary>
        protected string getFieldTypeAsString(Node field, bool returnNullableValueIfNecessary)
        {
            string fieldType = "ERROR";
            if (field.Is(ruleSetStructure.StringField))
            {
                fieldType = "string";
            }
            else if (field.Is(ruleSetStructure.RankField))
            {
                fieldType = "int";
            }
            else if (field.Is(ruleSetStructure.BoolField))
            {
                fieldType = "bool";
            }
            else if (field.Is(ruleSetStructure.DateTimeField))
            {
                fieldType = "DateTime";
            }
            else if (field.Is(ruleSetStructure.IntField))
            {
                fieldType = "int";
            }
            else if (field.Is(ruleSetStructure.IconField) || field.Is(ruleSetStructure.ImageField))
            {
                fieldType = "byte[]";
            }
            else if (field.Is(ruleSetStructure.DoubleField))
            {
                fieldType = "double";
            }
            else if (field.Is(ruleSetStructure.DecimalField))
            {
                fieldType = "decimal";
            }

            // When nulls are not allowed, "?" is still added if the caller asks for it and the
            // field has a default value or is a rank field. A non-null IntField with a default
            // value gives "int?" when returnNullableValueIfNecessary is set and "int" when it is
            // not.
            if (!field.Is(ruleSetStructure.StringField) && !field.Is(ruleSetStructure.IconField) && !field.Is(ruleSetStructure.ImageField))
            {
                if (field[ruleSetStructure.Attribute.AllowNull_Field])
                {
                    fieldType = fieldType + "?";
                }
                else
                {
                    // Special case for default value field: default values are considered nullable in the API.
                    if (returnNullableValueIfNecessary && (field[ruleSetStructure.Attribute.DefaultValue_Field] != null || field.Is(ruleSetStructure.RankField)))
                    {
                        fieldType = fieldType + "?";
                    }
                }
            }
            return fieldType;
        }

        /// <summary>
        /// Gives the C# type of a getter expression's result. Data-type getters map Int, Double,
        /// Decimal and DateTime to nullable types and Bool and String to non-nullable ones, and any
        /// other data type throws. Node getters give the returned kind's key for a single node, or
        /// its plural through GetPlural otherwise.
        /// </summary>
        internal string GetGetterExpressionTypeAsString(Data.TreeNode getterExpressionNode, BaseTransaction transaction)
        {
            if (getterExpressionNode.GetKind(transaction) == ruleSetStructure.DataTypeGetter.Kind_)
            {
                Data.TreeNode dataType = (Data.TreeNode)getterExpressionNode.GetNode(getterExpressionNode.GetKind(transaction).States[ruleSetStructure.DataType.Kind_, "Returned", transaction], transaction);
                // The data type is the node held in the getter kind's "Returned" state, and it is
                // matched by its key string.
                if ((string)dataType.GetKey(transaction) == "Int")
                {
                    return "int?";
                }
                if ((string)dataType.GetKey(transaction) == "Double")
                {
                    return "double?";
                }
                if ((string)dataType.GetKey(transaction) == "Decimal")
                {
                    return "decimal?";
                }
                if ((string)dataType.GetKey(transaction) == "Bool")
                {
                    return "bool";
                }
                if ((string)dataType.GetKey(transaction) == "String")
                {
                    return "string";
                }
                if ((string)dataType.GetKey(transaction) == "DateTime")
                {
                    return "DateTime?";
                }

                throw new NotImplementedException("Unexpected ReturnedType");

            }
            else
            {
                // Node getters keep their returned kind in the "Returned" state typed by Kind; a
                // getter that is not a SingleNodeGetter is treated as a list getter.
                Data.TreeNode kind = (Data.TreeNode)getterExpressionNode.GetNode(getterExpressionNode.GetKind(transaction).States[ruleSetStructure.Kind.Kind_, "Returned", transaction], transaction);
                if (getterExpressionNode.GetKind(transaction) == ruleSetStructure.SingleNodeGetter.Kind_) return (string)kind.GetKey(transaction);
                else return GetPlural((TreeNode)writableNodeSet.Convert(kind));
            }
        }

        /// <summary>
        /// Uses Is rather than equality, so any kind that inherits from NodeGetter is accepted; a
        /// data-type getter throws.
        /// </summary>
        internal TreeNode GetNodeGetterReturnedKind(TreeNode getterExpressionNode, BaseTransaction transaction)
        {
            if (getterExpressionNode.Node_.GetKind(transaction).Is(ruleSetStructure.NodeGetter.Kind_, transaction))
                return (TreeNode)writableNodeSet.Convert(getterExpressionNode.Node_.GetNode(getterExpressionNode.Node_.GetKind(transaction).States[ruleSetStructure.Kind.Kind_, "Returned", transaction], transaction));
            else throw new NotImplementedException("Unexpected ReturnedType: getterExpressionNode should not be a DataTypeGetter but a NodeGetter");
        }

        /// <summary>
        /// Builds the fully qualified name of an expression type as the data type or Node/NodeList,
        /// then "Static" for a root kind or "Source" otherwise, then "Expression". For example, an
        /// Int getter on a non-root kind gives
        /// "global::Norrizo.Ralvivia.Expression.IntSourceExpression".
        /// </summary>
        internal string GetGetterExpressionExpressionType(Data.TreeNode getterExpressionNode, out string returnedKindForParser, bool KindIsRoot, BaseTransaction transaction)
        {
            string expressionType;
            if (KindIsRoot)
            {
                expressionType = "Static";
            }
            else
            {
                expressionType = "Source";
            }

            if (getterExpressionNode.GetKind(transaction) == ruleSetStructure.DataTypeGetter.Kind_)
            {
                returnedKindForParser = null;

                Data.TreeNode dataType = (Data.TreeNode)getterExpressionNode.GetNode(getterExpressionNode.GetKind(transaction).States[ruleSetStructure.DataType.Kind_, "Returned", transaction], transaction);
                if ((string)dataType.GetKey(transaction) == "Int")
                {
                    return "global::Norrizo.Ralvivia.Expression.Int" + expressionType + "Expression";
                }
                if ((string)dataType.GetKey(transaction) == "Double")
                {
                    return "global::Norrizo.Ralvivia.Expression.Double" + expressionType + "Expression";
                }
                if ((string)dataType.GetKey(transaction) == "Decimal")
                {
                    return "global::Norrizo.Ralvivia.Expression.Decimal" + expressionType + "Expression";
                }
                if ((string)dataType.GetKey(transaction) == "Bool")
                {
                    return "global::Norrizo.Ralvivia.Expression.Bool" + expressionType + "Expression";
                }
                if ((string)dataType.GetKey(transaction) == "String")
                {
                    return "global::Norrizo.Ralvivia.Expression.String" + expressionType + "Expression";
                }
                if ((string)dataType.GetKey(transaction) == "DateTime")
                {
                    return "global::Norrizo.Ralvivia.Expression.DateTime" + expressionType + "Expression";
                }


                throw new NotImplementedException("Unexpected ReturnedType");


            }
            else
            {
                Data.TreeNode kind = (Data.TreeNode)getterExpressionNode.GetNode(getterExpressionNode.GetKind(transaction).States[ruleSetStructure.Kind.Kind_, "Returned", transaction], transaction);
                // For node getters, returnedKindForParser is C# source text that finds the
                // returned kind by key at run time through the service's WritableNodeSet;
                // data-type getters set it to null.
                returnedKindForParser = "this." + StringTools.ToLowerCaseCSharpCompliant(serviceName) + ".WritableNodeSet.FindKind(\"" + kind.GetKey(transaction) + "\")";
                if (getterExpressionNode.GetKind(transaction) == ruleSetStructure.SingleNodeGetter.Kind_) return "global::Norrizo.Ralvivia.Expression.Node" + expressionType + "Expression";
                else return "global::Norrizo.Ralvivia.Expression.NodeList" + expressionType + "Expression";
            }
        }

        /// <summary>
        /// Reads the key code and key type from the base node of a tree kind. String, int (for Int,
        /// Rank and AutoIncrement tree kinds), decimal and DateTime keys are supported, and any
        /// other base kind throws ArgumentException.
        /// </summary>
        internal void GetTreeKindKeyAsString(TreeNode treeKind, out string keyCode, out string keyType, bool returnNullableValueIfNecessary)
        {
            keyCode = "";
            keyType = "";
            TreeNode baseKind = GetBaseNode(treeKind);
            keyCode = baseKind[ruleSetStructure.BaseTreeKind.KeyCode_Field];
            if (baseKind.Is(ruleSetStructure.StringTreeKind))
            {
                keyType = "string";
            }
            else if (baseKind.Is(ruleSetStructure.IntTreeKind) || baseKind.Is(ruleSetStructure.RankTreeKind) || baseKind.Is(ruleSetStructure.AutoIncrementTreeKind))
            {
                keyType = "int";
            }
            else if (baseKind.Is(ruleSetStructure.DecimalTreeKind))
            {
                keyType = "decimal";
            }
            else if (baseKind.Is(ruleSetStructure.DateTimeTreeKind))
            {
                keyType = "DateTime";
            }
            else
            {
                throw new ArgumentException("Wrong kind for the Base Node!!");
            }
            // The nullable check tests the given kind and not its base node, so a rank or
            // auto-increment tree kind gets "int?" only when the caller asks for nullable values.
            if (returnNullableValueIfNecessary && (treeKind.Is(ruleSetStructure.RankTreeKind) || treeKind.Is(ruleSetStructure.AutoIncrementTreeKind)))
            {
                keyType = keyType + "?";
            }
        }

        /// <summary>
        /// Returns the writable-node-set kind type name for a rule-set kind. The checks run in the
        /// order Link, Only, Tree, Heap, the root tree kind maps to RootKind, and any other kind
        /// throws.
        /// </summary>
        internal string GetWritableNodeSetKind(TreeNode kind)
        {
            if (kind.Is(ruleSetStructure.LinkKind))
            {
                return typeof(LinkKind).Name;
            }
            else if (kind.Is(ruleSetStructure.OnlyKind))
            {
                return typeof(OnlyKind).Name;
            }
            else if (kind.Is(ruleSetStructure.TreeKind))
            {
                if (this.IsRoot(kind))
                {
                    return typeof(RootKind).Name;
                }
                else
                {
                    return typeof(TreeKind).Name;
                }
            }
            else if (kind.Is(ruleSetStructure.HeapKind))
            {
                return typeof(HeapKind).Name;
            }
            else throw new NotImplementedException("Unexpected type of node.");
        }

        /// <summary>
        /// Returns one of "Link", "Only", "Tree" or "Heap", checked in the same order as
        /// GetWritableNodeSetKind, and throws otherwise.
        /// </summary>
        internal string GetTOLH(TreeNode kind)
        {
            if (kind.Is(ruleSetStructure.LinkKind))
            {
                return "Link";
            }
            else if (kind.Is(ruleSetStructure.OnlyKind))
            {
                return "Only";
            }
            else if (kind.Is(ruleSetStructure.TreeKind))
            {
                return "Tree";
            }
            else if (kind.Is(ruleSetStructure.HeapKind))
            {
                return "Heap";
            }
            else throw new NotImplementedException("Unexpected type of node.");
        }

        /// <summary>
        /// Returns the node type name for a kind. The root tree kind maps to Node and not TreeNode,
        /// and it is recognised by key alone, unlike IsRoot, which also treats null as the root.
        /// </summary>
        internal string GetWritableNodeSetNodeType(TreeNode kind)
        {
            if (kind.Is(ruleSetStructure.LinkKind))
            {
                return typeof(LinkNode).Name;
            }
            else if (kind.Is(ruleSetStructure.OnlyKind))
            {
                return typeof(OnlyNode).Name;
            }
            else if (kind.Is(ruleSetStructure.TreeKind))
            {
                if (kind.Key.ToString() == "Root")
                {
                    return typeof(Node).Name;
                }
                else
                {
                    return typeof(TreeNode).Name;
                }
            }
            else if (kind.Is(ruleSetStructure.HeapKind))
            {
                return typeof(HeapNode).Name;
            }
            // Unlike the sibling methods, an unmatched kind gives the string "ERROR" here instead
            // of an exception.
            return "ERROR";
        }

        /// <summary>
        /// Builds a state type name from two parts followed by "State". The first part is the kind
        /// that owns the state's property group, and the second is the kind the state points to;
        /// each part is Tree, Only or Link, with Heap as the fallback. A state in a tree kind's
        /// group that points to a link kind gives "TreeLinkState".
        /// </summary>
        internal string GetWritableNodeSetState(TreeNode state)
        {
            string result = "";
            TreeNode parentState = state.ParentLinkNode.KeyNode(ruleSetStructure.PropertyGroup.PropertyGroup_Kind);
            if (parentState.Is(ruleSetStructure.TreeKind))
                result += "Tree";
            else if (parentState.Is(ruleSetStructure.OnlyKind))
                result += "Only";
            else if (parentState.Is(ruleSetStructure.LinkKind))
                result += "Link";
            else result += "Heap";

            // The second part comes from the kind that the state refers to, read through its
            // StateParentKind state.
            TreeNode implementationKind = state[ruleSetStructure.State.StateParentKind_State];
            if (implementationKind.Is(ruleSetStructure.TreeKind))
                result += "Tree";
            else if (implementationKind.Is(ruleSetStructure.OnlyKind))
                result += "Only";
            else if (implementationKind.Is(ruleSetStructure.LinkKind))
                result += "Link";
            else result += "Heap";
            result += "State";
            return result;
        }

        /// <summary>
        /// Maps a field node to its writable-node-set field type name. Bool, DateTime, Int, Double
        /// and Decimal fields choose the Nullable variant when AllowNull is set, while String, Rank
        /// and file fields have a single variant.
        /// </summary>
        internal string GetWritableNodeSetField(Node field)
        {
            if (field.Is(ruleSetStructure.StringField))
            {
                return typeof(StringField).Name;
            }
            else if (field.Is(ruleSetStructure.RankField))
            {
                return typeof(RankField).Name;
            }
            else if (field.Is(ruleSetStructure.BoolField))
            {
                if (field[ruleSetStructure.Attribute.AllowNull_Field])
                    return typeof(NullableBoolField).Name;
                else
                    return typeof(BoolField).Name;
            }
            else if (field.Is(ruleSetStructure.DateTimeField))
            {
                if (field[ruleSetStructure.Attribute.AllowNull_Field])
                    return typeof(NullableDateTimeField).Name;
                else
                    return typeof(DateTimeField).Name;
            }
            else if (field.Is(ruleSetStructure.IntField))
            {
                if (field[ruleSetStructure.Attribute.AllowNull_Field])
                    return typeof(NullableIntField).Name;
                else
                    return typeof(IntField).Name;
            }
            else if (field.Is(ruleSetStructure.IconField) || field.Is(ruleSetStructure.ImageField))
            {
                return typeof(FileField).Name;
            }
            else if (field.Is(ruleSetStructure.DoubleField))
            {
                if (field[ruleSetStructure.Attribute.AllowNull_Field])
                    return typeof(NullableDoubleField).Name;
                else
                    return typeof(DoubleField).Name;
            }
            else if (field.Is(ruleSetStructure.DecimalField))
            {
                if (field[ruleSetStructure.Attribute.AllowNull_Field])
                    return typeof(NullableDecimalField).Name;
                else
                    return typeof(DecimalField).Name;
            }
            else throw new NotImplementedException("Unexpected type of node.");
        }

        /// <summary>
        /// Only Trigger nodes are accepted; anything else throws.
        /// </summary>
        internal string GetWritableNodeSetTrigger(Node trigger)
        {
            if (trigger.Is(ruleSetStructure.Trigger)) return typeof(Trigger).Name;
            else throw new NotImplementedException("Unexepected type of node.");
        }

        /// <summary>
        /// Lists the contributor kinds of a base heap kind by following its contribution links.
        /// Contributors that are inheritance layers, and those not in the filtered Kinds list, are
        /// left out.
        /// </summary>
        internal List<TreeNode> GetContributors(TreeNode baseHeapKind)
        {
            List<TreeNode> contributors = new List<TreeNode>();
            foreach (LinkNode contributionLink in baseHeapKind.Children(ruleSetStructure.ContributionLink.ContributionLink_BaseHeapKind))
            {
                HeapNode contributor = contributionLink.KeyNode(ruleSetStructure.ContributionLink.ContributionLink_ContributorDsetaClass);

                if (!contributor.Contributor.Is(ruleSetStructure.InheritanceLayer) && Kinds.Contains((TreeNode)contributor.Contributor))
                {
                    contributors.Add((TreeNode)contributor.Contributor);
                }
            }
            return contributors;
        }

        /// <summary>
        /// Follows contribution links in the other direction, from a contributor's DsetaClass node
        /// to the base heap kinds it contributes to. Unlike GetContributors, the results are not
        /// checked against Kinds.
        /// </summary>
        internal List<TreeNode> GetChildrenBaseHeapKinds(TreeNode contributorKind)
        {
            List<TreeNode> BaseHeapKinds = new List<TreeNode>();

            HeapNode dsetaClassNode = contributorKind.Child(ruleSetStructure.DsetaClass);
            foreach (LinkNode contributionLink in dsetaClassNode.Children(ruleSetStructure.ContributionLink.ContributionLink_ContributorDsetaClass))
            {
                TreeNode BaseHeapKind = contributionLink.KeyNode(ruleSetStructure.ContributionLink.ContributionLink_BaseHeapKind);
                BaseHeapKinds.Add(BaseHeapKind);
            }
            return BaseHeapKinds;
        }

        /// <summary>
        /// Follows mode-to-core links until it reaches a base kind, and returns the kind itself
        /// when it is already one. A kind that is not a base kind needs at least one such link, and
        /// when there are several, the first one is followed.
        /// </summary>
        internal TreeNode GetBaseNode(TreeNode kind)
        {
            if (kind.Is(ruleSetStructure.BaseKind))
            {
                return kind;
            }
            else
            {
                LinkNode moduleMode = kind.Children(ruleSetStructure.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind)[0];
                TreeNode core = moduleMode.KeyNode(ruleSetStructure.LinkBetweenModeAndCore.LinkBetweenModeAndCore_CoreKind);
                return GetBaseNode(core);
            }
        }

        /// <summary>
        /// Lists the modes whose core is this kind, keeping only those flagged as implemented.
        /// </summary>
        internal List<TreeNode> GetImplementedModes(TreeNode kind)
        {
            List<TreeNode> implementedModes = new List<TreeNode>();
            foreach (LinkNode moduleMode in kind.Children(ruleSetStructure.LinkBetweenModeAndCore.LinkBetweenModeAndCore_CoreKind))
            {
                TreeNode mode = moduleMode.KeyNode(ruleSetStructure.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind);
                if (mode[ruleSetStructure.ModeKind.Implemented_Field])
                {
                    implementedModes.Add(mode);
                }
            }
            return implementedModes;
        }

        /// <summary>
        /// Gathers implemented modes depth-first without duplicates, with each mode followed by its
        /// own modes. If A implements B and C, and both B and C implement D, the result is B, D, C.
        /// </summary>
        internal List<TreeNode> GetRecursivelyAllImplementedModes(TreeNode kind)
        {
            List<TreeNode> allImplementedModes = new List<TreeNode>();
            foreach (TreeNode implementedMode in GetImplementedModes(kind))
            {
                if (!allImplementedModes.Contains(implementedMode))
                {
                    allImplementedModes.Add(implementedMode);
                    foreach (TreeNode allImplementedModesize in GetRecursivelyAllImplementedModes(implementedMode))
                    {
                        if (!allImplementedModes.Contains(allImplementedModesize))
                        {
                            allImplementedModes.Add(allImplementedModesize);
                        }
                    }
                }
            }
            return allImplementedModes;
        }

        /// <summary>
        /// Returns the leaf modes reachable through implemented modes, without duplicates; a kind
        /// with no implemented mode is its own only terminal mode.
        /// </summary>
        internal List<TreeNode> GetTerminalModes(TreeNode kind)
        {
            List<TreeNode> terminalModes = new List<TreeNode>();
            if (GetImplementedModes(kind).Count == 0)
            {
                terminalModes.Add(kind);
            }
            else
            {
                foreach (TreeNode implementedMode in GetImplementedModes(kind))
                {
                    foreach (TreeNode terminalMode in GetTerminalModes(implementedMode))
                    {
                        if (!terminalModes.Contains(terminalMode))
                        {
                            terminalModes.Add(terminalMode);
                        }
                    }
                }
            }
            return terminalModes;
        }

        /// <summary>
        /// Lists the cores a mode kind is linked to, in link order; a kind that is not a mode kind
        /// gives an empty list.
        /// </summary>
        internal List<TreeNode> GetCores(TreeNode mode)
        {
            List<TreeNode> cores = new List<TreeNode>();
            if (mode.Is(ruleSetStructure.ModeKind))
            {
                foreach (LinkNode moduleMode in mode.Children(ruleSetStructure.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind))
                {
                    TreeNode core = moduleMode.KeyNode(ruleSetStructure.LinkBetweenModeAndCore.LinkBetweenModeAndCore_CoreKind);
                    cores.Add(core);
                }
            }
            return cores;
        }

        /// <summary>
        /// Gathers cores recursively without duplicates, each core followed by its own cores;
        /// GetCores makes the recursion stop at kinds that are not modes.
        /// </summary>
        internal List<TreeNode> GetRecursivelyAllCores(TreeNode mode)
        {
            List<TreeNode> allCores = new List<TreeNode>();
            foreach (TreeNode core in GetCores(mode))
            {
                if (!allCores.Contains(core))
                {
                    allCores.Add(core);
                    foreach (TreeNode allcore in GetRecursivelyAllCores(core))
                    {
                        if (!allCores.Contains(allcore))
                        {
                            allCores.Add(allcore);
                        }
                    }
                }
            }
            return allCores;
        }

        /// <summary>
        /// Collects the states of a kind's root property group, then, for a mode kind, the states
        /// of all its cores recursively, skipping any state already in the list.
        /// </summary>
        protected List<TreeNode> getStatesForAllCores(TreeNode kind)
        {
            List<TreeNode> states = new List<TreeNode>();
            foreach (TreeNode state in this.GetRootPropertyGroup(kind).Children(ruleSetStructure.Property))
            {
                if (state.Is(ruleSetStructure.State))
                {
                    states.Add(state);
                }
            }
            if (kind.Is(ruleSetStructure.ModeKind))
            {
                foreach (TreeNode core in GetCores(kind))
                {
                    foreach (TreeNode core2 in getStatesForAllCores(core))
                    {
                        if (!states.Contains(core2))
                        {
                            states.Add(core2);
                        }
                    }
                }
            }
            return states;
        }



        /// <summary>
        /// Same walk as getStatesForAllCores, but for fields, which are collected into a UniqueList
        /// and returned as a List.
        /// </summary>
        protected List<TreeNode> getFieldsForAllCores(TreeNode kind)
        {
            UniqueList<TreeNode> fields = new UniqueList<TreeNode>();
            foreach (TreeNode field in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property))
            {
                if (field.Is(ruleSetStructure.Field))
                {
                    fields.Add(field);
                }
            }
            if (kind.Is(ruleSetStructure.ModeKind))
            {
                foreach (TreeNode core in GetCores(kind))
                {
                    foreach (TreeNode core2 in getFieldsForAllCores(core))
                    {
                        if (!fields.Contains(core2))
                        {
                            fields.Add(core2);
                        }
                    }
                }
            }
            return fields.ToList();
        }

        /// <summary>
        /// Collects the attributes that have no default value and are not rank fields, which are
        /// the values an insert has to supply. For a mode kind, the cores' properties come first
        /// and the kind's own follow, and that order is kept in the generated parameter lists.
        /// </summary>
        protected List<TreeNode> getAllMandatoryPropertiesIncludingCores(TreeNode kind)
        {
            List<TreeNode> mandatoryProperties = new List<TreeNode>();
            if (kind.Is(ruleSetStructure.ModeKind))
            {
                foreach (TreeNode core in GetCores(kind))
                {
                    foreach (TreeNode property in getAllMandatoryPropertiesIncludingCores(core))
                    {
                        if (!mandatoryProperties.Contains(property) && property[ruleSetStructure.Attribute.DefaultValue_Field] == null && !property.Is(ruleSetStructure.RankField))
                        {
                            mandatoryProperties.Add(property);
                        }
                    }
                }
            }

            // Only attributes are tested here; the entries from cores were already filtered by the
            // recursive call.
            foreach (TreeNode property in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property))
            {
                if (property.Is(ruleSetStructure.Attribute))
                {
                    if (!mandatoryProperties.Contains(property) && property[ruleSetStructure.Attribute.DefaultValue_Field] == null && !property.Is(ruleSetStructure.RankField))
                    {
                        mandatoryProperties.Add(property);
                    }
                }
            }
            return mandatoryProperties;
        }

        /// <summary>
        /// Reads the getter expression's "Formula" field through its kind and casts the value to
        /// string.
        /// </summary>
        protected string getGetterExpressionFormula(Data.TreeNode getterExpressionNode, BaseTransaction transaction)
        {
            return (string)getterExpressionNode.GetValue(getterExpressionNode.GetKind(transaction).Fields["Formula", transaction], transaction);
        }

        /// <summary>
        /// Single-node and node-list getters are valid only when their returned kind is among the
        /// filtered Kinds, so getters whose kind is excluded by the DsetaClass filter are rejected;
        /// every other getter is accepted.
        /// </summary>
        protected bool hasValidReturnedType(TreeNode getterExpression, BaseTransaction transaction)
        {
            if (getterExpression.Node_.GetKind(transaction) == ruleSetStructure.SingleNodeGetter.Kind_ ||
                getterExpression.Node_.GetKind(transaction) == ruleSetStructure.NodeListGetter.Kind_)
            {
                TreeNode ReturnedKind = GetNodeGetterReturnedKind(getterExpression, transaction);
                if (this.Kinds.Contains(ReturnedKind))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// This method is similar to the kind["Parent"] attribute except that it works in a Link Kind context (it returns the Parent of a BaseLinkKind object).
        /// </summary>
        protected TreeNode getParentKind(TreeNode kind)
        {
            // Key kinds read their key parent directly, while mono-parent kinds read the parent
            // state of their base node; any other kind gives null.
            if (kind.Is(ruleSetStructure.KeyKind))
            {
                return kind[ruleSetStructure.KeyKind.KeyParentKind_State];
            }
            else if (kind.Is(ruleSetStructure.MonoParentKind))
            {
                return this.GetBaseNode(kind)[ruleSetStructure.MonoParentKind.ParentKind_State];
            }
            return null;
        }

        /// <summary>
        /// Asks the constraints graph for the kind's mono-parent relation and returns the first
        /// allowed parent kind; the relation must exist and have at least one allowed kind.
        /// </summary>
        protected TreeNode getMonoParentConstrainedParentKind(TreeNode kind)
        {
            Kind kind_ = constraintsGraph.FindKind(kind);
            Relation monoParentRelation = kind_.MonoParentRelation;
            Kind parent = kind_.AllowedKinds(monoParentRelation)[0];

            return parent.RuleSetNode;
        }

        /// <summary>
        /// True only when the constraints graph gives the kind a mono-parent relation and reports
        /// an original parent for that relation.
        /// </summary>
        protected bool needsSpecificParentGetter(TreeNode childKind)
        {
            Kind kind_ = constraintsGraph.FindKind(childKind);
            Relation monoParentRelation = kind_.MonoParentRelation;

            if (monoParentRelation != null && kind_.HasOriginalParent(monoParentRelation))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans the filtered Kinds for kinds whose parent is exactly the given kind, skipping the
        /// root. Mono-parent kinds are compared through their base node's parent and key kinds
        /// through their key parent; a parent reached only through a core does not match.
        /// </summary>
        protected List<TreeNode> getChildrenKinds(TreeNode kind)
        {
            List<TreeNode> List = new List<TreeNode>();
            foreach (TreeNode kind_ in Kinds)
            {
                if(!IsRoot(kind_))
                {
                    if (kind_.Is(ruleSetStructure.BaseMonoParentKind))
                    {
                        if (this.GetBaseNode(kind_)[ruleSetStructure.MonoParentKind.ParentKind_State].Equals(kind))
                        {
                            List.Add(kind_);
                        }
                    }
                    else if (kind_.Is(ruleSetStructure.KeyKind))
                    {
                        if (kind_[ruleSetStructure.KeyKind.KeyParentKind_State].Equals(kind))
                        {
                            List.Add(kind_);
                        }
                    }
                }
            }
            return List;
        }

        /// <summary>
        /// Gathers the child kinds of a mode kind's cores recursively, skipping duplicates, then
        /// appends the kind's own children from getChildrenKinds without a duplicate check.
        /// </summary>
        protected List<TreeNode> getAllParentHoodKindsIncludingCores(TreeNode kind)
        {
            List<TreeNode> childKinds = new List<TreeNode>();
            if (kind.Is(ruleSetStructure.ModeKind))
            {
                foreach (TreeNode core in GetCores(kind))
                {
                    foreach (TreeNode childKind in getAllParentHoodKindsIncludingCores(core))
                    {
                        if (!childKinds.Contains(childKind))
                        {
                            childKinds.Add(childKind);
                        }
                    }
                }
            }
            foreach (TreeNode childKind in getChildrenKinds(kind))
            {
                childKinds.Add(childKind);
            }
            return childKinds;
        }

        /// <summary>
        /// Like GetAllMandatoryOnlyKinds, but each chosen child is followed at once by its own
        /// mandatory Only kinds, with no duplicate check. If A requires Only kind B and B requires
        /// C, the result is B, C.
        /// </summary>
        internal List<TreeNode> GetRecursivelyAllMandatoryOnlyKind(TreeNode kind)
        {
            List<TreeNode> mandatoryOnlyKinds = new List<TreeNode>();

            Kind kind_ = constraintsGraph.FindKind(kind.Key.ToString());

            foreach (Relation parenthoodRelation in kind_.GetAllChildRelations())
            {
                if (parenthoodRelation is OnlyParenthoodRelation && parenthoodRelation.ChildKind.RuleSetNode.Is(ruleSetStructure.BaseMandatoryOnlyKind))
                {
                    // The constraints graph picks the mode allowed for this relation. Finding none
                    // for a mandatory relation raises an ApplicationErrorException that names the
                    // relation and the kind key.
                    Kind allowedChildKind = kind_.BestAllowedChildMode(parenthoodRelation);
                    if (allowedChildKind == null)
                    {
                        throw new ApplicationErrorException("MandatoryKindForbiddenInRelation", parenthoodRelation.ToString(), kind.Key);
                    }
                    else
                    {
                        TreeNode childKind = allowedChildKind.RuleSetNode;
                        mandatoryOnlyKinds.Add(childKind);
                        foreach (TreeNode mandatoryOnlyKind in GetRecursivelyAllMandatoryOnlyKind(childKind))
                        {
                            mandatoryOnlyKinds.Add(mandatoryOnlyKind);
                        }
                    }
                    
                }
            }
            return mandatoryOnlyKinds;
        }
        /// <summary>
        /// Returns the best allowed mode for each mandatory Only child relation of the kind, one
        /// level deep, and throws the same error when a relation allows no mode.
        /// </summary>
        internal List<TreeNode> GetAllMandatoryOnlyKinds(TreeNode kind)
        {
            List<TreeNode> mandatoryOnlyKinds = new List<TreeNode>();

            Kind kind_ = constraintsGraph.FindKind(kind.Key.ToString());

            foreach (Relation parenthoodRelation in kind_.GetAllChildRelations())
            {
                if (parenthoodRelation is OnlyParenthoodRelation && parenthoodRelation.ChildKind.RuleSetNode.Is(ruleSetStructure.BaseMandatoryOnlyKind))
                {
                    Kind allowedChildKind = kind_.BestAllowedChildMode(parenthoodRelation);
                    if (allowedChildKind == null)
                    {
                        throw new ApplicationErrorException("MandatoryKindForbiddenInRelation", parenthoodRelation.ToString(), kind.Key);
                    }
                    else
                    {

                        mandatoryOnlyKinds.Add(allowedChildKind.RuleSetNode);
                    }
                }
            }
            return mandatoryOnlyKinds;
        }
        /// <summary>
        /// Lists the key kinds under a base link kind whose key parent is the given parent kind;
        /// any other kind gives an empty list.
        /// </summary>
        internal List<TreeNode> GetLinkParentVersion(TreeNode linkKind, TreeNode parentKind)
        {
            List<TreeNode> parenthoods = new List<TreeNode>();

            if (linkKind.Is(ruleSetStructure.BaseLinkKind))
            {
                foreach (TreeNode linkParenthood in linkKind.Children(ruleSetStructure.KeyKind))
                {
                    if (linkParenthood[ruleSetStructure.KeyKind.KeyParentKind_State].Equals(parentKind))
                    {
                        parenthoods.Add(linkParenthood);
                    }
                }
            }
            return parenthoods;
        }

        /// <summary>
        /// True when the key kind's parent is the given parent or one of its recursive cores, and
        /// its Version field matches the link version. An empty version matches a null Version, and
        /// any other version must be equal; for example "" with a null Version matches, and "A"
        /// with "A" matches.
        /// </summary>
        internal bool IsParentRelatedToThisKeyKind(TreeNode parentKind, string linkKindVersion,  TreeNode keyKind)
        {
            if ((getParentKind(keyKind).Equals(parentKind) || (GetRecursivelyAllCores(parentKind).Contains(getParentKind(keyKind))))
                && ((linkKindVersion == "" && keyKind[ruleSetStructure.KeyKind.Version_Field] == null) || linkKindVersion == keyKind[ruleSetStructure.KeyKind.Version_Field]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks every key kind of the child's base node. Keys related to this parent set
        /// reverseVersion, so the last such key wins. Unrelated keys whose parent shares the same
        /// base node as this parent make a suffix necessary when the two parents have a terminal
        /// mode in common.
        /// </summary>
        internal bool NeedToSpecifyASuffixForLinkAccesses(TreeNode childKind, TreeNode parentKind, string linkVersion, out string reverseVersion)
        {
            bool isNecessary = false;
            reverseVersion = null;
            foreach (TreeNode key in GetBaseNode(childKind).Children(ruleSetStructure.KeyKind))
            {
                if (!IsParentRelatedToThisKeyKind(parentKind, linkVersion, key))
                {
                    if (GetBaseNode(getParentKind(key)).Equals((GetBaseNode(parentKind))))
                    {
                        // The generic getter name will be this same for all the childKinds related to this parentKind. So we need to know if we are in this case,
                        // we have no choice than to specifiy a suffix.
                        // to know that we just need to check that we don't have another parentKind related to the same kind in all the possible terminal modes of this parentKind.
                        if (!isNecessary)
                        {
                            List<TreeNode> terminalModesOfOtherParentKinds = GetTerminalModes(getParentKind(key));
                            foreach (TreeNode terminalModeOfThisParentkinds in GetTerminalModes(parentKind))
                            {
                                if (terminalModesOfOtherParentKinds.Contains(terminalModeOfThisParentkinds))
                                {
                                    isNecessary = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (IsParentRelatedToThisKeyKind(parentKind, linkVersion, key))
                {
                    //this getter is a SingleNodeAdditionalReverseGetter
                    reverseVersion = key[ruleSetStructure.KeyKind.ReverseVersion_Field];
                }
            }
            return isNecessary;
        }

        /// <summary>
        /// Finds the rule-set node that describes a data kind: the Config heap node under the rule
        /// set's root, then that node's Kind child whose key is the kind's code.
        /// </summary>
        private Data.TreeNode getTreeNodeOfKind(Data.Kind kind, BaseTransaction transaction)
        {
            NodeSet ruleSet = kind.NodeSet;
            Data.HeapKind config = (Data.HeapKind)ruleSet.FindKind("Config", transaction);
            Data.HeapNode heapNodeConfig = ruleSet.Root.Child(config.GetContributorKinds(transaction), transaction);
            Data.TreeKind kindkind = (Data.TreeKind)ruleSet.FindKind("Kind", transaction);
            return heapNodeConfig.Child(kindkind.GetParentRelation(transaction), kind.GetCode(transaction), transaction);
        }

        /// <summary>
        /// Looks up the data kind with the same key as this rule-set kind, asks it for its absolute
        /// parent kinds for the given link versions, and maps each one back to its rule-set node
        /// through the writable node set.
        /// </summary>
        internal List<TreeNode> GetAbsoluteParentKindKeyList(TreeNode kind, List<string> listLinkVersions, BaseTransaction transaction)
        {
            Data.Kind kind_ = kind.Node_.GetKind(transaction).NodeSet.FindKind((string)kind.Key, transaction);
            List<Data.Kind> list = kind_.GetAbsoluteParentKindKeyList(transaction, listLinkVersions);
            List<TreeNode> resultList = new List<TreeNode>();
            foreach (Data.Kind kind__ in list)
            {
                Data.TreeNode node = getTreeNodeOfKind(kind__, transaction);
                resultList.Add((TreeNode)kind.WritableNodeSet.Convert(node));
            }
            return resultList;
        }

        /// <summary>
        /// Builds a typed, comma-separated parameter list together with a matching list of names
        /// only. A tree kind's key comes first unless it is a rank or auto-increment key, then the
        /// kind's mandatory properties, then those of each mandatory Only kind.
        /// </summary>
        protected string getInsertParameters(TreeNode kind, List<TreeNode> mandatoryOnlyKind, bool returnNullableValueIfNecessary, out string onlyNamesWithoutTypes)
        {
            string insertParameters = "";
            onlyNamesWithoutTypes = "";

            TreeNode baseKindNode = GetBaseNode(kind);
            // Rank and auto-increment keys are left out, so no key parameter is generated for
            // them.
            if (baseKindNode.Is(ruleSetStructure.TreeKind) && !baseKindNode.Is(ruleSetStructure.RankTreeKind) && !baseKindNode.Is(ruleSetStructure.AutoIncrementTreeKind))
            {
                string baseFieldType = "";
                string baseKeyCode = "";
                GetTreeKindKeyAsString(GetBaseNode(kind), out baseKeyCode, out baseFieldType, returnNullableValueIfNecessary);
                baseKeyCode = StringTools.ToLowerCaseCSharpCompliant(baseKeyCode);
                insertParameters = baseFieldType + " " + baseKeyCode;
                onlyNamesWithoutTypes = baseKeyCode;
            }

            //List of all properties : Fields + States
            foreach (TreeNode property in getAllMandatoryPropertiesIncludingCores(kind))
            {
                TreeNode currentProperty = property;
                insertParameters = StringTools.AddComaIfNotEmpty(insertParameters);
                onlyNamesWithoutTypes = StringTools.AddComaIfNotEmpty(onlyNamesWithoutTypes);
                string fieldType = "";
                string fieldCode = "";
                // A field's type comes from getFieldTypeAsString, and a state is typed by the key
                // of the kind it refers to.
                if (currentProperty.Is(ruleSetStructure.Field))
                {
                    fieldType = getFieldTypeAsString(currentProperty, returnNullableValueIfNecessary);
                    fieldCode = StringTools.ToLowerCaseCSharpCompliant(currentProperty.Key.ToString());
                }
                else if (currentProperty.Is(ruleSetStructure.State))
                {
                    fieldType = (currentProperty)[ruleSetStructure.State.StateParentKind_State].StringKey;
                    fieldCode = StringTools.ToLowerCaseCSharpCompliant(currentProperty.StringKey);
                }
                insertParameters = insertParameters + fieldType + " " + fieldCode;
                onlyNamesWithoutTypes = onlyNamesWithoutTypes + fieldCode;
            }

            // When the list is null, no Only-kind parameters are added.
            if (mandatoryOnlyKind != null)
            {
                foreach (TreeNode _onlyKind in mandatoryOnlyKind)
                {
                    foreach (TreeNode property in getAllMandatoryPropertiesIncludingCores(_onlyKind))
                    {
                        TreeNode currentProperty = property;
                        insertParameters = StringTools.AddComaIfNotEmpty(insertParameters);
                        onlyNamesWithoutTypes = StringTools.AddComaIfNotEmpty(onlyNamesWithoutTypes);
                        string fieldType = "";
                        string fieldCode = "";
                        if (currentProperty.Is(ruleSetStructure.Field))
                        {
                            fieldType = getFieldTypeAsString(currentProperty, returnNullableValueIfNecessary);
                            // Names of Only-kind parameters start with the Only kind's key and
                            // "__", so properties with the same name on the kind and its Only
                            // kinds get distinct parameter names.
                            fieldCode = StringTools.ToLowerCaseCSharpCompliant(_onlyKind.Key + "__" + currentProperty.StringKey);
                        }
                        else if (currentProperty.Is(ruleSetStructure.State))
                        {
                            fieldType = (currentProperty)[ruleSetStructure.State.StateParentKind_State].StringKey;
                            fieldCode = StringTools.ToLowerCaseCSharpCompliant(_onlyKind.Key + "__" + currentProperty.StringKey);
                        }
                        insertParameters = insertParameters + fieldType + " " + fieldCode;
                        onlyNamesWithoutTypes = onlyNamesWithoutTypes + fieldCode;
                    }
                }
            }
            return insertParameters;
        }
        /// <summary>
        /// Convenience overload for callers that need only the typed parameter list.
        /// </summary>
        protected string getInsertParameters(TreeNode kind, List<TreeNode> mandatoryOnlyKind, bool returnNullableValueIfNecessary)
        {
            string onlyNamesWithoutTypes;
            return getInsertParameters(kind, mandatoryOnlyKind, returnNullableValueIfNecessary, out onlyNamesWithoutTypes);
        }

        /// <summary>
        /// Appends "New" to the base node's key; for base key "Order" it returns "OrderNew".
        /// </summary>
        internal string GetInterfaceManagerNewMethod(TreeNode kind)
        {
            return GetBaseNode(kind).Key + "New";
        }

        /// <summary>
        /// Writes the version comment block through VersionDescription and then a blank line.
        /// </summary>
        internal void writeGenerationComments()
        {
            VersionDescription.WriteCommentsInFile(this);
            this.WriteLine();
        }

        /// <summary>
        /// Writes the three System usings, then one using line for each extra namespace in the
        /// given order, then a blank line.
        /// </summary>
        internal void writeUsings(params string[] additionalUsings)
        {

            this.WriteLine("using System;");
            this.WriteLine("using System.Collections.Generic;");
            this.WriteLine("using System.Text;");
            foreach (string usingKeyWord in additionalUsings)
            {
                this.WriteLine("using " + usingKeyWord + ";");
            }
            this.WriteLine("");
        }

        /// <summary>
        /// Emits a public Root property whose getter returns the Root of the generated service
        /// member named by serviceNameAttribute. The nested using blocks place the getter inside
        /// the property.
        /// </summary>
        internal void writeRootSimpleGetter(string childName)
        {
            WriteComment("The parent Root of {0}.", childName);
            using (new PropertyBlock(this, "public", "Root", "Root"))
            {
                using (new GetterBlock(this))
                {
                    WriteLine("return this.{0}.Root;", serviceNameAttribute);
                }
            }
        }

        #region IDisposable members.
        /// <summary>
        /// Disposes the four sub-generators and sets them to null, so a second Dispose skips them;
        /// the base writer is disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.frameworkBaseObjectGenerator != null)
                {
                    frameworkBaseObjectGenerator.Dispose();
                    this.frameworkBaseObjectGenerator = null;
                }

                if (this.globalClassGenerator != null)
                {
                    globalClassGenerator.Dispose();
                    this.globalClassGenerator = null;
                }

                if (this.objectGenerator != null)
                {
                    objectGenerator.Dispose();
                    this.objectGenerator = null;
                }

                if (this.objectListGenerator != null)
                {
                    objectListGenerator.Dispose();
                    this.objectListGenerator = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
