/*
 * Exposes one rule-set node of the BaseIntTreeKind type as a typed object, reached in three ways.
 * Stored fields go through the node's indexer, keyed by field nodes from typedRuleSet.Structure;
 * reference fields hold the target node and rewrap it on every read. Computed flags and lists
 * evaluate expressions held in typedRuleSet.Global.Kind against this node inside a short read
 * transaction, then wrap the nodes that come back. Child lookups use Node.Child or Node.Children
 * with a role and a key, and each Insert method calls Node.InsertChild and wraps the new node
 * through the matching type's New factory. The only state the members share is the node and the
 * rule set given to the constructor.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Norrizo.Ralvivia.WritableNodeSet;
	using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
	using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
	using Norrizo.Ralvivia.Expression;

	/// <summary>
	/// Typed wrapper over one tree node of the BaseIntTreeKind type. Each property reads or writes
	/// one field of that node through the rule-set structure. Setters always pass the rule set's
	/// RoleNode along with the field, so every write goes through the same role. The wrapper holds
	/// no cached state, so each getter reads the node again.
	/// </summary>
	public class BaseIntTreeKind : __TypedRuleSetObject, BaseTreeKind, BaseMonoParentKind, BaseKind, IntTreeKind, TreeKind, MonoParentKind, Kind {
		/// <summary>
		/// Field reads and writes, Key, UpdateKey, ParentHeapNode and Click all go through this
		/// field, while the child lookups, inserts and expression evaluations further down use
		/// this.Node. Being readonly, it keeps pointing at the same node for the life of the
		/// wrapper, even after the Code setter gives that node a new key.
		/// </summary>
		internal readonly TreeNode TreeNode;
		/// <summary>
		/// Protected so that callers go through New, which checks the node's type first. Both
		/// TreeNode and the base class keep the same node.
		/// </summary>
		protected BaseIntTreeKind(TypedRuleSet typedRuleSet, TreeNode baseIntTreeKindTreeNode) : base(typedRuleSet, baseIntTreeKindTreeNode) {
			this.TreeNode = baseIntTreeKindTreeNode;
		}

		/// <summary>
		/// Returns null for a null node, so optional references can be wrapped without a check at
		/// the call site. A node of any other type throws ArgumentException instead of being
		/// wrapped under the wrong type.
		/// </summary>
		internal static new BaseIntTreeKind New(TypedRuleSet typedRuleSet, TreeNode baseIntTreeKindTreeNode) {
			// The null test has to come first, because the type test below calls Is on the node
			// itself. Example: New(set, null) returns null, New on a node that passes Is for
			// BaseIntTreeKind returns a new wrapper, and New on any node that Is rejects throws.
			if (baseIntTreeKindTreeNode == null)
				return null;
			else if (baseIntTreeKindTreeNode.Is(typedRuleSet.Structure.BaseIntTreeKind))
				return new BaseIntTreeKind(typedRuleSet, baseIntTreeKindTreeNode);
			else
				throw new System.ArgumentException("Unexpected type of TreeNode.");
		}

		/// <summary>
		/// The value is unboxed straight to int, so the field must hold a value. Unboxing a null
		/// throws NullReferenceException.
		/// </summary>
		public int KeyMinValue {
			get {
				// The getter uses the one-argument indexer with only the field node, so reads
				// carry no role; the setter uses the two-argument form that adds RoleNode. The
				// stored object is unboxed, so only a boxed int fits: a boxed long or a string
				// stored in this field would throw InvalidCastException here.
				return (int)(this.TreeNode[this.typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue]);
			}

			set {
				// The int is boxed on assignment. Example: setting KeyMinValue to 10 hands a boxed
				// 10 to the indexer, and the next read unboxes it back to 10. Nothing here checks
				// the value before it reaches the indexer.
				this.TreeNode[this.typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Like KeyMinValue, this unboxes to int and needs the field to be set.
		/// </summary>
		public int KeyMaxValue {
			get {
				return (int)(this.TreeNode[this.typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue]);
			}

			set {
				// KeyMinValue and KeyMaxValue are written one at a time and this class does not
				// compare them, so setting KeyMaxValue to 5 and then KeyMinValue to 10 passes both
				// numbers to the indexer as given.
				this.TreeNode[this.typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// String fields use a reference cast, so an unset field reads as null instead of throwing,
		/// unlike the int and bool fields in this class. A non-string value stored in the field
		/// throws InvalidCastException on read.
		/// </summary>
		public string KeyFormat {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.BaseIntTreeKind__KeyFormat]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.BaseIntTreeKind__KeyFormat, this.typedRuleSet.RoleNode] = value;
			}
		}

		public string KeyCode {
			get {
				// KeyCode and the three properties after it address fields under the
				// BaseTreeKind__ prefix of the structure rather than BaseIntTreeKind__, so they
				// use different field nodes from KeyMinValue, KeyMaxValue and KeyFormat.
				return (string)(this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyCode]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyCode, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// KeyName uses BaseTreeKind__KeyName, a different field node from Kind__Name used by Name
		/// further down; KeyHeader with Header and KeyDescription with Description form the same
		/// kind of pair, each read and written through its own indexer key.
		/// </summary>
		public string KeyName {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyName]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyName, this.typedRuleSet.RoleNode] = value;
			}
		}

		public string KeyHeader {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyHeader]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyHeader, this.typedRuleSet.RoleNode] = value;
			}
		}

		public string KeyDescription {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyDescription]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyDescription, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Reference fields store the target node, not the wrapper. The getter wraps whatever node
		/// is stored. The setter stores null when given null, because reading value.Node on null
		/// would throw.
		/// </summary>
		public TextStyle NodeKeyTextStyle {
			get {
				// The stored value is cast to TreeNode before wrapping, so an empty field gives
				// null here and a stored object of another class throws InvalidCastException;
				// TextStyle.New then handles whatever node it is given.
				TreeNode baseIntTreeKindNodeKeyTextStyle = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle]);
				return TextStyle.New(this.typedRuleSet, baseIntTreeKindNodeKeyTextStyle);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, this.typedRuleSet.RoleNode] = null;
				} else {
					// Only value.Node is handed to the indexer, not the TextStyle wrapper itself,
					// so a later read rewraps the stored node through TextStyle.New.
					this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Stores the alignment's node, or null to clear it. Reading it back goes through
		/// TextAlignment.New, so an empty field comes back as whatever New returns for a null node.
		/// </summary>
		public TextAlignment NodeKeyTextAlignment {
			get {
				TreeNode baseIntTreeKindNodeKeyTextAlignment = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment]);
				return TextAlignment.New(this.typedRuleSet, baseIntTreeKindNodeKeyTextAlignment);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Unboxed to bool, so an unset field throws on read instead of reading as false.
		/// </summary>
		public bool CanBeFrozen {
			get {
				return (bool)(this.TreeNode[this.typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen]);
			}

			set {
				// The bool is boxed on write, so setting false stores an actual false, which reads
				// back as false; only a field that was never set throws on read.
				this.TreeNode[this.typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Same node-reference pattern as NodeKeyTextStyle, but under the BaseKind__ prefix. The
		/// type name is written out in full because the property shares its name with its type,
		/// which keeps New visibly the type's static factory.
		/// </summary>
		public LazyLoading LazyLoading {
			get {
				TreeNode lazyLoading = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.BaseKind__LazyLoading]);
				return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(this.typedRuleSet, lazyLoading);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.BaseKind__LazyLoading, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.BaseKind__LazyLoading, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Another node reference under the BaseKind__ prefix, with the same read-then-wrap getter
		/// and null-clearing setter as LazyLoading.
		/// </summary>
		public MigrationBehaviour MigrationBehaviour {
			get {
				TreeNode migrationBehaviour = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.BaseKind__MigrationBehaviour]);
				return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(this.typedRuleSet, migrationBehaviour);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.BaseKind__MigrationBehaviour, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.BaseKind__MigrationBehaviour, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Code is the node's key, not a field. Writing it goes through UpdateKey instead of the
		/// field indexer, and no RoleNode is passed here. The getter casts the key to string.
		/// </summary>
		public string Code {
			get {
				// The key object is cast to string, so a key of another type throws
				// InvalidCastException and a null key reads as null.
				return (string)(this.TreeNode.Key);
			}

			set {
				// The new value goes straight to UpdateKey with no check here, so what happens on
				// a null or duplicate key is decided by UpdateKey alone.
				this.TreeNode.UpdateKey(value);
			}

		}

		/// <summary>
		/// The owning Config is this node's parent heap node. The cast assumes the parent is a
		/// HeapNode and throws InvalidCastException otherwise. The property is read-only because
		/// the parent is not changed from here.
		/// </summary>
		public Config Config {
			get {
				// ParentHeapNode gives the node this tree kind hangs under; the explicit cast
				// passes null through unchanged, so a missing parent reaches Config.New as null,
				// while a parent of another node class throws before Config.New runs.
				HeapNode baseIntTreeKindConfig = (HeapNode)this.TreeNode.ParentHeapNode;
				Config returnedValue = Norrizo.Ralvivia.TypedRuleSet.Config.New(this.typedRuleSet, baseIntTreeKindConfig);
				return returnedValue;
			}
		}

		/// <summary>
		/// Unboxed to bool; an unset field throws on read.
		/// </summary>
		public bool AreTypedConstantsGenerated {
			get {
				return (bool)(this.TreeNode[this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Fires the DeleteAllNodes action on this node as a click, passing the parameters through
		/// unchanged and acting under RoleNode.
		/// </summary>
		public void DeleteAllNodesClick(params string[] parameters) {
			// Calling with no arguments passes an empty array because of params, and an explicit
			// null argument is passed on as null. The structure's Kind__DeleteAllNodes node tells
			// Click which action to run.
			this.TreeNode.Click(this.typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, this.typedRuleSet.RoleNode);
		}

		public string Name {
			get {
				// Name is a stored field under Kind__, separate from the node key that Code reads
				// and writes.
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__Name]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__Name, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// The formula is kept as raw text; nothing here parses or checks it, so any string, null
		/// included, is handed to the indexer as given and read back through a plain string cast.
		/// </summary>
		public string NodeNameFormula {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__NodeNameFormula]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__NodeNameFormula, this.typedRuleSet.RoleNode] = value;
			}
		}

		public string Header {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__Header]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__Header, this.typedRuleSet.RoleNode] = value;
			}
		}

		public string Description {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__Description]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__Description, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// An icon is stored as a reference to its node; writing null clears the field, and a read
		/// of an empty field passes null to Icon.New.
		/// </summary>
		public Icon NodeIcon {
			get {
				TreeNode nodeIcon = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.Kind__NodeIcon]);
				return Icon.New(this.typedRuleSet, nodeIcon);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Stored as raw text like NodeNameFormula, in its own Kind__NodeLabelFormula field, with
		/// no parsing on read or write.
		/// </summary>
		public string NodeLabelFormula {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelFormula]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelFormula, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// A separate style reference from NodeKeyTextStyle: this one is stored under Kind__, that
		/// one under BaseTreeKind__, so setting one leaves the other field alone.
		/// </summary>
		public TextStyle NodeLabelTextStyle {
			get {
				TreeNode nodeLabelTextStyle = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle]);
				return TextStyle.New(this.typedRuleSet, nodeLabelTextStyle);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Plain string field under Kind__; an unset tooltip reads as null because of the reference
		/// cast.
		/// </summary>
		public string NodeTooltip {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__NodeTooltip]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__NodeTooltip, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// GroupingNodeCode is a stored string field, unrelated to Code, which is this node's key.
		/// </summary>
		public string GroupingNodeCode {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeCode]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeCode, this.typedRuleSet.RoleNode] = value;
			}
		}

		public string GroupingNodeLabel {
			get {
				return (string)(this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabel]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabel, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// A separate icon reference from NodeIcon, stored under Kind__GroupingNodeIcon with the
		/// same null-clearing setter.
		/// </summary>
		public Icon GroupingNodeIcon {
			get {
				TreeNode groupingNodeIcon = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon]);
				return Icon.New(this.typedRuleSet, groupingNodeIcon);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// The third text style reference in this class, kept in its own Kind__ field.
		/// </summary>
		public TextStyle GroupingNodeLabelTextStyle {
			get {
				TreeNode groupingNodeLabelTextStyle = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle]);
				return TextStyle.New(this.typedRuleSet, groupingNodeLabelTextStyle);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// The storage mode is held as a node reference rather than a value, so reading it wraps
		/// the stored node and clearing it stores null in the field.
		/// </summary>
		public StorageMode StorageMode {
			get {
				TreeNode storageMode = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.Kind__StorageMode]);
				return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(this.typedRuleSet, storageMode);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// A stored flag with a setter, unlike the computed Is... flags below, which only have
		/// getters. An unset field throws on read because of the unbox to bool.
		/// </summary>
		public bool IsReferenceData {
			get {
				return (bool)(this.TreeNode[this.typedRuleSet.Structure.Kind__IsReferenceData]);
			}

			set {
				this.TreeNode[this.typedRuleSet.Structure.Kind__IsReferenceData, this.typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Computed flag. It evaluates a shared global expression against this node inside a read
		/// transaction, and the transaction is disposed before the result is checked. A null result
		/// breaks the rule that the flag is always true or false, so it throws
		/// ApplicationErrorException instead of defaulting to false. The flags below follow the
		/// same pattern and differ only in which expression they evaluate.
		/// </summary>
		public bool IsRuleSetKind {
			get {
				bool? resultOfExpression;
				// A new ReadableUsableTransaction is opened over the rule set's node set on every
				// read, and the using block disposes it even if Evaluate throws. Reading the flag
				// twice therefore evaluates the expression twice.
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					// The expression object comes from typedRuleSet.Global.Kind and is not tied to
					// this instance; only this.Node, the node being asked about, differs from one
					// wrapper to another.
					resultOfExpression = this.typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(this.Node, completed);
				}
				// The result is a nullable bool: true and false are returned as they are, and only
				// the no-value case falls through to the throw.
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same evaluate-then-require-a-value pattern as IsRuleSetKind.
		/// </summary>
		public bool IsAccessingKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsDualKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsApplicationKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsSupervised {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsApplicationTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
				}
			}
		}

		/// <summary>
		/// Each of these flags has its own expression object in Global.Kind, but the getter body is
		/// the same in all of them, so a change to the pattern has to be repeated in each flag.
		/// </summary>
		public bool IsApplicationLinkKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
				}
			}
		}

		public bool IsApplicationOnlyKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
				}
			}
		}

		/// <summary>
		/// Evaluates IsApplicationOptionalOnlyKindExpression against this node; a null result
		/// throws ApplicationErrorException like the other flags.
		/// </summary>
		public bool IsApplicationOptionalOnlyKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
				}
			}
		}

		public bool IsApplicationStringTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsApplicationIntTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
				}
			}
		}

		/// <summary>
		/// Evaluates IsApplicationRankTreeKindExpression in its own read transaction; true or false
		/// is returned as is and null throws.
		/// </summary>
		public bool IsApplicationRankTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
				}
			}
		}

		/// <summary>
		/// The transaction is closed by the using block before the null check, so when the
		/// exception is thrown no transaction from this getter is still open.
		/// </summary>
		public bool IsApplicationAutoIncrementTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
				}
			}
		}

		public bool IsApplicationBaseMonoParentKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
				}
			}
		}

		public bool IsApplicationModeMonoParentKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
				}
			}
		}

		/// <summary>
		/// Evaluates IsApplicationBaseLinkKindExpression; same open, evaluate, dispose, then check
		/// sequence.
		/// </summary>
		public bool IsApplicationBaseLinkKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
				}
			}
		}

		public bool IsApplicationModeLinkKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
				}
			}
		}

		public bool IsApplicationBaseStringTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsApplicationBaseIntTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
				}
			}
		}

		public bool IsApplicationBaseRankTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
				}
			}
		}

		public bool IsApplicationModeTreeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
				}
			}
		}

		/// <summary>
		/// Evaluated afresh on each access, so a caller that tests several of these flags in a row
		/// opens one transaction per flag.
		/// </summary>
		public bool IsApplicationBaseMandatoryOnlyKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
				}
			}
		}

		public bool IsApplicationBaseOptionalOnlyKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
				}
			}
		}

		/// <summary>
		/// Evaluates IsApplicationModeMandatoryOnlyKindExpression against this node, requiring a
		/// value.
		/// </summary>
		public bool IsApplicationModeMandatoryOnlyKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
				}
			}
		}

		public bool IsApplicationModeOptionalOnlyKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
				}
			}
		}

		public bool IsApplicationBaseHeapKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsBaseKindWithoutModes {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
				}
			}
		}

		/// <summary>
		/// IsModeKind uses its own expression, evaluated against this node in a read transaction; a
		/// null result throws instead of reading as false.
		/// </summary>
		public bool IsModeKind {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsRoot {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsRootExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
				}
			}
		}

		/// <summary>
		/// Same pattern; a null result throws ApplicationErrorException.
		/// </summary>
		public bool IsRole {
			get {
				bool? resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = this.typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(this.Node, completed);
				}
				if (resultOfExpression.HasValue) {
					return resultOfExpression.Value;
				} else {
					throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
				}
			}
		}

		/// <summary>
		/// Computed list. It evaluates a global expression in a read transaction, then wraps each
		/// node through the interface manager so that each entry gets its concrete kind type. Each
		/// node is cast to TreeNode, and the Kind cast throws if the manager returns something
		/// else. An empty result gives an empty Kinds. The list getters below follow the same
		/// shape.
		/// </summary>
		public Kinds NeighborhoodKinds {
			get {
				// The result list is filled after the using block ends, from the nodes the
				// expression returned, in the order they come back.
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(this.Node, completed);
				}
				// No sorting or de-duplication is applied, so a node yielded twice becomes two
				// entries. Example: a result of three nodes gives a Kinds of three entries, in
				// that order.
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Same shape as NeighborhoodKinds, but each node is wrapped with Property.New instead of
		/// the interface manager.
		/// </summary>
		public Properties GetAllProperties {
			get {
				List<Property> resultOfExpression = new List<Property>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					// Property.New is called directly, so each node here is wrapped as a Property
					// without going through the interface manager's choice of wrapper.
					resultOfExpression.Add(Property.New(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Properties(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Each result is cast to MandatoryOnlyKind. A node whose concrete kind is not one throws
		/// InvalidCastException.
		/// </summary>
		public MandatoryOnlyKinds GetChildOnlyMandatoryKinds {
			get {
				List<MandatoryOnlyKind> resultOfExpression = new List<MandatoryOnlyKind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new MandatoryOnlyKinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Same list shape as NeighborhoodKinds, using GetChildMandatoryKindsExpression; entries
		/// are only cast to Kind, so any wrapper the manager returns is accepted.
		/// </summary>
		public Kinds GetChildMandatoryKinds {
			get {
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// GetMandatoryChildhood has the same shape and also returns plain Kind entries.
		/// </summary>
		public Kinds GetMandatoryChildhood {
			get {
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Each result is cast to OnlyKind, so the expression must return only such kinds.
		/// </summary>
		public OnlyKinds GetOnlyChildhood {
			get {
				List<OnlyKind> resultOfExpression = new List<OnlyKind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((OnlyKind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new OnlyKinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Each result is cast to HeapKind, so the expression must return only such kinds.
		/// </summary>
		public HeapKinds GetHeapChildhood {
			get {
				List<HeapKind> resultOfExpression = new List<HeapKind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((HeapKind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new HeapKinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// GetCoreKinds and GetAllCoreKinds below run different expressions but wrap their results
		/// the same way.
		/// </summary>
		public Kinds GetCoreKinds {
			get {
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		public Kinds GetAllCoreKinds {
			get {
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Wraps each result directly with BaseHeapKind.New instead of the interface manager, so
		/// every node must be of that exact type.
		/// </summary>
		public BaseHeapKinds GetChildHeapKinds {
			get {
				List<BaseHeapKind> resultOfExpression = new List<BaseHeapKind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add(BaseHeapKind.New(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new BaseHeapKinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Each result is cast to ModeKind, so the expression must return only such kinds.
		/// </summary>
		public ModeKinds GetModeKinds {
			get {
				List<ModeKind> resultOfExpression = new List<ModeKind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((ModeKind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new ModeKinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Unlike GetModeKinds, entries here are only cast to Kind, so no ModeKind cast can fail.
		/// </summary>
		public Kinds GetAllModeKinds {
			get {
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Single-node result. It is cast to TreeNode and wrapped without a null check of its own,
		/// so any null handling is left to KindNew.
		/// </summary>
		public BaseKind GetBaseKind {
			get {
				TreeNode resultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					resultOfExpression = (TreeNode)this.typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(this.Node, completed);
				}
				return (BaseKind)_InterfaceManager.KindNew(base.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Same list shape, with GetOnlyAndHeapKindsExpression; entries are cast to Kind only.
		/// </summary>
		public Kinds GetOnlyAndHeapKinds {
			get {
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// Same list shape, with GetOneToOneKindsExpression; entries are cast to Kind only.
		/// </summary>
		public Kinds GetOneToOneKinds {
			get {
				List<Kind> resultOfExpression = new List<Kind>();
				IEnumerable<Node> tmpResultOfExpression;
				using (ReadableUsableTransaction completed = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					tmpResultOfExpression = this.typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(this.Node, completed);
				}
				foreach (TreeNode treeNodeResultOfExpression in tmpResultOfExpression) {
					resultOfExpression.Add((Kind)_InterfaceManager.KindNew(base.TypedRuleSet, treeNodeResultOfExpression));
				}
				return new Kinds(this.TypedRuleSet, resultOfExpression);
			}
		}

		/// <summary>
		/// The parent is read as a plain Kind through the interface manager. Setting null clears
		/// the reference.
		/// </summary>
		public Kind ParentKind {
			get {
				// The stored parent reference is read as a TreeNode and passed to KindNew, so the
				// class of the returned wrapper depends on the parent node; an empty field passes
				// null to KindNew.
				TreeNode resultOfExpression = (TreeNode)(this.TreeNode[this.typedRuleSet.Structure.MonoParentKind__ParentKind]);
				return _InterfaceManager.KindNew(this.typedRuleSet, resultOfExpression);
			}

			set {
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.MonoParentKind__ParentKind, this.typedRuleSet.RoleNode] = null;
				} else {
					// Only the parent's node is stored. ChildMonoParentKinds reads the same
					// MonoParentKind__ParentKind role from the other side, so a parent that
					// exposes it lists this kind there.
					this.TreeNode[this.typedRuleSet.Structure.MonoParentKind__ParentKind, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Looks up the inheritance link for one layer, with the layer node as the link key.
		/// Whatever Child returns for a missing link is passed on to New.
		/// </summary>
		public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(InheritanceLayer inheritanceLayer) {
			// The link is found by role and key together, with the layer's node as the key;
			// ApplyingOfInheritance below uses the same role and key, so both can return wrappers
			// over the same link node. A null layer throws NullReferenceException when .Node is
			// read.
			LinkNode applyingOfInheritance_TreeChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
			ApplyingOfInheritance_Tree existingApplyingOfInheritance_Tree = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(this.typedRuleSet, applyingOfInheritance_TreeChildKeyKind);
			return existingApplyingOfInheritance_Tree;
		}

		/// <summary>
		/// Keeps only links whose type is ApplyingOfInheritance_Tree. Other links under the same
		/// role are skipped.
		/// </summary>
		public ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree {
			get {
				List<ApplyingOfInheritance_Tree> returnedValue = new List<ApplyingOfInheritance_Tree>();
				foreach (LinkNode applyingOfInheritanceLinkNode in this.Node.Children(this.typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind)) {
					// The Is test keeps only links of the ApplyingOfInheritance_Tree type.
					// Example: with two links under the role, one of that type, the result holds
					// one entry.
					if (applyingOfInheritanceLinkNode.Is(this.typedRuleSet.Structure.ApplyingOfInheritance_Tree)) {
						returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(this.typedRuleSet, applyingOfInheritanceLinkNode));
					}
				}
				return new ApplyingOfInheritances_Tree(this.typedRuleSet, returnedValue);
			}
		}

		public ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer) {
			// Same role and key as ApplyingOfInheritance_Tree, but wrapped as the general
			// ApplyingOfInheritance with no type test.
			LinkNode applyingOfInheritanceChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
			ApplyingOfInheritance existingApplyingOfInheritance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this.typedRuleSet, applyingOfInheritanceChildKeyKind);
			return existingApplyingOfInheritance;
		}

		/// <summary>
		/// Unlike ApplyingOfInheritances_Tree, this does not filter by type and wraps every link
		/// under the role.
		/// </summary>
		public ApplyingOfInheritances ApplyingOfInheritances {
			get {
				List<ApplyingOfInheritance> returnedValue = new List<ApplyingOfInheritance>();
				foreach (LinkNode applyingOfInheritanceLinkNode in this.Node.Children(this.typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this.typedRuleSet, applyingOfInheritanceLinkNode));
				}
				return new ApplyingOfInheritances(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates a new ApplyingOfInheritance link from this kind to the layer. The layer must be
		/// non-null, because its Node is read directly.
		/// </summary>
		public ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer) {
			// InsertChild gets the link type, the role that ties the link back to this kind, and
			// the layer node as key; that key is what ApplyingOfInheritance(layer) looks up later.
			// The new link is returned wrapped through New.
			LinkNode baseMonoParentKindForApplyingOfInheritanceChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.ApplyingOfInheritance, this.typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this.typedRuleSet, baseMonoParentKindForApplyingOfInheritanceChildKeyKind);
		}

		/// <summary>
		/// Children are found through the ModeMonoParentKind__BaseMonoParentKind role, and each one
		/// is cast to ModeMonoParentKind.
		/// </summary>
		public ModeMonoParentKinds ModeMonoParentKinds {
			get {
				// Children under the ModeMonoParentKind__BaseMonoParentKind role are read from
				// this node and converted in one pass; no children give an empty collection.
				return new ModeMonoParentKinds(this.typedRuleSet, this.ModeMonoParentKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind)));
			}
		}

		/// <summary>
		/// Casts each node to TreeNode before wrapping it, so a node that is not a TreeNode throws
		/// InvalidCastException.
		/// </summary>
		private List<ModeMonoParentKind> ModeMonoParentKinds_Convert(IEnumerable<Node> kindNodes) {
			List<ModeMonoParentKind> returnedList = new List<ModeMonoParentKind>();
			foreach (Node kindNode in kindNodes) {
				// KindNew picks the wrapper from the node, then the cast to ModeMonoParentKind
				// applies; a wrapper without that interface throws InvalidCastException.
				returnedList.Add((ModeMonoParentKind)_InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)kindNode));
			}
			return returnedList;
		}

		public DsetaClass DsetaClass {
			get {
				// The class is a single child heap node. The cast assumes that child, if present,
				// is a HeapNode.
				HeapNode dsetaClass = (HeapNode)(this.Node.Child(this.typedRuleSet.Structure.DsetaClass));
				// DsetaClass.New is handed whatever Child returned after the cast, including null.
				DsetaClass returnedValue = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(this.typedRuleSet, dsetaClass);
				return returnedValue;
			}
		}

		/// <summary>
		/// Finds the link where this kind is the core and the given mode kind is the key. modeKind
		/// must not be null.
		/// </summary>
		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind) {
			// modeKind.Node is the lookup key under the LinkBetweenModeAndCore__CoreKind role;
			// LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind further down reads the same role.
			LinkNode linkBetweenModeAndCoreChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
			LinkBetweenModeAndCore existingLinkBetweenModeAndCore = LinkBetweenModeAndCore.New(this.typedRuleSet, linkBetweenModeAndCoreChildKeyKind);
			return existingLinkBetweenModeAndCore;
		}

		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind {
			get {
				List<LinkBetweenModeAndCore> returnedValue = new List<LinkBetweenModeAndCore>();
				// Every link under the role is wrapped with no type test, so links of the
				// Tree_Tree type under this role also appear here, as plain LinkBetweenModeAndCore
				// wrappers.
				foreach (LinkNode linkBetweenModeAndCoreLinkNode in this.Node.Children(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind)) {
					returnedValue.Add(LinkBetweenModeAndCore.New(this.typedRuleSet, linkBetweenModeAndCoreLinkNode));
				}
				return new LinksBetweenModeAndCore(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates the mode/core link with this kind on the core side.
		/// </summary>
		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind) {
			// The mode kind's node becomes the key under the CoreKind role, the same role and key
			// that LinkBetweenModeAndCoreBeingCoreKind(modeKind) looks up.
			LinkNode coreKindForLinkBetweenModeAndCoreChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.LinkBetweenModeAndCore, this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
			return LinkBetweenModeAndCore.New(this.typedRuleSet, coreKindForLinkBetweenModeAndCoreChildKeyKind);
		}

		/// <summary>
		/// One property group per config, keyed by the config node.
		/// </summary>
		public PropertyGroup PropertyGroup(Config config) {
			// config.Node is the key, so a null config throws NullReferenceException before any
			// lookup.
			LinkNode propertyGroupChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
			PropertyGroup existingPropertyGroup = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, propertyGroupChildKeyKind);
			return existingPropertyGroup;
		}

		public PropertyGroups PropertyGroups {
			get {
				List<PropertyGroup> returnedValue = new List<PropertyGroup>();
				// Every property group link of this kind is listed, across all configs, in the
				// order Children returns them.
				foreach (LinkNode propertyGroupLinkNode in this.Node.Children(this.typedRuleSet.Structure.PropertyGroup__Kind)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, propertyGroupLinkNode));
				}
				return new PropertyGroups(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates a property group for this kind under the given config. config must not be null.
		/// </summary>
		public PropertyGroup InsertPropertyGroup(Config config) {
			LinkNode kindForPropertyGroupChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.PropertyGroup, this.typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, kindForPropertyGroupChildKeyKind);
		}

		public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn) {
			// The add-on's node is the key under ClientAddOnRoleKind__Kind; a null add-on throws
			// when .Node is read.
			LinkNode clientAddOnRoleKindChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
			ClientAddOnRoleKind existingClientAddOnRoleKind = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, clientAddOnRoleKindChildKeyKind);
			return existingClientAddOnRoleKind;
		}

		public ClientAddOnRoleKinds ClientAddOnRoleKinds {
			get {
				List<ClientAddOnRoleKind> returnedValue = new List<ClientAddOnRoleKind>();
				foreach (LinkNode clientAddOnRoleKindLinkNode in this.Node.Children(this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, clientAddOnRoleKindLinkNode));
				}
				return new ClientAddOnRoleKinds(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates the link from this kind to the client add-on. clientAddOn must not be null.
		/// </summary>
		public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn) {
			LinkNode kindForClientAddOnRoleKindChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.ClientAddOnRoleKind, this.typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, kindForClientAddOnRoleKindChildKeyKind);
		}

		public PlugInRoleKind PlugInRoleKind(PlugIn plugIn) {
			// The plug-in's node is the key under PlugInRoleKind__Kind; a null plug-in throws when
			// .Node is read.
			LinkNode plugInRoleKindChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
			PlugInRoleKind existingPlugInRoleKind = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, plugInRoleKindChildKeyKind);
			return existingPlugInRoleKind;
		}

		public PlugInRoleKinds PlugInRoleKinds {
			get {
				List<PlugInRoleKind> returnedValue = new List<PlugInRoleKind>();
				foreach (LinkNode plugInRoleKindLinkNode in this.Node.Children(this.typedRuleSet.Structure.PlugInRoleKind__Kind)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, plugInRoleKindLinkNode));
				}
				return new PlugInRoleKinds(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates the link from this kind to the plug-in. plugIn must not be null.
		/// </summary>
		public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn) {
			LinkNode kindForPlugInRoleKindChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.PlugInRoleKind, this.typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
			return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, kindForPlugInRoleKindChildKeyKind);
		}

		public PublicRoleKind PublicRoleKind(Root root) {
			// Keyed by the root node under PublicRoleKind__Kind; a null root throws when .Node is
			// read.
			LinkNode publicRoleKindChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
			PublicRoleKind existingPublicRoleKind = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, publicRoleKindChildKeyKind);
			return existingPublicRoleKind;
		}

		public PublicRoleKinds PublicRoleKinds {
			get {
				List<PublicRoleKind> returnedValue = new List<PublicRoleKind>();
				foreach (LinkNode publicRoleKindLinkNode in this.Node.Children(this.typedRuleSet.Structure.PublicRoleKind__Kind)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, publicRoleKindLinkNode));
				}
				return new PublicRoleKinds(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates the public role link keyed by the root node. root must not be null.
		/// </summary>
		public PublicRoleKind InsertPublicRoleKind(Root root) {
			LinkNode kindForPublicRoleKindChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.PublicRoleKind, this.typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
			return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, kindForPublicRoleKindChildKeyKind);
		}

		/// <summary>
		/// Conditional icons are tree children looked up by their integer evaluation order.
		/// </summary>
		public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder) {
			// evaluationOrder is boxed and used as the child key. InsertConditionalNodeIcon passes
			// a null key, so the order a new icon gets is whatever InsertChild assigns, and this
			// lookup needs that assigned number.
			TreeNode conditionalNodeIconChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
			ConditionalNodeIcon existingConditionalNodeIcon = Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, conditionalNodeIconChildKeyKind);
			return existingConditionalNodeIcon;
		}

		public ConditionalNodeIcons ConditionalNodeIcons {
			get {
				List<ConditionalNodeIcon> returnedValue = new List<ConditionalNodeIcon>();
				// Icons are listed in the order Children returns them; nothing here sorts them by
				// evaluation order.
				foreach (TreeNode conditionalNodeIconTreeNode in this.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, conditionalNodeIconTreeNode));
				}
				return new ConditionalNodeIcons(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Inserts with a null key, so the caller does not choose the evaluation order. A null icon
		/// is allowed and is stored as an empty reference.
		/// </summary>
		public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon) {
			// The StateNode supplies the Icon reference in the same call as the insert; the
			// conditional avoids reading Node on a null icon.
			TreeNode keyForConditionalNodeIconChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.ConditionalNodeIcon, null, new StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, keyForConditionalNodeIconChildKeyKind);
		}

		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder) {
			// Same int-keyed lookup as ConditionalNodeIcon, on the label-style children.
			TreeNode conditionalNodeLabelStyleChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
			ConditionalNodeLabelStyle existingConditionalNodeLabelStyle = Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, conditionalNodeLabelStyleChildKeyKind);
			return existingConditionalNodeLabelStyle;
		}

		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
			get {
				List<ConditionalNodeLabelStyle> returnedValue = new List<ConditionalNodeLabelStyle>();
				foreach (TreeNode conditionalNodeLabelStyleTreeNode in this.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, conditionalNodeLabelStyleTreeNode));
				}
				return new ConditionalNodeLabelStyles(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Also inserts with a null key and sets no fields at creation.
		/// </summary>
		public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle() {
			// Only the type and a null key are passed, so any fields of the new style have to be
			// set afterwards through the returned wrapper.
			TreeNode keyForConditionalNodeLabelStyleChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, keyForConditionalNodeLabelStyleChildKeyKind);
		}

		/// <summary>
		/// All vertex subtypes share the Vertex child role keyed by path, so one path can name only
		/// one vertex of any subtype. The typed lookups below return null when the path is missing
		/// or when the vertex there has a different subtype.
		/// </summary>
		public Vertex Vertex(string path) {
			// The lookup uses the base Vertex role and VertexNew, so it returns a vertex of any
			// subtype, wrapped as the manager chooses.
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			return _InterfaceManager.VertexNew(this.typedRuleSet, vertexChildKeyKind);
		}

		public Vertices Vertices {
			get {
				List<Vertex> returnedValue = new List<Vertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					// Every vertex child is included whatever its subtype; the typed lists below
					// filter this same set of children.
					returnedValue.Add(_InterfaceManager.VertexNew(this.typedRuleSet, vertexTreeNode));
				}
				return new Vertices(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// A way vertex inserted from this kind is always created as a TreeWayVertex.
		/// </summary>
		public WayVertex InsertWayVertex(string path) {
			return this.InsertTreeWayVertex(path);
		}
		/// <summary>
		/// A GUI vertex inserted from this kind is always created as a TreeGuiVertex.
		/// </summary>
		public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex) {
			return this.InsertTreeGuiVertex(path, referencedWayVertex);
		}

		/// <summary>
		/// Returns null instead of throwing when the vertex at this path is not a WayVertex.
		/// </summary>
		public WayVertex WayVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// The null test comes first so Is is never called on a missing child. A null result
			// does not mean the path is free: a vertex of another subtype at that path that fails
			// the test gives null too.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.WayVertex)) {
				return (WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public WayVertices WayVertices {
			get {
				List<WayVertex> returnedValue = new List<WayVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					// Filtering by Is means this list can be shorter than Vertices. Example: three
					// vertex children of which one passes the WayVertex test give a WayVertices of
					// one.
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.WayVertex)) {
						returnedValue.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new WayVertices(this.typedRuleSet, returnedValue);
			}
		}

		public GuiVertex GuiVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// Same check-then-wrap as WayVertex, testing for GuiVertex before the cast.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.GuiVertex)) {
				return (GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public GuiVertices GuiVertices {
			get {
				List<GuiVertex> returnedValue = new List<GuiVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.GuiVertex)) {
						returnedValue.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new GuiVertices(this.typedRuleSet, returnedValue);
			}
		}

		/// <summary>
		/// Views are link children keyed by the way vertex node. wayVertex must not be null.
		/// </summary>
		public View View(WayVertex wayVertex) {
			// wayVertex.Node is the key under View__Kind; TreeView(treeWayVertex) further down
			// reads the same role and key space.
			LinkNode viewChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.View__Kind, wayVertex.Node);
			View existingView = Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, viewChildKeyKind);
			return existingView;
		}

		public Views Views {
			get {
				List<View> returnedValue = new List<View>();
				// All views under the role are listed with no type test, TreeView links included.
				foreach (LinkNode viewLinkNode in this.Node.Children(this.typedRuleSet.Structure.View__Kind)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, viewLinkNode));
				}
				return new Views(this.typedRuleSet, returnedValue);
			}
		}
		public View InsertView(WayVertex wayVertex) {
			// Creates the view under the general View type, with the way vertex's node as key; a
			// null way vertex throws when .Node is read.
			LinkNode kindForViewChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.View, this.typedRuleSet.Structure.View__Kind, wayVertex.Node);
			return Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, kindForViewChildKeyKind);
		}

		/// <summary>
		/// The event is an OnlyNode, meaning at most one child of this type. The cast assumes the
		/// child, if present, has that node type.
		/// </summary>
		public InsertingIncomingEvent InsertingIncomingEvent {
			get {
				// An OnlyNode child is looked up by type alone, with no key; the result is cast to
				// OnlyNode and handed to New as it came back.
				OnlyNode insertingIncomingEvent = (OnlyNode)(this.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent));
				return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this.typedRuleSet, insertingIncomingEvent);
			}
		}
		/// <summary>
		/// Adds the single inserting-event child. No key is needed because the node is an OnlyNode
		/// child.
		/// </summary>
		public InsertingIncomingEvent InsertInsertingIncomingEvent() {
			// This method does not look for an existing event first; whether a second insert is
			// accepted is up to InsertChild.
			OnlyNode returnedValue = this.Node.InsertChild(this.typedRuleSet.Structure.InsertingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this.typedRuleSet, returnedValue);
		}

		public DeletingIncomingEvent DeletingIncomingEvent {
			get {
				OnlyNode deletingIncomingEvent = (OnlyNode)(this.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent));
				return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(this.typedRuleSet, deletingIncomingEvent);
			}
		}
		/// <summary>
		/// Adds the single deleting-event child.
		/// </summary>
		public DeletingIncomingEvent InsertDeletingIncomingEvent() {
			OnlyNode returnedValue = this.Node.InsertChild(this.typedRuleSet.Structure.DeletingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(this.typedRuleSet, returnedValue);
		}

		public UpdatingIncomingEvent UpdatingIncomingEvent {
			get {
				OnlyNode updatingIncomingEvent = (OnlyNode)(this.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent));
				return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this.typedRuleSet, updatingIncomingEvent);
			}
		}
		/// <summary>
		/// Adds the single updating-event child.
		/// </summary>
		public UpdatingIncomingEvent InsertUpdatingIncomingEvent() {
			OnlyNode returnedValue = this.Node.InsertChild(this.typedRuleSet.Structure.UpdatingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this.typedRuleSet, returnedValue);
		}

		public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction) {
			// The outgoing action's node is the key under OneToOneEvaluator__Kind; a null action
			// throws when .Node is read.
			LinkNode oneToOneEvaluatorChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
			OneToOneEvaluator existingOneToOneEvaluator = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, oneToOneEvaluatorChildKeyKind);
			return existingOneToOneEvaluator;
		}

		public OneToOneEvaluators OneToOneEvaluators {
			get {
				List<OneToOneEvaluator> returnedValue = new List<OneToOneEvaluator>();
				foreach (LinkNode oneToOneEvaluatorLinkNode in this.Node.Children(this.typedRuleSet.Structure.OneToOneEvaluator__Kind)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, oneToOneEvaluatorLinkNode));
				}
				return new OneToOneEvaluators(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates an evaluator linked to the given outgoing action. The action must not be null.
		/// </summary>
		public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction) {
			LinkNode kindForOneToOneEvaluatorChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.OneToOneEvaluator, this.typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
			return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, kindForOneToOneEvaluatorChildKeyKind);
		}

		/// <summary>
		/// Printings are tree children keyed by name.
		/// </summary>
		public Printing Printing(string name) {
			// name is the key under the Printing type; the lookup result goes to Printing.New
			// unchecked.
			TreeNode printingChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Printing, name);
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, printingChildKeyKind);
		}

		public Printings Printings {
			get {
				List<Printing> returnedValue = new List<Printing>();
				foreach (TreeNode printingTreeNode in this.Node.Children(this.typedRuleSet.Structure.Printing)) {
					returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, printingTreeNode));
				}
				return new Printings(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Creates the printing with its file suffix and file name set at insertion, instead of
		/// setting them afterwards.
		/// </summary>
		public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName) {
			// The two FieldValue entries give Printing__GeneratedFileSuffix and Printing__FileName
			// their values in the insert call itself; null strings are passed through as given.
			TreeNode keyForPrintingChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.Printing, name, new FieldValue(this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix), 
				new FieldValue(this.TypedRuleSet.Structure.Printing__FileName, fileName));
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, keyForPrintingChildKeyKind);
		}

		/// <summary>
		/// Lists the key kinds whose KeyParentKind points at this kind. The lists that follow are
		/// reverse lookups along the named role in the same way.
		/// </summary>
		public KeyKinds ChildKeyKinds {
			get {
				// Children is read along KeyKind__KeyParentKind, listing the nodes whose
				// parent-kind reference points at this kind; the helper then wraps each one with
				// KeyKind.New.
				return new KeyKinds(this.typedRuleSet, this.ChildKeyKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.KeyKind__KeyParentKind)));
			}
		}

		private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Node> kindNodes) {
			List<KeyKind> returnedList = new List<KeyKind>();
			foreach (Node kindNode in kindNodes) {
				// Each node is cast to TreeNode before KeyKind.New, so a node of another class
				// throws InvalidCastException.
				returnedList.Add(KeyKind.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			return returnedList;
		}

		public MonoParentKinds ChildMonoParentKinds {
			get {
				// The reverse of ParentKind: the nodes listed are those whose
				// MonoParentKind__ParentKind refers to this kind.
				return new MonoParentKinds(this.typedRuleSet, this.ChildMonoParentKinds_Convert(this.Node.Children(this.typedRuleSet.Structure.MonoParentKind__ParentKind)));
			}
		}

		private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Node> kindNodes) {
			List<MonoParentKind> returnedList = new List<MonoParentKind>();
			foreach (Node kindNode in kindNodes) {
				// KindNew chooses the wrapper, then the MonoParentKind cast applies; a wrapper
				// without that interface throws InvalidCastException.
				returnedList.Add((MonoParentKind)_InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)kindNode));
			}
			return returnedList;
		}

		public States ReferringChildStates {
			get {
				// Lists the states whose State__StateParentKind reference points at this kind.
				return new States(this.typedRuleSet, this.ReferringChildStates_Convert(this.Node.Children(this.typedRuleSet.Structure.State__StateParentKind)));
			}
		}

		private List<State> ReferringChildStates_Convert(IEnumerable<Node> kindNodes) {
			List<State> returnedList = new List<State>();
			foreach (Node kindNode in kindNodes) {
				returnedList.Add(State.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			return returnedList;
		}

		public NodeGetters NodeGetters_By_Returned {
			get {
				// Lists the node getters whose NodeGetter__ReturnedKind reference points at this
				// kind.
				return new NodeGetters(this.typedRuleSet, this.NodeGetters_By_Returned_Convert(this.Node.Children(this.typedRuleSet.Structure.NodeGetter__ReturnedKind)));
			}
		}

		private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Node> kindNodes) {
			List<NodeGetter> returnedList = new List<NodeGetter>();
			foreach (Node kindNode in kindNodes) {
				returnedList.Add(NodeGetter.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			return returnedList;
		}

		public SqlFunctions SqlFunctions_By_Source {
			get {
				// Lists the SQL functions whose SqlFunction__SourceKind reference points at this
				// kind.
				return new SqlFunctions(this.typedRuleSet, this.SqlFunctions_By_Source_Convert(this.Node.Children(this.typedRuleSet.Structure.SqlFunction__SourceKind)));
			}
		}

		private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Node> kindNodes) {
			List<SqlFunction> returnedList = new List<SqlFunction>();
			foreach (Node kindNode in kindNodes) {
				returnedList.Add(SqlFunction.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			return returnedList;
		}

		public OutgoingNodeActions OutgoingNodeActions_By_Target {
			get {
				// Lists the outgoing node actions whose OutgoingNodeAction__TargetKind reference
				// points at this kind.
				return new OutgoingNodeActions(this.typedRuleSet, this.OutgoingNodeActions_By_Target_Convert(this.Node.Children(this.typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
			}
		}

		private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Node> kindNodes) {
			List<OutgoingNodeAction> returnedList = new List<OutgoingNodeAction>();
			foreach (Node kindNode in kindNodes) {
				returnedList.Add(OutgoingNodeAction.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			return returnedList;
		}

		public WayBuilders WayBuilders_By_Parameter {
			get {
				// Lists the way builders whose WayBuilder__ParameterKind reference points at this
				// kind; the helper casts each to OnlyNode.
				return new WayBuilders(this.typedRuleSet, this.WayBuilders_By_Parameter_Convert(this.Node.Children(this.typedRuleSet.Structure.WayBuilder__ParameterKind)));
			}
		}

		/// <summary>
		/// Way builders are OnlyNode children. The cast throws InvalidCastException if a node under
		/// this role is of another node type.
		/// </summary>
		private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes) {
			List<WayBuilder> returnedList = new List<WayBuilder>();
			foreach (Node kindNode in kindNodes) {
				returnedList.Add(WayBuilder.New(this.typedRuleSet, (OnlyNode)kindNode));
			}
			return returnedList;
		}

		public GuiWayBuilders GuiWayBuilders_By_Parameter {
			get {
				return new GuiWayBuilders(this.typedRuleSet, this.GuiWayBuilders_By_Parameter_Convert(this.Node.Children(this.typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
			}
		}

		private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes) {
			List<GuiWayBuilder> returnedList = new List<GuiWayBuilder>();
			foreach (Node kindNode in kindNodes) {
				// GUI way builders are cast to OnlyNode as well, so a node of another class under
				// this role throws InvalidCastException.
				returnedList.Add(GuiWayBuilder.New(this.typedRuleSet, (OnlyNode)kindNode));
			}
			return returnedList;
		}

		public KeyKindConstraints ChildKeyKindConstraints {
			get {
				// Lists the key kind constraints whose KeyKindConstraint__KeyParentKind reference
				// points at this kind.
				return new KeyKindConstraints(this.typedRuleSet, this.ChildKeyKindConstraints_Convert(this.Node.Children(this.typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
			}
		}

		/// <summary>
		/// Constraints are link nodes, so each one is cast to LinkNode before wrapping.
		/// </summary>
		private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Node> kindNodes) {
			List<KeyKindConstraint> returnedList = new List<KeyKindConstraint>();
			foreach (Node kindNode in kindNodes) {
				returnedList.Add(KeyKindConstraint.New(this.typedRuleSet, (LinkNode)kindNode));
			}
			return returnedList;
		}

		public MonoParentWayVertex MonoParentWayVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// Same check-then-wrap lookup on the shared Vertex role, testing for
			// MonoParentWayVertex before the cast.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.MonoParentWayVertex)) {
				return (MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public MonoParentWayVertices MonoParentWayVertices {
			get {
				List<MonoParentWayVertex> returnedValue = new List<MonoParentWayVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.MonoParentWayVertex)) {
						returnedValue.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new MonoParentWayVertices(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Like InsertWayVertex, this delegates to InsertTreeWayVertex, so the new vertex is a
		/// TreeWayVertex.
		/// </summary>
		public MonoParentWayVertex InsertMonoParentWayVertex(string path) {
			// InsertTreeWayVertex returns a TreeWayVertex, which is returned here typed as a
			// MonoParentWayVertex.
			return this.InsertTreeWayVertex(path);
		}

		public MonoParentGuiVertex MonoParentGuiVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// Same check-then-wrap lookup, testing for MonoParentGuiVertex.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.MonoParentGuiVertex)) {
				return (MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public MonoParentGuiVertices MonoParentGuiVertices {
			get {
				List<MonoParentGuiVertex> returnedValue = new List<MonoParentGuiVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.MonoParentGuiVertex)) {
						returnedValue.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new MonoParentGuiVertices(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Delegates to InsertTreeGuiVertex, so the new vertex is a TreeGuiVertex.
		/// </summary>
		public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex) {
			return this.InsertTreeGuiVertex(path, referencedWayVertex);
		}

		public MonoParentVertex MonoParentVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// Same check-then-wrap lookup, testing for MonoParentVertex.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.MonoParentVertex)) {
				return (MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public MonoParentVertices MonoParentVertices {
			get {
				List<MonoParentVertex> returnedValue = new List<MonoParentVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.MonoParentVertex)) {
						returnedValue.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new MonoParentVertices(this.typedRuleSet, returnedValue);
			}
		}

		public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent {
			get {
				OnlyNode keyUpdatingIncomingEvent = (OnlyNode)(this.Node.Child(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent));
				// The key-updating event is another OnlyNode child, looked up by type alone and
				// wrapped as it came back.
				return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(this.typedRuleSet, keyUpdatingIncomingEvent);
			}
		}
		public KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent() {
			// No check for an existing event here; that is left to InsertChild.
			OnlyNode returnedValue = this.Node.InsertChild(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(this.typedRuleSet, returnedValue);
		}

		/// <summary>
		/// Uses the same CoreKind role as LinkBetweenModeAndCoreBeingCoreKind. This lookup does not
		/// check the link's type before wrapping it.
		/// </summary>
		public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind(ModeTreeKind modeTreeKind) {
			LinkNode linkBetweenModeAndCore_Tree_TreeChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeTreeKind.Node);
			LinkBetweenModeAndCore_Tree_Tree existingLinkBetweenModeAndCore_Tree_Tree = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(this.typedRuleSet, linkBetweenModeAndCore_Tree_TreeChildKeyKind);
			return existingLinkBetweenModeAndCore_Tree_Tree;
		}

		/// <summary>
		/// Filters the links to the LinkBetweenModeAndCore_Tree_Tree type. Plain mode/core links
		/// are left out.
		/// </summary>
		public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind {
			get {
				List<LinkBetweenModeAndCore_Tree_Tree> returnedValue = new List<LinkBetweenModeAndCore_Tree_Tree>();
				foreach (LinkNode linkBetweenModeAndCoreLinkNode in this.Node.Children(this.typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind)) {
					// Example: with one plain link and one Tree_Tree link under this role,
					// LinksBetweenModeAndCoreBeingCoreKind returns both, while this property
					// returns only the one that passes the Tree_Tree test.
					if (linkBetweenModeAndCoreLinkNode.Is(this.typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree)) {
						returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(this.typedRuleSet, linkBetweenModeAndCoreLinkNode));
					}
				}
				return new LinksBetweenModeAndCore_Tree_Tree(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// Inserts under the TreeWayVertex type with the path as key. A path that is already used
		/// by any vertex subtype conflicts with it, because all subtypes share one key space.
		/// </summary>
		public TreeWayVertex InsertTreeWayVertex(string path) {
			// InsertChild receives the concrete TreeWayVertex type and the path as key; the typed
			// lookups above and below find it by that path under the shared Vertex role.
			TreeNode keyForTreeWayVertexChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.TreeWayVertex, path);
			return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, keyForTreeWayVertexChildKeyKind);
		}

		public TreeWayVertex TreeWayVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// This lookup tests the concrete TreeWayVertex type and wraps through
			// TreeWayVertex.New directly, not through the interface manager.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.TreeWayVertex)) {
				return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public TreeWayVertices TreeWayVertices {
			get {
				List<TreeWayVertex> returnedValue = new List<TreeWayVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.TreeWayVertex)) {
						returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new TreeWayVertices(this.typedRuleSet, returnedValue);
			}
		}
		/// <summary>
		/// The referenced way vertex is stored as a state field at creation. A null reference is
		/// allowed and is stored as empty.
		/// </summary>
		public TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex) {
			// No check ties referencedWayVertex to this kind's own vertices; only its node is
			// handed on in the StateNode.
			TreeNode keyForTreeGuiVertexChildKeyKind = this.Node.InsertChild(this.typedRuleSet.Structure.TreeGuiVertex, path, new StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node));
			return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, keyForTreeGuiVertexChildKeyKind);
		}

		public TreeGuiVertex TreeGuiVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// Same check-then-wrap as TreeWayVertex, testing for TreeGuiVertex and wrapping
			// through TreeGuiVertex.New directly.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.TreeGuiVertex)) {
				return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public TreeGuiVertices TreeGuiVertices {
			get {
				List<TreeGuiVertex> returnedValue = new List<TreeGuiVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.TreeGuiVertex)) {
						returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new TreeGuiVertices(this.typedRuleSet, returnedValue);
			}
		}

		public TreeVertex TreeVertex(string path) {
			TreeNode vertexChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.Vertex, path);
			// Same check-then-wrap as the other typed lookups, testing for TreeVertex and casting
			// the wrapper chosen by VertexNew.
			if (vertexChildKeyKind != null && vertexChildKeyKind.Is(this.typedRuleSet.Structure.TreeVertex)) {
				return (TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexChildKeyKind);
			} else {
				return null;
			}
		}

		public TreeVertices TreeVertices {
			get {
				List<TreeVertex> returnedValue = new List<TreeVertex>();
				foreach (TreeNode vertexTreeNode in this.Node.Children(this.typedRuleSet.Structure.Vertex)) {
					if (vertexTreeNode.Is(this.typedRuleSet.Structure.TreeVertex)) {
						returnedValue.Add((TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, vertexTreeNode));
					}
				}
				return new TreeVertices(this.typedRuleSet, returnedValue);
			}
		}

		/// <summary>
		/// Uses the View__Kind role keyed by the tree way vertex. The link is wrapped as a TreeView
		/// without checking its type.
		/// </summary>
		public TreeView TreeView(TreeWayVertex treeWayVertex) {
			// treeWayVertex.Node is the key under View__Kind, the same role and key space that
			// View(wayVertex) uses.
			LinkNode viewChildKeyKind = this.Node.Child(this.typedRuleSet.Structure.View__Kind, treeWayVertex.Node);
			TreeView existingTreeView = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(this.typedRuleSet, viewChildKeyKind);
			return existingTreeView;
		}

		/// <summary>
		/// Keeps only the views whose type is TreeView.
		/// </summary>
		public TreeViews TreeViews {
			get {
				List<TreeView> returnedValue = new List<TreeView>();
				foreach (LinkNode viewLinkNode in this.Node.Children(this.typedRuleSet.Structure.View__Kind)) {
					// Example: with one plain View and one TreeView under the role, Views lists
					// both and TreeViews only the one that passes the TreeView test.
					if (viewLinkNode.Is(this.typedRuleSet.Structure.TreeView)) {
						returnedValue.Add(Norrizo.Ralvivia.TypedRuleSet.TreeView.New(this.typedRuleSet, viewLinkNode));
					}
				}
				return new TreeViews(this.typedRuleSet, returnedValue);
			}
		}

		public SqlFunctionsReader SqlFunctionsReader_By_Target {
			get {
				// Lists the SQL reader functions whose SqlFunctionReader__TargetTreeKind reference
				// points at this kind.
				return new SqlFunctionsReader(this.typedRuleSet, this.SqlFunctionsReader_By_Target_Convert(this.Node.Children(this.typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind)));
			}
		}

		/// <summary>
		/// SQL reader functions are heap nodes, so each one is cast to HeapNode.
		/// </summary>
		private List<SqlFunctionReader> SqlFunctionsReader_By_Target_Convert(IEnumerable<Node> kindNodes) {
			List<SqlFunctionReader> returnedList = new List<SqlFunctionReader>();
			foreach (Node kindNode in kindNodes) {
				returnedList.Add(SqlFunctionReader.New(this.typedRuleSet, (HeapNode)kindNode));
			}
			return returnedList;
		}
	}
}
