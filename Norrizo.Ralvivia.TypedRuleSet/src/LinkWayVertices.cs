using Norrizo.Tools.Common;
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// 'LinkWayVertices' : List of 'LinkWayVertex' type typed nodes
	///<summary>
	///**LinkWayVertex** : Lien vers une règle de construction de chemins.
	///LinkWayVertices **est** 
	///> Referring
	///> 
	///</summary>
	public class LinkWayVertices: __TypedRuleSetObjectList<LinkWayVertex>
	{
		/// <summary>
		/// Both overloads pass the typed rule set and the members to the base list, which the
		/// buffered setters below rely on.
		/// </summary>
		internal LinkWayVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<LinkWayVertex> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		internal LinkWayVertices(TypedRuleSet typedRuleSet, System.Collections.Generic.List<LinkWayVertex> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		///<summary>
		///**Kinds**
		///> Kind 
		///> Kind of node concerned
		///</summary>
		public Kinds Kinds
		{
			get
			{
				UniqueLinkedList<Kind> list;
				list = new UniqueLinkedList<Kind>();
				foreach (var container in this)
				{
					// Each member's Kind is added without a null check.
					list.Add(container.Kind);
				}
				return new Kinds(typedRuleSet, list);
			}
		}

		///<summary>
		///**Paths**
		///> Path 
		///> (éditable) Compound path identifying any child node of the target node
		///</summary>
		public System.Collections.Generic.List<string> Paths
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.Path);
				}
				return list;
			}
		}

		public LinkWayVertices SortByPath()
		{
			// string.Compare orders by the current culture and puts null paths first. The cast
			// throws InvalidCastException if Sort does not return a LinkWayVertices.
			return (LinkWayVertices)Sort((linkWayVertex1, linkWayVertex2) => string.Compare(linkWayVertex1.Path, linkWayVertex2.Path));
		}

		///<summary>
		///**ViewsAreReadonlies**
		///> (éditable) If 'null', the rule '1.explorer.node.isReadonly' is applied
		///</summary>
		public System.Collections.Generic.List<bool?> ViewsAreReadonlies
		{
			// Entries may be null and keep member order, so index i matches member i.
			get
			{
				System.Collections.Generic.List<bool?> list;
				list = new System.Collections.Generic.List<bool?>();
				foreach (var container in this)
				{
					list.Add(container.ViewsAreReadonly);
				}
				return list;
			}
		}

		/// <summary>
		/// null is a valid value here and is written unchanged to every member. All members are set
		/// in one buffer that is sent only after the loop completes. If a setter throws, Send is
		/// skipped and finally still disposes the buffer.
		/// </summary>
		public void SetViewsAreReadonlyAcrossList(bool? value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.ViewsAreReadonly = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**FavoriteWrappingWayVertexes**
		///> (éditable) True if this path requires special use of the logical link between the corresponding path portal node (Kind.NodeKindToSwitch) and the new path root 
		///</summary>
		public System.Collections.Generic.List<bool> FavoriteWrappingWayVertexes
		{
			get
			{
				System.Collections.Generic.List<bool> list;
				list = new System.Collections.Generic.List<bool>();
				foreach (var container in this)
				{
					list.Add(container.FavoriteWrappingWayVertex);
				}
				return list;
			}
		}

		/// <summary>
		/// One buffer covers all members. If a setter throws, Send is skipped and the buffer is
		/// still disposed. On an empty list, Send runs with nothing set.
		/// </summary>
		public void SetFavoriteWrappingWayVertexAcrossList(bool value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.FavoriteWrappingWayVertex = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**VertexIsReadonlies**
		///> (éditable) If 'null', the rule '1.explorer.node.isReadonly' is applied
		///</summary>
		public System.Collections.Generic.List<bool?> VertexIsReadonlies
		{
			// Entries may be null and keep member order, so index i matches member i.
			get
			{
				System.Collections.Generic.List<bool?> list;
				list = new System.Collections.Generic.List<bool?>();
				foreach (var container in this)
				{
					list.Add(container.VertexIsReadonly);
				}
				return list;
			}
		}

		/// <summary>
		/// Same as SetViewsAreReadonlyAcrossList: null is passed through to every member, and there
		/// is one Send after the loop.
		/// </summary>
		public void SetVertexIsReadonlyAcrossList(bool? value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.VertexIsReadonly = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**UseLabelInTreeViews**
		///> (éditable) Specify if the path must be used to get the label in TreeView
		///</summary>
		public System.Collections.Generic.List<bool> UseLabelInTreeViews
		{
			get
			{
				System.Collections.Generic.List<bool> list;
				list = new System.Collections.Generic.List<bool>();
				foreach (var container in this)
				{
					list.Add(container.UseLabelInTreeView);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetFavoriteWrappingWayVertexAcrossList.
		/// </summary>
		public void SetUseLabelInTreeViewAcrossList(bool value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.UseLabelInTreeView = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**UseIconInTreeViews**
		///> (éditable) Specify if the path must be used to get the icon in TreeView
		///</summary>
		public System.Collections.Generic.List<bool> UseIconInTreeViews
		{
			get
			{
				System.Collections.Generic.List<bool> list;
				list = new System.Collections.Generic.List<bool>();
				foreach (var container in this)
				{
					list.Add(container.UseIconInTreeView);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetFavoriteWrappingWayVertexAcrossList.
		/// </summary>
		public void SetUseIconInTreeViewAcrossList(bool value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.UseIconInTreeView = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**TargetWayVertices**
		///> Target WayVertex 
		///> Path Chak of the target node
		///</summary>
		public WayVertices TargetWayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> list;
				list = new UniqueLinkedList<WayVertex>();
				WayVertex wayVertex;
				foreach (var container in this)
				{
					// Members without a target way vertex are skipped, as in WayBuilders below.
					wayVertex = container.TargetWayVertex;
					if (wayVertex != null)
					{
						list.Add(wayVertex);
					}
				}
				return new WayVertices(typedRuleSet, list);
			}
		}

		///<summary>
		///**WayBuilders**
		///> WayBuilder 
		///> (éditable) Optional link to specify a path construction rule used to take a non-finite namespace into account
		///</summary>
		public WayBuilders WayBuilders
		{
			get
			{
				UniqueLinkedList<WayBuilder> list;
				list = new UniqueLinkedList<WayBuilder>();
				OnlyNode node;
				foreach (var container in this)
				{
					// Links without a WayBuilder child are skipped. The result can then be shorter
					// than this list, and its positions do not match the members.
					node = container.Node.Child(typedRuleSet.Structure.WayBuilder);
					if (node != null)
					{
						list.Add(WayBuilder.New(typedRuleSet, node));
					}
				}
				return new WayBuilders(typedRuleSet, list);
			}
		}

		///<summary>
		///**GuiWayBuilders**
		///> GuiWayBuilder 
		///> Cette propriété contient la liste des propriétés de type GuiWayBuilder
		///</summary>
		public GuiWayBuilders GuiWayBuilders
		{
			get
			{
				UniqueLinkedList<GuiWayBuilder> list;
				list = new UniqueLinkedList<GuiWayBuilder>();
				OnlyNode node;
				foreach (var container in this)
				{
					// Same skipping as WayBuilders. A link with no GuiWayBuilder child adds
					// nothing.
					node = container.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
					if (node != null)
					{
						list.Add(GuiWayBuilder.New(typedRuleSet, node));
					}
				}
				return new GuiWayBuilders(typedRuleSet, list);
			}
		}
	}
}
