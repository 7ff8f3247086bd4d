using System;
using System.Collections.Generic;

using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class BaseAutoIncrementTreeKind :
		__TypedRuleSetObject, BaseTreeKind, BaseMonoParentKind, BaseKind, AutoIncrementTreeKind, TreeKind, MonoParentKind, Kind
	{
		internal readonly TreeNode TreeNode;

		protected BaseAutoIncrementTreeKind(TypedRuleSet typedRuleSet, TreeNode baseAutoIncrementTreeKindTreeNode)
			: base(typedRuleSet, baseAutoIncrementTreeKindTreeNode)
		{
			this.TreeNode = baseAutoIncrementTreeKindTreeNode;
		}

		/// <summary>
		/// Factory used instead of the constructor: a null node gives null, and a node of any other
		/// kind throws, so a wrapper never holds a node of the wrong kind.
		/// </summary>
		internal static BaseAutoIncrementTreeKind New(TypedRuleSet typedRuleSet, TreeNode baseAutoIncrementTreeKindTreeNode)
		{
			if (baseAutoIncrementTreeKindTreeNode == null) return null;

			// The check goes through Is against the structure entry, so subkinds of the base
			// auto-increment tree kind are accepted too.
			if (baseAutoIncrementTreeKindTreeNode.Is(typedRuleSet.Structure.BaseAutoIncrementTreeKind)) return new BaseAutoIncrementTreeKind(typedRuleSet, baseAutoIncrementTreeKindTreeNode);

			// Reached only when the node exists but is not of this kind.
			throw new ArgumentException("Unexpected type of TreeNode.");
		}

		#region <KeyFormat>
		public string KeyFormat
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat];
			}
			set
			{
				// Every setter passes the rule set's role node with the value, so the write is
				// made on behalf of that role; the getters read without it.
				TreeNode[TypedRuleSet.Structure.BaseAutoIncrementTreeKind__KeyFormat, this.TypedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region <AutoIncrementTreeKeyProperties>
		/// <summary>
		/// Gets AutoIncrementTreeKeyProperties
		/// </summary>
		public AutoIncrementTreeKeyProperties AutoIncrementTreeKeyProperties
		{
			get
			{
				// The child may be absent; what the wrapper factory does with a missing node
				// decides whether callers get null.
				OnlyNode result = Node.Child(TypedRuleSet.Structure.AutoIncrementTreeKeyProperties);
				return Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties.New(TypedRuleSet, result);
			}
		}

		/// <summary>
		/// inserts AutoIncrementTreeKeyProperties
		/// </summary>
		public AutoIncrementTreeKeyProperties InsertAutoIncrementTreeKeyProperties()
		{
			// This inserts a new child each time; callers should read
			// AutoIncrementTreeKeyProperties first if only one is wanted.
			OnlyNode result = Node.InsertChild(TypedRuleSet.Structure.AutoIncrementTreeKeyProperties);
			return Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties.New(TypedRuleSet, result);
		}
		#endregion
		#region <KeyCode>
		public string KeyCode
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyCode];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyCode, TypedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region <KeyName>
		public string KeyName
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyName];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyName, TypedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region <KeyHeader>
		public string KeyHeader
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyHeader];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyHeader, TypedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region <KeyDescription>
		public string KeyDescription
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyDescription];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.BaseTreeKind__KeyDescription, TypedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region <NodeKeyTextStyle>
		public TextStyle NodeKeyTextStyle
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle];
				return TextStyle.New(TypedRuleSet, result);
			}
			set
			{
				// For node-valued settings, null clears the reference and any other value stores
				// the wrapped node itself.
				if (value == null) TreeNode[TypedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion
		#region <NodeKeyTextAlignment>
		public TextAlignment NodeKeyTextAlignment
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment];
				return TextAlignment.New(TypedRuleSet, result);
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion
		#region <CanBeFrozen>
		public bool CanBeFrozen
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen, TypedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region <LazyLoading>
		public LazyLoading LazyLoading
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.BaseKind__LazyLoading];
				return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(TypedRuleSet, result);
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.BaseKind__LazyLoading, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.BaseKind__LazyLoading, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion
		#region <MigrationBehaviour>
		public MigrationBehaviour MigrationBehaviour
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.BaseKind__MigrationBehaviour];
				return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(TypedRuleSet, result);
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.BaseKind__MigrationBehaviour, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.BaseKind__MigrationBehaviour, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion
		#region <Code>
		public string Code
		{
			get
			{
				// The code is the node's own key, cast to string, so a key that is not a string
				// makes this getter throw.
				return (string)TreeNode.Key;
			}
			set
			{
				// Changing the code renames the node's key rather than writing a field, so
				// anything that finds this kind by key sees the new code.
				TreeNode.UpdateKey(value);
			}
		}
        #endregion
        #region <Config>
		/// <summary>
		/// gets the Config The tree root
		/// </summary>
		/// <returns>result config</returns>
        public Config Config
        {
            get
            {
                // The config is taken from the parent heap node, so this kind is expected to sit
                // directly under a config.
                HeapNode result = TreeNode.ParentHeapNode;
                Config resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.Config.New(TypedRuleSet,result);
                return resultRalviviaObject;
            }
        }
		#endregion
        #region <AreTypedConstantsGenerated>
		public bool AreTypedConstantsGenerated
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.Kind__AreTypedConstantsGenerated, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <DeleteAllNodesClick>
		public void DeleteAllNodesClick(params string[] parameters)
		{
			// The parameters are passed on unchanged together with the role node to trigger the
			// DeleteAllNodes action on this kind.
			TreeNode.Click(TypedRuleSet.Structure.Kind__DeleteAllNodes, parameters, TypedRuleSet.RoleNode);
		}
		#endregion
		#region <Name>
		public string Name
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__Name];
			}
			set
			{
                TreeNode[TypedRuleSet.Structure.Kind__Name, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <NodeNameFormula>
		public string NodeNameFormula
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__NodeNameFormula];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.Kind__NodeNameFormula, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <Header>
		public string Header
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__Header];
			}
			set
			{
                TreeNode[TypedRuleSet.Structure.Kind__Header, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <Description>
		public string Description
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__Description];
			}
			set
			{
                TreeNode[TypedRuleSet.Structure.Kind__Description, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <NodeIcon>
		public Icon NodeIcon
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.Kind__NodeIcon];
				Icon resultRalviviaObject = Icon.New(TypedRuleSet, result);
				return resultRalviviaObject;
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.Kind__NodeIcon, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.Kind__NodeIcon, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion
		#region <NodeLabelFormula>
		public string NodeLabelFormula
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__NodeLabelFormula];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.Kind__NodeLabelFormula, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <NodeLabelTextStyle>
		public TextStyle NodeLabelTextStyle
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.Kind__NodeLabelTextStyle];
				TextStyle resultRalviviaObject = TextStyle.New(TypedRuleSet, result);
				return resultRalviviaObject;
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.Kind__NodeLabelTextStyle, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.Kind__NodeLabelTextStyle, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion
		#region <NodeTooltip>
		public string NodeTooltip
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__NodeTooltip];
			}
			set
			{
                TreeNode[TypedRuleSet.Structure.Kind__NodeTooltip, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <GroupingNodeCode>
		public string GroupingNodeCode
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeCode];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeCode, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
        #region <GroupingNodeLabel>
		public string GroupingNodeLabel
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeLabel];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeLabel, TypedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region <GroupingNodeIcon>
		public Icon GroupingNodeIcon
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeIcon];
				Icon resultRalviviaObject = Icon.New(TypedRuleSet, result);
				return resultRalviviaObject;
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeIcon, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeIcon, TypedRuleSet.RoleNode] = value.Node;
			}
		}
        #endregion
        #region <GroupingNodeLabelTextStyle>
		public TextStyle GroupingNodeLabelTextStyle
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
				TextStyle resultRalviviaObject = TextStyle.New(TypedRuleSet, result);
				return resultRalviviaObject;
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, TypedRuleSet.RoleNode] = value.Node;
			}
		}
        #endregion
        #region <StorageMode>
		public StorageMode StorageMode
		{
			get
			{
				TreeNode result = TreeNode[TypedRuleSet.Structure.Kind__StorageMode];
				StorageMode resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(TypedRuleSet, result);
				return resultRalviviaObject;
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.Kind__StorageMode, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.Kind__StorageMode, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion
		#region <IsReferenceData>
		public bool IsReferenceData
		{
			get
			{
				return TreeNode[TypedRuleSet.Structure.Kind__IsReferenceData];
			}
			set
			{
				TreeNode[TypedRuleSet.Structure.Kind__IsReferenceData, TypedRuleSet.RoleNode] = value;
			}
		}
        #endregion
		#region <IsRuleSetKind>
		/// <summary>
		/// checks if the kind is pertaining to the Rule set.
		/// </summary>
		public bool IsRuleSetKind
		{
			get
			{
				// All the classification properties below work the same way: they evaluate a
				// stored boolean query against this node inside a read transaction.
				bool? result;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
				{
					// The transaction is disposed before the result is used; only the nullable
					// bool leaves the using block.
					result = TypedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(Node, transaction);
				}
				// A null result means the stored query gave no answer; this throws instead of
				// treating it as false.
				if (result != null) return result.Value;
				else throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
			}
		}
		#endregion
        #region <IsAccessingKind>
        public bool IsAccessingKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
            }
        }
        #endregion
        #region <IsDualKind>
        public bool IsDualKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationKind>
		/// <summary>
		/// checks if a kind is an application kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
            }
        }
