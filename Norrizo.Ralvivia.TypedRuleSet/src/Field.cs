/*
 * Base of the field kinds in the typed rule set. New checks the node's kind and hands it to the
 * matching subtype factory, so a caller holding a generic node gets a concrete field. Besides the
 * attribute settings, it exposes uniqueness within a kind and three families of link nodes:
 * evaluators tied to one-to-one evaluators (only and heap variants), columns in views, and
 * evaluators tied to inserting or updating actions. For each family, a lookup fetches the link to
 * one given target, a collection walks every child link of the role and keeps the wanted kind, and
 * an insert creates a new link.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class Field : Attribute
	{
		#region Constructors
		protected Field(TypedRuleSet typedRuleSet, TreeNode fieldTreeNode) : base(typedRuleSet, fieldTreeNode)
		{
		}
		/// <summary>
		/// Kinds are tested in order from StringField to ImageField, and the first match wins, so a
		/// node of several kinds goes to the earlier factory. Null returns null, and an unlisted
		/// kind raises ArgumentException.
		/// </summary>
		internal static Field New( TypedRuleSet typedRuleSet, TreeNode fieldTreeNode)
		{
			if (fieldTreeNode == null) return null;
			if (fieldTreeNode.Is( typedRuleSet.Structure.StringField)) return StringField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.BoolField)) return BoolField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.IntField)) return IntField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.DoubleField)) return DoubleField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.DecimalField)) return DecimalField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.DateTimeField)) return DateTimeField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.RankField)) return RankField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.IconField)) return IconField.New( typedRuleSet, fieldTreeNode);
			if (fieldTreeNode.Is( typedRuleSet.Structure.ImageField)) return ImageField.New( typedRuleSet, fieldTreeNode);
			throw new ArgumentException( "Unexpected type of TreeNode.");
		}
		#endregion Constructors
		public FieldEditor NodeFieldEditor 
		{
			get
			{
				TreeNode nodefieldEditor = TreeNode[ typedRuleSet.Structure.Property__NodeEditor];
				return FieldEditor.New( typedRuleSet, nodefieldEditor);
			}
			set
			{
				// Attribute, Field and the subtype editor properties all write the same
				// Property__NodeEditor slot on this node, so setting any of them replaces the one
				// stored editor.
				if( value == null) TreeNode[ typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null; else TreeNode[ typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.TreeNode;
			}
		}
		public bool UniqueInKind
		{
			get
			{
				return ( bool) TreeNode[ typedRuleSet.Structure.Field__UniqueInKind];
			}
			set
			{
				TreeNode[ typedRuleSet.Structure.Field__UniqueInKind, typedRuleSet.RoleNode] = value;
			}
		}
		public OnlyFieldEvaluator OnlyFieldEvaluator( OnlyEvaluator onlyEvaluator)
		{
			// Uses the attribute role that one-to-one attribute evaluators also use, and the link
			// found is not filtered by kind here.
			LinkNode linkOnlyFieldEvaluator = Node.Child( typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, onlyEvaluator.Node);
			OnlyFieldEvaluator onlyFieldEvaluator = Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New( typedRuleSet, linkOnlyFieldEvaluator);
			return onlyFieldEvaluator;
		}
		public OnlyFieldEvaluators OnlyFieldEvaluators
		{
			get
			{
				List<OnlyFieldEvaluator> onlyFieldEvaluators = new List<OnlyFieldEvaluator>();
				// Only and heap evaluators share one role, so each link is tested for its kind.
				// For example, two only links and one heap link give two entries here and one in
				// HeapFieldEvaluators.
				foreach (LinkNode linkNode in Node.Children( typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute))
				{
					if( linkNode.Is( typedRuleSet.Structure.OnlyFieldEvaluator)) onlyFieldEvaluators.Add( Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New( typedRuleSet, linkNode));
				}
				return new OnlyFieldEvaluators( typedRuleSet, onlyFieldEvaluators);
			}
		}
		public OnlyFieldEvaluator InsertOnlyFieldEvaluator( OneToOneEvaluator oneToOneEvaluator, string fieldValue)
		{
			// The new link is created as an OnlyFieldEvaluator under the shared attribute role.
			// The same insert call stores fieldValue in the OneToOneFieldEvaluator__FieldValue
			// slot.
			LinkNode linkOnlyFieldEvaluator = Node.InsertChild( typedRuleSet.Structure.OnlyFieldEvaluator, typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, oneToOneEvaluator.Node,   new FieldValue( typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue, fieldValue));
			return Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New( typedRuleSet, linkOnlyFieldEvaluator);
		}
		public HeapFieldEvaluator HeapFieldEvaluator( HeapEvaluator heapEvaluator)
		{
			LinkNode linkHeapFieldEvaluator = Node.Child( typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, heapEvaluator.Node);
			HeapFieldEvaluator heapFieldEvaluator = Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New( typedRuleSet, linkHeapFieldEvaluator);
			return heapFieldEvaluator;
		}
		public HeapFieldEvaluators HeapFieldEvaluators
		{
			get
			{
				List<HeapFieldEvaluator> heapFieldEvaluators = new List<HeapFieldEvaluator>();
				foreach (LinkNode linkNode in Node.Children( typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute))
				{
					if( linkNode.Is( typedRuleSet.Structure.HeapFieldEvaluator)) heapFieldEvaluators.Add( Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New( typedRuleSet, linkNode));
				}
				return new HeapFieldEvaluators( typedRuleSet, heapFieldEvaluators);
			}
		}
		public HeapFieldEvaluator InsertHeapFieldEvaluator( OneToOneEvaluator oneToOneEvaluator, string fieldValue)
		{
			// This has the same layout as InsertOnlyFieldEvaluator, and only the link kind
			// differs, which is what lets HeapFieldEvaluators tell the two kinds apart.
			LinkNode linkHeapFieldEvaluator = Node.InsertChild( typedRuleSet.Structure.HeapFieldEvaluator, typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, oneToOneEvaluator.Node,   new FieldValue( typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue, fieldValue));
			return Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New( typedRuleSet, linkHeapFieldEvaluator);
		}
		public FieldColumn FieldColumn( View view)
		{
			// Finds this field's column link in the given view through the
			// PropertyColumn__Property role.
			LinkNode linkFieldColumn = Node.Child( typedRuleSet.Structure.PropertyColumn__Property, view.Node);
			FieldColumn fieldColumn = Norrizo.Ralvivia.TypedRuleSet.FieldColumn.New( typedRuleSet, linkFieldColumn);
			return fieldColumn;
		}
		public FieldColumns FieldColumns
		{
			get
			{
				List<FieldColumn> fieldColumns = new List<FieldColumn>();
				// The column role is shared by property columns in general, so links of other
				// column kinds are skipped.
				foreach (LinkNode linkNode in Node.Children( typedRuleSet.Structure.PropertyColumn__Property))
				{
					if( linkNode.Is( typedRuleSet.Structure.FieldColumn)) fieldColumns.Add( Norrizo.Ralvivia.TypedRuleSet.FieldColumn.New( typedRuleSet, linkNode));
				}
				return new FieldColumns( typedRuleSet, fieldColumns);
			}
		}
		public FieldEvaluator FieldEvaluator( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			LinkNode linkFieldEvaluator = Node.Child( typedRuleSet.Structure.PropertyEvaluator__Property, insertingUpdatingOutgoingNodeAction.Node);
			FieldEvaluator fieldEvaluator = Norrizo.Ralvivia.TypedRuleSet.FieldEvaluator.New( typedRuleSet, linkFieldEvaluator);
			return fieldEvaluator;
		}
		public FieldEvaluators FieldEvaluators
		{
			get
			{
				List<FieldEvaluator> fieldEvaluators = new List<FieldEvaluator>();
				// Only FieldEvaluator links are kept from the property evaluator links of this
				// field.
				foreach (LinkNode linkNode in Node.Children( typedRuleSet.Structure.PropertyEvaluator__Property))
				{
					if( linkNode.Is( typedRuleSet.Structure.FieldEvaluator)) fieldEvaluators.Add( Norrizo.Ralvivia.TypedRuleSet.FieldEvaluator.New( typedRuleSet, linkNode));
				}
				return new FieldEvaluators( typedRuleSet, fieldEvaluators);
			}
		}
		public FieldEvaluator InsertFieldEvaluator( InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, string fieldValue)
		{
			// Stores fieldValue in the FieldEvaluator__FieldValue slot, which differs from the
			// slot used by the only and heap inserts.
			LinkNode linkFieldEvaluator = Node.InsertChild( typedRuleSet.Structure.FieldEvaluator, typedRuleSet.Structure.PropertyEvaluator__Property, insertingUpdatingOutgoingNodeAction.Node,   new FieldValue( typedRuleSet.Structure.FieldEvaluator__FieldValue, fieldValue));
			return Norrizo.Ralvivia.TypedRuleSet.FieldEvaluator.New( typedRuleSet, linkFieldEvaluator);
		}
	}
}
