/*
 * Wraps a FontStyle tree node whose key names the style, and exposes that key both as the Code
 * string and through four Is* checks against fixed names. The other properties list what is linked
 * to this style: themes that use it as their tree-view or property-grid default, text styles, and
 * the two sorts of conditional node label styles. Each collection is built afresh on every read by
 * listing the node's children under one structure field and wrapping each child in its typed
 * class.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
	
	using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
	using State = Norrizo.Ralvivia.WritableNodeSet.State;
	using Field = Norrizo.Ralvivia.WritableNodeSet.Field;

	public class FontStyle : __TypedRuleSetObject
	{
		public TreeNode TreeNode => (TreeNode)this.Node;
		
		protected FontStyle(TypedRuleSet typedRuleSet, TreeNode fontStyleTreeNode) : base(typedRuleSet, fontStyleTreeNode)
		{
		}

		/// <summary>
		/// Returns null for a null node and throws ArgumentException for a node whose type is not
		/// FontStyle, so a non-null result always wraps a FontStyle node.
		/// </summary>
		internal static new FontStyle New(TypedRuleSet typedRuleSet, TreeNode fontStyleTreeNode)
		{
			if(fontStyleTreeNode == null) return null;
			if(fontStyleTreeNode.Is(typedRuleSet.Structure.FontStyle)) return new FontStyle(typedRuleSet, fontStyleTreeNode);
			
			throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public bool IsRegular
		{
			get
			{
				// Each check opens its own read transaction for the string lookup and disposes it
				// before returning, so testing several flags in a row opens one transaction per
				// flag. A key string of "Bold" makes IsBold true and the other three false.
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					return this.Node.GetStringFromKeys(tr) == "Regular";
				}
			}
		}
		public bool IsBold
		{
			get
			{
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					return this.Node.GetStringFromKeys(tr) == "Bold";
				}
			}
		}
		public bool IsItalic
		{
			get
			{
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					return this.Node.GetStringFromKeys(tr) == "Italic";
				}
			}
		}
		public bool IsBoldItalic
		{
			get
			{
				using(var tr = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					return this.Node.GetStringFromKeys(tr) == "BoldItalic";
				}
			}
		}
		/// <summary>
		/// Code exposes the raw tree-node key; setting it goes through UpdateKey rather than
		/// assigning Key directly.
		/// </summary>
		public string Code
		{
			get
			{
				return (string) this.TreeNode.Key;
			}
			set
			{
				this.TreeNode.UpdateKey(value);
			}
		}
		/// <summary>
		/// Root comes from the owning rule set, not from this node.
		/// </summary>
		public Root Root
		{
			get
			{
				return this.typedRuleSet.Root;
			}
		}
		
		#region Themes_By_TreeViewDefault
		public Themes Themes_By_TreeViewDefault
		{
			get
			{
				return new Themes(this.typedRuleSet, this.Themes_By_TreeViewDefault_Convert(this.Node.Children(this.typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle)));
			}
		}
		/// <summary>
		/// Every child is cast to TreeNode, so a child of another node type makes the cast throw
		/// InvalidCastException; an empty child set yields an empty list.
		/// </summary>
		private System.Collections.Generic.List<Theme> Themes_By_TreeViewDefault_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
		{
			var value = new System.Collections.Generic.List<Theme>();
			
			foreach(var kindNode in kindNodes)
			{
				value.Add(Theme.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			
			return value;
		}
		#endregion
		
		#region Themes_By_PropertyGridDefault
		public Themes Themes_By_PropertyGridDefault
		{
			get
			{
				return new Themes(this.typedRuleSet, this.Themes_By_PropertyGridDefault_Convert(this.Node.Children(this.typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle)));
			}
		}
		private System.Collections.Generic.List<Theme> Themes_By_PropertyGridDefault_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
		{
			var value = new System.Collections.Generic.List<Theme>();
			
			foreach(var kindNode in kindNodes)
			{
				value.Add(Theme.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			
			return value;
		}
		#endregion
		
		#region TextStyles
		public TextStyles TextStyles
		{
			get
			{
				return new TextStyles(this.typedRuleSet, this.TextStyles_Convert(this.Node.Children(this.typedRuleSet.Structure.TextStyle__FontStyle)));
			}
		}
		private System.Collections.Generic.List<TextStyle> TextStyles_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
		{
			var value = new System.Collections.Generic.List<TextStyle>();
			
			foreach(var kindNode in kindNodes)
			{
				value.Add(TextStyle.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			
			return value;
		}
		#endregion
		
		#region ConditionalNodeLabelStyles
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				// ConditionalNodeLabelStyles and ViewConditionalNodeLabelStyles read separate
				// structure fields, so each lists only the children under its own field.
				return new ConditionalNodeLabelStyles(this.typedRuleSet, this.ConditionalNodeLabelStyles_Convert(this.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle)));
			}
		}
		private System.Collections.Generic.List<ConditionalNodeLabelStyle> ConditionalNodeLabelStyles_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
		{
			var value = new System.Collections.Generic.List<ConditionalNodeLabelStyle>();
			
			foreach(var kindNode in kindNodes)
			{
				value.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			
			return value;
		}
		#endregion
		
		#region ViewConditionalNodeLabelStyles
		public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles
		{
			get
			{
				return new ViewConditionalNodeLabelStyles(this.typedRuleSet, this.ViewConditionalNodeLabelStyles_Convert(this.Node.Children(this.typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle)));
			}
		}
		private System.Collections.Generic.List<ViewConditionalNodeLabelStyle> ViewConditionalNodeLabelStyles_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
		{
			var value = new System.Collections.Generic.List<ViewConditionalNodeLabelStyle>();
			
			foreach(var kindNode in kindNodes)
			{
				value.Add(ViewConditionalNodeLabelStyle.New(this.typedRuleSet, (TreeNode)kindNode));
			}
			
			return value;
		}
		#endregion
	}
}
