/*
 * Wraps a LinkNode of the rule set's ApplyingOfInheritance kind, or of one of its three derived
 * kinds, as a typed object. Its properties read the node's key nodes and values and wrap them as
 * typed objects. Instances sort by their Rank. The ModeGenesis members look up, list and insert
 * the ModeGenesis children attached to this node through the ModeGenesis__ApplyingOfInheritance
 * role.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Application of inheritance.
    /// </summary>
    public class ApplyingOfInheritance : __TypedRuleSetObject
    #region Comparable
, IComparable
    #endregion Comparable
    {
        #region Constructor and factories
        /// <summary>Backing LinkNode.</summary>
        public LinkNode LinkNode { get { return (LinkNode)Node; } }

        /// <summary>Pseudo-constructor.</summary>
        protected ApplyingOfInheritance(TypedRuleSet typedRuleSet, LinkNode applyingOfInheritanceLinkNode)
            : base(typedRuleSet, (Node)applyingOfInheritanceLinkNode)
        {
        }

        /// <summary>Factory.</summary>
        internal static new ApplyingOfInheritance New(TypedRuleSet typedRuleSet, LinkNode applyingOfInheritanceLinkNode)
        {
            // A null node yields a null wrapper instead of an exception, so callers get null when
            // a link is absent.
            if ((Node)applyingOfInheritanceLinkNode == null)
            {
                return null;
            }
            else if (((Node)applyingOfInheritanceLinkNode).Is((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.ApplyingOfInheritance_Tree))
            {
                // The three derived kinds are tested before the plain ApplyingOfInheritance kind,
                // so the node gets the wrapper of the first kind it passes. Only a node that
                // passes none of the four tests reaches the ArgumentException.
                return ApplyingOfInheritance_Tree.New(typedRuleSet, (LinkNode)applyingOfInheritanceLinkNode);
            }
            else if (((Node)applyingOfInheritanceLinkNode).Is((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly))
            {
                return ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, (LinkNode)applyingOfInheritanceLinkNode);
            }
            else if (((Node)applyingOfInheritanceLinkNode).Is((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly))
            {
                return ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, (LinkNode)applyingOfInheritanceLinkNode);
            }
            else if (((Node)applyingOfInheritanceLinkNode).Is((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.ApplyingOfInheritance))
            {
                return new ApplyingOfInheritance(typedRuleSet, (LinkNode)applyingOfInheritanceLinkNode);
            }
            else throw new System.ArgumentException("Unexpected type of LinkNode.");
        }
        #endregion Constructor and factories

        #region ApplyingOfInheritance properties
        /// <summary>.</summary>
        public BaseMonoParentKind BaseMonoParentKind
        {
            get
            {
                // Reads the key node stored under the BaseMonoParentKind role and casts it to
                // TreeNode. _InterfaceManager.KindNew then builds the typed kind for it.
                var baseMonoParentKind = (TreeNode)LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
                var result = (BaseMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, baseMonoParentKind);
                return result;
            }
        }

        /// <summary>.</summary>
        public InheritanceLayer InheritanceLayer
        {
            get
            {
                // Resolves the key node for the InheritanceLayer role and wraps it. A new wrapper
                // is built on each read.
                var inheritanceLayerTreeNode = (TreeNode)LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer);
                var result = InheritanceLayer.New(typedRuleSet, inheritanceLayerTreeNode);
                return result;
            }
        }

        /// <summary>.</summary>
        public int Rank
        {
            get
            {
                // Rank is stored as a value on the link node and read on each access, with nothing
                // cached.
                var result = LinkNode[typedRuleSet.Structure.ApplyingOfInheritance__Rank];
                return result;
            }
            set
            {
                // The setter passes typedRuleSet.RoleNode as a second indexer argument along with
                // the Rank role.
                var prop = LinkNode[typedRuleSet.Structure.ApplyingOfInheritance__Rank, typedRuleSet.RoleNode] = value;
            }
        }
        #endregion ApplyingOfInheritance properties

        #region Comparable Interface
        /// <summary>.</summary>
        public int CompareTo(object obj)
        {
            // Ordering compares Rank alone: ranks 2 and 5 return a negative result, so rank 2
            // sorts first. Equal ranks compare as equal.
            if (obj is ApplyingOfInheritance)
            {
                return this.Rank.CompareTo(((ApplyingOfInheritance)obj).Rank);
            }
            else
            {
                // A null argument fails the type test above, so the GetType call here throws
                // NullReferenceException rather than this ArgumentException.
                throw new ArgumentException("Cannot compare a ApplyingOfInheritance with a " + obj.GetType().ToString());
            }
        }
        #endregion Comparable Interface

        #region ModeGeneses from Owns
        /// <summary>Field.</summary>
        public ModeGenesis ModeGenesis(ModeMonoParentKind modeMonoParentKind)
        {
            // Looks up the one child under the ModeGenesis__ApplyingOfInheritance role whose key
            // is the given ModeMonoParentKind's node.
            var linkNode =
                Node.Child(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance
                , new Node[] { modeMonoParentKind.Node });
            var result = global::Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(typedRuleSet, linkNode);
            return result;
        }

        /// <summary>.</summary>
        public ModeGeneses ModeGeneses
        {
            get
            {
                      // Builds a new list and a new ModeGeneses collection on every read, so
                      // changes made later are not reflected in a collection already returned.
                      var set = new List<ModeGenesis>();
                foreach (var childNode in Node.Children(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance))
                {
                    LinkNode linkNode = (LinkNode)childNode;
                    set.Add(global::Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(typedRuleSet, linkNode));
                }
                return new ModeGeneses(typedRuleSet, set);
            }
        }

        /// <summary>Insert.</summary>
        public ModeGenesis InsertModeGenesis(ModeMonoParentKind modeMonoParentKind, ModePrefix modePrefix)
        {
            // Creates a ModeGenesis child keyed by the parent kind's node. Its ModePrefix state
            // points at the prefix's node, or at null when no prefix is given.
            var linkNode =
                Node.InsertChild(typedRuleSet.Structure.ModeGenesis, typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance
                , new Node[] { modeMonoParentKind.Node }
                , new PropertyObject[]
                {
                    new StateNode((Norrizo.Ralvivia.WritableNodeSet.State)this.TypedRuleSet.Structure.ModeGenesis__ModePrefix, (__TypedRuleSetObject)modePrefix == null ? null : ((__TypedRuleSetObject)modePrefix).Node)
                }
                );
            // Wraps the link node returned by InsertChild so the caller gets the typed ModeGenesis
            // for the new child.
            var result = global::Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(typedRuleSet, linkNode);
            return result;
        }
        #endregion ModeGeneses from Owns
    }
}
