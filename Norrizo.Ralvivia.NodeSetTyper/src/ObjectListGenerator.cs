/*
 * Generates one C# source file per kind in the base generator's kind list, each declaring a
 * partial list class named by the kind's plural and deriving from the configured base list type
 * closed over that kind. Each file is written between BeginWriting and EndWriting. Region,
 * namespace, property, getter, method and code blocks open on construction and close on disposal,
 * so the nesting of the using statements mirrors the nesting of the emitted source. The generated
 * class gets constructors, parent accessors, per-element key, field and state projections with
 * SortBy and SetAcrossList methods for non-root kinds, and child accessors built from the
 * constraints graph and the link kinds. The writer methods read the rule-set structure,
 * constraints graph and interface list, so these must be set through the full constructor before
 * Generate runs.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;
using Microsoft.CSharp;
using System.IO;
using System.CodeDom;
using System.Collections;
using System.CodeDom.Compiler;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;

namespace Norrizo.Ralvivia.NodeSetTyper {
    /// <summary>
    /// Emits the typed list wrapper classes. It relies on inherited helpers for naming (GetPlural,
    /// GetBaseNode, GetWritableNodeSetNodeType), on the kind list in base.Kinds and on the
    /// inherited text writer.
    /// </summary>
    internal class ObjectListGenerator : TypedNodeGenerator {
        
        
        /// <summary>
        /// Assigns nothing, so writableNodeSet, constraintsGraph and interfaces keep their defaults
        /// until something else sets them.
        /// </summary>
        internal ObjectListGenerator() {
        }

        /// <summary>
        /// Applies the shared generator settings through initialize before storing the
        /// collaborators specific to this generator. All of them are read later by the write
        /// methods, never here.
        /// </summary>
        internal ObjectListGenerator(NodeSet nodeSet, string dsetaClassFilter, string outFileFolder, string nameSpace, WritableNodeSet.WritableNodeSet writableNodeSet, WritableRuleSet typedNodeStructure, ConstraintsGraph constraintsGraph, List<TreeNode> interfaces, bool debugMode, BaseTransaction transaction) {
            this.initialize(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);
            this.writableNodeSet = writableNodeSet;
            this.initRuleSetStructure(typedNodeStructure);
            this.constraintsGraph = constraintsGraph;
            this.interfaces = interfaces;
        }

        /// <summary>
        /// Single entry point. All output is produced by generateEnumerableClasses, one file per
        /// kind.
        /// </summary>
        internal void Generate() {
            this.generateEnumerableClasses();
        }

        private void generateEnumerableClasses() {
            // Each kind yields its own file in objectListFileFolder, named after its plural. For
            // example, a kind whose plural is "Orders" is written to Orders.cs.
            foreach (TreeNode kind in base.Kinds) {
                this.BeginWriting(System.IO.Path.Combine(this.objectListFileFolder, (GetPlural(kind) + ".cs")));
                this.writeGenerationComments();
                this.WriteLine("using System;");
                this.WriteLine("using System.Collections.Generic;");
                this.WriteLine("using System.Text;");
                this.WriteLine("");
                using (new NamespaceBlock(this)) {
                    // Builds the class header from the plural, the base list name and the kind
                    // key. For example, plural "Orders", base list name "ObjectList" and key
                    // "Order" give "public partial class Orders : ObjectList<Order>".
                    this.WriteLine(((("public partial class " + GetPlural(kind)) + " : " + this.baseObjectListName) + ("<" + kind.Key + ">")));
                    using (new CodeBlock(this)) {
                        // Constructors and the parent region are written for every kind, root or
                        // not.
                        this.writeEnumerableConstructorRegion(kind);
                        this.writeEnumerableParentRegion(kind);
                        // A root kind gets no key, field or state projections, only constructors,
                        // parent accessors and children accessors.
                        if ((IsRoot(kind) != true)) {
                            this.writeEnumerableKeys(kind);
                            this.writeEnumerableFields(kind);
                            this.writeEnumerableStates(kind);
                        }
                        this.writeEnumerableChildrenRegion(kind);
                    }
                }
                // The file is closed before the generated-file event is raised, so the event fires
                // once per kind, after that kind's file is complete.
                this.EndWriting();
                base.raiseFileGeneratedEvent();
            }
        }


        /// <summary>
        /// Writes two internal constructors that differ only in the list type they accept
        /// (UniqueLinkedList or List of the kind). Both forward the service instance and the list
        /// unchanged to the base list constructor.
        /// </summary>
        private void writeEnumerableConstructorRegion(TreeNode kind) {
            using (new RegionBlock(this, "Constructor")) {
                // The parameter name is the service class name passed through
                // StringTools.ToLowerCaseCSharpCompliant, and the same expression is reused in the
                // base call below so the two match.
                this.WriteLine(((((((("internal " + GetPlural(kind)) + "(") + this.serviceName) + " ") + StringTools.ToLowerCaseCSharpCompliant(this.serviceName)) + ", global::Norrizo.Tools.Common.UniqueLinkedList<") + kind.Key) + "> enumerator)");
                this.WriteLine((("	: base(" + StringTools.ToLowerCaseCSharpCompliant(this.serviceName)) + ", enumerator)"));
                this.WriteLine("{ }");
                // The UniqueLinkedList overload is the one the generated parent, state and
                // children getters call when they return "new <Plural>(this.<service>, list)".
                this.WriteLine(((((((("internal " + GetPlural(kind)) + "(") + this.serviceName) + " ") + StringTools.ToLowerCaseCSharpCompliant(this.serviceName)) + ", List<") + kind.Key) + "> enumerator)");
                this.WriteLine((("	: base(" + StringTools.ToLowerCaseCSharpCompliant(this.serviceName)) + ", enumerator)"));
                this.WriteLine("{ }");
            }
        }


        /// <summary>
        /// Chooses among four parent layouts. Heap kinds get a Contributors region instead of a
        /// Parent region. Link kinds get one accessor per key. Kinds whose parent is the root get a
        /// simple getter. Every other kind gets one accessor for its parent kind.
        /// </summary>
        private void writeEnumerableParentRegion(TreeNode kind) {
            if (kind.Is(ruleSetStructure.HeapKind)) {
                this.writeEnumerableParentHeapKind(kind);
            }
            else {
                using (new RegionBlock(this, "Parent")) {
                    if (kind.Is(ruleSetStructure.LinkKind)) {
                        // Iterates the key children of the kind's base node, and each key produces
                        // its own accessor.
                        foreach (TreeNode key in ((NodeList)(this.GetBaseNode(kind).Children(ruleSetStructure.KeyKind)))) {
                            // For a link key, the parent list type is the key's KeyParentKind
                            // state and the property prefix is the key's Version field. The member
                            // read on each element is the key's own name. For example, version
                            // "Source" with parent plural "Nodes" gives a property "SourceNodes".
                            this.writeEnumerableParent(kind, ((WritableNodeSet.Node)(key))[this.ruleSetStructure.KeyKind.KeyParentKind_State], ((WritableNodeSet.Node)(key))[this.ruleSetStructure.KeyKind.Version_Field], "", key.Key.ToString());
                        }
                    }
                    else if (this.IsRoot(this.getParentKind(kind))) {
                        // A parent that is the root kind gets the simple getter written by
                        // writeRootSimpleGetter instead of a collecting accessor.
                        this.writeRootSimpleGetter(kind.StringKey);
                    }
                    else {
                        // Neither prefix nor suffix is used here, so the property is named by the
                        // parent's plural alone, and each element's member named after the parent
                        // kind key is collected.
                        this.writeEnumerableParent(kind, this.getParentKind(kind), "", "", this.getParentKind(kind).Key.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Contributors region for heap kinds: an untyped enumerable of all
        /// contributors, then one typed accessor per contributor kind.
        /// </summary>
        private void writeEnumerableParentHeapKind(TreeNode kind) {
            // A kind whose key is exactly "ItokHeap" gets no region at all from this method.
            if ((kind.Key.ToString().Equals("ItokHeap") != true)) {
                using (new RegionBlock(this, "Contributors")) {
                    // The generated getter uses yield return, so the contributors are read from
                    // the elements each time the enumeration is walked. It is typed by
                    // baseObjectName because contributors may be of different kinds.
                    using (new PropertyBlock(this, "public", ("IEnumerable<" + (this.baseObjectName + ">")), "Contributors")) {
                        using (new GetterBlock(this)) {
                            this.WriteLine((((("foreach (" + kind.Key) + " ") + StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString())) + " in this)"));
                            using (new CodeBlock(this)) {
                                this.WriteLine((("yield return " + StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString())) + ".Contributor;"));
                            }
                        }
                    }
                    // Each contributor kind gets a property named by its plural plus
                    // "Contributors". The keyKindCode argument is null because the heap branch of
                    // writeEnumerableParent never reads it.
                    foreach (TreeNode contributor in this.GetContributors(this.GetBaseNode(kind))) {
                        this.writeEnumerableParent(kind, contributor, "", "Contributors", null);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a getter that collects one related object from every element into a
        /// UniqueLinkedList of the parent type and wraps it in the parent's list class. The
        /// property type is the parent plural, and the property name is prefix + parent plural +
        /// suffix.
        /// </summary>
        private void writeEnumerableParent(TreeNode kind, TreeNode parent, string prefix, string suffix, string keyKindCode) {
            using (new PropertyBlock(this, "public", this.GetPlural(parent), (prefix + (this.GetPlural(parent) + suffix)))) {
                using (new GetterBlock(this)) {
                    this.WriteLine((((((("global::Norrizo.Tools.Common.UniqueLinkedList<" + parent.Key) + "> ") + StringTools.ToLowerCaseCSharpCompliant(this.GetPlural(parent))) + " = new global::Norrizo.Tools.Common.UniqueLinkedList<") + parent.Key) + ">();"));
                    this.WriteLine((((("foreach (" + kind.Key) + " ") + StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString())) + " in this)"));
                    using (new CodeBlock(this)) {
                        // For heap kinds, only elements whose Contributor is of the parent type
                        // are added, using an "is" test followed by a cast. Other kinds add the
                        // member named by keyKindCode from every element.
                        if (kind.Is(ruleSetStructure.HeapKind)) {
                            this.WriteLine((((("if (" + StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString())) + ".Contributor is ") + parent.Key) + ")"));
                            using (new CodeBlock(this)) {
                                this.WriteLine(((((StringTools.ToLowerCaseCSharpCompliant(this.GetPlural(parent)) + ".Add(((") + parent.Key) + ")") + StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString())) + ".Contributor));");
                            }
                        }
                        else {
                            this.WriteLine((((((StringTools.ToLowerCaseCSharpCompliant(this.GetPlural(parent)) + ".Add(") + StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString())) + ".") + keyKindCode) + ");"));
                        }
                    }
                    // Relies on the UniqueLinkedList constructor that
                    // writeEnumerableConstructorRegion emits into the parent's own list class.
                    this.WriteLine(((((("return new " + this.GetPlural(parent)) + "(this.") + this.serviceNameAttribute) + (", " + (StringTools.ToLowerCaseCSharpCompliant(this.GetPlural(parent)) + ");")))));
                }
            }
        }

        /// <summary>
        /// Only tree kinds get a key projection. The key's code and C# type name come from
        /// GetTreeKindKeyAsString on the base node.
        /// </summary>
        private void writeEnumerableKeys(TreeNode kind) {
            if (kind.Is(ruleSetStructure.TreeKind)) {
                TreeNode baseNode = this.GetBaseNode(kind);
                string keyDescription = ((WritableNodeSet.Node)(baseNode))[this.ruleSetStructure.BaseTreeKind.KeyDescription_Field];
                string keyTypeCode;
                string keyTypeName;
                this.GetTreeKindKeyAsString(baseNode, out keyTypeCode, out keyTypeName, false);
                // The projection returns List<keyTypeName> under a property named by
                // StringTools.DefaultPlural of the key code. The region is titled "<keyCode> Key".
                string returnedType = ("List<" + keyTypeName) + ">";
                string pluralKeyName = StringTools.DefaultPlural(keyTypeCode);
                string returnedVariable = StringTools.ToLowerCaseCSharpCompliant(pluralKeyName);
                string itemVariable = StringTools.ToLowerCaseCSharpCompliant(kind.StringKey);
                using (new RegionBlock(this, (keyTypeCode + " Key"))) {
                    this.writeEnumerableGetFieldOrKeyValues(kind, keyTypeCode, keyDescription, returnedType, pluralKeyName, returnedVariable, itemVariable);
                    // Rank tree kinds get the key getter but no SortBy method for the key.
                    if ((kind.Is(ruleSetStructure.RankTreeKind) != true)) {
                        this.writeSortByMethod(kind, keyTypeCode, keyTypeName, itemVariable);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the fields of all core kinds of this kind. When that list is empty, no Fields
        /// region is opened at all.
        /// </summary>
        private void writeEnumerableFields(TreeNode kind) {
            List<TreeNode> fieldList = this.getFieldsForAllCores(kind);
            if ((0 < fieldList.Count)) {
                bool isFirst = true;
                using (new RegionBlock(this, "Fields")) {
                    foreach (TreeNode field in fieldList) {
                        string featureName = field.StringKey;
                        // The field's Description value is appended to each generated doc comment.
                        string featureDescription = ((WritableNodeSet.Node)(field))[this.ruleSetStructure.Property.Description_Field];
                        // Passing false to getFieldTypeAsString here matches the false passed to
                        // GetTreeKindKeyAsString for keys. The resulting type string drives the
                        // comparison shape chosen in writeSortByMethod.
                        string fieldType = this.getFieldTypeAsString(field, false);
                        string returnedType = ("List<" + fieldType) + ">";
                        string pluralFieldName = StringTools.DefaultPlural(featureName);
                        string returnedVariable = StringTools.ToLowerCaseCSharpCompliant(pluralFieldName);
                        string itemVariable = StringTools.ToLowerCaseCSharpCompliant(kind.StringKey);
                        // Writes a blank separator line before every field except the first, so
                        // the region does not start with an empty line.
                        if ((isFirst != true)) {
                            this.WriteLine();
                        }
                        this.writeEnumerableGetFieldOrKeyValues(kind, featureName, featureDescription, returnedType, pluralFieldName, returnedVariable, itemVariable);
                        // A SetXAcrossList method is written only when UniqueInKind is false,
                        // because that method assigns one value to every element of the list.
                        if ((((WritableNodeSet.Node)(field))[this.ruleSetStructure.Field.UniqueInKind_Field] != true)) {
                            this.writeEnumerableSetFieldOrKeyValue(kind, featureName, featureDescription, fieldType, itemVariable);
                        }
                        // Bool, rank, icon and image fields get no SortBy method. Every other
                        // field type does.
                        if ((((((field.Is(ruleSetStructure.BoolField) != true) 
                                    && (field.Is(ruleSetStructure.RankField) != true)) 
                                    && (field.Is(ruleSetStructure.IconField) != true)) 
                                    && (field.Is(ruleSetStructure.ImageField) != true)))) {
                            this.writeSortByMethod(kind, featureName, fieldType, itemVariable);
                        }
                        isFirst = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by keys and fields. It writes a documented getter that builds a new list of the
        /// given type, adds item.&lt;feature&gt; for each element in enumeration order, and returns
        /// it.
        /// </summary>
        private void writeEnumerableGetFieldOrKeyValues(TreeNode kind, string featureName, string featureDescription, string returnedType, string pluralFieldName, string returnedVariable, string itemVariable) {
            this.WriteComment(((((("Get the value of " + featureName) + " on all the elements of the ") + this.GetPlural(kind)) + " list.") + Environment.NewLine) + featureDescription);
            using (new PropertyBlock(this, "public", returnedType, pluralFieldName)) {
                using (new GetterBlock(this)) {
                    this.WriteLine((((returnedType + " ") + returnedVariable) + (" = new " + (returnedType + "();"))));
                    this.WriteLine(((((("foreach (" + kind.Key) + " ") + itemVariable) + " in this)")));
                    using (new CodeBlock(this)) {
                        // One entry is added per element, so the result has the same length and
                        // order as the list.
                        this.WriteLine(((((returnedVariable + ".Add(") + itemVariable) + ".") + featureName) + ");");
                    }
                    this.WriteLine(("return " + (returnedVariable + ";")));
                }
            }
        }

        /// <summary>
        /// Writes Set&lt;Feature&gt;AcrossList(value), which assigns the value to each element. The
        /// loop sits inside a BufferBlock built from the service name and its attribute, so all
        /// assignments are emitted within that block.
        /// </summary>
        private void writeEnumerableSetFieldOrKeyValue(TreeNode kind, string featureName, string featureDescription, string fieldType, string itemVariable) {
            this.WriteComment(((("Set the same value on all the elements of the " + this.GetPlural(kind)) + " list." + Environment.NewLine) + featureDescription));
            // This local is computed but not passed to anything below.
            string variableForService = StringTools.ToLowerCaseCSharpCompliant(this.serviceName);
            using (new MethodBlock(this, "public", "void", ("Set" + (featureName + "AcrossList")), (fieldType + " value"))) {
                using (new BufferBlock(this, this.serviceName, this.serviceNameAttribute)) {
                    this.WriteLine((((("foreach (" + kind.Key) + " ") + itemVariable) + " in this)"));
                    using (new CodeBlock(this)) {
                        this.WriteLine((((itemVariable + ".") + featureName) + " = value;"));
                    }
                }
            }
        }

        /// <summary>
        /// Writes SortBy&lt;Feature&gt;, which calls the base Sort with an inline Comparison
        /// delegate and casts the result back to the plural type so that calls can be chained. The
        /// body of the comparison depends on the field's C# type string.
        /// </summary>
        private void writeSortByMethod(TreeNode kind, string featureName, string fieldType, string itemVariable) {
            this.WriteComment(((((("Sorts the elements using a comparison on " + featureName) + ".") + Environment.NewLine) + "Returns this ") + this.GetPlural(kind) + " object once it has been entirely sorted."));
            using (new MethodBlock(this, "public", this.GetPlural(kind), ("SortBy" + featureName), "")) {
                // Placeholder {3} is the element variable name, so the delegate parameters become,
                // for example, "order1" and "order2" for item variable "order".
                this.WriteLine("return ({0})base.{1}(new Comparison<{2}>(delegate({2} {3}1, {2} {3}2)", new string[] {
                        this.GetPlural(kind),
                        "Sort",
                        kind.StringKey,
                        itemVariable});
                using (new CodeBlock(this)) {
                    // Strings are compared with string.Compare, which orders nulls first without
                    // any extra checks.
                    if ((fieldType == "string")) {
                        this.WriteLine("return string.Compare({0}1.{1}, {0}2.{1});", new string[] {
                                itemVariable,
                                featureName});
                    }
                    else if (fieldType.EndsWith("?")) {
                        this.WriteLine("if ({0}1.{1} == {0}2.{1}) {{ return 0; }}", new string[] {
                                itemVariable,
                                featureName});
                        this.WriteLine("if ({0}1.{1} == null) {{ return -1; }}", new string[] {
                                itemVariable,
                                featureName});
                        this.WriteLine("if ({0}2.{1} == null) {{ return +1; }}", new string[] {
                                itemVariable,
                                featureName});
                        this.WriteLine();
                        // By this point both values are non-null and unequal, so ">" on .Value
                        // decides between +1 and -1 and the comparison never yields 0 here.
                        this.WriteLine("return {0}1.{1}.Value > {0}2.{1}.Value ? +1 : -1;", new string[] {
                                itemVariable,
                                featureName});
                    }
                    else {
                        // Non-nullable types need == and > operators. Equality returns 0,
                        // otherwise the result is +1 or -1.
                        this.WriteLine("if ({0}1.{1} == {0}2.{1}) {{ return 0; }}", new string[] {
                                itemVariable,
                                featureName});
                        this.WriteLine("return {0}1.{1} > {0}2.{1} ? +1 : -1;", new string[] {
                                itemVariable,
                                featureName});
                    }
                }
                // Closes the delegate's parameter list, the Comparison constructor and the Sort
                // call after the CodeBlock has closed the delegate body.
                this.WriteLine("));");
            }
        }

        /// <summary>
        /// Writes one accessor per state of all core kinds. Each accessor collects the state value
        /// of every element into a list of the state's parent kind.
        /// </summary>
        private void writeEnumerableStates(TreeNode kind) {
            List<TreeNode> stateList = this.getStatesForAllCores(kind);
            if ((0 < stateList.Count)) {
                using (new RegionBlock(this, "States")) {
                    bool isFirst = true;
                    foreach (TreeNode field in stateList) {
                        // The StateParentKind state of the state node gives the type the state
                        // points to.
                        TreeNode stateParent = ((WritableNodeSet.Node)(field))[this.ruleSetStructure.State.StateParentKind_State];
                        // States whose parent kind is not being generated are skipped, since there
                        // would be no list class to return. isFirst is still cleared for them
                        // below.
                        if ((base.Kinds.Contains(stateParent) == true)) {
                            string parentsVersionPlural = this.GetPlural(stateParent);
                            // The property name is the state's Version value followed by the
                            // parent's plural. For example, version "Current" with plural "Phases"
                            // gives "CurrentPhases".
                            string featureName = (((WritableNodeSet.Node)(field))[this.ruleSetStructure.State.Version_Field] + parentsVersionPlural);
                            string stateKindName = field.StringKey;
                            string returnedVariable = StringTools.ToLowerCaseCSharpCompliant(featureName);
                            string stateItemVariable = StringTools.ToLowerCaseCSharpCompliant(stateKindName);
                            string kindItemVariable = StringTools.ToLowerCaseCSharpCompliant(kind.StringKey);
                            if ((isFirst != true)) {
                                this.WriteLine();
                            }
                            this.WriteComment(((((("Get the node value for the " + stateKindName) + " State on all the elements of the ") + this.GetPlural(kind)) + " list.") + Environment.NewLine) + ((WritableNodeSet.Node)(field))[this.ruleSetStructure.Property.Description_Field]);
                            using (new PropertyBlock(this, "public", parentsVersionPlural, featureName)) {
                                using (new GetterBlock(this)) {
                                    this.WriteLine((((("global::Norrizo.Tools.Common.UniqueLinkedList<" + stateParent.Key) + "> ") + returnedVariable) + (" = new global::Norrizo.Tools.Common.UniqueLinkedList<" + (stateParent.Key + ">();"))));
                                    this.WriteLine(((((("foreach (" + kind.Key) + " ") + kindItemVariable) + " in this)")));
                                    using (new CodeBlock(this)) {
                                        // Reads the element's member named after the state kind,
                                        // typed as the state's parent kind, then adds it to the
                                        // collected list.
                                        this.WriteLine((((((stateParent.Key + " ") + stateItemVariable) + " = ") + kindItemVariable) + ("." + (stateKindName + ";"))));
                                        this.WriteLine((((returnedVariable + ".Add(") + stateItemVariable) + ");"));
                                    }
                                    // Wraps the collected values in the parent kind's list class
                                    // through its UniqueLinkedList constructor.
                                    this.WriteLine((((("return new " + parentsVersionPlural) + "(this.") + this.serviceNameAttribute) + (", " + (returnedVariable + ");"))));
                                }
                            }
                        }
                        isFirst = false;
                    }
                }
            }
        }

        /// <summary>
        /// Groups child accessors into an outer "Children management" region with one nested region
        /// per dictionary key. Nothing is written when no child kinds are found.
        /// </summary>
        private void writeEnumerableChildrenRegion(TreeNode kind) {
            Dictionary<string, List<TreeNode>> childrenKinds = this.getChildrenKindsToEnumerate(kind);
            if ((0 < childrenKinds.Count)) {
                using (new RegionBlock(this, "Children management")) {
                    foreach (string relationName in childrenKinds.Keys) {
                        using (new RegionBlock(this, ("Children management (" + (relationName + ")")))) {
                            foreach (TreeNode childKind in childrenKinds[relationName]) {
                                this.writeEnumerableChildren(childKind, kind);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the map of child kinds to expose. Tree-parenthood, contributor and
        /// only-parenthood children allowed for each core kind are keyed by the core's name, and
        /// link kinds with a key pointing at this kind are keyed by "LinkKinds Children".
        /// </summary>
        private Dictionary<string, List<TreeNode>> getChildrenKindsToEnumerate(TreeNode kind) {
            Dictionary<string, List<TreeNode>> childrenKinds = new Dictionary<string, List<TreeNode>>();
            // Looks the kind up in the constraints graph by its string key, and its child
            // relations are gathered once, before the loop over its core kinds.
            RuleSetConstraints.Kind constraintKind = this.constraintsGraph.FindKind(kind.StringKey);
            List<Relation> childRelations = constraintKind.GetAllChildRelations();
            foreach (RuleSetConstraints.Kind core in constraintKind.GetAllCoreKinds()) {
                foreach (Relation relation in childRelations) {
                    // Only these three relation types contribute children. Any other relation is
                    // ignored here.
                    if (((((relation is TreeParenthoodRelation) 
                                || (relation is ContributorRelation)) 
                                || (relation is OnlyParenthoodRelation)) == true)) {
                        foreach (RuleSetConstraints.Kind childKind in core.AllowedChildrenModes(relation)) {
                            // Child kinds outside base.Kinds are dropped, because no list class is
                            // generated for them.
                            if ((base.Kinds.Contains(childKind.RuleSetNode) == true)) {
                                // Lists are created on the first admitted child, so a core with no
                                // admitted children never becomes a key and gets no region.
                                if ((childrenKinds.ContainsKey(core.Name) == false)) {
                                    childrenKinds.Add(core.Name, new List<TreeNode>());
                                }
                                childrenKinds[core.Name].Add(childKind.RuleSetNode);
                            }
                        }
                    }
                }
            }
            string relationName = "LinkKinds Children";
            foreach (TreeNode linkKind in base.Kinds) {
                bool linkPointsOnKind = false;
                // Base link kinds are matched when one of their key children has this kind as its
                // KeyParentKind. Mode link kinds are matched through the key node reached by each
                // of their KeyKindConstraint links. A kind that is neither is never added.
                if (linkKind.Is(ruleSetStructure.BaseLinkKind)) {
                    foreach (TreeNode key in ((NodeList)(linkKind.Children(ruleSetStructure.KeyKind)))) {
                        if (((WritableNodeSet.Node)(key))[this.ruleSetStructure.KeyKind.KeyParentKind_State].Equals(kind)) {
                            linkPointsOnKind = true;
                            // One matching key is enough, so the search stops at the first match.
                            break;
                        }
                    }
                }
                else if (linkKind.Is(ruleSetStructure.ModeLinkKind)) {
                    foreach (LinkNode modeConstraint in ((NodeList)(linkKind.Children(ruleSetStructure.KeyKindConstraint.KeyKindConstraint_ModeLinkKind)))) {
                        TreeNode key = modeConstraint.KeyNode(this.ruleSetStructure.KeyKindConstraint.KeyKindConstraint_KeyKind);
                        if (((WritableNodeSet.Node)(key))[this.ruleSetStructure.KeyKind.KeyParentKind_State].Equals(kind)) {
                            linkPointsOnKind = true;
                            break;
                        }
                    }
                }
                if ((linkPointsOnKind == true)) {
                    if ((childrenKinds.ContainsKey(relationName) == false)) {
                        childrenKinds.Add(relationName, new List<TreeNode>());
                    }
                    childrenKinds[relationName].Add(linkKind);
                }
            }
            return childrenKinds;
        }

        /// <summary>
        /// Here kind is the child kind and parent is the kind whose list class is being written. A
        /// link child gets one property per parent version, and any other child gets a single
        /// property named by its plural.
        /// </summary>
        private void writeEnumerableChildren(TreeNode kind, TreeNode parent) {
            this.WriteComment(((WritableNodeSet.Node)(kind))[this.ruleSetStructure.Kind.Description_Field]);
            if (kind.Is(ruleSetStructure.LinkKind)) {
                // GetLinkParentVersion returns the key versions through which this link kind hangs
                // under the parent, and each of them yields its own property.
                List<TreeNode> parentVersions = this.GetLinkParentVersion(kind, parent);
                foreach (TreeNode parentVersion in parentVersions) {
                    string kindNamePlural = this.GetPlural(kind);
                    string parentVersionNo = ((WritableNodeSet.Node)(parentVersion))[this.ruleSetStructure.KeyKind.Version_Field];
                    string customSuffix;
                    // When a suffix is needed, a non-empty custom suffix is prepended to the
                    // plural. Otherwise the name is "{plural}Being{version}{parentKey}", so, for
                    // example, plural "Links", version "Target" and parent "Item" give
                    // "LinksBeingTargetItem".
                    if (this.NeedToSpecifyASuffixForLinkAccesses(kind, parent, parentVersionNo, out customSuffix)) {
                        if (((customSuffix != null) 
                                    && (customSuffix != ""))) {
                            kindNamePlural = (customSuffix + kindNamePlural);
                        }
                        else {
                            kindNamePlural = StringTools.CreateStringWithParameters("{0}Being{1}{2}", new string[] {
                                        kindNamePlural,
                                        parentVersionNo,
                                        parent.Key.ToString()});
                        }
                    }
                    // The property type stays the child's plural even when its name is changed by
                    // the suffix rule above.
                    using (new PropertyBlock(this, "public", this.GetPlural(kind), kindNamePlural)) {
                        using (new GetterBlock(this)) {
                            this.WriteLine(StringTools.CreateStringWithParameters("global::Norrizo.Tools.Common.UniqueLinkedList<{0}> list{0} = new global::Norrizo.Tools.Common.UniqueLinkedList<{0}>();", new string[] {
                                        kind.Key.ToString()}));
                            this.WriteLine(StringTools.CreateStringWithParameters("foreach ({0} {1} in this)", new string[] {
                                        parent.Key.ToString(),
                                        StringTools.ToLowerCaseCSharpCompliant(parent.Key.ToString())}));
                            using (new CodeBlock(this)) {
                                // When the parent is an interface type, the loop variable is cast
                                // to the parent's base node type before .Node is read. The
                                // structure member is named "<childBaseKind>__<parentVersionKey>".
                                if ((this.interfaces.Contains(parent) == true)) {
                                    this.WriteLine(StringTools.CreateStringWithParameters("foreach (global::Norrizo.Ralvivia.WritableNodeSet.{0} {1} in (({2}){3}).Node.Children(this.{4}.Structure.{5}__{6}))", new string[] {
                                                this.GetWritableNodeSetNodeType(kind),
                                                StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind)),
                                                this.GetBaseNode(parent).Key.ToString(),
                                                StringTools.ToLowerCaseCSharpCompliant(parent.Key.ToString()),
                                                this.serviceNameAttribute,
                                                this.GetBaseNode(kind).Key.ToString(),
                                                parentVersion.Key.ToString()}));
                                }
                                else {
                                    this.WriteLine(StringTools.CreateStringWithParameters("foreach (global::Norrizo.Ralvivia.WritableNodeSet.{0} {1} in {2}.Node.Children(this.{3}.Structure.{4}__{5}))", new string[] {
                                                this.GetWritableNodeSetNodeType(kind),
                                                StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind)),
                                                StringTools.ToLowerCaseCSharpCompliant(parent.Key.ToString()),
                                                this.serviceNameAttribute,
                                                this.GetBaseNode(kind).Key.ToString(),
                                                parentVersion.Key.ToString()}));
                                }
                                using (new CodeBlock(this)) {
                                    // Interface child kinds are wrapped through the
                                    // _InterfaceManager method returned by
                                    // GetInterfaceManagerNewMethod, with a cast to the namespaced
                                    // type. Other kinds are built with their static New method.
                                    if ((this.interfaces.Contains(kind) == true)) {
                                        this.WriteLine(StringTools.CreateStringWithParameters("list{0}.Add(({1}{2})_InterfaceManager.{3}(this.{4}, {5}));", new string[] {
                                                    kind.Key.ToString(),
                                                    this.nameSpacePlusDot,
                                                    kind.Key.ToString(),
                                                    this.GetInterfaceManagerNewMethod(kind),
                                                    this.serviceNameAttribute,
                                                    StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind))}));
                                    }
                                    else {
                                        this.WriteLine(StringTools.CreateStringWithParameters("list{0}.Add({1}{2}.New(this.{3}, {4}));", new string[] {
                                                    kind.Key.ToString(),
                                                    this.nameSpacePlusDot,
                                                    kind.Key.ToString(),
                                                    this.serviceNameAttribute,
                                                    StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind))}));
                                    }
                                }
                            }
                            // Wraps the collected children in the child kind's list class through
                            // its UniqueLinkedList constructor.
                            this.WriteLine(StringTools.CreateStringWithParameters("return new {0}(this.{1}, list{2});", new string[] {
                                        this.GetPlural(kind),
                                        this.serviceNameAttribute,
                                        kind.Key.ToString()}));
                        }
                    }
                    // Writes a blank line after each property so that consecutive accessors are
                    // separated.
                    this.WriteLine("");
                }
            }
            else {
                using (new PropertyBlock(this, "public", this.GetPlural(kind), this.GetPlural(kind))) {
                    using (new GetterBlock(this)) {
                        this.WriteLine(StringTools.CreateStringWithParameters("global::Norrizo.Tools.Common.UniqueLinkedList<{0}> list{0} = new global::Norrizo.Tools.Common.UniqueLinkedList<{0}>();", new string[] {
                                    kind.Key.ToString()}));
                        this.WriteLine(StringTools.CreateStringWithParameters("foreach ({0} {1} in this)", new string[] {
                                    parent.Key.ToString(),
                                    StringTools.ToLowerCaseCSharpCompliant(parent.Key.ToString())}));
                        using (new CodeBlock(this)) {
                            // Only and heap kinds have at most one child of that kind per parent,
                            // so Child is read once per parent. Parents where it is null add
                            // nothing.
                            if ((kind.Is(ruleSetStructure.OnlyKind) 
                                        || kind.Is(ruleSetStructure.HeapKind))) {
                                this.WriteLine(StringTools.CreateStringWithParameters("global::Norrizo.Ralvivia.WritableNodeSet.{0} node = {1}.Node.Child(this.{2}.Structure.{3});", new string[] {
                                            this.GetWritableNodeSetNodeType(kind),
                                            StringTools.ToLowerCaseCSharpCompliant(parent.Key.ToString()),
                                            this.serviceNameAttribute,
                                            kind.Key.ToString()}));
                                this.WriteLine("if (node !=null)");
                                using (new CodeBlock(this)) {
                                    if ((this.interfaces.Contains(kind) == true)) {
                                        this.WriteLine(StringTools.CreateStringWithParameters("list{0}.Add(({1}{2})_InterfaceManager.{3}(this.{4}, node));", new string[] {
                                                    kind.Key.ToString(),
                                                    this.nameSpacePlusDot,
                                                    kind.Key.ToString(),
                                                    this.GetInterfaceManagerNewMethod(kind),
                                                    this.serviceNameAttribute}));
                                    }
                                    else {
                                        this.WriteLine(StringTools.CreateStringWithParameters("list{0}.Add({1}{2}.New(this.{3}, node));", new string[] {
                                                    kind.Key.ToString(),
                                                    this.nameSpacePlusDot,
                                                    kind.Key.ToString(),
                                                    this.serviceNameAttribute}));
                                    }
                                }
                            }
                            else {
                                // Other kinds may have many children, so every child under the
                                // structure member named by the child kind key is added. Interface
                                // parents are cast to their base node type first, as in the link
                                // branch.
                                if ((this.interfaces.Contains(parent) == true)) {
                                    this.WriteLine(StringTools.CreateStringWithParameters("foreach (global::Norrizo.Ralvivia.WritableNodeSet.{0} {1} in (({2}){3}).Node.Children(this.{4}.Structure.{5}))", new string[] {
                                                this.GetWritableNodeSetNodeType(kind),
                                                StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind)),
                                                this.GetBaseNode(parent).Key.ToString(),
                                                StringTools.ToLowerCaseCSharpCompliant(parent.Key.ToString()),
                                                this.serviceNameAttribute,
                                                kind.Key.ToString()}));
                                }
                                else {
                                    this.WriteLine(StringTools.CreateStringWithParameters("foreach (global::Norrizo.Ralvivia.WritableNodeSet.{0} {1} in {2}.Node.Children(this.{3}.Structure.{4}))", new string[] {
                                                this.GetWritableNodeSetNodeType(kind),
                                                StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind)),
                                                StringTools.ToLowerCaseCSharpCompliant(parent.Key.ToString()),
                                                this.serviceNameAttribute,
                                                kind.Key.ToString()}));
                                }
                                using (new CodeBlock(this)) {
                                    // Object creation follows the same rule as in the link branch:
                                    // the _InterfaceManager method for interface kinds, and New
                                    // for all others.
                                    if ((this.interfaces.Contains(kind) == true)) {
                                        this.WriteLine(StringTools.CreateStringWithParameters("list{0}.Add(({1}{2})_InterfaceManager.{3}(this.{4}, {5}));", new string[] {
                                                    kind.Key.ToString(),
                                                    this.nameSpacePlusDot,
                                                    kind.Key.ToString(),
                                                    this.GetInterfaceManagerNewMethod(kind),
                                                    this.serviceNameAttribute,
                                                    StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind))}));
                                    }
                                    else {
                                        this.WriteLine(StringTools.CreateStringWithParameters("list{0}.Add({1}{2}.New(this.{3}, {4}));", new string[] {
                                                    kind.Key.ToString(),
                                                    this.nameSpacePlusDot,
                                                    kind.Key.ToString(),
                                                    this.serviceNameAttribute,
                                                    StringTools.ToLowerCaseCSharpCompliant(this.GetWritableNodeSetNodeType(kind))}));
                                    }
                                }
                            }
                        }
                        // Returns the collected children wrapped in the child kind's list class,
                        // so the accessor can be chained into further list accessors.
                        this.WriteLine(StringTools.CreateStringWithParameters("return new {0}(this.{1}, list{2});", new string[] {
                                    this.GetPlural(kind),
                                    this.serviceNameAttribute,
                                    kind.Key.ToString()}));
                    }
                }
                this.WriteLine("");
            }
        }
    }
}
