/*
 * Wraps one rule-set tree node as a typed ModeLinkKind and turns reads and writes on that node
 * into typed properties and methods. Outside subclasses, instances come from the static New
 * factory, which returns null for a null node and rejects any node that is not of the ModeLinkKind
 * structure type. Stored values go through the node's indexer, and every indexer write passes the
 * rule set's RoleNode. Computed values come from shared expressions in typedRuleSet.Global, each
 * evaluated in its own short read transaction. Related objects are found or created with Child,
 * Children and InsertChild on the node and wrapped through each target type's New or through
 * _InterfaceManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// ModeLinkKind represents a TreeNode in the RuleSet editor.
    /// </summary>
    public class ModeLinkKind : __TypedRuleSetObject, ModeKind, LinkKind, Kind
    {
        /// <summary>
        /// Typed handle on the same node that is passed to the base constructor. The stored fields,
        /// the Code key, the Config parent and every Click method go through this field, while the
        /// links, vertices and computed properties use this.Node. Because the field is readonly, a
        /// wrapper stays bound to one node for its whole life, so callers keep the wrapper and
        /// never rebind it.
        /// </summary>
        internal readonly TreeNode TreeNode;

        #region General part, common for all
        #region ModeLinkKind constructor
        /// <summary>
        /// Protected constructor, must be invoked from the static method New only.
        /// </summary>
        /// <param name="typedRuleSet">TypedRuleSet object (0..1)</param>
        /// <param name="modeLinkKindTreeNode">Represents TreeNode (0..1)</param>
        protected ModeLinkKind(TypedRuleSet typedRuleSet, TreeNode modeLinkKindTreeNode)
            : base(typedRuleSet, modeLinkKindTreeNode)
        {
            // The field is assigned after the base constructor has finished, so nothing that runs
            // during base construction can see it. Members here dereference it without checks,
            // which is why New never constructs with a null node.
            this.TreeNode = (TreeNode)modeLinkKindTreeNode;
        }
        /// <summary>
        /// Creator of a ModeLinkKind.  If modeLinkKindTreeNode is null then null is returned.  If the Node is not an instance of ModeLinkKind an ArgumentException will be thrown.
        /// </summary>
        /// <param name="typedRuleSet">TypedRuleSet object (0..1)</param>
        /// <param name="modeLinkKindTreeNode">Represents TreeNode (0..1)</param>        
        /// <returns>An instance of a ModeLinkKind object, or null if no node instance was provided (modeLinkKindTreeNode was null).</returns>
        internal static ModeLinkKind New(TypedRuleSet typedRuleSet, TreeNode modeLinkKindTreeNode)
        {
            // A null node yields null rather than an exception. This check runs before
            // typedRuleSet is dereferenced, so a call with a null node and a null rule set also
            // returns null.
            if (modeLinkKindTreeNode == null) return null;

            // Only nodes that pass Is against Structure.ModeLinkKind are wrapped. This keeps the
            // structure members used below, such as ModeLinkKind__BaseLinkKind and the LinkKind__
            // slots, consistent with the node's actual type.
            if (modeLinkKindTreeNode.Is(typedRuleSet.Structure.ModeLinkKind))
            {
                return new ModeLinkKind(typedRuleSet, modeLinkKindTreeNode);
            }
            else
            {
                // A wrong-typed node throws here instead of returning null. A caller therefore
                // cannot detect a mismatch by testing for null and must be ready to handle
                // ArgumentException.
                throw new ArgumentException("Unexpected type of TreeNode.");
            }
        }
        #endregion
        #region Constructor click
        /// <summary>
        /// Click method, not only performing a click upon Constructor Action, but also called directly without "Constructor Action".
        /// </summary>
        public void InsertDirectCoresClick(params string[] parameters)
        {
            // Forwards the InsertDirectCores action of the ModeLinkKind structure to the node,
            // together with the caller's parameters and the rule set's RoleNode. When no arguments
            // are given, params supplies an empty array rather than null.
            this.TreeNode.Click(this.typedRuleSet.Structure.ModeLinkKind__InsertDirectCores, parameters, typedRuleSet.RoleNode);
        }public void DeleteDirectCoresClick(params string[] parameters)
        {
            // Same forwarding as InsertDirectCoresClick, but naming the DeleteDirectCores action.
            // The parameters are passed on unchanged, and nothing in this method checks their
            // number or content.
            this.TreeNode.Click(this.typedRuleSet.Structure.ModeLinkKind__DeleteDirectCores, parameters, typedRuleSet.RoleNode);
        }
        #endregion
        #endregion

        #region Links
        #region BaseLinkKind getter and setter BaseLinkKind
        /// <summary>
        /// ModeLinkKind.BaseLinkKind is a setter and a getter of a link.
        /// </summary>
        public BaseLinkKind BaseLinkKind
        {
            get
            {
                // Reads go through the TreeNode field, so the getter depends on the constructor
                // having stored a non-null node.
                TreeNode thisTreeNode = this.TreeNode;
                // The single-argument indexer reads the BaseLinkKind link slot of the ModeLinkKind
                // structure and returns the node that slot refers to.
                TreeNode linkChildTreeNode = thisTreeNode[this.typedRuleSet.Structure.ModeLinkKind__BaseLinkKind];
                // The referenced node goes to BaseLinkKind.New with no null check here, so an
                // empty slot is passed to that factory as it stands.
                return BaseLinkKind.New(this.typedRuleSet, linkChildTreeNode);
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // A null value clears the link by writing null; the separate branch avoids reading
                // value.Node on a null reference. Otherwise the wrapper's Node is cast to
                // TreeNode, which throws InvalidCastException if the wrapper is backed by another
                // node class. Example: BaseLinkKind = null writes null, and BaseLinkKind = b
                // writes (TreeNode)b.Node.
                if (value == null) thisTreeNode[this.typedRuleSet.Structure.ModeLinkKind__BaseLinkKind, this.typedRuleSet.RoleNode] = null;
                else thisTreeNode[this.typedRuleSet.Structure.ModeLinkKind__BaseLinkKind, this.typedRuleSet.RoleNode] = (TreeNode)value.Node;
            }
        }
        #endregion

        #region KeyKindConstraint getters and inserter KeyKindConstraint
        /// <summary>
        /// ModeLinkKind.KeyKindConstraint is a getter of link.
        /// </summary>
        public KeyKindConstraint KeyKindConstraint(KeyKind keyKind)
        {
            // Finds the one KeyKindConstraint link child whose other end is keyKind's node,
            // searching the KeyKindConstraint__ModeLinkKind role of this node. A null keyKind
            // throws NullReferenceException when keyKind.Node is read.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.KeyKindConstraint__ModeLinkKind, keyKind.Node);
            // The lookup result goes straight to the fully qualified KeyKindConstraint factory,
            // with no null check here.
            KeyKindConstraint result = Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        /// <summary>
        /// ModeLinkKind.KeyKindConstraints is a getter of a set of several links 1..*.
        /// </summary>
        public KeyKindConstraints KeyKindConstraints
        {
            get
            {
                List<KeyKindConstraint> result = new List<KeyKindConstraint>();
                // Enumerates every link child in the KeyKindConstraint__ModeLinkKind role and
                // wraps each one without filtering by type. A new list and a new collection are
                // built on each read of the property, so two reads never share a list.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.KeyKindConstraint__ModeLinkKind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(this.typedRuleSet, linkChildNode));
                }
                // An empty role gives an empty list, so the returned collection object is never
                // null.
                return new KeyKindConstraints(this.typedRuleSet, result);
            }
        }
        /// <summary>
        /// ModeLinkKind.InsertKeyKindConstraint is an inserter of a link.
        /// </summary>
        public KeyKindConstraint InsertKeyKindConstraint(KeyKind keyKind, Kind keyParentKind)
        {
            // Creates a KeyKindConstraint node in this kind's ModeLinkKind role, with keyKind's
            // node as the other end and one StateNode for KeyParentKind. A null keyParentKind is
            // stored as a null state, but a null keyKind throws while the node array is built.
            // Example: InsertKeyKindConstraint(k, null) links to k and leaves KeyParentKind null.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.KeyKindConstraint, this.typedRuleSet.Structure.KeyKindConstraint__ModeLinkKind, new Node[] { keyKind.Node }, new PropertyObject[] { new StateNode(this.TypedRuleSet.Structure.KeyKindConstraint__KeyParentKind, keyParentKind == null ? null : keyParentKind.Node) });
            // The factory wraps whatever link node InsertChild returned; what InsertChild does
            // when a constraint to the same keyKind already exists is decided there, not here.
            return Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkBetweenModeAndCore_Link_Link getters LinkBetweenModeAndCore_Link_Link
        /// <summary>
        /// ModeLinkKind.LinkBetweenModeAndCore_Link_Link is a getter of a cross-link.
        /// </summary>
        public LinkBetweenModeAndCore_Link_Link LinkBetweenModeAndCore_Link_LinkBeingModeLinkKind(LinkKind coreLinkKind)
        {
            // Searches the LinkBetweenModeAndCore__ModeKind role, keyed by the core link kind's
            // node. Unlike the collection getter below, no Is check against
            // LinkBetweenModeAndCore_Link_Link is made, so any link child found in that role is
            // handed to that type's New.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreLinkKind.Node);
            LinkBetweenModeAndCore_Link_Link result = LinkBetweenModeAndCore_Link_Link.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        /// <summary>
        /// ModeLinkKind.LinksBetweenModeAndCore_Link_Link is a getter of a set of 1..* cross-links.
        /// </summary>
        public LinksBetweenModeAndCore_Link_Link LinksBetweenModeAndCore_Link_LinkBeingModeLinkKind
        {
            get
            {
                List<LinkBetweenModeAndCore_Link_Link> result = new List<LinkBetweenModeAndCore_Link_Link>();
                // The ModeKind role can hold LinkBetweenModeAndCore children of several types, so
                // each child is tested before it is wrapped.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
                {
                    // Only children whose type is LinkBetweenModeAndCore_Link_Link are kept.
                    // Example: if the role holds three children and one is of that subtype, the
                    // result has one element.
                    if (linkChildNode.Is(this.typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link))
                    {
                        result.Add(LinkBetweenModeAndCore_Link_Link.New(this.typedRuleSet, linkChildNode));
                    }
                }
                // An empty or fully filtered role still returns a new, empty collection rather
                // than null.
                return new LinksBetweenModeAndCore_Link_Link(this.typedRuleSet, result);
            }
        }
        #endregion
        #endregion

        #region Fields
        #region Mode.Implemented field getter and setter implemented
        /// <summary>
        /// ModeLinkKind.Implemented is a getter and a setter of field called "Implemented".
        /// </summary>
        public new bool Implemented
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The slot is read from ModeKind__Implemented, a member of the ModeKind structure,
                // and unboxed to bool. A null stored value makes the cast throw
                // NullReferenceException, and a stored non-bool throws InvalidCastException.
                return (bool)thisTreeNode[this.typedRuleSet.Structure.ModeKind__Implemented];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The bool is boxed into the two-argument indexer, with RoleNode as the second
                // index, matching every other indexer write in this class.
                thisTreeNode[this.typedRuleSet.Structure.ModeKind__Implemented, this.typedRuleSet.RoleNode] = value;
            }
        }

        #endregion

        #region Kind.Code key attribute getter and setter Code
        /// <summary>
        /// ModeLinkKind.Code is a getter and a setter of primary key attribute called "Code".
        /// </summary>
        public new string Code
        {
            get
            {
                TreeNode modeLinkKindNode = this.TreeNode;
                // The primary key is held in the node's Key, not in an indexed slot, and is cast
                // to string; a key of any other type throws InvalidCastException.
                return (string)modeLinkKindNode.Key;
            }
            set
            {
                TreeNode modeLinkKindNode = this.TreeNode;
                // Renaming goes through UpdateKey instead of the indexer, and unlike the indexer
                // setters it passes no RoleNode.
                modeLinkKindNode.UpdateKey(value);
            }
        }
        #endregion

        #region ModeLinkKind.Config parent attribute getter Config
        /// <summary>
        /// ModeLinkKind.Config is a getter of parent attribute called "Config".
        /// </summary>
        public new Config Config
        {
            get
            {
                // Config is not a stored link but the node's parent in the heap hierarchy, read
                // through ParentHeapNode and wrapped by Config.New. There is no setter, so a kind
                // cannot be moved to another Config through this property.
                HeapNode parentTreeNode = this.TreeNode.ParentHeapNode;
                Config result = Config.New(this.typedRuleSet, parentTreeNode);
                return result;
            }
        }
        #endregion

        #region AreTypedConstantsGenerated field getter and setter AreTypedConstantsGenerated
        /// <summary>
        /// ModeLinkKind.AreTypedConstantsGenerated is a getter and a setter of field called "AreTypedConstantsGenerated".
        /// </summary>
        public new bool AreTypedConstantsGenerated
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Reads the AreTypedConstantsGenerated slot of the Kind structure; as with
                // Implemented, a null stored value makes the bool unboxing throw.
                return (bool)thisTreeNode[this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The setter writes the same Kind-level slot the getter reads, passing RoleNode as
                // the second index.
                thisTreeNode[this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion
        #endregion

        #region Clicks
        #region Kind.DeleteAllNodes click
        /// <summary>
        /// Click method, not only performing a click upon Constructor Action, but also called directly without "Constructor Action".
        /// </summary>
        public new void DeleteAllNodesClick(params string[] parameters)
        {
            // Runs the DeleteAllNodes action declared on the Kind structure rather than a
            // ModeLinkKind one. The new modifier hides rather than overrides, so a call made
            // through a base-class reference binds to the base member, never to this method.
            this.TreeNode.Click(this.typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
        }
        #endregion
        #endregion

        #region Normal properties
        #region Name normal property getter and setter Name
        /// <summary>
        /// ModeLinkKind.Name is a getter and a setter of an element property called "Name".
        /// </summary>
        public new string Name
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // A plain string slot: a null stored value passes through the cast as null, so
                // callers must expect a null Name.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__Name];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // A null value goes to the indexer unchanged, so assigning null is how a name is
                // cleared.
                thisTreeNode[this.typedRuleSet.Structure.Kind__Name, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region NodeNameFormula normal property getter and setter NodeNameFormula
        /// <summary>
        /// ModeLinkKind.NodeNameFormula is a getter and a setter of an element property called "NodeNameFormula".
        /// </summary>
        public new string NodeNameFormula
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The formula text is stored and returned as it stands; nothing here parses or
                // validates it.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__NodeNameFormula];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Writes the formula string through the two-argument indexer; an empty string and
                // null are both passed as given.
                thisTreeNode[this.typedRuleSet.Structure.Kind__NodeNameFormula, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region Header normal property getter and setter Header
        /// <summary>
        /// ModeLinkKind.Header is a getter and a setter of an element property called "Header".
        /// </summary>
        public new string Header
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Same string-slot pattern as Name, using the Header slot of the Kind structure; a
                // non-string stored value throws InvalidCastException at the cast.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__Header];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The header is written with RoleNode as the second index, like the other
                // Kind-level string slots.
                thisTreeNode[this.typedRuleSet.Structure.Kind__Header, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region Description normal property getter and setter Description
        /// <summary>
        /// ModeLinkKind.Description is a getter and a setter of an element property called "Description".
        /// </summary>
        public new string Description
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Description reads its own Kind slot; a missing value comes back as null, not as
                // an empty string.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__Description];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The assigned text, including null, is passed straight to the indexer.
                thisTreeNode[this.typedRuleSet.Structure.Kind__Description, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region NodeIcon normal property getter and setter NodeIcon
        /// <summary>
        /// ModeLinkKind.NodeIcon is a getter and a setter of an element property called "NodeIcon".
        /// </summary>
        public new Icon NodeIcon
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The NodeIcon slot holds a reference to another node, not a value; the indexer
                // returns it as a TreeNode.
                TreeNode element = thisTreeNode[this.typedRuleSet.Structure.Kind__NodeIcon];
                // Icon.New receives the referenced node unchecked, so an unset icon is passed to
                // that factory as it stands.
                return Icon.New(this.typedRuleSet, element);
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Null clears the icon reference; otherwise the Icon's Node is cast to TreeNode
                // before it is stored, so only icons backed by tree nodes can be assigned without
                // an InvalidCastException.
                if (value == null) thisTreeNode[this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = null;
                else thisTreeNode[this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = (TreeNode)value.Node;
            }
        }
        #endregion

        #region NodeLabelFormula normal property getter and setter NodeLabelFormula
        /// <summary>
        /// ModeLinkKind.NodeLabelFormula is a getter and a setter of an element property called "NodeLabelFormula".
        /// </summary>
        public new string NodeLabelFormula
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Like NodeNameFormula, a separate Kind-level formula slot whose text is returned
                // without any evaluation.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__NodeLabelFormula];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Stores the label formula text; no check is made that it differs from
                // NodeNameFormula or that it is non-empty.
                thisTreeNode[this.typedRuleSet.Structure.Kind__NodeLabelFormula, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region NodeLabelTextStyle normal property getter and setter NodeLabelTextStyle
        /// <summary>
        /// ModeLinkKind.NodeLabelTextStyle is a getter and a setter of an element property called "NodeLabelTextStyle".
        /// </summary>
        public new TextStyle NodeLabelTextStyle
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The NodeLabelTextStyle slot is a node reference wrapped by TextStyle.New,
                // following the same pattern as NodeIcon.
                TreeNode element = thisTreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle];
                return TextStyle.New(this.typedRuleSet, element);
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Null clears the style; a non-null style must be backed by a TreeNode or the cast
                // throws InvalidCastException.
                if (value == null) thisTreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
                else thisTreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = (TreeNode)value.Node;
            }
        }
        #endregion

        #region NodeTooltip normal property getter and setter NodeTooltip
        /// <summary>
        /// ModeLinkKind.NodeTooltip is a getter and a setter of an element property called "NodeTooltip".
        /// </summary>
        public new string NodeTooltip
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Tooltip text is a plain string slot; null passes through the cast.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__NodeTooltip];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Assigning null clears the tooltip through the same two-argument indexer write.
                thisTreeNode[this.typedRuleSet.Structure.Kind__NodeTooltip, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region GroupingNodeCode normal property getter and setter GroupingNodeCode
        /// <summary>
        /// ModeLinkKind.GroupingNodeCode is a getter and a setter of an element property called "GroupingNodeCode".
        /// </summary>
        public new string GroupingNodeCode
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // GroupingNodeCode is a stored string, separate from the Code key above, so
                // changing it does not call UpdateKey.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeCode];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Written with RoleNode as the second index; no uniqueness check is made here.
                thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeCode, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region GroupingNodeLabel normal property getter and setter GroupingNodeLabel
        /// <summary>
        /// ModeLinkKind.GroupingNodeLabel is a getter and a setter of an element property called "GroupingNodeLabel".
        /// </summary>
        public new string GroupingNodeLabel
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Another independent string slot of the Kind structure; nothing ties its value to
                // GroupingNodeCode.
                return (string)thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabel];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // The label is written as given, including null.
                thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabel, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion

        #region GroupingNodeIcon normal property getter and setter GroupingNodeIcon
        /// <summary>
        /// ModeLinkKind.GroupingNodeIcon is a getter and a setter of an element property called "GroupingNodeIcon".
        /// </summary>
        public new Icon GroupingNodeIcon
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // A second icon reference, separate from NodeIcon and read from the
                // GroupingNodeIcon slot.
                TreeNode element = thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon];
                // Wrapped by the same Icon.New factory as NodeIcon, with no null check first.
                return Icon.New(this.typedRuleSet, element);
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Null clears only the grouping icon; NodeIcon is left as it was.
                if (value == null) thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = null;
                else thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = (TreeNode)value.Node;
            }
        }
        #endregion

        #region GroupingNodeLabelTextStyle normal property getter and setter GroupingNodeLabelTextStyle
        /// <summary>
        /// ModeLinkKind.GroupingNodeLabelTextStyle is a getter and a setter of an element property called "GroupingNodeLabelTextStyle".
        /// </summary>
        public new TextStyle GroupingNodeLabelTextStyle
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // A separate text-style reference for grouping labels, read from its own Kind
                // slot.
                TreeNode element = thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
                // The TextStyle factory receives the referenced node as it stands.
                return TextStyle.New(this.typedRuleSet, element);
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Same null handling and TreeNode cast as NodeLabelTextStyle, but aimed at the
                // grouping slot.
                if (value == null) thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
                else thisTreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = (TreeNode)value.Node;
            }
        }
        #endregion

        #region StorageMode normal property getter and setter StorageMode
        /// <summary>
        /// ModeLinkKind.StorageMode is a getter and a setter of an element property called "StorageMode".
        /// </summary>
        public new StorageMode StorageMode
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // StorageMode is a reference slot rather than a value; the referenced node is
                // wrapped through the fully qualified StorageMode factory.
                TreeNode element = thisTreeNode[this.typedRuleSet.Structure.Kind__StorageMode];
                return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(this.typedRuleSet, element);
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Null clears the storage mode reference; otherwise the wrapper's Node is cast to
                // TreeNode before it is written.
                if (value == null) thisTreeNode[this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = null;
                else thisTreeNode[this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = (TreeNode)value.Node;
            }
        }
        #endregion

        #region IsReferenceData normal property getter and setter IsReferenceData
        /// <summary>
        /// ModeLinkKind.IsReferenceData is a getter and a setter of an element property called "IsReferenceData".
        /// </summary>
        public new bool IsReferenceData
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Unboxes the IsReferenceData slot to bool; a null stored value throws
                // NullReferenceException at the cast.
                return (bool)thisTreeNode[this.typedRuleSet.Structure.Kind__IsReferenceData];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Boxed and written with RoleNode, like the other bool slots in this class.
                thisTreeNode[this.typedRuleSet.Structure.Kind__IsReferenceData, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion
        #endregion

        #region Computed properties
        #region IsRuleSetKind computed property getter IsRuleSetKind
        /// <summary>
        /// ModeLinkKind.IsRuleSetKind is a getter of a computed property called "IsRuleSetKind".
        /// </summary>
        public new bool IsRuleSetKind
        {
            get
            {
                bool? result;
                // Each read opens its own ReadableUsableTransaction on the NodeSet of the writable
                // node set, and the using block disposes it. Nothing is cached, so every read of
                // the property evaluates the expression again.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsRuleSetKindExpression is taken from typedRuleSet.Global.Kind, which is
                    // shared across kinds, and is evaluated with this wrapper's Node as input,
                    // giving a bool?.
                    result = this.typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(this.Node, usableTransaction);
                }
                // A null result is not turned into false. The else branch throws instead, so
                // callers never receive a default value.
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // The message names the property, which is the only way to tell from the
                    // exception which of these computed getters failed.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
                }
            }
        }
        #endregion

        #region IsAccessingKind computed property getter IsAccessingKind
        /// <summary>
        /// ModeLinkKind.IsAccessingKind is a getter of a computed property called "IsAccessingKind".
        /// </summary>
        public new bool IsAccessingKind
        {
            get
            {
                bool? result;
                // Same transaction-per-read pattern as IsRuleSetKind; the transaction is disposed
                // before the null check runs.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates the shared IsAccessingKindExpression against this node; the bool?
                    // result is tested after the using block ends.
                    result = this.typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result raises ApplicationErrorException instead of falling back to
                    // false.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
                }
            }
        }
        #endregion

        #region IsDualKind computed property getter IsDualKind
        /// <summary>
        /// ModeLinkKind.IsDualKind is a getter of a computed property called "IsDualKind".
        /// </summary>
        public new bool IsDualKind
        {
            get
            {
                bool? result;
                // Opens a fresh read transaction for this single evaluation, so two reads of
                // IsDualKind can see different node-set states.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsDualKindExpression is the Kind-level expression from Global, not one
                    // specific to ModeLinkKind.
                    result = this.typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null evaluation throws with the IsDualKind name in the message.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationKind computed property getter IsApplicationKind
        /// <summary>
        /// ModeLinkKind.IsApplicationKind is a getter of a computed property called "IsApplicationKind".
        /// </summary>
        public new bool IsApplicationKind
        {
            get
            {
                bool? result;
                // Another per-read transaction; nothing from a previous read of this property is
                // reused.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationKindExpression with this.Node as the only input
                    // besides the transaction.
                    result = this.typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Only true or false is returned; null turns into ApplicationErrorException.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
                }
            }
        }
        #endregion

        #region IsSupervised computed property getter IsSupervised
        /// <summary>
        /// ModeLinkKind.IsSupervised is a getter of a computed property called "IsSupervised".
        /// </summary>
        public new bool IsSupervised
        {
            get
            {
                bool? result;
                // The expression runs inside a read transaction that ends before the value is
                // returned.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsSupervisedExpression is evaluated for this node; the getter has no other
                    // source for the value.
                    result = this.typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result is an error, so IsSupervised never reports false for a kind
                    // the expression could not evaluate.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationTreeKind computed property getter IsApplicationTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationTreeKind is a getter of a computed property called "IsApplicationTreeKind".
        /// </summary>
        public new bool IsApplicationTreeKind
        {
            get
            {
                bool? result;
                // Each call evaluates IsApplicationTreeKindExpression again in a new read
                // transaction.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The Kind-level expression is applied to a ModeLinkKind node; this getter
                    // returns what the expression yields and does not fix the answer itself.
                    result = this.typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Throws on a null evaluation rather than assuming the kind is not an
                    // application tree kind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationLinkKind computed property getter IsApplicationLinkKind
        /// <summary>
        /// ModeLinkKind.IsApplicationLinkKind is a getter of a computed property called "IsApplicationLinkKind".
        /// </summary>
        public new bool IsApplicationLinkKind
        {
            get
            {
                bool? result;
                // Fresh read transaction for this evaluation, disposed at the end of the using
                // block.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationLinkKindExpression is computed on this.Node; whether it is true
                    // for a given ModeLinkKind depends on the expression, not on this class.
                    result = this.typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result raises ApplicationErrorException naming IsApplicationLinkKind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationOnlyKind computed property getter IsApplicationOnlyKind
        /// <summary>
        /// ModeLinkKind.IsApplicationOnlyKind is a getter of a computed property called "IsApplicationOnlyKind".
        /// </summary>
        public new bool IsApplicationOnlyKind
        {
            get
            {
                bool? result;
                // Same pattern: evaluate in a short read transaction, then check for null.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Uses IsApplicationOnlyKindExpression from the shared Global.Kind group.
                    result = this.typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Null is treated as an evaluation failure and reported with the property
                    // name.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationOptionalOnlyKind computed property getter IsApplicationOptionalOnlyKind
        /// <summary>
        /// ModeLinkKind.IsApplicationOptionalOnlyKind is a getter of a computed property called "IsApplicationOptionalOnlyKind".
        /// </summary>
        public new bool IsApplicationOptionalOnlyKind
        {
            get
            {
                bool? result;
                // A new read transaction is opened for every read of this property.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationOptionalOnlyKindExpression with this node as input.
                    result = this.typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // The getter refuses a null result and throws instead of returning false.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationStringTreeKind computed property getter IsApplicationStringTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationStringTreeKind is a getter of a computed property called "IsApplicationStringTreeKind".
        /// </summary>
        public new bool IsApplicationStringTreeKind
        {
            get
            {
                bool? result;
                // One transaction per read; the result is held in the bool? local until after
                // disposal.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationStringTreeKindExpression is the shared Kind expression for this
                    // flag.
                    result = this.typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null evaluation leads to ApplicationErrorException rather than a default
                    // value.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationIntTreeKind computed property getter IsApplicationIntTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationIntTreeKind is a getter of a computed property called "IsApplicationIntTreeKind".
        /// </summary>
        public new bool IsApplicationIntTreeKind
        {
            get
            {
                bool? result;
                // Opens its own read transaction, so this flag is computed independently of the
                // neighbouring Is… getters.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationIntTreeKindExpression on this node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Throws when the expression gives null, naming IsApplicationIntTreeKind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationRankTreeKind computed property getter IsApplicationRankTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationRankTreeKind is a getter of a computed property called "IsApplicationRankTreeKind".
        /// </summary>
        public new bool IsApplicationRankTreeKind
        {
            get
            {
                bool? result;
                // The same evaluate-then-check sequence; nothing is stored on the wrapper.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationRankTreeKindExpression is evaluated from the shared Global.Kind
                    // set.
                    result = this.typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result is converted into ApplicationErrorException.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationAutoIncrementTreeKind computed property getter IsApplicationAutoIncrementTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationAutoIncrementTreeKind is a getter of a computed property called "IsApplicationAutoIncrementTreeKind".
        /// </summary>
        public new bool IsApplicationAutoIncrementTreeKind
        {
            get
            {
                bool? result;
                // A fresh read transaction for this one evaluation.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Applies IsApplicationAutoIncrementTreeKindExpression to this.Node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Null means the evaluation failed; the message carries the property name.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseMonoParentKind computed property getter IsApplicationBaseMonoParentKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseMonoParentKind is a getter of a computed property called "IsApplicationBaseMonoParentKind".
        /// </summary>
        public new bool IsApplicationBaseMonoParentKind
        {
            get
            {
                bool? result;
                // Each read re-evaluates in a new transaction rather than reusing an earlier
                // answer.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationBaseMonoParentKindExpression is taken from the Kind group of
                    // Global.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result throws instead of being read as false.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationModeMonoParentKind computed property getter IsApplicationModeMonoParentKind
        /// <summary>
        /// ModeLinkKind.IsApplicationModeMonoParentKind is a getter of a computed property called "IsApplicationModeMonoParentKind".
        /// </summary>
        public new bool IsApplicationModeMonoParentKind
        {
            get
            {
                bool? result;
                // Same per-read transaction, disposed before the result is checked.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationModeMonoParentKindExpression on this node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // ApplicationErrorException is raised for a null evaluation, naming
                    // IsApplicationModeMonoParentKind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseLinkKind computed property getter IsApplicationBaseLinkKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseLinkKind is a getter of a computed property called "IsApplicationBaseLinkKind".
        /// </summary>
        public new bool IsApplicationBaseLinkKind
        {
            get
            {
                bool? result;
                // A new read transaction wraps the single Evaluate call.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationBaseLinkKindExpression, shared by all kinds, is evaluated for
                    // this ModeLinkKind node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result is rejected with an exception rather than a fallback.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationModeLinkKind computed property getter IsApplicationModeLinkKind
        /// <summary>
        /// ModeLinkKind.IsApplicationModeLinkKind is a getter of a computed property called "IsApplicationModeLinkKind".
        /// </summary>
        public new bool IsApplicationModeLinkKind
        {
            get
            {
                bool? result;
                // The transaction is scoped to this one evaluation only.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationModeLinkKindExpression is computed on this.Node; its value
                    // comes from the expression, not from the fact that this wrapper is a
                    // ModeLinkKind.
                    result = this.typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Throws if the expression yields null.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseStringTreeKind computed property getter IsApplicationBaseStringTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseStringTreeKind is a getter of a computed property called "IsApplicationBaseStringTreeKind".
        /// </summary>
        public new bool IsApplicationBaseStringTreeKind
        {
            get
            {
                bool? result;
                // Each read opens and disposes its own read transaction.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationBaseStringTreeKindExpression with this node as input.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null evaluation becomes ApplicationErrorException naming
                    // IsApplicationBaseStringTreeKind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseIntTreeKind computed property getter IsApplicationBaseIntTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseIntTreeKind is a getter of a computed property called "IsApplicationBaseIntTreeKind".
        /// </summary>
        public new bool IsApplicationBaseIntTreeKind
        {
            get
            {
                bool? result;
                // Same pattern; no value is kept between reads.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Uses IsApplicationBaseIntTreeKindExpression from Global.Kind.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Null is reported as an error instead of being read as false.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseRankTreeKind computed property getter IsApplicationBaseRankTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseRankTreeKind is a getter of a computed property called "IsApplicationBaseRankTreeKind".
        /// </summary>
        public new bool IsApplicationBaseRankTreeKind
        {
            get
            {
                bool? result;
                // A fresh read transaction for this evaluation.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationBaseRankTreeKindExpression on this node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Throws for a null result, naming IsApplicationBaseRankTreeKind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationModeTreeKind computed property getter IsApplicationModeTreeKind
        /// <summary>
        /// ModeLinkKind.IsApplicationModeTreeKind is a getter of a computed property called "IsApplicationModeTreeKind".
        /// </summary>
        public new bool IsApplicationModeTreeKind
        {
            get
            {
                bool? result;
                // Each read opens a new read transaction around the Evaluate call.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationModeTreeKindExpression is evaluated with this.Node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result triggers ApplicationErrorException.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseMandatoryOnlyKind computed property getter IsApplicationBaseMandatoryOnlyKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseMandatoryOnlyKind is a getter of a computed property called "IsApplicationBaseMandatoryOnlyKind".
        /// </summary>
        public new bool IsApplicationBaseMandatoryOnlyKind
        {
            get
            {
                bool? result;
                // Same transaction-per-read sequence as the other computed flags.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationBaseMandatoryOnlyKindExpression for this node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Throws on null rather than returning false.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseOptionalOnlyKind computed property getter IsApplicationBaseOptionalOnlyKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseOptionalOnlyKind is a getter of a computed property called "IsApplicationBaseOptionalOnlyKind".
        /// </summary>
        public new bool IsApplicationBaseOptionalOnlyKind
        {
            get
            {
                bool? result;
                // A new read transaction wraps this evaluation.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Uses the shared IsApplicationBaseOptionalOnlyKindExpression.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null evaluation is turned into ApplicationErrorException.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationModeMandatoryOnlyKind computed property getter IsApplicationModeMandatoryOnlyKind
        /// <summary>
        /// ModeLinkKind.IsApplicationModeMandatoryOnlyKind is a getter of a computed property called "IsApplicationModeMandatoryOnlyKind".
        /// </summary>
        public new bool IsApplicationModeMandatoryOnlyKind
        {
            get
            {
                bool? result;
                // One read transaction per read of the property.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationModeMandatoryOnlyKindExpression on this.Node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Null results raise the exception named for
                    // IsApplicationModeMandatoryOnlyKind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationModeOptionalOnlyKind computed property getter IsApplicationModeOptionalOnlyKind
        /// <summary>
        /// ModeLinkKind.IsApplicationModeOptionalOnlyKind is a getter of a computed property called "IsApplicationModeOptionalOnlyKind".
        /// </summary>
        public new bool IsApplicationModeOptionalOnlyKind
        {
            get
            {
                bool? result;
                // Opens and disposes its own read transaction.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsApplicationModeOptionalOnlyKindExpression is applied to this node.
                    result = this.typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Throws rather than returning a default when the expression yields null.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
                }
            }
        }
        #endregion

        #region IsApplicationBaseHeapKind computed property getter IsApplicationBaseHeapKind
        /// <summary>
        /// ModeLinkKind.IsApplicationBaseHeapKind is a getter of a computed property called "IsApplicationBaseHeapKind".
        /// </summary>
        public new bool IsApplicationBaseHeapKind
        {
            get
            {
                bool? result;
                // Fresh read transaction per evaluation.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsApplicationBaseHeapKindExpression from Global.Kind.
                    result = this.typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result becomes ApplicationErrorException naming
                    // IsApplicationBaseHeapKind.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
                }
            }
        }
        #endregion

        #region IsBaseKindWithoutModes computed property getter IsBaseKindWithoutModes
        /// <summary>
        /// ModeLinkKind.IsBaseKindWithoutModes is a getter of a computed property called "IsBaseKindWithoutModes".
        /// </summary>
        public new bool IsBaseKindWithoutModes
        {
            get
            {
                bool? result;
                // Each read of IsBaseKindWithoutModes re-evaluates in a new transaction.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The shared IsBaseKindWithoutModesExpression is evaluated with this node.
                    result = this.typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Null is treated as failure and reported with the property name.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
                }
            }
        }
        #endregion

        #region IsModeKind computed property getter IsModeKind
        /// <summary>
        /// ModeLinkKind.IsModeKind is a getter of a computed property called "IsModeKind".
        /// </summary>
        public new bool IsModeKind
        {
            get
            {
                bool? result;
                // Same evaluate-in-transaction pattern.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsModeKindExpression is evaluated even though this wrapper is a
                    // ModeLinkKind; the getter returns whatever the expression yields and does not
                    // assume true.
                    result = this.typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Throws if the evaluation yields null.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
                }
            }
        }
        #endregion

        #region IsRoot computed property getter IsRoot
        /// <summary>
        /// ModeLinkKind.IsRoot is a getter of a computed property called "IsRoot".
        /// </summary>
        public new bool IsRoot
        {
            get
            {
                bool? result;
                // A new read transaction for this evaluation.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates IsRootExpression on this.Node.
                    result = this.typedRuleSet.Global.Kind.IsRootExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // A null result raises ApplicationErrorException instead of returning false.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRoot should not return null");
                }
            }
        }
        #endregion

        #region IsRole computed property getter IsRole
        /// <summary>
        /// ModeLinkKind.IsRole is a getter of a computed property called "IsRole".
        /// </summary>
        public new bool IsRole
        {
            get
            {
                bool? result;
                // Last of the bool flags, with the same per-read transaction.
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // IsRoleExpression from Global.Kind is evaluated for this node.
                    result = this.typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(this.Node, usableTransaction);
                }
                if (result != null)
                {
                    return (bool)result;
                }
                else
                {
                    // Null is reported with the IsRole name rather than read as false.
                    throw new Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRole should not return null");
                }
            }
        }
        #endregion

        #region NeighborhoodKinds computed property getter NeighborhoodKinds
        /// <summary>
        /// ModeLinkKind.NeighborhoodKinds is a getter of a computed property called "NeighborhoodKinds".
        /// </summary>
        public new Kinds NeighborhoodKinds
        {
            get
            {
                // The local named List shadows the type name List<T> only in spelling; it holds
                // the Kind wrappers built from the evaluated nodes.
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The node-sequence expressions return IEnumerable<Node> and are evaluated
                    // inside the transaction; unlike the bool getters, there is no explicit null
                    // check on the result.
                    result = this.typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                // The foreach casts each element to TreeNode, so a node of another class in the
                // result throws InvalidCastException, and a null sequence throws
                // NullReferenceException.
                foreach (TreeNode element in result)
                {
                    // _InterfaceManager.KindNew builds the Kind wrapper for each node, so elements
                    // can be of different concrete kind classes.
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                // The wrappers are handed to a new Kinds collection; an empty evaluation result
                // gives an empty collection.
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetAllProperties computed property getter GetAllProperties
        /// <summary>
        /// ModeLinkKind.GetAllProperties is a getter of a computed property called "GetAllProperties".
        /// </summary>
        public new Properties GetAllProperties
        {
            get
            {
                List<Property> List = new List<Property>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // GetAllPropertiesExpression returns the property nodes for this kind as a
                    // sequence of Node.
                    result = this.typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Properties are wrapped by Property.New directly rather than through the
                    // interface manager.
                    List.Add(Property.New(this.TypedRuleSet, element));
                }
                // The collection holds the wrappers in the order the expression produced them.
                return new Properties(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetChildOnlyMandatoryKinds computed property getter GetChildOnlyMandatoryKinds
        /// <summary>
        /// ModeLinkKind.GetChildOnlyMandatoryKinds is a getter of a computed property called "GetChildOnlyMandatoryKinds".
        /// </summary>
        public new MandatoryOnlyKinds GetChildOnlyMandatoryKinds
        {
            get
            {
                List<MandatoryOnlyKind> List = new List<MandatoryOnlyKind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates GetChildOnlyMandatoryKindsExpression for this node.
                    result = this.typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // The general Kind wrapper from KindNew is cast to MandatoryOnlyKind; a node
                    // whose wrapper does not implement that interface throws InvalidCastException.
                    List.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                // The typed MandatoryOnlyKinds collection is built from the cast list.
                return new MandatoryOnlyKinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetChildMandatoryKinds computed property getter GetChildMandatoryKinds
        /// <summary>
        /// ModeLinkKind.GetChildMandatoryKinds is a getter of a computed property called "GetChildMandatoryKinds".
        /// </summary>
        public new Kinds GetChildMandatoryKinds
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates GetChildMandatoryKindsExpression; unlike
                    // GetChildOnlyMandatoryKinds, the elements are kept as plain Kind wrappers
                    // with no narrowing cast.
                    result = this.typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Each TreeNode is wrapped through KindNew.
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetMandatoryChildhood computed property getter GetMandatoryChildhood
        /// <summary>
        /// ModeLinkKind.GetMandatoryChildhood is a getter of a computed property called "GetMandatoryChildhood".
        /// </summary>
        public new Kinds GetMandatoryChildhood
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // GetMandatoryChildhoodExpression gives a node sequence that is wrapped into
                    // Kinds in the same way.
                    result = this.typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetOnlyChildhood computed property getter GetOnlyChildhood
        /// <summary>
        /// ModeLinkKind.GetOnlyChildhood is a getter of a computed property called "GetOnlyChildhood".
        /// </summary>
        public new OnlyKinds GetOnlyChildhood
        {
            get
            {
                List<OnlyKind> List = new List<OnlyKind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates GetOnlyChildhoodExpression on this node.
                    result = this.typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Each wrapper is narrowed to OnlyKind; a wrapper of another kind type throws
                    // InvalidCastException.
                    List.Add((OnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new OnlyKinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetHeapChildhood computed property getter GetHeapChildhood
        /// <summary>
        /// ModeLinkKind.GetHeapChildhood is a getter of a computed property called "GetHeapChildhood".
        /// </summary>
        public new HeapKinds GetHeapChildhood
        {
            get
            {
                List<HeapKind> List = new List<HeapKind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // GetHeapChildhoodExpression supplies the nodes for this collection.
                    result = this.typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Narrowed to HeapKind after wrapping, with the same InvalidCastException risk
                    // as the other typed childhood getters.
                    List.Add((HeapKind)_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new HeapKinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetCoreKinds computed property getter GetCoreKinds
        /// <summary>
        /// ModeLinkKind.GetCoreKinds is a getter of a computed property called "GetCoreKinds".
        /// </summary>
        public new Kinds GetCoreKinds
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates GetCoreKindsExpression; the result is wrapped as general Kind
                    // objects.
                    result = this.typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Wrapping goes through KindNew, so the element classes follow the node types.
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetAllCoreKinds computed property getter GetAllCoreKinds
        /// <summary>
        /// ModeLinkKind.GetAllCoreKinds is a getter of a computed property called "GetAllCoreKinds".
        /// </summary>
        public new Kinds GetAllCoreKinds
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // GetAllCoreKindsExpression is a separate expression from GetCoreKinds; this
                    // getter does not derive one result from the other.
                    result = this.typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetChildHeapKinds computed property getter GetChildHeapKinds
        /// <summary>
        /// ModeLinkKind.GetChildHeapKinds is a getter of a computed property called "GetChildHeapKinds".
        /// </summary>
        public new BaseHeapKinds GetChildHeapKinds
        {
            get
            {
                List<BaseHeapKind> List = new List<BaseHeapKind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates GetChildHeapKindsExpression for this node.
                    result = this.typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Elements are wrapped by BaseHeapKind.New directly instead of KindNew, so
                    // every element is a BaseHeapKind.
                    List.Add(BaseHeapKind.New(this.TypedRuleSet, element));
                }
                return new BaseHeapKinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetModeKinds computed property getter GetModeKinds
        /// <summary>
        /// ModeLinkKind.GetModeKinds is a getter of a computed property called "GetModeKinds".
        /// </summary>
        public new ModeKinds GetModeKinds
        {
            get
            {
                List<ModeKind> List = new List<ModeKind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // GetModeKindsExpression gives the nodes for the ModeKinds collection.
                    result = this.typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Each wrapper is cast to ModeKind; a wrapper that is not a ModeKind throws
                    // InvalidCastException.
                    List.Add((ModeKind)_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new ModeKinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetAllModeKinds computed property getter GetAllModeKinds
        /// <summary>
        /// ModeLinkKind.GetAllModeKinds is a getter of a computed property called "GetAllModeKinds".
        /// </summary>
        public new Kinds GetAllModeKinds
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates GetAllModeKindsExpression; unlike GetModeKinds, the elements stay
                    // typed as Kind.
                    result = this.typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetBaseKind computed property getter GetBaseKind
        /// <summary>
        /// ModeLinkKind.GetBaseKind is a getter of a computed property called "GetBaseKind".
        /// </summary>
        public new BaseKind GetBaseKind
        {
            get
            {
                TreeNode result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // A single node, not a sequence, is evaluated and cast to TreeNode; a result
                    // of another node class throws InvalidCastException.
                    result = (TreeNode)this.typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(this.Node, usableTransaction);
                }
                // No null check is made before KindNew, and its result is cast to BaseKind, which
                // throws InvalidCastException if the wrapper is not a BaseKind.
                return (BaseKind)_InterfaceManager.KindNew(this.TypedRuleSet, result);
            }
        }
        #endregion

        #region GetOnlyAndHeapKinds computed property getter GetOnlyAndHeapKinds
        /// <summary>
        /// ModeLinkKind.GetOnlyAndHeapKinds is a getter of a computed property called "GetOnlyAndHeapKinds".
        /// </summary>
        public new Kinds GetOnlyAndHeapKinds
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // Evaluates GetOnlyAndHeapKindsExpression and wraps each node as a general
                    // Kind.
                    result = this.typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region GetOneToOneKinds computed property getter GetOneToOneKinds
        /// <summary>
        /// ModeLinkKind.GetOneToOneKinds is a getter of a computed property called "GetOneToOneKinds".
        /// </summary>
        public new Kinds GetOneToOneKinds
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // GetOneToOneKindsExpression supplies the nodes, which are wrapped the same
                    // way as GetOnlyAndHeapKinds.
                    result = this.typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion
        #endregion

        #region Extended properties
        #region LinkKind.BreaksOnSuccessfulCombinationChecking field getter and setter BreaksOnSuccessfulCombinationChecking
        /// <summary>
        /// ModeLinkKind.BreaksOnSuccessfulCombinationChecking is a getter and a setter of field called "BreaksOnSuccessfulCombinationChecking".
        /// </summary>
        public bool BreaksOnSuccessfulCombinationChecking
        {
            get
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Reads a slot of the LinkKind structure. This property is declared without new,
                // unlike the Kind-level members, and a null stored value makes the bool unboxing
                // throw.
                return (bool)thisTreeNode[this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking];
            }
            set
            {
                TreeNode thisTreeNode = this.TreeNode;
                // Written through the indexer with RoleNode, like the Kind-level bool slots.
                thisTreeNode[this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking, this.typedRuleSet.RoleNode] = value;
            }
        }
        #endregion
        #endregion

        #region Operators
        #region LinkKind.SmartDefaultNaming operator
        /// <summary>
        /// Operator method, not only performing a operator upon Operator Action, but also called directly without "Operator Action".
        /// </summary>
        public void SmartDefaultNamingClick(params string[] parameters)
        {
            // Forwards the LinkKind SmartDefaultNaming operator to the node, passing the
            // parameters and RoleNode unchanged.
            this.TreeNode.Click(this.typedRuleSet.Structure.LinkKind__SmartDefaultNaming, parameters, typedRuleSet.RoleNode);
        }
        #endregion

        #region LinkKind.CreateParentGetters operator
        /// <summary>
        /// Operator method, not only performing a operator upon Operator Action, but also called directly without "Operator Action".
        /// </summary>
        public void CreateParentGettersClick(params string[] parameters)
        {
            // Forwards the CreateParentGetters operator of the LinkKind structure in the same way.
            this.TreeNode.Click(this.typedRuleSet.Structure.LinkKind__CreateParentGetters, parameters, typedRuleSet.RoleNode);
        }
        #endregion

        #region LinkKind.InsertFirstModes operator
        /// <summary>
        /// Operator method, not only performing a operator upon Operator Action, but also called directly without "Operator Action".
        /// </summary>
        public void InsertFirstModesClick(params string[] parameters)
        {
            // Forwards InsertFirstModes; the effect on this node's children is decided by the
            // action the Click call runs, not in this method.
            this.TreeNode.Click(this.typedRuleSet.Structure.LinkKind__InsertFirstModes, parameters, typedRuleSet.RoleNode);
        }
        #endregion

        #region LinkKind.DeleteModes operator
        /// <summary>
        /// Operator method, not only performing a operator upon Operator Action, but also called directly without "Operator Action".
        /// </summary>
        public void DeleteModesClick(params string[] parameters)
        {
            // Forwards DeleteModes with the same parameters-and-RoleNode pattern.
            this.TreeNode.Click(this.typedRuleSet.Structure.LinkKind__DeleteModes, parameters, typedRuleSet.RoleNode);
        }
        #endregion
        #endregion

        #region Relation operations
        #region LinkKind.KeyParentKinds computed property getter KeyParentKinds
        /// <summary>
        /// ModeLinkKind.KeyParentKinds is a getter of a computed property called "KeyParentKinds".
        /// </summary>
        public Kinds KeyParentKinds
        {
            get
            {
                List<Kind> List = new List<Kind>();
                IEnumerable<Node> result;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The only node-sequence getter here that evaluates an expression from
                    // Global.LinkKind rather than Global.Kind.
                    result = this.typedRuleSet.Global.LinkKind.KeyParentKindsExpression.Evaluate(this.Node, usableTransaction);
                }
                foreach (TreeNode element in result)
                {
                    // Each key parent node is wrapped through KindNew as a general Kind.
                    List.Add(_InterfaceManager.KindNew(this.TypedRuleSet, element));
                }
                return new Kinds(this.TypedRuleSet, List);
            }
        }
        #endregion

        #region LinkKind.LinkBetweenModeAndCoreBeingModeKind getter LinkBetweenModeAndCoreBeingModeKind
        /// <summary>
        /// ModeLinkKind.LinkBetweenModeAndCoreBeingModeKind is a getter of a link.
        /// </summary>
        public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingModeKind(Kind coreKind)
        {
            // Looks up a LinkBetweenModeAndCore child in the ModeKind role, keyed by coreKind's
            // node, so this kind is the mode end of the link. A null coreKind throws when
            // coreKind.Node is read.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreKind.Node);
            LinkBetweenModeAndCore result = LinkBetweenModeAndCore.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.LinksBetweenModeAndCoreBeingModeKind getter LinksBetweenModeAndCoreBeingModeKind
        /// <summary>
        /// ModeLinkKind.LinksBetweenModeAndCoreBeingModeKind is a getter of a set of several links.
        /// </summary>
        public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingModeKind
        {
            get
            {
                List<LinkBetweenModeAndCore> result = new List<LinkBetweenModeAndCore>();
                // Takes every child in the ModeKind role with no type filter, so
                // LinkBetweenModeAndCore_Link_Link children are included here as plain
                // LinkBetweenModeAndCore wrappers.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
                {
                    result.Add(LinkBetweenModeAndCore.New(this.typedRuleSet, linkChildNode));
                }
                return new LinksBetweenModeAndCore(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertLinkBetweenModeAndCoreBeingModeKind inserter InsertLinkBetweenModeAndCoreBeingModeKind
        /// <summary>
        /// ModeLinkKind.InsertLinkBetweenModeAndCoreBeingModeKind is an inserter of a link.
        /// </summary>
        public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingModeKind(Kind coreKind)
        {
            // Inserts a LinkBetweenModeAndCore node in this kind's ModeKind role, with coreKind's
            // node as the other end and no properties. A second call with the same coreKind is
            // passed straight to InsertChild, which decides what happens to the duplicate.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.LinkBetweenModeAndCore, this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, new Node[] { coreKind.Node }, new PropertyObject[] { });

            return LinkBetweenModeAndCore.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.DsetaClass getter DsetaClass
        /// <summary>
        /// ModeLinkKind.DsetaClass is a getter of child one-to-one link.
        /// </summary>
        public DsetaClass DsetaClass
        {
            get
            {
                // One-to-one child link getter:
                HeapNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.DsetaClass);
                // The HeapNode found by structure alone is passed to the DsetaClass factory with
                // no null check here; this class has no inserter for it.
                DsetaClass result = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(this.typedRuleSet, linkChildNode);
                return result;
            }
        }
        #endregion

        #region LinkKind.LinkBetweenModeAndCoreBeingCoreKind getter LinkBetweenModeAndCoreBeingCoreKind
        /// <summary>
        /// ModeLinkKind.LinkBetweenModeAndCoreBeingCoreKind is a getter of a link.
        /// </summary>
        public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            // Same LinkBetweenModeAndCore type as the ModeKind-side getter, but searched in the
            // CoreKind role, so this kind is the core end and modeKind's node is the key.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
            LinkBetweenModeAndCore result = LinkBetweenModeAndCore.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.LinksBetweenModeAndCoreBeingCoreKind getter LinksBetweenModeAndCoreBeingCoreKind
        /// <summary>
        /// ModeLinkKind.LinksBetweenModeAndCoreBeingCoreKind is a getter of a set of several links.
        /// </summary>
        public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
        {
            get
            {
                List<LinkBetweenModeAndCore> result = new List<LinkBetweenModeAndCore>();
                // Every child in the CoreKind role is wrapped without a type filter, as on the
                // ModeKind side.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    result.Add(LinkBetweenModeAndCore.New(this.typedRuleSet, linkChildNode));
                }
                return new LinksBetweenModeAndCore(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertLinkBetweenModeAndCoreBeingCoreKind inserter InsertLinkBetweenModeAndCoreBeingCoreKind
        /// <summary>
        /// ModeLinkKind.InsertLinkBetweenModeAndCoreBeingCoreKind is an inserter of a link.
        /// </summary>
        public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            // Inserts the link in the CoreKind role with modeKind's node as the other end.
            // Together with the ModeKind-side inserter, this lets the same link type be created
            // from either end.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.LinkBetweenModeAndCore, this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] { modeKind.Node }, new PropertyObject[] { });

            return LinkBetweenModeAndCore.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.PropertyGroup getter PropertyGroup
        /// <summary>
        /// ModeLinkKind.PropertyGroup is a getter of a link.
        /// </summary>
        public PropertyGroup PropertyGroup(Config config)
        {
            // PropertyGroup links are keyed by the Config node in the PropertyGroup__Kind role.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
            PropertyGroup result = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.PropertyGroups getter PropertyGroups
        /// <summary>
        /// ModeLinkKind.PropertyGroups is a getter of a set of several links.
        /// </summary>
        public PropertyGroups PropertyGroups
        {
            get
            {
                List<PropertyGroup> result = new List<PropertyGroup>();
                // Lists every PropertyGroup link in that role, whatever Config it points to.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.PropertyGroup__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, linkChildNode));
                }
                return new PropertyGroups(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertPropertyGroup inserter InsertPropertyGroup
        /// <summary>
        /// ModeLinkKind.InsertPropertyGroup is an inserter of a link.
        /// </summary>
        public PropertyGroup InsertPropertyGroup(Config config)
        {
            // Creates a PropertyGroup link to the given Config with no properties; a null config
            // throws while the node array is built.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.PropertyGroup, this.typedRuleSet.Structure.PropertyGroup__Kind, new Node[] { config.Node }, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.ClientAddOnRoleKind getter ClientAddOnRoleKind
        /// <summary>
        /// ModeLinkKind.ClientAddOnRoleKind is a getter of a link.
        /// </summary>
        public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            // ClientAddOnRoleKind is looked up by the add-on's node in the
            // ClientAddOnRoleKind__Kind role.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
            ClientAddOnRoleKind result = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.ClientAddOnRoleKinds getter ClientAddOnRoleKinds
        /// <summary>
        /// ModeLinkKind.ClientAddOnRoleKinds is a getter of a set of several links.
        /// </summary>
        public ClientAddOnRoleKinds ClientAddOnRoleKinds
        {
            get
            {
                List<ClientAddOnRoleKind> result = new List<ClientAddOnRoleKind>();
                // Each child in the role is wrapped through the fully qualified
                // ClientAddOnRoleKind factory.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, linkChildNode));
                }
                return new ClientAddOnRoleKinds(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertClientAddOnRoleKind inserter InsertClientAddOnRoleKind
        /// <summary>
        /// ModeLinkKind.InsertClientAddOnRoleKind is an inserter of a link.
        /// </summary>
        public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            // Inserts a ClientAddOnRoleKind link keyed by clientAddOn with no properties.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.ClientAddOnRoleKind, this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[] { clientAddOn.Node }, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.PlugInRoleKind getter PlugInRoleKind
        /// <summary>
        /// ModeLinkKind.PlugInRoleKind is a getter of a link.
        /// </summary>
        public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
        {
            // PlugInRoleKind lookup uses plugIn's node as the key in the PlugInRoleKind__Kind
            // role.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
            PlugInRoleKind result = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.PlugInRoleKinds getter PlugInRoleKinds
        /// <summary>
        /// ModeLinkKind.PlugInRoleKinds is a getter of a set of several links.
        /// </summary>
        public PlugInRoleKinds PlugInRoleKinds
        {
            get
            {
                List<PlugInRoleKind> result = new List<PlugInRoleKind>();
                // Collects all PlugInRoleKind links of this kind, unfiltered.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.PlugInRoleKind__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, linkChildNode));
                }
                return new PlugInRoleKinds(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertPlugInRoleKind inserter InsertPlugInRoleKind
        /// <summary>
        /// ModeLinkKind.InsertPlugInRoleKind is an inserter of a link.
        /// </summary>
        public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
        {
            // Creates the plug-in role link with an empty property array.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.PlugInRoleKind, this.typedRuleSet.Structure.PlugInRoleKind__Kind, new Node[] { plugIn.Node }, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.PublicRoleKind getter PublicRoleKind
        /// <summary>
        /// ModeLinkKind.PublicRoleKind is a getter of a link.
        /// </summary>
        public PublicRoleKind PublicRoleKind(Root root)
        {
            // PublicRoleKind is keyed by the Root node; a null root throws when root.Node is read.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
            PublicRoleKind result = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.PublicRoleKinds getter PublicRoleKinds
        /// <summary>
        /// ModeLinkKind.PublicRoleKinds is a getter of a set of several links.
        /// </summary>
        public PublicRoleKinds PublicRoleKinds
        {
            get
            {
                List<PublicRoleKind> result = new List<PublicRoleKind>();
                // Wraps every PublicRoleKind link in the PublicRoleKind__Kind role.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.PublicRoleKind__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, linkChildNode));
                }
                return new PublicRoleKinds(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertPublicRoleKind inserter InsertPublicRoleKind
        /// <summary>
        /// ModeLinkKind.InsertPublicRoleKind is an inserter of a link.
        /// </summary>
        public PublicRoleKind InsertPublicRoleKind(Root root)
        {
            // Inserts a PublicRoleKind link to the given root with no properties.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.PublicRoleKind, this.typedRuleSet.Structure.PublicRoleKind__Kind, new Node[] { root.Node }, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.ConditionalNodeIcon getter ConditionalNodeIcon
        /// <summary>
        /// ModeLinkKind.ConditionalNodeIcon is a getter of a sequence.
        /// </summary>
        public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
        {
            // Sequence children are addressed by an int evaluationOrder rather than by a name or a
            // linked node.
            TreeNode sequenceChildNode = this.Node.Child(this.typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, sequenceChildNode);
        }
        #endregion

        #region LinkKind.ConditionalNodeIcons getter ConditionalNodeIcons
        /// <summary>
        /// ModeLinkKind.ConditionalNodeIcons is a getter of a sequence collection.
        /// </summary>
        public ConditionalNodeIcons ConditionalNodeIcons
        {
            get
            {
                List<ConditionalNodeIcon> result = new List<ConditionalNodeIcon>();
                // Returns the ConditionalNodeIcon children in the order Children yields them; this
                // getter does not sort by evaluationOrder.
                foreach (TreeNode sequenceChildNode in this.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, sequenceChildNode));
                }
                return new ConditionalNodeIcons(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertConditionalNodeIcon inserter InsertConditionalNodeIcon
        /// <summary>
        /// ModeLinkKind.InsertConditionalNodeIcon is an inserter of a sequence with properties.
        /// </summary>
        public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
        {
            // Passes null where the keyed inserters pass a name or path, and sets one StateNode
            // for the icon. A null icon stores a null reference rather than throwing.
            TreeNode sequenceChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.ConditionalNodeIcon, null, new PropertyObject[] { new StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node) });

            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, sequenceChildNode);
        }
        #endregion

        #region LinkKind.ConditionalNodeLabelStyle getter ConditionalNodeLabelStyle
        /// <summary>
        /// ModeLinkKind.ConditionalNodeLabelStyle is a getter of a sequence.
        /// </summary>
        public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
        {
            // Looks up a ConditionalNodeLabelStyle by its evaluationOrder position.
            TreeNode sequenceChildNode = this.Node.Child(this.typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, sequenceChildNode);
        }
        #endregion

        #region LinkKind.ConditionalNodeLabelStyles getter ConditionalNodeLabelStyles
        /// <summary>
        /// ModeLinkKind.ConditionalNodeLabelStyles is a getter of a sequence collection.
        /// </summary>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
        {
            get
            {
                List<ConditionalNodeLabelStyle> result = new List<ConditionalNodeLabelStyle>();
                // Collects every ConditionalNodeLabelStyle child without filtering.
                foreach (TreeNode sequenceChildNode in this.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, sequenceChildNode));
                }
                return new ConditionalNodeLabelStyles(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertConditionalNodeLabelStyle inserter InsertConditionalNodeLabelStyle
        /// <summary>
        /// ModeLinkKind.InsertConditionalNodeLabelStyle is an inserter of a sequence without properties.
        /// </summary>
        public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
        {
            // Unlike InsertConditionalNodeIcon, no property is set at creation, so the new style
            // starts with none of its values filled in.
            TreeNode sequenceChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.ConditionalNodeLabelStyle, null, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, sequenceChildNode);
        }
        #endregion

        #region LinkKind.Vertex getter Vertex
        /// <summary>
        /// ModeLinkKind.Vertex is a getter of a vertex by its path.
        /// </summary>
        public Vertex Vertex(string path)
        {
            // All vertex types share the Vertex structure, so this path lookup finds any subtype;
            // the node goes to _InterfaceManager.VertexNew unchecked.
            TreeNode vertexChildNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
            return _InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode);
        }
        #endregion

        #region LinkKind.Vertices getter Vertices
        /// <summary>
        /// ModeLinkKind.Vertices is a getter of all vertices.
        /// </summary>
        public Vertices Vertices
        {
            get
            {
                List<Vertex> result = new List<Vertex>();
                // Returns vertices of every subtype as general Vertex wrappers.
                foreach (TreeNode vertexChildNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    result.Add(_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode));
                }
                return new Vertices(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertWayVertex inserter InsertWayVertex
        /// <summary>
        /// ModeLinkKind.InsertWayVertex inserts a way vertex as a link way vertex.
        /// </summary>
        public WayVertex InsertWayVertex(string path)
        {
            // A ModeLinkKind creates only link way vertices: the call is delegated, and the
            // LinkWayVertex it returns is handed back typed as WayVertex.
            return this.InsertLinkWayVertex(path);
        }
        #endregion

        #region LinkKind.InsertGuiVertex inserter InsertGuiVertex
        /// <summary>
        /// ModeLinkKind.InsertGuiVertex inserts a gui vertex as a link gui vertex.
        /// </summary>
        public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
        {
            // Delegates to InsertLinkGuiVertex, so the new vertex is created as a LinkGuiVertex
            // referencing the given way vertex.
            return this.InsertLinkGuiVertex(path, referencedWayVertex);
        }
        #endregion

        #region LinkKind.WayVertex getter WayVertex
        /// <summary>
        /// ModeLinkKind.WayVertex is a getter of a way vertex by its path.
        /// </summary>
        public WayVertex WayVertex(string path)
        {
            // The lookup is by path in the shared Vertex role, so it can find a vertex of any
            // subtype.
            TreeNode vertexChildNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
            // The && short-circuit skips Is on a null lookup result. A missing vertex and a vertex
            // of another subtype both give null. Example: if the path names a GuiVertex,
            // WayVertex(path) returns null while Vertex(path) returns it.
            if (vertexChildNode != null && vertexChildNode.Is(this.typedRuleSet.Structure.WayVertex))
            {
                return (WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region LinkKind.WayVertices getter WayVertices
        /// <summary>
        /// ModeLinkKind.WayVertices is a getter of all way vertices.
        /// </summary>
        public WayVertices WayVertices
        {
            get
            {
                List<WayVertex> result = new List<WayVertex>();
                // All vertices share one role, so the loop keeps only those whose type passes Is
                // against WayVertex.
                foreach (TreeNode vertexChildNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (vertexChildNode.Is(this.typedRuleSet.Structure.WayVertex))
                    {
                        result.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode));
                    }
                }
                return new WayVertices(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.GuiVertex getter GuiVertex
        /// <summary>
        /// ModeLinkKind.GuiVertex is a getter of a gui vertex by its path.
        /// </summary>
        public GuiVertex GuiVertex(string path)
        {
            // Same path lookup as WayVertex, filtered for the GuiVertex type instead.
            TreeNode vertexChildNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
            // Null and other subtypes both return null rather than throwing.
            if (vertexChildNode != null && vertexChildNode.Is(this.typedRuleSet.Structure.GuiVertex))
            {
                return (GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region LinkKind.GuiVertices getter GuiVertices
        /// <summary>
        /// ModeLinkKind.GuiVertices is a getter of all gui vertices.
        /// </summary>
        public GuiVertices GuiVertices
        {
            get
            {
                List<GuiVertex> result = new List<GuiVertex>();
                // Walks the whole Vertex role and keeps only the GuiVertex children.
                foreach (TreeNode vertexChildNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (vertexChildNode.Is(this.typedRuleSet.Structure.GuiVertex))
                    {
                        result.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode));
                    }
                }
                return new GuiVertices(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.View getter View
        /// <summary>
        /// ModeLinkKind.View is a getter of a link.
        /// </summary>
        public View View(WayVertex wayVertex)
        {
            // Looks up a View link keyed by the way vertex's node in the View__Kind role; LinkView
            // below searches the same role, keyed by a link way vertex.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.View__Kind, wayVertex.Node);
            View result = Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.Views getter Views
        /// <summary>
        /// ModeLinkKind.Views is a getter of a set of several links.
        /// </summary>
        public Views Views
        {
            get
            {
                List<View> result = new List<View>();
                // Returns every child in the View__Kind role as a View, including children that
                // LinkViews would also return.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.View__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, linkChildNode));
                }
                return new Views(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertView inserter InsertView
        /// <summary>
        /// ModeLinkKind.InsertView is an inserter of a link.
        /// </summary>
        public View InsertView(WayVertex wayVertex)
        {
            // Creates a View link to the given way vertex with no properties; a null wayVertex
            // throws while the array is built.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.View, this.typedRuleSet.Structure.View__Kind, new Node[] { wayVertex.Node }, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.InsertingIncomingEvent getter and inserter InsertingIncomingEvent
        /// <summary>
        /// ModeLinkKind.InsertingIncomingEvent is a getter of a child only node.
        /// </summary>
        public InsertingIncomingEvent InsertingIncomingEvent
        {
            get
            {
                // Only-node children are found by structure alone, with no key. The getter never
                // creates the event; InsertInsertingIncomingEvent does.
                OnlyNode onlyChildNode = this.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
                return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this.typedRuleSet, onlyChildNode);
            }
        }
        /// <summary>
        /// ModeLinkKind.InsertInsertingIncomingEvent is an inserter of a child only node.
        /// </summary>
        public InsertingIncomingEvent InsertInsertingIncomingEvent()
        {
            // Creates the event node with no properties; a call when one already exists is passed
            // straight to InsertChild.
            OnlyNode onlyChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.InsertingIncomingEvent, new PropertyObject[] { });
            return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this.typedRuleSet, onlyChildNode);
        }
        #endregion

        #region LinkKind.DeletingIncomingEvent getter and inserter DeletingIncomingEvent
        /// <summary>
        /// ModeLinkKind.DeletingIncomingEvent is a getter of a child only node.
        /// </summary>
        public DeletingIncomingEvent DeletingIncomingEvent
        {
            get
            {
                // Reads the single DeletingIncomingEvent child by structure, as
                // InsertingIncomingEvent does.
                OnlyNode onlyChildNode = this.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
                return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(this.typedRuleSet, onlyChildNode);
            }
        }
        /// <summary>
        /// ModeLinkKind.InsertDeletingIncomingEvent is an inserter of a child only node.
        /// </summary>
        public DeletingIncomingEvent InsertDeletingIncomingEvent()
        {
            // Inserts the deleting-event child with an empty property array.
            OnlyNode onlyChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.DeletingIncomingEvent, new PropertyObject[] { });
            return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(this.typedRuleSet, onlyChildNode);
        }
        #endregion

        #region LinkKind.UpdatingIncomingEvent getter and inserter UpdatingIncomingEvent
        /// <summary>
        /// ModeLinkKind.UpdatingIncomingEvent is a getter of a child only node.
        /// </summary>
        public UpdatingIncomingEvent UpdatingIncomingEvent
        {
            get
            {
                // Reads the UpdatingIncomingEvent only-child; the three event getters each address
                // a separate structure.
                OnlyNode onlyChildNode = this.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this.typedRuleSet, onlyChildNode);
            }
        }
        /// <summary>
        /// ModeLinkKind.InsertUpdatingIncomingEvent is an inserter of a child only node.
        /// </summary>
        public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
        {
            // Creates the updating-event child with no properties.
            OnlyNode onlyChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.UpdatingIncomingEvent, new PropertyObject[] { });
            return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this.typedRuleSet, onlyChildNode);
        }
        #endregion

        #region LinkKind.OneToOneEvaluator getter OneToOneEvaluator
        /// <summary>
        /// ModeLinkKind.OneToOneEvaluator is a getter of a link.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            // OneToOneEvaluator links are keyed by an InsertingUpdatingOutgoingNodeAction node in
            // the OneToOneEvaluator__Kind role.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
            OneToOneEvaluator result = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.OneToOneEvaluators getter OneToOneEvaluators
        /// <summary>
        /// ModeLinkKind.OneToOneEvaluators is a getter of a set of several links.
        /// </summary>
        public OneToOneEvaluators OneToOneEvaluators
        {
            get
            {
                List<OneToOneEvaluator> result = new List<OneToOneEvaluator>();
                // Lists every OneToOneEvaluator link of this kind.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.OneToOneEvaluator__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, linkChildNode));
                }
                return new OneToOneEvaluators(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertOneToOneEvaluator inserter InsertOneToOneEvaluator
        /// <summary>
        /// ModeLinkKind.InsertOneToOneEvaluator is an inserter of a link.
        /// </summary>
        public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            // Inserts an evaluator link to the given action with no properties; a null action
            // throws when its Node is read.
            LinkNode linkChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.OneToOneEvaluator, this.typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[] { insertingUpdatingOutgoingNodeAction.Node }, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, linkChildNode);
        }
        #endregion

        #region LinkKind.Printing getter Printing
        /// <summary>
        /// ModeLinkKind.Printing is a getter of a child tree node by its name.
        /// </summary>
        public Printing Printing(string name)
        {
            // Printing children are tree nodes keyed by name in the Printing structure.
            TreeNode treeChildNode = this.Node.Child(this.typedRuleSet.Structure.Printing, name);
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, treeChildNode);
        }
        #endregion

        #region LinkKind.Printings getter Printings
        /// <summary>
        /// ModeLinkKind.Printings is a getter of a collection of child tree nodes.
        /// </summary>
        public Printings Printings
        {
            get
            {
                List<Printing> result = new List<Printing>();
                // Wraps every Printing child in the order Children yields them.
                foreach (TreeNode treeChildNode in this.Node.Children(this.typedRuleSet.Structure.Printing))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, treeChildNode));
                }
                return new Printings(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertPrinting inserter InsertPrinting
        /// <summary>
        /// ModeLinkKind.InsertPrinting is an inserter of a child tree node with fields.
        /// </summary>
        public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
        {
            // The name becomes the child's key, and the two strings are stored as FieldValue
            // entries for GeneratedFileSuffix and FileName; null values are passed through
            // unchanged.
            TreeNode treeChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.Printing, name, new PropertyObject[] { new FieldValue(this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix), new FieldValue(this.TypedRuleSet.Structure.Printing__FileName, fileName) });

            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, treeChildNode);
        }
        #endregion

        #region LinkKind.ChildKeyKinds referring getter ChildKeyKinds
        /// <summary>
        /// ModeLinkKind.ChildKeyKinds is a getter of key kinds referring to this kind as their key parent.
        /// </summary>
        public KeyKinds ChildKeyKinds
        {
            get
            {
                // Children in the KeyKind__KeyParentKind role are the key kinds whose
                // KeyParentKind reference points at this node; the private converter wraps them.
                return new KeyKinds(this.typedRuleSet, this.ChildKeyKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.KeyKind__KeyParentKind)));
            }
        }
        private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyKind> result = new List<KeyKind>();
            foreach (Node kindNode in kindNodes)
            {
                // Each referring Node is cast to TreeNode before wrapping; a node of another class
                // throws InvalidCastException.
                result.Add(KeyKind.New(this.typedRuleSet, (TreeNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.ChildMonoParentKinds referring getter ChildMonoParentKinds
        /// <summary>
        /// ModeLinkKind.ChildMonoParentKinds is a getter of mono parent kinds referring to this kind as their parent.
        /// </summary>
        public MonoParentKinds ChildMonoParentKinds
        {
            get
            {
                // Collects the mono-parent kinds whose ParentKind reference points at this node.
                return new MonoParentKinds(this.typedRuleSet, this.ChildMonoParentKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.MonoParentKind__ParentKind)));
            }
        }
        private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Node> kindNodes)
        {
            List<MonoParentKind> result = new List<MonoParentKind>();
            foreach (Node kindNode in kindNodes)
            {
                // Uses the interface manager rather than a type's own New, then casts the result
                // to MonoParentKind; a wrapper not implementing it throws InvalidCastException.
                result.Add((MonoParentKind)_InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.ReferringChildStates referring getter ReferringChildStates
        /// <summary>
        /// ModeLinkKind.ReferringChildStates is a getter of states referring to this kind as their state parent.
        /// </summary>
        public States ReferringChildStates
        {
            get
            {
                // States whose StateParentKind reference points at this kind are found through the
                // State__StateParentKind role.
                return new States(this.typedRuleSet, this.ReferringChildStates_Convert(this.Node.Children(this.typedRuleSet.Structure.State__StateParentKind)));
            }
        }
        private List<State> ReferringChildStates_Convert(IEnumerable<Node> kindNodes)
        {
            List<State> result = new List<State>();
            foreach (Node kindNode in kindNodes)
            {
                // Each referring node is cast to TreeNode and wrapped by State.New.
                result.Add(State.New(this.typedRuleSet, (TreeNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.NodeGetters_By_Returned referring getter NodeGetters_By_Returned
        /// <summary>
        /// ModeLinkKind.NodeGetters_By_Returned is a getter of node getters returning this kind.
        /// </summary>
        public NodeGetters NodeGetters_By_Returned
        {
            get
            {
                // Node getters whose ReturnedKind is this kind, found by the
                // NodeGetter__ReturnedKind role.
                return new NodeGetters(this.typedRuleSet, this.NodeGetters_By_Returned_Convert(this.Node.Children(this.typedRuleSet.Structure.NodeGetter__ReturnedKind)));
            }
        }
        private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Node> kindNodes)
        {
            List<NodeGetter> result = new List<NodeGetter>();
            foreach (Node kindNode in kindNodes)
            {
                // Wrapped one by one with NodeGetter.New after a TreeNode cast.
                result.Add(NodeGetter.New(this.typedRuleSet, (TreeNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.SqlFunctions_By_Source referring getter SqlFunctions_By_Source
        /// <summary>
        /// ModeLinkKind.SqlFunctions_By_Source is a getter of sql functions having this kind as their source.
        /// </summary>
        public SqlFunctions SqlFunctions_By_Source
        {
            get
            {
                // SQL functions are found through their SourceKind reference to this node.
                return new SqlFunctions(this.typedRuleSet, this.SqlFunctions_By_Source_Convert(this.Node.Children(this.typedRuleSet.Structure.SqlFunction__SourceKind)));
            }
        }
        private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Node> kindNodes)
        {
            List<SqlFunction> result = new List<SqlFunction>();
            foreach (Node kindNode in kindNodes)
            {
                // Each is cast to TreeNode and wrapped by SqlFunction.New.
                result.Add(SqlFunction.New(this.typedRuleSet, (TreeNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.OutgoingNodeActions_By_Target referring getter OutgoingNodeActions_By_Target
        /// <summary>
        /// ModeLinkKind.OutgoingNodeActions_By_Target is a getter of outgoing node actions having this kind as their target.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions_By_Target
        {
            get
            {
                // Outgoing node actions whose TargetKind reference points here.
                return new OutgoingNodeActions(this.typedRuleSet, this.OutgoingNodeActions_By_Target_Convert(this.Node.Children(this.typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
            }
        }
        private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Node> kindNodes)
        {
            List<OutgoingNodeAction> result = new List<OutgoingNodeAction>();
            foreach (Node kindNode in kindNodes)
            {
                // Wrapped by OutgoingNodeAction.New after the same TreeNode cast.
                result.Add(OutgoingNodeAction.New(this.typedRuleSet, (TreeNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.WayBuilders_By_Parameter referring getter WayBuilders_By_Parameter
        /// <summary>
        /// ModeLinkKind.WayBuilders_By_Parameter is a getter of way builders having this kind as their parameter.
        /// </summary>
        public WayBuilders WayBuilders_By_Parameter
        {
            get
            {
                // Way builders referencing this kind as ParameterKind.
                return new WayBuilders(this.typedRuleSet, this.WayBuilders_By_Parameter_Convert(this.Node.Children(this.typedRuleSet.Structure.WayBuilder__ParameterKind)));
            }
        }
        private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
        {
            List<WayBuilder> result = new List<WayBuilder>();
            foreach (Node kindNode in kindNodes)
            {
                // Way builders are only-nodes, so the cast here is to OnlyNode rather than
                // TreeNode; a node of another class throws InvalidCastException.
                result.Add(WayBuilder.New(this.typedRuleSet, (OnlyNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.GuiWayBuilders_By_Parameter referring getter GuiWayBuilders_By_Parameter
        /// <summary>
        /// ModeLinkKind.GuiWayBuilders_By_Parameter is a getter of gui way builders having this kind as their parameter.
        /// </summary>
        public GuiWayBuilders GuiWayBuilders_By_Parameter
        {
            get
            {
                // Gui way builders referencing this kind through GuiWayBuilder__ParameterKind.
                return new GuiWayBuilders(this.typedRuleSet, this.GuiWayBuilders_By_Parameter_Convert(this.Node.Children(this.typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
            }
        }
        private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
        {
            List<GuiWayBuilder> result = new List<GuiWayBuilder>();
            foreach (Node kindNode in kindNodes)
            {
                // Also cast to OnlyNode, matching WayBuilder.
                result.Add(GuiWayBuilder.New(this.typedRuleSet, (OnlyNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.ChildKeyKindConstraints referring getter ChildKeyKindConstraints
        /// <summary>
        /// ModeLinkKind.ChildKeyKindConstraints is a getter of key kind constraints referring to this kind as their key parent.
        /// </summary>
        public KeyKindConstraints ChildKeyKindConstraints
        {
            get
            {
                // Constraints whose KeyParentKind state points at this kind. This uses a different
                // role from KeyKindConstraints above, which lists the constraints linked to this
                // kind as ModeLinkKind.
                return new KeyKindConstraints(this.typedRuleSet, this.ChildKeyKindConstraints_Convert(this.Node.Children(this.typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
            }
        }
        private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyKindConstraint> result = new List<KeyKindConstraint>();
            foreach (Node kindNode in kindNodes)
            {
                // Constraints are link nodes, so each is cast to LinkNode before wrapping.
                result.Add(Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(this.typedRuleSet, (LinkNode)kindNode));
            }
            return result;
        }
        #endregion

        #region LinkKind.LinkBetweenModeAndCore_Link_LinkBeingCoreLinkKind getter LinkBetweenModeAndCore_Link_LinkBeingCoreLinkKind
        /// <summary>
        /// ModeLinkKind.LinkBetweenModeAndCore_Link_LinkBeingCoreLinkKind is a getter of a cross-link.
        /// </summary>
        public LinkBetweenModeAndCore_Link_Link LinkBetweenModeAndCore_Link_LinkBeingCoreLinkKind(ModeLinkKind modeLinkKind)
        {
            // Mirrors LinkBetweenModeAndCore_Link_LinkBeingModeLinkKind from the core side: keyed
            // by the mode link kind's node in the CoreKind role, again without the Is filter that
            // the collection getter applies.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeLinkKind.Node);
            LinkBetweenModeAndCore_Link_Link result = LinkBetweenModeAndCore_Link_Link.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.LinksBetweenModeAndCore_Link_LinkBeingCoreLinkKind getter LinksBetweenModeAndCore_Link_LinkBeingCoreLinkKind
        /// <summary>
        /// ModeLinkKind.LinksBetweenModeAndCore_Link_LinkBeingCoreLinkKind is a getter of a set of cross-links.
        /// </summary>
        public LinksBetweenModeAndCore_Link_Link LinksBetweenModeAndCore_Link_LinkBeingCoreLinkKind
        {
            get
            {
                List<LinkBetweenModeAndCore_Link_Link> result = new List<LinkBetweenModeAndCore_Link_Link>();
                // Walks the CoreKind role, which can also hold LinkBetweenModeAndCore children of
                // other types.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    // Keeps only the LinkBetweenModeAndCore_Link_Link children, as the
                    // ModeKind-side collection does.
                    if (linkChildNode.Is(this.typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link))
                    {
                        result.Add(LinkBetweenModeAndCore_Link_Link.New(this.typedRuleSet, linkChildNode));
                    }
                }
                return new LinksBetweenModeAndCore_Link_Link(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.LinkWayVertex getter LinkWayVertex
        /// <summary>
        /// ModeLinkKind.LinkWayVertex is a getter of a link way vertex by its path.
        /// </summary>
        public LinkWayVertex LinkWayVertex(string path)
        {
            TreeNode vertexChildNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
            // Null and non-matching vertices both give null. A match is wrapped by
            // LinkWayVertex.New directly instead of through the interface manager.
            if (vertexChildNode != null && vertexChildNode.Is(this.typedRuleSet.Structure.LinkWayVertex))
            {
                return Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(this.typedRuleSet, vertexChildNode);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region LinkKind.LinkWayVertices getter LinkWayVertices
        /// <summary>
        /// ModeLinkKind.LinkWayVertices is a getter of all link way vertices.
        /// </summary>
        public LinkWayVertices LinkWayVertices
        {
            get
            {
                List<LinkWayVertex> result = new List<LinkWayVertex>();
                // Filters the shared Vertex role down to the LinkWayVertex type.
                foreach (TreeNode vertexChildNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (vertexChildNode.Is(this.typedRuleSet.Structure.LinkWayVertex))
                    {
                        result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(this.typedRuleSet, vertexChildNode));
                    }
                }
                return new LinkWayVertices(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertLinkWayVertex inserter InsertLinkWayVertex
        /// <summary>
        /// ModeLinkKind.InsertLinkWayVertex is an inserter of a link way vertex.
        /// </summary>
        public LinkWayVertex InsertLinkWayVertex(string path)
        {
            // The path becomes the new vertex's key, no properties are set, and the result is
            // wrapped by LinkWayVertex.New. InsertWayVertex also reaches this method.
            TreeNode vertexChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.LinkWayVertex, path, new PropertyObject[] { });

            return Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(this.typedRuleSet, vertexChildNode);
        }
        #endregion

        #region LinkKind.LinkGuiVertex getter LinkGuiVertex
        /// <summary>
        /// ModeLinkKind.LinkGuiVertex is a getter of a link gui vertex by its path.
        /// </summary>
        public LinkGuiVertex LinkGuiVertex(string path)
        {
            // Path lookup filtered for LinkGuiVertex; a missing or other-typed vertex returns
            // null.
            TreeNode vertexChildNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
            if (vertexChildNode != null && vertexChildNode.Is(this.typedRuleSet.Structure.LinkGuiVertex))
            {
                return Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(this.typedRuleSet, vertexChildNode);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region LinkKind.LinkGuiVertices getter LinkGuiVertices
        /// <summary>
        /// ModeLinkKind.LinkGuiVertices is a getter of all link gui vertices.
        /// </summary>
        public LinkGuiVertices LinkGuiVertices
        {
            get
            {
                List<LinkGuiVertex> result = new List<LinkGuiVertex>();
                // Keeps only the LinkGuiVertex children of the Vertex role.
                foreach (TreeNode vertexChildNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (vertexChildNode.Is(this.typedRuleSet.Structure.LinkGuiVertex))
                    {
                        result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(this.typedRuleSet, vertexChildNode));
                    }
                }
                return new LinkGuiVertices(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.InsertLinkGuiVertex inserter InsertLinkGuiVertex
        /// <summary>
        /// ModeLinkKind.InsertLinkGuiVertex is an inserter of a link gui vertex referencing a way vertex.
        /// </summary>
        public LinkGuiVertex InsertLinkGuiVertex(string path, WayVertex referencedWayVertex)
        {
            // The single StateNode records the referenced way vertex, and a null
            // referencedWayVertex stores a null reference instead of throwing. InsertGuiVertex
            // funnels into this method.
            TreeNode vertexChildNode = this.Node.InsertChild(this.typedRuleSet.Structure.LinkGuiVertex, path, new PropertyObject[] { new StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node) });

            return Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(this.typedRuleSet, vertexChildNode);
        }
        #endregion

        #region LinkKind.LinkVertex getter LinkVertex
        /// <summary>
        /// ModeLinkKind.LinkVertex is a getter of a link vertex by its path.
        /// </summary>
        public LinkVertex LinkVertex(string path)
        {
            // Checks against LinkVertex, then wraps through the interface manager and casts,
            // unlike LinkWayVertex and LinkGuiVertex, which use their own factories.
            TreeNode vertexChildNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
            if (vertexChildNode != null && vertexChildNode.Is(this.typedRuleSet.Structure.LinkVertex))
            {
                // The cast throws InvalidCastException if VertexNew returns a wrapper that is not
                // a LinkVertex.
                return (LinkVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region LinkKind.LinkVertices getter LinkVertices
        /// <summary>
        /// ModeLinkKind.LinkVertices is a getter of all link vertices.
        /// </summary>
        public LinkVertices LinkVertices
        {
            get
            {
                List<LinkVertex> result = new List<LinkVertex>();
                // Returns every vertex whose type passes Is against LinkVertex, each wrapped
                // through VertexNew and cast.
                foreach (TreeNode vertexChildNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (vertexChildNode.Is(this.typedRuleSet.Structure.LinkVertex))
                    {
                        result.Add((LinkVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildNode));
                    }
                }
                return new LinkVertices(this.typedRuleSet, result);
            }
        }
        #endregion

        #region LinkKind.LinkView getter LinkView
        /// <summary>
        /// ModeLinkKind.LinkView is a getter of a link view.
        /// </summary>
        public LinkView LinkView(LinkWayVertex linkWayVertex)
        {
            // Searches the same View__Kind role as View, keyed by the link way vertex's node, but
            // wraps the result with LinkView.New and applies no Is check.
            LinkNode linkChildNode = this.Node.Child(this.typedRuleSet.Structure.View__Kind, linkWayVertex.Node);
            LinkView result = Norrizo.Ralvivia.TypedRuleSet.LinkView.New(this.typedRuleSet, linkChildNode);
            return result;
        }
        #endregion

        #region LinkKind.LinkViews getter LinkViews
        /// <summary>
        /// ModeLinkKind.LinkViews is a getter of a set of link views.
        /// </summary>
        public LinkViews LinkViews
        {
            get
            {
                List<LinkView> result = new List<LinkView>();
                // Walks every child in the View__Kind role, which View also reads.
                foreach (LinkNode linkChildNode in this.Node.Children(this.typedRuleSet.Structure.View__Kind))
                {
                    // Keeps only children of the LinkView type, so Views can return more elements
                    // than LinkViews for the same kind.
                    if (linkChildNode.Is(this.typedRuleSet.Structure.LinkView))
                    {
                        result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkView.New(this.typedRuleSet, linkChildNode));
                    }
                }
                return new LinkViews(this.typedRuleSet, result);
            }
        }
        #endregion
        #endregion
    }
}
