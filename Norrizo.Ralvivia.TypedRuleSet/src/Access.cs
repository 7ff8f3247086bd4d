/*
 * Wraps a TreeNode of the rule set's Access type as a typed object whose properties read and write
 * that node's fields. Each scalar property reads the TreeNode indexer with a field descriptor from
 * typedRuleSet.Structure, and writes through the two-argument indexer that also passes
 * typedRuleSet.RoleNode. Login is the exception: it maps to the node key instead of a field. Links
 * to roles are reached through child link nodes under the link's Access field, and each result is
 * rewrapped with LinkBetweenAccessAndRole.New or gathered into a LinksBetweenAccessAndRole list.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class Access : __TypedRuleSetObject
    {
        /// <summary>
        /// Casts the base Node back to TreeNode; New constructs an Access only after the Access
        /// type check, so the cast holds for objects built there.
        /// </summary>
        public TreeNode TreeNode { get { return (TreeNode)Node; } }

        /// <summary>
        /// Protected, so code outside the class hierarchy obtains instances through New rather than
        /// calling this directly.
        /// </summary>
        protected Access(TypedRuleSet typedRuleSet, TreeNode accessTreeNode)
          : base(typedRuleSet, accessTreeNode)
        {
        }

        /// <summary>
        /// Factory with three outcomes: a null node returns null, a node that Is the
        /// Structure.Access type returns a new Access, and any other node throws ArgumentException.
        /// Callers that may pass an absent node must therefore handle a null result.
        /// </summary>
        internal static Access New(TypedRuleSet typedRuleSet, TreeNode accessTreeNode)
        {
            if (accessTreeNode == null)
                return null;
            if (accessTreeNode.Is(typedRuleSet.Structure.Access))
                return new Access(typedRuleSet, accessTreeNode);
            throw new ArgumentException("Unexpected type of TreeNode.");
        }

        /// <summary>
        /// The login is the node key rather than a field: the getter throws InvalidCastException if
        /// the key is not a String, and the setter goes through UpdateKey instead of the field
        /// indexer.
        /// </summary>
        public String Login
        {
            get { return (String)TreeNode.Key; }
            set { TreeNode.UpdateKey(value); }
        }
        public Root Root { get { return this.typedRuleSet.Root; } }
        public String Password
        {
            get { return TreeNode[typedRuleSet.Structure.Access__Password]; }
            // Writes pass RoleNode as the second index, as every setter below does, while reads
            // use only the field descriptor.
            set { TreeNode[typedRuleSet.Structure.Access__Password, typedRuleSet.RoleNode] = value; }
        }
        /// <summary>
        /// Stored as a field of its own; nothing here derives it from Login, so assigning Login
        /// leaves this value unchanged.
        /// </summary>
        public String UpperCaseLogin
        {
            get { return TreeNode[typedRuleSet.Structure.Access__UpperCaseLogin]; }
            set { TreeNode[typedRuleSet.Structure.Access__UpperCaseLogin, typedRuleSet.RoleNode] = value; }
        }
        public bool InvalidPassword
        {
            get { return TreeNode[typedRuleSet.Structure.Access__InvalidPassword]; }
            set { TreeNode[typedRuleSet.Structure.Access__InvalidPassword, typedRuleSet.RoleNode] = value; }
        }
        public bool Logged
        {
            get { return TreeNode[typedRuleSet.Structure.Access__Logged]; }
            set { TreeNode[typedRuleSet.Structure.Access__Logged, typedRuleSet.RoleNode] = value; }
        }
        public bool Authorized
        {
            get { return TreeNode[typedRuleSet.Structure.Access__Authorized]; }
            set { TreeNode[typedRuleSet.Structure.Access__Authorized, typedRuleSet.RoleNode] = value; }
        }
        public String DenyingReason
        {
            get { return TreeNode[typedRuleSet.Structure.Access__DenyingReason]; }
            set { TreeNode[typedRuleSet.Structure.Access__DenyingReason, typedRuleSet.RoleNode] = value; }
        }
        public DateTime? GrantedOn
        {
            get { return TreeNode[typedRuleSet.Structure.Access__GrantedOn]; }
            set { TreeNode[typedRuleSet.Structure.Access__GrantedOn, typedRuleSet.RoleNode] = value; }
        }
        public String GuiVersion
        {
            get { return TreeNode[typedRuleSet.Structure.Access__GuiVersion]; }
            set { TreeNode[typedRuleSet.Structure.Access__GuiVersion, typedRuleSet.RoleNode] = value; }
        }
        public String LastUsedIP
        {
            get { return TreeNode[typedRuleSet.Structure.Access__LastUsedIP]; }
            set { TreeNode[typedRuleSet.Structure.Access__LastUsedIP, typedRuleSet.RoleNode] = value; }
        }
        public Int32? LastUsedPort
        {
            get { return TreeNode[typedRuleSet.Structure.Access__LastUsedPort]; }
            set { TreeNode[typedRuleSet.Structure.Access__LastUsedPort, typedRuleSet.RoleNode] = value; }
        }
        public DateTime? LastSessionIn
        {
            get { return TreeNode[typedRuleSet.Structure.Access__LastSessionIn]; }
            set { TreeNode[typedRuleSet.Structure.Access__LastSessionIn, typedRuleSet.RoleNode] = value; }
        }
        public DateTime? LastSessionOut
        {
            get { return TreeNode[typedRuleSet.Structure.Access__LastSessionOut]; }
            set { TreeNode[typedRuleSet.Structure.Access__LastSessionOut, typedRuleSet.RoleNode] = value; }
        }
        public DateTime? CreationDate
        {
            get { return TreeNode[typedRuleSet.Structure.Access__CreationDate]; }
            set { TreeNode[typedRuleSet.Structure.Access__CreationDate, typedRuleSet.RoleNode] = value; }
        }
        public bool AccessAllAppliRoles
        {
            get { return TreeNode[typedRuleSet.Structure.Access__AccessAllAppliRoles]; }
            set { TreeNode[typedRuleSet.Structure.Access__AccessAllAppliRoles, typedRuleSet.RoleNode] = value; }
        }
        public IpFiltering IpFiltering
        {
            get
            {
                // The field yields a node, which is rewrapped through IpFiltering.New on every
                // read.
                var treeNode = TreeNode[typedRuleSet.Structure.Access__IpFiltering];
                return IpFiltering.New(typedRuleSet, treeNode);
            }
            // A null value stores null in the field; otherwise the wrapper's Node is cast to
            // TreeNode and stored, so a wrapper whose Node is not a TreeNode throws
            // InvalidCastException.
            set { TreeNode[typedRuleSet.Structure.Access__IpFiltering, typedRuleSet.RoleNode] = (value == null) ? null : (TreeNode)value.Node; }
        }
        public bool Anonymous
        {
            get { return TreeNode[typedRuleSet.Structure.Access__Anonymous]; }
            set { TreeNode[typedRuleSet.Structure.Access__Anonymous, typedRuleSet.RoleNode] = value; }
        }

        public LinkBetweenAccessAndRole LinkBetweenAccessAndRole(Role role)
        {
            // Asks Node.Child for the child under the link's Access field, passing role.Node as
            // the other key; role is dereferenced first, so a null role throws
            // NullReferenceException.
            LinkNode linkNode = Node.Child(typedRuleSet.Structure.LinkBetweenAccessAndRole__Access, role.Node);

            var linkBetweenAccessAndRole = global::Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(typedRuleSet, linkNode);
            return linkBetweenAccessAndRole;
        }

        public LinksBetweenAccessAndRole LinksBetweenAccessAndRole
        {
            get
            {
                // A fresh local list is filled from the current children on each read, so links
                // inserted later do not show up in a list already returned.
                var linkBetweenAccessAndRole_s = new List<LinkBetweenAccessAndRole>();

                foreach (LinkNode treeNode in Node.Children(typedRuleSet.Structure.LinkBetweenAccessAndRole__Access))
                    linkBetweenAccessAndRole_s.Add(global::Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(typedRuleSet, treeNode));

                return new LinksBetweenAccessAndRole(typedRuleSet, linkBetweenAccessAndRole_s);
            }
        }

        public LinkBetweenAccessAndRole InsertLinkBetweenAccessAndRole(Role role)
        {
            LinkNode linkNode;
            // Inserts a new child of type LinkBetweenAccessAndRole under this node through the
            // link's Access field, passing role.Node in the node array for the new link; the
            // returned node is wrapped the same way lookups are.
            linkNode = Node.InsertChild(typedRuleSet.Structure.LinkBetweenAccessAndRole, typedRuleSet.Structure.LinkBetweenAccessAndRole__Access, new Node[] { role.Node });

            return global::Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(typedRuleSet, linkNode);
        }
    }
}
