/*
 * Wraps untyped nodes of a node set in typed rule-set objects: an inserting tree-node action, an
 * info message, an image layout, a class-filtering link and the heap-node class it joins, two
 * field editors, the root architect, and two list types. Each wrapper has a static New factory
 * that returns null for a null node, builds the wrapper when the node is of the matching entry in
 * typedRuleSet.Structure, and throws ArgumentException otherwise. Getters and setters read or
 * write node attributes, keys, children and links through that same Structure, and setters pass
 * typedRuleSet.RoleNode along with the value. Boolean queries open a ReadableUsableTransaction on
 * the writable node set's NodeSet for one read or one expression evaluation, then dispose it
 * before returning. The list types project each element to a related object and gather the results
 * in a UniqueLinkedList.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region Actions

	// Properties
	public class InsertingTreeNodeAction : __TypedRuleSetObject, InsertingNodeAction, TreeNodeAction, TypedNodeAction
    {
        /// <summary>
        /// Typed copy of the node handed to the base class, kept so ParentTreeNode and the
        /// role-taking indexer are reachable without casting base.Node on every access.
        /// </summary>
        internal readonly OnlyNode OnlyNode;

        /// <summary>
        /// Protected, so code outside subclasses goes through New, which checks the node type
        /// first.
        /// </summary>
        protected InsertingTreeNodeAction(TypedRuleSet typedRuleSet, OnlyNode insertingTreeNodeActionOnlyNode)
            : base(typedRuleSet, insertingTreeNodeActionOnlyNode)
        {
            this.OnlyNode = insertingTreeNodeActionOnlyNode;
        }
        /// <summary>
        /// Factory with three outcomes: a null node gives null, so callers can pass an absent node
        /// straight through; a node of the InsertingTreeNodeAction type gives a wrapper; any other
        /// node type throws ArgumentException rather than wrapping the wrong kind.
        /// </summary>
        internal static InsertingTreeNodeAction New(TypedRuleSet typedRuleSet, OnlyNode insertingTreeNodeActionOnlyNode)
        {
            if ((Node)insertingTreeNodeActionOnlyNode == null)
            {
                return null;
            }
            else if (((Node)insertingTreeNodeActionOnlyNode).Is(typedRuleSet.Structure.InsertingTreeNodeAction))
            {
                return new InsertingTreeNodeAction(typedRuleSet, insertingTreeNodeActionOnlyNode);
            }
            else throw new ArgumentException("Unexpected type of OnlyNode.");
        }
        /// <summary>
        /// Not stored; each read takes the OnlyNode's parent tree node and wraps it again through
        /// InsertingOutgoingNodeAction.New, so the result follows that factory's handling of the
        /// parent's type.
        /// </summary>
        public InsertingOutgoingNodeAction InsertingOutgoingNodeAction
	    {
            get
            {
                TreeNode treeNode = this.OnlyNode.ParentTreeNode;
                InsertingOutgoingNodeAction insertingOutgoingNodeAction = InsertingOutgoingNodeAction.New(this.typedRuleSet, treeNode);
		        return insertingOutgoingNodeAction;
            }
	    }
        /// <summary>
        /// Backed by the InsertingTreeNodeAction__ParentNode attribute of the OnlyNode, read as a
        /// string and written with typedRuleSet.RoleNode passed alongside the value.
        /// </summary>
        public string ParentNode
	    {
		    get 
		    {
		        // The attribute value is cast to string, so the stored value has to be a string or
		        // null for this cast to succeed.
		        return (string)OnlyNode[this.typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode]; 
		    }
            set
            {
                OnlyNode[this.typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode, typedRuleSet.RoleNode] = value;
            }
	    }	
        /// <summary>
        /// Same pattern as ParentNode, over the InsertingTreeNodeAction__KeyValue attribute.
        /// </summary>
        public string KeyValue
	    {
		    get 
		    {
		        return (string)OnlyNode[this.typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue]; 
		    }
            set
            {
                OnlyNode[this.typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue, typedRuleSet.RoleNode] = value;
            }
	    }	
        /// <summary>
        /// Reads the same parent tree node as InsertingOutgoingNodeAction, but wraps it through
        /// InsertingUpdatingOutgoingNodeAction.New instead, so both properties view one parent node
        /// through different types.
        /// </summary>
        public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
	    {
            get
            {
                TreeNode treeNode = this.OnlyNode.ParentTreeNode;
                InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction = InsertingUpdatingOutgoingNodeAction.New(this.typedRuleSet, treeNode);
		        return insertingUpdatingOutgoingNodeAction;
            }
	    }
    }


	#endregion // Actions




	#region Messages

	/// <summary>
	/// Adds only the type-checked factory; all other behaviour comes from Message.
	/// </summary>
	public class InfoMessage : Message
	{
        protected InfoMessage(TypedRuleSet typedRuleSet, TreeNode infoMessageTreeNode)
            : base(typedRuleSet, infoMessageTreeNode)
        {
        }
        /// <summary>
        /// Same null, match or throw rule as the other factories, checked against
        /// Structure.InfoMessage.
        /// </summary>
        internal static InfoMessage New(TypedRuleSet typedRuleSet, TreeNode infoMessageTreeNode)
        {
            if ((Node)infoMessageTreeNode == null)
            {
                return null;
            }
            else if (((Node)infoMessageTreeNode).Is(typedRuleSet.Structure.InfoMessage))
            {
                return new InfoMessage(typedRuleSet, infoMessageTreeNode);
            }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }
	}


	#endregion // Messages




	#region Other

	/// <summary>
	/// Exposes a layout node's identity as a set of Is flags that test its key string, together
	/// with the themes that reach this node as their grid background layout.
	/// </summary>
	public class ImageLayout : __TypedRuleSetObject
	{
        /// <summary>
        /// Casts the base node to TreeNode; New only builds this wrapper from a TreeNode.
        /// </summary>
        public TreeNode TreeNode
        {
            get
            {
                return (TreeNode)base.Node;
            }
        }
        protected ImageLayout(TypedRuleSet typedRuleSet, TreeNode imageLayoutTreeNode)
            : base(typedRuleSet, imageLayoutTreeNode)
        {
        }
        internal static ImageLayout New(TypedRuleSet typedRuleSet, TreeNode imageLayoutTreeNode)
        {
            if ((Node)imageLayoutTreeNode == null)
            {
                return null;
            }
            else if (((Node)imageLayoutTreeNode).Is(typedRuleSet.Structure.ImageLayout))
            {
                return new ImageLayout(typedRuleSet, imageLayoutTreeNode);
            }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }
        /// <summary>
        /// Each Is flag opens its own read transaction, reads the node's key string, disposes the
        /// transaction, then compares; testing all five flags therefore makes five separate reads.
        /// </summary>
        public bool IsCenter
        {
            get
            {
                string imageLayoutKey = "";
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    imageLayoutKey = this.Node.GetStringFromKeys(usableTransaction);
                }
        	    // String equality here is ordinal and case-sensitive, so a key of "center" makes
        	    // IsCenter false.
        	    return imageLayoutKey == "Center";
            }
	    }
        /// <summary>
        /// Same read-and-compare as IsCenter, true only when the key string is exactly "None".
        /// </summary>
        public bool IsNone
        {
            get
            {
                string imageLayoutKey = "";
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    imageLayoutKey = this.Node.GetStringFromKeys(usableTransaction);
                }
        	    return imageLayoutKey == "None";
            }
	    }
        /// <summary>
        /// Same read-and-compare as IsCenter, true only when the key string is exactly "Stretch".
        /// </summary>
        public bool IsStretch
        {
            get
            {
                string imageLayoutKey = "";
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    imageLayoutKey = this.Node.GetStringFromKeys(usableTransaction);
                }
        	    return imageLayoutKey == "Stretch";
            }
	    }
        /// <summary>
        /// Same read-and-compare as IsCenter, true only when the key string is exactly "Tile".
        /// </summary>
        public bool IsTile
        {
            get
            {
                string imageLayoutKey = "";
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    imageLayoutKey = this.Node.GetStringFromKeys(usableTransaction);
                }
        	    return imageLayoutKey == "Tile";
            }
	    }
        /// <summary>
        /// Same read-and-compare as IsCenter, true only when the key string is exactly "Zoom".
        /// </summary>
        public bool IsZoom
        {
            get
            {
                string imageLayoutKey = "";
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    imageLayoutKey = this.Node.GetStringFromKeys(usableTransaction);
                }
        	    return imageLayoutKey == "Zoom";
            }
	    }
        /// <summary>
        /// The name is the tree node's key: the getter casts Key to string and the setter rewrites
        /// it through UpdateKey, so renaming changes the same key the Is flags read.
        /// </summary>
        public string Name
        {
            get
            {
                return (string)TreeNode.Key;
            }
            set
            {
                TreeNode.UpdateKey(value);
            }
        }
        /// <summary>
        /// Returns the root shared by the whole typed rule set, not one tied to this node.
        /// </summary>
        public Root Root
        {
            get
            {
                return this.typedRuleSet.Root;
            }
        }
        /// <summary>
        /// Gathers the children of this node reached through the Theme__GridBackgroundImageLayout
        /// role, converts each one to a Theme, and wraps them; a layout no theme points at yields
        /// an empty Themes.
        /// </summary>
        public Themes Themes_By_GridBackground
        {
            get
            {
                return new Themes(this.typedRuleSet, Themes_By_GridBackground_Convert(this.Node.Children(this.typedRuleSet.Structure.Theme__GridBackgroundImageLayout)));
            }
        }
        /// <summary>
        /// Casts each node to TreeNode before Theme.New and keeps the order in which Children
        /// yields them; a List allows repeated entries.
        /// </summary>
        private List<Theme> Themes_By_GridBackground_Convert(IEnumerable<Node> kindNodes)
        {
            List<Theme> _Kinds = new List<Theme>();
            foreach (Node node in kindNodes)
            {
                _Kinds.Add(Theme.New(this.typedRuleSet, (TreeNode)node));
            }
            return _Kinds;
        }
	}

	#endregion // Other


	#region Relations

	/// <summary>
	/// Link node joining a DsetaClass to a DsetaClassFilter; each end is reached through a key node
	/// of the link.
	/// </summary>
	public class DsetaClassFiltering : __TypedRuleSetObject
	{
        public LinkNode LinkNode
        {
            get
            {
                return (LinkNode)base.Node;
            }
        }
        protected DsetaClassFiltering(TypedRuleSet typedRuleSet, LinkNode dsetaClassFilteringLinkNode)
            : base(typedRuleSet, dsetaClassFilteringLinkNode)
        {
        }
        /// <summary>
        /// Type-checked against Structure.DsetaClassFiltering; a null link gives null, a link of
        /// another type throws.
        /// </summary>
        internal static DsetaClassFiltering New(TypedRuleSet typedRuleSet, LinkNode dsetaClassFilteringLinkNode)
        {
            if ((Node)dsetaClassFilteringLinkNode == null)
            {
                return null;
            }
            else if (((Node)dsetaClassFilteringLinkNode).Is(typedRuleSet.Structure.DsetaClassFiltering))
            {
                return new DsetaClassFiltering(typedRuleSet, dsetaClassFilteringLinkNode);
            }
            else throw new ArgumentException("Unexpected type of LinkNode.");
        }

        // Target Directly Connected Roles
        public DsetaClass DsetaClass
        {
            get
            {
                // KeyNode returns the node at the DsetaClass end of this link, which
                // DsetaClass.New wraps, or returns null for when that node is null.
                HeapNode __DsetaClass = this.LinkNode.KeyNode(this.typedRuleSet.Structure.DsetaClassFiltering__DsetaClass);
                return DsetaClass.New(this.typedRuleSet, __DsetaClass);
            }
        }
        public DsetaClassFilter DsetaClassFilter
        {
            get
            {
                // The other end of the same link, read through the DsetaClassFilter key role.
                TreeNode __DsetaClassFilter = this.LinkNode.KeyNode(this.typedRuleSet.Structure.DsetaClassFiltering__DsetaClassFilter);
                return DsetaClassFilter.New(this.typedRuleSet, __DsetaClassFilter);
            }
        }

	}
	/// <summary>
	/// Wraps a heap node, whose existence follows from a contributor node; the class answers which
	/// contributor that is, evaluates global boolean expressions on the node, and reaches its
	/// filtering and contribution links.
	/// </summary>
	public class DsetaClass : __TypedRuleSetObject
	{
        public HeapNode HeapNode
        {
            get
            {
                return (HeapNode)base.Node;
            }
        }
        protected DsetaClass(TypedRuleSet typedRuleSet, HeapNode dsetaClassHeapNode)
            : base(typedRuleSet, dsetaClassHeapNode)
        {
        }
        /// <summary>
        /// Throws every time; a heap node is removed by deleting the contributor reported by
        /// Contributor.
        /// </summary>
        public void Delete()
        {
            throw new Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
        }
        internal static DsetaClass New(TypedRuleSet typedRuleSet, HeapNode dsetaClassHeapNode)
        {
            if ((Node)dsetaClassHeapNode == null)
            {
                return null;
            }
            else if (((Node)dsetaClassHeapNode).Is(typedRuleSet.Structure.DsetaClass))
            {
                return new DsetaClass(typedRuleSet, dsetaClassHeapNode);
            }
            else throw new ArgumentException("Unexpected type of HeapNode.");
        }

        /// <summary>
        /// Picks the most specific wrapper for the contributor: a Kind node goes through
        /// _InterfaceManager.KindNew, an InheritanceLayer node through InheritanceLayer.New, and
        /// any other node gets a plain __TypedRuleSetObject. Kind is tested first, so a node that
        /// is both gets the Kind wrapper.
        /// </summary>
        public __TypedRuleSetObject Contributor
        {
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(this.typedRuleSet.Structure.Kind))
                {
                    return (__TypedRuleSetObject)_InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)node);
                }
                else if (node.Is(this.typedRuleSet.Structure.InheritanceLayer))
                {
                    return InheritanceLayer.New(this.typedRuleSet, (TreeNode)node);
                }
                else return new __TypedRuleSetObject(typedRuleSet, node);
            }
        }
        /// <summary>
        /// Typed shortcut over the same contributor: a Kind wrapper when the contributor is a Kind,
        /// otherwise null instead of a plain object.
        /// </summary>
        public Kind KindContributor
        {
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(this.typedRuleSet.Structure.Kind))
                {
                    return _InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)node);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Counterpart of KindContributor for InheritanceLayer contributors; null for any other
        /// contributor type.
        /// </summary>
        public InheritanceLayer InheritanceLayerContributor
        {
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(this.typedRuleSet.Structure.InheritanceLayer))
                {
                    return InheritanceLayer.New(this.typedRuleSet, (TreeNode)node);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Evaluates the shared IsRuleSetDsetaClass expression from typedRuleSet.Global.DsetaClass
        /// against this node inside a read transaction. A result of true or false is returned as
        /// is; a null result, meaning the expression produced no value, throws
        /// ApplicationErrorException instead of being read as false.
        /// </summary>
        public bool IsRuleSetDsetaClass
        {
            get
            {
            	bool? IsRuleSetDsetaClass;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
            		IsRuleSetDsetaClass = this.typedRuleSet.Global.DsetaClass.IsRuleSetDsetaClassExpression.Evaluate(this.Node, usableTransaction);
                }
                // The null check runs after the using block has disposed the transaction, so the
                // throw happens with no transaction open.
                if (IsRuleSetDsetaClass != null)
                {
                    return (bool)IsRuleSetDsetaClass;
                }
                else
                {
            		throw new ApplicationErrorException("Evaluation of bool IsRuleSetDsetaClass should not return null"); 
                }
                
            }
	    }
        /// <summary>
        /// Same evaluate-then-require-a-value pattern as IsRuleSetDsetaClass, using
        /// IsAccessingDsetaClassExpression.
        /// </summary>
        public bool IsAccessingDsetaClass
        {
            get
            {
            	bool? IsAccessingDsetaClass;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
            		IsAccessingDsetaClass = this.typedRuleSet.Global.DsetaClass.IsAccessingDsetaClassExpression.Evaluate(this.Node, usableTransaction);
                }
                if (IsAccessingDsetaClass != null)
                {
                    return (bool)IsAccessingDsetaClass;
                }
                else
                {
            		throw new ApplicationErrorException("Evaluation of bool IsAccessingDsetaClass should not return null"); 
                }
                
            }
	    }
        /// <summary>
        /// Same pattern, using IsDualDsetaClassExpression; a null result throws instead of
        /// defaulting to false.
        /// </summary>
        public bool IsDualDsetaClass
        {
            get
            {
            	bool? IsDualDsetaClass;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
            		IsDualDsetaClass = this.typedRuleSet.Global.DsetaClass.IsDualDsetaClassExpression.Evaluate(this.Node, usableTransaction);
                }
                if (IsDualDsetaClass != null)
                {
                    return (bool)IsDualDsetaClass;
                }
                else
                {
            		throw new ApplicationErrorException("Evaluation of bool IsDualDsetaClass should not return null"); 
                }
                
            }
	    }
        /// <summary>
        /// Same pattern, using IsApplicationDsetaClassExpression.
        /// </summary>
        public bool IsApplicationDsetaClass
        {
            get
            {
            	bool? IsApplicationDsetaClass;
                using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
            		IsApplicationDsetaClass = this.typedRuleSet.Global.DsetaClass.IsApplicationDsetaClassExpression.Evaluate(this.Node, usableTransaction);
                }
                if (IsApplicationDsetaClass != null)
                {
                    return (bool)IsApplicationDsetaClass;
                }
                else
                {
            		throw new ApplicationErrorException("Evaluation of bool IsApplicationDsetaClass should not return null"); 
                }
                
            }
	    }

        // Source Roles Directly Connected To Target
        public DsetaClassFiltering DsetaClassFiltering(DsetaClassFilter dsetaClassFilter)
        {
            // Looks up the filtering link child of this node under the
            // DsetaClassFiltering__DsetaClass role whose other end is the given filter's node; a
            // null filter throws NullReferenceException when .Node is read.
            LinkNode __DsetaClassFiltering = this.Node.Child(this.typedRuleSet.Structure.DsetaClassFiltering__DsetaClass, dsetaClassFilter.Node);
            // The type is fully qualified because, inside this class, the bare name
            // DsetaClassFiltering resolves to this method rather than the type.
            DsetaClassFiltering dsetaClassFiltering = Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(this.typedRuleSet, __DsetaClassFiltering);
            return dsetaClassFiltering;
        }
        /// <summary>
        /// Wraps every filtering link under the DsetaClass role, one DsetaClassFiltering per link
        /// node, in a new DsetaClassFilterings each time it is read.
        /// </summary>
        public DsetaClassFilterings DsetaClassFilterings
        {
            get
            {
                List<DsetaClassFiltering> _dsetaClassFilterings = new List<DsetaClassFiltering>();
                foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.DsetaClassFiltering__DsetaClass))
                {
                    _dsetaClassFilterings.Add(Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(this.typedRuleSet, (LinkNode)linkNode));
                }
                return new DsetaClassFilterings(this.typedRuleSet, _dsetaClassFilterings); 
            }
        }
        /// <summary>
        /// Creates a new link node of the DsetaClassFiltering type with this node on the DsetaClass
        /// role and the filter's node as the other end, then wraps it through the type-checked
        /// factory.
        /// </summary>
        public DsetaClassFiltering InsertDsetaClassFiltering(DsetaClassFilter dsetaClassFilter)
        {
            LinkNode __DsetaClassFiltering = this.Node.InsertChild(this.typedRuleSet.Structure.DsetaClassFiltering, this.typedRuleSet.Structure.DsetaClassFiltering__DsetaClass, dsetaClassFilter.Node);
            return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(this.typedRuleSet, __DsetaClassFiltering);
        }
        /// <summary>
        /// Same lookup as DsetaClassFiltering, for the ContributionLink whose ContributorDsetaClass
        /// end is this node and whose other end is the given kind's node; fully qualified for the
        /// same name-shadowing reason.
        /// </summary>
        public ContributionLink ContributionLink(BaseHeapKind baseHeapKind)
        {
            LinkNode __ContributionLink = this.Node.Child(this.typedRuleSet.Structure.ContributionLink__ContributorDsetaClass, baseHeapKind.Node);
            ContributionLink contributionLink = Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New(this.typedRuleSet, __ContributionLink);
            return contributionLink;
        }
        /// <summary>
        /// Collects every ContributionLink child under the ContributorDsetaClass role into a fresh
        /// ContributionLinks wrapper.
        /// </summary>
        public ContributionLinks ContributionLinks
        {
            get
            {
                List<ContributionLink> _contributionLinks = new List<ContributionLink>();
                foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.ContributionLink__ContributorDsetaClass))
                {
                    _contributionLinks.Add(Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New(this.typedRuleSet, (LinkNode)linkNode));
                }
                return new ContributionLinks(this.typedRuleSet, _contributionLinks); 
            }
        }
        /// <summary>
        /// Inserts a ContributionLink from this node to the given BaseHeapKind's node and returns
        /// it wrapped.
        /// </summary>
        public ContributionLink InsertContributionLink(BaseHeapKind baseHeapKind)
        {
            LinkNode __ContributionLink = this.Node.InsertChild(this.typedRuleSet.Structure.ContributionLink, this.typedRuleSet.Structure.ContributionLink__ContributorDsetaClass, baseHeapKind.Node);
            return Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New(this.typedRuleSet, __ContributionLink);
        }

	}
	#endregion // Relations




	#region Fields

	/// <summary>
	/// Only a type-checked factory for Structure.DoubleFieldEditor; all editor behaviour comes from
	/// FieldEditor.
	/// </summary>
	public class DoubleFieldEditor : FieldEditor
	{
        protected DoubleFieldEditor(TypedRuleSet typedRuleSet, TreeNode doubleFieldEditorTreeNode)
            : base(typedRuleSet, doubleFieldEditorTreeNode)
        {
        }
        internal static DoubleFieldEditor New(TypedRuleSet typedRuleSet, TreeNode doubleFieldEditorTreeNode)
        {
            if ((Node)doubleFieldEditorTreeNode == null)
            {
                return null;
            }
            else if (((Node)doubleFieldEditorTreeNode).Is(typedRuleSet.Structure.DoubleFieldEditor))
            {
                return new DoubleFieldEditor(typedRuleSet, doubleFieldEditorTreeNode);
            }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }
	}

	/// <summary>
	/// Same as DoubleFieldEditor, checked against Structure.BoolFieldEditor.
	/// </summary>
	public class BoolFieldEditor : FieldEditor
	{
        protected BoolFieldEditor(TypedRuleSet typedRuleSet, TreeNode boolFieldEditorTreeNode)
            : base(typedRuleSet, boolFieldEditorTreeNode)
        {
        }
        internal static BoolFieldEditor New(TypedRuleSet typedRuleSet, TreeNode boolFieldEditorTreeNode)
        {
            if ((Node)boolFieldEditorTreeNode == null)
            {
                return null;
            }
            else if (((Node)boolFieldEditorTreeNode).Is(typedRuleSet.Structure.BoolFieldEditor))
            {
                return new BoolFieldEditor(typedRuleSet, boolFieldEditorTreeNode);
            }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }
	}
	#endregion // Fields




	#region Root

	/// <summary>
	/// Wrapper for the AppliArchitect tree node, giving its key as Name, its Config reference and
	/// its Role child.
	/// </summary>
	public class AppliArchitect : __TypedRuleSetObject
	{
        public TreeNode TreeNode
        {
            get
            {
                return (TreeNode)base.Node;
            }
        }
        protected AppliArchitect(TypedRuleSet typedRuleSet, TreeNode appliArchitectTreeNode)
            : base(typedRuleSet, appliArchitectTreeNode)
        {
        }
        internal static AppliArchitect New(TypedRuleSet typedRuleSet, TreeNode appliArchitectTreeNode)
        {
            if ((Node)appliArchitectTreeNode == null)
            {
                return null;
            }
            else if (((Node)appliArchitectTreeNode).Is(typedRuleSet.Structure.AppliArchitect))
            {
                return new AppliArchitect(typedRuleSet, appliArchitectTreeNode);
            }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }
        /// <summary>
        /// Same key-backed naming as ImageLayout.Name.
        /// </summary>
        public string Name
        {
            get
            {
                return (string)TreeNode.Key;
            }
            set
            {
                TreeNode.UpdateKey(value);
            }
        }
        public Root Root
        {
            get
            {
                return this.typedRuleSet.Root;
            }
        }

        // Source Target To Role
        public Config Config
        {
            get
            {
        		// Reads the heap node stored under the AppliArchitect__Config role; Config.New
        		// turns an unset role into null.
        		HeapNode _has = ((TreeNode)this.Node)[this.typedRuleSet.Structure.AppliArchitect__Config];
        		return Config.New(this.typedRuleSet, _has);
            }
            // A null value clears the role by storing null; otherwise the wrapped node is stored,
            // with RoleNode passed alongside the value.
            set
            {
                // The check must come before value.Node, because reading Node on a null value
                // would throw NullReferenceException; the cast makes the comparison against
                // __TypedRuleSetObject.
                if ((__TypedRuleSetObject)value == null)
                {
        			((TreeNode)this.Node)[this.typedRuleSet.Structure.AppliArchitect__Config, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
        			((TreeNode)this.Node)[this.typedRuleSet.Structure.AppliArchitect__Config, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }
        public Role Role
        {
            get
            {
                // Takes the child of this node under the Role entry and wraps it; Role.New gives
                // null when there is no such child.
                HeapNode __Role = this.Node.Child(this.typedRuleSet.Structure.Role);
                Role role = Role.New(this.typedRuleSet, __Role);
                return role;
            }
        }
	}

	#endregion // Root




	#region Lists

	/// <summary>
	/// Typed list of updating actions; either constructor accepts a UniqueLinkedList or a plain
	/// List as the backing sequence.
	/// </summary>
	public class UpdatingNodeActions : __TypedRuleSetObjectList<UpdatingNodeAction>
	{
        internal UpdatingNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<UpdatingNodeAction> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }
        internal UpdatingNodeActions(TypedRuleSet typedRuleSet, List<UpdatingNodeAction> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }
        /// <summary>
        /// Maps each action to its InsertingUpdatingOutgoingNodeAction and collects them; an action
        /// whose property returns null still adds that null.
        /// </summary>
        public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
        {
            get
            {
                UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActions = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
                foreach (UpdatingNodeAction updatingNodeAction in this)
                {
                    insertingUpdatingOutgoingNodeActions.Add(updatingNodeAction.InsertingUpdatingOutgoingNodeAction);
                }
                return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActions); 
            }
        }
	}



	/// <summary>
	/// Typed list of state-edge objects that can be projected to their edges or their states.
	/// </summary>
	public class StateEdges : __TypedRuleSetObjectList<StateEdge>
	{
        internal StateEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<StateEdge> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }
        internal StateEdges(TypedRuleSet typedRuleSet, List<StateEdge> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }
        /// <summary>
        /// Builds a new Edges from the Edge of each state edge, one Add per element, on every read.
        /// </summary>
        public Edges Edges
        {
            get
            {
                UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
                foreach (StateEdge stateEdge in this)
                {
                    edges.Add(stateEdge.Edge);
                }
                return new Edges(typedRuleSet, edges); 
            }
        }
        /// <summary>
        /// Builds a new States from each state edge's State; the local is reassigned on every pass
        /// and holds one State at a time.
        /// </summary>
        public States States
        {
            get
            {
                UniqueLinkedList<State> states = new UniqueLinkedList<State>();
                State edgeCollection;
                foreach (StateEdge stateEdge in this)
                {
                    edgeCollection = stateEdge.State;
        			states.Add(edgeCollection);
                }
                return new States(typedRuleSet, states); 
            }
        }

	}

	#endregion // Lists

}