#endregion
		#region <IsSupervised>
		/// <summary>
		/// is used to determine if opts allow cardinalities supervision
		/// </summary>
		/// <returns>true if supervision is allowed</returns>
        public bool IsSupervised
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
            }
        }
        #endregion
		#region <IsApplicationTreeKind>
		/// <summary>
		/// checks if a kind is an application tree kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationLinkKind>
		/// <summary>
		/// checks if a kind is an application link kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationLinkKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationOnlyKind>
		/// <summary>
		/// checks that a kind is a kind of only childhood ( not mandatory and not optional)
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationOptionalOnlyKind>
		/// <summary>
		/// checks that a kind is an only optional kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationStringTreeKind>
		/// <summary>
		/// checks if a kind is an application string tree kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationStringTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationIntTreeKind>
		/// <summary>
		/// checks if a kind is an application int tree kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationIntTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationRankTreeKind>
		/// <summary>
		/// checks if a kind is an application rank tree kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationRankTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationAutoIncrementTreeKind>
		/// <summary>
		/// checks if a kind is an application auto increment tree kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationAutoIncrementTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseMonoParentKind>
		/// <summary>
		/// checks if a kind is Application Base Mono Parent Kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseMonoParentKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationModeMonoParentKind>
		/// <summary>
		/// checks if a kind is Application Mode Mono Parent Kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationModeMonoParentKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseLinkKind>
		/// <summary>
		/// checks if a kind is Application Base link Kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseLinkKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationModeLinkKind>
		/// <summary>
		/// checks if a kind is Application Mode Link Kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationModeLinkKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseStringTreeKind>
		/// <summary>
		/// checks if a kind is Application Base String treeKind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseStringTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseIntTreeKind>
		/// <summary>
		/// checks if a kind is Application Base Int Tree Kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseIntTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseRankTreeKind>
		/// <summary>
		/// checks if a kind is Application Base Rank Tree Kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseRankTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationModeTreeKind>
        public bool IsApplicationModeTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseMandatoryOnlyKind>
		/// <summary>
		/// checks that a kind is a base mandatory only kind (with no other parent)
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseMandatoryOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseOptionalOnlyKind>
		/// <summary>
		/// checks that a kind is a base optional only kind (with no other parent)
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationModeMandatoryOnlyKind>
		/// <summary>
		/// checks that a kind is a mode mandatory only kind ( without mode node as parent )
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationModeMandatoryOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationModeOptionalOnlyKind>
		/// <summary>
		/// checks that a kind is a mode optional only kind ( without mode node as parent )
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationModeOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
            }
        }
        #endregion
		#region <IsApplicationBaseHeapKind>
		/// <summary>
		/// checks if a kind is Application Base Heap Kind
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsApplicationBaseHeapKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
            }
        }
        #endregion
		#region <IsBaseKindWithoutModes>
		/// <summary>
		/// tests whether the kind is a base kind without modes, i.g. a mode Kind
		/// or a base kind that has no kind label in the mode labels
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsBaseKindWithoutModes
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
            }
        }
        #endregion
		#region <IsModeKind>
		/// <summary>
		/// checks if a kind is mode kind.
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsModeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
            }
        }
		#endregion
		#region <IsRoot>
		/// <summary>
		/// checks if a kind is Root
		/// </summary>
		/// <returns>result boolean</returns>
        public bool IsRoot
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsRootExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
            }
        }
        #endregion
		#region <IsRole>
        /// <summary>
		/// checks if a kind is RoleKind
        /// </summary>
        /// <returns>result boolean</returns>
        public bool IsRole
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = TypedRuleSet.Global.Kind.IsRoleExpression.Evaluate(Node, transaction);
                }
                if (result != null) return result.Value;
                else throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
            }
        }
		#endregion
		#region <NeighborhoodKinds>
		/// <summary>
		/// gets the parent and children  Kind nodes as  List  
		/// this list must have at most one element
		/// </summary>
		public Kinds NeighborhoodKinds
		{
			get
			{
				List<Kind> resultNodeList = new List<Kind>();
				IEnumerable<Node> nodeList;
				using (ReadableUsableTransaction Usabletransaction= new ReadableUsableTransaction(TypedRuleSet.WritableNodeSet.NodeSet))
				{
					 // The query runs inside a read transaction that is disposed before the loop
					 // below walks its result.
					 nodeList = TypedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(Node, Usabletransaction);
				}
				// Each result is cast to TreeNode by the foreach, so a node of another type throws
				// InvalidCastException.
				foreach (TreeNode treeNode in nodeList)
				{
					// The interface manager picks the concrete wrapper for each kind node, so the
					// list can hold mixed kind types.
					resultNodeList.Add(_InterfaceManager.KindNew(TypedRuleSet,treeNode));
				}
                return new Kinds(TypedRuleSet, resultNodeList);

			}
		}
		#endregion
		#region <GetAllProperties>
        public Properties GetAllProperties
        {
            get
            {
        List<Property> resultList = new List<Property>();
        System.Collections.Generic.IEnumerable<Node> nodeList;
            using (ReadableUsableTransaction transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
                   nodeList =typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(Node, transaction);
                   }
            foreach (TreeNode treeNode in nodeList)
            {
                   resultList.Add(Property.New(this.TypedRuleSet, treeNode));
                    }
            return new Properties(this.TypedRuleSet, resultList);

            }
        }
