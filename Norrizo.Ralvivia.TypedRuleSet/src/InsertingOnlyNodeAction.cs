using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using InsertingOnlyNodeActionOnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// This InsertingOnlyNodeAction class contains all information about InsertingOnlyNodeAction.
    /// An InsertingOnlyNodeAction is associated with a TreeNode from the WritableNodeSet.
    /// </summary>
    public class InsertingOnlyNodeAction : __TypedRuleSetObject, InsertingNodeAction, OnlyNodeAction, TypedNodeAction
    {
        /// <summary>
        ///Storage instance reference.
        /// </summary>
        internal readonly InsertingOnlyNodeActionOnlyNode OnlyNode;

        // Slave Constructor
        /// <summary>
        /// The constructor which creates a InsertingOnlyNodeAction instance associated with a TreeNode from the insertingOnlyNodeAction WritableNode set.
        /// Connect the fields of the InsertingOnlyNodeAction.
        /// </summary>
        /// <param name="typedRuleSet">
        /// The TypedRuleSet in which the InsertingOnlyNodeAction is defined.
        /// </param>
        /// <param name="insertingOnlyNodeActionOnlyNode">
        /// The TreeNode in the insertingOnlyNodeAction WritableNode set.
        /// </param>
        protected InsertingOnlyNodeAction(TypedRuleSet typedRuleSet, InsertingOnlyNodeActionOnlyNode insertingOnlyNodeActionOnlyNode)
            : base(typedRuleSet, insertingOnlyNodeActionOnlyNode)
        {
            // The node is kept typed as an OnlyNode so parent and role lookups need no cast.
            OnlyNode = insertingOnlyNodeActionOnlyNode;
        }

        // Slave NotifyNew
        internal static InsertingOnlyNodeAction New(TypedRuleSet typedRuleSet, InsertingOnlyNodeActionOnlyNode insertingOnlyNodeActionOnlyNode)
        {
            // Null in gives null out so an absent node reads as no action.
            if (insertingOnlyNodeActionOnlyNode == null) return null;
            // Any node not of the InsertingOnlyNodeAction kind throws rather than being wrapped.
            if (insertingOnlyNodeActionOnlyNode.Is(typedRuleSet.Structure.InsertingOnlyNodeAction))
                return new InsertingOnlyNodeAction(typedRuleSet, insertingOnlyNodeActionOnlyNode);
            throw new System.ArgumentException("Unexpected type of OnlyNode.");
        }
        // Slave Our Properties
        // Slave Playing Role
        // Slave Playing Oneormany

        // Explicit

        // Playing to One (Explicit DefinePlayingOneormany)
        /// <summary>
        /// The TreeState corresponding to the InsertingOnlyNodeAction.InsertingOutgoingNodeAction PlayingOneormany relation in which a InsertingOnlyNodeAction plays the "applicableNodeUpdate" role.
        /// With this property you may navigate the TreeState and get the linked InsertingOutgoingNodeAction instance by the TreeStates (Validate) function.
        /// Set property :
        /// If the value is not null, then the state is added to the treestate : state.AddObject(null,value.AsInstance());
        /// Else the state is removed from the treestate : state.RemoveObject();
        /// </summary>
        public InsertingOutgoingNodeAction InsertingOutgoingNodeAction
        {
            get
            {
                // Both outgoing-action properties read the same parent node; only the one whose
                // kind matches is expected to succeed, as each New checks the kind.
                TreeNode _parentTreeNode = OnlyNode.ParentTreeNode;
                InsertingOutgoingNodeAction _insertingOutgoingNodeAction = InsertingOutgoingNodeAction.New(typedRuleSet, _parentTreeNode);
                return _insertingOutgoingNodeAction;
            }
            // Set property is not generated because, PlayingOneormany relation 'insertingOutgoingNodeAction' is Non-Updatable.
        }
        // Playing in a exactlyOne relation
        // Playing in a Partition
        // Playing to One (Mandatory)
        /// <summary>
        /// The string value of the InsertingOnlyNodeAction.ParentNode roleValue property of the PlayingOne relation in which a InsertingOnlyNodeAction plays the "parent" role.
        /// </summary>
        public string ParentNode
        {
            get
            {
                // The parent node is held as a string role value on this node, not as a link to a
                // node.
                return this.OnlyNode[typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode];
            }
            set
            {
                // Writing goes through the rule set's RoleNode, which the getter does not need.
                this.OnlyNode[typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode, typedRuleSet.RoleNode] = value;
            }
        }
        // Playing to One (Explicit DefinePlayingOneormany)
        /// <summary>
        /// The TreeState corresponding to the InsertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction PlayingOneormany relation in which a InsertingOnlyNodeAction plays the "applicableNodeUpdate" role.
        /// With this property you may navigate the TreeState and get the linked InsertingUpdatingOutgoingNodeAction instance by the TreeStates (Validate) function.
        /// Set property :
        /// If the value is not null, then the state is added to the treestate : state.AddObject(null,value.AsInstance());
        /// Else the state is removed from the treestate : state.RemoveObject();
        /// </summary>
        public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
        {
            get
            {
                // Same parent as InsertingOutgoingNodeAction; the New call decides by kind which
                // wrapper applies.
                TreeNode _parentTreeNode = OnlyNode.ParentTreeNode;
                InsertingUpdatingOutgoingNodeAction _insertingUpdatingOutgoingNodeAction = InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, _parentTreeNode);
                return _insertingUpdatingOutgoingNodeAction;
            }
            // Set property is not generated because, PlayingOneormany relation 'insertingUpdatingOutgoingNodeAction' is Non-Updatable.
        }
        // Playing to Many (Explicit DefinePlayingOneormany)
        // Playing in a ExactlyOneSubset
        // Slave Extra Methods
        // Extra
        // Slave Role Players
        // Slave Is-A
        // Forest InsertingNodeAction
        // No compartment for this kind
        // Forest OnlyNodeAction
        // No compartment for this kind
        // Forest TypedNodeAction
        // No compartment for this kind
        // OnlyNodeBound Kind
        // OnlyNode Kind
        // InsertingOutgoingNodeAction Role
        // ParentNode Role
        // InsertingUpdatingOutgoingNodeAction Role
        // Slave Detach / Delete
    }
}
