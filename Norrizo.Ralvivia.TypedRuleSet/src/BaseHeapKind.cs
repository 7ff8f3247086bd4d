using System;
using System.Collections;
using System.Collections.Generic;
using wn = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class BaseHeapKind : __TypedRuleSetObject, BaseKind, HeapKind
	{
		internal readonly wn.TreeNode TreeNode;
		#region Constructor
 		protected BaseHeapKind( TypedRuleSet typedRuleSet, wn.TreeNode baseHeapKindTreeNode ) : base( typedRuleSet, baseHeapKindTreeNode )
		{
			TreeNode = baseHeapKindTreeNode;
		}
		internal static BaseHeapKind New( TypedRuleSet typedRuleSet, wn.TreeNode baseHeapKindTreeNode )
		{
			if( baseHeapKindTreeNode == null ) return null;
			else if( baseHeapKindTreeNode.Is( typedRuleSet.Structure.BaseHeapKind ) ) return new BaseHeapKind( typedRuleSet, baseHeapKindTreeNode );
			throw new ArgumentException( "Unexpected type of TreeNode." );
		}
		#endregion
		#region Common methods
		#endregion
		#region Property accessors
		#endregion
		#region Link accessors
		public ContributionLink ContributionLink( DsetaClass contributorDsetaClass )
		{
#region contracts
#if ContractChecking_
			if( contributorDsetaClass == null ) throw new ArgumentNullException( "contributorDsetaClass" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.ContributionLink__BaseHeapKind, contributorDsetaClass.Node );
			ContributionLink ret = Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New( typedRuleSet, node );
			return ret;
		}
		public ContributionLinks ContributionLinks
		{
			get
			{
				List<ContributionLink> list = new List<ContributionLink>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.ContributionLink__BaseHeapKind ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New( typedRuleSet, linkNode ) );
				}
				return new ContributionLinks( typedRuleSet, list );
			}
		}
		public ContributionLink InsertContributionLink( DsetaClass contributorDsetaClass )
		{
#region contracts
#if ContractChecking_
			if( contributorDsetaClass == null ) throw new ArgumentNullException( "contributorDsetaClass" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.ContributionLink, typedRuleSet.Structure.ContributionLink__BaseHeapKind, new wn.Node[] { contributorDsetaClass.Node } );
			return Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New( typedRuleSet, node );
		}
		#endregion
		#region State accessors
		public LazyLoading LazyLoading
		{
			get
			{
				wn.TreeNode treeNode = TreeNode[ typedRuleSet.Structure.BaseKind__LazyLoading ];
				return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New( typedRuleSet, treeNode );
			}
			set
			{
				if( value == null ) TreeNode[ typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode ] = null;
				else TreeNode[ typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode ] = value.Node;
			}
		}
		public MigrationBehaviour MigrationBehaviour
		{
			get
			{
				wn.TreeNode treeNode = TreeNode[ typedRuleSet.Structure.BaseKind__MigrationBehaviour ];
				return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New( typedRuleSet, treeNode );
			}
			set
			{
				if( value == null ) TreeNode[ typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode ] = null;
				else TreeNode[ typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode ] = value.Node;
			}
		}
		#endregion
		#region Field accessors
		public string Code
		{
			get
			{
				return (string) TreeNode.Key;
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode.UpdateKey( value );
			}
		}
		public Config Config
		{
			get
			{
				wn.HeapNode heapNode = TreeNode.ParentHeapNode;
				Config ret = Norrizo.Ralvivia.TypedRuleSet.Config.New( typedRuleSet, heapNode );
				return ret;
			}
		}
		public bool AreTypedConstantsGenerated
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__AreTypedConstantsGenerated ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, typedRuleSet.RoleNode ] = value;
			}
		}
		public void DeleteAllNodesClick( params string[] parameters )
		{
			TreeNode.Click( typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode );
		}
		public string Name
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__Name ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__Name, typedRuleSet.RoleNode ] = value;
			}
		}
		public string NodeNameFormula
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__NodeNameFormula ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__NodeNameFormula, typedRuleSet.RoleNode ] = value;
			}
		}
		public string Header
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__Header ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__Header, typedRuleSet.RoleNode ] = value;
			}
		}
		public string Description
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__Description ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__Description, typedRuleSet.RoleNode ] = value;
			}
		}
		public Icon NodeIcon
		{
			get
			{
				wn.TreeNode treeNode = TreeNode[ typedRuleSet.Structure.Kind__NodeIcon ];
				return Icon.New( typedRuleSet, treeNode );
			}
			set
			{
				if( value == null ) TreeNode[ typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode ] = null;
				else TreeNode[ typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode ] = value.Node;
			}
		}
		public string NodeLabelFormula
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__NodeLabelFormula ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__NodeLabelFormula, typedRuleSet.RoleNode ] = value;
			}
		}
		public TextStyle NodeLabelTextStyle
		{
			get
			{
				wn.TreeNode treeNode = TreeNode[ typedRuleSet.Structure.Kind__NodeLabelTextStyle ];
				return TextStyle.New( typedRuleSet, treeNode );
			}
			set
			{
				if( value == null ) TreeNode[ typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode ] = null;
				else TreeNode[ typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode ] = value.Node;
			}
		}
		public string NodeTooltip
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__NodeTooltip ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__NodeTooltip, typedRuleSet.RoleNode ] = value;
			}
		}
		public string GroupingNodeCode
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeCode ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeCode, typedRuleSet.RoleNode ] = value;
			}
		}
		public string GroupingNodeLabel
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeLabel ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeLabel, typedRuleSet.RoleNode ] = value;
			}
		}
		public Icon GroupingNodeIcon
		{
			get
			{
				wn.TreeNode treeNode = TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeIcon ];
				return Icon.New( typedRuleSet, treeNode );
			}
			set
			{
				if( value == null ) TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode ] = null;
				else TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode ] = value.Node;
			}
		}
		public TextStyle GroupingNodeLabelTextStyle
		{
			get
			{
				wn.TreeNode treeNode = TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle ];
				return TextStyle.New( typedRuleSet, treeNode );
			}
			set
			{
				if( value == null ) TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode ] = null;
				else TreeNode[ typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode ] = value.Node;
			}
		}
		public StorageMode StorageMode
		{
			get
			{
				wn.TreeNode treeNode = TreeNode[ typedRuleSet.Structure.Kind__StorageMode ];
				return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New( typedRuleSet, treeNode );
			}
			set
			{
				if( value == null ) TreeNode[ typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode ] = null;
				else TreeNode[ typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode ] = value.Node;
			}
		}
		public bool IsReferenceData
		{
			get
			{
				return TreeNode[ typedRuleSet.Structure.Kind__IsReferenceData ];
			}
			set
			{
#region contracts
#if ContractChecking_
				if( value == null ) throw new ArgumentNullException( "value" );
#endif
#endregion Contracts
				TreeNode[ typedRuleSet.Structure.Kind__IsReferenceData, typedRuleSet.RoleNode ] = value;
			}
		}
		#endregion
		#region Produced property accessors
		public bool IsRuleSetKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsRuleSetKind should not return null" );
			}
		}
		public bool IsAccessingKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsAccessingKind should not return null" );
			}
		}
		public bool IsDualKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsDualKind should not return null" );
			}
		}
		public bool IsApplicationKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationKind should not return null" );
			}
		}
		public bool IsSupervised
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsSupervised should not return null" );
			}
		}
		public bool IsApplicationTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationTreeKind should not return null" );
			}
		}
		public bool IsApplicationLinkKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationLinkKind should not return null" );
			}
		}
		public bool IsApplicationOnlyKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationOnlyKind should not return null" );
			}
		}
		public bool IsApplicationOptionalOnlyKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationOptionalOnlyKind should not return null" );
			}
		}
		public bool IsApplicationStringTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationStringTreeKind should not return null" );
			}
		}
		public bool IsApplicationIntTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationIntTreeKind should not return null" );
			}
		}
		public bool IsApplicationRankTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationRankTreeKind should not return null" );
			}
		}
		public bool IsApplicationAutoIncrementTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null" );
			}
		}
		public bool IsApplicationBaseMonoParentKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseMonoParentKind should not return null" );
			}
		}
		public bool IsApplicationModeMonoParentKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationModeMonoParentKind should not return null" );
			}
		}
		public bool IsApplicationBaseLinkKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseLinkKind should not return null" );
			}
		}
		public bool IsApplicationModeLinkKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationModeLinkKind should not return null" );
			}
		}
		public bool IsApplicationBaseStringTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseStringTreeKind should not return null" );
			}
		}
		public bool IsApplicationBaseIntTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseIntTreeKind should not return null" );
			}
		}
		public bool IsApplicationBaseRankTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseRankTreeKind should not return null" );
			}
		}
		public bool IsApplicationModeTreeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationModeTreeKind should not return null" );
			}
		}
		public bool IsApplicationBaseMandatoryOnlyKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null" );
			}
		}
		public bool IsApplicationBaseOptionalOnlyKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null" );
			}
		}
		public bool IsApplicationModeMandatoryOnlyKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null" );
			}
		}
		public bool IsApplicationModeOptionalOnlyKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null" );
			}
		}
		public bool IsApplicationBaseHeapKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsApplicationBaseHeapKind should not return null" );
			}
		}
		public bool IsBaseKindWithoutModes
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsBaseKindWithoutModes should not return null" );
			}
		}
		public bool IsModeKind
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsModeKind should not return null" );
			}
		}
		public bool IsRoot
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsRootExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsRoot should not return null" );
			}
		}
		public bool IsRole
		{
			get
			{
				bool? result;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					result = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate( Node, t );
				}
				if( result.HasValue ) return result.Value;
				else throw new Data.ApplicationErrorException( "Evaluation of bool IsRole should not return null" );
			}
		}
		public Kinds NeighborhoodKinds
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		public Properties GetAllProperties
		{
			get
			{
				List<Property> list = new List<Property>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( Property.New( TypedRuleSet, node ) );
				}
				return new Properties( TypedRuleSet, list );
			}
		}
		public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
		{
			get
			{
				List<MandatoryOnlyKind> list = new List<MandatoryOnlyKind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( (MandatoryOnlyKind) _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new MandatoryOnlyKinds( TypedRuleSet, list );
			}
		}
		public Kinds GetChildMandatoryKinds
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		public Kinds GetMandatoryChildhood
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		public OnlyKinds GetOnlyChildhood
		{
			get
			{
				List<OnlyKind> list = new List<OnlyKind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( (OnlyKind) _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new OnlyKinds( TypedRuleSet, list );
			}
		}
		public HeapKinds GetHeapChildhood
		{
			get
			{
				List<HeapKind> list = new List<HeapKind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( (HeapKind) _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new HeapKinds( TypedRuleSet, list );
			}
		}
		public Kinds GetCoreKinds
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		public Kinds GetAllCoreKinds
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		public BaseHeapKinds GetChildHeapKinds
		{
			get
			{
				List<BaseHeapKind> list = new List<BaseHeapKind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( BaseHeapKind.New( TypedRuleSet, node ) );
				}
				return new BaseHeapKinds( TypedRuleSet, list );
			}
		}
		public ModeKinds GetModeKinds
		{
			get
			{
				List<ModeKind> list = new List<ModeKind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( (ModeKind) _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new ModeKinds( TypedRuleSet, list );
			}
		}
		public Kinds GetAllModeKinds
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		public BaseKind GetBaseKind
		{
			get
			{
				wn.TreeNode node;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					node = (wn.TreeNode) typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate( Node, t );
				}
				return (BaseKind) _InterfaceManager.KindNew( TypedRuleSet, node );
			}
		}
		public Kinds GetOnlyAndHeapKinds
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		public Kinds GetOneToOneKinds
		{
			get
			{
				List<Kind> list = new List<Kind>();
				IEnumerable<wn.Node> nodes;
				using( Data.ReadableUsableTransaction t = new Data.ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet ) )
				{
					nodes = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate( Node, t );
				}
				foreach( wn.TreeNode node in nodes )
				{
					list.Add( _InterfaceManager.KindNew( TypedRuleSet, node ) );
				}
				return new Kinds( TypedRuleSet, list );
			}
		}
		#endregion
		#region Children accessors
		public DsetaClass DsetaClass
		{
			get
			{
				wn.HeapNode node = Node.Child( typedRuleSet.Structure.DsetaClass );
				DsetaClass ret = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New( typedRuleSet, node );
				return ret;
			}
		}
		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind( ModeKind modeKind )
		{
#region contracts
#if ContractChecking_
			if( modeKind == null ) throw new ArgumentNullException( "modeKind" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node );
			LinkBetweenModeAndCore ret = LinkBetweenModeAndCore.New( typedRuleSet, node );
			return ret;
		}
		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
		{
			get
			{
				List<LinkBetweenModeAndCore> list = new List<LinkBetweenModeAndCore>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind ) )
				{
					list.Add( LinkBetweenModeAndCore.New( typedRuleSet, linkNode ) );
				}
				return new LinksBetweenModeAndCore( typedRuleSet, list );
			}
		}
		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind( ModeKind modeKind )
		{
#region contracts
#if ContractChecking_
			if( modeKind == null ) throw new ArgumentNullException( "modeKind" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new wn.Node[] { modeKind.Node } );
			return LinkBetweenModeAndCore.New( typedRuleSet, node );
		}
		public PropertyGroup PropertyGroup( Config config )
		{
#region contracts
#if ContractChecking_
			if( config == null ) throw new ArgumentNullException( "config" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.PropertyGroup__Kind, config.Node );
			PropertyGroup ret = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New( typedRuleSet, node );
			return ret;
		}
		public PropertyGroups PropertyGroups
		{
			get
			{
				List<PropertyGroup> list = new List<PropertyGroup>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.PropertyGroup__Kind ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New( typedRuleSet, linkNode ) );
				}
				return new PropertyGroups( typedRuleSet, list );
			}
		}
		public PropertyGroup InsertPropertyGroup( Config config )
		{
#region contracts
#if ContractChecking_
			if( config == null ) throw new ArgumentNullException( "config" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, new wn.Node[] { config.Node } );
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New( typedRuleSet, node );
		}
		public ClientAddOnRoleKind ClientAddOnRoleKind( ClientAddOn clientAddOn )
		{
#region contracts
#if ContractChecking_
			if( clientAddOn == null ) throw new ArgumentNullException( "clientAddOn" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node );
			ClientAddOnRoleKind ret = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New( typedRuleSet, node );
			return ret;
		}
		public ClientAddOnRoleKinds ClientAddOnRoleKinds
		{
			get
			{
				List<ClientAddOnRoleKind> list = new List<ClientAddOnRoleKind>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.ClientAddOnRoleKind__Kind ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New( typedRuleSet, linkNode ) );
				}
				return new ClientAddOnRoleKinds( typedRuleSet, list );
			}
		}
		public ClientAddOnRoleKind InsertClientAddOnRoleKind( ClientAddOn clientAddOn )
		{
#region contracts
#if ContractChecking_
			if( clientAddOn == null ) throw new ArgumentNullException( "clientAddOn" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new wn.Node[] { clientAddOn.Node } );
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New( typedRuleSet, node );
		}
		public PlugInRoleKind PlugInRoleKind( PlugIn plugIn )
		{
#region contracts
#if ContractChecking_
			if( plugIn == null ) throw new ArgumentNullException( "plugIn" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node );
			PlugInRoleKind ret = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New( typedRuleSet, node );
			return ret;
		}
		public PlugInRoleKinds PlugInRoleKinds
		{
			get
			{
				List<PlugInRoleKind> list = new List<PlugInRoleKind>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.PlugInRoleKind__Kind ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New( typedRuleSet, linkNode ) );
				}
				return new PlugInRoleKinds( typedRuleSet, list );
			}
		}
		public PlugInRoleKind InsertPlugInRoleKind( PlugIn plugIn )
		{
#region contracts
#if ContractChecking_
			if( plugIn == null ) throw new ArgumentNullException( "plugIn" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, new wn.Node[] { plugIn.Node } );
			return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New( typedRuleSet, node );
		}
		public PublicRoleKind PublicRoleKind( Root root )
		{
#region contracts
#if ContractChecking_
			if( root == null ) throw new ArgumentNullException( "root" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.PublicRoleKind__Kind, root.Node );
			PublicRoleKind ret = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New( typedRuleSet, node );
			return ret;
		}
		public PublicRoleKinds PublicRoleKinds
		{
			get
			{
				List<PublicRoleKind> list = new List<PublicRoleKind>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.PublicRoleKind__Kind ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New( typedRuleSet, linkNode ) );
				}
				return new PublicRoleKinds( typedRuleSet, list );
			}
		}
		public PublicRoleKind InsertPublicRoleKind( Root root )
		{
#region contracts
#if ContractChecking_
			if( root == null ) throw new ArgumentNullException( "root" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, new wn.Node[] { root.Node } );
			return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New( typedRuleSet, node );
		}
		public ConditionalNodeIcon ConditionalNodeIcon( int evaluationOrder )
		{
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder );
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New( typedRuleSet, node );
		}
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				List<ConditionalNodeIcon> list = new List<ConditionalNodeIcon>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.ConditionalNodeIcon ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New( typedRuleSet, treeNode ) );
				}
				return new ConditionalNodeIcons( typedRuleSet, list );
			}
		}
		public ConditionalNodeIcon InsertConditionalNodeIcon( Icon icon )
		{
			wn.TreeNode node = Node.InsertChild( typedRuleSet.Structure.ConditionalNodeIcon, null,
				new wn.StateNode( typedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node ) );
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New( typedRuleSet, node );
		}
		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle( int evaluationOrder )
		{
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder );
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New( typedRuleSet, node );
		}
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				List<ConditionalNodeLabelStyle> list = new List<ConditionalNodeLabelStyle>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.ConditionalNodeLabelStyle ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New( typedRuleSet, treeNode ) );
				}
				return new ConditionalNodeLabelStyles( typedRuleSet, list );
			}
		}
		public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
		{
			wn.TreeNode node = Node.InsertChild( typedRuleSet.Structure.ConditionalNodeLabelStyle, null );
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New( typedRuleSet, node );
		}
		public Vertex Vertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.Vertex, path );
			return _InterfaceManager.VertexNew( TypedRuleSet, node );
		}
		public Vertices Vertices
		{
			get
			{
				List<Vertex> list = new List<Vertex>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.Vertex ) )
				{
					list.Add( _InterfaceManager.VertexNew( TypedRuleSet, treeNode ) );
				}
				return new Vertices( typedRuleSet, list );
			}
		}
		public WayVertex InsertWayVertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			return InsertHeapWayVertex( path );
		}
		public GuiVertex InsertGuiVertex( string path, WayVertex referencedWayVertex /* nullable */ )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			return InsertHeapGuiVertex( path, referencedWayVertex );
		}
		public WayVertex WayVertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.Vertex, path );
			if( node != null && node.Is( typedRuleSet.Structure.WayVertex ) ) return (WayVertex) _InterfaceManager.VertexNew( TypedRuleSet, node );
			else return null;
		}
		public WayVertices WayVertices
		{
			get
			{
				List<WayVertex> list = new List<WayVertex>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.Vertex ) )
				{
					if( treeNode.Is( typedRuleSet.Structure.WayVertex ) ) list.Add( (WayVertex) _InterfaceManager.VertexNew( TypedRuleSet, treeNode ) );
				}
				return new WayVertices( typedRuleSet, list );
			}
		}
		public GuiVertex GuiVertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.Vertex, path );
			if( node != null && node.Is( typedRuleSet.Structure.GuiVertex ) ) return (GuiVertex) _InterfaceManager.VertexNew( TypedRuleSet, node );
			else return null;
		}
		public GuiVertices GuiVertices
		{
			get
			{
				List<GuiVertex> list = new List<GuiVertex>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.Vertex ) )
				{
					if( treeNode.Is( typedRuleSet.Structure.GuiVertex ) ) list.Add( (GuiVertex) _InterfaceManager.VertexNew( TypedRuleSet, treeNode ) );
				}
				return new GuiVertices( typedRuleSet, list );
			}
		}
		public View View( WayVertex wayVertex )
		{
#region contracts
#if ContractChecking_
			if( wayVertex == null ) throw new ArgumentNullException( "wayVertex" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.View__Kind, wayVertex.Node );
			View ret = Norrizo.Ralvivia.TypedRuleSet.View.New( typedRuleSet, node );
			return ret;
		}
		public Views Views
		{
			get
			{
				List<View> list = new List<View>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.View__Kind ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.View.New( typedRuleSet, linkNode ) );
				}
				return new Views( typedRuleSet, list );
			}
		}
		public View InsertView( WayVertex wayVertex )
		{
#region contracts
#if ContractChecking_
			if( wayVertex == null ) throw new ArgumentNullException( "wayVertex" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, new wn.Node[] { wayVertex.Node } );
			return Norrizo.Ralvivia.TypedRuleSet.View.New( typedRuleSet, node );
		}
		public InsertingIncomingEvent InsertingIncomingEvent
		{
			get
			{
				wn.OnlyNode node = Node.Child( typedRuleSet.Structure.InsertingIncomingEvent );
				InsertingIncomingEvent ret = Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New( typedRuleSet, node );
				return ret;
			}
		}
		public InsertingIncomingEvent InsertInsertingIncomingEvent()
		{
			wn.OnlyNode node = Node.InsertChild( typedRuleSet.Structure.InsertingIncomingEvent );
			return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New( typedRuleSet, node );
		}
		public DeletingIncomingEvent DeletingIncomingEvent
		{
			get
			{
				wn.OnlyNode node = Node.Child( typedRuleSet.Structure.DeletingIncomingEvent );
				DeletingIncomingEvent ret = Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New( typedRuleSet, node );
				return ret;
			}
		}
		public DeletingIncomingEvent InsertDeletingIncomingEvent()
		{
			wn.OnlyNode node = Node.InsertChild( typedRuleSet.Structure.DeletingIncomingEvent );
			return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New( typedRuleSet, node );
		}
		public UpdatingIncomingEvent UpdatingIncomingEvent
		{
			get
			{
				wn.OnlyNode node = Node.Child( typedRuleSet.Structure.UpdatingIncomingEvent );
				UpdatingIncomingEvent ret = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New( typedRuleSet, node );
				return ret;
			}
		}
		public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
		{
			wn.OnlyNode node = Node.InsertChild( typedRuleSet.Structure.UpdatingIncomingEvent );
			return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New( typedRuleSet, node );
		}
		public OneToOneEvaluator OneToOneEvaluator( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction )
		{
#region contracts
#if ContractChecking_
			if( insertingUpdatingOutgoingNodeAction == null ) throw new ArgumentNullException( "insertingUpdatingOutgoingNodeAction" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node );
			OneToOneEvaluator ret = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New( typedRuleSet, node );
			return ret;
		}
		public OneToOneEvaluators OneToOneEvaluators
		{
			get
			{
				List<OneToOneEvaluator> list = new List<OneToOneEvaluator>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.OneToOneEvaluator__Kind ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New( typedRuleSet, linkNode ) );
				}
				return new OneToOneEvaluators( typedRuleSet, list );
			}
		}
		public OneToOneEvaluator InsertOneToOneEvaluator( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction )
		{
#region contracts
#if ContractChecking_
			if( insertingUpdatingOutgoingNodeAction == null ) throw new ArgumentNullException( "insertingUpdatingOutgoingNodeAction" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.InsertChild( typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, new wn.Node[] { insertingUpdatingOutgoingNodeAction.Node } );
			return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New( typedRuleSet, node );
		}
		public Printing Printing( string name )
		{
#region contracts
#if ContractChecking_
			if( name == null ) throw new ArgumentNullException( "name" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.Printing, name );
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New( typedRuleSet, node );
		}
		public Printings Printings
		{
			get
			{
				List<Printing> list = new List<Printing>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.Printing ) )
				{
					list.Add( Norrizo.Ralvivia.TypedRuleSet.Printing.New( typedRuleSet, treeNode ) );
				}
				return new Printings( typedRuleSet, list );
			}
		}
		public Printing InsertPrinting( string name, string generatedFileSuffix, string fileName )
		{
#region contracts
#if ContractChecking_
			if( name == null ) throw new ArgumentNullException( "name" );
			if( generatedFileSuffix == null ) throw new ArgumentNullException( "generatedFileSuffix" );
			if( fileName == null ) throw new ArgumentNullException( "fileName" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.InsertChild( typedRuleSet.Structure.Printing, name,
				new wn.FieldValue( typedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix ),
				new wn.FieldValue( typedRuleSet.Structure.Printing__FileName, fileName ) );
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New( typedRuleSet, node );
		}
		#endregion
		#region Referring nodes
		public KeyKinds ChildKeyKinds
		{
			get
			{
				return new KeyKinds( typedRuleSet, ChildKeyKinds_Convert( Node.Children( typedRuleSet.Structure.KeyKind__KeyParentKind ) ) );
			}
		}
		private List<KeyKind> ChildKeyKinds_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<KeyKind> list = new List<KeyKind>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( KeyKind.New( typedRuleSet, (wn.TreeNode) node ) );
			}
			return list;
		}
		public MonoParentKinds ChildMonoParentKinds
		{
			get
			{
				return new MonoParentKinds( typedRuleSet, ChildMonoParentKinds_Convert( Node.Children( typedRuleSet.Structure.MonoParentKind__ParentKind ) ) );
			}
		}
		private List<MonoParentKind> ChildMonoParentKinds_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<MonoParentKind> list = new List<MonoParentKind>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( (MonoParentKind) _InterfaceManager.KindNew( typedRuleSet, (wn.TreeNode) node ) );
			}
			return list;
		}
		public States ReferringChildStates
		{
			get
			{
				return new States( typedRuleSet, ReferringChildStates_Convert( Node.Children( typedRuleSet.Structure.State__StateParentKind ) ) );
			}
		}
		private List<State> ReferringChildStates_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<State> list = new List<State>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( State.New( typedRuleSet, (wn.TreeNode) node ) );
			}
			return list;
		}
		public NodeGetters NodeGetters_By_Returned
		{
			get
			{
				return new NodeGetters( typedRuleSet, NodeGetters_By_Returned_Convert( Node.Children( typedRuleSet.Structure.NodeGetter__ReturnedKind ) ) );
			}
		}
		private List<NodeGetter> NodeGetters_By_Returned_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<NodeGetter> list = new List<NodeGetter>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( NodeGetter.New( typedRuleSet, (wn.TreeNode) node ) );
			}
			return list;
		}
		public SqlFunctions SqlFunctions_By_Source
		{
			get
			{
				return new SqlFunctions( typedRuleSet, SqlFunctions_By_Source_Convert( Node.Children( typedRuleSet.Structure.SqlFunction__SourceKind ) ) );
			}
		}
		private List<SqlFunction> SqlFunctions_By_Source_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<SqlFunction> list = new List<SqlFunction>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( SqlFunction.New( typedRuleSet, (wn.TreeNode) node ) );
			}
			return list;
		}
		public OutgoingNodeActions OutgoingNodeActions_By_Target
		{
			get
			{
				return new OutgoingNodeActions( typedRuleSet, OutgoingNodeActions_By_Target_Convert( Node.Children( typedRuleSet.Structure.OutgoingNodeAction__TargetKind ) ) );
			}
		}
		private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<OutgoingNodeAction> list = new List<OutgoingNodeAction>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( OutgoingNodeAction.New( typedRuleSet, (wn.TreeNode) node ) );
			}
			return list;
		}
		public WayBuilders WayBuilders_By_Parameter
		{
			get
			{
				return new WayBuilders( typedRuleSet, WayBuilders_By_Parameter_Convert( Node.Children( typedRuleSet.Structure.WayBuilder__ParameterKind ) ) );
			}
		}
		private List<WayBuilder> WayBuilders_By_Parameter_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<WayBuilder> list = new List<WayBuilder>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( WayBuilder.New( typedRuleSet, (wn.OnlyNode) node ) );
			}
			return list;
		}
		public GuiWayBuilders GuiWayBuilders_By_Parameter
		{
			get
			{
				return new GuiWayBuilders( typedRuleSet, GuiWayBuilders_By_Parameter_Convert( Node.Children( typedRuleSet.Structure.GuiWayBuilder__ParameterKind ) ) );
			}
		}
		private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<GuiWayBuilder> list = new List<GuiWayBuilder>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( GuiWayBuilder.New( typedRuleSet, (wn.OnlyNode) node ) );
			}
			return list;
		}
		public KeyKindConstraints ChildKeyKindConstraints
		{
			get
			{
				return new KeyKindConstraints( typedRuleSet, ChildKeyKindConstraints_Convert( Node.Children( typedRuleSet.Structure.KeyKindConstraint__KeyParentKind ) ) );
			}
		}
		private List<KeyKindConstraint> ChildKeyKindConstraints_Convert( IEnumerable<wn.Node> kindNodes )
		{
			List<KeyKindConstraint> list = new List<KeyKindConstraint>();
			foreach( wn.Node node in kindNodes )
			{
				list.Add( KeyKindConstraint.New( typedRuleSet, (wn.LinkNode) node ) );
			}
			return list;
		}
		#endregion
		#region Kind constructors
		public HeapWayVertex HeapWayVertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.Vertex, path );
			if( node != null && node.Is( typedRuleSet.Structure.HeapWayVertex ) ) return Norrizo.Ralvivia.TypedRuleSet.HeapWayVertex.New( typedRuleSet, node );
			else return null;
		}
		public HeapWayVertices HeapWayVertices
		{
			get
			{
				List<HeapWayVertex> list = new List<HeapWayVertex>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.Vertex ) )
				{
					if( treeNode.Is( typedRuleSet.Structure.HeapWayVertex ) ) list.Add( Norrizo.Ralvivia.TypedRuleSet.HeapWayVertex.New( typedRuleSet, treeNode ) );
				}
				return new HeapWayVertices( typedRuleSet, list );
			}
		}
		public HeapWayVertex InsertHeapWayVertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.InsertChild( typedRuleSet.Structure.HeapWayVertex, path );
			return Norrizo.Ralvivia.TypedRuleSet.HeapWayVertex.New( typedRuleSet, node );
		}
		public HeapGuiVertex HeapGuiVertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.Vertex, path );
			if( node != null && node.Is( typedRuleSet.Structure.HeapGuiVertex ) ) return Norrizo.Ralvivia.TypedRuleSet.HeapGuiVertex.New( typedRuleSet, node );
			else return null;
		}
		public HeapGuiVertices HeapGuiVertices
		{
			get
			{
				List<HeapGuiVertex> list = new List<HeapGuiVertex>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.Vertex ) )
				{
					if( treeNode.Is( typedRuleSet.Structure.HeapGuiVertex ) ) list.Add( Norrizo.Ralvivia.TypedRuleSet.HeapGuiVertex.New( typedRuleSet, treeNode ) );
				}
				return new HeapGuiVertices( typedRuleSet, list );
			}
		}
		public HeapGuiVertex InsertHeapGuiVertex( string path, WayVertex referencedWayVertex /* nullable */ )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.InsertChild( typedRuleSet.Structure.HeapGuiVertex, path,
				new wn.StateNode( typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node ) );
			return Norrizo.Ralvivia.TypedRuleSet.HeapGuiVertex.New( typedRuleSet, node );
		}
		public HeapVertex HeapVertex( string path )
		{
#region contracts
#if ContractChecking_
			if( path == null ) throw new ArgumentNullException( "path" );
#endif
#endregion Contracts
			wn.TreeNode node = Node.Child( typedRuleSet.Structure.Vertex, path );
			if( node != null && node.Is( typedRuleSet.Structure.HeapVertex ) ) return (HeapVertex) _InterfaceManager.VertexNew( TypedRuleSet, node );
			else return null;
		}
		public HeapVertices HeapVertices
		{
			get
			{
				List<HeapVertex> list = new List<HeapVertex>();
				foreach( wn.TreeNode treeNode in Node.Children( typedRuleSet.Structure.Vertex ) )
				{
					if( treeNode.Is( typedRuleSet.Structure.HeapVertex ) ) list.Add( (HeapVertex) _InterfaceManager.VertexNew( TypedRuleSet, treeNode ) );
				}
				return new HeapVertices( typedRuleSet, list );
			}
		}
		public HeapView HeapView( HeapWayVertex heapWayVertex )
		{
#region contracts
#if ContractChecking_
			if( heapWayVertex == null ) throw new ArgumentNullException( "heapWayVertex" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.View__Kind, heapWayVertex.Node );
			HeapView ret = Norrizo.Ralvivia.TypedRuleSet.HeapView.New( typedRuleSet, node );
			return ret;
		}
		public HeapViews HeapViews
		{
			get
			{
				List<HeapView> list = new List<HeapView>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.View__Kind ) )
				{
					if( linkNode.Is( typedRuleSet.Structure.HeapView ) ) list.Add( Norrizo.Ralvivia.TypedRuleSet.HeapView.New( typedRuleSet, linkNode ) );
				}
				return new HeapViews( typedRuleSet, list );
			}
		}
		public HeapEvaluator HeapEvaluator( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction )
		{
#region contracts
#if ContractChecking_
			if( insertingUpdatingOutgoingNodeAction == null ) throw new ArgumentNullException( "insertingUpdatingOutgoingNodeAction" );
#endif
#endregion Contracts
			wn.LinkNode node = Node.Child( typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node );
			HeapEvaluator ret = Norrizo.Ralvivia.TypedRuleSet.HeapEvaluator.New( typedRuleSet, node );
			return ret;
		}
		public HeapEvaluators HeapEvaluators
		{
			get
			{
				List<HeapEvaluator> list = new List<HeapEvaluator>();
				foreach( wn.LinkNode linkNode in Node.Children( typedRuleSet.Structure.OneToOneEvaluator__Kind ) )
				{
					if( linkNode.Is( typedRuleSet.Structure.HeapEvaluator ) ) list.Add( Norrizo.Ralvivia.TypedRuleSet.HeapEvaluator.New( typedRuleSet, linkNode ) );
				}
				return new HeapEvaluators( typedRuleSet, list );
			}
		}
		#endregion
	}
}