#endregion
		#region <GetChildOnlyMandatoryKinds>
        /// <summary>
		/// gets the list of mandatory that are only children with no other parent
        /// </summary>
        /// <returns>result list</returns>
        public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
        {
            get
            {
        List<MandatoryOnlyKind> resultList = new List<MandatoryOnlyKind>();
        System.Collections.Generic.IEnumerable<Node> nodeList;
            using (ReadableUsableTransaction transaction= new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
                   nodeList =typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(Node, transaction);
                   }
            foreach (TreeNode treeNode in nodeList)
            {
                   // This cast assumes the query returns only nodes whose wrappers implement
                   // MandatoryOnlyKind; any other node throws InvalidCastException.
                   resultList.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                    }
            return new MandatoryOnlyKinds(this.TypedRuleSet, resultList);

            }
        }
#endregion
		#region <GetChildMandatoryKinds>
		/// <summary>
		/// gets the list of mandatory child kinds
		/// </summary>
		/// <returns>result list</returns>
        public Kinds GetChildMandatoryKinds
        {
            get
            {
                List<Kind> resultList = new List<Kind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    resultList.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                }
                return new Kinds(TypedRuleSet, resultList);

            }
        }
        #endregion
        #region <GetMandatoryChildHood>
		/// <summary>
		/// gets the List of mandatory childhood kinds
		/// </summary>
		/// <returns>result list</returns>
        public Kinds GetMandatoryChildhood
        {
            get
            {
                List<Kind> resultList = new List<Kind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    resultList.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                }
                return new Kinds(TypedRuleSet, resultList);
            }
        }
        #endregion
        #region <GetOnlyChildhood>
		/// <summary>
		/// gets the List of only childhood kinds
		/// </summary>
		/// <returns>result list</returns>
        public OnlyKinds GetOnlyChildhood
        {
            get
            {
                List<OnlyKind> resultList = new List<OnlyKind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    // As above, every node the query returns must be wrapped as an OnlyKind,
                    // otherwise the cast throws.
                    resultList.Add((OnlyKind)(_InterfaceManager.KindNew(TypedRuleSet, treeNode)));
                }
                return new OnlyKinds(TypedRuleSet, resultList);

            }
        }
        #endregion
        #region <GetHeapChildhood>
		/// <summary>
		/// gets the List of heap childhood kinds
		/// </summary>
		/// <returns>result list</returns>
        public HeapKinds GetHeapChildhood
        {
            get
            {
                List<HeapKind> resultList = new List<HeapKind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    // Every node the query returns must be wrapped as a HeapKind, otherwise the
                    // cast throws.
                    resultList.Add((HeapKind)(_InterfaceManager.KindNew(TypedRuleSet, treeNode)));
                }
                return new HeapKinds(TypedRuleSet, resultList);

            }
        }
        #endregion
		#region <GetCoreKinds>
		/// <summary>
		/// gets the List of core kinds
		/// </summary>
		/// <returns>result list</returns>
        public Kinds GetCoreKinds
        {
            get
            {
                List<Kind> resultList = new List<Kind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    resultList.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                }
                return new Kinds(TypedRuleSet, resultList);

            }
        }
        #endregion
		#region <GetAllCoreKinds>
		/// <summary>
		/// gets the List of all core kinds
		/// </summary>
		/// <returns>result list</returns>
        public Kinds GetAllCoreKinds
        {
            get
            {
                List<Kind> resultList = new List<Kind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    resultList.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                }
                return new Kinds(TypedRuleSet, resultList);

            }
        }
        #endregion
        #region <GetChildHeapKinds>
		/// <summary>
		/// gets the List of all the heap kinds copied under the roleTreeNode as parameter
		/// </summary>
		/// <returns>result list</returns>
        public BaseHeapKinds GetChildHeapKinds
        {
            get
            {
                List<BaseHeapKind> resultList = new List<BaseHeapKind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    // Built directly through BaseHeapKind.New, so each node must pass that
                    // factory's own type check.
                    resultList.Add(BaseHeapKind.New(TypedRuleSet, treeNode));
                }
                return new BaseHeapKinds(TypedRuleSet, resultList);
            }
        }
        #endregion
        #region <GetModeKinds>
		/// <summary>
		/// gets the List of modeKinds
		/// </summary>
		/// <returns>result list</returns>
        public ModeKinds GetModeKinds
        {
            get
            {
                List<ModeKind> resultList = new List<ModeKind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    // Every node the query returns must be wrapped as a ModeKind, otherwise the
                    // cast throws.
                    resultList.Add((ModeKind)(_InterfaceManager.KindNew(TypedRuleSet, treeNode)));
                }
                return new ModeKinds(TypedRuleSet, resultList);
            }
        }
        #endregion
		#region <GetAllModeKinds>
		/// <summary>
		/// gets the List of all mode kinds
		/// </summary>
		/// <returns>result list</returns>
        public Kinds GetAllModeKinds
        {
            get
            {
                List<Kind> resultList = new List<Kind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    resultList.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                }
                return new Kinds(TypedRuleSet, resultList);
            }
        }

        #endregion
        #region <GetBaseKind>
		/// <summary>
		/// gets the base kind according to nature of kind
		/// the nature of kinds is defined in the rule set
		/// </summary>
		/// <returns>result kind</returns>

        public BaseKind GetBaseKind
        {
            get
            {
                TreeNode result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The query must return a TreeNode; any other node type makes this cast throw.
                    result = (TreeNode)typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(Node, transaction);

                }
                // The wrapper is cast to BaseKind, so the query has to give a base kind node.
                return(BaseKind) _InterfaceManager.KindNew(TypedRuleSet,result);
            }
        }
        #endregion
        #region <GetOnlyAndHeapKinds>
		/// <summary>
		/// gets the List of heap and only kinds below the roleTreeNode as parameter
		/// </summary>
		/// <returns>result list</returns>
        public Kinds GetOnlyAndHeapKinds
        {
            get
            {
                List<Kind> resultList = new List<Kind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    resultList.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                }
                return new Kinds(TypedRuleSet, resultList);
            }
        }
        #endregion
        #region <GetOneToOneKinds>
		/// <summary>
		/// gets the List of oneToOne kinds below the parent kinds as parameter
		/// </summary>
		/// <returns>result list</returns>
        public Kinds GetOneToOneKinds
        {
            get
            {
                List<Kind> resultList = new List<Kind>();
                System.Collections.Generic.IEnumerable<Node> nodeList;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    nodeList = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(Node, transaction);
                }
                foreach (TreeNode treeNode in nodeList)
                {
                    resultList.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                }
                return new Kinds(TypedRuleSet, resultList);
            }
        }
		#endregion
		#region <ParentKind>
		public Kind ParentKind
		{
			get
			{
				// The parent kind is stored as a node reference; its wrapper comes from the
				// interface manager, so its concrete type depends on the stored node.
				TreeNode result = TreeNode[TypedRuleSet.Structure.MonoParentKind__ParentKind];
				return _InterfaceManager.KindNew(TypedRuleSet, result);
			}
			set
			{
				if (value == null) TreeNode[TypedRuleSet.Structure.MonoParentKind__ParentKind, TypedRuleSet.RoleNode] = null;
				else TreeNode[TypedRuleSet.Structure.MonoParentKind__ParentKind, TypedRuleSet.RoleNode] = value.Node;
			}
		}
		#endregion

		/// <summary>
		/// Gets ApplyingOfInheritance_Tree
		/// </summary>
		public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(InheritanceLayer inheritanceLayer)
		{
			// Looks up the link child that joins this kind to the given layer; the layer must not
			// be null, because its Node is read.
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
			ApplyingOfInheritance_Tree resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets Tree ApplyingOfInheritances_Tree
		/// </summary>
		public ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				// make a temporary list to use the .Net facilities for lists construction
				List<ApplyingOfInheritance_Tree> resultList = new List<ApplyingOfInheritance_Tree>();
				// fill the list with applicationObjects
				foreach (Node node in nodeList)
				{
					// Only links of the tree variant are kept here; the other links with the same
					// role are skipped.
					if (node.Is(TypedRuleSet.Structure.ApplyingOfInheritance_Tree))
					{
						LinkNode linkNode = (LinkNode)node;
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(TypedRuleSet, linkNode));
					}
				}
				// emit the reference data object using the static list constructor
				return new ApplyingOfInheritances_Tree(TypedRuleSet, resultList);

			}
		}

		/// <summary>
		/// Gets ApplyingOfInheritance
		/// </summary>
		public ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer)
		{
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
			ApplyingOfInheritance resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets ApplyingOfInheritances
		/// </summary>
		public ApplyingOfInheritances ApplyingOfInheritances
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
				// make a temporary list to use the .Net facilities for lists construction
				List<ApplyingOfInheritance> resultList = new List<ApplyingOfInheritance>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new ApplyingOfInheritances(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts ApplyingOfInheritance for the given inheritance layer
		/// </summary>
		public ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer)
		{
			// Creates a new link each time it is called; it does not check whether one already
			// exists for this layer.
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.ApplyingOfInheritance, TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, new Node[] { inheritanceLayer.Node });
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets Child Mode Mono Parent Kinds
		/// </summary>
		public ModeMonoParentKinds ModeMonoParentKinds
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind);
				return new ModeMonoParentKinds(TypedRuleSet, ModeMonoParentKinds_Convert(nodeList));
			}
		}


		private List<ModeMonoParentKind> ModeMonoParentKinds_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<ModeMonoParentKind> resultList = new List<ModeMonoParentKind>();
			foreach (Node node in kindNodes)
			{
				// Each child found through the mode-to-base role is wrapped through the interface
				// manager and has to give a ModeMonoParentKind.
				resultList.Add((ModeMonoParentKind)_InterfaceManager.KindNew(TypedRuleSet, (TreeNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets DsetaClass
		/// </summary>
		public DsetaClass DsetaClass
		{
			get
			{
				HeapNode result = Node.Child(TypedRuleSet.Structure.DsetaClass);
				DsetaClass resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(TypedRuleSet, result);
				return resultRalviviaObject;
			}
		}

		/// <summary>
		/// Gets LinkBetweenModeAndCore
		/// </summary>
		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
			// Reads the link whose core-kind role points at the given mode kind; the mode kind
			// must not be null.
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
			LinkBetweenModeAndCore resultRalviviaObject = LinkBetweenModeAndCore.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets LinksBetweenModeAndCore
		/// </summary>
		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				// make a temporary list to use the .Net facilities for lists construction
				List<LinkBetweenModeAndCore> resultList = new List<LinkBetweenModeAndCore>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(LinkBetweenModeAndCore.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new LinksBetweenModeAndCore(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts LinkBetweenModeAndCore for the given mode kind
		/// </summary>
		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
			// The new link is created under this kind, with the given mode kind as its linked
			// node.
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.LinkBetweenModeAndCore, TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] { modeKind.Node });
			return LinkBetweenModeAndCore.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets PropertyGroup
		/// </summary>
		public PropertyGroup PropertyGroup(Config config)
		{
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.PropertyGroup__Kind, config.Node);
			PropertyGroup resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets PropertyGroups
		/// </summary>
		public PropertyGroups PropertyGroups
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.PropertyGroup__Kind);
				// make a temporary list to use the .Net facilities for lists construction
				List<PropertyGroup> resultList = new List<PropertyGroup>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new PropertyGroups(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts PropertyGroup for the given config
		/// </summary>
		public PropertyGroup InsertPropertyGroup(Config config)
		{
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.PropertyGroup, TypedRuleSet.Structure.PropertyGroup__Kind, new Node[] { config.Node });
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets ClientAddOnRoleKind
		/// </summary>
		public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
			ClientAddOnRoleKind resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets ClientAddOnRoleKinds
		/// </summary>
		public ClientAddOnRoleKinds ClientAddOnRoleKinds
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.ClientAddOnRoleKind__Kind);
				// make a temporary list to use the .Net facilities for lists construction
				List<ClientAddOnRoleKind> resultList = new List<ClientAddOnRoleKind>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new ClientAddOnRoleKinds(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts ClientAddOnRoleKind for the given client add-on
		/// </summary>
		public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.ClientAddOnRoleKind, TypedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[] { clientAddOn.Node });
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets PlugInRoleKind
		/// </summary>
		public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
		{
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
			PlugInRoleKind resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets PlugInRoleKinds
		/// </summary>
		public PlugInRoleKinds PlugInRoleKinds
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.PlugInRoleKind__Kind);
				// make a temporary list to use the .Net facilities for lists construction
				List<PlugInRoleKind> resultList = new List<PlugInRoleKind>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new PlugInRoleKinds(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts PlugInRoleKind for the given plug-in
		/// </summary>
		public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
		{
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.PlugInRoleKind, TypedRuleSet.Structure.PlugInRoleKind__Kind, new Node[] { plugIn.Node });
			return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets PublicRoleKind
		/// </summary>
		public PublicRoleKind PublicRoleKind(Root root)
		{
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
			PublicRoleKind resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets PublicRoleKinds
		/// </summary>
		public PublicRoleKinds PublicRoleKinds
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.PublicRoleKind__Kind);
				// make a temporary list to use the .Net facilities for lists construction
				List<PublicRoleKind> resultList = new List<PublicRoleKind>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new PublicRoleKinds(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts PublicRoleKind for the given root
		/// </summary>
		public PublicRoleKind InsertPublicRoleKind(Root root)
		{
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.PublicRoleKind, TypedRuleSet.Structure.PublicRoleKind__Kind, new Node[] { root.Node });
			return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets ConditionalNodeIcon by evaluation order
		/// </summary>
		public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
		{
			// Conditional icons are keyed by their evaluation order, so this finds the entry with
			// that number.
			TreeNode result = Node.Child(TypedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets ConditionalNodeIcons
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				// get tree node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.ConditionalNodeIcon);
				// make a temporary list to use the .Net facilities for lists construction
				List<ConditionalNodeIcon> resultList = new List<ConditionalNodeIcon>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new ConditionalNodeIcons(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts ConditionalNodeIcon with the given icon
		/// </summary>
		public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
		{
			// No key is given, and a null icon is stored as an empty icon reference, not rejected.
			TreeNode result = Node.InsertChild(TypedRuleSet.Structure.ConditionalNodeIcon, null,
				new StateNode(TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets ConditionalNodeLabelStyle by evaluation order
		/// </summary>
		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
		{
			TreeNode result = Node.Child(TypedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets ConditionalNodeLabelStyles
		/// </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				// get tree node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.ConditionalNodeLabelStyle);
				// make a temporary list to use the .Net facilities for lists construction
				List<ConditionalNodeLabelStyle> resultList = new List<ConditionalNodeLabelStyle>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new ConditionalNodeLabelStyles(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts ConditionalNodeLabelStyle
		/// </summary>
		public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
		{
			// No key is given; the store decides the evaluation order of the new entry.
			TreeNode result = Node.InsertChild(TypedRuleSet.Structure.ConditionalNodeLabelStyle, null);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Looks up any vertex at the given path, with no check on the vertex type.
		/// </summary>
		public Vertex Vertex(string path)
		{
			TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path);
			return _InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
		}

		/// <summary>
		/// Gets Vertices
		/// </summary>
		public Vertices Vertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<Vertex> resultList = new List<Vertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					resultList.Add(_InterfaceManager.VertexNew(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new Vertices(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts way vertex at given path.
		/// </summary>
		/// <param name="path">given path</param>
		/// <returns>result way vertex</returns>
		public WayVertex InsertWayVertex(string path)
		{
			// A plain way vertex is always created as a tree way vertex for this kind.
			return InsertTreeWayVertex(path);
		}

		/// <summary>
		/// inserts gui vertex at given path.
		/// </summary>
		/// <param name="path">given path</param>
		/// <returns>result gui vertex</returns>
		public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// A plain gui vertex is always created as a tree gui vertex for this kind.
			return InsertTreeGuiVertex(path, referencedWayVertex);
		}

		public WayVertex WayVertex(string path)
		{
		  	// All vertex types share one path namespace; the type is checked after the lookup, so
		  	// a vertex of another type at this path gives null, not an exception.
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.WayVertex)) return (WayVertex)_InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets WayVertices
		/// </summary>
		public WayVertices WayVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<WayVertex> resultList = new List<WayVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					// Walks every vertex child and keeps only the way vertices.
					if (treeNode.Is(TypedRuleSet.Structure.WayVertex)) resultList.Add((WayVertex)_InterfaceManager.VertexNew(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new WayVertices(TypedRuleSet, resultList);
			}
		}

		public GuiVertex GuiVertex(string path)
		{
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.GuiVertex)) return (GuiVertex)_InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets GuiVertices
		/// </summary>
		public GuiVertices GuiVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<GuiVertex> resultList = new List<GuiVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					if (treeNode.Is(TypedRuleSet.Structure.GuiVertex)) resultList.Add((GuiVertex)_InterfaceManager.VertexNew(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new GuiVertices(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// Gets View
		/// </summary>
		public View View(WayVertex wayVertex)
		{
			// Views are links keyed by the way vertex they use; the vertex must not be null.
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.View__Kind, wayVertex.Node);
			View resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.View.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets Views
		/// </summary>
		public Views Views
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.View__Kind);
				// make a temporary list to use the .Net facilities for lists construction
				List<View> resultList = new List<View>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new Views(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts View for the given way vertex
		/// </summary>
		public View InsertView(WayVertex wayVertex)
		{
			// Creates a new view link for the way vertex each time it is called; it does not check
			// for an existing one.
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.View, TypedRuleSet.Structure.View__Kind, new Node[] { wayVertex.Node });
			return Norrizo.Ralvivia.TypedRuleSet.View.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets InsertingIncomingEvent
		/// </summary>
		public InsertingIncomingEvent InsertingIncomingEvent
		{
			get
			{
				// There is at most one such event child; the factory handles a missing one.
				OnlyNode result = Node.Child(TypedRuleSet.Structure.InsertingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(TypedRuleSet, result);
			}
		}

		/// <summary>
		/// inserts InsertingIncomingEvent
		/// </summary>
		public InsertingIncomingEvent InsertInsertingIncomingEvent()
		{
			// Inserts the single event child; callers should check the getter first.
			OnlyNode result = Node.InsertChild(TypedRuleSet.Structure.InsertingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets DeletingIncomingEvent
		/// </summary>
		public DeletingIncomingEvent DeletingIncomingEvent
		{
			get
			{
				OnlyNode result = Node.Child(TypedRuleSet.Structure.DeletingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(TypedRuleSet, result);
			}
		}

		/// <summary>
		/// inserts DeletingIncomingEvent
		/// </summary>
		public DeletingIncomingEvent InsertDeletingIncomingEvent()
		{
			OnlyNode result = Node.InsertChild(TypedRuleSet.Structure.DeletingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets UpdatingIncomingEvent
		/// </summary>
		public UpdatingIncomingEvent UpdatingIncomingEvent
		{
			get
			{
				OnlyNode result = Node.Child(TypedRuleSet.Structure.UpdatingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(TypedRuleSet, result);
			}
		}

		/// <summary>
		/// inserts UpdatingIncomingEvent
		/// </summary>
		public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
		{
			OnlyNode result = Node.InsertChild(TypedRuleSet.Structure.UpdatingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets OneToOneEvaluator
		/// </summary>
		public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			// The evaluator is keyed by the outgoing node action it is linked to.
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
			OneToOneEvaluator resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets OneToOneEvaluators
		/// </summary>
		public OneToOneEvaluators OneToOneEvaluators
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.OneToOneEvaluator__Kind);
				// make a temporary list to use the .Net facilities for lists construction
				List<OneToOneEvaluator> resultList = new List<OneToOneEvaluator>();
				// fill the list with applicationObjects
				foreach (LinkNode linkNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(TypedRuleSet, linkNode));
				}
				// emit the reference data object using the static list constructor
				return new OneToOneEvaluators(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts OneToOneEvaluator for the given outgoing node action
		/// </summary>
		public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			LinkNode linkNode = Node.InsertChild(TypedRuleSet.Structure.OneToOneEvaluator, TypedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[] { insertingUpdatingOutgoingNodeAction.Node });
			return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(TypedRuleSet, linkNode);
		}

		/// <summary>
		/// Gets Printing by name
		/// </summary>
		public Printing Printing(string name)
		{
			// Printings are keyed by name.
			TreeNode result = Node.Child(TypedRuleSet.Structure.Printing, name);
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets Printings
		/// </summary>
		public Printings Printings
		{
			get
			{
				// get tree node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Printing);
				// make a temporary list to use the .Net facilities for lists construction
				List<Printing> resultList = new List<Printing>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new Printings(TypedRuleSet, resultList);
			}
		}

		/// <summary>
		/// inserts Printing with the given name, generated file suffix and file name
		/// </summary>
		public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
		{
			// The name becomes the key, and the suffix and file name are stored as fields in the
			// same insert.
			TreeNode result = Node.InsertChild(TypedRuleSet.Structure.Printing, name,
				new FieldValue(TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix),
				new FieldValue(TypedRuleSet.Structure.Printing__FileName, fileName));
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets Child Kinds Referring Child Kinds
		/// </summary>
        public KeyKinds ChildKeyKinds
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.KeyKind__KeyParentKind);
				return new KeyKinds(TypedRuleSet, ChildKeyKinds_Convert(nodeList));
			}
		}


		private List<KeyKind> ChildKeyKinds_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<KeyKind> resultList = new List<KeyKind>();
			foreach (Node node in kindNodes)
			{
				resultList.Add(KeyKind.New(TypedRuleSet, (TreeNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets Child Kinds Referring Child Kinds
		/// </summary>
        public MonoParentKinds ChildMonoParentKinds
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.MonoParentKind__ParentKind);
				return new MonoParentKinds(TypedRuleSet, ChildMonoParentKinds_Convert(nodeList));
			}
		}


		private List<MonoParentKind> ChildMonoParentKinds_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<MonoParentKind> resultList = new List<MonoParentKind>();
			foreach (Node node in kindNodes)
			{
				resultList.Add((MonoParentKind)_InterfaceManager.KindNew(TypedRuleSet, (TreeNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets Child States Referring Child Kinds
		/// </summary>
		public States ReferringChildStates
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.State__StateParentKind);
				return new States(TypedRuleSet, ReferringChildStates_Convert(nodeList));
			}
		}


		private List<State> ReferringChildStates_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<State> resultList = new List<State>();
			foreach (Node node in kindNodes)
			{
				resultList.Add(State.New(TypedRuleSet, (TreeNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets Child NodeGetters_By_ReturnedKind Returned Kind
		/// </summary>
		public NodeGetters NodeGetters_By_Returned
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.NodeGetter__ReturnedKind);
				return new NodeGetters(TypedRuleSet, NodeGetters_By_Returned_Convert(nodeList));
			}
		}


		private List<NodeGetter> NodeGetters_By_Returned_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<NodeGetter> resultList = new List<NodeGetter>();
			foreach (Node node in kindNodes)
			{
				resultList.Add(NodeGetter.New(TypedRuleSet, (TreeNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets Child Sql Functions By Source Kind Source Kind
		/// </summary>
		public SqlFunctions SqlFunctions_By_Source
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.SqlFunction__SourceKind);
				return new SqlFunctions(TypedRuleSet, SqlFunctions_By_Source_Convert(nodeList));
			}
		}


		private List<SqlFunction> SqlFunctions_By_Source_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<SqlFunction> resultList = new List<SqlFunction>();
			foreach (Node node in kindNodes)
			{
				resultList.Add(SqlFunction.New(TypedRuleSet, (TreeNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets Child Outgoing Node Actions By Target Kind
		/// </summary>
		public OutgoingNodeActions OutgoingNodeActions_By_Target
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.OutgoingNodeAction__TargetKind);
				return new OutgoingNodeActions(TypedRuleSet, OutgoingNodeActions_By_Target_Convert(nodeList));
			}
		}


		private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<OutgoingNodeAction> resultList = new List<OutgoingNodeAction>();
			foreach (Node node in kindNodes)
			{
				resultList.Add(OutgoingNodeAction.New(TypedRuleSet, (TreeNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets way_builders_by_parameter_parameter_kind
		/// </summary>
		public WayBuilders WayBuilders_By_Parameter
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.WayBuilder__ParameterKind);
				return new WayBuilders(TypedRuleSet, WayBuilders_By_Parameter_Convert(nodeList));
			}
		}


		private List<WayBuilder> WayBuilders_By_Parameter_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<WayBuilder> resultList = new List<WayBuilder>();
			foreach (Node node in kindNodes)
			{
				// Way builders found through this reference are only nodes, so the cast throws on
				// any other node type.
				resultList.Add(WayBuilder.New(TypedRuleSet, (OnlyNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets gui_way_builders_by_parameter_parameter_kind
		/// </summary>
		public GuiWayBuilders GuiWayBuilders_By_Parameter
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.GuiWayBuilder__ParameterKind);
				return new GuiWayBuilders(TypedRuleSet, GuiWayBuilders_By_Parameter_Convert(nodeList));
			}
		}


		private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<GuiWayBuilder> resultList = new List<GuiWayBuilder>();
			foreach (Node node in kindNodes)
			{
				resultList.Add(GuiWayBuilder.New(TypedRuleSet, (OnlyNode)node));
			}
			return resultList;
		}

		/// <summary>
		/// Gets Child Key KindConstraints Referring Child Kinds
		/// </summary>
        public KeyKindConstraints ChildKeyKindConstraints
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.KeyKindConstraint__KeyParentKind);
				return new KeyKindConstraints(TypedRuleSet, ChildKeyKindConstraints_Convert(nodeList));
			}
		}


		private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<KeyKindConstraint> resultList = new List<KeyKindConstraint>();
			foreach (Node node in kindNodes)
			{
				// Key kind constraints are links, so each child is cast to LinkNode.
				resultList.Add(KeyKindConstraint.New(TypedRuleSet, (LinkNode)node));
			}
			return resultList;
		}

		public MonoParentWayVertex MonoParentWayVertex(string path)
		{
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.MonoParentWayVertex)) return (MonoParentWayVertex)_InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets MonoParentWayVertices
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<MonoParentWayVertex> resultList = new List<MonoParentWayVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					if (treeNode.Is(TypedRuleSet.Structure.MonoParentWayVertex)) resultList.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new MonoParentWayVertices(TypedRuleSet, resultList);

			}
		}

		/// <summary>
		/// inserts Monoparent way vertex at given path.
		/// </summary>
		/// <param name="path">given path</param>
		/// <returns>result way vertex</returns>
		public MonoParentWayVertex InsertMonoParentWayVertex(string path)
		{
			// Delegates to the tree insert; the returned tree way vertex is handed back as a
			// mono-parent way vertex.
			return InsertTreeWayVertex(path);
		}

		public MonoParentGuiVertex MonoParentGuiVertex(string path)
		{
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.MonoParentGuiVertex)) return (MonoParentGuiVertex)_InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets MonoParentGuiVertices
		/// </summary>
		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<MonoParentGuiVertex> resultList = new List<MonoParentGuiVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					if (treeNode.Is(TypedRuleSet.Structure.MonoParentGuiVertex)) resultList.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new MonoParentGuiVertices(TypedRuleSet, resultList);

			}
		}

		/// <summary>
		/// inserts Monoparent gui vertex at given path.
		/// </summary>
		/// <param name="path">given path</param>
		/// <returns>result gui vertex</returns>
		public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// Delegates to the tree insert; the returned tree gui vertex is handed back as a
			// mono-parent gui vertex.
			return InsertTreeGuiVertex(path, referencedWayVertex);
		}

		public MonoParentVertex MonoParentVertex(string path)
		{
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.MonoParentVertex)) return (MonoParentVertex)_InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets MonoParentVertices
		/// </summary>
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<MonoParentVertex> resultList = new List<MonoParentVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					if (treeNode.Is(TypedRuleSet.Structure.MonoParentVertex)) resultList.Add((MonoParentVertex)_InterfaceManager.VertexNew(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new MonoParentVertices(TypedRuleSet, resultList);

			}
		}

		/// <summary>
		/// Gets KeyUpdatingIncomingEvent
		/// </summary>
		public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent
		{
			get
			{
				OnlyNode result = Node.Child(TypedRuleSet.Structure.KeyUpdatingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(TypedRuleSet, result);
			}
		}

		/// <summary>
		/// inserts KeyUpdatingIncomingEvent
		/// </summary>
		public KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent()
		{
			OnlyNode result = Node.InsertChild(TypedRuleSet.Structure.KeyUpdatingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(TypedRuleSet, result);
		}

		/// <summary>
		/// Gets LinkBetweenModeAndCore_Tree_Tree
		/// </summary>
		public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind(ModeTreeKind modeTreeKind)
		{
			// Uses the same core-kind role as the general link lookup, but wraps the result as the
			// tree-to-tree variant.
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeTreeKind.Node);
			LinkBetweenModeAndCore_Tree_Tree resultRalviviaObject = LinkBetweenModeAndCore_Tree_Tree.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets Tree LinkBetweenModeAndCore_Tree_Tree
		/// </summary>
		public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind);
				// make a temporary list to use the .Net facilities for lists construction
				List<LinkBetweenModeAndCore_Tree_Tree> resultList = new List<LinkBetweenModeAndCore_Tree_Tree>();
				// fill the list with applicationObjects
				foreach (Node node in nodeList)
				{
					// Only links of the tree-to-tree variant are kept from the shared core-kind
					// role.
					if (node.Is(TypedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
					{
						LinkNode linkNode = (LinkNode)node;
						resultList.Add(LinkBetweenModeAndCore_Tree_Tree.New(TypedRuleSet, linkNode));
					}
				}
				// emit the reference data object using the static list constructor
				return new LinksBetweenModeAndCore_Tree_Tree(TypedRuleSet, resultList);

			}
		}

		public TreeWayVertex TreeWayVertex(string path)
		{
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.TreeWayVertex)) return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets TreeWayVertices
		/// </summary>
		public TreeWayVertices TreeWayVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<TreeWayVertex> resultList = new List<TreeWayVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					if (treeNode.Is(TypedRuleSet.Structure.TreeWayVertex)) resultList.Add(Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new TreeWayVertices(TypedRuleSet, resultList);

			}
		}

		/// <summary> inserts tree way vertex at given path.
		/// </summary>
		/// <param name="path"> given path</param>
		/// <returns> result tree way vertex</returns>
		public TreeWayVertex InsertTreeWayVertex(string path)
		{
			// The path is the key of the new vertex; the result is cast with as, so a non-TreeNode
			// result becomes null.
			TreeNode result = Node.InsertChild(TypedRuleSet.Structure.TreeWayVertex, path) as TreeNode;
			return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(TypedRuleSet, result);
		}

		public TreeGuiVertex TreeGuiVertex(string path)
		{
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.TreeGuiVertex)) return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets TreeGuiVertices
		/// </summary>
		public TreeGuiVertices TreeGuiVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<TreeGuiVertex> resultList = new List<TreeGuiVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					if (treeNode.Is(TypedRuleSet.Structure.TreeGuiVertex)) resultList.Add(Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new TreeGuiVertices(TypedRuleSet, resultList);

			}
		}

		/// <summary> inserts tree gui vertex at given path.
		/// </summary>
		/// <param name="path"> given path</param>
		/// <returns> result tree gui vertex</returns>
		public TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// The referenced way vertex is stored with the insert; null gives an empty reference.
			TreeNode result = Node.InsertChild(TypedRuleSet.Structure.TreeGuiVertex, path, 
				new StateNode(TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node)
				) as TreeNode;
			return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(TypedRuleSet, result);
		}

		public TreeVertex TreeVertex(string path)
		{
		  	TreeNode vertexNode = Node.Child(TypedRuleSet.Structure.Vertex, path) as TreeNode;
		  	if (vertexNode != null && vertexNode.Is(TypedRuleSet.Structure.TreeVertex)) return (TreeVertex)_InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
		  	return null;
		}

		/// <summary>
		/// Gets TreeVertices
		/// </summary>
		public TreeVertices TreeVertices
		{
			get
			{
				// get tree vertex children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.Vertex);
				// make a temporary list to use the .Net facilities for lists construction
				List<TreeVertex> resultList = new List<TreeVertex>();
				// fill the list with applicationObjects
				foreach (TreeNode treeNode in nodeList)
				{
					if (treeNode.Is(TypedRuleSet.Structure.TreeVertex)) resultList.Add((TreeVertex)_InterfaceManager.VertexNew(TypedRuleSet, treeNode));
				}
				// emit the reference data object using the static list constructor
				return new TreeVertices(TypedRuleSet, resultList);

			}
		}

		/// <summary>
		/// Gets TreeView
		/// </summary>
		public TreeView TreeView(TreeWayVertex treeWayVertex)
		{
			// Same view role as View, but the result is wrapped as a tree view.
			LinkNode linkNode = Node.Child(TypedRuleSet.Structure.View__Kind, treeWayVertex.Node);
			TreeView resultRalviviaObject = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(TypedRuleSet, linkNode);
			return resultRalviviaObject;
		}

		/// <summary>
		/// Gets Tree TreeViews
		/// </summary>
		public TreeViews TreeViews
		{
			get
			{
				// get linkNode children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.View__Kind);
				// make a temporary list to use the .Net facilities for lists construction
				List<TreeView> resultList = new List<TreeView>();
				// fill the list with applicationObjects
				foreach (Node node in nodeList)
				{
					// Only views of the tree type are kept from the shared view role.
					if (node.Is(TypedRuleSet.Structure.TreeView))
					{
						LinkNode linkNode = (LinkNode)node;
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.TreeView.New(TypedRuleSet, linkNode));
					}
				}
				// emit the reference data object using the static list constructor
				return new TreeViews(TypedRuleSet, resultList);

			}
		}

		/// <summary>
		/// Gets Tree SqlFunctionReaders ByTargetKind Target Tree Kind
		/// </summary>
		public SqlFunctionsReader SqlFunctionsReader_By_Target
		{
			get
			{
				// get state node children
				System.Collections.Generic.IEnumerable<Node> nodeList = Node.Children(TypedRuleSet.Structure.SqlFunctionReader__TargetTreeKind);
				return new SqlFunctionsReader(TypedRuleSet, SqlFunctionsReader_By_Target_Convert(nodeList));
			}
		}


		private List<SqlFunctionReader> SqlFunctionsReader_By_Target_Convert(System.Collections.Generic.IEnumerable<Node>kindNodes)
		{
			List<SqlFunctionReader> resultList = new List<SqlFunctionReader>();
			foreach (Node node in kindNodes)
			{
				// Readers found through the target-tree-kind role are heap nodes, so the cast
				// throws on any other node type.
				resultList.Add(SqlFunctionReader.New(TypedRuleSet, (HeapNode)node));
			}
			return resultList;
		}
	}
}
