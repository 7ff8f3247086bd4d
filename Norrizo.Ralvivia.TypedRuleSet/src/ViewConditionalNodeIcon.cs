using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region ViewConditionalNodeIcon
	/// <summary>
	/// Ordered by EvaluationOrder through IComparable, so sorting a list applies icons in
	/// evaluation order.
	/// </summary>
	public class ViewConditionalNodeIcon : __TypedRuleSetObject, IComparable
	{
		/// <summary>Implements basic properties inherited from __TypedRuleSetObject interface.</summary>
		public TreeNode TreeNode
		{
			get
			{
				return (TreeNode)Node;
			}
		}

		#region Constructor
		protected ViewConditionalNodeIcon(TypedRuleSet typedRuleSet, TreeNode viewConditionalNodeIconTreeNode) : base(typedRuleSet, viewConditionalNodeIconTreeNode)
		{
		}

		/// <summary>Returns the type specified instance wrapping the TreeNode.
		/// </summary>
		internal static new ViewConditionalNodeIcon New(TypedRuleSet typedRuleSet, TreeNode viewConditionalNodeIconTreeNode)
		{
			// A null node gives a null wrapper; a node of another type throws ArgumentException.
			if (viewConditionalNodeIconTreeNode == null)
				return null;
			else if (viewConditionalNodeIconTreeNode.Is(typedRuleSet.Structure.ViewConditionalNodeIcon))
				return new ViewConditionalNodeIcon(typedRuleSet, viewConditionalNodeIconTreeNode);
			else
				throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion

		#region Attribute Methods
		/// <summary>
		/// Returns the value of dataset key Key in the format specified by the data type.
		/// </summary>
		public int EvaluationOrder
		{
			get
			{
				// A key that is not an int, including null, reads as -1, so such icons sort before
				// any with a non-negative order.
				return (TreeNode.Key as int?) ?? -1;
			}
			set
			{
				TreeNode.UpdateKey(value);
			}
		}
		#endregion

		#region Relationship Methods
		/// <summary>
		/// Typed instance for the Parent (as selected the role View) with the ConditionalNodeIcon.
		/// </summary>
		public @View View
		{
			get
			{
				LinkNode node = this.TreeNode.ParentLinkNode;
				return View.New(typedRuleSet, node);
			}
		}
		#endregion

		#region Propery Methods
		/// <summary>
		/// Boolean expression for when this icon is used. Built like a standard expression.
		/// Attributes are used as functions on a scope of objects, e.g. Size(Files), Sum(Size, Files)
		/// </summary>
		public string Condition
		{
			get
			{
				return (string)TreeNode[typedRuleSet.Structure.ViewConditionalNodeIcon__Condition];
			}
			set
			{
				// Writes go through the rule set's RoleNode, while reads take no role.
				TreeNode[typedRuleSet.Structure.ViewConditionalNodeIcon__Condition, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// The Icon to be used where the Condition is true, and the Get Icon functionality is used.
		/// </summary>
		public Icon Icon
		{
			get
			{
				TreeNode treeNode = (TreeNode)TreeNode[typedRuleSet.Structure.ViewConditionalNodeIcon__Icon];
				return Icon.New(typedRuleSet, treeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.ViewConditionalNodeIcon__Icon, typedRuleSet.RoleNode] = null;
				}
				else
				{
					// Only the underlying TreeNode is stored; the typed wrapper is rebuilt on each
					// read.
					TreeNode[typedRuleSet.Structure.ViewConditionalNodeIcon__Icon, typedRuleSet.RoleNode] = (TreeNode)value.Node;
				}
			}
		}

		/// <summary>
		/// The image copy value is used as the value for the IconImageCopy NodeSetFunction, and therefore must be dynamically updated.
		/// </summary>
		public byte[] ImageCopy
		{
			get
			{
				return (byte[])TreeNode[typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region IComparable Members

		/// <summary>
		/// Two icons with equal EvaluationOrder compare as 0, so their relative order after a sort
		/// is not fixed.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is ViewConditionalNodeIcon)
			{
				return this.EvaluationOrder.CompareTo(((ViewConditionalNodeIcon)obj).EvaluationOrder);
			}
			else
			{
				// A null obj fails the type test and then throws NullReferenceException on GetType
				// instead of ArgumentException.
				throw new ArgumentException("Cannot compare a ViewConditionalNodeIcon with a " + obj.GetType().ToString());
			}
		}

		#endregion
	}
	#endregion
}
