/*
 * KeyKind wraps one TreeNode of a typed rule set and exposes it as a typed object. The static New
 * factory checks the node's type before wrapping it, and most other members are thin views over
 * that node. The Is... properties compare the node's key string with fixed names, each under its
 * own short read transaction. Attribute properties read and write values through the TreeNode
 * indexer, keyed by members of typedRuleSet.Structure, and every setter also passes
 * typedRuleSet.RoleNode. Navigation members look up, list or insert child link nodes under a given
 * role, then wrap each one with the matching type's New factory.
 */
using System;
using System.Collections.Generic;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Typed view of a KeyKind node; implements IComparable so a set of KeyKind objects can be
    /// sorted by Rank, as CompareTo below shows.
    /// </summary>
    public class KeyKind : __TypedRuleSetObject, IComparable
    {
        /// <summary>
        /// Casts the base Node to TreeNode. The constructor only ever hands the base class a
        /// TreeNode, so the typed attribute members below read and write through this view.
        /// </summary>
        public TreeNode TreeNode { get { return (TreeNode)Node; } }

        /// <summary>
        /// Protected, so outside code creates instances through New, which checks the node's type
        /// first; subclasses can still chain to it.
        /// </summary>
        protected KeyKind( TypedRuleSet typedRuleSet, TreeNode keyKindTreeNode ) : base(typedRuleSet, keyKindTreeNode) { }
		
        /// <summary>
        /// Maps a possibly absent TreeNode to a KeyKind. Null input gives null rather than an
        /// exception, so callers can pass an unset reference straight through. A node of any other
        /// type is rejected.
        /// </summary>
        internal static KeyKind New( TypedRuleSet typedRuleSet, TreeNode keyKindTreeNode )
        {
            if ( keyKindTreeNode == null ) return null;

	        // Only nodes that satisfy Is against Structure.KeyKind are wrapped; the check happens
	        // before any object is built.
	        if ( keyKindTreeNode.Is( typedRuleSet.Structure.KeyKind ) ) 
	        { return new KeyKind( typedRuleSet, keyKindTreeNode ); }

	        // Reaching this line means the node exists but has the wrong type; the exception keeps
	        // a mistyped node from being wrapped silently.
	        throw new ArgumentException( "Unexpected type of TreeNode." );
        }


        /// <summary>
        /// Every Is... property follows the same pattern: open a ReadableUsableTransaction on the
        /// rule set's NodeSet, read Node.GetStringFromKeys, and compare it with a literal using
        /// ordinal, case-sensitive string equality. The literals are all different, so at most one
        /// of these properties is true for a given key string. For example,
        /// "LinkBetweenAccessAndRole_Access" makes this property true and every other Is...
        /// property false.
        /// </summary>
        public bool IsLinkBetweenAccessAndRole_Access
        { 
             get {
		        // The using block disposes the transaction when the comparison returns. Each
		        // property read therefore opens and closes its own transaction; checking several
		        // of them in a row costs one transaction per check.
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "LinkBetweenAccessAndRole_Access"; }
	        }
        }


        /// <summary>
        /// Shares the prefix before the underscore with IsLinkBetweenAccessAndRole_Access; the two
        /// differ only in the suffix of the literal.
        /// </summary>
        public bool IsLinkBetweenAccessAndRole_Role
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "LinkBetweenAccessAndRole_Role"; }
	        }
        }


        public bool IsIconFiltering_Icon
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "IconFiltering_Icon"; }
	        }
        }


        public bool IsIconFiltering_IconFilter
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "IconFiltering_IconFilter"; }
	        }
        }


        /// <summary>
        /// Same transaction-and-compare pattern; only the literal differs.
        /// </summary>
        public bool IsDsetaClassFiltering_DsetaClass
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "DsetaClassFiltering_DsetaClass"; }
	        }
        }


        public bool IsDsetaClassFiltering_DsetaClassFilter
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "DsetaClassFiltering_DsetaClassFilter"; }
	        }
        }


        public bool IsContributionLink_BaseHeapKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ContributionLink_BaseHeapKind"; }
	        }
        }


        public bool IsContributionLink_ContributorDsetaClass
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ContributionLink_ContributorDsetaClass"; }
	        }
        }


        public bool IsLinkBetweenModeAndCore_ModeKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "LinkBetweenModeAndCore_ModeKind"; }
	        }
        }


        public bool IsLinkBetweenModeAndCore_CoreKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "LinkBetweenModeAndCore_CoreKind"; }
	        }
        }


        /// <summary>
        /// Tests for the literal "ApplyingOfInheritance_BaseMonoParentKind"; a key string with
        /// different casing gives false.
        /// </summary>
        public bool IsApplyingOfInheritance_BaseMonoParentKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ApplyingOfInheritance_BaseMonoParentKind"; }
	        }
        }


        public bool IsApplyingOfInheritance_InheritanceLayer
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ApplyingOfInheritance_InheritanceLayer"; }
	        }
        }


        public bool IsModeGenesis_ModeMonoParentKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ModeGenesis_ModeMonoParentKind"; }
	        }
        }


        public bool IsModeGenesis_ApplyingOfInheritance
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ModeGenesis_ApplyingOfInheritance"; }
	        }
        }


        /// <summary>
        /// Tests for "KeyKindConstraint_ModeLinkKind", the same prefix the constraint members near
        /// the end of the class use as part of their Structure role names.
        /// </summary>
        public bool IsKeyKindConstraint_ModeLinkKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "KeyKindConstraint_ModeLinkKind"; }
	        }
        }


        public bool IsKeyKindConstraint_KeyKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "KeyKindConstraint_KeyKind"; }
	        }
        }


        public bool IsPropertyGroup_Kind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PropertyGroup_Kind"; }
	        }
        }


        public bool IsPropertyGroup_Config
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PropertyGroup_Config"; }
	        }
        }


        public bool IsClientAddOnRoleKind_ClientAddOn
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ClientAddOnRoleKind_ClientAddOn"; }
	        }
        }


        public bool IsClientAddOnRoleKind_Kind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ClientAddOnRoleKind_Kind"; }
	        }
        }


        public bool IsPlugInRoleKind_PlugIn
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PlugInRoleKind_PlugIn"; }
	        }
        }


        public bool IsPlugInRoleKind_Kind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PlugInRoleKind_Kind"; }
	        }
        }


        public bool IsPublicRoleKind_Root
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PublicRoleKind_Root"; }
	        }
        }


        public bool IsPublicRoleKind_Kind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PublicRoleKind_Kind"; }
	        }
        }


        /// <summary>
        /// Edge_PreviousVertex and Edge_NextVertex form another pair that differs only after the
        /// underscore.
        /// </summary>
        public bool IsEdge_PreviousVertex
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "Edge_PreviousVertex"; }
	        }
        }


        public bool IsEdge_NextVertex
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "Edge_NextVertex"; }
	        }
        }


        public bool IsView_WayVertex
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "View_WayVertex"; }
	        }
        }


        public bool IsView_Kind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "View_Kind"; }
	        }
        }


        public bool IsPropertyColumn_View
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PropertyColumn_View"; }
	        }
        }


        public bool IsPropertyColumn_Property
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PropertyColumn_Property"; }
	        }
        }


        public bool IsKeyParentNodeColumn_LinkView
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "KeyParentNodeColumn_LinkView"; }
	        }
        }


        /// <summary>
        /// Tests for "KeyParentNodeColumn_KeyKind"; the KeyParentNodeColumn members below navigate
        /// through the similarly named Structure role.
        /// </summary>
        public bool IsKeyParentNodeColumn_KeyKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "KeyParentNodeColumn_KeyKind"; }
	        }
        }


        public bool IsChildLinkNodesColumn_View
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ChildLinkNodesColumn_View"; }
	        }
        }


        /// <summary>
        /// Tests for "ChildLinkNodesColumn_KeyKind", a string whose prefix matches the
        /// ChildLinkNodesColumn role names used further down.
        /// </summary>
        public bool IsChildLinkNodesColumn_KeyKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ChildLinkNodesColumn_KeyKind"; }
	        }
        }


        public bool IsContributorNodeColumnContributor_ContributorNodeColumn
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ContributorNodeColumnContributor_ContributorNodeColumn"; }
	        }
        }


        public bool IsContributorNodeColumnContributor_ContributionLink
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ContributorNodeColumnContributor_ContributionLink"; }
	        }
        }


        public bool IsUniqueChildMergedViewColumn_ParentView
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "UniqueChildMergedViewColumn_ParentView"; }
	        }
        }


        public bool IsUniqueChildMergedViewColumn_ChildView
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "UniqueChildMergedViewColumn_ChildView"; }
	        }
        }


        public bool IsConfiguredView_View
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ConfiguredView_View"; }
	        }
        }


        public bool IsConfiguredView_Config
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "ConfiguredView_Config"; }
	        }
        }


        /// <summary>
        /// Same pattern, one literal per property.
        /// </summary>
        public bool IsSqlFunctionInfo_SqlServiceInfo
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "SqlFunctionInfo_SqlServiceInfo"; }
	        }
        }


        public bool IsSqlFunctionInfo_SqlFunction
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "SqlFunctionInfo_SqlFunction"; }
	        }
        }


        public bool IsPropertyEvaluator_InsertingUpdatingOutgoingNodeAction
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PropertyEvaluator_InsertingUpdatingOutgoingNodeAction"; }
	        }
        }


        public bool IsPropertyEvaluator_Property
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "PropertyEvaluator_Property"; }
	        }
        }


        public bool IsKeyKindEvaluator_InsertingLinkNodeAction
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "KeyKindEvaluator_InsertingLinkNodeAction"; }
	        }
        }


        /// <summary>
        /// Tests for "KeyKindEvaluator_KeyKind", whose prefix matches the KeyKindEvaluator role
        /// used by the evaluator members below.
        /// </summary>
        public bool IsKeyKindEvaluator_KeyKind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "KeyKindEvaluator_KeyKind"; }
	        }
        }


        public bool IsOneToOneEvaluator_InsertingUpdatingOutgoingNodeAction
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "OneToOneEvaluator_InsertingUpdatingOutgoingNodeAction"; }
	        }
        }


        public bool IsOneToOneEvaluator_Kind
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "OneToOneEvaluator_Kind"; }
	        }
        }


        public bool IsOneToOneAttributeEvaluator_OneToOneEvaluator
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "OneToOneAttributeEvaluator_OneToOneEvaluator"; }
	        }
        }


        public bool IsOneToOneAttributeEvaluator_Attribute
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "OneToOneAttributeEvaluator_Attribute"; }
	        }
        }


        public bool IsSqlArgumentInfo_SqlProcedureInfo
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "SqlArgumentInfo_SqlProcedureInfo"; }
	        }
        }


        /// <summary>
        /// Last predicate in the run; any key string matching none of the literals leaves all of
        /// them false.
        /// </summary>
        public bool IsSqlArgumentInfo_SqlArgument
        { 
             get {
		        using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) ) 
		        { return Node.GetStringFromKeys( transaction ) == "SqlArgumentInfo_SqlArgument"; }
	        }
        }


        /// <summary>
        /// The getter casts TreeNode.Key to string, so a non-string key throws InvalidCastException
        /// and a null key returns null. The setter hands the new value to TreeNode.UpdateKey and
        /// does not touch the attribute indexer.
        /// </summary>
        public string Code
        {
            get {
		        return (string)TreeNode.Key;
	        }
            set {
                TreeNode.UpdateKey(value);
            }
        }
		
        /// <summary>
        /// Wraps the parent of this node through BaseLinkKind.New. Each read builds a new wrapper,
        /// so two reads return distinct objects for the same parent node.
        /// </summary>
        public BaseLinkKind BaseLinkKind
        {
            get { 
				TreeNode thisParentTreeNode = this.TreeNode.ParentTreeNode; 
				BaseLinkKind baseLinkKind = BaseLinkKind.New( typedRuleSet, thisParentTreeNode );
				return baseLinkKind;
            }
        }

	
        /// <summary>
        /// Read through the indexer with the KeyKind__Rank attribute; this value alone decides the
        /// order CompareTo produces.
        /// </summary>
        public int Rank 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__Rank ];
	        }
             set {
		        // The setter passes typedRuleSet.RoleNode along with the value, as every attribute
		        // setter in this class does.
		        TreeNode[ typedRuleSet.Structure.KeyKind__Rank, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// The getter reads the referenced node and turns it into a Kind through
        /// _InterfaceManager.KindNew rather than a fixed type's New.
        /// </summary>
        public Kind KeyParentKind 
        { 
             get {
		        TreeNode treeNode = TreeNode[ typedRuleSet.Structure.KeyKind__KeyParentKind ];
		        return _InterfaceManager.KindNew( typedRuleSet, treeNode );
	        }
             set {
		        // Null clears the reference. Otherwise only value.Node is stored, so the wrapper
		        // object passed in is not kept.
		        if ( value == null )
			        TreeNode[ typedRuleSet.Structure.KeyKind__KeyParentKind, typedRuleSet.RoleNode ] = null;
		        else
			        TreeNode[ typedRuleSet.Structure.KeyKind__KeyParentKind, typedRuleSet.RoleNode ] = value.Node;
	        }
        }

        /// <summary>
        /// Plain string attribute, read and written through the indexer with KeyKind__Version.
        /// </summary>
        public string Version 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__Version ];
	        }
             set {
		        TreeNode[ typedRuleSet.Structure.KeyKind__Version, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// Same indexer pattern as Version, keyed by KeyKind__Name.
        /// </summary>
        public string Name 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__Name ];
	        }
             set {
		        TreeNode[ typedRuleSet.Structure.KeyKind__Name, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// Same indexer pattern, keyed by KeyKind__Header.
        /// </summary>
        public string Header 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__Header ];
	        }
             set {
		        TreeNode[ typedRuleSet.Structure.KeyKind__Header, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// Same indexer pattern, keyed by KeyKind__Description.
        /// </summary>
        public string Description 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__Description ];
	        }
             set {
		        TreeNode[ typedRuleSet.Structure.KeyKind__Description, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// A reference attribute: the getter wraps the referenced node with TextStyle.New, and the
        /// setter stores value.Node, or null when the value is null.
        /// </summary>
        public TextStyle NodeTextStyle 
        {
            get {
                TreeNode treeNode = TreeNode[ typedRuleSet.Structure.KeyKind__NodeTextStyle ];
                return TextStyle.New(typedRuleSet, treeNode);
            }
            set {
                if (value == null)
						TreeNode[ typedRuleSet.Structure.KeyKind__NodeTextStyle, typedRuleSet.RoleNode ] = null;
					else
						TreeNode[ typedRuleSet.Structure.KeyKind__NodeTextStyle, typedRuleSet.RoleNode ] = value.Node;
			}
        }

        /// <summary>
        /// Built the same way as NodeTextStyle, but the referenced node is wrapped with
        /// TextAlignment.New.
        /// </summary>
        public TextAlignment NodeTextAlignment 
        {
            get {
                TreeNode treeNode = TreeNode[ typedRuleSet.Structure.KeyKind__NodeTextAlignment ];
                return TextAlignment.New(typedRuleSet, treeNode);
            }
            set {
                if (value == null)
						TreeNode[ typedRuleSet.Structure.KeyKind__NodeTextAlignment, typedRuleSet.RoleNode ] = null;
					else
						TreeNode[ typedRuleSet.Structure.KeyKind__NodeTextAlignment, typedRuleSet.RoleNode ] = value.Node;
			}
        }

        /// <summary>
        /// String attribute keyed by KeyKind__ReverseVersion.
        /// </summary>
        public string ReverseVersion 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__ReverseVersion ];
	        }
             set {
		        TreeNode[ typedRuleSet.Structure.KeyKind__ReverseVersion, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// String attribute keyed by KeyKind__ReverseGroupingNodeLabel.
        /// </summary>
        public string ReverseGroupingNodeLabel 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel ];
	        }
             set {
		        TreeNode[ typedRuleSet.Structure.KeyKind__ReverseGroupingNodeLabel, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// Boolean attribute, read and written through the same indexer with KeyKind__CanBeFrozen.
        /// </summary>
        public bool CanBeFrozen 
        { 
             get {
		        return TreeNode[ typedRuleSet.Structure.KeyKind__CanBeFrozen ];
	        }
             set {
		        TreeNode[ typedRuleSet.Structure.KeyKind__CanBeFrozen, typedRuleSet.RoleNode ] = value;
	        }
        }

        /// <summary>
        /// Orders KeyKind objects by Rank alone. For example, ranks 2 and 5 give a negative result,
        /// and equal ranks give 0, so sorting does not separate those objects. With a null argument
        /// the type test fails and the else branch calls obj.GetType(), which throws
        /// NullReferenceException. Any other non-KeyKind argument throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is KeyKind)
                return Rank.CompareTo(((KeyKind)obj).Rank);
            else
                throw new ArgumentException("Cannot compare a KeyKind with a " + obj.GetType().ToString());
        }
		

        /// <summary>
        /// Finds the single KeyKindConstraint child that links this node with the given
        /// ModeLinkKind, through role KeyKindConstraint__KeyKind. The type name is written with its
        /// full namespace because inside this class the simple name KeyKindConstraint resolves to
        /// this method. A null modeLinkKind throws when .Node is read.
        /// </summary>
        public KeyKindConstraint KeyKindConstraint( ModeLinkKind modeLinkKind ) 
        { 
	        LinkNode linkNode = Node.Child( typedRuleSet.Structure.KeyKindConstraint__KeyKind, modeLinkKind.Node ); 
	        KeyKindConstraint keyKindConstraint = Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New( typedRuleSet, linkNode);
            return keyKindConstraint;
        }
		
		
        /// <summary>
        /// Builds a new list on every read from all children under role KeyKindConstraint__KeyKind.
        /// If there are no such children, the collection is empty rather than null.
        /// </summary>
        public KeyKindConstraints KeyKindConstraints
        { 
            get {
		        List<KeyKindConstraint> list = new List<KeyKindConstraint>();
		        foreach ( LinkNode linkNode in Node.Children( typedRuleSet.Structure.KeyKindConstraint__KeyKind ) )
			        list.Add( Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New( typedRuleSet, linkNode ) );
		        return new KeyKindConstraints( typedRuleSet, list );
	        }
        }
		
        /// <summary>
        /// Inserts a child of type Structure.KeyKindConstraint under role
        /// KeyKindConstraint__KeyKind, with modeLinkKind.Node as its other key. This is the same
        /// role and node the lookup method above passes to Node.Child. The StateNode sets the new
        /// child's KeyKindConstraint__KeyParentKind to keyParentKind.Node, or to null when
        /// keyParentKind is null.
        /// </summary>
        public KeyKindConstraint InsertKeyKindConstraint(  ModeLinkKind modeLinkKind, Kind keyParentKind  ) 
        { 
	        LinkNode linkNode = Node.InsertChild( typedRuleSet.Structure.KeyKindConstraint, typedRuleSet.Structure.KeyKindConstraint__KeyKind, new Node[] { modeLinkKind.Node }, new StateNode( typedRuleSet.Structure.KeyKindConstraint__KeyParentKind, keyParentKind == null ? null : keyParentKind.Node ) );
	        return Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New( typedRuleSet, linkNode );
        }
		
		
        /// <summary>
        /// Lookup counterpart of InsertKeyParentNodeColumn. It uses role
        /// KeyParentNodeColumn__KeyKind with the LinkView's node as the other key, and needs full
        /// qualification for the same name-shadowing reason as KeyKindConstraint.
        /// </summary>
        public KeyParentNodeColumn KeyParentNodeColumn( LinkView linkView ) 
        { 
	        LinkNode linkNode = Node.Child( typedRuleSet.Structure.KeyParentNodeColumn__KeyKind, linkView.Node ); 
	        KeyParentNodeColumn keyParentNodeColumn = Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New( typedRuleSet, linkNode);
            return keyParentNodeColumn;
        }
		
		
        /// <summary>
        /// Each read builds a fresh wrapper list from the children under role
        /// KeyParentNodeColumn__KeyKind.
        /// </summary>
        public KeyParentNodeColumns KeyParentNodeColumns
        { 
            get {
		        List<KeyParentNodeColumn> list = new List<KeyParentNodeColumn>();
		        foreach ( LinkNode linkNode in Node.Children( typedRuleSet.Structure.KeyParentNodeColumn__KeyKind ) )
			        list.Add( Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New( typedRuleSet, linkNode ) );
		        return new KeyParentNodeColumns( typedRuleSet, list );
	        }
        }
		
        /// <summary>
        /// Inserts a KeyParentNodeColumn child keyed by linkView.Node. Unlike
        /// InsertKeyKindConstraint, it sets no initial state.
        /// </summary>
        public KeyParentNodeColumn InsertKeyParentNodeColumn(  LinkView linkView  ) 
        { 
	        LinkNode linkNode = Node.InsertChild( typedRuleSet.Structure.KeyParentNodeColumn, typedRuleSet.Structure.KeyParentNodeColumn__KeyKind, new Node[] { linkView.Node } );
	        return Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New( typedRuleSet, linkNode );
        }
		
		
        /// <summary>
        /// Lookup through role ChildLinkNodesColumn__KeyKind keyed by the View's node.
        /// ChildLinkNodesColumns_By_Second below uses a different role.
        /// </summary>
        public ChildLinkNodesColumn ChildLinkNodesColumn( View view ) 
        { 
	        LinkNode linkNode = Node.Child( typedRuleSet.Structure.ChildLinkNodesColumn__KeyKind, view.Node ); 
	        ChildLinkNodesColumn childLinkNodesColumn = Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New( typedRuleSet, linkNode);
            return childLinkNodesColumn;
        }
		
		
        /// <summary>
        /// Lists only the columns reached through role ChildLinkNodesColumn__KeyKind. Columns that
        /// reach this node through ChildLinkNodesColumn__SecondKeyKind are not included here.
        /// </summary>
        public ChildLinkNodesColumns ChildLinkNodesColumns
        { 
            get {
		        List<ChildLinkNodesColumn> list = new List<ChildLinkNodesColumn>();
		        foreach ( LinkNode linkNode in Node.Children( typedRuleSet.Structure.ChildLinkNodesColumn__KeyKind ) )
			        list.Add( Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New( typedRuleSet, linkNode ) );
		        return new ChildLinkNodesColumns( typedRuleSet, list );
	        }
        }
		
        /// <summary>
        /// Inserts under role ChildLinkNodesColumn__KeyKind, so the new column shows up in
        /// ChildLinkNodesColumns and in the lookup above, not in ChildLinkNodesColumns_By_Second.
        /// </summary>
        public ChildLinkNodesColumn InsertChildLinkNodesColumn(  View view  ) 
        { 
	        LinkNode linkNode = Node.InsertChild( typedRuleSet.Structure.ChildLinkNodesColumn, typedRuleSet.Structure.ChildLinkNodesColumn__KeyKind, new Node[] { view.Node } );
	        return Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New( typedRuleSet, linkNode );
        }


        /// <summary>
        /// Lookup through role KeyKindEvaluator__KeyKind keyed by the InsertingLinkNodeAction's
        /// node. A null action throws when .Node is read.
        /// </summary>
        public KeyKindEvaluator KeyKindEvaluator( InsertingLinkNodeAction insertingLinkNodeAction ) 
        { 
	        LinkNode linkNode = Node.Child( typedRuleSet.Structure.KeyKindEvaluator__KeyKind, insertingLinkNodeAction.Node ); 
	        KeyKindEvaluator keyKindEvaluator = Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New( typedRuleSet, linkNode);
            return keyKindEvaluator;
        }
		
		
        /// <summary>
        /// Each read builds a fresh list from the children under role KeyKindEvaluator__KeyKind.
        /// </summary>
        public KeyKindEvaluators KeyKindEvaluators
        { 
            get {
		        List<KeyKindEvaluator> list = new List<KeyKindEvaluator>();
		        foreach ( LinkNode linkNode in Node.Children( typedRuleSet.Structure.KeyKindEvaluator__KeyKind ) )
			        list.Add( Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New( typedRuleSet, linkNode ) );
		        return new KeyKindEvaluators( typedRuleSet, list );
	        }
        }
		
        /// <summary>
        /// Inserts a KeyKindEvaluator child keyed by the action's node, with no initial state; the
        /// lookup above then finds it through the same role and node.
        /// </summary>
        public KeyKindEvaluator InsertKeyKindEvaluator( InsertingLinkNodeAction insertingLinkNodeAction ) 
        { 
	        LinkNode linkNode = Node.InsertChild( typedRuleSet.Structure.KeyKindEvaluator, typedRuleSet.Structure.KeyKindEvaluator__KeyKind, new Node[] { insertingLinkNodeAction.Node } );
	        return Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New( typedRuleSet, linkNode );
        }


        /// <summary>
        /// Collects the children under role LinkEdge__KeyKind and wraps them into a LinkEdges
        /// collection through LinkEdges_Convert.
        /// </summary>
        public LinkEdges LinkEdges
        {
            get { return new LinkEdges(typedRuleSet, LinkEdges_Convert(Node.Children(typedRuleSet.Structure.LinkEdge__KeyKind))); }
        }

        /// <summary>
        /// Casts each child to OnlyNode, builds it through _InterfaceManager.TypedEdgeNew, and
        /// casts the result to LinkEdge. A child of another node type, or a factory result that is
        /// not a LinkEdge, throws InvalidCastException partway through the loop.
        /// </summary>
        private List<LinkEdge> LinkEdges_Convert(IEnumerable<Node> kindNodes)
        {
            List<LinkEdge> linkEdges = new List<LinkEdge>();
            foreach (Node kindNode in kindNodes)
                linkEdges.Add((LinkEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, (OnlyNode)kindNode));
            return linkEdges;
        }


        /// <summary>
        /// Counterpart of ChildLinkNodesColumns that reads children through role
        /// ChildLinkNodesColumn__SecondKeyKind instead of ChildLinkNodesColumn__KeyKind.
        /// </summary>
        public ChildLinkNodesColumns ChildLinkNodesColumns_By_Second
        {
            get { return new ChildLinkNodesColumns(typedRuleSet, ChildLinkNodesColumns_By_Second_Convert(Node.Children(typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind))); }
        }

        /// <summary>
        /// The foreach loop variable is typed LinkNode while the sequence holds Node. C# therefore
        /// casts each element explicitly, and a non-LinkNode element throws InvalidCastException
        /// before it is wrapped.
        /// </summary>
        private List<ChildLinkNodesColumn> ChildLinkNodesColumns_By_Second_Convert(IEnumerable<Node> linkNodes)
        {
            List<ChildLinkNodesColumn> childLinkNodesColumns = new List<ChildLinkNodesColumn>();
            foreach (LinkNode linkNode in linkNodes)
                childLinkNodesColumns.Add(Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New(typedRuleSet, linkNode));
            return childLinkNodesColumns;
        }
    }
}
