/*
 * Exposes typed, per-kind events for three rule-set element kinds by forwarding subscriptions to
 * the untyped events of nodes in the rule set's writable structure. Each event accessor looks up
 * its node through typedRuleSet.Structure, casts it to the writable Kind or Property type, and
 * adds or removes a delegate bound to a freshly built private converter struct. When the
 * underlying node raises the event, the converter's Perform turns the raw Node into the typed
 * wrapper (BaseKind, BackwardLinkEdge or AttributeEditor) and wraps the raw NodeSetEventArgs in
 * EventContextArgs before calling the subscriber. The TypedRuleSet given to each constructor is
 * the only state, and its Structure must be reachable whenever a handler is added or removed.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Typed event surface for BaseKind nodes. Besides eight kind-level events, it forwards before,
    /// after and just-after value-change events of the two property nodes BaseKind__LazyLoading and
    /// BaseKind__MigrationBehaviour, fourteen events in all.
    /// </summary>
    public class BaseKindGlobal: __TypedRuleSetGlobal
    {
        /// <summary>
        /// Kept for the object's lifetime. Every accessor reads Structure from it at the moment of
        /// the add or remove, so the node subscribed to is whatever Structure returns then. The
        /// same instance is handed to each converter for building wrappers.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        public BaseKindGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Signature subscribers implement. The node arrives already wrapped as a BaseKind, and
        /// advancedDetails carries the raw NodeSetEventArgs together with the rule set.
        /// </summary>
        public delegate void EventDelegate(BaseKind baseKind, EventContextArgs advancedDetails);       
        /// <summary>
        /// Variant that also receives the string array read from NodeSetEventArgs.Parameters. It is
        /// served by _EventWithParametersConvertor rather than _EventConvertor.
        /// </summary>
        public delegate void EventWithParametersDelegate(BaseKind baseKind, string[] parameters, EventContextArgs advancedDetails);       

        /// <summary>
        /// Kind-level before-phase event. The before phase has change and delete events but no
        /// insert event, for every kind in this file. Perform fits BeforeNodeActionDelegate because
        /// it takes (Node, NodeSetEventArgs).
        /// </summary>
        public event EventDelegate BeforeChange
        {
            // The explicit cast requires Structure.BaseKind to be a WritableNodeSet.Kind at
            // runtime. Otherwise the add throws InvalidCastException and nothing is subscribed.
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            // Removal mirrors the add: a new converter wrapping the same handler is built, and the
            // delegate bound to it is passed to the node's remove accessor.
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate BeforeDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Property-level event. It subscribes to BeforeChange of the BaseKind__LazyLoading
        /// property node rather than the kind node, so it is raised by that property node.
        /// </summary>
        public event EventDelegate BeforeUpdateLazyLoading
        {
            // The cast here is to WritableNodeSet.Property, not Kind, and the property node must
            // be of that type at runtime for the add to succeed.
            add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__LazyLoading).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__LazyLoading).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Same wiring as the lazy-loading event, but on the BaseKind__MigrationBehaviour property
        /// node.
        /// </summary>
        public event EventDelegate BeforeUpdateMigrationBehaviour
        {
            add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__MigrationBehaviour).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__MigrationBehaviour).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// After-phase kind events take AfterNodeActionDelegate. The same Perform method serves all
        /// three phase delegate types, since each accepts its (Node, NodeSetEventArgs) shape.
        /// </summary>
        public event EventDelegate AfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// The after-phase property event is wired to the property node's OnChange member, not to a
        /// member named AfterChange.
        /// </summary>
        public event EventDelegate AfterUpdateLazyLoading
        {
            // The delegate is built as AfterNodeActionDelegate, the same type used for the
            // kind-level after events, so OnChange takes that type.
            add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__LazyLoading).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__LazyLoading).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterUpdateMigrationBehaviour
        {
            add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__MigrationBehaviour).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__MigrationBehaviour).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Third phase, wired with JustAfterNodeActionDelegate. The kind node's JustAfterChange,
        /// JustAfterInsert and JustAfterDelete map one-to-one onto the typed events.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseKind).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// For this phase, property nodes use JustAfterChange, whereas the after phase uses
        /// OnChange.
        /// </summary>
        public event EventDelegate JustAfterUpdateLazyLoading
        {
            add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__LazyLoading).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__LazyLoading).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterUpdateMigrationBehaviour
        {
            add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__MigrationBehaviour).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseKind__MigrationBehaviour).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Adapter that captures the rule set and the typed handler so the untyped node event can
        /// call back into it. Because it is a struct, binding Perform into a delegate boxes the
        /// value, so each delegate holds its own copy of both fields.
        /// </summary>
        private struct _EventConvertor
        {
            /// <summary>
            /// Rule set used both to build the typed wrapper and to fill EventContextArgs.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            /// <summary>
            /// The subscriber's typed handler. It is invoked once for each raise of the underlying
            /// event.
            /// </summary>
            private BaseKindGlobal.EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, BaseKindGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            /// <summary>
            /// Runs each time the underlying event fires and does no filtering, so every raise
            /// reaches the typed handler.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The raw node must be a TreeNode, and the object _InterfaceManager.KindNew
                // returns must be a BaseKind. If either cast fails, an InvalidCastException
                // propagates out of the event raise. A new EventContextArgs is built around the
                // raw args on every call.
                function((BaseKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }
        
        /// <summary>
        /// Same adaptation for EventWithParametersDelegate handlers, which also forwards the
        /// event's parameter strings.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private BaseKindGlobal.EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, BaseKindGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is read at call time and passed to the handler ahead of the
                // context args. The wrapper is built exactly as in _EventConvertor.
                function((BaseKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }


    /// <summary>
    /// Same pattern for BackwardLinkEdge nodes, limited to eight kind-level events across the
    /// before, after and just-after phases. There are no property-level events here.
    /// </summary>
    public class BackwardLinkEdgeGlobal: __TypedRuleSetGlobal
    {
        /// <summary>
        /// Read by every accessor and passed into every converter, as in BaseKindGlobal.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        public BackwardLinkEdgeGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Handler signature; the node arrives wrapped as a BackwardLinkEdge.
        /// </summary>
        public delegate void EventDelegate(BackwardLinkEdge backwardLinkEdge, EventContextArgs advancedDetails);       
        public delegate void EventWithParametersDelegate(BackwardLinkEdge backwardLinkEdge, string[] parameters, EventContextArgs advancedDetails);       

        /// <summary>
        /// Subscribes to BeforeChange on Structure.BackwardLinkEdge, which must be a
        /// WritableNodeSet.Kind at runtime or the cast throws.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate BeforeDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BackwardLinkEdge).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Converter for this kind. It differs from the BaseKind converter only in how the typed
        /// wrapper is built.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private BackwardLinkEdgeGlobal.EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, BackwardLinkEdgeGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Here the raw node is cast to OnlyNode, not TreeNode. It is wrapped directly with
                // BackwardLinkEdge.New instead of going through _InterfaceManager.KindNew, and a
                // node of any other type makes the cast throw.
                function(BackwardLinkEdge.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }
        
        /// <summary>
        /// Parameter-forwarding counterpart, built the same way as the BaseKind one.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private BackwardLinkEdgeGlobal.EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, BackwardLinkEdgeGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Uses the same OnlyNode cast and BackwardLinkEdge.New construction as
                // _EventConvertor, plus args.Parameters.
                function(BackwardLinkEdge.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }


    /// <summary>
    /// Same pattern for AttributeEditor nodes: eight kind-level events across the before, after and
    /// just-after phases, with no property-level events.
    /// </summary>
    public class AttributeEditorGlobal: __TypedRuleSetGlobal
    {
        /// <summary>
        /// Read by every accessor and handed to each converter for wrapping and context building.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        public AttributeEditorGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Handler signature; the node arrives wrapped as an AttributeEditor.
        /// </summary>
        public delegate void EventDelegate(AttributeEditor attributeEditor, EventContextArgs advancedDetails);       
        public delegate void EventWithParametersDelegate(AttributeEditor attributeEditor, string[] parameters, EventContextArgs advancedDetails);       

        /// <summary>
        /// Subscribes on Structure.AttributeEditor. As in the other classes, every add and remove
        /// reads Structure afresh and casts it to WritableNodeSet.Kind.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate BeforeDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate AfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        public event EventDelegate JustAfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.AttributeEditor).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Converter that adapts AttributeEditor handlers to the untyped node events.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private AttributeEditorGlobal.EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, AttributeEditorGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The raw node is cast to TreeNode, as for BaseKind, but wrapped with
                // AttributeEditor.New directly rather than through _InterfaceManager. A
                // non-TreeNode raises InvalidCastException from within the event.
                function(AttributeEditor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }
        
        /// <summary>
        /// Parameter-forwarding counterpart for AttributeEditor handlers.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private AttributeEditorGlobal.EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, AttributeEditorGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Builds the wrapper exactly as _EventConvertor does, then passes args.Parameters
                // before the context args.
                function(AttributeEditor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
