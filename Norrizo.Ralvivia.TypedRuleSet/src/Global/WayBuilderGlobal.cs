/*
 * Exposes typed before, after and just-after events for way builder nodes, forwarding each
 * subscription to an event on the rule set's underlying structure. Handlers are wrapped in
 * convertor structs whose Perform method matches the untyped node-set signature. When fired,
 * Perform turns the raw node into a WayBuilder and the raw args into EventContextArgs. Whole-node
 * events use Structure.WayBuilder, while the NextVertexPathSuffix, ParameterKind and BuildANewWay
 * events use their own property structures. Only the BuildANewWay events use the
 * parameter-carrying convertor, so their handlers also receive the string parameters from the
 * event args.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class WayBuilderGlobal : global::Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal
	{
		/// <summary>
		/// Rule set that provides the Structure events and is passed into every WayBuilder and
		/// EventContextArgs the convertors create.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public WayBuilderGlobal(TypedRuleSet typedRuleSet) 
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handler shape for events that need only the way builder and its event context.
		/// </summary>
		public delegate void EventDelegate(WayBuilder wayBuilder, EventContextArgs advancedDetails);
		/// <summary>
		/// Handler shape for the BuildANewWay events, which also receive the parameters array taken
		/// from NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(WayBuilder wayBuilder, string[] parameters, EventContextArgs advancedDetails);


		#region Conversion structures

		/// <summary>
		/// Binds a rule set and a plain handler so that Perform can stand in for a (Node,
		/// NodeSetEventArgs) handler on the structure.
		/// </summary>
		private struct _EventConvertor
		{ 
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// The cast to OnlyNode throws InvalidCastException if the structure reports a node of
			/// another type. Otherwise WayBuilder.New wraps the node against the stored rule set
			/// before the handler is called.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(WayBuilder.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same binding as _EventConvertor, but for handlers that take parameters; it is used by
		/// the three BuildANewWay events.
		/// </summary>
		private struct _EventWithParametersConvertor
		{ 
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is handed to the handler unchanged, placed between the wrapped
				// WayBuilder and the context.
				function(WayBuilder.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		#endregion

		#region Before events

		/// <summary>
		/// Each accessor builds a new convertor around the handler and attaches or detaches its
		/// Perform on Structure.WayBuilder.BeforeChange. The other events repeat this pattern, each
		/// with its own target event.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.WayBuilder.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.WayBuilder.BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.BeforeDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Before events for single properties hook BeforeChange on that property's structure, so
		/// they concern only that property instead of the whole node.
		/// </summary>
		public event EventDelegate BeforeUpdateNextVertexPathSuffix
		{
			add { typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateParameterKind
		{
			add { typedRuleSet.Structure.WayBuilder__ParameterKind.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__ParameterKind.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Uses the parameter-carrying convertor, so subscribers receive the parameters from the
		/// event args as well as the way builder.
		/// </summary>
		public event EventWithParametersDelegate BeforeUpdateBuildANewWay
		{
			add { typedRuleSet.Structure.WayBuilder__BuildANewWay.BeforeChange += new _EventWithParametersConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__BuildANewWay.BeforeChange -= new _EventWithParametersConvertor(this.typedRuleSet, value).Perform; }
		}
		#endregion

		#region After events

		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.WayBuilder.AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.WayBuilder.AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.WayBuilder.AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Per-property after events attach to OnChange of the property structure, whereas the
		/// whole-node after events above use AfterChange, AfterInsert and AfterDelete.
		/// </summary>
		public event EventDelegate AfterUpdateNextVertexPathSuffix
		{
			add { typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateParameterKind
		{
			add { typedRuleSet.Structure.WayBuilder__ParameterKind.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__ParameterKind.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventWithParametersDelegate AfterUpdateBuildANewWay
		{
			add { typedRuleSet.Structure.WayBuilder__BuildANewWay.OnChange += new _EventWithParametersConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__BuildANewWay.OnChange -= new _EventWithParametersConvertor(this.typedRuleSet, value).Perform; }
		}
		#endregion

		#region JustAfter events

		/// <summary>
		/// Just-after events attach to the JustAfter events of Structure.WayBuilder; the
		/// per-property ones attach to JustAfterChange of each property structure.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.WayBuilder.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.WayBuilder.JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.WayBuilder.JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder.JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateNextVertexPathSuffix
		{
			add { typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__NextVertexPathSuffix.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateParameterKind
		{
			add { typedRuleSet.Structure.WayBuilder__ParameterKind.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__ParameterKind.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventWithParametersDelegate JustAfterUpdateBuildANewWay
		{
			add { typedRuleSet.Structure.WayBuilder__BuildANewWay.JustAfterChange += new _EventWithParametersConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.WayBuilder__BuildANewWay.JustAfterChange -= new _EventWithParametersConvertor(this.typedRuleSet, value).Perform; }
		}
		#endregion
	}
}
