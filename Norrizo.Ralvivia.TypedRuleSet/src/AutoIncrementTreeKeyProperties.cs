/*
 * Wraps a node of the auto-increment tree key properties structure type as a typed object,
 * exposing its owning tree kind and a stored last key value. Instances come from the static New
 * factory, which checks the node's structure type before wrapping, and the OnlyNode property casts
 * the base Node back for the role accessors.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet {
public class AutoIncrementTreeKeyProperties : __TypedRuleSetObject
{
#region Constructors etc.

		public OnlyNode OnlyNode
		{
			// The cast holds because the only constructor hands an OnlyNode to the base.
			get { return (OnlyNode)Node; }
		}

		/// <summary>This type corresponds to Norrizo.Dseta.Structure.Common.AutoIncrementTreeKeyProperties</summary>
		protected AutoIncrementTreeKeyProperties(TypedRuleSet typedRuleSet, OnlyNode autoIncrementTreeKeyPropertiesOnlyNode) : base(typedRuleSet, autoIncrementTreeKeyPropertiesOnlyNode)
		{ }
		/// <remarks>
		/// If the given OnlyNode is a Norrizo.Dseta.Structure.Common.AutoIncrementTreeKeyProperties, returns <code>new AutoIncrementTreeKeyProperties(typedRuleSet, autoIncrementTreeKeyPropertiesOnlyNode)</code><br/>
		/// If the given OnlyNode is null, retuns null<br/>
		/// Otherwise throws ArgumentException
		/// </remarks>
		internal static new AutoIncrementTreeKeyProperties New(TypedRuleSet typedRuleSet, OnlyNode autoIncrementTreeKeyPropertiesOnlyNode)
		{
			// An absent node maps to null instead of an error, so callers can pass through missing
			// links.
			if (autoIncrementTreeKeyPropertiesOnlyNode == null)
				return null;
			if (autoIncrementTreeKeyPropertiesOnlyNode.Is(typedRuleSet.Structure.AutoIncrementTreeKeyProperties))
				return new AutoIncrementTreeKeyProperties(typedRuleSet, autoIncrementTreeKeyPropertiesOnlyNode);

			// Any non-null node of another structure type is rejected here.
			throw new ArgumentException("Unexpected type of OnlyNode.");
		}

#endregion Constructors etc.
#region Role Getters

		/// <summary>This method corresponds to Norrizo.Dseta.Structure.Common.AutoIncrementTreeKeyProperties.BaseAutoIncrementTreeKind</summary>
		public BaseAutoIncrementTreeKind BaseAutoIncrementTreeKind
		{
			get
			{
				// The owning tree kind is found through the tree parent, not through a role value.
				TreeNode parentTreeNode = OnlyNode.ParentTreeNode;
				BaseAutoIncrementTreeKind result = Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind.New(typedRuleSet, parentTreeNode);
				return result;
			}
		}
		/// <summary>This method corresponds to Norrizo.Dseta.Structure.Common.AutoIncrementTreeKeyProperties.KeyLastValue</summary>
		public int KeyLastValue
		{
			get
			{
				int result = (int)OnlyNode[typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue];
				return result;
			}
			// Unlike the getter, the setter passes the rule set's RoleNode together with the role
			// when it writes.
			set { OnlyNode[typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue, typedRuleSet.RoleNode] = value; }
		}

#endregion Role Getters
#region Role Setters
#endregion Role SetterS
}
} // namespace Norrizo.Dseta.TypedRuleSet
