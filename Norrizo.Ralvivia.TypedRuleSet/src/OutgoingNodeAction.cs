namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System ;

	/// <summary>
	/// Abstract base for outgoing node actions. Concrete wrappers are chosen by New from the node's
	/// kind.
	/// </summary>
	public abstract class OutgoingNodeAction : OutgoingAction
	{
		/// <summary>
		/// [ABSTRACT-IMPLEMENTATION] Constructor sets internal variables, mainly <see cref="_Interface.TreeNode"/> .
		/// </summary>
		protected OutgoingNodeAction(TypedRuleSet typedRuleSet , Norrizo.Ralvivia.WritableNodeSet.TreeNode outgoingNodeActionTreeNode) : base(typedRuleSet , outgoingNodeActionTreeNode) {
		}
		
		/// <summary>
		/// Factory that maps a tree node to the matching typed wrapper. A null node yields null; a
		/// node of neither known kind throws ArgumentException.
		/// </summary>
		internal static OutgoingNodeAction New(
			TypedRuleSet typedRuleSet ,
			Norrizo.Ralvivia.WritableNodeSet.TreeNode outgoingNodeActionTreeNode
		) {
			if ( outgoingNodeActionTreeNode == null ) {
				return null ;
			} else if (
				outgoingNodeActionTreeNode.Is ( typedRuleSet.Structure.DeletingOutgoingNodeAction )
			) {
				// DeletingOutgoingNodeAction is tested first, so a node for which both Is checks
				// hold becomes a DeletingOutgoingNodeAction.
				return DeletingOutgoingNodeAction.New (
					typedRuleSet ,
					outgoingNodeActionTreeNode
				) ;
			} else if (
				outgoingNodeActionTreeNode.Is ( typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction )
			) {
				return InsertingUpdatingOutgoingNodeAction.New (
					typedRuleSet ,
					outgoingNodeActionTreeNode
				) ;
			} else throw new System.ArgumentException ("Unexpected type of TreeNode.") ;
		}



		// - - - Methods and properties of Kind [OutgoingNodeAction]

		/// <summary>
		/// The reference of expected Kind of nodes reachable targeted by outgoing edge. This Kind is selectable via <see cref="OutgoingNodeAction.TargetKind"/>.
		/// </summary>
		public Kind TargetKind {
			get {
				// Reads the node linked through the TargetKind property of this action's tree
				// node.
				Norrizo.Ralvivia.WritableNodeSet.TreeNode tryReturn = this.TreeNode [ typedRuleSet.Structure.OutgoingNodeAction__TargetKind ] ;
				// The conversion to a typed Kind is left entirely to _InterfaceManager.KindNew.
				return _InterfaceManager.KindNew( typedRuleSet , tryReturn ) ;
			}
			set {
				if ( value == null ) {
					// Assigning null clears the link rather than throwing. The write goes through
					// the rule set's RoleNode.
					this.TreeNode [ typedRuleSet.Structure.OutgoingNodeAction__TargetKind , typedRuleSet.RoleNode ] = null ;
				} else {
					// Only the wrapped Node of the given Kind is stored, under the same property
					// and RoleNode that the clearing branch uses.
					this.TreeNode [ typedRuleSet.Structure.OutgoingNodeAction__TargetKind , typedRuleSet.RoleNode ] = value.Node ;
				}
			}
		}
	}
}
