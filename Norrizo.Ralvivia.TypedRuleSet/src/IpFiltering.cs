using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using IpFilteringTreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// This IpFiltering class contains all information about IpFiltering.
    /// An IpFiltering is associated with a TreeNode from the WritableNodeSet.
    /// </summary>
    public class IpFiltering : __TypedRuleSetObject
    {
        // Explicit
        /// <summary>
        /// The unique reference to the TreeNode.
        /// </summary>
        public IpFilteringTreeNode TreeNode
        {
            get
            {
                // The cast assumes the base Node is a TreeNode; New only accepts a TreeNode, so it
                // holds for instances made there.
                return (IpFilteringTreeNode)Node;
            }
        }

        // Slave Constructor
        /// <summary>
        /// The constructor which creates a IpFiltering instance associated with a TreeNode from the ipFiltering WritableNode set.
        /// Connect the fields of the IpFiltering.
        /// </summary>
        /// <param name="typedRuleSet">
        /// The TypedRuleSet in which the IpFiltering is defined.
        /// </param>
        /// <param name="ipFilteringTreeNode">
        /// The TreeNode in the ipFiltering WritableNode set.
        /// </param>
        protected IpFiltering(TypedRuleSet typedRuleSet, IpFilteringTreeNode ipFilteringTreeNode)
            : base(typedRuleSet, ipFilteringTreeNode)
        {
        }

        // Slave NotifyNew
        internal static IpFiltering New(TypedRuleSet typedRuleSet, IpFilteringTreeNode ipFilteringTreeNode)
        {
            // A missing node yields null rather than an error, so callers get null for an absent
            // child.
            if (ipFilteringTreeNode == null) return null;
            // Only a node of the IpFiltering kind is wrapped; any other kind throws instead of
            // producing a wrong wrapper.
            if (ipFilteringTreeNode.Is(typedRuleSet.Structure.IpFiltering))
                return new IpFiltering(typedRuleSet, ipFilteringTreeNode);
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }
        // Slave Our Properties

        // OnlyNodeBound
        /// <summary>
        /// The string value of the Code
        /// </summary>
        public string Code
        {
            get
            {
                // The code is stored as the node key, so this cast fails if the key holds
                // something other than a string.
                return (string)TreeNode.Key;
            }
            set
            {
                // Changing the code rewrites the node key rather than a separate value.
                TreeNode.UpdateKey((object)value);
            }
        }


        // Slave Playing Role
        // Slave Playing Oneormany

        // Explicit

        // Playing to One (Explicit DefinePlayingOneormany)
        /// <summary>
        /// The TreeState corresponding to the IpFiltering.Root PlayingOneormany relation in which a IpFiltering plays the "" role.
        /// With this property you may navigate the TreeState and get the linked Root instance by the TreeStates (Validate) function.
        /// Set property :
        /// If the value is not null, then the state is added to the treestate : state.AddObject(null,value.AsInstance());
        /// Else the state is removed from the treestate : state.RemoveObject();
        /// </summary>
        public Root Root
        {
            get
            {
                // Every IpFiltering returns the one Root of its rule set; it is not read from this
                // node.
                return typedRuleSet.Root;
            }
            // Set property is not generated because, PlayingOneormany relation 'Root' is Non-Updatable.
        }
        // Playing to Many (Explicit DefinePlayingOneormany)
        /// <summary>
        /// Returns the Ip which plays the 'ip' role in the ip order collection of the IpFiltering PlayingOneormany relation.
        /// </summary>
        public Ip Ip(int rank)
        {
            // Rank counts all children in the ip collection, whatever their kind, so the same rank
            // is shared by addresses, ranges and subnets.
            IpFilteringTreeNode _ip = Node.Child(typedRuleSet.Structure.Ip, rank);
            return Norrizo.Ralvivia.TypedRuleSet.Ip.New(typedRuleSet, _ip);
        }
        /// <summary>
        /// Returns an enumeration of Ips which is sorted in the implicit collection order.
        /// </summary>
        public Ips Ips
        {
            get
            {
                var _ips = new List<Ip>();
                // A new list is built on every read, so the result is a snapshot and later edits
                // to the tree do not show in it.
                foreach (IpFilteringTreeNode _ip in Node.Children(typedRuleSet.Structure.Ip))
                    _ips.Add(Norrizo.Ralvivia.TypedRuleSet.Ip.New(typedRuleSet, _ip));
                return new Ips(typedRuleSet, _ips);
            }
        }
        /// <summary>
        /// Returns the IpAddress which plays the 'ip' role in the ip order collection of the IpFiltering PlayingOneormany relation.
        /// </summary>
        public IpAddress IpAddress(int rank)
        {
            // Rank indexes the whole ip collection, so a rank holding a range or subnet returns
            // null here rather than the next address.
            IpFilteringTreeNode _ipAddress = Node.Child(typedRuleSet.Structure.Ip, rank);
            if (_ipAddress != null && _ipAddress.Is(typedRuleSet.Structure.IpAddress))
            {
                return Norrizo.Ralvivia.TypedRuleSet.IpAddress.New(typedRuleSet, _ipAddress);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns an enumeration of IpAddresses which is sorted in the implicit collection order.
        /// </summary>
        public IpAddresses IpAddresses
        {
            get
            {
                var _ipAddresses = new List<IpAddress>();
                // Children of other ip kinds are skipped, so positions in this list differ from
                // ranks in the ip collection.
                foreach (IpFilteringTreeNode _ip in Node.Children(typedRuleSet.Structure.Ip))
                {   if (_ip.Is(typedRuleSet.Structure.IpAddress))
                    { _ipAddresses.Add(Norrizo.Ralvivia.TypedRuleSet.IpAddress.New(typedRuleSet, _ip)); }
                }
                return new IpAddresses(typedRuleSet, _ipAddresses);
            }
        }
        /// <summary>
        /// Creates a new IpAddress as a last element in the ip collection.
        /// Returns the created TreeNode as an IpAddress.
        /// </summary>
        public IpAddress InsertIpAddress()
        {
            // The new child is appended at the end of the ip collection with no key, so its rank
            // equals the previous count of ip children.
            IpFilteringTreeNode _ipAddress = Node.InsertChild(typedRuleSet.Structure.IpAddress, null);
            return Norrizo.Ralvivia.TypedRuleSet.IpAddress.New(typedRuleSet, _ipAddress);
        }
        /// <summary>
        /// Returns the IpRange which plays the 'ip' role in the ip order collection of the IpFiltering PlayingOneormany relation.
        /// </summary>
        public IpRange IpRange(int rank)
        {
            IpFilteringTreeNode _ipRange = Node.Child(typedRuleSet.Structure.Ip, rank);
            // Null is returned both when the rank is empty and when it holds another ip kind;
            // callers cannot tell the two apart.
            if (_ipRange != null && _ipRange.Is(typedRuleSet.Structure.IpRange))
            {
                return Norrizo.Ralvivia.TypedRuleSet.IpRange.New(typedRuleSet, _ipRange);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns an enumeration of IpRanges which is sorted in the implicit collection order.
        /// </summary>
        public IpRanges IpRanges
        {
            get
            {
                var _ipRanges = new List<IpRange>();
                // Only ranges are kept; the list keeps the order of the ip collection but not its
                // ranks.
                foreach (IpFilteringTreeNode _ip in Node.Children(typedRuleSet.Structure.Ip))
                {   if (_ip.Is(typedRuleSet.Structure.IpRange))
                    { _ipRanges.Add(Norrizo.Ralvivia.TypedRuleSet.IpRange.New(typedRuleSet, _ip)); }
                }
                return new IpRanges(typedRuleSet, _ipRanges);
            }
        }
        /// <summary>
        /// Creates a new IpRange as a last element in the ip collection.
        /// Returns the created TreeNode as an IpRange.
        /// </summary>
        public IpRange InsertIpRange()
        {
            // Appended with no key at the end of the ip collection, after any addresses or subnets
            // already there.
            IpFilteringTreeNode _ipRange = Node.InsertChild(typedRuleSet.Structure.IpRange, null);
            return Norrizo.Ralvivia.TypedRuleSet.IpRange.New(typedRuleSet, _ipRange);
        }
        /// <summary>
        /// Returns the IpSubnet which plays the 'ip' role in the ip order collection of the IpFiltering PlayingOneormany relation.
        /// </summary>
        public IpSubnet IpSubnet(int rank)
        {
            IpFilteringTreeNode _ipSubnet = Node.Child(typedRuleSet.Structure.Ip, rank);
            // A rank holding an address or a range gives null here.
            if (_ipSubnet != null && _ipSubnet.Is(typedRuleSet.Structure.IpSubnet))
            {
                return Norrizo.Ralvivia.TypedRuleSet.IpSubnet.New(typedRuleSet, _ipSubnet);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns an enumeration of IpSubnets which is sorted in the implicit collection order.
        /// </summary>
        public IpSubnets IpSubnets
        {
            get
            {
                var _ipSubnets = new List<IpSubnet>();
                // Only subnets are kept, in collection order.
                foreach (IpFilteringTreeNode _ip in Node.Children(typedRuleSet.Structure.Ip))
                {   if (_ip.Is(typedRuleSet.Structure.IpSubnet))
                    { _ipSubnets.Add(Norrizo.Ralvivia.TypedRuleSet.IpSubnet.New(typedRuleSet, _ip)); }
                }
                return new IpSubnets(typedRuleSet, _ipSubnets);
            }
        }
        /// <summary>
        /// Creates a new IpSubnet as a last element in the ip collection.
        /// Returns the created TreeNode as an IpSubnet.
        /// </summary>
        public IpSubnet InsertIpSubnet()
        {
            // Appended last with no key, sharing the rank sequence with addresses and ranges.
            IpFilteringTreeNode _ipSubnet = Node.InsertChild(typedRuleSet.Structure.IpSubnet, null);
            return Norrizo.Ralvivia.TypedRuleSet.IpSubnet.New(typedRuleSet, _ipSubnet);
        }
        // Playing in a exactlyOne relation
        // Playing in a Partition
        // Playing in a ExactlyOneSubset
        // Playing to Many (Explicit DefinePlayingOneormany)
        /// <summary>
        /// Returns an enumeration of Accesses which is sorted in the implicit collection order.
        /// </summary>
        public Accesses Accesses
        {
            get
            {
                // Accesses are read from the Access__IpFiltering children of this node, not from
                // the ip collection.
                return new Accesses(typedRuleSet, Accesses_Convert(Node.Children(typedRuleSet.Structure.Access__IpFiltering)));
            }
        }
        /// <summary>
        /// This function converts a collection of XxxTreeNode (ie. AST.WritableNodeSet.TreeNodes) to a collection of
        /// Xxx (ie. AST.XxxSet instances), XxxTreeNode extends WritableNodeSet.Node.
        /// Xx is defined as stateless and playing the Role in a DefinePlayingOneormany.
        /// </summary>
        private List<Access> Accesses_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<Access>();

            // Each child is cast to a TreeNode; Access.New is then expected to reject nodes of
            // another kind.
            foreach (Node node in kindNodes)
            {
                result.Add(Access.New(typedRuleSet, (IpFilteringTreeNode)node));
            }
            return result;
        }
        // Slave Extra Methods
        // Extra
        // Slave Role Players
        // Slave Is-A
        // Forest IpFiltering Inheritance
        // No compartment for this kind
        // OnlyNodeBound Kind
        // TreeNode Kind
        // StatelessObject Role
        // ExplicitNonTransientPlayingOneormany Role
        // Ip Role
        // Slave Detach / Delete
    }
}
