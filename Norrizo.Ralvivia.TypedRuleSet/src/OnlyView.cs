using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// View is one of the paths leading from rule/ruleOnly to WayVertex.
	/// OnlyView represents the only case where the actual "View" is not empty : people want to define the list of alternative Kind children which can be accessed from WayParent.
	/// Alternative Kinds are represented by the TreeNode in child key.
	/// 
	/// Example 1 :
	///	We want to know, what are these forbidden departments from theDepartmentKind :
	///	LinkBetweenDepartmentKindAndSalesDepartment (type_LinkBetweenDepartmentKindAndSalesDepartment) =
	///		SalesDepartment (type_SalesDepartment) : Node<UniqueId(type_SalesDepartment)>
	///	LinkBetweenDepartmentKindAndHumanResourcesDepartment (type_LinkBetweenDepartmentKindAndHumanResourcesDepartment) =
	///		HumanResourcesDepartment (type_HumanResourcesDepartment) : Node<UniqueId(type_HumanResourcesDepartment)>
	///		LinkBetweenHumanResourcesDepartmentAndPublicRelationsDepartment (type_LinkBetweenHumanResourcesDepartmentAndPublicRelationsDepartment) =
	///			PublicRelationsDepartment (type_PublicRelationsDepartment) : Node<UniqueId(type_PublicRelationsDepartment)>
	///		LinkBetweenHumanResourcesDepartmentAndTrainingDepartment (type_LinkBetweenHumanResourcesDepartmentAndTrainingDepartment)
	///			TrainingDepartment (type_TrainingDepartment) : Node<UniqueId(type_TrainingDepartment)>
	///		
	///	View#1 departmentsView {
	///		 * path :
	///		WayVertex (type_OnlyView#1) : LinkBetweenDepartmentKindAndSalesDepartment.KeyNode(type_OnlyView#1.ViewPath.WayVertex)
	///		 * Kinds :
	///		SalesDepartment (type_OnlyView#1.Kind) : LinkBetweenDepartmentKindAndSalesDepartment.KeyNode(type_OnlyView#1.Kind)
	///		HumanResourcesDepartment (type_OnlyView#1.Kind) : LinkBetweenDepartmentKindAndHumanResourcesDepartment.KeyNode(type_OnlyView#1.Kind)
	///		PublicRelationsDepartment (type_OnlyView#1.Kind) : LinkBetweenHumanResourcesDepartmentAndPublicRelationsDepartment.KeyNode(type_OnlyView#1.Kind)
	///		TrainingDepartment (type_OnlyView#1.Kind) : LinkBetweenHumanResourcesDepartmentAndTrainingDepartment.KeyNode(type_OnlyView#1.Kind)
	///	}	
	/// </summary>
	public class OnlyView : View
	{
#region OnlyView interface
		/// <summary>
		/// Construction goes through New so the node type check cannot be bypassed; subclasses may
		/// call this directly.
		/// </summary>
		protected OnlyView(TypedRuleSet typedRuleSet, LinkNode onlyViewLinkNode)
			: base(typedRuleSet, onlyViewLinkNode)
		{
		}

		/// <summary>
		/// A null node yields null rather than an exception, so callers can pass an absent key
		/// straight through; a node of any other type throws ArgumentException.
		/// </summary>
		internal static OnlyView New(TypedRuleSet typedRuleSet, LinkNode onlyViewLinkNode)
		{
			if (onlyViewLinkNode == null) {
				return null;
			}
			else if (onlyViewLinkNode.Is(typedRuleSet.Structure.OnlyView)) {
				return new OnlyView(typedRuleSet, onlyViewLinkNode);
			}
			throw new ArgumentException("Unexpected type of LinkNode.");
		}

		/// <summary>
		/// The five vertex accessors below all read the same View__WayVertex key and differ only in
		/// the cast, so a vertex of another runtime type throws InvalidCastException here rather
		/// than returning null.
		/// </summary>
		public OnlyWayVertex OnlyWayVertex {
			get {
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
				return (OnlyWayVertex)vertex;
			}
		}
		public OnlyVertex OnlyVertex {
			get {
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
				return (OnlyVertex)vertex;
			}
		}
		public MonoParentVertex MonoParentVertex {
			get {
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
				return (MonoParentVertex)vertex;
			}
		}
		/// <summary>
		/// Uncast variant: use this when the concrete vertex type is not known in advance.
		/// </summary>
		public Vertex Vertex {
			get {
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
				return vertex;
			}
		}
		public MonoParentWayVertex MonoParentWayVertex {
			get {
				TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
				return (MonoParentWayVertex)vertex;
			}
		}
		/// <summary>
		/// Both kind accessors read View__Kind; the cast throws if the stored kind is not of the
		/// requested type.
		/// </summary>
		public OnlyKind OnlyKind {
			get {
				// We are in OnlyView : this field always contains OnlyView#1.Kind
				TreeNode kindTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__Kind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, kindTreeNode);
				return (OnlyKind)kind;
			}
		}
		public MonoParentKind MonoParentKind {
			get {
				// We are in OnlyView : this field always contains OnlyView#1.Kind
				TreeNode kindTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__Kind);
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, kindTreeNode);
				return (MonoParentKind)kind;
			}
		}

		/// <summary>
		/// View#1.OnlyParentNodeColumn field
		/// If the view is accessed from the tree, this column contains the Node of the Node hosting the tree on the screen.
		/// </summary>
		public OnlyParentNodeColumn OnlyParentNodeColumn {
			get {
				// Reads the existing child only; it does not create one, so this can be null when
				// no column was inserted.
				OnlyNode node = Node.Child(typedRuleSet.Structure.OnlyParentNodeColumn);
				return Norrizo.Ralvivia.TypedRuleSet.OnlyParentNodeColumn.New(typedRuleSet, node);
			}
		}

		/// <summary>
		/// Insert an OnlyParentNodeColumn object in this OnlyView
		/// </summary>
		/// <returns>The inserted OnlyParentNodeColumn</returns>
		public OnlyParentNodeColumn InsertOnlyParentNodeColumn()
		{
			// Creates a new child node each call; calling it twice is not guarded here.
			OnlyNode node = Node.InsertChild(typedRuleSet.Structure.OnlyParentNodeColumn);
			return Norrizo.Ralvivia.TypedRuleSet.OnlyParentNodeColumn.New(typedRuleSet, node);
		}
#endregion
	}
}
