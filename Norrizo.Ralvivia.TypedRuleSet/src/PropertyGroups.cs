/*
 * Wraps a list of PropertyGroup items bound to one typedRuleSet and exposes what those groups hold
 * as typed collections. Kinds and Configs read one reference from each group. Every other property
 * walks each group's tree node, takes the children whose type matches the matching entry of
 * typedRuleSet.Structure, and wraps each child through that type's static New method. Results are
 * built afresh on each access rather than cached, so a repeated read redoes the walk and creates
 * new wrapper objects. Order follows the groups first, then each group's children as Children
 * yields them.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region PropertyGroup view

    /// <summary>
    /// This class defines how to handle the PropertyGroup tree of the RuleSet.
    /// </summary>
    public class PropertyGroups : __TypedRuleSetObjectList<PropertyGroup>
    {
        #region intializer

        /// <summary>
        /// Both constructors only pass the typedRuleSet and source items to the base list; one
        /// takes a UniqueLinkedList and the other a List.
        /// </summary>
        internal PropertyGroups(TypedRuleSet typedRuleSet, UniqueLinkedList<PropertyGroup> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }

        internal PropertyGroups(TypedRuleSet typedRuleSet, List<PropertyGroup> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }

        #endregion

        /// <summary>
        /// One Kind per group is passed to Add in list order, and an empty list yields an empty
        /// Kinds.
        /// </summary>
        public Kinds Kinds
        {
            get
            {
                UniqueLinkedList<Kind> sVector = new UniqueLinkedList<Kind>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    sVector.Add(propertyGroup.Kind);
                }

                return new Kinds(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Same shape as Kinds: each group's Config reference goes to Add, with no tree walk.
        /// </summary>
        public Configs Configs
        {
            get
            {
                UniqueLinkedList<Config> sVector = new UniqueLinkedList<Config>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    sVector.Add(propertyGroup.Config);
                }

                return new Configs(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Nested walk: for a group A with two Property children and a group B with one, Add is
        /// called three times, first for A's two children and then for B's. Groups with no Property
        /// children add nothing.
        /// </summary>
        public Properties Properties
        {
            get
            {
                UniqueLinkedList<Property> sVector = new UniqueLinkedList<Property>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    // Children is filtered by the Property structure type, so other children of
                    // the group, such as Attribute or Field nodes, are left out here.
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.Property))
                    {
                        // Property.New wraps the raw node for this typedRuleSet, and a new wrapper
                        // is made for each child on each access.
                        sVector.Add(Property.New(typedRuleSet, node));
                    }
                }

                return new Properties(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Same nested walk as Properties, filtered by Structure.Attribute, with each matching
        /// child wrapped by Attribute.New.
        /// </summary>
        public Attributes Attributes
        {
            get
            {
                UniqueLinkedList<Attribute> sVector = new UniqueLinkedList<Attribute>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.Attribute))
                    {
                        sVector.Add(Attribute.New(typedRuleSet, node));
                    }
                }

                return new Attributes(typedRuleSet, sVector);
            }
        }


        /// <summary>
        /// Only children matching typedRuleSet.Structure.Field are taken. The typed field
        /// properties below each filter on their own structure type, so each returns the children
        /// of its own type.
        /// </summary>
        public Fields Fields
        {
            get
            {
                UniqueLinkedList<Field> sVector = new UniqueLinkedList<Field>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.Field))
                    {
                        sVector.Add(Field.New(typedRuleSet, node));
                    }
                }

                return new Fields(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// The structure type given to Children and the factory that wraps the node are paired,
        /// here Structure.StringField with StringField.New. Any new property added to this class
        /// needs the same pairing.
        /// </summary>
        public StringFields StringFields
        {
            get
            {
                UniqueLinkedList<StringField> sVector = new UniqueLinkedList<StringField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.StringField))
                    {
                        sVector.Add(StringField.New(typedRuleSet, node));
                    }
                }

                return new StringFields(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Same walk, keyed on Structure.BoolField. A group's children of any other type add
        /// nothing here.
        /// </summary>
        public BoolFields BoolFields
        {
            get
            {
                UniqueLinkedList<BoolField> sVector = new UniqueLinkedList<BoolField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.BoolField))
                    {
                        sVector.Add(BoolField.New(typedRuleSet, node));
                    }
                }

                return new BoolFields(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// IntField children are wrapped one by one, so a group with no IntField children adds
        /// nothing, and the result can be empty even when the list is not.
        /// </summary>
        public IntFields IntFields
        {
            get
            {
                UniqueLinkedList<IntField> sVector = new UniqueLinkedList<IntField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.IntField))
                    {
                        sVector.Add(IntField.New(typedRuleSet, node));
                    }
                }

                return new IntFields(typedRuleSet, sVector);
            }
        }

        public DoubleFields DoubleFields
        {
            get
            {
                UniqueLinkedList<DoubleField> sVector = new UniqueLinkedList<DoubleField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.DoubleField))
                    {
                        sVector.Add(DoubleField.New(typedRuleSet, node));
                    }
                }

                return new DoubleFields(typedRuleSet, sVector);
            }
        }

        public DecimalFields DecimalFields
        {
            get
            {
                UniqueLinkedList<DecimalField> sVector = new UniqueLinkedList<DecimalField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.DecimalField))
                    {
                        sVector.Add(DecimalField.New(typedRuleSet, node));
                    }
                }

                return new DecimalFields(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Result order is group order first, then child order within each group, as for every walk
        /// in this class.
        /// </summary>
        public DateTimeFields DateTimeFields
        {
            get
            {
                UniqueLinkedList<DateTimeField> sVector = new UniqueLinkedList<DateTimeField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.DateTimeField))
                    {
                        sVector.Add(DateTimeField.New(typedRuleSet, node));
                    }
                }

                return new DateTimeFields(typedRuleSet, sVector);
            }
        }

        public RankFields RankFields
        {
            get
            {
                UniqueLinkedList<RankField> sVector = new UniqueLinkedList<RankField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.RankField))
                    {
                        sVector.Add(RankField.New(typedRuleSet, node));
                    }
                }

                return new RankFields(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// IconFields and ImageFields use separate structure types, so each reads its own set of
        /// children under the same groups.
        /// </summary>
        public IconFields IconFields
        {
            get
            {
                UniqueLinkedList<IconField> sVector = new UniqueLinkedList<IconField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.IconField))
                    {
                        sVector.Add(IconField.New(typedRuleSet, node));
                    }
                }

                return new IconFields(typedRuleSet, sVector);
            }
        }

        public ImageFields ImageFields
        {
            get
            {
                UniqueLinkedList<ImageField> sVector = new UniqueLinkedList<ImageField>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.ImageField))
                    {
                        sVector.Add(ImageField.New(typedRuleSet, node));
                    }
                }

                return new ImageFields(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// With no groups the outer loop never runs, and an empty States bound to typedRuleSet is
        /// returned.
        /// </summary>
        public States States
        {
            get
            {
                UniqueLinkedList<State> sVector = new UniqueLinkedList<State>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.State))
                    {
                        sVector.Add(State.New(typedRuleSet, node));
                    }
                }

                return new States(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Each access re-reads the tree, so a Trigger child added under a group after an earlier
        /// read shows up on the next read.
        /// </summary>
        public Triggers Triggers
        {
            get
            {
                UniqueLinkedList<Trigger> sVector = new UniqueLinkedList<Trigger>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.Trigger))
                    {
                        sVector.Add(Trigger.New(typedRuleSet, node));
                    }
                }

                return new Triggers(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// GetterExpression children are found by their own structure type and wrapped with
        /// GetterExpression.New, in the same group-then-child order.
        /// </summary>
        public GetterExpressions GetterExpressions
        {
            get
            {
                UniqueLinkedList<GetterExpression> sVector = new UniqueLinkedList<GetterExpression>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.GetterExpression))
                    {
                        sVector.Add(GetterExpression.New(typedRuleSet, node));
                    }
                }

                return new GetterExpressions(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// NodeGetters, SingleNodeGetters and NodeListGetters are each filtered by their own
        /// structure type, so each reads a separate child set.
        /// </summary>
        public NodeGetters NodeGetters
        {
            get
            {
                UniqueLinkedList<NodeGetter> sVector = new UniqueLinkedList<NodeGetter>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.NodeGetter))
                    {
                        sVector.Add(NodeGetter.New(typedRuleSet, node));
                    }
                }

                return new NodeGetters(typedRuleSet, sVector);
            }
        }

        public SingleNodeGetters SingleNodeGetters
        {
            get
            {
                UniqueLinkedList<SingleNodeGetter> sVector = new UniqueLinkedList<SingleNodeGetter>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.SingleNodeGetter))
                    {
                        sVector.Add(SingleNodeGetter.New(typedRuleSet, node));
                    }
                }

                return new SingleNodeGetters(typedRuleSet, sVector);
            }
        }

        public NodeListGetters NodeListGetters
        {
            get
            {
                UniqueLinkedList<NodeListGetter> sVector = new UniqueLinkedList<NodeListGetter>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.NodeListGetter))
                    {
                        sVector.Add(NodeListGetter.New(typedRuleSet, node));
                    }
                }

                return new NodeListGetters(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// DataTypeGetters are collected here by walking child nodes.
        /// StateColumns.SortByDataTypeGetters returns the same collection type, but from one
        /// reference per column rather than a child walk.
        /// </summary>
        public DataTypeGetters DataTypeGetters
        {
            get
            {
                UniqueLinkedList<DataTypeGetter> sVector = new UniqueLinkedList<DataTypeGetter>();
                foreach (PropertyGroup propertyGroup in this)
                {
                    foreach (TreeNode node in propertyGroup.Node.Children(typedRuleSet.Structure.DataTypeGetter))
                    {
                        sVector.Add(DataTypeGetter.New(typedRuleSet, node));
                    }
                }

                return new DataTypeGetters(typedRuleSet, sVector);
            }
        }
    }

    #endregion
 }
