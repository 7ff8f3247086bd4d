/*
 * Generates the C# source of single properties on generated typed wrapper classes, writing text
 * through a FileWriter. TypedTreeKey emits a key property over TreeNode.Key. The TypedRelation
 * subclasses emit read-only getters that reach a related node (a parent, a key-kind node or a
 * contributor) and wrap it in the related kind's generated class. When the related kind is an
 * interface, the wrapper comes from the interface manager factory; otherwise it comes from the
 * class's New method. TypedRelation writes the property shell and leaves the getter body to
 * writeParentGetter, which the constrained-kind variants reuse with a different target kind.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    #region features

    /// <summary>
    /// Feature for a kind's key property; the base receives null for both the parent kind and the
    /// plural, because a key relates to no other kind.
    /// </summary>
    internal class TypedTreeKey : TypedKindFeature
    {
        /// <summary>
        /// When true, NeedsSetter is false, so the generated property is read-only.
        /// </summary>
        public readonly bool IsAutoincrement;
        /// <summary>
        /// When true, the generated getter maps a missing key to -1, and a warning about this is
        /// added to the property's doc comment.
        /// </summary>
        public readonly bool IsRank;

        public TypedTreeKey(TypedKind kind, string dataType, bool isAutoincrement, bool isRank, string name, string description)
            : base(kind, null, dataType, name, null, description)
        {
            this.IsAutoincrement = isAutoincrement;
            this.IsRank = isRank;
        }

        #region Feature implementation

        /// <summary>
        /// Writes a blank line, then a region named "Key of " plus the kind code, the doc comment
        /// and the property; for a rank, the getter becomes "return (this.TreeNode.Key as int?) ??
        /// -1;", while DataType "string" gives the direct cast "return (string)this.TreeNode.Key;".
        /// </summary>
        public override void WriteFeatureImplementation(FileWriter writer, string namespacePlusDot)
        {
            writer.WriteLine();
            using (new RegionBlock(writer, "Key of " + Kind.Code))
            {
                string propertyDescription = Description;
                if (IsRank)
                {
                    // The first NewLine ends the description and the second, prefixed to the
                    // warning, leaves one blank line between them in the comment.
                    propertyDescription += Environment.NewLine;
                    propertyDescription += Environment.NewLine + "Warning: if the rank is null, this method will return -1.";
                    propertyDescription += Environment.NewLine +
                        "This will happen for a new " + Kind.Code +
                                                " inserted in a buffer, until the buffer is sent to the server, or the rank is set explicitly.";
                }
                writer.WriteComment(propertyDescription);

                using (new PropertyBlock(writer, "public", DataType, NameInSignature))
                {
                    using (new GetterBlock(writer))
                    {
                        if (IsRank)
                        {
                            // "as int?" yields null both for a null key and for a key that is not
                            // an int, so either case returns -1 instead of throwing.
                            writer.WriteLine("return (this.TreeNode.Key as int?) ?? -1;");
                        }
                        else
                        {
                            writer.WriteLine("return (" + DataType + ")this.TreeNode.Key;");
                        }   
                    }
                    // The setter is written only for non-autoincrement keys and passes the new
                    // value to UpdateKey on the tree node.
                    if (NeedsSetter)
                    {
                        using (new SetterBlock(writer))
                        {
                            writer.WriteLine("this.TreeNode.UpdateKey(value);");
                        }
                    }
                }
            }
        }

        public override bool NeedsGetter
        {
            get
            {
                return true;
            }
        }

        public override bool NeedsSetter
        {
            get
            {
                return !IsAutoincrement;
            }
        }

        public override string Suffix
        {
            get { return "Key"; }
        }

        #endregion
    }

    /// <summary>
    /// Base for features that point to another kind: DataType is parentKind.Code, so the property's
    /// type is the related kind's generated class.
    /// </summary>
    internal abstract class TypedRelation : TypedKindFeature
    {
        /// <summary>
        /// Put in front of the constrained kind's code to form the property name in both
        /// constrained variants.
        /// </summary>
        protected readonly string version;
        protected readonly string reverseVersion;

        public TypedRelation(TypedKind kind,
            TypedKind parentKind,
            string name,
            string version,
            string reverseVersion,
            string plural,
            string description)
            : base(kind, parentKind, parentKind.Code, name, plural, description)
        {
            this.version = version;
            this.reverseVersion = reverseVersion;
        }

        #region Feature implementation

        /// <summary>
        /// The property type is prefixed with namespacePlusDot, and the getter body targets the
        /// relation's own Parent.
        /// </summary>
        public override void WriteFeatureImplementation(FileWriter writer, string namespacePlusDot)
        {
            writer.WriteComment(Description);
            using (new PropertyBlock(writer, "public", namespacePlusDot + DataType, NameInSignature))
            {
                using (new GetterBlock(writer))
                {
                    writeParentGetter(writer, Parent);
                }
            }
        }


        #endregion

        /// <summary>
        /// Subclasses write getter statements that reach the related node, wrap it as
        /// constrainedKind and end in a return.
        /// </summary>
        protected abstract void writeParentGetter(FileWriter writer, TypedKind constrainedKind);

        #region implementing Feature for constrained kinds

        /// <summary>
        /// Writes a get-only interface member; with version "Old" and constrained code "Task" the
        /// line is "Task OldTask { get;}", and with an empty version it is "Task Task { get;}".
        /// </summary>
        public override void WriteConstrainedInInterface(FileWriter writer, TypedKind constrainedKind, string namespacePlusDot)
        {
            writer.WriteComment(Description);
            writer.WriteWithIndentation(constrainedKind.Code + " " + version + constrainedKind.Code);
            writer.WriteLine(" { get;}");
        }

        /// <summary>
        /// Uses the same type and name as WriteConstrainedInInterface, so the generated class
        /// matches that declaration; unlike WriteFeatureImplementation, the type carries no
        /// namespace prefix.
        /// </summary>
        public override void WriteConstrainedImplementation(FileWriter writer, TypedKind constrainedKind, string namespacePlusDot)
        {
            writer.WriteComment(Description);
            using (new PropertyBlock(writer, "public", constrainedKind.Code, version + constrainedKind.Code))
            {
                using (new GetterBlock(writer))
                {
                    writeParentGetter(writer, constrainedKind);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Passes empty version strings, so its constrained property names are just the constrained
    /// kind's code.
    /// </summary>
    internal class TypedParentRelation : TypedRelation
    {
        public TypedParentRelation(TypedKind kind,
            TypedKind parentKind,
            string name,
            string plural,
            string description)
            : base(kind, parentKind, name, "", "", plural, description)
        {
        }

        #region Feature implementation

        public override bool NeedsGetter
        {
            get { return true; }
        }

        public override bool NeedsSetter
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// First declares the writable node obtained from this kind's node through its "Parent"
        /// plus class-name property; the branch tests the relation's own Parent, not
        /// constrainedKind.
        /// </summary>
        protected override void writeParentGetter(FileWriter writer, TypedKind constrainedKind)
        {
            writer.WriteLine(constrainedKind.GetWritableNodeClassAndVariable() + " = this." + Kind.GetWritableNodeClass(false) +
                ".Parent" + constrainedKind.GetWritableNodeClass(false) + ";");

            if (Parent.IsInterface)
            {
                // The interface manager factory returns the base kind, so the generated code casts
                // it to the constrained interface before returning.
                writer.WriteLine(constrainedKind.GetBaseKindCode() + " " + constrainedKind.GetBaseKindVariable() +
                    " = " + constrainedKind.GetInterfaceManagerNewMethod() +
                    "(this." + Kind.ServiceVariable + ", " + constrainedKind.GetWritableNodeVariable() + ");");

                writer.WriteLine("return (" + constrainedKind.Code + ")" + constrainedKind.GetBaseKindVariable() + "; ");
            }
            else
            {
                writer.WriteLine(constrainedKind.Code + " " + constrainedKind.GetVariable() +
                    " = " + constrainedKind.Code + ".New(this." + Kind.ServiceVariable + ", " + constrainedKind.GetWritableNodeVariable() + ");" );

                writer.WriteLine("return " + constrainedKind.GetVariable() + "; ");
            }
        }

        #region NameInSignature

        public override string Suffix
        {
            get { return "Parent"; }
        }

        #endregion
    }

    /// <summary>
    /// Relation whose target is found by following a key of the link node.
    /// </summary>
    internal class TypedKeyKind : TypedRelation
    {
        public TypedKeyKind(TypedKind kind,
            TypedKind parentKind,
            string name,
            string version,
            string reverseVersion,
            string plural,
            string description)
            : base(kind, parentKind, name, version, reverseVersion, plural, description)
        {
        }

        /// <summary>
        /// Reads from a rule-set tree node through its indexer, keyed by the rule set's KeyKind
        /// descriptors.
        /// </summary>
        public static TreeNode GetKeyKindParentKind(TreeNode keyKindNode, WritableRuleSet ruleSet)
        {
            return keyKindNode[ruleSet.KeyKind.KeyParentKind_State];
        }

        public static string GetKeyKindVersion(TreeNode keyKindNode, WritableRuleSet ruleSet)
        {
            return keyKindNode[ruleSet.KeyKind.Version_Field];
        }

        #region Feature implementation

        /// <summary>
        /// Both branches fetch the node with LinkNode.KeyNode, using the structure entry named
        /// NameInStructure, and cast it to the namespace-qualified writable node class.
        /// </summary>
        protected override void writeParentGetter(FileWriter writer, TypedKind constrainedKind)
        {
            string parentNodeClass = constrainedKind.GetWritableNodeClass(true);
            string parentNodeVariable = constrainedKind.GetWritableNodeVariable();
            string parentKindCode = constrainedKind.GetBaseKindCode();

            if (Parent.IsInterface)
            {
                writer.WriteLine(parentNodeClass + " " + parentNodeVariable + " = (" + parentNodeClass +
                    ")this.LinkNode.KeyNode(this." + Kind.ServiceVariable + ".Structure." + NameInStructure + ");");

                // The local's name is built from the base kind code; base code "Item" gives
                // "typedItem".
                string baseVariable = "typed" + parentKindCode;
                writer.WriteLine(parentKindCode + " " + baseVariable + "  = " +
                    constrainedKind.GetInterfaceManagerNewMethod() +
                    "(this." + Kind.ServiceVariable + ", " + parentNodeVariable + ");");
                writer.WriteLine("return (" + constrainedKind.Code + ")" + baseVariable + "; ");
            }
            else
            {
                writer.WriteLine(parentNodeClass + " " + parentNodeVariable + " = (" + parentNodeClass +
                    ")this.LinkNode.KeyNode(this." + Kind.ServiceVariable + ".Structure." + NameInStructure + ");");

                writer.WriteLine("return " + constrainedKind.Code + ".New(this." + Kind.ServiceVariable + ", " + parentNodeVariable + ");");
            }
        }

        public override bool NeedsGetter
        {
            get { return true; }
        }

        public override bool NeedsSetter
        {
            get { return false; }
        }

        #endregion

        #region NameInSignature

        public override string Suffix
        {
            get { return "KeyKind"; }
        }

        #endregion
    }

    /// <summary>
    /// Relation to a heap node's contributor; the generated getter returns null when the
    /// contributor is not of the expected kind.
    /// </summary>
    internal class TypedContributor : TypedRelation
    {
        public TypedContributor(TypedKind kind,
            TypedKind parentKind,
            string name,
            string plural,
            string description)
            : base(kind, parentKind, name, "", "", plural, description)
        {
        }

        #region NameInSignature

        /// <summary>
        /// Appends the suffix to Name; Name "Order" gives "OrderContributor".
        /// </summary>
        public override string NameInSignature
        {
            get
            {
                return Name + Suffix;
            }
        }

        #endregion

        /// <summary>
        /// Uses the relation's own Parent as the constrained kind.
        /// </summary>
        public string ImplementParentContributorTypedObject(string returnedType, string serviceNameVariable, string nameSpace)
        {
            return ImplementParentContributorTypedObject(returnedType, serviceNameVariable, nameSpace, Parent);
        }

        /// <summary>
        /// Returns one line of generated code: an if statement that tests contributorNode against
        /// the structure entry Name and returns the wrapped node. The generated code must already
        /// declare contributorNode, and the caller supplies any else branch.
        /// </summary>
        public string ImplementParentContributorTypedObject(string returnedType, string serviceNameVariable, string nameSpace, TypedKind constrainedKind)
        {
            string ifCodeLine = "if (contributorNode.Is(this." + serviceNameVariable + ".Structure." + Name + ")) ";
            string functionParameter = "this." + serviceNameVariable + ", (" +
                constrainedKind.GetWritableNodeClass(true) + ")contributorNode";

            if (Parent.IsInterface)
            {
                return ifCodeLine + "{ return (" + returnedType + ")" +
                    constrainedKind.GetInterfaceManagerNewMethod() +
                    "(" + functionParameter + "); }";
            }
            else
            {
                // For non-interface kinds, the generated code builds the wrapper as
                // nameSpace.Code.New, Code being the constrained kind's generated class name.
                return ifCodeLine + "{ return " + nameSpace + "." + constrainedKind.Code +
                ".New(" + functionParameter + "); }";
            }
        }

        /// <summary>
        /// Order matters: contributorNode is declared first because the if line refers to it, and
        /// the "else" must come directly after that line so the null return pairs with it.
        /// </summary>
        protected override void writeParentGetter(FileWriter writer, TypedKind constrainedKind)
        {
            // Retrieve the contributor node
            writer.WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.Node contributorNode = this.HeapNode.Contributor;");
            writer.WriteLine(ImplementParentContributorTypedObject(constrainedKind.Code, Kind.ServiceVariable, Kind.NameSpace, constrainedKind));
            writer.WriteLine("else");
            using (new CodeBlock(writer))
            {
                writer.WriteLine("return null;");
            }
        }

        #region Feature implementation

        public override bool NeedsGetter
        {
            get { return true; }
        }

        public override bool NeedsSetter
        {
            get { return false; }
        }

        #endregion

        #region NameInSignature

        public override string Suffix
        {
            get { return "Contributor"; }
        }

        #endregion
    }

    #endregion
}
