/*
 * Holds the View objects of one TypedRuleSet and exposes each of their fields across the whole
 * list. Scalar fields come back as plain lists in enumeration order, and string fields can also be
 * sorted through the base Sort. Each setter writes one value to every view inside a single
 * TypedRuleSetBuffer that is sent once at the end. Referenced objects (way vertex, kind, icon,
 * text style) are gathered one per view. Child nodes of a given structure type found under each
 * view's node are flattened into typed lists, all built with the inherited typedRuleSet.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class Views : __TypedRuleSetObjectList<View>
	{
		#region Static members
		/// <summary>
		/// Each comparison uses String.Compare, so ordering is culture-sensitive and a view with a
		/// null value in the compared field sorts ahead of views that have text there.
		/// </summary>
		private static Comparison<View> __AlternativeNameComparison1 = delegate(View view1, View view2)
		{
			return
				String.Compare(
					view1.AlternativeName,
					view2.AlternativeName);
		};
		private static Comparison<View> __AlternativeHeaderComparison1 = delegate(View view1, View view2)
		{
			return
				String.Compare(
					view1.AlternativeHeader,
					view2.AlternativeHeader);
		};
		private static Comparison<View> __AlternativeNodeLabelComparison1 = delegate(View view1, View view2)
		{
			return
				String.Compare(
					view1.AlternativeNodeLabel,
					view2.AlternativeNodeLabel);
		};
		private static Comparison<View> __AlternativeNodeTooltipComparison1 = delegate(View view1, View view2)
		{
			return
				String.Compare(
					view1.AlternativeNodeTooltip,
					view2.AlternativeNodeTooltip);
		};
		private static Comparison<View> __AlternativeDescriptionComparison1 = delegate(View view1, View view2)
		{
			return
				String.Compare(
					view1.AlternativeDescription,
					view2.AlternativeDescription);
		};
		#endregion
		internal Views(TypedRuleSet typedRuleSet, UniqueLinkedList<View> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal Views(TypedRuleSet typedRuleSet, List<View> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// Takes one way vertex per view, in the order the views are enumerated; a new list is
		/// built each time the property is read.
		/// </summary>
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex>
					derivativeEnumerator = new UniqueLinkedList<WayVertex>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.WayVertex);
				}
				return
					new WayVertices(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Uses the same one-per-view gathering as WayVertices, applied to each view's Kind.
		/// </summary>
		public Kinds Kinds
		{
			get
			{
				UniqueLinkedList<Kind>
					derivativeEnumerator = new UniqueLinkedList<Kind>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.Kind);
				}
				return
					new Kinds(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Entries are nullable to mirror View.ReadOnly, so a null on a view stays null here rather
		/// than turning into false.
		/// </summary>
		public List<bool?> ReadOnlies
		{
			get
			{
				List<bool?>
					derivativeEnumerator = new List<bool?>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.ReadOnly);
				}
				return
					derivativeEnumerator;
			}
		}
		/// <summary>
		/// Passing null writes null to every view; the assignments share one buffer, Send runs only
		/// if the loop completes, and the buffer is disposed either way.
		/// </summary>
		public void SetReadOnlyAcrossList(bool? value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (View View in this)
				{
					View.ReadOnly = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Built fresh on each read with one entry per view, keeping nulls and repeated names.
		/// </summary>
		public List<string> AlternativeNames
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.AlternativeName);
				}
				return
					derivativeEnumerator;
			}
		}
		/// <summary>
		/// On an empty list the loop does nothing, but the buffer is still created, sent and
		/// disposed.
		/// </summary>
		public void SetAlternativeNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (View View in this)
				{
					View.AlternativeName = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// The cast requires the base Sort to return a Views instance; any other list type would
		/// raise InvalidCastException here and in the other SortBy methods.
		/// </summary>
		public Views SortByAlternativeName()
		{
			return (Views)Sort(__AlternativeNameComparison1);
		}
		public List<string> AlternativeHeaders
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.AlternativeHeader);
				}
				return
					derivativeEnumerator;
			}
		}
		public void SetAlternativeHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (View View in this)
				{
					View.AlternativeHeader = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public Views SortByAlternativeHeader()
		{
			return (Views)Sort(__AlternativeHeaderComparison1);
		}
		public List<string> AlternativeNodeLabels
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.AlternativeNodeLabel);
				}
				return
					derivativeEnumerator;
			}
		}
		public void SetAlternativeNodeLabelAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (View View in this)
				{
					View.AlternativeNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public Views SortByAlternativeNodeLabel()
		{
			return (Views)Sort(__AlternativeNodeLabelComparison1);
		}
		public List<string> AlternativeNodeTooltips
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.AlternativeNodeTooltip);
				}
				return
					derivativeEnumerator;
			}
		}
		public void SetAlternativeNodeTooltipAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (View View in this)
				{
					View.AlternativeNodeTooltip = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public Views SortByAlternativeNodeTooltip()
		{
			return (Views)Sort(__AlternativeNodeTooltipComparison1);
		}
		public List<string> AlternativeDescriptions
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.AlternativeDescription);
				}
				return
					derivativeEnumerator;
			}
		}
		public void SetAlternativeDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (View View in this)
				{
					View.AlternativeDescription = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public Views SortByAlternativeDescription()
		{
			return (Views)Sort(__AlternativeDescriptionComparison1);
		}
		/// <summary>
		/// Unlike ReadOnlies, this list holds plain bool values, one per view.
		/// </summary>
		public List<bool> CollapsedByDefaults
		{
			get
			{
				List<bool>
					derivativeEnumerator = new List<bool>();
				foreach (View View in this)
				{
					derivativeEnumerator.Add(View.CollapsedByDefault);
				}
				return
					derivativeEnumerator;
			}
		}
		public void SetCollapsedByDefaultAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (View View in this)
				{
					View.CollapsedByDefault = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Reads the icon straight from each view's AlternativeNodeIcon property with no child-node
		/// lookup, one entry per view.
		/// </summary>
		public Icons AlternativeNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon>
					derivativeEnumerator = new UniqueLinkedList<Icon>();
				foreach (View View in this)
				{
					Icon AlternativeNodeIcon =
						View.AlternativeNodeIcon;
					{
						derivativeEnumerator.Add(AlternativeNodeIcon);
					}
				}
				return
					new Icons(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Uses the same direct per-view gathering for the label text style.
		/// </summary>
		public TextStyles AlternativeNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle>
					derivativeEnumerator = new UniqueLinkedList<TextStyle>();
				foreach (View View in this)
				{
					TextStyle AlternativeNodeLabelTextStyle =
						View.AlternativeNodeLabelTextStyle;
					{
						derivativeEnumerator.Add(AlternativeNodeLabelTextStyle);
					}
				}
				return
					new TextStyles(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Flattens, for each view, every child node of the ViewConditionalNodeIcon structure type
		/// into a wrapper made by ViewConditionalNodeIcon.New; e.g. view A with two such children
		/// and view B with none give two entries, both from A, in the order Children yields them.
		/// </summary>
		public ViewConditionalNodeIcons ViewConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ViewConditionalNodeIcon>
					derivativeEnumerator = new UniqueLinkedList<ViewConditionalNodeIcon>();
				foreach (View View in this)
				{
					foreach (TreeNode viewConditionalNodeIconNode in
						View.Node.Children(
							typedRuleSet.Structure.ViewConditionalNodeIcon))
					{
						derivativeEnumerator.Add(
							ViewConditionalNodeIcon.New(
								typedRuleSet,
								viewConditionalNodeIconNode));
					}
				}
				return
					new ViewConditionalNodeIcons(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Flattens the ViewConditionalNodeLabelStyle children the same way; these children are
		/// enumerated as TreeNode, while the column lists below use LinkNode.
		/// </summary>
		public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ViewConditionalNodeLabelStyle>
					derivativeEnumerator = new UniqueLinkedList<ViewConditionalNodeLabelStyle>();
				foreach (View View in this)
				{
					foreach (TreeNode viewConditionalNodeLabelStyleNode in
						View.Node.Children(
							typedRuleSet.Structure.ViewConditionalNodeLabelStyle))
					{
						derivativeEnumerator.Add(
							ViewConditionalNodeLabelStyle.New(
								typedRuleSet,
								viewConditionalNodeLabelStyleNode));
					}
				}
				return
					new ViewConditionalNodeLabelStyles(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Follows each view's PropertyColumn__View link children, enumerated as LinkNode and
		/// wrapped by PropertyColumn.New; a view with no such links contributes nothing.
		/// </summary>
		public PropertyColumns PropertyColumns
		{
			get
			{
				UniqueLinkedList<PropertyColumn>
					derivativeEnumerator = new UniqueLinkedList<PropertyColumn>();
				foreach (View View in this)
				{
					foreach (LinkNode propertyColumnNode in
						View.Node.Children(
							typedRuleSet.Structure.PropertyColumn__View))
					{
						derivativeEnumerator.Add(
							PropertyColumn.New(
								typedRuleSet,
								propertyColumnNode));
					}
				}
				return
					new PropertyColumns(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Follows the ChildLinkNodesColumn__View links in the same way, one wrapper per link child
		/// across all views.
		/// </summary>
		public ChildLinkNodesColumns ChildLinkNodesColumns
		{
			get
			{
				UniqueLinkedList<ChildLinkNodesColumn>
					derivativeEnumerator = new UniqueLinkedList<ChildLinkNodesColumn>();
				foreach (View View in this)
				{
					foreach (LinkNode childLinkNodesColumnNode in
						View.Node.Children(
							typedRuleSet.Structure.ChildLinkNodesColumn__View))
					{
						derivativeEnumerator.Add(
							ChildLinkNodesColumn.New(
								typedRuleSet,
								childLinkNodesColumnNode));
					}
				}
				return
					new ChildLinkNodesColumns(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Follows the ParentView side of the UniqueChildMergedViewColumn link, so it returns the
		/// columns where these views act as parent; the next property uses the ChildView side, and
		/// one column can appear in both results when the list holds both of its views.
		/// </summary>
		public UniqueChildMergedViewColumns BeingParentUniqueChildMergedViewColumns
		{
			get
			{
				UniqueLinkedList<UniqueChildMergedViewColumn>
					derivativeEnumerator = new UniqueLinkedList<UniqueChildMergedViewColumn>();
				foreach (View View in this)
				{
					foreach (LinkNode uniqueChildMergedViewColumnNode in
						View.Node.Children(
							typedRuleSet.Structure.UniqueChildMergedViewColumn__ParentView))
					{
						derivativeEnumerator.Add(
							UniqueChildMergedViewColumn.New(
								typedRuleSet,
								uniqueChildMergedViewColumnNode));
					}
				}
				return
					new UniqueChildMergedViewColumns(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Follows the ChildView side of the same link type, wrapping each child with
		/// UniqueChildMergedViewColumn.New.
		/// </summary>
		public UniqueChildMergedViewColumns BeingChildUniqueChildMergedViewColumns
		{
			get
			{
				UniqueLinkedList<UniqueChildMergedViewColumn>
					derivativeEnumerator = new UniqueLinkedList<UniqueChildMergedViewColumn>();
				foreach (View View in this)
				{
					foreach (LinkNode uniqueChildMergedViewColumnNode in
						View.Node.Children(
							typedRuleSet.Structure.UniqueChildMergedViewColumn__ChildView))
					{
						derivativeEnumerator.Add(
							UniqueChildMergedViewColumn.New(
								typedRuleSet,
								uniqueChildMergedViewColumnNode));
					}
				}
				return
					new UniqueChildMergedViewColumns(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
		/// <summary>
		/// Gathers the children reached through ConfiguredView__View from every view, each wrapped
		/// by ConfiguredView.New.
		/// </summary>
		public ConfiguredViews ConfiguredViews
		{
			get
			{
				UniqueLinkedList<ConfiguredView>
					derivativeEnumerator = new UniqueLinkedList<ConfiguredView>();
				foreach (View View in this)
				{
					foreach (LinkNode configuredViewNode in
						View.Node.Children(
							typedRuleSet.Structure.ConfiguredView__View))
					{
						derivativeEnumerator.Add(
							ConfiguredView.New(
								typedRuleSet,
								configuredViewNode));
					}
				}
				return
					new ConfiguredViews(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
	}
}
