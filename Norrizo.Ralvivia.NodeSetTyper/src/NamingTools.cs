/*
 * Derives names for generated code from rule-set tree nodes: key-kind and property names,
 * lower-case variable names, key-code variable names, "this.<service>.Structure.<...>" access
 * expressions, and fully qualified WritableNodeSet type names. Instance methods use the
 * WritableRuleSet given at construction to read node fields and test node kinds. The static
 * members rely only on node keys and constant text.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.NodeSetTyper
{
    public class NamingTools
    {
        /// <summary>
        /// Joins a parent key and a child key in structure member names; for example, "Order" and
        /// "Customer" become "Order__Customer".
        /// </summary>
        public const string CstSeparator = "__";

        private WritableRuleSet ruleSetStructure;

        public NamingTools(WritableRuleSet ruleSetStructure)
        {
            this.ruleSetStructure = ruleSetStructure;
        }

        public string GetKeyKindName(TreeNode keyKindNode)
        {
            return keyKindNode.Key.ToString();
        }

        public string GetReverseKeyKindName(TreeNode keyKindNode)
        {
            // The result is the ReverseVersion field value followed by the key of the node held in
            // the KeyParentKind state; for example, "Child" and "Of" give "ChildOf".
            string reverseVersion = keyKindNode[ruleSetStructure.KeyKind.ReverseVersion_Field];
            var reverseVersionMode = keyKindNode[ruleSetStructure.KeyKind.KeyParentKind_State].Key.ToString();
            return reverseVersion + reverseVersionMode;
        }

        public string GetStateNameFromVersion(TreeNode stateNode)
        {
            return stateNode.StringKey;
        }

        public string GetPropertyName(TreeNode propertyNode)
        {
            return propertyNode.Key.ToString();
        }

        /// <summary>
        /// Fields report their UniqueInKind flag and states report their OneToOne flag. A node of
        /// any other kind yields false.
        /// </summary>
        public bool IsUniqueInKind(TreeNode attributeNode)
        {
            if (attributeNode.Is(this.ruleSetStructure.Field))
            {
                return attributeNode[this.ruleSetStructure.Field.UniqueInKind_Field];
            }
            else if (attributeNode.Is(this.ruleSetStructure.State))
            {
                return attributeNode[this.ruleSetStructure.State.OneToOne_Field];
            }
            return false;
        }

        /// <summary>
        /// These type names carry the global:: prefix so that the generated code still resolves
        /// them when a local namespace shadows Norrizo.
        /// </summary>
        public static string LinkNodeType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.LinkNode";
            }
        }

        public static string TreeNodeType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.TreeNode";
            }
        }

        public static string OnlyNodeType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.OnlyNode";
            }
        }

        public static string HeapNodeType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.HeapNode";
            }
        }

        public static string NodeType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.Node";
            }
        }

        public static string PropertyObjectType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.PropertyObject";
            }
        }

        public static string StateNodeType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.StateNode";
            }
        }

        public static string FieldValueType
        {
            get
            {
                return "global::Norrizo.Ralvivia.WritableNodeSet.FieldValue";
            }
        }

        /// <summary>
        /// "Node" is appended to the key before StringTools.ToLowerCaseCSharpCompliant converts it,
        /// so a key "Customer" is converted from "CustomerNode".
        /// </summary>
        public static string GetNodeVariableName(TreeNode kindOfNode)
        {
            return StringTools.ToLowerCaseCSharpCompliant(kindOfNode.StringKey + "Node");
        }

        public static string GetPropertyVariableName(string kindPrefix, TreeNode propertyNode)
        {
            return StringTools.ToLowerCaseCSharpCompliant(kindPrefix + propertyNode.StringKey);
        }

        public string GetKeyCodeVariableName(TreeNode baseTreeKindNode)
        {
            // Rank and auto-increment tree kinds return the C# literal text "null" in place of a
            // variable name. Other kinds build the name from their KeyCode field value.
            if (baseTreeKindNode.Is(ruleSetStructure.RankTreeKind) || baseTreeKindNode.Is(ruleSetStructure.AutoIncrementTreeKind))
            {
                return "null";
            }
            return StringTools.ToLowerCaseCSharpCompliant(baseTreeKindNode[ruleSetStructure.BaseTreeKind.KeyCode_Field]);
        }

        public static string GetKindFromStructure(TreeNode kindNode, string serviceObjectName)
        {
            return "this." + serviceObjectName + ".Structure." + kindNode.StringKey;
        }

        /// <summary>
        /// For example, link kind "Order", key kind "Customer" and service "svc" give
        /// "this.svc.Structure.Order__Customer".
        /// </summary>
        public static string GetKeyKindFromStructure(TreeNode baseLinkKindNode, TreeNode keyKindNode, string serviceObjectName)
        {
            return "this." + serviceObjectName + ".Structure." + baseLinkKindNode.StringKey + CstSeparator + keyKindNode.StringKey;
        }

        public string GetPropertyFromStructure(TreeNode propertyNode, string serviceObjectName)
        {
            // The prefix is the key of the PropertyGroup_Kind key node of the property's parent
            // link, so properties are addressed through their group. For example, group "Address"
            // and property "City" give "this.svc.Structure.Address__City".
            var propertyGroupKey = propertyNode.ParentLinkNode.KeyNode(ruleSetStructure.PropertyGroup.PropertyGroup_Kind).StringKey;
            return "this." + serviceObjectName + ".Structure." + propertyGroupKey + CstSeparator + propertyNode.StringKey;
        }

    }
}
