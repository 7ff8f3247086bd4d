/*
 * Wraps a LinkNode of the OnlyEvaluator type as a typed object and exposes the evaluators hanging
 * under it. Field evaluators and state evaluators are both stored as children under the same
 * OneToOneAttributeEvaluator__OneToOneEvaluator role. Lookups pick a child by the key node of a
 * field or state, listings filter that role's children by node type, and the insert methods create
 * a keyed child and wrap it. Every wrapper is built through a static New factory that checks the
 * node type before constructing.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>typed accessor LinkNode Kind KernelOnlyEvaluator.</summary>
    public class OnlyEvaluator : OneToOneEvaluator
    {

        /// <summary>Constructor.</summary>
        /// <param name="typedRuleSet">.</param>
        /// <param name="onlyEvaluatorLinkNode">.</param>
        protected OnlyEvaluator(
                    TypedRuleSet typedRuleSet,
                    LinkNode onlyEvaluatorLinkNode)
            : base(typedRuleSet, onlyEvaluatorLinkNode)
        {
        }

        /// <summary>Get a new object.</summary>
        /// <param name="typedRuleSet">.</param>
        /// <param name="onlyEvaluatorLinkNode">.</param>
        /// <returns>.</returns>
        internal static OnlyEvaluator New(
                    TypedRuleSet typedRuleSet,
                    LinkNode onlyEvaluatorLinkNode)
        {
            // A null node gives a null result rather than an exception, so lookups that find
            // nothing pass null through to callers.
            if (onlyEvaluatorLinkNode == null)
            {
                return null;
            }

            else if (onlyEvaluatorLinkNode.Is(typedRuleSet.Structure.OnlyEvaluator))
            {
                // Construction happens only after the node is confirmed to be of the OnlyEvaluator
                // type, so every instance wraps a node of that type.
                return new OnlyEvaluator(typedRuleSet,
                            (LinkNode)onlyEvaluatorLinkNode);
            }

            // Any non-null node of another type is rejected, so callers get either a correctly
            // typed wrapper, null, or this exception.
            throw new ArgumentException("Unexpected type of LinkNode.");
        }

        /// <summary>Gets OnlyEvaluator.OnlyKind.</summary>
        public new OnlyKind OnlyKind
        {
            get
            {
                // Reads the node stored under the OneToOneEvaluator__Kind key and turns it into a
                // Kind object. Nothing is cached, so a new Kind is built on each access.
                TreeNode kindNode = LinkNode.KeyNode(
                            TypedRuleSet.Structure.OneToOneEvaluator__Kind);
                Kind kind = _InterfaceManager.KindNew(TypedRuleSet, kindNode);
                // The cast throws InvalidCastException if the stored kind is not an OnlyKind. It
                // hides the base member with new, so only callers holding this type see the
                // narrower return type.
                return (OnlyKind)kind; 
            }
        }

        /// <summary>Gets OnlyEvaluator.MonoParentKind.</summary>
        public new MonoParentKind MonoParentKind
        {
            get
            {
                // Reads the same kind key as OnlyKind, so both properties describe one stored kind
                // seen as two different types.
                TreeNode kindNode = LinkNode.KeyNode(
                            TypedRuleSet.Structure.OneToOneEvaluator__Kind);
                Kind kind = _InterfaceManager.KindNew(TypedRuleSet, kindNode);
                // Throws InvalidCastException when the stored kind is not a MonoParentKind.
                return (MonoParentKind)kind; 
            }
        }

        /// <summary>Gets the OnlyEvaluator.KernelOnlyFieldEvaluator.</summary>
        /// <param name="field">.</param>
        /// <returns>.</returns>
        public OnlyFieldEvaluator OnlyFieldEvaluator(Field field)
        {
            // Finds the child under the shared role whose key is the field's node.
            LinkNode onlyFieldEvaluatorLinkNode = Node.Child(
                        TypedRuleSet.Structure
                        .OneToOneAttributeEvaluator__OneToOneEvaluator,
                        new Node[] { field.Node });

            // If the lookup yields null, New returns null. If it finds a child of another type,
            // such as a state evaluator, New throws ArgumentException.
            OnlyFieldEvaluator onlyFieldEvaluator
                        = Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New(TypedRuleSet,
                        onlyFieldEvaluatorLinkNode);

            return onlyFieldEvaluator;
        }


        /// <summary>Gets the OnlyEvaluator.KernelOnlyFieldEvaluator collection.</summary>
        public OnlyFieldEvaluators OnlyFieldEvaluators
        {
            get
            {
                // Starts empty, so a node with no matching children yields an empty collection.
                List<OnlyFieldEvaluator> list = new List<OnlyFieldEvaluator>();
                foreach (LinkNode linkNode
                            in Node.Children(TypedRuleSet.Structure
                                    .OneToOneAttributeEvaluator__OneToOneEvaluator))
                {
                    // The role also holds state evaluators, so children are filtered by type. For
                    // example, with one field evaluator and one state evaluator under the role,
                    // this list gets one entry.
                    if (linkNode.Is(TypedRuleSet.Structure.OnlyFieldEvaluator))
                    {
                        list.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New(TypedRuleSet, linkNode));
                    }
                }

                return new OnlyFieldEvaluators(TypedRuleSet, list);
            }
        }


        /// <summary>Add a link and an object of the OnlyEvaluator.OnlyFieldEvaluator.</summary>
        /// <param name="attribute">.</param>
        /// <param name="fieldValue">.</param>
        /// <returns>.</returns>
        public OnlyFieldEvaluator InsertOnlyFieldEvaluator(
                    Attribute attribute,
                    string fieldValue)
        {
            // Creates an OnlyFieldEvaluator child under the shared role, keyed by the attribute's
            // node, with one FieldValue property that holds fieldValue.
            LinkNode onlyFieldEvaluatorLinkNode = this.Node.InsertChild(
                        this.TypedRuleSet.Structure.OnlyFieldEvaluator,
                        this.TypedRuleSet.Structure
                        .OneToOneAttributeEvaluator__OneToOneEvaluator,
                        new Node[] { attribute.Node },
                        new PropertyObject[]
                        {
                            new FieldValue(this.TypedRuleSet.Structure
                                .OneToOneFieldEvaluator__FieldValue, fieldValue ),
                        });

            // Wraps the new child through New, which checks its type again.
            return Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New(TypedRuleSet, onlyFieldEvaluatorLinkNode);
        }

        /// <summary>Gets the OnlyEvaluator.KernelOnlyStateEvaluator.</summary>
        /// <param name="state">.</param>
        /// <returns>.</returns>
        public OnlyStateEvaluator OnlyStateEvaluator(State state)
        {
            // Same keyed lookup as OnlyFieldEvaluator, keyed here by the state's node.
            LinkNode onlyStateEvaluatorLinkNode = Node.Child(
                        TypedRuleSet.Structure
                        .OneToOneAttributeEvaluator__OneToOneEvaluator,
                        new Node[] { state.Node });

            // Returns null when nothing is found and throws when the keyed child is not a state
            // evaluator.
            OnlyStateEvaluator onlyStateEvaluator
                        = Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(TypedRuleSet,
                        onlyStateEvaluatorLinkNode);

            return onlyStateEvaluator;
        }


        /// <summary>Gets the OnlyEvaluator.KernelOnlyStateEvaluator collection.</summary>
        public OnlyStateEvaluators OnlyStateEvaluators
        {
            get
            {
                List<OnlyStateEvaluator> list = new List<OnlyStateEvaluator>();
                foreach (LinkNode linkNode
                            in Node.Children(TypedRuleSet.Structure
                                    .OneToOneAttributeEvaluator__OneToOneEvaluator))
                {
                    // Keeps only state evaluators from the shared role and skips field evaluators.
                    if (linkNode.Is(TypedRuleSet.Structure.OnlyStateEvaluator))
                    {
                        list.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(TypedRuleSet, linkNode));
                    }
                }

                return new OnlyStateEvaluators(TypedRuleSet, list);
            }
        }


        /// <summary>Add a link and an object of the OnlyEvaluator.OnlyStateEvaluator.</summary>
        /// <param name="attribute">.</param>
        /// <param name="stateParentNode">.</param>
        /// <returns>.</returns>
        public OnlyStateEvaluator InsertOnlyStateEvaluator(
                    Attribute attribute,
                    string stateParentNode)
        {
            // The stateParentNode string is stored as a FieldValue property object under the
            // OneToOneStateEvaluator__StateParentNode key, keyed by the attribute's node.
            LinkNode onlyStateEvaluatorLinkNode = this.Node.InsertChild(
                        this.TypedRuleSet.Structure.OnlyStateEvaluator,
                        this.TypedRuleSet.Structure
                        .OneToOneAttributeEvaluator__OneToOneEvaluator,
                        new Node[] { attribute.Node },
                        new PropertyObject[]
                        {
                            new FieldValue(this.TypedRuleSet.Structure
                                .OneToOneStateEvaluator__StateParentNode, stateParentNode ),
                        });

            // Returns the newly inserted child wrapped as an OnlyStateEvaluator.
            return Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(TypedRuleSet, onlyStateEvaluatorLinkNode);
        }
    }
}
