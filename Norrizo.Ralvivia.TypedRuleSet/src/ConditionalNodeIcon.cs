using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed wrapper over a conditional icon node; instances sort by EvaluationOrder through
	/// IComparable.
	/// </summary>
	public class ConditionalNodeIcon : __TypedRuleSetObject, IComparable
	{
		public TreeNode TreeNode { get { return (TreeNode)Node; } }
		protected ConditionalNodeIcon(TypedRuleSet typedRuleSet, TreeNode conditionalNodeIconTreeNode)
			: base(typedRuleSet, conditionalNodeIconTreeNode) { }
		internal static new ConditionalNodeIcon New(TypedRuleSet typedRuleSet, TreeNode conditionalNodeIconTreeNode)
		{
			if (conditionalNodeIconTreeNode == null) return null;
			if (conditionalNodeIconTreeNode.Is(typedRuleSet.Structure.ConditionalNodeIcon))
				return new ConditionalNodeIcon(typedRuleSet, conditionalNodeIconTreeNode);
			else
				throw new ArgumentException("Unexpected type of TreeNode.");
		}
			
		public int EvaluationOrder
		{
			// The node key holds the evaluation order; any non-int key reads as -1, so such icons
			// sort before every icon with order 0 or above.
			get { object obj = TreeNode.Key; return obj is int? ((int?)obj).GetValueOrDefault() : -1; }
			set { TreeNode.UpdateKey(value); }
		}
		public Kind Kind
		{
			get
			{
				 TreeNode parent = TreeNode.ParentTreeNode;
				 // The kind is taken from the parent node, so an icon only has a kind while it
				 // sits under one.
				 Kind kind = _InterfaceManager.KindNew(typedRuleSet, parent);
				 return kind;
			}
		}
			
		/// <summary>
		/// Is or has the node when the selector pattern is validated
		/// </summary>
		public string Condition
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__Condition];
			}
			set
			{
				// Writes go through the rule set's role node, while reads do not need it.
				TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__Condition, typedRuleSet.RoleNode] = value;
			}
		}
		
		/// <summary>
		/// Icon to be used in the tree node representation 
		/// </summary>
		public Icon Icon
		{
			get
			{
				TreeNode node = TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__Icon];
				return Icon.New(typedRuleSet, node);			}
			set
			{
				// Assigning null clears the icon reference instead of failing on value.Node.
				if (value == null) TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__Icon, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__Icon, typedRuleSet.RoleNode] = (TreeNode)value.Node;
			}
		}
		
		/// <summary>
		/// In French to be used in the interface in order to suggest a disambiguation when the label of the icon does not offer a meaningful description
		/// </summary>
		public string Description
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__Description];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__Description, typedRuleSet.RoleNode] = value;
			}
		}
		
		/// <summary>
		/// Copy of the image in PNG or better SVG format if available to cover the case where the image will not be known by default by some importing and exporting algorithms.
		/// </summary>
		public byte[] ImageCopy
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy, typedRuleSet.RoleNode] = value;
			}
		}
		
		public int CompareTo(Object obj)
		{
			if(obj is ConditionalNodeIcon)
			{
				// Equal evaluation orders compare as 0, so the relative order of such icons after
				// a sort is not fixed.
				return this.EvaluationOrder.CompareTo(((ConditionalNodeIcon)obj).EvaluationOrder);
			}
			else
			{
				// Comparing with null throws a NullReferenceException from obj.GetType() instead
				// of this ArgumentException.
				throw new ArgumentException("Cannot compare a ConditionalNodeIcon with a " + obj.GetType().ToString());
			}
		}
	}
}
