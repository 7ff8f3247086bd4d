using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Generated NodeType for TypedRuleSet arts:#d5599e23-07f7-4821-bb65-9460a5f3d1af.M (Use this to create or find instances and to query the instances extent)
	/// </summary>
	public class FieldEvaluator : PropertyEvaluator
	{
		/// <summary>
		/// Internal constructor invoked by New(TypedRuleSet, LinkNode)
		/// </summary>
		protected FieldEvaluator(TypedRuleSet typedRuleSet, LinkNode fieldEvaluatorLinkNode) : base(typedRuleSet, fieldEvaluatorLinkNode)
		{
		}

		/// <summary>
		/// Returns null for a null link node and throws ArgumentException when the node is not a
		/// FieldEvaluator.
		/// </summary>
		internal static FieldEvaluator New(TypedRuleSet typedRuleSet, LinkNode fieldEvaluatorLinkNode)
		{
			// The link node may be unresolved (null):
			if (null == fieldEvaluatorLinkNode) return null;

			// However, the link node must be of the Object Type:
            if (fieldEvaluatorLinkNode.Is(typedRuleSet.Structure.FieldEvaluator))
            {
                return new FieldEvaluator(typedRuleSet, fieldEvaluatorLinkNode);
            }
            else throw new ArgumentException("Unexpected type of LinkNode.");
        }

        // Role: 'Property'
        public Field Field
		{
			get
			{
				// Field and Attribute both read the same Property key node; each New checks the
				// node type, so at most one of the two views fits a given node.
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.PropertyEvaluator__Property);
				return Norrizo.Ralvivia.TypedRuleSet.Field.New(typedRuleSet, tn);
			}
		}

		// Role: 'Property'
		public Attribute Attribute
		{
			get
			{
				TreeNode tn = LinkNode.KeyNode(typedRuleSet.Structure.PropertyEvaluator__Property);
				return Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, tn);
			}
		}

		// Datatype: UNICODE STRING (Not None, Mandatory)
		public string FieldValue
		{
			get
			{
				// A direct string cast: a stored value of another type throws
				// InvalidCastException, while a stored null comes back as null.
				return (string)LinkNode[typedRuleSet.Structure.FieldEvaluator__FieldValue];
			}
			set
			{
				// The write passes typedRuleSet.RoleNode as a second index, while the read uses
				// only the value key.
				LinkNode[typedRuleSet.Structure.FieldEvaluator__FieldValue, typedRuleSet.RoleNode] = value;
			}
		}
	} // End NodeType Class FieldEvaluator generated for TypedRuleSet arts:#d5599e23-07f7-4821-bb65-9460a5f3d1af.M
} // End generated Namespace
