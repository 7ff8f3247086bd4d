/*
 * Wraps one tree node of a writable node set as a typed mode tree kind, giving typed access to its
 * stored settings, its references to other nodes, the links and children kept under it, and a set
 * of questions answered by shared Kind expressions. Field reads go through the TreeNode indexer
 * keyed by a structure member of the typed rule set, and writes pass the rule set's role node as a
 * second index. Link and child members call Node.Child or Node.Children with a structure role,
 * hand each raw node to the matching type's New factory or to _InterfaceManager, and wrap lists in
 * typed collection objects. Expression members open a ReadableUsableTransaction over the rule
 * set's node set for each read, evaluate with this node as subject, and convert the result after
 * the transaction closes. Outside this class and its subclasses, wrappers are made through New,
 * which checks the node type first.
 */
using System;
using System.Collections.Generic;

using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed wrapper over one tree node whose type is the mode tree kind. It exposes that node's
	/// settings, its links and children, and the expression-based classification questions of the
	/// Kind family.
	/// </summary>
	public class ModeTreeKind:
__TypedRuleSetObject,
ModeMonoParentKind,
ModeKind,
TreeKind,
MonoParentKind
,Kind
	{

		/// <summary>
		/// This is the same node the base class holds as Node, kept under its tree-node type so the
		/// indexers and key members of TreeNode need no cast.
		/// </summary>
		internal readonly WritableNodeSet.TreeNode TreeNode;

		/// <summary>
		/// Protected, so code outside this class and its subclasses reaches it only through New,
		/// which checks the node type first. The constructor does no check of its own and hands the
		/// node to the base class before storing it again below.
		/// </summary>
		protected ModeTreeKind(TypedRuleSet typedRuleSet, WritableNodeSet.TreeNode modeTreeKindTreeNode)
			: base(typedRuleSet, modeTreeKindTreeNode)
		{
			// Setters, Code and Config work through this field, while link, child and expression
			// members go through the base class's Node, so both paths reach the one node passed
			// in.
			this.TreeNode = modeTreeKindTreeNode;
		}

		/// <summary>
		/// Returns null for a null node, so callers can pass the result of a lookup that found
		/// nothing. A node of any other type throws ArgumentException instead of being wrapped
		/// under the wrong type.
		/// </summary>
		internal static ModeTreeKind New(TypedRuleSet typedRuleSet, WritableNodeSet.TreeNode modeTreeKindTreeNode)
		{
			// Tested before Is so that Is is never called on a null reference. A lookup that found
			// nothing therefore passes straight through as null instead of throwing.
			if (modeTreeKindTreeNode == null)
			{
				return null;
			}
			else if (modeTreeKindTreeNode.Is(typedRuleSet.Structure.ModeTreeKind))			 {
				// Each call builds a new wrapper, so two calls on the same node give two distinct
				// objects.
				return new ModeTreeKind(typedRuleSet, modeTreeKindTreeNode);
			}
			else
				throw new ArgumentException("Unexpected type of TreeNode.");
		}
		
		/// <summary>
		/// Finds the ModeGenesis link between this kind and the given inheritance application and
		/// wraps it as the tree-to-tree variant. Unlike the list below, this lookup does no type
		/// filter first, so the New of that type decides what happens to a link of another variant.
		/// </summary>
		public ModeGenesis_Tree_Tree ModeGenesis_Tree_Tree(ApplyingOfInheritance_Tree applyingOfInheritance_Tree)
		{
			// Child is given the mode-genesis role and the inheritance application's node as key.
			// Reading applyingOfInheritance_Tree.Node throws NullReferenceException on a null
			// argument before any lookup is made.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, applyingOfInheritance_Tree.Node);
			// The raw result of Child, found or not, goes to the factory unchanged, so
			// ModeGenesis_Tree_Tree.New decides what a missing link returns.
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_Tree_Tree.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// Each read walks the role again and builds a fresh collection. Nothing is cached, so the
		/// result reflects the store at the time of the call and later changes do not update it.
		/// </summary>
		public ModeGeneses_Tree_Tree ModeGeneses_Tree_Tree 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<ModeGenesis_Tree_Tree>(); 
				// The ModeGenesis__ModeMonoParentKind role can hold links of several variants.
				// Only those of the tree-to-tree type are kept, so this list can be shorter than
				// ModeGeneses.
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind))
				{
					// Example: with three links in the role, two of them tree-to-tree, this list
					// has two entries while ModeGeneses lists all three.
					if (linkNode.Is(this.typedRuleSet.Structure.ModeGenesis_Tree_Tree))
					{
						list.Add (Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_Tree_Tree.New(this.typedRuleSet, linkNode));
					}
				}
				// The typed collection wraps the local list, which nothing else in this class
				// keeps a reference to.
				return new ModeGeneses_Tree_Tree (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// The lookup is keyed by the core kind. This kind plays the mode side of the link, hence
		/// the ModeKind role.
		/// </summary>
		public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingModeTreeKind (TreeKind coreTreeKind)
		{
			// Same shape as ModeGenesis_Tree_Tree, with a role plus a key node and no type filter.
			// coreTreeKind must not be null because its Node is read before the lookup.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreTreeKind.Node);
			var tlinkNode = LinkBetweenModeAndCore_Tree_Tree.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// Like ModeGeneses_Tree_Tree, a new collection is built on every read and holds only what
		/// the store had at that moment.
		/// </summary>
		public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingModeTreeKind 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<LinkBetweenModeAndCore_Tree_Tree>(); 
				// The lookup uses the mode-side role and is filtered to tree-to-tree links. The
				// list that uses the core-side role further down holds the links where this kind
				// is the core.
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
				{
					// Links of another variant in the same role are skipped rather than raising an
					// error. LinksBetweenModeAndCoreBeingModeKind uses the same role without this
					// test and lists them all.
					if (linkNode.Is(this.typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
					{
						list.Add (LinkBetweenModeAndCore_Tree_Tree.New(this.typedRuleSet, linkNode));
					}
				}
				return new LinksBetweenModeAndCore_Tree_Tree (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// The reference is read as a node and turned into a typed kind by the shared kind factory,
		/// which picks the wrapper class from the node's own type.
		/// </summary>
		public BaseMonoParentKind BaseMonoParentKind { 
			get { 
			// Reading passes no role node, while every setter in this class passes
			// typedRuleSet.RoleNode. Writes are made in the name of that role and reads are not.
			var treeNode = this.TreeNode [this.typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind];
			// The cast throws InvalidCastException if the factory returns a kind that is not a
			// BaseMonoParentKind.
			return (BaseMonoParentKind)_InterfaceManager.KindNew(this.typedRuleSet, treeNode); 
			}
			set
			{ 
				// A null value clears the reference. The null branch is split off so that
				// value.Node is never read on null. The other reference setters below follow the
				// same rule.
				if (value == null)
				{
					this.TreeNode [this.typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					// value.Node is cast to TreeNode, so a value whose node is of another node
					// type throws InvalidCastException before anything is written. The other
					// reference setters cast the same way.
					this.TreeNode [this.typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind, this.typedRuleSet.RoleNode] = (WritableNodeSet.TreeNode)value.Node;
				}
			}
		}
		/// <summary>
		/// A stored flag. The indexer's result converts to bool here, to string in the text
		/// properties and to a node in the reference properties, so the one indexer serves all of
		/// them.
		/// </summary>
		public bool Implemented { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.ModeKind__Implemented];
			}
			set { 
				// The flag is written exactly as given. Nothing here checks it against the other
				// settings of the kind.
				this.TreeNode [this.typedRuleSet.Structure.ModeKind__Implemented, this.typedRuleSet.RoleNode] = value;
			}
		}
		public string Code { 
			get { 
				// The code is the key of the tree node, not a stored field. It is therefore the
				// name used to identify this kind among its siblings.
				return (string)this.TreeNode.Key;
			}
			// Unlike the field setters, UpdateKey is not given the role node.
			set { 
				// Renaming goes through UpdateKey rather than a field write, because the key is
				// part of the node's identity in the store.
				this.TreeNode.UpdateKey(value);
			}
		}
		public Config Config { 
			get 
			{ 
				// The config is the heap node this tree node hangs under, so it is read-only here
				// and changes only if the node is moved.
				var heapNode = this.TreeNode.ParentHeapNode;
				// Config.New receives the parent heap node as it is, so the outcome for a node
				// with no parent heap node rests on that factory.
				var theapNode = Config.New(this.typedRuleSet, heapNode);
				return theapNode;
			}
		}
		/// <summary>
		/// A stored flag of the Kind family, read without and written with the role node, like
		/// Implemented.
		/// </summary>
		public bool AreTypedConstantsGenerated { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Because parameters is a params array, callers may pass no values, which gives an empty
		/// array, or pass an existing array directly.
		/// </summary>
		public void DeleteAllNodesClick(params string[] parameters)
		{
			// Fires the DeleteAllNodes action on the node. The parameters are passed through
			// unchanged, and the role node identifies who triggered it.
			this.Node.Click (this.typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, this.typedRuleSet.RoleNode);
		}
		/// <summary>
		/// Name is a stored field, separate from Code, which is the node key. Changing Name does
		/// not rename the node or touch its identity.
		/// </summary>
		public string Name { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__Name];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__Name, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// The formula is stored as plain text. Nothing here parses or checks it, and it is written
		/// exactly as given.
		/// </summary>
		public string NodeNameFormula { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__NodeNameFormula];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__NodeNameFormula, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Header is a plain text setting, independent of Name and Description. None of these three
		/// is derived from another.
		/// </summary>
		public string Header { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__Header];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__Header, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Stored as plain text. An empty or null value is passed to the indexer unchanged.
		/// </summary>
		public string Description { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__Description];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__Description, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// The stored icon is a node reference that Icon.New turns into a typed icon. An unset
		/// reference goes to the factory as the indexer returns it.
		/// </summary>
		public Icon NodeIcon { 
			get 
			{ 
				var treeNode = this.TreeNode [this.typedRuleSet.Structure.Kind__NodeIcon];
				return Icon.New (typedRuleSet, treeNode);
			}
			set 
			{ 
				// Setting null clears the icon instead of throwing, as in the other reference
				// setters.
				if (value == null)
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = (WritableNodeSet.TreeNode)value.Node;
				}
			}
		}
		/// <summary>
		/// Like NodeNameFormula, the label formula is stored verbatim with no parsing at this
		/// level.
		/// </summary>
		public string NodeLabelFormula { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__NodeLabelFormula];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__NodeLabelFormula, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Reads the label style reference and wraps it with TextStyle.New. Writes follow the same
		/// null split as the other reference setters.
		/// </summary>
		public TextStyle NodeLabelTextStyle { 
			get 
			{ 
				var treeNode = this.TreeNode [this.typedRuleSet.Structure.Kind__NodeLabelTextStyle];
				return TextStyle.New (typedRuleSet, treeNode);
			}
			set 
			{ 
				if (value == null)
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = (WritableNodeSet.TreeNode)value.Node;
				}
			}
		}
		/// <summary>
		/// Plain text stored and returned as given, with no relation to the label or name fields.
		/// </summary>
		public string NodeTooltip { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__NodeTooltip];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__NodeTooltip, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// GroupingNodeCode and GroupingNodeLabel are separate text fields. Setting one changes
		/// neither the other nor Code or Name.
		/// </summary>
		public string GroupingNodeCode { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeCode];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeCode, this.typedRuleSet.RoleNode] = value;
			}
		}
		public string GroupingNodeLabel { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeLabel];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeLabel, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// A separate icon reference from NodeIcon under its own structure member, so the two can
		/// point at different icons.
		/// </summary>
		public Icon GroupingNodeIcon { 
			get 
			{ 
				var treeNode = this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeIcon];
				return Icon.New (typedRuleSet, treeNode);
			}
			set 
			{ 
				if (value == null)
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = (WritableNodeSet.TreeNode)value.Node;
				}
			}
		}
		/// <summary>
		/// A label style for the grouping node, stored apart from NodeLabelTextStyle so each can be
		/// set on its own.
		/// </summary>
		public TextStyle GroupingNodeLabelTextStyle { 
			get 
			{ 
				var treeNode = this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
				return TextStyle.New (typedRuleSet, treeNode);
			}
			set 
			{ 
				if (value == null)
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = (WritableNodeSet.TreeNode)value.Node;
				}
			}
		}
		/// <summary>
		/// Storage mode is a reference to a node, not an enumeration, so setting it needs an
		/// existing StorageMode wrapper or null.
		/// </summary>
		public StorageMode StorageMode { 
			get 
			{ 
				var treeNode = this.TreeNode [this.typedRuleSet.Structure.Kind__StorageMode];
				return StorageMode.New (typedRuleSet, treeNode);
			}
			set 
			{ 
				if (value == null)
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.TreeNode [this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = (WritableNodeSet.TreeNode)value.Node;
				}
			}
		}
		/// <summary>
		/// A stored flag with a setter, unlike the Is properties that follow, which are computed by
		/// expressions and have no setter.
		/// </summary>
		public bool IsReferenceData { 
			get { 
				return this.TreeNode [this.typedRuleSet.Structure.Kind__IsReferenceData];
			}
			set { 
				this.TreeNode [this.typedRuleSet.Structure.Kind__IsReferenceData, this.typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Read-only, because the answer is computed from the store on every read and so there is
		/// nothing to set.
		/// </summary>
		public bool IsRuleSetKind { 
			get 
			{ 
				bool? result;
				// Each classification opens its own read transaction, so two calls in a row can
				// see different states of the store if writes happen between them.
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The expression is shared by all kinds through Global.Kind and is evaluated
					// with this node as its subject.
					result = this.typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				// The transaction is already disposed here, so only the plain bool? result is used
				// after it. A null result means the expression gave no answer, and it is turned
				// into an ApplicationErrorException rather than treated as false. The other Is
				// properties below follow the same pattern.
				if (result.HasValue)
				{
					// With a value present the cast unwraps it, so a true answer returns true and
					// a false answer returns false.
					return (bool)result;
				}
				else
				{
					// The message names the property, and that is the only clue to which
					// expression failed once the exception surfaces.
					throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
				}
			}
		}
		/// <summary>
		/// Its expression is distinct from IsRuleSetKind's. Nothing in this class ties the two
		/// answers to each other.
		/// </summary>
		public bool IsAccessingKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
				}
			}
		}
		/// <summary>
		/// Each read costs one transaction and one expression evaluation, so a caller that tests it
		/// several times should keep the value in a local.
		/// </summary>
		public bool IsDualKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
				}
			}
		}
		/// <summary>
		/// The expression gets this.Node, the base class's view of the node, as its subject. The
		/// TreeNode field is not used by any of the computed properties.
		/// </summary>
		public bool IsApplicationKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
				}
			}
		}
		/// <summary>
		/// No setter exists, so this answer changes only when the data the expression reads changes
		/// in the store.
		/// </summary>
		public bool IsSupervised { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
				}
			}
		}
		/// <summary>
		/// Computed by the shared expression, not inferred from the fact that this wrapper exists
		/// for a mode tree kind node.
		/// </summary>
		public bool IsApplicationTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
				}
			}
		}
		/// <summary>
		/// Answered by its own expression. Its value is not computed from IsApplicationTreeKind,
		/// even though the two read as a pair.
		/// </summary>
		public bool IsApplicationLinkKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
				}
			}
		}
		/// <summary>
		/// The only-kind and optional-only questions are evaluated separately, so one read does not
		/// imply the other.
		/// </summary>
		public bool IsApplicationOnlyKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
				}
			}
		}
		public bool IsApplicationOptionalOnlyKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
				}
			}
		}
		/// <summary>
		/// The string, int, rank and auto-increment tree questions each have their own expression.
		/// Nothing here checks that at most one of them is true.
		/// </summary>
		public bool IsApplicationStringTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
				}
			}
		}
		public bool IsApplicationIntTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
				}
			}
		}
		/// <summary>
		/// Like the other tree-variant questions, a null answer throws, so a kind that fits none of
		/// the variants must still evaluate to false.
		/// </summary>
		public bool IsApplicationRankTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
				}
			}
		}
		public bool IsApplicationAutoIncrementTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
				}
			}
		}
		/// <summary>
		/// Base and mode mono-parent questions are separate expressions, each evaluated with this
		/// node as subject.
		/// </summary>
		public bool IsApplicationBaseMonoParentKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
				}
			}
		}
		/// <summary>
		/// The answer comes from the store, not from the ModeMonoParentKind interface this class
		/// implements.
		/// </summary>
		public bool IsApplicationModeMonoParentKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
				}
			}
		}
		/// <summary>
		/// The link-kind questions are evaluated against this node like the others, even though
		/// this wrapper only exists for tree nodes.
		/// </summary>
		public bool IsApplicationBaseLinkKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
				}
			}
		}
		public bool IsApplicationModeLinkKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
				}
			}
		}
		public bool IsApplicationBaseStringTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
				}
			}
		}
		public bool IsApplicationBaseIntTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
				}
			}
		}
		public bool IsApplicationBaseRankTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
				}
			}
		}
		/// <summary>
		/// Computed by expression even though New admits only nodes of the mode tree kind type. The
		/// two checks are independent, and this class does not compare them.
		/// </summary>
		public bool IsApplicationModeTreeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
				}
			}
		}
		/// <summary>
		/// The mandatory-only and optional-only questions for base and mode kinds are four separate
		/// expressions, each read in its own transaction.
		/// </summary>
		public bool IsApplicationBaseMandatoryOnlyKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
				}
			}
		}
		public bool IsApplicationBaseOptionalOnlyKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
				}
			}
		}
		public bool IsApplicationModeMandatoryOnlyKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
				}
			}
		}
		public bool IsApplicationModeOptionalOnlyKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
				}
			}
		}
		/// <summary>
		/// Evaluated with this node as subject like every other Is property, with the same
		/// null-to-exception rule.
		/// </summary>
		public bool IsApplicationBaseHeapKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
				}
			}
		}
		/// <summary>
		/// Answered by its own expression. This class does not derive it from GetModeKinds or
		/// GetAllModeKinds, so the answers are computed independently.
		/// </summary>
		public bool IsBaseKindWithoutModes { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
				}
			}
		}
		/// <summary>
		/// Also computed, although this class implements ModeKind. The interface fixes which
		/// members exist, while the expression answers from what the store holds.
		/// </summary>
		public bool IsModeKind { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
				}
			}
		}
		/// <summary>
		/// A computed answer with no setter. Whether a kind counts as root is decided entirely by
		/// the expression.
		/// </summary>
		public bool IsRoot { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsRootExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
				}
			}
		}
		/// <summary>
		/// The same transaction and null rule apply, and the message below names IsRole if the
		/// expression gives no answer.
		/// </summary>
		public bool IsRole { 
			get 
			{ 
				bool? result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = this.typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				if (result.HasValue)
				{
					return (bool)result;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
				}
			}
		}
		public Kinds NeighborhoodKinds 
		{ 
			get 
			{ 
				// The expression list properties share one pattern. The expression is evaluated in
				// a read transaction, and each returned node is then wrapped through the kind
				// factory into a typed list.
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				// Declared before the using block so that the evaluated nodes can be read after
				// the transaction closes.
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				// The foreach casts each returned node to TreeNode, so a result node of another
				// node type throws InvalidCastException.
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					// The kind factory picks the wrapper from each node's own type, so this list
					// can mix several kind classes.
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				// Entries keep the order in which the expression yields nodes. Nothing here sorts
				// them or drops duplicates.
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// Results are wrapped with Property.New instead of the kind factory because the expression
		/// yields property nodes. A node of another node type fails the foreach cast to TreeNode.
		/// </summary>
		public Properties GetAllProperties 
		{ 
			get 
			{ 
				List<Property> list = new System.Collections.Generic.List<Property>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(Property.New(this.TypedRuleSet, treeNode));
				}
				return new Properties(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// Unlike GetChildMandatoryKinds, which keeps the general Kind type, this list needs every
		/// result to be a MandatoryOnlyKind.
		/// </summary>
		public MandatoryOnlyKinds GetChildOnlyMandatoryKinds 
		{ 
			get 
			{ 
				List<MandatoryOnlyKind> list = new System.Collections.Generic.List<MandatoryOnlyKind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					// The explicit cast throws InvalidCastException if the expression yields a
					// kind that the factory does not build as a MandatoryOnlyKind. The casts to
					// OnlyKind, HeapKind and ModeKind below behave the same way.
					list.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new MandatoryOnlyKinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// No cast beyond TreeNode is applied here, so any kind the expression yields is kept.
		/// </summary>
		public Kinds GetChildMandatoryKinds 
		{ 
			get 
			{ 
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// A separate expression from GetChildMandatoryKinds. This class does not relate or merge
		/// the two lists.
		/// </summary>
		public Kinds GetMandatoryChildhood 
		{ 
			get 
			{ 
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// Each result must come out of the factory as an OnlyKind, or the cast below throws.
		/// </summary>
		public OnlyKinds GetOnlyChildhood 
		{ 
			get 
			{ 
				List<OnlyKind> list = new System.Collections.Generic.List<OnlyKind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add((OnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new OnlyKinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// Heap children are read through the kind factory and cast to HeapKind, one wrapper per
		/// node the expression yields.
		/// </summary>
		public HeapKinds GetHeapChildhood 
		{ 
			get 
			{ 
				List<HeapKind> list = new System.Collections.Generic.List<HeapKind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add((HeapKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new HeapKinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// An empty result from the expression gives an empty Kinds collection, not null.
		/// </summary>
		public Kinds GetCoreKinds 
		{ 
			get 
			{ 
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// Evaluated independently of GetCoreKinds. Nothing here merges or compares the two
		/// results.
		/// </summary>
		public Kinds GetAllCoreKinds 
		{ 
			get 
			{ 
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// BaseHeapKind.New is called directly instead of the kind factory plus a cast, so that
		/// factory alone decides how each node is handled.
		/// </summary>
		public BaseHeapKinds GetChildHeapKinds 
		{ 
			get 
			{ 
				List<BaseHeapKind> list = new System.Collections.Generic.List<BaseHeapKind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(BaseHeapKind.New(this.TypedRuleSet, treeNode));
				}
				return new BaseHeapKinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// The typed ModeKind list depends on the cast below, while GetAllModeKinds keeps the
		/// general Kind type with no cast.
		/// </summary>
		public ModeKinds GetModeKinds 
		{ 
			get 
			{ 
				List<ModeKind> list = new System.Collections.Generic.List<ModeKind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add((ModeKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new ModeKinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// Untyped counterpart of GetModeKinds, built from its own expression.
		/// </summary>
		public Kinds GetAllModeKinds 
		{ 
			get 
			{ 
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		public BaseKind GetBaseKind 
		{ 
			get 
			{ 
				// A single node is expected here instead of a list, so the result is held as one
				// TreeNode.
				WritableNodeSet.TreeNode result;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The single result is cast to TreeNode. A null result passes the cast and
					// goes to KindNew as null.
					result = (WritableNodeSet.TreeNode)(this.typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(this.Node, readableUsableTransaction));
				}
				// The cast throws InvalidCastException if the factory builds a kind that is not a
				// BaseKind.
				return (BaseKind) _InterfaceManager.KindNew(this.TypedRuleSet, result);
			}
		}
		/// <summary>
		/// Built the same way as the other Kinds lists, from its own expression and in its own
		/// transaction.
		/// </summary>
		public Kinds GetOnlyAndHeapKinds 
		{ 
			get 
			{ 
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		/// <summary>
		/// The order and contents come straight from the expression, wrapped one node at a time
		/// through the kind factory.
		/// </summary>
		public Kinds GetOneToOneKinds 
		{ 
			get 
			{ 
				List<Kind> list = new System.Collections.Generic.List<Kind>();
				IEnumerable<WritableNodeSet.Node> nodeList;
				using (var readableUsableTransaction = new ReadableUsableTransaction (this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					nodeList = this.typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(this.Node, readableUsableTransaction);
				}
				foreach (WritableNodeSet.TreeNode treeNode in nodeList)
				{
					list.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
				}
				return new Kinds(this.TypedRuleSet, list);
			}
		}
		public Kind ParentKind { 
			get 
			{ 
				// The parent kind is a stored reference, so it can point at a kind of any Kind
				// type. The factory picks the wrapper that matches the node's actual type.
				var treeNode = this.TreeNode [this.typedRuleSet.Structure.MonoParentKind__ParentKind];
				return _InterfaceManager.KindNew (typedRuleSet, treeNode);
			}
			// The setter accepts any Kind, while the getter returns whatever the factory builds.
			// Assigning a kind and reading it back therefore gives a fresh wrapper, not the same
			// object.
			set 
			{ 
				if (value == null)
				{
					this.TreeNode [this.typedRuleSet.Structure.MonoParentKind__ParentKind, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.TreeNode [this.typedRuleSet.Structure.MonoParentKind__ParentKind, this.typedRuleSet.RoleNode] = (WritableNodeSet.TreeNode)value.Node;
				}
			}
		}
		
		/// <summary>
		/// This is the untyped counterpart of ModeGenesis_Tree_Tree. It uses the same role and key,
		/// but wraps the link as a plain ModeGenesis.
		/// </summary>
		public ModeGenesis ModeGenesis(ApplyingOfInheritance applyingOfInheritance)
		{
			// Same role and key as the typed lookup. applyingOfInheritance must not be null
			// because its Node is read first.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, applyingOfInheritance.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		public ModeGeneses ModeGeneses 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<ModeGenesis>(); 
				// No type filter here: every link in the role is listed, including tree-to-tree
				// ones.
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(this.typedRuleSet, linkNode));
				}
				return new ModeGeneses (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// The link is created under this node in the ModeGenesis__ModeMonoParentKind role, the one
		/// the lookups above read, so a successful insert shows up in ModeGeneses.
		/// </summary>
		public ModeGenesis InsertModeGenesis(ApplyingOfInheritance applyingOfInheritance, ModePrefix modePrefix)
		{
			// The new link is keyed by the inheritance application and also carries the mode
			// prefix as a state reference. A null prefix is stored as an empty reference instead
			// of failing on modePrefix.Node.
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.ModeGenesis, this.typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, new Node[]{applyingOfInheritance.Node}, new PropertyObject[] { new StateNode(this.TypedRuleSet.Structure.ModeGenesis__ModePrefix, modePrefix == null ? null : modePrefix.Node)});
			// The new link is returned as the general ModeGenesis type.
			return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Mode-side lookup with no variant filter.
		/// LinkBetweenModeAndCore_Tree_TreeBeingModeTreeKind is the typed form and uses the same
		/// role.
		/// </summary>
		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingModeKind (Kind coreKind)
		{
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreKind.Node);
			var tlinkNode = LinkBetweenModeAndCore.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// Every link in the mode-side role is listed. Example: two tree-to-tree links and one of
		/// another variant give three entries here and two in the typed list.
		/// </summary>
		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingModeKind 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<LinkBetweenModeAndCore>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
				{
					list.Add (LinkBetweenModeAndCore.New(this.typedRuleSet, linkNode));
				}
				return new LinksBetweenModeAndCore (this.typedRuleSet, list); 
			}
		}

		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingModeKind (Kind coreKind)
		{
			// An empty property array creates the link with no initial values. The same applies to
			// the other Insert methods that pass new PropertyObject[0].
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.LinkBetweenModeAndCore, this.typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, new Node[]{coreKind.Node}, new PropertyObject[0]);
			// The returned wrapper is built from the node that InsertChild gives back, not from a
			// second lookup.
			return LinkBetweenModeAndCore.New(this.typedRuleSet, linkNode);
		}

		public DsetaClass DsetaClass
		{ 
			get 
			{ 
				// The DsetaClass child is a heap child of this node, looked up by type alone
				// with no key.
				var heapNode = this.Node.Child(this.typedRuleSet.Structure.DsetaClass);
				// DsetaClass.New receives the raw child, so a kind without that child gets
				// whatever that factory returns for no node.
				var theapNode = DsetaClass.New(this.typedRuleSet, heapNode);
				return theapNode;
			}
		}
		
		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind (ModeKind modeKind)
		{
			// This is the core-side role. The given mode kind is the key, and this kind is the
			// core of the link.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
			var tlinkNode = LinkBetweenModeAndCore.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// Core-side list with no variant filter.
		/// LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind is its filtered form.
		/// </summary>
		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<LinkBetweenModeAndCore>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
				{
					list.Add (LinkBetweenModeAndCore.New(this.typedRuleSet, linkNode));
				}
				return new LinksBetweenModeAndCore (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// The link is inserted in the core-side role keyed by modeKind, so
		/// LinkBetweenModeAndCoreBeingCoreKind(modeKind) can find it afterwards.
		/// </summary>
		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind (ModeKind modeKind)
		{
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.LinkBetweenModeAndCore, this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[]{modeKind.Node}, new PropertyObject[0]);
			return LinkBetweenModeAndCore.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Property groups are keyed by config, and config must not be null because its Node is
		/// read before the lookup.
		/// </summary>
		public PropertyGroup PropertyGroup (Config config)
		{
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// Lists every link in the PropertyGroup__Kind role, one per config it is keyed by.
		/// </summary>
		public PropertyGroups PropertyGroups 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<PropertyGroup>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.PropertyGroup__Kind))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, linkNode));
				}
				return new PropertyGroups (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// Creates a PropertyGroup link keyed by config with no initial values.
		/// PropertyGroup(config) then finds it in the same role.
		/// </summary>
		public PropertyGroup InsertPropertyGroup(Config config)
		{
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.PropertyGroup, this.typedRuleSet.Structure.PropertyGroup__Kind, new Node[]{config.Node}, new PropertyObject[0]);
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Keyed by the client add-on node. clientAddOn must not be null.
		/// </summary>
		public ClientAddOnRoleKind ClientAddOnRoleKind (ClientAddOn clientAddOn)
		{
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// One entry per link in the ClientAddOnRoleKind__Kind role, built fresh on each read.
		/// </summary>
		public ClientAddOnRoleKinds ClientAddOnRoleKinds 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<ClientAddOnRoleKind>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, linkNode));
				}
				return new ClientAddOnRoleKinds (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// Creates the link keyed by the given add-on with no initial values, in the role the
		/// lookup above reads.
		/// </summary>
		public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.ClientAddOnRoleKind, this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[]{clientAddOn.Node}, new PropertyObject[0]);
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Keyed by the plug-in node. plugIn must not be null because its Node is read first.
		/// </summary>
		public PlugInRoleKind PlugInRoleKind (PlugIn plugIn)
		{
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// One entry per link in the PlugInRoleKind__Kind role, rebuilt on every read.
		/// </summary>
		public PlugInRoleKinds PlugInRoleKinds 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<PlugInRoleKind>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.PlugInRoleKind__Kind))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, linkNode));
				}
				return new PlugInRoleKinds (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// Inserts the plug-in link with no initial values and wraps the returned node.
		/// </summary>
		public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
		{
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.PlugInRoleKind, this.typedRuleSet.Structure.PlugInRoleKind__Kind, new Node[]{plugIn.Node}, new PropertyObject[0]);
			return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Public role links are keyed by a root node. root must not be null.
		/// </summary>
		public PublicRoleKind PublicRoleKind (Root root)
		{
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// One entry per link in the PublicRoleKind__Kind role, built on each read.
		/// </summary>
		public PublicRoleKinds PublicRoleKinds 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<PublicRoleKind>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.PublicRoleKind__Kind))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, linkNode));
				}
				return new PublicRoleKinds (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// Creates the public role link keyed by root, so PublicRoleKind(root) finds it afterwards.
		/// </summary>
		public PublicRoleKind InsertPublicRoleKind(Root root)
		{
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.PublicRoleKind, this.typedRuleSet.Structure.PublicRoleKind__Kind, new Node[]{root.Node}, new PropertyObject[0]);
			return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, linkNode);
		}

		public ConditionalNodeIcon ConditionalNodeIcon (int evaluationOrder)
		{
			// Conditional icons are keyed by an int evaluation order. The lookup uses that int,
			// while the insert below passes a null key, so the store is left to assign the order.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Conditional icons are tree children, so the foreach casts each child to TreeNode rather
		/// than LinkNode.
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<ConditionalNodeIcon>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.ConditionalNodeIcon))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, treeNode));
				}
				return new ConditionalNodeIcons (this.typedRuleSet, list); 
			}
		}

		public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
		{
			// The icon is set as a state reference at creation. A null icon leaves the reference
			// empty.
			var treeNode = this.Node.InsertChild(this.typedRuleSet.Structure.ConditionalNodeIcon, null,  new PropertyObject[] { new StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node)});
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, treeNode);
		}

		/// <summary>
		/// Looked up by the int evaluation order, like ConditionalNodeIcon.
		/// </summary>
		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle (int evaluationOrder)
		{
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Tree children again, cast to TreeNode and wrapped one by one.
		/// </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<ConditionalNodeLabelStyle>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.ConditionalNodeLabelStyle))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, treeNode));
				}
				return new ConditionalNodeLabelStyles (this.typedRuleSet, list); 
			}
		}

		public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
		{
			// The label style gets no key and no initial values. Its order and settings have to be
			// set afterwards.
			var treeNode = this.Node.InsertChild(this.typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, treeNode);
		}

		public Vertex Vertex (string path)
		{
			// Vertices of every subtype share one child type and are keyed by path. The factory
			// chooses the concrete wrapper.
			var treeNode = this.Node.Child (this.typedRuleSet.Structure.Vertex, path);
			return _InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
		}

		/// <summary>
		/// Lists every vertex child whatever its subtype. The typed vertex lists below are filtered
		/// subsets of this one.
		/// </summary>
		public Vertices Vertices 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<Vertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))
				{
					list.Add (_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
				}
				return new Vertices (this.typedRuleSet, list); 
			}
		}

		public WayVertex InsertWayVertex(string path)
		{
			// A plain way vertex is always created as a tree way vertex. This is the only vertex
			// form this kind inserts.
			return this.InsertTreeWayVertex(path);
		}
		
		public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// A plain GUI vertex is created as a tree GUI vertex, for the same reason as
			// InsertWayVertex.
			return this.InsertTreeGuiVertex(path, referencedWayVertex);
		}
		
		public WayVertex WayVertex (string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// The lookup is by path among all vertices. A vertex that exists but has another
			// subtype gives null, the same as a missing path. The typed vertex lookups below use
			// the same rule.
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.WayVertex))
			{
				// The Is test has passed, and the cast on the factory result throws
				// InvalidCastException only if the factory builds a class that is not a WayVertex.
				return (WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		public WayVertices WayVertices 
		{ 
			get 
			{ 
				List<WayVertex> list = new System.Collections.Generic.List<WayVertex>(); 
				// The list walks all vertex children and keeps only those of the requested
				// subtype. A vertex can appear in several of these lists when its type derives
				// from more than one subtype.
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.WayVertex))
					{
						list.Add ((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));						
					}
				}
				return new WayVertices (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// Example: if path "x" holds a vertex that fails the GuiVertex test, GuiVertex("x")
		/// returns null while Vertex("x") returns it.
		/// </summary>
		public GuiVertex GuiVertex (string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.GuiVertex))
			{
				return (GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Example: with two vertex children, one passing the GuiVertex test and one not, this list
		/// has one entry while Vertices has two.
		/// </summary>
		public GuiVertices GuiVertices 
		{ 
			get 
			{ 
				List<GuiVertex> list = new System.Collections.Generic.List<GuiVertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.GuiVertex))
					{
						list.Add ((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));						
					}
				}
				return new GuiVertices (this.typedRuleSet, list); 
			}
		}

		public View View (WayVertex wayVertex)
		{
			// Views are looked up by the way vertex they are linked to, through the View__Kind
			// role.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.View__Kind, wayVertex.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// Lists every link in the View__Kind role, including tree views, with no type filter.
		/// </summary>
		public Views Views 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<View>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.View__Kind))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, linkNode));
				}
				return new Views (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// wayVertex.Node is read without a null check. The new view is keyed by it in the
		/// View__Kind role that View and Views read.
		/// </summary>
		public View InsertView(WayVertex wayVertex)
		{
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.View, this.typedRuleSet.Structure.View__Kind, new Node[]{wayVertex.Node}, new PropertyObject[0]);
			return Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, linkNode);
		}

		public InsertingIncomingEvent InsertingIncomingEvent
		{ 
			get 
			{ 
				// An only-child event has at most one instance, so it is found by type with no
				// key. The result is whatever New returns for a missing node.
				var onlyNode = this.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
				var tonlyNode = InsertingIncomingEvent.New(this.typedRuleSet, onlyNode);
				return tonlyNode;
			}
		}

		public InsertingIncomingEvent InsertInsertingIncomingEvent()
		{
			// InsertChild with only the type creates the single event child. What happens if one
			// already exists is left to the store.
			var onlyNode = this.Node.InsertChild(this.typedRuleSet.Structure.InsertingIncomingEvent);
			return InsertingIncomingEvent.New(this.typedRuleSet, onlyNode);
		}
		/// <summary>
		/// Looked up by type alone with no key, like InsertingIncomingEvent.
		/// </summary>
		public DeletingIncomingEvent DeletingIncomingEvent
		{ 
			get 
			{ 
				var onlyNode = this.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
				var tonlyNode = DeletingIncomingEvent.New(this.typedRuleSet, onlyNode);
				return tonlyNode;
			}
		}

		/// <summary>
		/// Creates the single deleting event child through the type-only insert.
		/// </summary>
		public DeletingIncomingEvent InsertDeletingIncomingEvent()
		{
			var onlyNode = this.Node.InsertChild(this.typedRuleSet.Structure.DeletingIncomingEvent);
			return DeletingIncomingEvent.New(this.typedRuleSet, onlyNode);
		}
		/// <summary>
		/// The updating event is also a keyless child found by its type.
		/// </summary>
		public UpdatingIncomingEvent UpdatingIncomingEvent
		{ 
			get 
			{ 
				var onlyNode = this.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
				var tonlyNode = UpdatingIncomingEvent.New(this.typedRuleSet, onlyNode);
				return tonlyNode;
			}
		}

		/// <summary>
		/// The type-only insert again, wrapped through UpdatingIncomingEvent.New.
		/// </summary>
		public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
		{
			var onlyNode = this.Node.InsertChild(this.typedRuleSet.Structure.UpdatingIncomingEvent);
			return UpdatingIncomingEvent.New(this.typedRuleSet, onlyNode);
		}

		/// <summary>
		/// Evaluators are keyed by the outgoing node action, which must not be null because its
		/// Node is read first.
		/// </summary>
		public OneToOneEvaluator OneToOneEvaluator (InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// One entry per link in the OneToOneEvaluator__Kind role, built on each read.
		/// </summary>
		public OneToOneEvaluators OneToOneEvaluators 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<OneToOneEvaluator>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.OneToOneEvaluator__Kind))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, linkNode));
				}
				return new OneToOneEvaluators (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// Creates the evaluator link keyed by the action with no initial values.
		/// </summary>
		public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			var linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.OneToOneEvaluator, this.typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[]{insertingUpdatingOutgoingNodeAction.Node}, new PropertyObject[0]);
			return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, linkNode);
		}

		/// <summary>
		/// Printings are tree children keyed by name, so the name given here must match the key
		/// used at insert.
		/// </summary>
		public Printing Printing (string name)
		{
			var treeNode = this.Node.Child (this.typedRuleSet.Structure.Printing, name);
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, treeNode);
		}

		/// <summary>
		/// Tree children of the Printing type, each cast to TreeNode and wrapped.
		/// </summary>
		public Printings Printings 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<Printing>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Printing))
				{
					list.Add (Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, treeNode));
				}
				return new Printings (this.typedRuleSet, list); 
			}
		}

		public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
		{
			// The name is the key of the printing. The suffix and file name are set as field
			// values in the same insert, so the node never exists without them.
			var treeNode = this.Node.InsertChild(this.typedRuleSet.Structure.Printing, name,  
				new PropertyObject[] { new FieldValue(this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix)
				, new FieldValue(this.TypedRuleSet.Structure.Printing__FileName, fileName)
				});
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, treeNode);
		}
		public KeyKinds ChildKeyKinds
		{ 
			// Lists the key kinds that reference this kind as their key parent. These are incoming
			// references, not children stored under this node.
			get { return new KeyKinds(typedRuleSet, this.ChildKeyKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.KeyKind__KeyParentKind)));}
		}

		/// <summary>
		/// Builds a plain list from the raw referring nodes, which the property then wraps in
		/// KeyKinds. The enumerable is read once.
		/// </summary>
		private List<KeyKind> ChildKeyKinds_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<KeyKind> kinds = new List<KeyKind>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				// The cast to TreeNode throws InvalidCastException if a referring node is of
				// another node type. The other _Convert helpers follow the same rule with their
				// own node type.
				kinds.Add(KeyKind.New(this.typedRuleSet, (WritableNodeSet.TreeNode)kindNode));
			}
			return kinds;
		}

		public MonoParentKinds ChildMonoParentKinds
		{ 
			// These are the mono-parent kinds whose ParentKind points at this kind, which makes
			// this the inverse of the ParentKind property.
			get { return new MonoParentKinds(typedRuleSet, this.ChildMonoParentKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.MonoParentKind__ParentKind)));}
		}

		/// <summary>
		/// Uses the kind factory plus a cast to MonoParentKind, so a referring node whose wrapper
		/// is not a mono-parent kind makes the cast throw.
		/// </summary>
		private List<MonoParentKind> ChildMonoParentKinds_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<MonoParentKind> kinds = new List<MonoParentKind>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				kinds.Add((MonoParentKind)_InterfaceManager.KindNew(this.typedRuleSet, (WritableNodeSet.TreeNode)kindNode));
			}
			return kinds;
		}

		/// <summary>
		/// States reached through the State__StateParentKind role, each wrapped by State.New.
		/// </summary>
		public States ReferringChildStates
		{ 
			get { return new States(typedRuleSet, this.ReferringChildStates_Convert(this.Node.Children(this.typedRuleSet.Structure.State__StateParentKind)));}
		}

		private List<State> ReferringChildStates_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<State> kinds = new List<State>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				kinds.Add(State.New(this.typedRuleSet, (WritableNodeSet.TreeNode)kindNode));
			}
			return kinds;
		}

		/// <summary>
		/// Node getters reached through the NodeGetter__ReturnedKind role, built fresh on each
		/// read.
		/// </summary>
		public NodeGetters NodeGetters_By_Returned
		{ 
			get { return new NodeGetters(typedRuleSet, this.NodeGetters_By_Returned_Convert(this.Node.Children(this.typedRuleSet.Structure.NodeGetter__ReturnedKind)));}
		}

		private List<NodeGetter> NodeGetters_By_Returned_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<NodeGetter> kinds = new List<NodeGetter>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				kinds.Add(NodeGetter.New(this.typedRuleSet, (WritableNodeSet.TreeNode)kindNode));
			}
			return kinds;
		}

		/// <summary>
		/// SQL functions reached through the SqlFunction__SourceKind role, converted by the helper
		/// below.
		/// </summary>
		public SqlFunctions SqlFunctions_By_Source
		{ 
			get { return new SqlFunctions(typedRuleSet, this.SqlFunctions_By_Source_Convert(this.Node.Children(this.typedRuleSet.Structure.SqlFunction__SourceKind)));}
		}

		private List<SqlFunction> SqlFunctions_By_Source_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<SqlFunction> kinds = new List<SqlFunction>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				kinds.Add(SqlFunction.New(this.typedRuleSet, (WritableNodeSet.TreeNode)kindNode));
			}
			return kinds;
		}

		/// <summary>
		/// Outgoing node actions reached through the OutgoingNodeAction__TargetKind role.
		/// </summary>
		public OutgoingNodeActions OutgoingNodeActions_By_Target
		{ 
			get { return new OutgoingNodeActions(typedRuleSet, this.OutgoingNodeActions_By_Target_Convert(this.Node.Children(this.typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));}
		}

		private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<OutgoingNodeAction> kinds = new List<OutgoingNodeAction>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				kinds.Add(OutgoingNodeAction.New(this.typedRuleSet, (WritableNodeSet.TreeNode)kindNode));
			}
			return kinds;
		}

		/// <summary>
		/// Way builders reached through the WayBuilder__ParameterKind role. The helper below casts
		/// each to OnlyNode.
		/// </summary>
		public WayBuilders WayBuilders_By_Parameter
		{ 
			get { return new WayBuilders(typedRuleSet, this.WayBuilders_By_Parameter_Convert(this.Node.Children(this.typedRuleSet.Structure.WayBuilder__ParameterKind)));}
		}

		private List<WayBuilder> WayBuilders_By_Parameter_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<WayBuilder> kinds = new List<WayBuilder>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				// Way builders are only nodes, so the cast here is to OnlyNode and not to
				// TreeNode.
				kinds.Add(WayBuilder.New(this.typedRuleSet, (WritableNodeSet.OnlyNode)kindNode));
			}
			return kinds;
		}

		/// <summary>
		/// GUI way builders reached through their own parameter-kind role, kept apart from
		/// WayBuilders_By_Parameter.
		/// </summary>
		public GuiWayBuilders GuiWayBuilders_By_Parameter
		{ 
			get { return new GuiWayBuilders(typedRuleSet, this.GuiWayBuilders_By_Parameter_Convert(this.Node.Children(this.typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));}
		}

		private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<GuiWayBuilder> kinds = new List<GuiWayBuilder>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				// As with plain way builders, each node is cast to OnlyNode, and a node of another
				// node type throws InvalidCastException.
				kinds.Add(GuiWayBuilder.New(this.typedRuleSet, (WritableNodeSet.OnlyNode)kindNode));
			}
			return kinds;
		}

		/// <summary>
		/// Key kind constraints reached through the KeyKindConstraint__KeyParentKind role,
		/// converted as links.
		/// </summary>
		public KeyKindConstraints ChildKeyKindConstraints
		{ 
			get { return new KeyKindConstraints(typedRuleSet, this.ChildKeyKindConstraints_Convert(this.Node.Children(this.typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));}
		}

		private List<KeyKindConstraint> ChildKeyKindConstraints_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<KeyKindConstraint> linkNodes = new List<KeyKindConstraint>();
			foreach (WritableNodeSet.Node linkNode in kindNodes)
			{
				// Key kind constraints are links, so each referring node is cast to LinkNode.
				linkNodes.Add(KeyKindConstraint.New(this.typedRuleSet, (WritableNodeSet.LinkNode)linkNode));
			}
			return linkNodes;
		}

		/// <summary>
		/// Path lookup among all vertices, returning null unless the found vertex passes the
		/// MonoParentWayVertex test.
		/// </summary>
		public MonoParentWayVertex MonoParentWayVertex(string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.MonoParentWayVertex))
			{
				return (MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// A filtered pass over every vertex child, keeping those that pass the MonoParentWayVertex
		/// test.
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices 
		{ 
			get 
			{ 
				List<MonoParentWayVertex> list = new System.Collections.Generic.List<MonoParentWayVertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.MonoParentWayVertex))
					{
						list.Add ((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));						
					}
				}
				return new MonoParentWayVertices (this.typedRuleSet, list); 
			}
		}
		
		public MonoParentWayVertex InsertMonoParentWayVertex(string path)
		{
			// A mono-parent way vertex is always created as a tree way vertex, through the same
			// insert as InsertWayVertex.
			return this.InsertTreeWayVertex(path);
		}
		
		/// <summary>
		/// Returns null both for an unknown path and for a vertex that fails the
		/// MonoParentGuiVertex test.
		/// </summary>
		public MonoParentGuiVertex MonoParentGuiVertex(string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.MonoParentGuiVertex))
			{
				return (MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// The same walk over vertex children, filtered by the MonoParentGuiVertex test.
		/// </summary>
		public MonoParentGuiVertices MonoParentGuiVertices 
		{ 
			get 
			{ 
				List<MonoParentGuiVertex> list = new System.Collections.Generic.List<MonoParentGuiVertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.MonoParentGuiVertex))
					{
						list.Add ((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));						
					}
				}
				return new MonoParentGuiVertices (this.typedRuleSet, list); 
			}
		}
		
		public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// A mono-parent GUI vertex is always created as a tree GUI vertex.
			return this.InsertTreeGuiVertex(path, referencedWayVertex);
		}
		
		/// <summary>
		/// Null for a missing path or for a vertex that fails the MonoParentVertex test.
		/// </summary>
		public MonoParentVertex MonoParentVertex(string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.MonoParentVertex))
			{
				return (MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Filtered by the MonoParentVertex test, so this list can overlap the way and GUI
		/// mono-parent lists.
		/// </summary>
		public MonoParentVertices MonoParentVertices 
		{ 
			get 
			{ 
				List<MonoParentVertex> list = new System.Collections.Generic.List<MonoParentVertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.MonoParentVertex))
					{
						list.Add ((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));						
					}
				}
				return new MonoParentVertices (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// A keyless child found by type, like the other incoming events.
		/// </summary>
		public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent
		{ 
			get 
			{ 
				var onlyNode = this.Node.Child(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent);
				var tonlyNode = KeyUpdatingIncomingEvent.New(this.typedRuleSet, onlyNode);
				return tonlyNode;
			}
		}

		/// <summary>
		/// Type-only insert of the key updating event, wrapped through its factory.
		/// </summary>
		public KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent()
		{
			var onlyNode = this.Node.InsertChild(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent);
			return KeyUpdatingIncomingEvent.New(this.typedRuleSet, onlyNode);
		}

		public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind (ModeTreeKind modeTreeKind)
		{
			// This is the core-side lookup keyed by a mode tree kind. It is the mirror of
			// LinkBetweenModeAndCore_Tree_TreeBeingModeTreeKind.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeTreeKind.Node);
			var tlinkNode = LinkBetweenModeAndCore_Tree_Tree.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<LinkBetweenModeAndCore_Tree_Tree>(); 
				// Only tree-to-tree links are kept from the core-side role.
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
				{
					if (linkNode.Is(this.typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
					{
						list.Add (LinkBetweenModeAndCore_Tree_Tree.New(this.typedRuleSet, linkNode));
					}
				}
				return new LinksBetweenModeAndCore_Tree_Tree (this.typedRuleSet, list); 
			}
		}

		/// <summary>
		/// Calls TreeWayVertex.New directly instead of the vertex factory, so no cast is needed on
		/// the result.
		/// </summary>
		public TreeWayVertex TreeWayVertex(string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.TreeWayVertex))
			{
				return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Keeps vertex children that pass the TreeWayVertex test, wrapped through
		/// TreeWayVertex.New.
		/// </summary>
		public TreeWayVertices TreeWayVertices 
		{ 
			get 
			{ 
				List<TreeWayVertex> list = new System.Collections.Generic.List<TreeWayVertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.TreeWayVertex))
					{
						list.Add (Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, treeNode));						
					}
				}
				return new TreeWayVertices (this.typedRuleSet, list); 
			}
		}
		
		public TreeWayVertex InsertTreeWayVertex(string path)
		{
			// The path is the key, so two vertices under one kind cannot share a path if the store
			// enforces unique keys per type.
			var treeNode = this.Node.InsertChild(this.typedRuleSet.Structure.TreeWayVertex, path);
			return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, treeNode);
		}
		
		/// <summary>
		/// The same path rule as TreeWayVertex, with the TreeGuiVertex test and factory.
		/// </summary>
		public TreeGuiVertex TreeGuiVertex(string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.TreeGuiVertex))
			{
				return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Vertex children that pass the TreeGuiVertex test, each wrapped through
		/// TreeGuiVertex.New.
		/// </summary>
		public TreeGuiVertices TreeGuiVertices 
		{ 
			get 
			{ 
				List<TreeGuiVertex> list = new System.Collections.Generic.List<TreeGuiVertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.TreeGuiVertex))
					{
						list.Add (Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, treeNode));						
					}
				}
				return new TreeGuiVertices (this.typedRuleSet, list); 
			}
		}
		
		public TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// The referenced way vertex is stored as a state reference at creation. Null leaves it
			// empty.
			var treeNode = this.Node.InsertChild(this.typedRuleSet.Structure.TreeGuiVertex, path,  new PropertyObject[] { new StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node)});
			return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, treeNode);
		}
		
		/// <summary>
		/// Uses the vertex factory and a cast, unlike TreeWayVertex and TreeGuiVertex, which call
		/// their own factories.
		/// </summary>
		public TreeVertex TreeVertex(string path)
		{
			var treeNode = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			if (treeNode != null && treeNode.Is(this.typedRuleSet.Structure.TreeVertex))
			{
				return (TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Filtered by the TreeVertex test, so it can include both tree way and tree GUI vertices
		/// if their types pass it.
		/// </summary>
		public TreeVertices TreeVertices 
		{ 
			get 
			{ 
				List<TreeVertex> list = new System.Collections.Generic.List<TreeVertex>(); 
				foreach (WritableNodeSet.TreeNode treeNode in this.Node.Children (this.typedRuleSet.Structure.Vertex))					
				{
					if (treeNode.Is(this.typedRuleSet.Structure.TreeVertex))
					{
						list.Add ((TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));						
					}
				}
				return new TreeVertices (this.typedRuleSet, list); 
			}
		}

		public TreeView TreeView (TreeWayVertex treeWayVertex)
		{
			// Tree views share the View__Kind role with plain views. This lookup wraps whatever
			// link it finds, while TreeViews filters by type.
			var linkNode = this.Node.Child (this.typedRuleSet.Structure.View__Kind, treeWayVertex.Node);
			var tlinkNode = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(this.typedRuleSet, linkNode);
			return tlinkNode;
		}

		/// <summary>
		/// Example: with a plain view and a tree view both linked to this kind, Views has two
		/// entries and TreeViews has one.
		/// </summary>
		public TreeViews TreeViews 
		{
			get 
			{ 
				var list = new System.Collections.Generic.List<TreeView>(); 
				foreach (WritableNodeSet.LinkNode linkNode in this.Node.Children (this.typedRuleSet.Structure.View__Kind))
				{
					if (linkNode.Is(this.typedRuleSet.Structure.TreeView))
					{
						list.Add (Norrizo.Ralvivia.TypedRuleSet.TreeView.New(this.typedRuleSet, linkNode));
					}
				}
				return new TreeViews (this.typedRuleSet, list); 
			}
		}

		public SqlFunctionsReader SqlFunctionsReader_By_Target
		{ 
			// Lists the SQL function readers whose target tree kind is this kind. Each one is a
			// heap node.
			get { return new SqlFunctionsReader(typedRuleSet, this.SqlFunctionsReader_By_Target_Convert(this.Node.Children(this.typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind)));}
		}

		/// <summary>
		/// Each node is cast to HeapNode here, unlike the tree, only and link casts in the other
		/// _Convert helpers.
		/// </summary>
		private List<SqlFunctionReader> SqlFunctionsReader_By_Target_Convert (IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<SqlFunctionReader> kinds = new List<SqlFunctionReader>();
			foreach (WritableNodeSet.Node kindNode in kindNodes)
			{
				kinds.Add(SqlFunctionReader.New(this.typedRuleSet, (WritableNodeSet.HeapNode)kindNode));
			}
			return kinds;
		}
	}
}
