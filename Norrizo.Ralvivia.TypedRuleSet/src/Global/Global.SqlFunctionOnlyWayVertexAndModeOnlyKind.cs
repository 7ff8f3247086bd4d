/*
 * Exposes typed event hooks for three rule-set element kinds, built on the untyped node events of
 * typedRuleSet.Structure. Each global class keeps only the TypedRuleSet it was constructed with.
 * Every event accessor wraps the caller's handler in a small private struct and subscribes that
 * struct's Perform method to the matching event on a structure member: SqlFunction, OnlyWayVertex
 * or ModeOnlyKind, plus SqlFunction__SourceKind for the source-kind events. When the node set
 * raises the event, Perform casts the node to TreeNode, builds the typed wrapper, pairs the raw
 * arguments with the rule set in an EventContextArgs and calls the handler.
 */
using Norrizo.Ralvivia.Expression;


using Norrizo.Ralvivia.WritableNodeSet;

using Norrizo.Ralvivia.TypedRuleSet.Global;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Marker interface with no members. SqlFunctionGlobal, OnlyWayVertexGlobal and
    /// ModeOnlyKindGlobal all implement it, so any of them can be held through this one type.
    /// </summary>
    public interface __TypedRuleSetGlobal {}
}


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Typed event front for SqlFunction nodes. Besides the node-level Before, After and JustAfter
    /// events, it offers three SourceKind events. These listen on the SqlFunction__SourceKind
    /// member of the structure but still hand the handler a SqlFunction wrapper.
    /// </summary>
    public class SqlFunctionGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Handler shape for every event in this class: the wrapped node, plus an EventContextArgs
        /// built from the raw NodeSetEventArgs and the rule set.
        /// </summary>
        public delegate void EventDelegate(SqlFunction sqlFunction, EventContextArgs advancedDetails);
        /// <summary>
        /// Same as EventDelegate, with the strings from NodeSetEventArgs.Parameters passed before
        /// the context argument.
        /// </summary>
        public delegate void EventWithParametersDelegate(SqlFunction sqlFunction, string[] parameters, EventContextArgs advancedDetails);
                        
        /// <summary>
        /// Supplies the underlying events through Structure and is handed to every wrapper and
        /// EventContextArgs built when an event fires. It is assigned once in the constructor and
        /// never checked for null, so a null value only fails later, when an accessor reads
        /// Structure.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public SqlFunctionGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }            

         /// <summary>
         /// The accessors forward to the structure instead of storing a delegate, so this class
         /// keeps no subscriber list of its own. Subscribing here amounts to subscribing a
         /// converter to typedRuleSet.Structure.SqlFunction.BeforeChange.
         /// </summary>
         public event EventDelegate BeforeChange
        {
            add
            {
                // The converter is a struct, so binding its instance method Perform boxes a copy.
                // That boxed copy, holding the rule set and the handler, is what the underlying
                // event keeps.
                typedRuleSet.Structure.SqlFunction.BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                // Builds a new converter from the same rule set and handler, exactly as add does,
                // and passes the resulting delegate to the underlying event's remove.
                typedRuleSet.Structure.SqlFunction.BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.SqlFunction.BeforeDelete += new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction.BeforeDelete -= new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        /// <summary>
        /// Fires before a change to the SqlFunction__SourceKind member. The node that member's
        /// event reports is wrapped with SqlFunction.New, so it must be a TreeNode for the handler
        /// to run.
        /// </summary>
        public event EventDelegate BeforeUpdateSourceKind
        {
            add
            {
                // Same converter as the node-level events, only attached to the SourceKind
                // member's BeforeChange.
                typedRuleSet.Structure.SqlFunction__SourceKind.BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction__SourceKind.BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        /// <summary>
        /// After events bind through AfterNodeActionDelegate. Perform fits this type as well as
        /// BeforeNodeActionDelegate and JustAfterNodeActionDelegate, so one converter serves all
        /// three timings.
        /// </summary>
        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.SqlFunction.AfterChange += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction.AfterChange -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.SqlFunction.AfterInsert += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction.AfterInsert -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.SqlFunction.AfterDelete += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction.AfterDelete -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        /// <summary>
        /// Unlike AfterChange, which hooks the structure's AfterChange, this event is fed by the
        /// OnChange event of SqlFunction__SourceKind.
        /// </summary>
        public event EventDelegate AfterUpdateSourceKind
        {
            add
            {
                typedRuleSet.Structure.SqlFunction__SourceKind.OnChange += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction__SourceKind.OnChange -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        /// <summary>
        /// JustAfter events bind through JustAfterNodeActionDelegate. The handler conversion is the
        /// same for Before, After and JustAfter; only the underlying event differs.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.SqlFunction.JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction.JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.SqlFunction.JustAfterInsert += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction.JustAfterInsert -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.SqlFunction.JustAfterDelete += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction.JustAfterDelete -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterUpdateSourceKind
        {
            add
            {
                typedRuleSet.Structure.SqlFunction__SourceKind.JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlFunction__SourceKind.JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }
            
        /// <summary>
        /// Adapts the structure's untyped callback signature to EventDelegate. It holds the two
        /// values captured at subscription and has no other state, so one boxed instance can be
        /// invoked any number of times.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            /// <summary>
            /// Stores the rule set and handler exactly as given; neither is checked for null.
            /// </summary>
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            /// <summary>
            /// Runs synchronously each time the subscribed event is raised. Any exception thrown by
            /// the handler propagates out of Perform to the code that raised the event.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The (TreeNode) cast throws InvalidCastException if the node set reports a Node
                // of another type. A new SqlFunction wrapper and EventContextArgs are created on
                // each call, so handlers never share these objects between raises. If the handler
                // given to add was null, function is null here and the call throws
                // NullReferenceException.
                function(SqlFunction.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        
        }
       
        /// <summary>
        /// Variant of _EventConvertor for EventWithParametersDelegate. It converts the node the
        /// same way and also forwards the string parameters from the event arguments.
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
            /// <summary>
            /// Same signature as _EventConvertor.Perform, so it can be bound to the same Before,
            /// After and JustAfter delegate types.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is passed by reference between the wrapped node and the context.
                // Whatever array the node set supplied, including null, reaches the handler.
                function(SqlFunction.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        
        }
    }
}

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Applies the same event front as SqlFunctionGlobal to typedRuleSet.Structure.OnlyWayVertex,
    /// without SourceKind events. Handlers receive wrappers built by OnlyWayVertex.New.
    /// </summary>
    public class OnlyWayVertexGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Handler shapes mirror those of SqlFunctionGlobal, with OnlyWayVertex as the first
        /// argument. Being nested types, they are distinct from the other classes' delegates even
        /// where the shapes match.
        /// </summary>
        public delegate void EventDelegate(OnlyWayVertex onlyWayVertex, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(OnlyWayVertex onlyWayVertex, string[] parameters, EventContextArgs advancedDetails);
                        
        /// <summary>
        /// Read by every accessor to reach Structure.OnlyWayVertex, and passed to each wrapper and
        /// EventContextArgs built in Perform.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public OnlyWayVertexGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }            

         /// <summary>
         /// BeforeChange and BeforeDelete bind through BeforeNodeActionDelegate, the After events
         /// through AfterNodeActionDelegate, and the JustAfter events through
         /// JustAfterNodeActionDelegate, all to the same Perform.
         /// </summary>
         public event EventDelegate BeforeChange
        {
            add
            {
                // Each add boxes a new converter that captures this rule set and the given
                // handler.
                typedRuleSet.Structure.OnlyWayVertex.BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.OnlyWayVertex.BeforeDelete += new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.BeforeDelete -= new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.OnlyWayVertex.AfterChange += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.AfterChange -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.OnlyWayVertex.AfterInsert += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.AfterInsert -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.OnlyWayVertex.AfterDelete += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.AfterDelete -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        /// <summary>
        /// JustAfterChange binds through JustAfterNodeActionDelegate, like the other JustAfter
        /// events.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.OnlyWayVertex.JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.OnlyWayVertex.JustAfterInsert += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.JustAfterInsert -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.OnlyWayVertex.JustAfterDelete += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.OnlyWayVertex.JustAfterDelete -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

            
        /// <summary>
        /// Same shape as the SqlFunctionGlobal converter; only the wrapper factory differs. Each
        /// global class needs its own nested converter because EventDelegate is a nested type of
        /// that class.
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
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The cast to TreeNode throws InvalidCastException for any other Node type.
                // OnlyWayVertex.New receives the same rule set the events were subscribed on, and
                // a new wrapper and context are built for every raise.
                function(OnlyWayVertex.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        
        }
       
        /// <summary>
        /// Parameter-forwarding converter for OnlyWayVertex handlers, built like the one in
        /// SqlFunctionGlobal.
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
                // Passes the node set's Parameters array through unchanged, between the wrapped
                // node and the context.
                function(OnlyWayVertex.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        
        }
    }
}

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Event front for nodes of typedRuleSet.Structure.ModeOnlyKind. Unlike the other two classes,
    /// it does not call a New factory on the typed class; it goes through _InterfaceManager.KindNew
    /// and casts the result.
    /// </summary>
    public class ModeOnlyKindGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// The handler's first argument is typed ModeOnlyKind, so the converters below must cast
        /// the object KindNew returns.
        /// </summary>
        public delegate void EventDelegate(ModeOnlyKind modeOnlyKind, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(ModeOnlyKind modeOnlyKind, string[] parameters, EventContextArgs advancedDetails);
                        
        private TypedRuleSet typedRuleSet;
        public ModeOnlyKindGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }            

         /// <summary>
         /// Bound to Structure.ModeOnlyKind.BeforeChange through BeforeNodeActionDelegate, using
         /// the converter defined below.
         /// </summary>
         public event EventDelegate BeforeChange
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.BeforeDelete += new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.BeforeDelete -= new BeforeNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.AfterChange += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.AfterChange -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.AfterInsert += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.AfterInsert -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.AfterDelete += new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.AfterDelete -= new AfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.JustAfterInsert += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.JustAfterInsert -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.ModeOnlyKind.JustAfterDelete += new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
            remove
            {
                typedRuleSet.Structure.ModeOnlyKind.JustAfterDelete -= new JustAfterNodeActionDelegate((new _EventConvertor(this.typedRuleSet, value)).Perform);
            }
        }

            
        /// <summary>
        /// Same role as the other converters, but the wrapper comes from _InterfaceManager.KindNew
        /// rather than a ModeOnlyKind factory.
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
            /// Invoked once per raise of the subscribed event. The handler runs inside this call,
            /// so its exceptions reach the code that raised the event.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The object returned by _InterfaceManager.KindNew is cast to ModeOnlyKind. A
                // non-null result of another type throws InvalidCastException before the handler
                // runs, while null passes the cast and reaches the handler as null. The earlier
                // (TreeNode) cast fails the same way for other Node types.
                function((ModeOnlyKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        
        }
       
        /// <summary>
        /// Parameter-forwarding variant for ModeOnlyKind handlers. It converts the node the same
        /// way as _EventConvertor.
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
                // Builds the wrapper exactly as _EventConvertor.Perform does, including the
                // ModeOnlyKind cast, then passes args.Parameters unchanged ahead of the newly
                // created EventContextArgs.
                function((ModeOnlyKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        
        }
    }
}
