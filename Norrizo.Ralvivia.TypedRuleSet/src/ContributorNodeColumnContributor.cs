using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using ContributorNodeColumnContributorLinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// This ContributorNodeColumnContributor class contains all information about ContributorNodeColumnContributor.
    /// An ContributorNodeColumnContributor is associated with a TreeNode from the WritableNodeSet.
    /// </summary>
    public class ContributorNodeColumnContributor : __TypedRuleSetObject
    {
        /// <summary>
        ///Storage instance reference.
        /// </summary>
        public ContributorNodeColumnContributorLinkNode LinkNode
        {
            get
            {
                // The cast relies on New, which only builds this from a LinkNode.
                return (ContributorNodeColumnContributorLinkNode)Node;
            }
        }

        // Slave Constructor
        /// <summary>
        /// The constructor which creates a ContributorNodeColumnContributor instance associated with a TreeNode from the contributorNodeColumnContributor WritableNode set.
        /// Connect the fields of the ContributorNodeColumnContributor.
        /// </summary>
        /// <param name="typedRuleSet">
        /// The TypedRuleSet in which the ContributorNodeColumnContributor is defined.
        /// </param>
        /// <param name="contributorNodeColumnContributorLinkNode">
        /// The TreeNode in the contributorNodeColumnContributor WritableNode set.
        /// </param>
        protected ContributorNodeColumnContributor(TypedRuleSet typedRuleSet, ContributorNodeColumnContributorLinkNode contributorNodeColumnContributorLinkNode)
            : base(typedRuleSet, contributorNodeColumnContributorLinkNode)
        {
        }

        // Slave NotifyNew
        internal static ContributorNodeColumnContributor New(TypedRuleSet typedRuleSet, ContributorNodeColumnContributorLinkNode contributorNodeColumnContributorLinkNode)
        {
            // A missing link gives null instead of an error.
            if (contributorNodeColumnContributorLinkNode == null) return null;
            // Links of any other kind throw instead of being wrapped.
            if (contributorNodeColumnContributorLinkNode.Is(typedRuleSet.Structure.ContributorNodeColumnContributor))
                return new ContributorNodeColumnContributor(typedRuleSet, contributorNodeColumnContributorLinkNode);
            throw new System.ArgumentException("Unexpected type of LinkNode.");
        }
        // Slave Our Properties

        // LinkNodeBound
        // Slave Playing Role
        // Slave Playing Oneormany

        // Explicit

        // Playing to One (Mandatory)
        /// <summary>
        /// Returns the instance of PlayingOne relation of the ContributorNodeColumnContributor with the role 'contributorNodeColumn' by navigating the WritableNodeSet .
        /// NodeState property holds the state of the node in the WritableNodeSet.
        /// </summary>
        public ContributorNodeColumn ContributorNodeColumn
        {
            get
            {
                // The column is one key node of this link; the key is fixed with the link and has
                // no setter here.
                OnlyNode _contributorNodeColumn = LinkNode.KeyNode(typedRuleSet.Structure.ContributorNodeColumnContributor__ContributorNodeColumn);
                return ContributorNodeColumn.New(typedRuleSet, _contributorNodeColumn);
            }
        }
        // Playing to One (Mandatory)
        /// <summary>
        /// Returns the instance of PlayingOne relation of the ContributorNodeColumnContributor with the role 'contributionLink' by navigating the WritableNodeSet .
        /// NodeState property holds the state of the node in the WritableNodeSet.
        /// </summary>
        public ContributionLink ContributionLink
        {
            get
            {
                // The contribution link is the other key node of this link, read the same way as
                // the column.
                LinkNode _contributionLink = LinkNode.KeyNode(typedRuleSet.Structure.ContributorNodeColumnContributor__ContributionLink);
                return ContributionLink.New(typedRuleSet, _contributionLink);
            }
        }
        // Playing to One (TreeState)
        /// <summary>
        /// The WayVertex which defines the "wrappingWayVertex" property in the context of the PlayingOne relation to which the ContributorNodeColumnContributor plays the "contributor" source role.
        /// </summary>
        public WayVertex WrappingWayVertex
        {
            get
            {
                // A missing wrapping vertex makes the value null, and the vertex factory builds
                // the wrapper by the node's kind.
                TreeNode _wrappingWayVertex = this.LinkNode[typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex];
                return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, _wrappingWayVertex);
            }
            set
            {
                // Null clears the role; otherwise the vertex's own node is stored, cast to a
                // TreeNode.
                if(value==null) {
                    this.LinkNode[typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex, typedRuleSet.RoleNode] = null;
                } else {
                    this.LinkNode[typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex, typedRuleSet.RoleNode] = (TreeNode)value.Node;
                }
            }
        }
        // Playing to One (Optional)
        /// <summary>
        /// The string value of the ContributorNodeColumnContributor.AlternativeNodeLabel roleValue property of the PlayingOne relation in which a ContributorNodeColumnContributor plays the "alternativeNodeLabel" role.
        /// </summary>
        public string AlternativeNodeLabel
        {
            get
            {
                // Optional: null when no alternative label is set.
                return this.LinkNode[typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel];
            }
            set
            {
                this.LinkNode[typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel, typedRuleSet.RoleNode] = value;
            }
        }
        // Playing in a exactlyOne relation
        // Playing in a Partition
        // Playing to Many (Explicit DefinePlayingOneormany)
        // Playing in a ExactlyOneSubset
        // Slave Extra Methods
    }
}
