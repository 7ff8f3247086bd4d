/*
 * Turns the untyped node-set notifications raised for OnlyParentNodeColumn records and their
 * individual properties into strongly typed C# events for rule code. Each public event has custom
 * add and remove accessors. These wrap the caller's handler in a small _EventConvertor struct and
 * attach or detach its Perform method on the matching event of typedRuleSet.Structure, so this
 * class keeps no handler list of its own. When the node set fires, Perform casts the raw Node to
 * OnlyNode, wraps it with OnlyParentNodeColumn.New, and bundles the raw arguments with the rule
 * set in an EventContextArgs before calling the handler. The only shared state is the rule set
 * passed to the constructor, which every wrapper captures.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Exposes 32 events in three groups. Before has BeforeChange and BeforeDelete on the record
    /// plus a BeforeChange hook per property. After has AfterChange, AfterInsert and AfterDelete on
    /// the record plus OnChange per property. JustAfter has the record's three JustAfter events
    /// plus JustAfterChange per property. The eight properties are DefaultValue,
    /// FilteringCondition, SelectableNodes, ShowIconInDataGrid, AlternativeNodeLabel,
    /// WrappingWayVertex, ComboBoxBehavior and SortByDataTypeGetter.
    /// </summary>
    public class OnlyParentNodeColumnGlobal : __TypedRuleSetGlobal
    {
        #region Delegates
        
        /// <summary>
        /// Handler shape for every public event in this class: the affected record arrives already
        /// wrapped as OnlyParentNodeColumn, together with an EventContextArgs that carries the raw
        /// node-set arguments and the rule set.
        /// </summary>
        public delegate void EventDelegate(OnlyParentNodeColumn onlyParentNodeColumn, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Same as EventDelegate, with the args.Parameters string array added as a separate second
        /// argument; only _EventWithParametersConvertor dispatches to this shape.
        /// </summary>
        public delegate void EventWithParametersDelegate(OnlyParentNodeColumn onlyParentNodeColumn, string[] parameters, EventContextArgs advancedDetails);
        
        #endregion
        #region Attributes
        
        /// <summary>
        /// Set once by the constructor and read on every add and remove to reach Structure. It is
        /// also copied into each wrapper so handlers can build typed objects when the event fires.
        /// A null value makes every accessor throw NullReferenceException on first use.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        #endregion
        #region Constructors
        
        /// <summary>
        /// Only stores the reference; nothing is attached until a caller subscribes, and Structure
        /// is looked up at subscription time rather than here.
        /// </summary>
        public OnlyParentNodeColumnGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        
        #endregion
        #region Protected or private methods
        
        /// <summary>
        /// Adapts the node set's (Node, NodeSetEventArgs) callback shape to EventDelegate. Because
        /// it is a struct, taking Perform as a delegate boxes a copy that holds its own rule set
        /// and handler references; nothing changes them after construction.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            
            /// <summary>
            /// The caller's handler, invoked once each time the underlying event calls Perform.
            /// </summary>
            private OnlyParentNodeColumnGlobal.EventDelegate function;
            
            /// <summary>
            /// Both values come straight from an accessor: the outer class's rule set and the
            /// handler being added or removed.
            /// </summary>
            public _EventConvertor(TypedRuleSet typedRuleSet, OnlyParentNodeColumnGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            /// <summary>
            /// Runs on every firing of the underlying event and builds a new EventContextArgs on
            /// each call, so a handler never shares its context object with an earlier call.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Casting through object turns the conversion into a runtime check, so the raw
                // node must actually be an OnlyNode or InvalidCastException is thrown before the
                // handler runs. Nothing here catches exceptions, so anything the handler throws
                // goes back to whoever raised the node-set event.
                function(OnlyParentNodeColumn.New(typedRuleSet, (OnlyNode)(object) updatedNode), new EventContextArgs(args, typedRuleSet));
            }
            
        }
        
        /// <summary>
        /// Counterpart of _EventConvertor for EventWithParametersDelegate; the only difference is
        /// that it forwards args.Parameters as the handler's second argument.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            
            private OnlyParentNodeColumnGlobal.EventWithParametersDelegate function;
            
            /// <summary>
            /// Captures the same two references as the plain convertor, typed for the parameterised
            /// delegate.
            /// </summary>
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, OnlyParentNodeColumnGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Arguments are evaluated left to right: the node is cast and wrapped first, then
                // args.Parameters is read, so a null args throws NullReferenceException at that
                // read before the handler is reached.
                function(OnlyParentNodeColumn.New(typedRuleSet, (OnlyNode)(object) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
            
        }
        
        #endregion
        #region Public methods
        
        /// <summary>
        /// Record-level hook forwarded from Structure.OnlyParentNodeColumn.BeforeChange. The add
        /// accessor builds a new wrapper from the stored rule set and the given handler. The remove
        /// accessor passes the underlying event a delegate built the same way from the same two
        /// references.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeChange
        {
            add
            {
                // Structure is read on every add, so the subscription goes to whatever structure
                // object the rule set exposes at that moment.
                typedRuleSet.Structure.OnlyParentNodeColumn.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Forwarded from the record's BeforeDelete, so handlers receive the record wrapped the
        /// same way as for every other event here.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Property-level hook. It attaches to the BeforeChange event of the
        /// OnlyParentNodeColumn__DefaultValue object, not to the record, so it follows that
        /// property's own notifications. The seven BeforeUpdate events below repeat this pattern,
        /// each for its own property.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateDefaultValue
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateFilteringCondition
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateSelectableNodes
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Same Before pattern, keyed to the ShowIconInDataGrid property object on Structure.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateShowIconInDataGrid
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateAlternativeNodeLabel
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateWrappingWayVertex
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateComboBoxBehavior
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Last Before property hook. The same property reappears in
        /// AfterUpdateSortByDataTypeGetter through OnChange and in
        /// JustAfterUpdateSortByDataTypeGetter through JustAfterChange.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate BeforeUpdateSortByDataTypeGetter
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Start of the After group. The record-level events here map one-to-one to identically
        /// named events on Structure.OnlyParentNodeColumn.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Insert notifications come from the record's AfterInsert; the JustAfter group has a
        /// matching JustAfterInsert on the same record.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Record-level delete notification; pairs with BeforeDelete and JustAfterDelete on the
        /// same Structure member.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// The After property hooks attach to each property's OnChange event, not to an event named
        /// AfterChange. To find when these run, look at where OnChange is raised on the property
        /// object.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateDefaultValue
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateFilteringCondition
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateSelectableNodes
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Same OnChange mapping, here on the ShowIconInDataGrid property object.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateShowIconInDataGrid
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateAlternativeNodeLabel
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateWrappingWayVertex
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// OnChange hook for ComboBoxBehavior; its handler signature is the same as every other
        /// event, so the changed value must be read from the wrapped record.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateComboBoxBehavior
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate AfterUpdateSortByDataTypeGetter
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Start of the JustAfter group, mapped to the record's JustAfterChange. The After group
        /// listens on AfterChange and OnChange instead, so the two groups receive different
        /// underlying events.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Forwarded from the record's JustAfterInsert, separate from the AfterInsert subscription
        /// above.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// The JustAfter property hooks attach to each property's JustAfterChange, the same event
        /// name the record-level JustAfterChange uses.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateDefaultValue
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__DefaultValue.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateFilteringCondition
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__FilteringCondition.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateSelectableNodes
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SelectableNodes.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateShowIconInDataGrid
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ShowIconInDataGrid.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// JustAfterChange hook for AlternativeNodeLabel, wrapped exactly like the others.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateAlternativeNodeLabel
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateWrappingWayVertex
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__WrappingWayVertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateComboBoxBehavior
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Final property hook. Each property appears once per group, attached in turn to its
        /// BeforeChange, OnChange and JustAfterChange, so the three groups stay parallel.
        /// </summary>
        public event OnlyParentNodeColumnGlobal.EventDelegate JustAfterUpdateSortByDataTypeGetter
        {
            add
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        #endregion
    }
}
