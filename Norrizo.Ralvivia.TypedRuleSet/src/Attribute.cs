/*
 * Wraps a typed rule set tree node as an attribute and exposes its settings as properties. Reads
 * take values from the node, and writes store them under the rule set's role node. New checks the
 * node's kind and builds a Field or State wrapper, so callers get the more specific type.
 * Evaluator access goes through child link nodes: a lookup finds the link to one given one-to-one
 * evaluator, the collection property wraps every such link, and the insert method creates a new
 * one. Each call builds new wrapper objects from the current links.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class Attribute : Property
	{
		#region Constructors
		protected Attribute(TypedRuleSet typedRuleSet, TreeNode attributeTreeNode) : base(typedRuleSet, attributeTreeNode)
		{
		}
		/// <summary>
		/// Returns null for a null node, so optional references pass through. A node that is
		/// neither a field nor a state raises ArgumentException. Field is tested before State, so a
		/// node that matches both becomes a field.
		/// </summary>
		internal static Attribute New( TypedRuleSet typedRuleSet, TreeNode attributeTreeNode)
		{
			if (attributeTreeNode == null) return null;
			if (attributeTreeNode.Is( typedRuleSet.Structure.Field)) return Field.New( typedRuleSet, attributeTreeNode);
			if (attributeTreeNode.Is( typedRuleSet.Structure.State)) return State.New( typedRuleSet, attributeTreeNode);
			throw new ArgumentException( "Unexpected type of TreeNode.");
		}
		#endregion Constructors
		public AttributeEditor NodeAttributeEditor 
		{
			get
			{
				// The node held in the shared Property__NodeEditor slot is passed to
				// AttributeEditor.New, which chooses the wrapper type.
				TreeNode nodeattributeEditor = TreeNode[ typedRuleSet.Structure.Property__NodeEditor];
				return AttributeEditor.New( typedRuleSet, nodeattributeEditor);
			}
			set
			{
				// A null value clears the editor reference. Otherwise the editor's own tree node
				// is stored, so the stored value is always a node or null.
				if( value == null) TreeNode[ typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null; else TreeNode[ typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.TreeNode;
			}
		}
		public bool AllowNull
		{
			get
			{
				// The unboxing cast needs a stored bool, because a null stored value cannot
				// convert to a non-nullable bool.
				return ( bool) TreeNode[ typedRuleSet.Structure.Attribute__AllowNull];
			}
			set
			{
				TreeNode[ typedRuleSet.Structure.Attribute__AllowNull, typedRuleSet.RoleNode] = value;
			}
		}
		public string DefaultValue
		{
			get
			{
                return ( string) TreeNode[ typedRuleSet.Structure.Attribute__DefaultValue];
			}
			set
			{
				TreeNode[ typedRuleSet.Structure.Attribute__DefaultValue, typedRuleSet.RoleNode] = value;
			}
		}
		public bool UniqueInParent
		{
			get
			{
				return ( bool) TreeNode[ typedRuleSet.Structure.Attribute__UniqueInParent];
			}
			set
			{
				TreeNode[ typedRuleSet.Structure.Attribute__UniqueInParent, typedRuleSet.RoleNode] = value;
			}
		}
		public OneToOneAttributeEvaluator OneToOneAttributeEvaluator( OneToOneEvaluator oneToOneEvaluator)
		{
			// Finds the child link under the OneToOneAttributeEvaluator__Attribute role that
			// points at the given evaluator's node.
			LinkNode linkOneToOneAttributeEvaluator = Node.Child( typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, oneToOneEvaluator.Node);
			OneToOneAttributeEvaluator oneToOneAttributeEvaluator = Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New( typedRuleSet, linkOneToOneAttributeEvaluator);
			return oneToOneAttributeEvaluator;
		}
		public OneToOneAttributeEvaluators OneToOneAttributeEvaluators
		{
			get
			{
				List<OneToOneAttributeEvaluator> oneToOneAttributeEvaluators = new List<OneToOneAttributeEvaluator>();
				// Every child link under this role is wrapped without filtering by kind, unlike
				// the field-level collections, which keep only their own link kind.
				foreach (LinkNode node in Node.Children( typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute))
				{
					oneToOneAttributeEvaluators.Add( Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New( typedRuleSet, node));
				}
				return new OneToOneAttributeEvaluators( typedRuleSet, oneToOneAttributeEvaluators);
			}
		}
		public OneToOneAttributeEvaluator InsertOneToOneAttributeEvaluator( OneToOneEvaluator oneToOneEvaluator)
		{
			// Creates a new OneToOneAttributeEvaluator link from this attribute to the evaluator's
			// node and wraps it.
			LinkNode linkOneToOneAttributeEvaluator = Node.InsertChild( typedRuleSet.Structure.OneToOneAttributeEvaluator, typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, oneToOneEvaluator.Node);
			return Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New( typedRuleSet, linkOneToOneAttributeEvaluator);
		}
	}
}
