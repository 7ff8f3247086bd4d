using System.Linq;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// This class extends TypedRuleSet to provide access to properties and tools generated from the configuration.
	/// </summary>
	public class EdgeGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Both the event wrappers and the lazily built OneToOne expression use this rule set.
		/// </summary>
		private	TypedRuleSet				typedRuleSet;
		/// <summary>
		/// Stays null until OneToOneExpression is first read.
		/// </summary>
		private BoolSourceExpression		oneToOneExpression;
		public EdgeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Edge handlers receive a typed Edge built from the LinkNode that raised the event.
		/// </summary>
		public delegate void EventDelegate(Edge edge, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(Edge edge, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Register callback function for BeforeChange event of Edge Kind
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Whole-item Before/After/JustAfter events attach to the Edge kind itself. Per-field
			// events attach to the Edge__ field entries of the structure.
			add
			{
				typedRuleSet.Structure.Edge.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeDelete event of Edge Kind
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.Edge.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeUpdateVersion event of Edge Kind
		/// </summary>
		public event EventDelegate BeforeUpdateVersion
		{
			// BeforeUpdateVersion listens on the Version field's BeforeChange, so it fires only
			// for that field, not for every edge change.
			add
			{
				typedRuleSet.Structure.Edge__Version.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__Version.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeUpdateRank event of Edge Kind
		/// </summary>
		public event EventDelegate BeforeUpdateRank
		{
			// Rank has its own field entry, so its handlers are kept apart from the whole-edge
			// BeforeChange handlers.
			add
			{
				typedRuleSet.Structure.Edge__Rank.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__Rank.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeUpdateIsNextVertexHidden event of Edge Kind
		/// </summary>
		public event EventDelegate BeforeUpdateIsNextVertexHidden
		{
			// A change to IsNextVertexHidden raises this field event. Whether the whole-edge
			// BeforeChange also fires depends on the structure, not on this class.
			add
			{
				typedRuleSet.Structure.Edge__IsNextVertexHidden.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__IsNextVertexHidden.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeUpdateAreAllTheNextVerticesHidden event of Edge Kind
		/// </summary>
		public event EventDelegate BeforeUpdateAreAllTheNextVerticesHidden
		{
			add
			{
				typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeUpdateSortByDataTypeGetter event of Edge Kind
		/// </summary>
		public event EventDelegate BeforeUpdateSortByDataTypeGetter
		{
			// The event name holds the field name SortByDataTypeGetter, with the prefix
			// BeforeUpdate.
			add
			{
				typedRuleSet.Structure.Edge__SortByDataTypeGetter.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__SortByDataTypeGetter.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterChange event of Edge Kind
		/// </summary>
		public event EventDelegate AfterChange
		{
			// AfterChange here is the kind-level event. The per-field After events below use each
			// field's OnChange instead.
			add
			{
				typedRuleSet.Structure.Edge.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterInsert event of Edge Kind
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.Edge.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterDelete event of Edge Kind
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.Edge.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterUpdateVersion event of Edge Kind
		/// </summary>
		public event EventDelegate AfterUpdateVersion
		{
			// For fields, the After stage is the OnChange event. No AfterChange is used at field
			// level.
			add
			{
				// Attach and detach must both name Edge__Version.OnChange, or the handler stays
				// attached to the other event.
				typedRuleSet.Structure.Edge__Version.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__Version.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterUpdateRank event of Edge Kind
		/// </summary>
		public event EventDelegate AfterUpdateRank
		{
			add
			{
				typedRuleSet.Structure.Edge__Rank.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__Rank.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterUpdateIsNextVertexHidden event of Edge Kind
		/// </summary>
		public event EventDelegate AfterUpdateIsNextVertexHidden
		{
			add
			{
				typedRuleSet.Structure.Edge__IsNextVertexHidden.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__IsNextVertexHidden.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterUpdateAreAllTheNextVerticesHidden event of Edge Kind
		/// </summary>
		public event EventDelegate AfterUpdateAreAllTheNextVerticesHidden
		{
			add
			{
				typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterUpdateSortByDataTypeGetter event of Edge Kind
		/// </summary>
		public event EventDelegate AfterUpdateSortByDataTypeGetter
		{
			add
			{
				typedRuleSet.Structure.Edge__SortByDataTypeGetter.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__SortByDataTypeGetter.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterChange event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// Every JustAfter subscription in this class goes through the same convertor as the
			// Before and After ones.
			add
			{
				typedRuleSet.Structure.Edge.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterInsert event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.Edge.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterDelete event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.Edge.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterUpdateVersion event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterUpdateVersion
		{
			// Field-level JustAfter events use each field's JustAfterChange, which matches the
			// kind-level naming.
			add
			{
				typedRuleSet.Structure.Edge__Version.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__Version.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterUpdateRank event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterUpdateRank
		{
			add
			{
				typedRuleSet.Structure.Edge__Rank.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__Rank.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterUpdateIsNextVertexHidden event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterUpdateIsNextVertexHidden
		{
			add
			{
				typedRuleSet.Structure.Edge__IsNextVertexHidden.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__IsNextVertexHidden.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterUpdateAreAllTheNextVerticesHidden event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterUpdateAreAllTheNextVerticesHidden
		{
			add
			{
				typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__AreAllTheNextVerticesHidden.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterUpdateSortByDataTypeGetter event of Edge Kind
		/// </summary>
		public event EventDelegate JustAfterUpdateSortByDataTypeGetter
		{
			add
			{
				typedRuleSet.Structure.Edge__SortByDataTypeGetter.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Edge__SortByDataTypeGetter.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// A bool expression parsed once, against the Edge kind, and cached for internal callers.
		/// </summary>
		internal BoolSourceExpression OneToOneExpression
		{
			get
			{
				// The cast to object makes this a reference check, so any == operator defined for
				// BoolSourceExpression is not used here.
				if ((object)oneToOneExpression == null)
				{
					// The expression text refers to sourceEdge, and the Edge kind is looked up by
					// name. Both must exist in the configuration, or building the expression
					// depends on how the parser and FindKind handle a missing name.
					oneToOneExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceEdge.OneToOne", typedRuleSet.WritableNodeSet.FindKind("Edge"));
				}
				return oneToOneExpression;
			}
		}
		/// <summary>
		/// Same role as the Editor convertor, but the raised node is cast to LinkNode and wrapped
		/// as an Edge.
		/// </summary>
		private struct _EventConvertor
		{
			TypedRuleSet		typedRuleSet;
			EventDelegate		function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// A node that is not a LinkNode throws InvalidCastException here, before the user
			/// handler runs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function.Invoke(Edge.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet						typedRuleSet;
			EventWithParametersDelegate			function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// This forwards the event's parameter strings in addition to the typed Edge and the
			/// context.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function.Invoke(Edge.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
