/*
 * Generates one C# source file for each typed kind of a rule set. Each file holds a typed wrapper
 * class or interface over nodes of the writable node set. Generate builds a TypedNodeSet from this
 * generator, then for every TypedKind it opens the output file, writes the usings, the namespace
 * and the class block, and emits regions in a fixed order: constructor, constants, key, parents,
 * properties, children management and interface implementation. Children management walks the
 * child relations and allowed child modes in the constraints graph to emit accessors, lists and
 * Insert methods. A shared list of already written insert names stops the same Insert method from
 * being emitted twice. Emitted text is built by string concatenation, and scopes are opened by
 * using statements on block helper objects.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;

using Norrizo.Tools.Common;

using Kind = Norrizo.Ralvivia.RuleSetConstraints.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    /// <summary>
    /// Writes the typed object layer. It relies on state set in the constructor and read
    /// throughout: the writable node set, the rule set structure used by every
    /// Is(ruleSetStructure...) test, the constraints graph that supplies relations and allowed
    /// modes, and the list of kinds that are emitted as interfaces.
    /// </summary>
    class ObjectGenerator : TypedNodeGenerator
    {
        /// <summary>
        /// Assigned in generateTypedClasses before any class is written. The link accessor writer
        /// and the mandatory state setter read it to map a TreeNode to its TypedKind, so those
        /// paths only work once Generate has started.
        /// </summary>
        TypedNodeSet typedNodeSet;

        #region Init

        /// <summary>
        /// The base settings are initialised first, then the writable node set, rule set structure,
        /// constraints graph and interface list are stored. Nothing is generated here; output
        /// starts only when Generate is called with a transaction.
        /// </summary>
        internal ObjectGenerator(NodeSet nodeSet, string dsetaClassFilter, string outFileFolder, string nameSpace, WritableNodeSet.WritableNodeSet writableNodeSet, WritableRuleSet typedNodeStructure, ConstraintsGraph constraintsGraph, List<TreeNode> interfaces, bool debugMode, BaseTransaction transaction)
        {
            initialize(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);
            this.writableNodeSet = writableNodeSet;
            // Prepares the rule set structure from typedNodeStructure. The kind tests below
            // (TreeKind, LinkKind, HeapKind, ModeKind, State, Field and others) all go through
            // ruleSetStructure.
            initRuleSetStructure(typedNodeStructure);
            this.constraintsGraph = constraintsGraph;
            // Generated code for a kind in this list creates child objects through
            // _InterfaceManager with a cast. Kinds not in the list use the static New method of
            // their own class instead.
            this.interfaces = interfaces;
        }
        #endregion Init

        #region Generation

        /// <summary>
        /// Single entry point. It writes every typed class file within the given transaction.
        /// </summary>
        internal void Generate(BaseTransaction transaction)
        {
            generateTypedClasses(transaction);
        }

        #region typed classes
        private void generateTypedClasses(BaseTransaction transaction)
        {
            // The typed node set is built from this generator and must exist before any class is
            // written, because nested writers query it through GetTypedKind.
            typedNodeSet = new TypedNodeSet(this, transaction);
            foreach (TypedKind typedKind in typedNodeSet.TypedKinds)
            {
                generateTypedClass(typedKind, transaction);
            }
        }
        /// <summary>
        /// Writes one complete file for a typed kind. The region order matters: the constructor
        /// region declares the node field or property and the static New factory, and the later
        /// regions emit code that uses them. raiseFileGeneratedEvent is only raised after
        /// EndWriting has closed the file.
        /// </summary>
        private void generateTypedClass(TypedKind typedKind,  BaseTransaction transaction)
        {
            BeginWriting(typedKind.GetFilePath(outFileFolder));
            writeGenerationComments();
            WriteLine("using System;");
            WriteLine("using System.Collections.Generic;");
            WriteLine("using System.Text;");
            WriteLine("using Norrizo.Tools.Common;");
            WriteLine();
            using (new NamespaceBlock(this))
            {

                // The kind's summary is written as a comment directly above the class or interface
                // signature.
                WriteComment(typedKind.GetSummary());
                using (createClassSignature(typedKind))
                {
                    // Only a base kind that is emitted as an interface gets the service property,
                    // the Node property, Delete, Equals and GetHashCode declared. This lets
                    // references typed by that interface reach these members.
                    if (typedKind.IsBaseKind && typedKind.IsInterface)
                    {
                        writeObjectBaseClassInterface();
                    }
                    writeConstructorRegion(typedKind);

                    // Constants are written by the typed kind itself, between the constructor and
                    // key regions, and may use the transaction.
                    typedKind.WriteConstantsGeneratedRegion(this, transaction);

                    writeKeyRegion(typedKind);
                    writeParentRegion(typedKind);
                    writePropertiesRegion(typedKind);
                    writeChildrenManagementRegion(typedKind);
                    writeInterfaceImplementationRegion(typedKind);
                }
            }
            EndWriting();
            raiseFileGeneratedEvent();
        }

      
        /// <summary>
        /// Emits interface member declarations with no bodies. The service type is
        /// namespace-qualified and the property is named after the service. For example, with
        /// nameSpacePlusDot "Ns." and serviceName "Svc", the first line is "Ns.Svc Svc { get; }".
        /// </summary>
        private void writeObjectBaseClassInterface()
        {
            WriteLine(nameSpacePlusDot + serviceName + " " + serviceName + " { get; }");
            WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.Node Node{get;}");
            WriteLine("void Delete();");
            WriteLine("bool Equals(object obj);");
            WriteLine("int GetHashCode();");
        }
        private ClassBlock createClassSignature(TypedKind typedKind)
        {
           // The class is public. GetTypeOfClass decides whether the block is a class or an
           // interface, Code is the type name, and the list of super types is computed from
           // baseObjectName.
           return new ClassBlock(this, "public", typedKind.GetTypeOfClass(), typedKind.Code, typedKind.GetSuperClasses(baseObjectName));
        }

        #region constructor
        /// <summary>
        /// Interfaces get no constructor region. The root kind gets a fixed constructor and New
        /// method. Every other kind gets a protected constructor, an optional Delete override for
        /// heaps, and a static New factory that dispatches to the most specific class.
        /// </summary>
        private void writeConstructorRegion(TypedKind typedKind)
        {
            //must not be an interface
            if (typedKind.IsInterface == true)
            {
                return;
            }
            using (new RegionBlock(this, "Constructor"))
            {
                // is root
                if (typedKind.IsRootKind == true)
                {
                    // The root path returns early, so writeNodeGetter, the heap Delete override
                    // and writeSaticNewMethod are not run for the root.
                    writeConstructorForRoot();
                    return;
                }

                // write in the constructor the internal node
                string newKeyWord, constructorCode;
        
                // Defaults used when writeNodeGetter leaves them unchanged. With the default, the
                // constructor body is only a comment line. newKeyWord stays empty unless the
                // static New must hide an inherited one.
                newKeyWord = "";
                constructorCode = "/// the node is registered in the base class";
                // Passed by reference: a non-interface kind with an interface base kind replaces
                // constructorCode with a field assignment, and any other non-base kind sets
                // newKeyWord to " new".
                writeNodeGetter(typedKind, ref newKeyWord, ref constructorCode);
                // The same typed kind gives both lists. With true it returns the parameter list
                // used by the constructor and by New. With false it returns the argument list
                // passed to the base constructor and to "new Code(...)" inside New.
                string ctorArguments =  typedKind.GetConstructorArguments(serviceName, true);
                string baseArguments =  typedKind.GetConstructorArguments(serviceName, false);
                

                // constructor
                using (new ConstructorBlock(this, "protected", typedKind.Code, ctorArguments, null, baseArguments))
                {
                    // Writes either the comment line or, when writeNodeGetter changed it, the
                    // assignment of the readonly node field from the constructor parameter.
                    WriteLine(constructorCode);
                }
                // a heap cannot be deleted directly
                if (typedKind is TypedHeapKind)
                {
                    WriteLine();
                    // The Delete method emitted for heap kinds is declared "public new" and only
                    // throws, so a heap object cannot be removed through its own Delete.
                    using (new MethodBlock(this, "public new", "void", "Delete", ""))
                    {
                        WriteLine("throw new Exception(\"A HeapNode cannot be directly deleted. You should delete its contributor instead.\");");
                    }
                }
                
                WriteLine();
               
                // static new
                writeSaticNewMethod(typedKind, newKeyWord, ctorArguments, baseArguments);
            }
        }

        /// <summary>
        /// Decides how a generated class exposes its typed writable node. A base kind gets a public
        /// property that casts this.Node. A non-interface kind whose base kind is an interface gets
        /// a readonly field set in the constructor. All other kinds rely on the inherited member
        /// and only mark their static New with "new".
        /// </summary>
        private void writeNodeGetter(TypedKind typedKind, ref string newKeyWord, ref string constructorCode)
        {
            // base Kind
            if (typedKind.IsBaseKind == true)
            {
                // The property type is the full writable node class from
                // GetWritableNodeClass(true), and its name comes from GetWritableNodeClass(false).
                // The getter casts the untyped Node to that class.
                using (new PropertyBlock(this, "public", typedKind.GetWritableNodeClass(true), typedKind.GetWritableNodeClass(false)))
                {
                    using (new GetterBlock(this))
                    {
                        WriteLine("return (" + typedKind.GetWritableNodeClass(true) + ")this.Node;");
                    }
                }
                WriteLine();
            }
            //other Kinds
            else 
            {
                // unless we are an interface base kind
                if (typedKind.IsInterface == false && typedKind.GetBaseKindIsInterface())
                {
                    // The field has the same type and name pair as the base kind property above.
                    // Its value is only assigned because constructorCode is changed on the next
                    // lines.
                    WriteLine("internal readonly " + typedKind.GetWritableNodeClass(true) + " " + typedKind.GetWritableNodeClass(false) + ";");
                    WriteLine();
                    // constructor code
                    constructorCode = "this." + typedKind.GetWritableNodeClass(false) + " = " + typedKind.GetWritableNodeVariable() + ";";
                }
                else
                {
                    // if they are equal it means that we dont have property Node in our type (the property will be hidden)
                    newKeyWord = " new";
                }
            }
        }
        
        /// <summary>
        /// The root constructor takes only the service and passes the service's
        /// WritableNodeSet.Root to the base constructor as the node. The emitted static New builds
        /// a Root from the service variable.
        /// </summary>
        private void writeConstructorForRoot()
        {
            // The service variable name is a lower-cased, C#-compliant form of serviceName. The
            // same name is used in the constructor signature, the base call and the New body.
            string serviceInstanceVariable = StringTools.ToLowerCaseCSharpCompliant(serviceName);
            WriteLine("internal Root (" + serviceName + " " + serviceInstanceVariable + ")");
            WriteLine(": base(" + serviceInstanceVariable + ", " + serviceInstanceVariable + ".WritableNodeSet.Root)");
            WriteLine("{}");
            WriteLine("");

            using (new MethodBlock(this, "internal static", "Root", "New", serviceName + "  " + serviceInstanceVariable +", global::Norrizo.Ralvivia.WritableNodeSet.Node RootNode"))
            {
                WriteLine("return new Root(" + serviceInstanceVariable + ");");
            }
        }

        /// <summary>
        /// Emits the static New factory. A null node returns null. Otherwise an else-if chain tests
        /// node.Is(structure kind) and returns the matching object. If no branch matches, the
        /// method throws ArgumentException. In an else-if chain the first match wins, so the
        /// branches are written from the most specific to the least specific.
        /// </summary>
        private void writeSaticNewMethod(TypedKind typedKind, string newKeyWord, string ctorArguments, string baseArguments)
        {
            string serviceInstanceVariable = StringTools.ToLowerCaseCSharpCompliant(serviceName);

            using (new MethodBlock(this, "internal static" + newKeyWord, typedKind.Code, "New", ctorArguments))
            {

                // The null check comes first so that New(service, null) yields null rather than
                // reaching the Is calls on a null node.
                WriteLine("if (" + typedKind.GetWritableNodeVariable() + " == null)");
                using (new CodeBlock(this))
                {
                    WriteLine("return null;");
                }
                // Placeholders in the format: {0} is the structure member tested, {1} is the
                // expression called, and {2} and {3} are the braces. The braces are passed as
                // arguments because literal braces in a composite format string would be read as
                // placeholders. For example, with Code "Foo", node variable "fooNode", service
                // variable "svc" and base arguments "svc, fooNode", a leaf kind gives "else if
                // (fooNode.Is(svc.Structure.Foo)) { return new Foo(svc, fooNode); }".
                string format = "else if (" + typedKind.GetWritableNodeVariable() + ".Is(" + serviceInstanceVariable + ".Structure.{0})) {2} return {1}(" + baseArguments + "); {3}";

                // A leaf kind has no subtypes, so it constructs itself directly.
                if (typedKind.IsLeafKind == true)
                {
                    WriteLine(string.Format(format, typedKind.Code, "new " + typedKind.Code, "{", "}"));
                }
                else
                {

                    // implemented modes
                    foreach (TreeNode modeKind in typedKind.GetInstanciableImplementedModes())
                    {
                        WriteLine(string.Format(format, modeKind.StringKey, modeKind.StringKey + ".New", "{", "}"));
                    }

                    // link
                    if (typedKind.IsLinkKind == true)
                    {
                        WriteLine(string.Format(format, typedKind.Code, "new " + typedKind.Code, "{", "}"));
                    }
                }

                // Reached only when no branch returned. Every emitted branch ends in return, so
                // the throw is not written inside an else.
                WriteLine("throw new ArgumentException(\"Unexpected type of " + typedKind.GetWritableNodeClass(false) + ".\");");


            }
        }

        #endregion constructor

        #region keys
        /// <summary>
        /// Only a base kind that is also a tree kind has a key feature. An interface declares it,
        /// and a class implements it with the namespace prefix.
        /// </summary>
        private void writeKeyRegion(TypedKind typedKind)
        {
            if ((typedKind.IsTreeKind == true) && (typedKind.IsBaseKind == true))
            {
                // The direct cast assumes that every tree base kind is a TypedTreeKind. Otherwise
                // the cast throws at generation time.
                TypedKindFeature key = ((TypedTreeKind)typedKind).TreeKey;
                if (typedKind.IsInterface == true)
                {
                    key.WriteInInterface(this);
                }
                else
                {
                    key.WriteFeatureImplementation(this, nameSpacePlusDot);
                }
            }


        }
        #endregion keys

        #region parents
        /// <summary>
        /// Writes parent accessors. An interface gets declarations for each Parent and for each
        /// pair of constrained relation and allowed parent kind. A class gets a labelled region
        /// with the same features implemented, plus a root getter for kinds under the root and an
        /// untyped Contributor for heap kinds. A class whose Code is "ItokHeap" gets no parent
        /// region at all.
        /// </summary>
        private void writeParentRegion(TypedKind typedKind)
        {
            //we have 3 types of TypedKindFeature : Parent, ConstrainedParenthood, Property

            // if it is an interface
            if (typedKind.IsInterface == true)
            {
                //Parents
                foreach (TypedKindFeature parent in typedKind.Parents)
                {
                    parent.WriteInInterface(this);
                }
                //ConstrainedParenthood
                foreach (TypedKindFeature relation in typedKind.ConstrainedRelations.Keys)
                {
                    // A constrained relation can allow several parent kinds, and each allowed
                    // parent kind yields its own member. For example, a relation allowing two
                    // parent kinds produces two declarations.
                    foreach (TypedKind parentTypedKind in typedKind.ConstrainedRelations[relation])
                    {
                        relation.WriteConstrainedInInterface(this, parentTypedKind, nameSpacePlusDot);
                    }
                }
            }

            //otherwise it is a class

            //ItokHeap is a special class with no node
            else if (typedKind.Code != "ItokHeap")
            {
                WriteLine();
                using (new RegionBlock(this, typedKind.GetParentsRegionLabel()))
                {
                    // root --> parent root node
                    if (typedKind.IsUnderRoot == true)
                    {
                        // Kinds directly under the root get a simple getter named after the kind
                        // that reaches the root object.
                        writeRootSimpleGetter(typedKind.Code);
                    }
                    if (typedKind.IsHeapKind == true)
                    {
                        // Heap kinds get an untyped Contributor property before their typed
                        // parents are written.
                        writeParentContributorUntyped(typedKind);
                    }

                    //Parents
                    foreach (TypedKindFeature parent in typedKind.Parents)
                    {
                        // The same features as the interface branch, but with implementations that
                        // use the namespace prefix.
                        parent.WriteFeatureImplementation(this, nameSpacePlusDot);
                    }
                    //ConstrainedParenthood
                    foreach (TypedKindFeature relation in typedKind.ConstrainedRelations.Keys)
                    {
                        foreach (TypedKind parentTypedKind in typedKind.ConstrainedRelations[relation])
                        {
                            relation.WriteConstrainedImplementation(this, parentTypedKind, nameSpacePlusDot);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emits the Contributor getter of a heap class. It reads HeapNode.Contributor, adds one
        /// line produced by each TypedContributor among the heap kind's parents, and then falls
        /// back to wrapping the node in the base object type. Every entry of the heap kind's
        /// Parents must be a TypedContributor, because the foreach casts each one.
        /// </summary>
        private void writeParentContributorUntyped(TypedKind heapKind)
        {
            string returnType = nameSpacePlusDot + baseObjectName;

            using (new PropertyBlock(this, "public", returnType, "Contributor"))
            {
                using (new GetterBlock(this))
                {
                    WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.Node contributorNode = this.HeapNode.Contributor;");
                    foreach (TypedContributor contributor in heapKind.Parents)
                    {
                        // Each contributor writes its own line from the return type, the service
                        // attribute name and the namespace. These lines run before the fallback,
                        // so a typed result takes priority.
                        WriteLine(contributor.ImplementParentContributorTypedObject(returnType, serviceNameAttribute, NameSpace));
                    }
                    // The fallback wraps any contributor node that none of the contributor lines
                    // handled in the namespace-qualified base object.
                    WriteLine("return new " + returnType + "(this." + serviceNameAttribute + ", contributorNode);");
                }
            }
        }

        #endregion parents

        #region properties
        /// <summary>
        /// Properties are declared in interfaces and implemented in classes. A class with no
        /// properties gets no region, and only classes get the rank-based comparer.
        /// </summary>
        private void writePropertiesRegion(TypedKind typedKind)
        {
            //we have 3 types of TypedKindFeature : Parent, ConstrainedParenthood, Property

            // if it is an interface
            if (typedKind.IsInterface == true)
            {
                //Properties
                foreach (TypedKindFeature property in typedKind.Properties)
                {
                    property.WriteInInterface(this);
                }
            }
            //otherwise it is a class
            else
            {
                if (typedKind.Properties.Count > 0)
                {
                    WriteLine();
                    using (new RegionBlock(this, "Properties of " + typedKind.Code))
                    {
                        foreach (TypedKindFeature property in typedKind.Properties)
                        {
                            property.WriteFeatureImplementation(this, nameSpacePlusDot);
                        }
                    }
                }
                // A rank-based comparer is written after the properties region and outside it,
                // preceded by a blank line.
                if (typedKind.RankBasedComparer != null)
                {
                    WriteLine();
                    typedKind.RankBasedComparer.WriteFeatureImplementation(this, nameSpacePlusDot);
                }
            }
        }
        #endregion properties

        #region children

        /// <summary>
        /// Starts children management for the kind itself, with no interface suffix, no main kind
        /// and a fresh list of insert names. Duplicate suppression of Insert methods therefore
        /// applies within one class.
        /// </summary>
        private void writeChildrenManagementRegion(TypedKind typedKind)
        {
            // pour l'interface principale (IBase), je veux les getters des fields (et id) ainsi que les getters des kind de tête sur la BaseKind afin de pouvoir
            // instancier les child d'une IBase
            writeChildrenManagementRegion(typedKind.TreeNode, typedKind.IsInterface, "", null, new List<string>());
        }

        /// <summary>
        /// Emits one "Children Management" region for a kind. For each child relation in the
        /// constraints graph, it writes a management region for each allowed child mode. It then
        /// adds collection properties for State properties of other kinds that point back to this
        /// kind. interfaceImplementationInfo only changes the region label.
        /// mainKindInInterfaceImplementation and alreadyWrittenMethods are passed down to the
        /// Insert writers.
        /// </summary>
        private void writeChildrenManagementRegion(TreeNode kind, bool writeAsInterface, string interfaceImplementationInfo, TreeNode mainKindInInterfaceImplementation, List<string> alreadyWrittenMethods)
        {
            // Threaded by reference through the overloads below and returned unchanged. The region
            // is opened regardless of its value.
            bool regionChildrenManagementNeeded = false;

            using (new RegionBlock(this, "Children Management " + interfaceImplementationInfo))
            {
                foreach (Relation rel in constraintsGraph.FindKind(kind.Key.ToString()).GetAllChildRelations())
                {
                    // Key relations whose child is a base kind and whose parent is exactly this
                    // kind are handled specially: the child kind itself must be among the allowed
                    // kinds, so its accessor and Insert methods are emitted.
                    if ((rel is KeyKindRelation) && (rel.ChildKind.RuleSetNode.Is(ruleSetStructure.BaseKind)) && (rel.ParentKind.Name == kind.Key.ToString()))
                    {
                        List<Kind> allowedChildren = constraintsGraph.FindKind(kind.Key.ToString()).AllowedChildrenModes(rel);

                        if (!allowedChildren.Contains(rel.ChildKind))
                        {
                            // Inserted at index 0 so the child kind is handled before its modes.
                            // For example, allowed [ModeA, ModeB] becomes [Child, ModeA, ModeB].
                            // The child is added only when it is missing, so no kind appears
                            // twice.
                            allowedChildren.Insert(0, rel.ChildKind);
                        }
                        writeChildrenManagementRegion(kind, writeAsInterface, interfaceImplementationInfo, rel, mainKindInInterfaceImplementation, allowedChildren, ref regionChildrenManagementNeeded, alreadyWrittenMethods);
                    }
                    else
                    {
                        // All other relations use the allowed child modes as the constraints graph
                        // returns them.
                        List<Kind> allowedChildren = constraintsGraph.FindKind(kind.Key.ToString()).AllowedChildrenModes(rel);
                        writeChildrenManagementRegion(kind, writeAsInterface, interfaceImplementationInfo, rel, mainKindInInterfaceImplementation, allowedChildren, ref regionChildrenManagementNeeded, alreadyWrittenMethods);
                    }
                }

                // states
                foreach (TreeNode childKind in Kinds)
                {
                    // Every kind's root property group is scanned for State properties. A state
                    // whose StateParentKind is this kind means that nodes of the other kind refer
                    // to this one, so the parent receives a collection of those referring nodes.
                    foreach (TreeNode rootProperty in GetRootPropertyGroup(childKind).Children(ruleSetStructure.Property))
                    {
                        if (rootProperty.Is(ruleSetStructure.State))
                        {
                            if (((Node)rootProperty)[ruleSetStructure.State.StateParentKind_State].Equals(kind))
                            {
                                string version = "";
                                string reverseVersion = "";

                                // Naming rules: Version set with ReverseVersion empty gives the
                                // suffix "_By_" + Version. ReverseVersion set gives it as a
                                // prefix, whatever the Version is. Neither set gives the plain
                                // plural. For example, plural "Items" with Version "Owner" gives
                                // "Items_By_Owner", and with ReverseVersion "Old" it gives
                                // "OldItems".
                                if (!string.IsNullOrEmpty(((Node)rootProperty)[ruleSetStructure.State.Version_Field]) && string.IsNullOrEmpty(((Node)rootProperty)[ruleSetStructure.State.ReverseVersion_Field]))
                                {
                                    // out of a relation
                                    version = "_By_" + ((Node)rootProperty)[ruleSetStructure.State.Version_Field];
                                }
                                else if (!string.IsNullOrEmpty(((Node)rootProperty)[ruleSetStructure.State.ReverseVersion_Field]))
                                {
                                    // reversed
                                    reverseVersion = (((Node)rootProperty)[ruleSetStructure.State.ReverseVersion_Field]);
                                }

                                // The collection element type is the kind that owns the property
                                // group holding the state, read through the PropertyGroup_Kind key
                                // link. The collection type is that kind's plural.
                                TreeNode keyKind = rootProperty.ParentLinkNode.KeyNode(ruleSetStructure.PropertyGroup.PropertyGroup_Kind);
                                string returnTypeName = GetPlural(keyKind);
                                string variableName = reverseVersion + returnTypeName + version;


                                // Classes get a getter and a private _Convert helper. Interfaces
                                // only declare the getter.
                                if (writeAsInterface == false)
                                {
                                    using (new RegionBlock(this, variableName + " management"))
                                    {
                                        using (new PropertyBlock(this, "public", returnTypeName, variableName))
                                        {
                                            using (new GetterBlock(this))
                                            {
                                                // The emitted getter fetches the children under the
                                                // structure member "<KeyKind>__<State>", converts
                                                // them through the matching _Convert helper, and
                                                // wraps the list in the plural collection type. The
                                                // reverse and version parts must match variableName,
                                                // or the helper name would not resolve.
                                                WriteLine("return new " + returnTypeName + "(this." + serviceNameAttribute + ", this." + reverseVersion + returnTypeName + version + "_Convert(this.Node.Children(this." + serviceNameAttribute + ".Structure." + keyKind.StringKey + "__" + rootProperty.StringKey + ")));");
                                            }
                                        }


                                        WriteLine("");

                                        string returnList = "List<" + keyKind.StringKey + ">";
                                        string attributKeyKinds = "IEnumerable<global::Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes";
                                        // The cast expression uses the writable node type of
                                        // childKind, the kind being scanned, while the list
                                        // elements are typed by keyKind.
                                        string kindName = "(global::Norrizo.Ralvivia.WritableNodeSet." + GetWritableNodeSetNodeType(childKind) + ")node";

                                        // The helper turns raw nodes into typed objects one by
                                        // one. Interface kinds go through _InterfaceManager with a
                                        // cast, and other kinds through their static New.
                                        using (new MethodBlock(this, "private",
                                               returnList,
                                               variableName + "_Convert",
                                               attributKeyKinds))
                                        {
                                            WriteLine(returnList + " returned = new List<" + keyKind.StringKey + ">();");
                                            WriteLine("foreach (global::Norrizo.Ralvivia.WritableNodeSet.Node node in kindNodes)");
                                            using (new CodeBlock(this))
                                            {
                                                if (interfaces.Contains(keyKind))
                                                {
                                                    WriteLine("returned.Add((" + keyKind.StringKey + ")_InterfaceManager." + GetInterfaceManagerNewMethod(keyKind) + "(this." + serviceNameAttribute + ", " + kindName + "));");
                                                }
                                                else
                                                {
                                                    WriteLine("returned.Add(" + nameSpacePlusDot + keyKind.StringKey + ".New(this." + serviceNameAttribute + ", " + kindName + "));");
                                                }
                                            }

                                            WriteLine("return returned;");
                                        }
                                    }
                                }
                                else
                                {
                                    // Interface members only declare the getter, using the same
                                    // naming as the class branch.
                                    WriteLine(returnTypeName + " " + variableName + " {get;}");
                                }
                            }
                        }
                    }

                }
            }


        }
        /// <summary>
        /// Calls the per-child writer once for each allowed child, in list order, so the child kind
        /// placed at index 0 above is written first.
        /// </summary>
        private void writeChildrenManagementRegion(TreeNode kind, bool writeAsInterface, string interfaceImplementationInfo, Relation relation, TreeNode mainKindInInterfaceImplementation, List<Kind> allowedChildren, ref bool regionChildrenManagementNeeded, List<string> alreadyWrittenMethods)
        {
            foreach (Kind allowedChild in allowedChildren)
            {
                regionChildrenManagementNeeded = writeChildrenManagementRegion(kind, writeAsInterface, interfaceImplementationInfo, regionChildrenManagementNeeded, relation, allowedChild, mainKindInInterfaceImplementation, alreadyWrittenMethods);
            }
        }

        /// <summary>
        /// Dispatches on the relation type. Parenthood and contributor relations emit management
        /// for the allowed child. A contributor relation also passes its rule set node as the heap
        /// link node. A key relation passes its Version as the link version. State relations emit
        /// nothing. Kinds that are an InheritanceLayer, or that are not among Kinds, are skipped in
        /// every branch.
        /// </summary>
        private bool writeChildrenManagementRegion(TreeNode kind, bool writeAsInterface, string interfaceImplementationInfo, bool regionChildrenManagementNeeded, Relation relation, Kind allowedChild, TreeNode mainKindInInterfaceImplementation, List<string> alreadyWrittenMethods)
        {
            // On ne veux pas d'enfant pour les InheritanceLayer
            if (relation is OnlyParenthoodRelation  ||relation is TreeParenthoodRelation)
            {
                if (!allowedChild.RuleSetNode.Is(ruleSetStructure.InheritanceLayer))
                {

                    // On ne crée pas non plus d'accesseur pour les kind qui ne sont ni une BaseKind, ni dans le  child tree de BaseKind, car ils risquent de ne pas compiler.
                    if (Kinds.Contains(allowedChild.RuleSetNode))
                    {
                        writeChildManagementRegion(allowedChild.RuleSetNode, kind, writeAsInterface, null, null, mainKindInInterfaceImplementation, alreadyWrittenMethods);
                    }
                }
            }
        
            else if (relation is ContributorRelation)
            {
                if (!allowedChild.RuleSetNode.Is(ruleSetStructure.InheritanceLayer))
                {

                    // On ne crée pas non plus d'accesseur pour les kind qui ne sont ni une BaseKind, ni dans le  child tree de BaseKind, car ils risquent de ne pas compiler.
                    if (Kinds.Contains(allowedChild.RuleSetNode))
                    {
                        ContributorRelation contr = (ContributorRelation)relation;
                        writeChildManagementRegion(allowedChild.RuleSetNode, kind, writeAsInterface, contr.RuleSetNode, null, mainKindInInterfaceImplementation, alreadyWrittenMethods);
                    }
                }
            }
            else if (relation is KeyKindRelation)
            {
                if (!allowedChild.RuleSetNode.Is(ruleSetStructure.InheritanceLayer))
                {

                    // On ne crée pas non plus d'accesseur pour les kind qui ne sont ni une BaseKind, ni dans le  child tree de BaseKind, car ils risquent de ne pas compiler.
                    if (Kinds.Contains(allowedChild.RuleSetNode))
                    {
                        KeyKindRelation kkr = (KeyKindRelation)relation;
                        writeChildManagementRegion(allowedChild.RuleSetNode, kind, writeAsInterface, null, kkr.Version, mainKindInInterfaceImplementation, alreadyWrittenMethods);
                    }
                }
            }
            else if (relation is StateRelation)
            {

                // nothing because children managing is not available from the parent side for states 
            }
            return regionChildrenManagementNeeded;
        }

        /// <summary>
        /// Writes the accessor and the list for one child kind, then decides which Insert methods
        /// to emit. Each Insert is recorded under the key StringKey + linkVersion. For example,
        /// child "Item" reached through version "Owner" is recorded as "ItemOwner", so the same
        /// child reached through another version still gets its own Insert.
        /// </summary>
        private void writeChildManagementRegion(TreeNode childKind, TreeNode parentKind, bool writeAsInterface, LinkNode heapLinkNode, string linkVersion, TreeNode mainKindInInterfaceImplementation, List<string> alreadyWrittenInsertMethods)
        {

            using (new RegionBlock(this, childKind.Key + " management"))
            {
                writeChildAccessor(childKind, writeAsInterface, parentKind, linkVersion);
                writeChildList(childKind, writeAsInterface, parentKind, linkVersion);

                // we insert all the child's possible insert version methods
                bool insertChild = false;
                bool insertAttribChild = false;
                List<TreeNode> insertableKindConcrete = new List<TreeNode>();

                // Link children are insertable when they are a base link kind. Otherwise they are
                // insertable only when one of their mandatory properties, cores included, belongs
                // to a mode kind. The first such property is enough, and the loop stops there.
                if (childKind.Is(ruleSetStructure.LinkKind))
                {
                    if (childKind.Is(ruleSetStructure.BaseLinkKind) && !alreadyWrittenInsertMethods.Contains(childKind.StringKey + linkVersion))
                    {
                        insertChild = true;
                        insertableKindConcrete.Add(childKind);
                    }
                    else
                    {
                        foreach (TreeNode mandPro in getAllMandatoryPropertiesIncludingCores(childKind))
                        {
                            if (mandPro.ParentLinkNode.KeyNode(ruleSetStructure.PropertyGroup.PropertyGroup_Kind).Is(ruleSetStructure.ModeKind))
                            {
                                if (!alreadyWrittenInsertMethods.Contains(childKind.StringKey + linkVersion))
                                {
                                    insertChild = true;
                                    insertableKindConcrete.Add(childKind);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (!childKind.Is(ruleSetStructure.HeapKind))
                {
                    // A non-heap child with no implemented modes is a concrete kind and gets a
                    // plain Insert. Heap children fall through every branch and never get an
                    // Insert from here.
                    if (GetImplementedModes(childKind).Count == 0 && !alreadyWrittenInsertMethods.Contains(childKind.StringKey + linkVersion))
                    {
                        insertChild = true;
                        insertableKindConcrete.Add(childKind);
                    }
                    else
                    {
                        Kind childKindFromAG = constraintsGraph.FindKind(childKind);
                        Kind parentKindFromAG = constraintsGraph.FindKind(parentKind);

                        // && binds tighter than ||, so the test reads as (base kind and not an
                        // interface) or (exactly one core, that core is a base kind, and the child
                        // is an interface). Only these children get an attribute insert on the
                        // child itself.
                        if (childKind.Is(ruleSetStructure.BaseKind) && !(interfaces.Contains(childKind)) ||
                            (GetCores(childKind).Count == 1) && GetCores(childKind)[0].Is(ruleSetStructure.BaseKind)
                            && interfaces.Contains(childKind))
                        {
                            // The insert is only offered when the child and the parent share
                            // inheritance in the constraints graph.
                            if ((childKindFromAG.SharesInheritanceWith(parentKindFromAG)))
                            {
                                if (!alreadyWrittenInsertMethods.Contains(childKind.StringKey + linkVersion))
                                {
                                    insertAttribChild = true;
                                    insertableKindConcrete.Add(childKind);
                                }
                            }
                        }
                        else 
                        {
                            // Otherwise each mode of the child that shares inheritance with the
                            // parent and has modes of its own gets its own attribute insert,
                            // recorded under the mode's key.
                            foreach (Kind mode in childKindFromAG.GetAllModeKinds())
                            {
                                if (mode.SharesInheritanceWith(parentKindFromAG) && mode.ModeKinds.Count > 0) 
                                {
                                    if (!alreadyWrittenInsertMethods.Contains(mode.RuleSetNode.StringKey + linkVersion))
                                    {
                                        insertAttribChild = true;
                                        insertableKindConcrete.Add(mode.RuleSetNode);
                                    }
                                }
                            }
                        }

                    }
                }
                // insertAttribChild is passed as insertSpecialBaseKind for every collected kind.
                // Those kinds then get a dispatching Insert rather than a direct implementation.
                // The key is recorded after the write, so a later relation does not emit the same
                // method again.
                if (insertChild || insertAttribChild)
                {
                    foreach (TreeNode kindWhichWillBeInsert in insertableKindConcrete)
                    {
                        writeChildInsertNew(kindWhichWillBeInsert, writeAsInterface, parentKind, linkVersion, insertAttribChild, mainKindInInterfaceImplementation);
                        alreadyWrittenInsertMethods.Add(kindWhichWillBeInsert.StringKey + linkVersion);
                    }
                }
            }
        }

        /// <summary>
        /// Emits the single-child accessor for a child kind. A heap child gets a property. A tree
        /// child gets a key lookup method plus Find methods for unique-in-parent attributes. An
        /// only-kind child gets a property. A link child gets a lookup by its other parents. A mode
        /// child is checked with Is, and the accessor returns null when the node is of another
        /// mode.
        /// </summary>
        private void writeChildAccessor(TreeNode childKind, bool writeAsInterface, TreeNode parentKind, string linkVersion)
        {
            if (childKind.Is(ruleSetStructure.HeapKind))
            {
                string heapName = childKind.Key.ToString();
                // The property name gets "BeingContributor" when the kind returned by
                // getParentKind for parentKind has the same key as the heap. For example, heap
                // "Stock" becomes "StockBeingContributor".
                TreeNode latestPrompter = getParentKind(parentKind);
                if (latestPrompter != null && latestPrompter.Key == childKind.Key)
                {
                    heapName += "BeingContributor";
                }

                if (writeAsInterface)
                {
                    WriteLine(childKind.Key + " " + heapName + " {get;}");
                }
                else
                {
                    WriteComment("Child Heap: " + childKind.Key);

                    using (new PropertyBlock(this, "public", childKind.StringKey, heapName))
                    {
                        using (new GetterBlock(this))
                        {
                            // The emitted getter fetches the heap child node, wraps it with the
                            // heap class's static New, and returns it. Local names are the
                            // lower-cased heap key.
                            WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.HeapNode " + StringTools.ToLowerCaseCSharpCompliant(childKind.Key.ToString()) + "HeapNode = this.Node.Child(this." + serviceNameAttribute + ".Structure." + childKind.Key + ");");
                            WriteLine(nameSpacePlusDot + childKind.Key + " " + StringTools.ToLowerCaseCSharpCompliant(childKind.Key.ToString()) + " = " + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", " + StringTools.ToLowerCaseCSharpCompliant(childKind.Key.ToString()) + "HeapNode);");
                            WriteLine("return " + StringTools.ToLowerCaseCSharpCompliant(childKind.Key.ToString()) + ";");
                        }
                    }
                    WriteLine("");
                }
            }
            else if (childKind.Is(ruleSetStructure.TreeKind))
            {
                string keyName = "";
                string keyType = "";
                // Fills the key name and C# key type of the tree kind. These give the lookup
                // parameter, for example "(string code)" when the key is a string field named
                // Code.
                GetTreeKindKeyAsString(childKind, out keyName, out keyType, false);

                if (writeAsInterface)
                {
                    WriteLine(childKind.Key + " " + childKind.Key + "(" + keyType + " " + StringTools.ToLowerCaseCSharpCompliant(keyName) + ");");
                }
                else
                {
                    WriteComment("provides the " + childKind.Key + " the Key of which is: '" + keyName + "'");
                    WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(keyName) + "\"> the key of the " + childKind.Key + " </param>");
                    WriteLine("/// <returns>the provided " + childKind.Key + "</returns>");

                    using (new MethodBlock(this, "public", childKind.StringKey, childKind.StringKey,
                                            keyType + " " + StringTools.ToLowerCaseCSharpCompliant(keyName)))
                    {

                        // The child is found under the base node's structure member, so every mode
                        // of the kind shares one key space. The mode test after it narrows the
                        // result.
                        WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.TreeNode node = this.Node.Child(this." + serviceNameAttribute + ".Structure." + GetBaseNode(childKind).Key + ", " + StringTools.ToLowerCaseCSharpCompliant(keyName) + ");");

                        if (childKind.Is(ruleSetStructure.ModeKind))
                        {
                            WriteLine("if (node != null && node.Is(this." + serviceNameAttribute + ".Structure." + childKind.Key + "))");
                            // The block is opened and closed manually because the return line
                            // between them differs for interfaces and classes. The else branch
                            // that returns null only exists for mode kinds.
                            CodeBlock.BeginBlock(this);
                        }
                        if (interfaces.Contains(childKind))
                        {
                            WriteLine("return (" + childKind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", node);"); //interface 
                        }
                        else
                        {
                            WriteLine("return " + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", node);");
                        }
                        if (childKind.Is(ruleSetStructure.ModeKind))
                        {
                            CodeBlock.EndBlock(this);
                            WriteLine("else");
                            using (new CodeBlock(this))
                            {
                                WriteLine("return null;");
                            }
                        }
                    }
                    WriteLine("");
                }


                // states
                foreach (TreeNode rootProperty in GetRootPropertyGroup(childKind).Children(ruleSetStructure.Property))
                {
                    // Attributes that are unique in the parent, and rank fields, get a
                    // Find<Kind>By<Property> lookup. A field parameter uses the field's C# type. A
                    // state parameter uses the key of the state's parent kind, since states hold
                    // references to objects.
                    if (rootProperty.Is(ruleSetStructure.Attribute))

                    {
                        if (((Node)rootProperty)[ruleSetStructure.Attribute.UniqueInParent_Field] || rootProperty.Is(ruleSetStructure.RankField))
                        {
                            if (writeAsInterface == true)
                            {
                                if (rootProperty.Is(ruleSetStructure.Field))
                                {
                                    WriteLine(childKind.Key + " Find" + childKind.Key + "By" + rootProperty.Key + "(" + getFieldTypeAsString(rootProperty, false) + " " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + ");");
                                }
                                else if (rootProperty.Is(ruleSetStructure.State))
                                {
                                    WriteLine(childKind.Key + " Find" + childKind.Key + "By" + rootProperty.Key + "(" + ((Node)rootProperty)[ruleSetStructure.State.StateParentKind_State].Key + " " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.StringKey) + ");");
                                }

                            }
                            else
                            {
                                if (rootProperty.Is(ruleSetStructure.Field))
                                {
                                    WriteComment("get the " + childKind.Key + " with a provided unique in parent field: '" + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + "'");
                                    WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + "\"> the " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + " of the " + childKind.Key + " (unique in parent field) </param>");
                                    WriteLine("/// <returns>the provided " + childKind.Key + "</returns>");

                                    using (new MethodBlock(this, "public", childKind.Key.ToString(), "Find" + childKind.Key + "By" + rootProperty.Key,
                                                            getFieldTypeAsString(rootProperty, false) + " " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString())))
                                    {
                                        // FindChild searches under the base node's structure
                                        // member for the child whose "<Kind>__<Property>" value
                                        // equals the argument.
                                        WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.TreeNode node = this.Node.FindChild(this." + serviceNameAttribute + ".Structure." + GetBaseNode(childKind).Key + ", this." + serviceNameAttribute + ".Structure." + childKind.Key + "__" + rootProperty.Key + ", " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + ");");


                                        if (childKind.Is(ruleSetStructure.ModeKind))
                                        {
                                            WriteLine("if (node != null && node.Is(this." + serviceNameAttribute + ".Structure." + childKind.Key + "))");
                                            WriteLine("{");
                                            // IndentLevel is raised after the opening brace, and
                                            // the closing brace is written with the -1 overload,
                                            // in the same way as the other mode checks in this
                                            // method.
                                            IndentLevel++;
                                        }

                                        if (interfaces.Contains(childKind))
                                        {
                                            WriteLine("return (" + childKind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", node);"); //interface
                                        }
                                        else
                                        {
                                            WriteLine("return " + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", node);");
                                        }
                                        if (childKind.Is(ruleSetStructure.ModeKind))
                                        {
                                            WriteLine(-1, "}");
                                            WriteLine("else");
                                            using (new CodeBlock(this))
                                            {
                                                WriteLine("return null;");
                                            }
                                        }
                                    }

                                }
                                else if (rootProperty.Is(ruleSetStructure.State))
                                {
                                    WriteComment("get the " + childKind.Key + " with a provided unique in parent state: '" + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + "'");
                                    WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + "\"> the " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + " of the " + childKind.Key + " (unique in parent state) </param>");
                                    WriteLine("/// <returns>the provided " + childKind.Key + "</returns>");
                                    using (new MethodBlock(this, "public", childKind.Key.ToString(), "Find" + childKind.Key + "By" + rootProperty.Key,
                                                            ((Node)rootProperty)[ruleSetStructure.State.StateParentKind_State].Key + " " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString())))
                                    {
                                        // Same lookup as the field version, with a reference to
                                        // the state's parent kind passed as the value to match.
                                        WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.TreeNode node = this.Node.FindChild(this." + serviceNameAttribute + ".Structure." + GetBaseNode(childKind).Key + ", this." + serviceNameAttribute + ".Structure." + childKind.Key + "__" + rootProperty.Key.ToString() + ", " + StringTools.ToLowerCaseCSharpCompliant(rootProperty.Key.ToString()) + ");");

                                        if (childKind.Is(ruleSetStructure.ModeKind))
                                        {
                                            WriteLine("if (node != null && node.Is(this." + serviceNameAttribute + ".Structure." + childKind.Key + "))");
                                            WriteLine("{");
                                            IndentLevel++;
                                        }

                                        if (interfaces.Contains(childKind))
                                        {
                                            WriteLine("return (" + childKind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", node);"); //interface
                                        }
                                        else
                                        {
                                            WriteLine("return " + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", node);");
                                        }
                                        if (childKind.Is(ruleSetStructure.ModeKind))
                                        {
                                            WriteLine(-1, "}");
                                            WriteLine("else");
                                            using (new CodeBlock(this))
                                            {
                                                WriteLine("return null;");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (childKind.Is(ruleSetStructure.OnlyKind))
            {
                // An only kind has at most one child of its base kind, so it is exposed as a
                // property named after the kind rather than as a method.
                if (writeAsInterface)
                {
                    WriteLine(childKind.Key + " " + childKind.Key + "{get;}");
                }
                else
                {
                    WriteComment("provides the " + childKind.Key);
                    WriteLine("/// <returns>the provided " + childKind.Key + "</returns>");
                    using (new PropertyBlock(this, "public", childKind.Key.ToString(), childKind.Key.ToString()))
                    {
                        using (new GetterBlock(this))
                        {
                            // The child is fetched by the base node's structure member. For a mode
                            // kind the Is check follows, and null is returned when the node is of
                            // another mode.
                            WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.OnlyNode node = this.Node.Child(this." + serviceNameAttribute + ".Structure." + GetBaseNode(childKind).Key + ");");
                            if (childKind.Is(ruleSetStructure.ModeKind))
                            {
                                WriteLine("if (node != null && node.Is(this." + serviceNameAttribute + ".Structure." + childKind.Key + "))");
                                WriteLine("{");
                                IndentLevel++;
                            }
                            if (interfaces.Contains(childKind))
                            {
                                WriteLine("return (" + childKind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", node);"); //interface
                            }
                            else
                            {
                                WriteLine("return " + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", node);");
                            }
                            if (childKind.Is(ruleSetStructure.ModeKind))
                            {
                                WriteLine(-1, "}");
                                WriteLine("else");
                                using (new CodeBlock(this))
                                {
                                    WriteLine("return null;");
                                }
                            }
                        }
                    }
                }
            }
            else if (childKind.Is(ruleSetStructure.LinkKind))
            {
                // Picks the first key kind of the link's base node that relates to parentKind for
                // this linkVersion. Some key kind must match, because curKeyKind is dereferenced
                // right after the loop.
                TreeNode curKeyKind = null;
                foreach (TreeNode possiblekeyKind in GetBaseNode(childKind).Children(ruleSetStructure.KeyKind))
                {
                    if (IsParentRelatedToThisKeyKind(parentKind, linkVersion, possiblekeyKind))
                    {
                        curKeyKind = possiblekeyKind;
                        break;
                    }
                }

                string name = naming.GetKeyKindName(curKeyKind);

                // Looks up the key relation that joins the key kind's owner to its parent kind for
                // this version. The choice between the self-link path and the allowed-combination
                // path depends on this relation.
                KeyKindRelation curKeyKindRelation = KeyKindRelation.Find(constraintsGraph.FindKind(curKeyKind.ParentTreeNode.Key.ToString()), constraintsGraph.FindKind(getParentKind(curKeyKind).Key.ToString()), linkVersion);
                // particular case of self-linkage

                if (childKind.Is(ruleSetStructure.BaseKind) && (curKeyKindRelation.ParentKind.Name == parentKind.Key.ToString()))
                {
                    AllowedCombination allowedCombination = constraintsGraph.FindKind(childKind.Key.ToString()).AllowedKeyKindsCombination;
                    string attributKeyKinds = "";

                    string attributReturn = "";

                    // Builds two matching comma lists that skip the current relation: the
                    // parameters, and the arguments ending in ".Node". For example, another
                    // relation with Version "From" and parent "Site" adds the parameter "Site"
                    // plus the lower-cased form of "FromSite", and the argument is the lower-cased
                    // form of "FromSite.Node".
                    foreach (KeyKindRelation otherKkr in allowedCombination.AllowedParentKinds.Keys)
                    {
                        if (otherKkr != curKeyKindRelation)
                        {
                            attributReturn = StringTools.AddComaIfNotEmpty(attributReturn);
                            attributKeyKinds = StringTools.AddComaIfNotEmpty(attributKeyKinds);
                            attributKeyKinds += otherKkr.ParentKind.RuleSetNode.Key.ToString() + " " + StringTools.ToLowerCaseCSharpCompliant(otherKkr.Version + otherKkr.ParentKind.RuleSetNode.Key.ToString());
                            attributReturn += StringTools.ToLowerCaseCSharpCompliant(otherKkr.Version + otherKkr.ParentKind.RuleSetNode.Key.ToString() + ".Node");
                        }
                    }

                    writeChildLinkKindAccessorByKey(childKind, writeAsInterface, parentKind, linkVersion, name, attributKeyKinds, attributReturn);
                }
                else
                {
                    AllowedCombination allowedCombination = constraintsGraph.FindKind(childKind.Key.ToString()).AllowedKeyKindsCombination;
                    // Without self-linkage, the accessor is only emitted when the allowed
                    // combination maps the current relation to this parent and the link kind is an
                    // allowed link mode. The other parameters are typed by the parent that the
                    // combination allows for each relation.
                    if (allowedCombination.AllowedParentKinds[curKeyKindRelation].Name == parentKind.Key.ToString() && constraintsGraph.FindKind(childKind.Key.ToString()).IsAllowedLinkMode)
                    {
                        string attributKeyKinds = "";

                        string attributReturn = "";

                        foreach (KeyKindRelation otherKkr in allowedCombination.AllowedParentKinds.Keys)
                        {
                            if (otherKkr != curKeyKindRelation)
                            {
                                attributReturn = StringTools.AddComaIfNotEmpty(attributReturn);
                                attributKeyKinds = StringTools.AddComaIfNotEmpty(attributKeyKinds);
                                attributKeyKinds += allowedCombination.AllowedParentKinds[otherKkr].RuleSetNode.Key.ToString() + " " + StringTools.ToLowerCaseCSharpCompliant(otherKkr.Version + allowedCombination.AllowedParentKinds[otherKkr].RuleSetNode.Key.ToString());
                                attributReturn += StringTools.ToLowerCaseCSharpCompliant(otherKkr.Version + allowedCombination.AllowedParentKinds[otherKkr].RuleSetNode.Key.ToString() + ".Node");
                            }
                        }
                        writeChildLinkKindAccessorByKey(childKind, writeAsInterface, parentKind, linkVersion, name, attributKeyKinds, attributReturn);
                    }
                }
            }
        }

        /// <summary>
        /// Emits the lookup of a link child from its other parents. The method name may carry a
        /// version prefix or a "Being&lt;version&gt;&lt;Parent&gt;" suffix when
        /// NeedToSpecifyASuffixForLinkAccesses reports that the plain name is ambiguous. The body
        /// fetches the LinkNode under "&lt;Base&gt;__&lt;KeyKind&gt;" with the parent nodes and
        /// wraps it.
        /// </summary>
        private void writeChildLinkKindAccessorByKey(TreeNode childKind, bool writeAsInterface, TreeNode parentKind, string linkVersion, string keyKindName, string attributKeyKinds, string attributReturn)
        {

            string associatedParentName = "";
            string specificSuffix = "";

            string nonReflexiveParentVersion;

            bool surchargeNeeded = NeedToSpecifyASuffixForLinkAccesses(childKind, parentKind, linkVersion, out nonReflexiveParentVersion);
            if (surchargeNeeded)
            {
                if (nonReflexiveParentVersion != null && nonReflexiveParentVersion != "")
                {
                    specificSuffix = nonReflexiveParentVersion;
                }
                else
                {
                    // For example, child "Link" reached through version "Src" from parent "Vertex"
                    // gives the name "LinkBeingSrcVertex". A non-empty non-reflexive version is
                    // used as a prefix instead.
                    associatedParentName = "Being" + linkVersion + parentKind.Key;
                }
            }

            if (writeAsInterface)
            {
                WriteLine(childKind.Key + " " + specificSuffix + childKind.Key + associatedParentName + " (" + attributKeyKinds + ");");
            }
            else
            {
                WriteComment("points to a child " + childKind.Key + " by the providing of parent(s)");
                // Parameter documentation is written for each key kind that does not relate back
                // to this parent. A versioned key kind is named after itself, and an unversioned
                // one after its parent kind.
                foreach (TreeNode keyKind in GetBaseNode(childKind).Children(ruleSetStructure.KeyKind))
                {
                    if (!IsParentRelatedToThisKeyKind(parentKind, linkVersion, keyKind))
                    {
                        if ((((Node)keyKind)[ruleSetStructure.KeyKind.Version_Field] != null) && (((Node)keyKind)[ruleSetStructure.KeyKind.Version_Field] != ""))
                        {
                            WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(keyKind.Key.ToString()) + "\">the provided " + getParentKind(keyKind).Key + "(" + ((Node)keyKind)[ruleSetStructure.KeyKind.Version_Field] + ") (parent)</param>");
                        }
                        else
                        {
                            WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(getParentKind(keyKind).Key.ToString()) + "\">the provided " + getParentKind(keyKind).Key + " (parent)</param>");
                        }
                    }
                }

                WriteLine("/// <returns>the provided " + childKind.Key + "</returns>");
                using (new MethodBlock(this, "public", childKind.StringKey, specificSuffix + childKind.Key + associatedParentName, attributKeyKinds))
                {
                    WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (global::Norrizo.Ralvivia.WritableNodeSet.LinkNode)this.Node.Child(this." + serviceNameAttribute + ".Structure." + GetBaseNode(childKind).StringKey + "__" + keyKindName + ", " + attributReturn + ");"); //key kind

                    // This branch checks the typed kind's IsInterface through typedNodeSet rather
                    // than the interfaces list. Interfaces are then created through
                    // _InterfaceManager with a cast.
                    if (typedNodeSet.GetTypedKind(childKind).IsInterface == true)
                    {
                        WriteLine(childKind.Key + " returned = (" + childKind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", linkNode);");
                    }
                    else
                    {
                        WriteLine(childKind.Key + " returned = " + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", linkNode);");
                    }
                    WriteLine("return returned;");
                }
                WriteLine("");
            }
        }
       
        /// <summary>
        /// Emits the plural collection property of a child kind. For link kinds it is emitted only
        /// when the child is a mode link kind or one of its key kinds points back to parentKind
        /// with a matching version. Tree kinds always get it. Only kinds and heap kinds never get
        /// it.
        /// </summary>
        private void writeChildList(TreeNode childKind, bool writeAsInterface, TreeNode parentKind, string linkVersion)
        {
            // link childKind ?
            if (childKind.Is(ruleSetStructure.LinkKind))
            {
                bool notifyExist = false;
                foreach (TreeNode possiblekeyKind in GetBaseNode(childKind).Children(ruleSetStructure.KeyKind))
                {
                    // && binds tighter than ||, so a key kind matches when its parent is
                    // parentKind and either both versions are absent (linkVersion "" and a null
                    // Version field) or linkVersion equals the Version field.
                    if (childKind.Is(ruleSetStructure.ModeLinkKind) || (getParentKind(possiblekeyKind).Equals(parentKind) &&
                        ((linkVersion == "") && ((Node)possiblekeyKind)[ruleSetStructure.KeyKind.Version_Field] == null || (linkVersion == ((Node)possiblekeyKind)[ruleSetStructure.KeyKind.Version_Field]))))
                    {
                        notifyExist = true;
                        break;
                    }
                }

                if (notifyExist)
                {
                    string associatedParentName = "";
                    string specificSuffix = "";

                    string nonReflexiveParentVersion;

                    // The same suffix rule as the single accessor, so the list and the lookup of
                    // one link child get matching names.
                    bool surchargeNeeded = NeedToSpecifyASuffixForLinkAccesses(childKind, parentKind, linkVersion, out nonReflexiveParentVersion);
                    if (surchargeNeeded)
                    {
                        if (nonReflexiveParentVersion != null && nonReflexiveParentVersion != "")
                        {
                            specificSuffix = nonReflexiveParentVersion;
                        }
                        else
                        {
                            associatedParentName = "Being" + linkVersion + parentKind.Key;
                        }
                    }
                    if (writeAsInterface)
                    {
                        WriteLine(GetPlural(childKind) + " " + specificSuffix + GetPlural(childKind) + associatedParentName + "{get;}");
                    }
                    else
                    {
                        using (new PropertyBlock(this, "public", GetPlural(childKind), specificSuffix + GetPlural(childKind) + associatedParentName))
                        {
                            using (new GetterBlock(this))
                            {
                                WriteLine("List<" + childKind.Key + "> list" + childKind.Key + " = new List<" + childKind.Key + ">();");

                                TreeNode curKeyKind = null;
                                foreach (TreeNode possiblekeyKind in GetBaseNode(childKind).Children(ruleSetStructure.KeyKind))
                                {
                                    if (IsParentRelatedToThisKeyKind(parentKind, linkVersion, possiblekeyKind))
                                    {
                                        curKeyKind = possiblekeyKind;
                                        break;
                                    }
                                }
                                // The emitted loop walks the children under "<Base>__<KeyKind>"
                                // for the key kind found above. A mode kind is then filtered with
                                // Is, so nodes of other modes are left out.
                                WriteLine("foreach (global::Norrizo.Ralvivia.WritableNodeSet." + GetWritableNodeSetNodeType(childKind) + " " + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + " in this.Node.Children(this." + serviceNameAttribute + ".Structure." + GetBaseNode(childKind).Key + "__" + curKeyKind.Key + "))");
                                using (new CodeBlock(this))
                                {
                                    if (childKind.Is(ruleSetStructure.ModeKind))
                                    {
                                        WriteLine(1, "if (" + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + ".Is(this." + serviceNameAttribute + ".Structure." + childKind.Key + "))");
                                        WriteLine("{");
                                    }
                                    if (interfaces.Contains(childKind))
                                    {
                                        WriteLine(1, "list" + childKind.Key + ".Add((" + nameSpacePlusDot + childKind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", " + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + "));"); //interface
                                    }
                                    else
                                    {
                                        WriteLine(1, "list" + childKind.Key + ".Add(" + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", " + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + "));");
                                    }
                                    if (childKind.Is(ruleSetStructure.ModeKind))
                                    {
                                        WriteLine(-1, "}");
                                    }
                                }
                                // The raw List is wrapped in the plural collection type, together
                                // with the service.
                                WriteLine("return new " + GetPlural(childKind) + "(this." + serviceNameAttribute + ", list" + childKind.Key + ");");
                            }
                        }
                    }
                }
            }
            // non link childKind
            else
            {
                // Only kinds and heap kinds have a single child, exposed by writeChildAccessor, so
                // no plural list is written for them.
                if (!childKind.Is(ruleSetStructure.OnlyKind))
                {
                    if (!childKind.Is(ruleSetStructure.HeapKind))
                    {
                        if (writeAsInterface)
                        {
                            WriteLine(GetPlural(childKind) + " " + GetPlural(childKind) + "{get;}");
                        }
                        else
                        {
                            using (new PropertyBlock(this, "public", GetPlural(childKind), GetPlural(childKind)))
                            {
                                using (new GetterBlock(this))
                                {
                                    WriteLine("List<" + childKind.Key + "> list" + childKind.Key + " = new List<" + childKind.Key + ">();");
                                    // Tree children are iterated under the base node's structure
                                    // member with no key kind part, then filtered by mode as in
                                    // the link branch.
                                    WriteLine("foreach (global::Norrizo.Ralvivia.WritableNodeSet." + GetWritableNodeSetNodeType(childKind) + " " + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + " in this.Node.Children(this." + serviceNameAttribute + ".Structure." + GetBaseNode(childKind).Key + "))");
                                    using (new CodeBlock(this))
                                    {
                                        if (childKind.Is(ruleSetStructure.ModeKind))
                                        {
                                            WriteLine(1, "if (" + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + ".Is(this." + serviceNameAttribute + ".Structure." + childKind.Key + "))");
                                            WriteLine("{");
                                        }
                                        if (interfaces.Contains(childKind))
                                        {
                                            WriteLine(1, "list" + childKind.Key + ".Add((" + nameSpacePlusDot + childKind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", " + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + "));"); //interface
                                        }
                                        else
                                        {
                                            WriteLine(1, "list" + childKind.Key + ".Add(" + nameSpacePlusDot + childKind.Key + ".New(this." + serviceNameAttribute + ", " + StringTools.ToLowerCaseCSharpCompliant(GetWritableNodeSetNodeType(childKind)) + "));");
                                        }
                                        if (childKind.Is(ruleSetStructure.ModeKind))
                                        {
                                            WriteLine(-1, "}");
                                        }
                                    }
                                    WriteLine("return new " + GetPlural(childKind) + "(this." + serviceNameAttribute + ", list" + childKind.Key + ");");
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the XML comment of an Insert method. Its parameter entries mirror the parameter
        /// list: the key of a non-rank tree kind, the secondary parents of a link kind, the child's
        /// mandatory fields and states, then the mandatory properties of each mandatory only kind,
        /// named "&lt;Mode&gt;__&lt;Property&gt;".
        /// </summary>
        private void writeChildInsertNew_Summary(TreeNode childKind, string summary, List<TreeNode> mandatoryOnlyKind, TreeNode parentKind, bool excludeNonMandatoryParameters, string linkKindVersion)
        {
            WriteComment(summary);
            if (childKind.Is(ruleSetStructure.TreeKind) && !childKind.Is(ruleSetStructure.RankTreeKind))
            {
                string keyName = "";
                string keyType = "";
                GetTreeKindKeyAsString(childKind, out keyName, out keyType, true);
                WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(keyName) + "\"> " + keyName + " of " + childKind.Key + " (Key)</param>");
            }
            else if (childKind.Is(ruleSetStructure.LinkKind))
            {
                foreach (TreeNode possiblekeyKind in GetBaseNode(childKind).Children(ruleSetStructure.KeyKind))
                {
                    if (!IsParentRelatedToThisKeyKind(parentKind, linkKindVersion, possiblekeyKind))
                    {
                        WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(possiblekeyKind.Key.ToString()) + "\"> the required " + getParentKind(possiblekeyKind).Key + " that is the secondary parent</param>");
                    }
                }
            }
            // child
            foreach (TreeNode mandProp in getAllMandatoryPropertiesIncludingCores(childKind))
            {
                TreeNode mandProp2 = mandProp;
                // When excludeNonMandatoryParameters is true, properties with a default value and
                // rank fields are not documented. Every call in this class passes false, so all
                // mandatory properties are listed.
                if (!excludeNonMandatoryParameters || (((Node)mandProp2)[ruleSetStructure.Attribute.DefaultValue_Field] == null && (mandProp2.Is(ruleSetStructure.RankField)==false)))
                {
                    string parameterSummary = ((Node)mandProp2)[ruleSetStructure.Property.Description_Field];

                    if (mandProp2.Is(ruleSetStructure.Field))
                    {
                        // A blank or missing description is replaced with "<Property> of <Kind>".
                        // For example, Quantity on Order gives "Quantity of Order".
                        if ((parameterSummary == null) || (parameterSummary.Trim() == ""))
                        {
                            parameterSummary = mandProp2.Key + " of " + childKind.Key;
                        }
                        WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(mandProp2.Key.ToString()) + "\"> " + parameterSummary + " </param>");
                    }
                    else if (mandProp2.Is(ruleSetStructure.State))
                    {
                        if ((parameterSummary == null) || (parameterSummary.Trim() == ""))
                        {
                            parameterSummary = mandProp2.Key + " of " + childKind.Key;
                        }
                        WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(mandProp2.Key.ToString()) + "\"> " + parameterSummary + " </param>");
                    }
                }
            }
            foreach (TreeNode mandMode in mandatoryOnlyKind)
            {
                foreach (TreeNode mandProp in getAllMandatoryPropertiesIncludingCores(mandMode))
                {
                    TreeNode mandProp2 = mandProp;
                    if (!excludeNonMandatoryParameters || (((Node)mandProp2)[ruleSetStructure.Attribute.DefaultValue_Field] == null && (mandProp2.Is(ruleSetStructure.RankField) == false)))
                    {
                        string parameterSummary = ((Node)mandProp2)[ruleSetStructure.Property.Description_Field];

                        if (mandProp2.Is(ruleSetStructure.Field))
                        {
                            if ((parameterSummary == null) || (parameterSummary.Trim() == ""))
                            {
                                parameterSummary = mandProp2.Key + " of " + mandMode.Key;
                            }
                            else
                            {
                                // For only-kind properties, a given description is suffixed with
                                // the mode in parentheses, so two modes that share a property name
                                // stay distinguishable.
                                parameterSummary = parameterSummary + " (" + mandMode.Key + ")";
                            }
                            WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(mandMode.Key + "__" + mandProp2.Key) + "\"> " + parameterSummary + " </param>");
                        }
                        else if (mandProp2.Is(ruleSetStructure.State))
                        {
                            if ((parameterSummary == null) || (parameterSummary.Trim() == ""))
                            {
                                parameterSummary = mandProp2.Key + " of " + mandMode.Key;
                            }
                            else
                            {
                                parameterSummary = parameterSummary + " (" + mandMode.Key + ")";
                            }
                            WriteLine("/// <param name=\"" + StringTools.ToLowerCaseCSharpCompliant(mandMode.Key + "__" + mandProp2.Key.ToString()) + "\"> " + parameterSummary + " </param>");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emits one assignment for each mandatory property of an only kind on the freshly inserted
        /// node, in the form node.Child(kind)[property, RoleNode] = value. The variable names use
        /// the same "&lt;Kind&gt;__" prefix as the Insert parameters. A state value is converted
        /// from its typed object to a node, and null stays null.
        /// </summary>
        private void writeChildUpdateMandatoryFieldsAndStates(TreeNode kind, bool isMandatoryOnlyKind, string insertedNodeVariableName)
        {
            foreach (TreeNode mandatoryProperty in getAllMandatoryPropertiesIncludingCores(kind))
            {
                string mandatoryPropertyVariableName;
                if (isMandatoryOnlyKind == true)
                {
                    mandatoryPropertyVariableName = NamingTools.GetPropertyVariableName(kind.StringKey + "__", mandatoryProperty);
                }
                else
                {
                    mandatoryPropertyVariableName = NamingTools.GetPropertyVariableName("", mandatoryProperty);
                }
                
                // The assignment is written in three parts: the indented target, then the property
                // indexer, then the value. Write is used so that the parts stay on one emitted
                // line.
                WriteWithIndentation(insertedNodeVariableName + ".Child(" + NamingTools.GetKindFromStructure(kind, serviceNameAttribute) + ")");
                Write("[" + naming.GetPropertyFromStructure(mandatoryProperty, serviceName) + ", this." + serviceNameAttribute + ".RoleNode] = ");
                if (mandatoryProperty.Is(ruleSetStructure.State))
                {
                    TreeNode stateParentKind = ((Node)mandatoryProperty)[ruleSetStructure.State.StateParentKind_State];
                    // The typed object's Node is cast to the writable node class of the state's
                    // parent kind, which is the class expected by the indexer.
                    string parentKindTypedClass = typedNodeSet.GetTypedKind(stateParentKind).GetWritableNodeClass(true);
                    WriteLine(mandatoryPropertyVariableName + " == null ? null : (" + parentKindTypedClass + ")" + mandatoryPropertyVariableName + ".Node;");
                }
                else
                {
                    WriteLine(mandatoryPropertyVariableName + ";");
                }     
            }
        }
        /// <summary>
        /// Continues an open InsertChild argument list. Each mandatory property starts with a comma
        /// and a newline, then writes a state or field value object. The leading comma is needed
        /// because the kind and key arguments are already written.
        /// </summary>
        private void writeChildInsertFieldAndStatePropertyObject(TreeNode kind, bool isMandatoryOnlyKind)
        {
            foreach (TreeNode mandatoryProperty in getAllMandatoryPropertiesIncludingCores(kind))
            {
                Write("," + Environment.NewLine);
                string mandatoryPropertyVariableName;
                if (isMandatoryOnlyKind == true)
                {
                    mandatoryPropertyVariableName = NamingTools.GetPropertyVariableName(kind.StringKey + "__", mandatoryProperty);
                }
                else
                {
                    mandatoryPropertyVariableName = NamingTools.GetPropertyVariableName("", mandatoryProperty);
                }
                if (mandatoryProperty.Is(ruleSetStructure.State))
                {

                    // States pass the typed object's Node, or null when the argument is null.
                    // Fields pass the value as it is.
                    WriteWithIndentation("new " + NamingTools.StateNodeType + "(" + naming.GetPropertyFromStructure(mandatoryProperty, serviceName) + ", " + mandatoryPropertyVariableName + " == null ? null : " + mandatoryPropertyVariableName + ".Node)");
                }
                else if (mandatoryProperty.Is(ruleSetStructure.Field))
                {
                    WriteWithIndentation("new " + NamingTools.FieldValueType + "(" + naming.GetPropertyFromStructure(mandatoryProperty, serviceName) + ", " + mandatoryPropertyVariableName + ")");
                }
            }

        }

        /// <summary>
        /// Writes one Insert method under the given name. Link kinds add the other parents in front
        /// of the mandatory parameters. Other kinds either implement the insert directly or, when
        /// insertSpecialBaseKind is set, write a method that forwards to the Insert of the right
        /// subtype.
        /// </summary>
        private void writeChildInsertNew(string methodName, string summary, List<TreeNode> mandatoryOnlyKinds, TreeNode childKind, bool writeAsInterface, TreeNode parentKind, string linkKindVersion, bool insertSpecialBaseKind, TreeNode mainKindInInterfaceImplementation)
        {
            string parameterList = "";
            if (childKind.Is(ruleSetStructure.LinkKind))
            {
                parameterList = getInsertParameters(childKind, mandatoryOnlyKinds, true);

                // find linked node versioned
                TreeNode curKeyKind = null;
                // The same key kind search as in the accessor. Some key kind must relate to the
                // parent, because curKeyKind is dereferenced next.
                foreach (TreeNode possiblekeyKind in GetBaseNode(childKind).Children(ruleSetStructure.KeyKind))
                {
                    if (IsParentRelatedToThisKeyKind(parentKind, linkKindVersion, possiblekeyKind))
                    {
                        curKeyKind = possiblekeyKind;
                        break;
                    }
                }


                KeyKindRelation curKeyKindRelation = KeyKindRelation.Find(constraintsGraph.FindKind(curKeyKind.ParentTreeNode.Key.ToString()), constraintsGraph.FindKind(getParentKind(curKeyKind).Key.ToString()), linkKindVersion);
                // particular case of self-linkage
                if (childKind.Is(ruleSetStructure.BaseKind) && (curKeyKindRelation.ParentKind.Name == parentKind.StringKey))
                {
                    AllowedCombination allowedCombination = constraintsGraph.FindKind(childKind.Key.ToString()).AllowedKeyKindsCombination;
                    string curInsertParameterList = parameterList;
                    // getLinkInsertParameters adds the other parents to the copied parameter list
                    // and returns the matching node argument list used for the InsertChild node
                    // array.
                    string curLinkKeyKindNode = getLinkInsertParameters(curKeyKindRelation, allowedCombination, ref curInsertParameterList);
                    if (writeAsInterface)
                    {
                        WriteLine(childKind.StringKey + " " + methodName + "(" + curInsertParameterList + ");");
                    }
                    else
                    {
                        writeChildInsertNew_Summary(childKind, summary, mandatoryOnlyKinds, parentKind, false, linkKindVersion);

                        implementInsertMethod(methodName, childKind, curInsertParameterList, curKeyKind, curLinkKeyKindNode);
                    }
                }
                else
                {

                    AllowedCombination allowedCombination = constraintsGraph.FindKind(childKind.StringKey).AllowedKeyKindsCombination;
                    // Without self-linkage, the method is only written when the allowed
                    // combination maps this relation to the current parent and the link mode is
                    // allowed. Otherwise nothing is emitted, not even a declaration.
                    if (allowedCombination.AllowedParentKinds[curKeyKindRelation].Name == parentKind.Key.ToString() && constraintsGraph.FindKind(childKind.Key.ToString()).IsAllowedLinkMode)
                    {
                        string curInsertParameterList = parameterList;
                        string curLinkKeyKindNode = getLinkInsertParameters(curKeyKindRelation, allowedCombination, ref curInsertParameterList);
                        if (writeAsInterface)
                        {
                            WriteLine(childKind.Key + " " + methodName + "(" + curInsertParameterList + ");");
                        }
                        else
                        {
                            writeChildInsertNew_Summary(childKind, summary, mandatoryOnlyKinds, parentKind, false, linkKindVersion);
                            implementInsertMethod(methodName, childKind, curInsertParameterList, curKeyKind, curLinkKeyKindNode);
                        }
                    }
                }
            }
            else
            {
                string keyPropertyInsertion;
                // keyPropertyInsertion is the matching argument list. The dispatcher below uses it
                // to forward the call unchanged to the subtype Insert.
                parameterList = getInsertParameters(childKind, mandatoryOnlyKinds, true, out keyPropertyInsertion);
                if (writeAsInterface)
                {
                    WriteLine(childKind.StringKey + " " + methodName + "(" + parameterList + ");");
                }
                else
                {
                    writeChildInsertNew_Summary(childKind, summary, mandatoryOnlyKinds, parentKind, false, linkKindVersion);
                    if (insertSpecialBaseKind)
                    {
                        // Here we want to write a method which has not only the given parameters, but those of the subTypes as well (They update the right Creator on the fly)
                        //(In an Heap, there is the BASE creator parent, and two subCreatorParents, exemple : contributor and stock entries)
                        //we write the class in an interface to make it public

                        Relation referenceParentRelation = null;
                        TreeNode baseChildKind = GetBaseNode(childKind);
                        //we get this informations in the automat graph


                        if (childKind.Is(ruleSetStructure.TreeKind))
                        {
                            // The reference parent relation depends on the child's family: the
                            // first tree parenthood relation, the contributor relation to this
                            // parent for heaps, or the first only parenthood relation. If none is
                            // found, no method body is written.
                            foreach (Relation parentRelation in constraintsGraph.FindKind(baseChildKind).ParentRelations)
                            {
                                if (parentRelation is TreeParenthoodRelation)
                                {
                                    referenceParentRelation = parentRelation;
                                    break;
                                }
                            }
                        }
                        if (childKind.Is(ruleSetStructure.HeapKind))
                        {
                            referenceParentRelation = ContributorRelation.Find(constraintsGraph.FindKind(baseChildKind.Key.ToString()), constraintsGraph.FindKind(parentKind.Key.ToString()));
                        }
                        if (childKind.Is(ruleSetStructure.OnlyKind))
                        {
                            foreach (Relation parentRelation in constraintsGraph.FindKind(baseChildKind).ParentRelations)
                            {
                                if (parentRelation is OnlyParenthoodRelation)
                                {
                                    referenceParentRelation = parentRelation;
                                    break;
                                }
                            }
                        }

                        if (referenceParentRelation != null)
                        {

                            Dictionary<TreeNode, List<TreeNode>> constrainSpecialisationReference = new Dictionary<TreeNode, List<TreeNode>>();

                            // Builds a map from each terminal mode of the parent to the terminal
                            // modes of the child that are inheritance-compliant through the
                            // reference relation. A child mode must also have the same count of
                            // mandatory properties and of mandatory only kinds, so the same
                            // argument list fits it. Inside an interface implementation, only the
                            // main kind's mode is kept.
                            foreach (TreeNode currentParentTerminalMode in GetTerminalModes(parentKind))
                            {
                                List<TreeNode> allowedChildKind = new List<TreeNode>();
                                Kind curParentSubTypeFromAG = constraintsGraph.FindKind(currentParentTerminalMode.Key.ToString());
                                // selector
                                foreach (TreeNode childSubTypeKind in GetTerminalModes(childKind))
                                {
                                    Kind childSubTypeKindFromAG = constraintsGraph.FindKind(childSubTypeKind.Key.ToString());
                                    if (childSubTypeKindFromAG.IsInheritanceCompliant(referenceParentRelation, curParentSubTypeFromAG))
                                    {
                                        if ((getAllMandatoryPropertiesIncludingCores(childSubTypeKind).Count == getAllMandatoryPropertiesIncludingCores(childKind).Count) &&
                                            (GetRecursivelyAllMandatoryOnlyKind(childSubTypeKind).Count == GetRecursivelyAllMandatoryOnlyKind(childKind).Count))
                                        {
                                            // With no main kind every parent mode qualifies.
                                            // Otherwise keys are compared as strings, so only the
                                            // entry for the class being generated is kept.
                                            if (mainKindInInterfaceImplementation == null || mainKindInInterfaceImplementation.Key.ToString().Equals(currentParentTerminalMode.Key.ToString()))
                                            {
                                                allowedChildKind.Add(childSubTypeKind);
                                            }
                                        }
                                    }
                                }
                                if (allowedChildKind.Count > 0)
                                {
                                    constrainSpecialisationReference.Add(currentParentTerminalMode, allowedChildKind);
                                }
                            }

                            // Without a main kind, the method tests "this is ParentMode" for each
                            // entry, forwards to that mode's Insert of the child mode, and throws
                            // when no test matches. With a main kind it writes direct returns and
                            // leaves out the throw.
                            using (new MethodBlock(this, "public", childKind.StringKey, methodName, parameterList))
                            {
                                bool writeException = true;
                                foreach (TreeNode parentSpecialisedKind in constrainSpecialisationReference.Keys)
                                {
                                    foreach (TreeNode specialisedChild in constrainSpecialisationReference[parentSpecialisedKind])
                                    {
                                        if (mainKindInInterfaceImplementation == null)
                                        {
                                            WriteLine("if (this is " + parentSpecialisedKind.StringKey + ")");
                                            using (new CodeBlock(this))
                                            {
                                                WriteLine("return ((" + parentSpecialisedKind.StringKey + ")this).Insert" + specialisedChild.StringKey + "(" + keyPropertyInsertion + ");");
                                            }
                                        }
                                        else
                                        {
                                            WriteLine("return this.Insert" + specialisedChild.StringKey + "(" + keyPropertyInsertion + ");");
                                            writeException = false;
                                        }
                                    }
                                }
                                if (writeException)
                                {
                                    WriteLine("throw new Exception(\"You are not allowed to use " + methodName + "\");");
                                }
                            }
                            WriteLine("");
                        }
                    }
                    else
                    {
                        // A plain child kind gets a direct implementation, with no key kind and no
                        // other parent nodes.
                        implementInsertMethod(methodName, childKind, parameterList, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Emits the body of a direct Insert. If the child has mandatory only kinds, the parent is
        /// buffered first. The node is then inserted with an argument list that depends on its
        /// family, the mandatory only-kind properties are set on the inserted node, the buffer is
        /// sent when needed, and the typed object is returned.
        /// </summary>
        private void implementInsertMethod(string methodName, TreeNode childKind, string curInsertParameterList, TreeNode link_curKeyKind, string link_otherKeyKindNode )
        {
              using (new MethodBlock(this, "public", childKind.StringKey, methodName, curInsertParameterList))
                  {
                      List<TreeNode> mandatoryChildren = GetAllMandatoryOnlyKinds(childKind);
                      // Buffering is needed only when mandatory only-kind children must be filled
                      // in. The insertion goes through GetBufferedNode, and the later sends are
                      // gathered behind it.
                      bool buffered = mandatoryChildren.Count > 0;
                      string bufferedParentNodeVariable;

                      if (buffered == true)
                      {
                          WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.Node bufferedParentNode = this.GetBufferedNode();");
                          WriteLine();
                          
                          bufferedParentNodeVariable = "bufferedParentNode";
                      }
                      else
                      {
                          bufferedParentNodeVariable = "this.Node";
                      }

                      string insertedNodeVariableName = NamingTools.GetNodeVariableName(childKind);


                      if (childKind.Is(ruleSetStructure.LinkKind))
                      {

                          // Link insertion arguments: the kind, the key kind through which the
                          // parent holds the link, and a node array with the other parents.
                          WriteLine(NamingTools.LinkNodeType + " " + insertedNodeVariableName + " = " + bufferedParentNodeVariable + ".InsertChild(");

                         
                              // Raises the indent by six so the continuation arguments line up
                              // under InsertChild. It is lowered again by the same amount after
                              // the closing ");".
                              IndentLevel += 6;
                              WriteLine(NamingTools.GetKindFromStructure(childKind, serviceNameAttribute) + ",");
                              WriteLine(NamingTools.GetKeyKindFromStructure(GetBaseNode(childKind), link_curKeyKind, serviceNameAttribute) + ",");
                              WriteWithIndentation("new " + NamingTools.NodeType + "[] {" + link_otherKeyKindNode + "}");
                      }
                      else if (childKind.Is(ruleSetStructure.TreeKind))
                      {

                         

                          string keyCodeVariableName = naming.GetKeyCodeVariableName(GetBaseNode(childKind));


                          WriteLine(NamingTools.TreeNodeType + " " + insertedNodeVariableName + " = " + bufferedParentNodeVariable + ".InsertChild(");

                         
                              IndentLevel += 6;
                              // Tree insertion passes the kind and the key code variable, which
                              // must match the parameter name produced for the key.
                              WriteWithIndentation(NamingTools.GetKindFromStructure(childKind, serviceNameAttribute) + ", " + keyCodeVariableName);

                      }
                      else if (childKind.Is(ruleSetStructure.OnlyKind))
                      {
                          WriteLine(NamingTools.OnlyNodeType + " " + insertedNodeVariableName + " = " + bufferedParentNodeVariable + ".InsertChild(");

                          IndentLevel += 6;
                          WriteWithIndentation(NamingTools.GetKindFromStructure(childKind, serviceNameAttribute));
                      }
                      else if (childKind.Is(ruleSetStructure.HeapKind))
                      {
                          WriteLine(NamingTools.HeapNodeType + " " + insertedNodeVariableName + " = " + bufferedParentNodeVariable + ".InsertChild(");

                         

                              IndentLevel += 6;
                              WriteWithIndentation(NamingTools.GetKindFromStructure(childKind, serviceNameAttribute));

                      }
                      else
                      {
                          // A kind outside the link, tree, only and heap families stops
                          // generation.
                          throw new NotImplementedException("Unexpected type of kind.");
                      }


                      // The mandatory fields and states follow the kind arguments with leading
                      // commas, and ");" closes the call.
                      writeChildInsertFieldAndStatePropertyObject(childKind, false);
                      Write(");");

                     
                          IndentLevel -= 6;
                        

                     

                      WriteLine();
                      WriteLine();

                      // Runs after the insert, so the emitted assignments target the newly created
                      // node.
                      writeInsertMandatoryChildren(childKind, insertedNodeVariableName, mandatoryChildren);

                      if (buffered == true)
                      {
                          writeSendBufferAfterInsert(insertedNodeVariableName);
                      }

                      writeReturnWrappedInsertedNode(childKind, insertedNodeVariableName);
                  }
                  WriteLine();
        }


        /// <summary>
        /// Either branch writes a comment line into the generated body. The setters themselves come
        /// from writeChildUpdateMandatoryFieldsAndStates for each mandatory only kind.
        /// </summary>
        private void writeInsertMandatoryChildren(TreeNode childKind, string insertedNodeVariableName, List<TreeNode> mandatoryChildren)
        {
            if (mandatoryChildren.Count == 0)
            {
                WriteLine("/// no mandatory property to set");
            }
            else
            {
                WriteLine("/// set mandatory properties for children in buffer");
                foreach (TreeNode mandatoryOnlyKind in mandatoryChildren)
                {
                    writeChildUpdateMandatoryFieldsAndStates(mandatoryOnlyKind, true, insertedNodeVariableName);
                }
            }
        }

        /// <summary>
        /// The emitted code sends the buffered parent's input only when the service's InputBuffer
        /// is null. The finally block removes the buffer from the inserted node even if Send
        /// throws.
        /// </summary>
        private void writeSendBufferAfterInsert(string insertedNodeVariableName)
        {
            WriteLine();
            WriteLine("if (this." + serviceNameAttribute + ".InputBuffer == null)");
            using (new CodeBlock(this))
            {
                WriteLine("try");
                using (new CodeBlock(this))
                {
                    WriteLine("bufferedParentNode.InputBuffer.Send(this." + serviceNameAttribute + ".RoleNode);");
                }
                WriteLine("finally");
                using (new CodeBlock(this))
                {
                    WriteLine(insertedNodeVariableName + ".RemoveBuffer();");
                }
            }
            WriteLine();
        }

        /// <summary>
        /// The inserted node is wrapped like any other child: interfaces go through
        /// _InterfaceManager with a cast, and classes through their static New.
        /// </summary>
        private void writeReturnWrappedInsertedNode(TreeNode childKind, string insertedNodeVariableName)
        {

            if (interfaces.Contains(childKind) == false)
            {
                WriteLine("return " + nameSpacePlusDot + childKind.StringKey + ".New(this." + serviceNameAttribute + ", " + insertedNodeVariableName + ");");
            }
            else
            {
                WriteLine("return (" + nameSpacePlusDot + childKind.StringKey + ")_InterfaceManager." + GetInterfaceManagerNewMethod(childKind) + "(this." + serviceNameAttribute + ", " + insertedNodeVariableName + ");"); //interface
            }
        }

        /// <summary>
        /// For each key relation in the allowed combination other than the current one, a parameter
        /// is put in front of curInsertParameterList and a ".Node" argument is appended to the
        /// returned list. For example, starting from "int qty" with other relations to Site and
        /// then to Tool, the parameters become "Tool …, Site …, int qty", while the node list reads
        /// "site…, tool…".
        /// </summary>
        private string getLinkInsertParameters(KeyKindRelation relation, AllowedCombination allowedCombination, ref string curInsertParameterList)
        {
            string curLinkKeyKindNode = "";
            
            foreach (KeyKindRelation pair in allowedCombination.AllowedParentKinds.Keys)
            {
                if (pair != relation)
                {
                    string parentAG = pair.ParentKind.RuleSetNode.Key.ToString();
                    string inputString = StringTools.ToLowerCaseCSharpCompliant(pair.Version + parentAG);

                    // The comma is added only when something follows, so an empty mandatory list
                    // gives no trailing comma.
                    if (curInsertParameterList != "")
                    {
                        curInsertParameterList = ", " + curInsertParameterList;
                    }
                    curInsertParameterList = parentAG + " " + inputString + curInsertParameterList;

                    curLinkKeyKindNode = StringTools.AddComaIfNotEmpty(curLinkKeyKindNode);
                    curLinkKeyKindNode += StringTools.ToLowerCaseCSharpCompliant(inputString + ".Node");
                }
            }
            return curLinkKeyKindNode;
        }

        /// <summary>
        /// Picks the Insert name and collects the mandatory only kinds recursively. An ambiguous
        /// link child uses "Insert" + non-reflexive version + Key, or "Insert" + Key + "Being" +
        /// version + parent. Every other child uses "Insert" + Key. This uses the same suffix test
        /// as the accessors, so an Insert and its accessor share the same extra part.
        /// </summary>
        private void writeChildInsertNew(TreeNode childKind, bool writeAsInterface, TreeNode parentKind, string linkVersion, bool insertSpecialBaseKind, TreeNode mainKindInInterfaceImplementation)
        {
            List<TreeNode> mandatoryOnlyKinds = GetRecursivelyAllMandatoryOnlyKind(childKind);
            
            
            // only link 
            string nonReflexiveParentVersion;

            if (childKind.Is(ruleSetStructure.LinkKind) &&
                    NeedToSpecifyASuffixForLinkAccesses(childKind, parentKind, linkVersion, out nonReflexiveParentVersion))
            {
                if (nonReflexiveParentVersion != null && nonReflexiveParentVersion != "")
                {
                    writeChildInsertNew("Insert" + nonReflexiveParentVersion + childKind.Key.ToString(), "insert a new " + childKind.Key, mandatoryOnlyKinds, childKind, writeAsInterface, parentKind, linkVersion, insertSpecialBaseKind, mainKindInInterfaceImplementation);
                }
                else
                {
                    writeChildInsertNew("Insert" + childKind.Key.ToString() + "Being" + linkVersion + parentKind.Key, "insert a new " + childKind.Key, mandatoryOnlyKinds, childKind, writeAsInterface, parentKind, linkVersion, insertSpecialBaseKind, mainKindInInterfaceImplementation);
                }
            }
            else
            {
                writeChildInsertNew("Insert" + childKind.Key.ToString(), "insert a new " + childKind.Key, mandatoryOnlyKinds, childKind, writeAsInterface, parentKind, linkVersion, insertSpecialBaseKind, mainKindInInterfaceImplementation);
            
            }
        }
        #endregion children


        #region inteface implementation
        /// <summary>
        /// A non-interface mode kind gets an "Interfaces Implementation" region when it has more
        /// than one typed core kind or its first core kind is an interface. There should be at
        /// least one typed core kind, because index 0 is read when the count is not above one.
        /// </summary>
        private void writeInterfaceImplementationRegion(TypedKind typedKind)
        {

            if ((typedKind.IsModeKind == true) && (typedKind.IsInterface == false))
            {

                List<TypedKind> typedCoreKinds = typedKind.GetTypedCoreKinds();
                if ((typedCoreKinds.Count > 1) || (typedCoreKinds[0].IsInterface == true))
                {
                    WriteLine();
                    using (new RegionBlock(this, "Interfaces Implementation"))
                    {
                        // implement interfaces
                        foreach (TypedKind interfaceTerminalKind in typedKind.InterfacesImplementation.Keys)
                        {
                            using (new RegionBlock(this, interfaceTerminalKind.Code + " Members"))
                            {
                                // Each implemented interface gets its own sub-region, with the
                                // members listed for it in InterfacesImplementation.
                                foreach (TypedKindFeature interfaceImplementation in typedKind.InterfacesImplementation[interfaceTerminalKind])
                                {
                                    interfaceImplementation.WriteFeatureImplementation(this, nameSpacePlusDot);
                                }
                            }
                        }

                        // on implemente les __ de type children si ils sont TERMINAUX
                        List<TreeNode> kindsAlreadyGenerated = new List<TreeNode>();
                        // Children management is then replayed for the interface cores, with this
                        // kind as the main kind, so dispatching Insert methods return directly
                        // instead of testing "this is".
                        writeInterfaceImplementationRegionChildren(typedKind.TreeNode, kindsAlreadyGenerated, typedKind.TreeNode, new List<string>());
                    }
                }
            }
        }

        /// <summary>
        /// Walks the cores of a kind. For each interface core not yet handled, it writes that
        /// core's children management with the core's key in the region label. Non-base cores are
        /// followed recursively to their own cores, and base cores end the descent.
        /// kindsAlreadyGenerated stops a core reached by two paths from being written twice. The
        /// shared method list prevents repeated Insert methods across cores.
        /// </summary>
        private void writeInterfaceImplementationRegionChildren(TreeNode kind, List<TreeNode> kindsAlreadyGenerated, TreeNode mainKindInInterfaceImplementation, List<string> alreadyWrittenMethods)
        {

            foreach (TreeNode coreKind in GetCores(kind))
            {
                if (interfaces.Contains(coreKind))
                {
                    //On écrit les getters
                    if (!kindsAlreadyGenerated.Contains(coreKind))
                    {
                        kindsAlreadyGenerated.Add(coreKind);

                        if (coreKind.Is(ruleSetStructure.BaseKind))
                        {
                            writeChildrenManagementRegion(coreKind, false, " (" + coreKind.Key + ")", mainKindInInterfaceImplementation, alreadyWrittenMethods);
                        }
                        else
                        {
                            writeChildrenManagementRegion(coreKind, false, " (" + coreKind.Key + ")", mainKindInInterfaceImplementation, alreadyWrittenMethods);
                            writeInterfaceImplementationRegionChildren(coreKind, kindsAlreadyGenerated, mainKindInInterfaceImplementation, alreadyWrittenMethods);
                        }
                    }
                }
            }
        }
        #endregion interface implementation
        #endregion typed classes
        #endregion Generation
    }
}
