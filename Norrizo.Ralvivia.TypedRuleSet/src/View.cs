using Norrizo.Ralvivia.WritableNodeSet;
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// The class View is the base class for all types of views of WSNodes and WSLinks.
    /// </summary>
    public class View : __TypedRuleSetObject
    {
        /// <summary>
        /// Typed access to the wrapped node. All reads and writes below go through it.
        /// </summary>
        public LinkNode LinkNode 
        {
            // The cast holds because the only constructor accepts a LinkNode.
            get {return (LinkNode)this.Node;}
        }
        /// <summary>
        /// The constructor takes a LinkNode, so Node always holds a LinkNode. The cast in the
        /// LinkNode property relies on this.
        /// </summary>
        protected View(TypedRuleSet typedRuleSet, LinkNode viewLinkNode)
            :
            base(typedRuleSet, viewLinkNode)
        {}

        /// <summary>
        /// Dispatches to the wrapper for the node's kind. The specific kinds (TreeView, OnlyView,
        /// LinkView, HeapView) are tested before Structure.View. If Is also matches base kinds,
        /// moving the View test up would turn every subtype into a plain View.
        /// </summary>
        internal static View New(TypedRuleSet typedRuleSet, LinkNode viewLinkNode)
        {
            // A missing view node yields null rather than an exception, so callers reading an
            // unset reference get null back.
            if(viewLinkNode == null)
            {
                return null;
            }
            else if(viewLinkNode.Is(typedRuleSet.Structure.TreeView))
            {
                return TreeView.New(typedRuleSet, viewLinkNode);
            }
            else if(viewLinkNode.Is(typedRuleSet.Structure.OnlyView))
            {
                return OnlyView.New(typedRuleSet, viewLinkNode);
            }
            else if(viewLinkNode.Is(typedRuleSet.Structure.LinkView))
            {
                return LinkView.New(typedRuleSet, viewLinkNode);
            }
            else if(viewLinkNode.Is(typedRuleSet.Structure.HeapView))
            {
                return HeapView.New(typedRuleSet, viewLinkNode);
            }
            else if(viewLinkNode.Is(typedRuleSet.Structure.View))
            {
                // A plain View is built only when none of the subtype tests matched. A node that
                // is not a View at all ends in the ArgumentException below.
                return new View(typedRuleSet, viewLinkNode);
            }
            else throw new System.ArgumentException("Unexpected type of LinkNode.");
        }
        /// <summary>
        /// The View that is applied in this View.
        /// </summary>
        public WayVertex WayVertex
        {
            get
            {
                // Reads the node stored under the WayVertex key. VertexNew builds the wrapper, and
                // the result is cast to WayVertex.
                TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
                return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            }
        }
        /// <summary>
        /// Determines which subtype of View this View is.
        /// </summary>
        public Kind Kind
        {
            get
            {
                // Kind is derived from the stored key node. It is not the CLR type of this
                // wrapper, which New chooses from node.Is tests.
                TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__Kind);
                return _InterfaceManager.KindNew(typedRuleSet, node);
            }
        }
        /// <summary>
        /// If True it is expressed in the output view that users do not have write permissions to the WSNode. This does not secure against write operations in general. Can also be set to False to override the value of WayVertex.
        /// </summary>
        public bool? ReadOnly
        {
            // A nullable result keeps "not set" (null) apart from an explicit False. The summary
            // says an explicit False overrides WayVertex, so null and False mean different things
            // here.
            get {return (bool?)LinkNode[typedRuleSet.Structure.View__ReadOnly];}
            // Writes pass typedRuleSet.RoleNode to the indexer, but reads do not. Every setter in
            // this class follows the same pattern, so a write is made in the context of the rule
            // set's current role.
            set {LinkNode[typedRuleSet.Structure.View__ReadOnly, typedRuleSet.RoleNode] = value;}
        }

        /// <summary>
        /// Perform the operation CreateDefaultColumns. No specific behavior has been defined so far for this operation in the language.
        /// </summary>
        public void CreateDefaultColumnsClick(params string[] parameters)
        {
            // The operation is triggered on the node itself, and the caller's parameters are
            // forwarded unchanged together with the role node. Any effect is decided by the node
            // set, not by this wrapper.
            LinkNode.Click(typedRuleSet.Structure.View__CreateDefaultColumns, parameters, typedRuleSet.RoleNode);
        }

        /// <summary>
        /// Perform the operation RemoveAllExistingColumns. No specific behavior has been defined so far for this operation in the language.
        /// </summary>
        public void RemoveAllExistingColumnsClick(params string[] parameters)
        {
            // Same mechanism as CreateDefaultColumnsClick, using the RemoveAllExistingColumns
            // operation key.
            LinkNode.Click(typedRuleSet.Structure.View__RemoveAllExistingColumns, parameters, typedRuleSet.RoleNode);
        }
        /// <summary>
        /// If this attribute is set, it is used to display the label of the View. In this way it is possible to display another label for an attribute with the same name in different views.
        /// </summary>
        public string AlternativeName
        {
            get {return (string)LinkNode[typedRuleSet.Structure.View__AlternativeName];}
            set {LinkNode[typedRuleSet.Structure.View__AlternativeName, typedRuleSet.RoleNode] = value;}
        }
        /// <summary>
        /// If column AlternativeName is set, it is used to display the header of the column that displays the property. If column AlternativeName is left empty, AlternativeHeader is used as the AlternativeName.
        /// </summary>
        public string AlternativeHeader
        {
            get {return (string)LinkNode[typedRuleSet.Structure.View__AlternativeHeader];}
            set {LinkNode[typedRuleSet.Structure.View__AlternativeHeader, typedRuleSet.RoleNode] = value;}
        }
        /// <summary>
        /// If a property expression is specified here, it is used for determining the Icon for each displayed node of the class. The expression is evaluated on the corresponding stand-alone node (GWC or link node). This is a standard property expression and should return (a) an integer or (b) a Icon node.	Returning an integer #i has the meaning that the i:th Icon of the type is 
        ///used. E.g. -1 means the standard Icon.
        /// </summary>
        public Icon AlternativeNodeIcon
        {
            // The stored raw value is handed to Icon.New. The wrapper is rebuilt on every read, so
            // two reads give two wrapper instances for the same node.
            get {return Icon.New(typedRuleSet, LinkNode[typedRuleSet.Structure.View__AlternativeNodeIcon]);}
            // Null clears the stored reference. Otherwise the wrapped node is stored, not the
            // wrapper object, so only value.Node matters to the model.
            set {if(value == null) {LinkNode[typedRuleSet.Structure.View__AlternativeNodeIcon, typedRuleSet.RoleNode] = null;} else {LinkNode[typedRuleSet.Structure.View__AlternativeNodeIcon, typedRuleSet.RoleNode] = value.Node;}}
        }
        /// <summary>
        /// Alternative content of the label of designated node.
        /// </summary>
        public string AlternativeNodeLabel
        {
            get {return (string)LinkNode[typedRuleSet.Structure.View__AlternativeNodeLabel];}
            set {LinkNode[typedRuleSet.Structure.View__AlternativeNodeLabel, typedRuleSet.RoleNode] = value;}
        }
        /// <summary>
        /// If a method is specified here, it is used for determining the TextStyle for the label of each displayed node of the class. This is a standard method call evaluated on the corresponding stand-alone node (GWC node or link node). The method should return an integer or a TextStyle value. Returning an integer #i has the meaning that the i:th TextStyle of the type is used (0 is the standard text style).
        /// </summary>
        public TextStyle AlternativeNodeLabelTextStyle
        {
            // Built fresh from the stored value on each read, like AlternativeNodeIcon.
            get {return TextStyle.New(typedRuleSet, LinkNode[typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle]);}
            // Null clears the reference. A non-null style stores its underlying Node.
            set {if(value == null) {LinkNode[typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle, typedRuleSet.RoleNode] = null;} else {LinkNode[typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;}}
        }
        /// <summary>
        /// If a method is specified here, it is used for calculating the tooltip for each displayed node of the class. This is a standard method call evaluated on the corresponding stand-alone node (MonoNode or link node). This method should return a string.
        /// </summary>
        public string AlternativeNodeTooltip
        {
            get {return (string)LinkNode[typedRuleSet.Structure.View__AlternativeNodeTooltip];}
            set {LinkNode[typedRuleSet.Structure.View__AlternativeNodeTooltip, typedRuleSet.RoleNode] = value;}
        }
        /// <summary>
        /// A method call that produces a rich text representation of the designated node or property.
        /// </summary>
        public string AlternativeDescription
        {
            get {return (string)LinkNode[typedRuleSet.Structure.View__AlternativeDescription];}
            set {LinkNode[typedRuleSet.Structure.View__AlternativeDescription, typedRuleSet.RoleNode] = value;}
        }
        /// <summary>
        /// If it is checked, then use the column DefaultCollapsedState to determine if the node in the View should be displayed or not by default. The Collapsed state can be changed by the user during model manipulation. An application can take this into account or skip it.
        /// </summary>
        public bool CollapsedByDefault
        {
            get {return (bool)LinkNode[typedRuleSet.Structure.View__CollapsedByDefault];}
            set {LinkNode[typedRuleSet.Structure.View__CollapsedByDefault, typedRuleSet.RoleNode] = value;}
        }
        /// <summary>
        /// Value for which ViewConditionalNodeIcon to use. 
        /// </summary>
        public ViewConditionalNodeIcon ViewConditionalNodeIcon(int evaluationOrder)
        {
            // evaluationOrder selects a child by its position among ViewConditionalNodeIcon
            // children. Children are kept in insertion order, so 0 is the first one inserted.
            TreeNode node = Node.Child(typedRuleSet.Structure.ViewConditionalNodeIcon, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeIcon.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the ViewConditionalNodeIcon within the scope of this View.
        /// </summary>
        public ViewConditionalNodeIcons ViewConditionalNodeIcons
        {
            get
            {
                // A new list is built on every access. The returned collection is a snapshot, and
                // icons inserted later do not appear in it.
                List<ViewConditionalNodeIcon> instances = new List<ViewConditionalNodeIcon>();
                foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ViewConditionalNodeIcon))
                {
                    instances.Add(Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeIcon.New(typedRuleSet, node));
                }
                return new ViewConditionalNodeIcons(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Creates a ViewConditionalNodeIcon node in the TypedRuleSet scope. The new ViewConditionalNodeIcon node will be positioned last in the collection of ViewConditionalNodeIcon nodes within the scope of this View.
        /// </summary>
        public ViewConditionalNodeIcon InsertViewConditionalNodeIcon(Icon icon)
        {
            // Inserts a plain child, with no link kind passed. The Icon state is supplied in the
            // same call, so the node exists with its icon already set. A null icon stores a null
            // state value.
            TreeNode node = Node.InsertChild(
                typedRuleSet.Structure.ViewConditionalNodeIcon, 
                null, 
                new StateNode(TypedRuleSet.Structure.ViewConditionalNodeIcon__Icon, icon == null ? null : icon.Node) 
            );
            return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeIcon.New(typedRuleSet, node);
        }

        /// <summary>
        /// Value for which ViewConditionalNodeLabelStyle to use. 
        /// </summary>
        public ViewConditionalNodeLabelStyle ViewConditionalNodeLabelStyle(int evaluationOrder)
        {
            // Positional lookup, as for ViewConditionalNodeIcon. The index counts only children of
            // the label-style kind.
            TreeNode node = Node.Child(typedRuleSet.Structure.ViewConditionalNodeLabelStyle, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the ViewConditionalNodeLabelStyle within the scope of this View.
        /// </summary>
        public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles
        {
            get
            {
                // A snapshot like ViewConditionalNodeIcons. Re-read it after inserting.
                List<ViewConditionalNodeLabelStyle> instances = new List<ViewConditionalNodeLabelStyle>();
                foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ViewConditionalNodeLabelStyle))
                {
                    instances.Add(Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle.New(typedRuleSet, node));
                }
                return new ViewConditionalNodeLabelStyles(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Creates a ViewConditionalNodeLabelStyle node in the TypedRuleSet scope. The new ViewConditionalNodeLabelStyle node will be positioned last in the collection of ViewConditionalNodeLabelStyle nodes within the scope of this View.
        /// </summary>
        public ViewConditionalNodeLabelStyle InsertViewConditionalNodeLabelStyle()
        {
            // Created with no initial state. The caller sets the style's values on the returned
            // wrapper.
            TreeNode node = Node.InsertChild(
                typedRuleSet.Structure.ViewConditionalNodeLabelStyle,
                null
            );
            return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle.New(typedRuleSet, node);
        }

        /// <summary>
        /// Property to show in this specific View. If it is missing in the View, the Property is instead identified by the Field with the same identifier as the Property.
        /// </summary>
        public PropertyColumn PropertyColumn(Property property)
        {
            // Looks up the column by the PropertyColumn__View link and the property node at its
            // other end. A property with no column here is passed on to PropertyColumn.New as
            // whatever Child returns.
            LinkNode node = Node.Child(
                typedRuleSet.Structure.PropertyColumn__View, 
                property.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the PropertyColumn within the scope of this View.
        /// </summary>
        public PropertyColumns PropertyColumns
        {
            get
            {
                List<PropertyColumn> instances = new List<PropertyColumn>();
                // Not filtered by kind. Every child on the PropertyColumn__View link is wrapped,
                // including the field, state, trigger and getter columns that the filtered
                // collections below select from the same link.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.PropertyColumn__View))
                {
                    instances.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(typedRuleSet, node));
                }
                return new PropertyColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Creates a PropertyColumn node in the TypedRuleSet scope. The new PropertyColumn node will be positioned last in the collection of PropertyColumn nodes within the scope of this View.
        /// </summary>
        public PropertyColumn InsertPropertyColumn(Property property)
        {
            // The new column node has kind PropertyColumn and is attached through
            // PropertyColumn__View. The property node is given as the other end of the link, and
            // the column is placed last.
            LinkNode node = Node.InsertChild(
                typedRuleSet.Structure.PropertyColumn,
                typedRuleSet.Structure.PropertyColumn__View,
                new Norrizo.Ralvivia.WritableNodeSet.Node[] { property.Node }
            );
            return Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Visual representation of the Field.
        /// </summary>
        public FieldColumn FieldColumn(Field @field)
        {
            // Field, state, trigger and getter columns are all found through the same
            // PropertyColumn__View link. Only the node passed at the other end differs.
            LinkNode node = Node.Child(
                typedRuleSet.Structure.PropertyColumn__View, 
                @field.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.FieldColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the FieldColumn within the scope of this View.
        /// </summary>
        public FieldColumns FieldColumns
        {
            get
            {
                List<FieldColumn> instances = new List<FieldColumn>();
                // All column kinds share this link, so the Is test keeps only FieldColumn nodes.
                // The same pattern is used for state, trigger and getter columns below.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.PropertyColumn__View))
                {
                    if(node.Is(typedRuleSet.Structure.FieldColumn))
                    {
                        instances.Add(Norrizo.Ralvivia.TypedRuleSet.FieldColumn.New(typedRuleSet, node));
                    }
                }
                return new FieldColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Visual representation of the State.
        /// </summary>
        public StateColumn StateColumn(State state)
        {
            LinkNode node = Node.Child(
                typedRuleSet.Structure.PropertyColumn__View, 
                state.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.StateColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the StateColumn within the scope of this View.
        /// </summary>
        public StateColumns StateColumns
        {
            get
            {
                List<StateColumn> instances = new List<StateColumn>();
                // Keeps only StateColumn nodes among the shared PropertyColumn__View children.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.PropertyColumn__View))
                {
                    if(node.Is(typedRuleSet.Structure.StateColumn))
                    {
                        instances.Add(Norrizo.Ralvivia.TypedRuleSet.StateColumn.New(typedRuleSet, node));
                    }
                }
                return new StateColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Visual representation of the Trigger.
        /// </summary>
        public TriggerColumn TriggerColumn(Trigger trigger)
        {
            LinkNode node = Node.Child(
                typedRuleSet.Structure.PropertyColumn__View, 
                trigger.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.TriggerColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the TriggerColumn within the scope of this View.
        /// </summary>
        public TriggerColumns TriggerColumns
        {
            get
            {
                List<TriggerColumn> instances = new List<TriggerColumn>();
                // Keeps only TriggerColumn nodes among the shared children.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.PropertyColumn__View))
                {
                    if(node.Is(typedRuleSet.Structure.TriggerColumn))
                    {
                        instances.Add(Norrizo.Ralvivia.TypedRuleSet.TriggerColumn.New(typedRuleSet, node));
                    }
                }
                return new TriggerColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Visual representation of the DataTypeGetter with a data type expression.
        /// </summary>
        public DataTypeGetterExpressionColumn DataTypeGetterExpressionColumn(DataTypeGetter dataTypeGetter)
        {
            LinkNode node = Node.Child(
                typedRuleSet.Structure.PropertyColumn__View, 
                dataTypeGetter.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the DataTypeGetterExpressionColumn within the scope of this View.
        /// </summary>
        public DataTypeGetterExpressionColumns DataTypeGetterExpressionColumns
        {
            get
            {
                List<DataTypeGetterExpressionColumn> instances = new List<DataTypeGetterExpressionColumn>();
                // Keeps only DataTypeGetterExpressionColumn nodes.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.PropertyColumn__View))
                {
                    if(node.Is(typedRuleSet.Structure.DataTypeGetterExpressionColumn))
                    {
                        instances.Add(Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New(typedRuleSet, node));
                    }
                }
                return new DataTypeGetterExpressionColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Visual representation of the SingleNodeGetter with a data type expression.
        /// </summary>
        public SingleNodeGetterExpressionColumn SingleNodeGetterExpressionColumn(SingleNodeGetter singleNodeGetter)
        {
            LinkNode node = Node.Child(
                typedRuleSet.Structure.PropertyColumn__View, 
                singleNodeGetter.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the SingleNodeGetterExpressionColumn within the scope of this View.
        /// </summary>
        public SingleNodeGetterExpressionColumns SingleNodeGetterExpressionColumns
        {
            get
            {
                List<SingleNodeGetterExpressionColumn> instances = new List<SingleNodeGetterExpressionColumn>();
                // Keeps only SingleNodeGetterExpressionColumn nodes.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.PropertyColumn__View))
                {
                    if(node.Is(typedRuleSet.Structure.SingleNodeGetterExpressionColumn))
                    {
                        instances.Add(Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn.New(typedRuleSet, node));
                    }
                }
                return new SingleNodeGetterExpressionColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Visual representation of the NodeListGetter with a node set expression.
        /// </summary>
        public NodeListGetterExpressionColumn NodeListGetterExpressionColumn(NodeListGetter nodeListGetter)
        {
            LinkNode node = Node.Child(
                typedRuleSet.Structure.PropertyColumn__View, 
                nodeListGetter.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the NodeListGetterExpressionColumn within the scope of this View.
        /// </summary>
        public NodeListGetterExpressionColumns NodeListGetterExpressionColumns
        {
            get
            {
                List<NodeListGetterExpressionColumn> instances = new List<NodeListGetterExpressionColumn>();
                // Keeps only NodeListGetterExpressionColumn nodes.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.PropertyColumn__View))
                {
                    if(node.Is(typedRuleSet.Structure.NodeListGetterExpressionColumn))
                    {
                        instances.Add(Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn.New(typedRuleSet, node));
                    }
                }
                return new NodeListGetterExpressionColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Shows the set of GWCs on the other end of the given LinkKind.
        /// </summary>
        public ChildLinkNodesColumn ChildLinkNodesColumn(KeyKind keyKind)
        {
            // Child link columns use their own link kind, ChildLinkNodesColumn__View. They never
            // appear in the PropertyColumn__View collections.
            LinkNode node = Node.Child(
                typedRuleSet.Structure.ChildLinkNodesColumn__View, 
                keyKind.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the ChildLinkNodesColumn within the scope of this View.
        /// </summary>
        public ChildLinkNodesColumns ChildLinkNodesColumns
        {
            get
            {
                List<ChildLinkNodesColumn> instances = new List<ChildLinkNodesColumn>();
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.ChildLinkNodesColumn__View))
                {
                    instances.Add(Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New(typedRuleSet, node));
                }
                return new ChildLinkNodesColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Creates a ChildLinkNodesColumn node in the TypedRuleSet scope. The new ChildLinkNodesColumn node will be positioned last in the collection of ChildLinkNodesColumn nodes within the scope of this View.
        /// </summary>
        public ChildLinkNodesColumn InsertChildLinkNodesColumn(KeyKind keyKind)
        {
            // The keyKind node becomes the other end of the new column's link. The column is
            // appended last.
            LinkNode node = Node.InsertChild(
                typedRuleSet.Structure.ChildLinkNodesColumn,
                typedRuleSet.Structure.ChildLinkNodesColumn__View,
                new Norrizo.Ralvivia.WritableNodeSet.Node[] { keyKind.Node }
            );
            return Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Column that represents the link between the nodes of this View, merged/aligned with nodes in an Other View that is the only node type in the other end of the  of relationships used by this view. This means for example that this View shows the attributes of the nodes and that the Other View shows the weighting factors of the same type of nodes.
        /// </summary>
        public UniqueChildMergedViewColumn BeingParentUniqueChildMergedViewColumn(View childView)
        {
            // One column kind can be reached through two link kinds. Through ParentView, this View
            // is the parent and the argument is the child view.
            LinkNode node = Node.Child(
                typedRuleSet.Structure.UniqueChildMergedViewColumn__ParentView, 
                childView.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the UniqueChildMergedViewColumn where this View is the parent view.
        /// </summary>
        public UniqueChildMergedViewColumns BeingParentUniqueChildMergedViewColumns
        {
            get
            {
                List<UniqueChildMergedViewColumn> instances = new List<UniqueChildMergedViewColumn>();
                // Lists only columns in which this View is the parent. Columns in which it is the
                // child are listed by BeingChildUniqueChildMergedViewColumns.
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.UniqueChildMergedViewColumn__ParentView))
                {
                    instances.Add(Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(typedRuleSet, node));
                }
                return new UniqueChildMergedViewColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Creates a UniqueChildMergedViewColumn node in the TypedRuleSet scope with this View as the parent view. The new UniqueChildMergedViewColumn node will be positioned last in the collection.
        /// </summary>
        public UniqueChildMergedViewColumn InsertBeingParentUniqueChildMergedViewColumn(View childView)
        {
            // This View is attached at the parent end and childView is passed as the other end.
            // Swapping the arguments would record the opposite relationship.
            LinkNode node = Node.InsertChild(
                typedRuleSet.Structure.UniqueChildMergedViewColumn,
                typedRuleSet.Structure.UniqueChildMergedViewColumn__ParentView,
                new Norrizo.Ralvivia.WritableNodeSet.Node[] { childView.Node }
            );
            return Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Column that represents the link between the nodes of this View, merged/aligned with nodes in an Other View that is the only node type in the other end of the  of relationships used by this view. This means for example that this View shows the weighting factors of nodes and that the Other View shows the attributes of the same type of nodes.
        /// </summary>
        public UniqueChildMergedViewColumn BeingChildUniqueChildMergedViewColumn(View parentView)
        {
            // Through ChildView this View is the child, and parentView is matched at the other
            // end.
            LinkNode node = Node.Child(
                typedRuleSet.Structure.UniqueChildMergedViewColumn__ChildView, 
                parentView.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the UniqueChildMergedViewColumn where this View is the child view.
        /// </summary>
        public UniqueChildMergedViewColumns BeingChildUniqueChildMergedViewColumns
        {
            get
            {
                List<UniqueChildMergedViewColumn> instances = new List<UniqueChildMergedViewColumn>();
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.UniqueChildMergedViewColumn__ChildView))
                {
                    instances.Add(Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(typedRuleSet, node));
                }
                return new UniqueChildMergedViewColumns(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Creates a UniqueChildMergedViewColumn node in the TypedRuleSet scope with this View as the child view. The new UniqueChildMergedViewColumn node will be positioned last in the collection.
        /// </summary>
        public UniqueChildMergedViewColumn InsertBeingChildUniqueChildMergedViewColumn(View parentView)
        {
            // This View is attached at the child end and parentView is passed as the other end. It
            // is the mirror of InsertBeingParentUniqueChildMergedViewColumn.
            LinkNode node = Node.InsertChild(
                typedRuleSet.Structure.UniqueChildMergedViewColumn,
                typedRuleSet.Structure.UniqueChildMergedViewColumn__ChildView,
                new Norrizo.Ralvivia.WritableNodeSet.Node[] { parentView.Node }
            );
            return Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(typedRuleSet, node);
        }
         
        /// <summary>
        /// The DynamicSetView column shows the configured View of a certain Config.
        /// </summary>
        public ConfiguredView ConfiguredView(Config config)
        {
            // The lookup key is the Config node at the other end of the ConfiguredView__View link.
            LinkNode node = Node.Child(
                typedRuleSet.Structure.ConfiguredView__View, 
                config.Node 
            );
            return Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(typedRuleSet, node);
        }

        /// <summary>
        /// Ordered collection of the ConfiguredView within the scope of this View.
        /// </summary>
        public ConfiguredViews ConfiguredViews
        {
            get
            {
                List<ConfiguredView> instances = new List<ConfiguredView>();
                foreach(LinkNode node in Node.Children(typedRuleSet.Structure.ConfiguredView__View))
                {
                    instances.Add(Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(typedRuleSet, node));
                }
                return new ConfiguredViews(typedRuleSet, instances);
            }
        }

        /// <summary>
        /// Creates a ConfiguredView node in the TypedRuleSet scope. The new ConfiguredView node will be positioned last in the collection of ConfiguredView nodes within the scope of this View.
        /// </summary>
        public ConfiguredView InsertConfiguredView(Config config)
        {
            // The Config node becomes the other end, and the new ConfiguredView is appended last.
            LinkNode node = Node.InsertChild(
                typedRuleSet.Structure.ConfiguredView,
                typedRuleSet.Structure.ConfiguredView__View,
                new Norrizo.Ralvivia.WritableNodeSet.Node[] { config.Node }
            );
            return Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(typedRuleSet, node);
        }

        public Columns Columns
        {
            get
            {
                // Uses the generic Column__View link, not the kind-specific links above. The
                // result is rebuilt on every access.
                return new Columns(typedRuleSet, Columns_Convert(Node.Children(this.typedRuleSet.Structure.Column__View)));
            }
        }
        /// <summary>
        /// Keeps the order of kindNodes. Each node is cast to HeapNode, so a child that is not a
        /// HeapNode throws InvalidCastException and no Columns object is returned.
        /// </summary>
        private List<Column> Columns_Convert(IEnumerable<Node> kindNodes)
        {
            List<Column> instances = new List<Column>();
            foreach(Node node in kindNodes)
            {
                instances.Add(Column.New(typedRuleSet, (HeapNode)node));
            }
            return instances;
        }
    } // View
}
