/*
 * Wraps a double field node and adds an editor reference, optional bounds and a format string to
 * the settings inherited from Field and Attribute. Reads come straight from the node, and writes
 * store values under the rule set's role node.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class DoubleField : Field
	{
		#region Constructors
		protected DoubleField(TypedRuleSet typedRuleSet, TreeNode doubleFieldTreeNode) : base(typedRuleSet, doubleFieldTreeNode)
		{
		}
		/// <summary>
		/// Null passes through as null. Only DoubleField nodes are accepted, and any other kind
		/// raises ArgumentException.
		/// </summary>
		internal static DoubleField New( TypedRuleSet typedRuleSet, TreeNode doubleFieldTreeNode)
		{
			if (doubleFieldTreeNode == null) return null;
			if (doubleFieldTreeNode.Is( typedRuleSet.Structure.DoubleField)) return new DoubleField( typedRuleSet, doubleFieldTreeNode);
			throw new ArgumentException( "Unexpected type of TreeNode.");
		}
		#endregion Constructors
		public DoubleFieldEditor NodeDoubleFieldEditor 
		{
			get
			{
				TreeNode nodedoubleFieldEditor = TreeNode[ typedRuleSet.Structure.Property__NodeEditor];
				return DoubleFieldEditor.New( typedRuleSet, nodedoubleFieldEditor);
			}
			set
			{
				// A null value clears the reference, so value is never dereferenced when it is
				// null.
				if( value == null) TreeNode[ typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null; else TreeNode[ typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.TreeNode;
			}
		}
		public Nullable<double> MinValue
		{
			get
			{
				// Bounds are nullable, so an unset bound reads as null. The two bounds are stored
				// separately, and nothing here compares MinValue with MaxValue.
				return ( Nullable<double>) TreeNode[ typedRuleSet.Structure.DoubleField__MinValue];
			}
			set
			{
				TreeNode[ typedRuleSet.Structure.DoubleField__MinValue, typedRuleSet.RoleNode] = value;
			}
		}
		public Nullable<double> MaxValue
		{
			get
			{
				return ( Nullable<double>) TreeNode[ typedRuleSet.Structure.DoubleField__MaxValue];
			}
			set
			{
				TreeNode[ typedRuleSet.Structure.DoubleField__MaxValue, typedRuleSet.RoleNode] = value;
			}
		}
		public string Format
		{
			get
			{
				return ( string) TreeNode[ typedRuleSet.Structure.DoubleField__Format];
			}
			set
			{
				TreeNode[ typedRuleSet.Structure.DoubleField__Format, typedRuleSet.RoleNode] = value;
			}
		}
	}
}
