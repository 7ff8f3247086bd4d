/*
 * Turns the node-set events of the ConditionalNodeLabelStyle structure, and of its Condition,
 * FontStyle and ForegroundColor field structures, into events whose handlers receive a
 * ConditionalNodeLabelStyle object. Every accessor wraps the caller's handler with the stored rule
 * set in an _EventConvertor, then adds or removes that wrapper's Perform on the matching event
 * under typedRuleSet.Structure. Whole-object events use the kind's own Before, After and JustAfter
 * events, EvaluationOrder uses the kind's key-change events, and each field uses the change events
 * of its own structure. On a raise, Perform builds the typed object and an EventContextArgs, then
 * calls the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class ConditionalNodeLabelStyleGlobal: __TypedRuleSetGlobal
    {
        /// <summary>
        /// Supplies Structure for every accessor and is handed to each wrapper. It is stored
        /// unchecked, so a null value surfaces as an exception on the first add.
        /// </summary>
        private TypedRuleSet typedRuleSet;

		public ConditionalNodeLabelStyleGlobal( TypedRuleSet typedRuleSet)
		{ this.typedRuleSet = typedRuleSet; }

		/// <summary>
		/// Handler signature shared by all events in this class: the style object for the affected
		/// node, plus context built from the node set's arguments.
		/// </summary>
		public delegate void EventDelegate( ConditionalNodeLabelStyle conditionalNodeLabelStyle, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(ConditionalNodeLabelStyle conditionalNodeLabelStyle, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Each add boxes a fresh copy of this struct when Perform becomes a delegate, so every
		/// subscription holds its own rule set and handler pair. Subscribing one handler twice
		/// therefore runs it twice.
		/// </summary>
		private struct _EventConvertor
        {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor( TypedRuleSet typedRuleSet, EventDelegate function)
			{ this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// Casts the node to TreeNode, throwing InvalidCastException if the node set passes
			/// another Node kind. It builds the typed object through ConditionalNodeLabelStyle.New
			/// directly, so no further cast is needed. EventContextArgs is created anew for each
			/// raise, and handler exceptions flow back into the raise.
			/// </summary>
			public void Perform( Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{ function.Invoke( ConditionalNodeLabelStyle.New( typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), new EventContextArgs( args, typedRuleSet)); }
        }
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            { function.Invoke(ConditionalNodeLabelStyle.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
        }


      public event EventDelegate BeforeChange
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate BeforeDelete
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.BeforeDelete += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.BeforeDelete -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		/// <summary>
		/// EvaluationOrder has no field structure of its own. It is bound to the kind's
		/// BeforeKeyChange, and its After and JustAfter counterparts are bound to OnKeyChange and
		/// JustAfterKeyChange.
		/// </summary>
		public event EventDelegate BeforeUpdateEvaluationOrder
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.BeforeKeyChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.BeforeKeyChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		/// <summary>
		/// Field events attach to the dedicated ConditionalNodeLabelStyle__Condition structure,
		/// whose BeforeChange is exposed under this name. FontStyle and ForegroundColor follow the
		/// same pattern with their own structures.
		/// </summary>
		public event EventDelegate BeforeUpdateCondition
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate BeforeUpdateFontStyle
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate BeforeUpdateForegroundColor
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		/// <summary>
		/// Whole-object After events map one to one onto the kind's AfterChange, AfterInsert and
		/// AfterDelete.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.AfterChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.AfterChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterInsert
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.AfterInsert += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.AfterInsert -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterDelete
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.AfterDelete += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.AfterDelete -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		/// <summary>
		/// Example: a handler added here is wrapped and placed on
		/// ConditionalNodeLabelStyle.OnKeyChange. When that event raises with node n, the handler
		/// receives ConditionalNodeLabelStyle.New(typedRuleSet, n) and EventContextArgs(args,
		/// typedRuleSet).
		/// </summary>
		public event EventDelegate AfterUpdateEvaluationOrder
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.OnKeyChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle.OnKeyChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		/// <summary>
		/// Field after events use each field structure's OnChange. A raise of
		/// ConditionalNodeLabelStyle__Condition.OnChange therefore reaches AfterUpdateCondition
		/// handlers and none of the other After events in this class.
		/// </summary>
		public event EventDelegate AfterUpdateCondition
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition.OnChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition.OnChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterUpdateFontStyle
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle.OnChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle.OnChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterUpdateForegroundColor
		{
			add
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor.OnChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor.OnChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
        /// <summary>
        /// JustAfter events subscribe to separately named events on the same structures, so
        /// handlers added here are kept apart from the After handlers. The relative timing of the
        /// two groups is set by the node set.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterInsert
        {
            add
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterDelete
        {
            add
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterUpdateEvaluationOrder
        {
            add
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.ConditionalNodeLabelStyle.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterUpdateCondition
        {
            add
            { typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.ConditionalNodeLabelStyle__Condition.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterUpdateFontStyle
        {
            add
            { typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.ConditionalNodeLabelStyle__FontStyle.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// This last mapping ends at ConditionalNodeLabelStyle__ForegroundColor.JustAfterChange.
        /// With it, each of the four updatable members (EvaluationOrder, Condition, FontStyle and
        /// ForegroundColor) has a Before, an After and a JustAfter event.
        /// </summary>
        public event EventDelegate JustAfterUpdateForegroundColor
        {
            add
            { typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.ConditionalNodeLabelStyle__ForegroundColor.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
	}
}
