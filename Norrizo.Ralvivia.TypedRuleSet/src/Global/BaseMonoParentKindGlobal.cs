/*
 * Exposes the node-set events of the rule set's BaseMonoParentKind structure as events whose
 * handlers get a typed BaseMonoParentKind instead of a raw node. Each accessor pairs the caller's
 * handler with the stored rule set in an _EventConvertor, then adds or removes that wrapper's
 * Perform on the same-purpose event under typedRuleSet.Structure. When the node set raises,
 * Perform converts the node and the arguments and calls the handler. This class keeps no
 * subscriber list of its own.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class BaseMonoParentKindGlobal: __TypedRuleSetGlobal
    {
        /// <summary>
        /// This value is read on every add, remove and raise, and it is passed to each wrapper. It
        /// is not checked here, so a null rule set first fails when a handler is added.
        /// </summary>
        private TypedRuleSet typedRuleSet;

		public BaseMonoParentKindGlobal( TypedRuleSet typedRuleSet)
		{ this.typedRuleSet = typedRuleSet; }

		/// <summary>
		/// Signature used by every event below: the typed object for the affected node, plus
		/// EventContextArgs built from the node set's arguments.
		/// </summary>
		public delegate void EventDelegate( BaseMonoParentKind baseMonoParentKind, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(BaseMonoParentKind baseMonoParentKind, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Adapts a typed handler to the (Node, NodeSetEventArgs) shape of the node set events.
		/// Because Perform is a struct instance method, each delegate made from it boxes its own
		/// copy of the rule set and handler.
		/// </summary>
		private struct _EventConvertor
        {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor( TypedRuleSet typedRuleSet, EventDelegate function)
			{ this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// Casts the node to TreeNode, which throws InvalidCastException for any other Node
			/// kind. It then has _InterfaceManager.KindNew build the typed object, casts that to
			/// BaseMonoParentKind, and calls the handler with a new EventContextArgs. Exceptions
			/// from the handler are not caught here.
			/// </summary>
			public void Perform( Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{ function.Invoke( (BaseMonoParentKind) _InterfaceManager.KindNew( typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), new EventContextArgs( args, typedRuleSet)); }
        }
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            { function.Invoke((BaseMonoParentKind) _InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
        }


      /// <summary>
      /// Whole-node events forward to Structure.BaseMonoParentKind. Each add wraps the handler
      /// anew, so adding one handler twice makes it run twice per raise.
      /// </summary>
      public event EventDelegate BeforeChange
		{
			add
			{ typedRuleSet.Structure.BaseMonoParentKind.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.BaseMonoParentKind.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate BeforeDelete
		{
			add
			{ typedRuleSet.Structure.BaseMonoParentKind.BeforeDelete += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.BaseMonoParentKind.BeforeDelete -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		/// <summary>
		/// Field event: it listens on the separate BaseMonoParentKind__CanBeFrozen structure, whose
		/// BeforeChange is exposed here under this name.
		/// </summary>
		public event EventDelegate BeforeUpdateCanBeFrozen
		{
			add
			{ typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterChange
		{
			add
			{ typedRuleSet.Structure.BaseMonoParentKind.AfterChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.BaseMonoParentKind.AfterChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterInsert
		{
			add
			{ typedRuleSet.Structure.BaseMonoParentKind.AfterInsert += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.BaseMonoParentKind.AfterInsert -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		public event EventDelegate AfterDelete
		{
			add
			{ typedRuleSet.Structure.BaseMonoParentKind.AfterDelete += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.BaseMonoParentKind.AfterDelete -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
		/// <summary>
		/// The after event for the CanBeFrozen field maps to that structure's OnChange rather than
		/// to an AfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateCanBeFrozen
		{
			add
			{ typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen.OnChange += new _EventConvertor( typedRuleSet, value).Perform;}
			remove
			{ typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen.OnChange -= new _EventConvertor( typedRuleSet, value).Perform;}
		}
        /// <summary>
        /// JustAfter events bind to separately named events on the structure, so their handlers are
        /// kept apart from the After ones. When each of them fires is decided by the node set, not
        /// here.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            { typedRuleSet.Structure.BaseMonoParentKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.BaseMonoParentKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterInsert
        {
            add
            { typedRuleSet.Structure.BaseMonoParentKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.BaseMonoParentKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterDelete
        {
            add
            { typedRuleSet.Structure.BaseMonoParentKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.BaseMonoParentKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterUpdateCanBeFrozen
        {
            add
            { typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove
            { typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
	}
}
