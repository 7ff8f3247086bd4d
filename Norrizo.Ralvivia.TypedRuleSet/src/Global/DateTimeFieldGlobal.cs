/*
 * Exposes typed rule-set events for date-time fields, so handlers receive a DateTimeField wrapper
 * and an EventContextArgs instead of a raw Node and NodeSetEventArgs. Each public event has no
 * backing store of its own: its add and remove accessors forward to an event on
 * typedRuleSet.Structure, either on the DateTimeField node set or on one of the DateTimeField__
 * node sets. Before doing so they wrap the handler in a small convertor struct that holds the rule
 * set and the handler. When the structure raises the event, the convertor's Perform builds the
 * typed arguments and calls the handler.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Holds only the rule set given at construction, and reads typedRuleSet.Structure again on
    /// every add and remove. A handler therefore attaches to whatever structure the rule set
    /// exposes at that moment.
    /// </summary>
    public class DateTimeFieldGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Signature that subscribers of every event in this class must match: the affected field
        /// as a DateTimeField, plus the context built from the raw event arguments.
        /// </summary>
        public delegate void EventDelegate(DateTimeField dateTimeField, EventContextArgs advancedDetails);

        /// <summary>
        /// Same as EventDelegate but with an extra string array, which
        /// _EventWithParametersConvertor fills from NodeSetEventArgs.Parameters.
        /// </summary>
        public delegate void EventWithParametersDelegate(DateTimeField dateTimeField, String[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts an EventDelegate to the Node/NodeSetEventArgs shape expected by
        /// BeforeNodeActionDelegate, AfterNodeActionDelegate and JustAfterNodeActionDelegate. It
        /// captures the rule set so that the typed wrappers can be built when the event fires
        /// rather than when the handler is added.
        /// </summary>
        private struct _EventConvertor
        {
            /// <summary>
            /// Rule set passed both to DateTimeField.New and to EventContextArgs on each call.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            private DateTimeFieldGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, DateTimeFieldGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            /// <summary>
            /// Called by the structure's event for each affected node; it converts both arguments
            /// and then invokes the stored handler exactly once.
            /// </summary>
            public void Perform(Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            {
                // The node is cast to TreeNode before wrapping, so a Node of any other type raises
                // InvalidCastException here and the handler is not reached. A new DateTimeField
                // and a new EventContextArgs are created on every call.
                function(DateTimeField.New(this.typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
            }
        }
        
        /// <summary>
        /// Counterpart of _EventConvertor for EventWithParametersDelegate; it differs only in also
        /// forwarding the parameters carried by the raw event arguments.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private DateTimeFieldGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, DateTimeFieldGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            {
                // args.Parameters is passed through as it stands, so the handler sees whatever
                // array, possibly null or empty, the raw arguments carry.
                function(DateTimeField.New(this.typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
            }
        }

        /// <summary>
        /// Source of the Structure whose events every accessor below attaches to; it is also handed
        /// to each convertor.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        /// <summary>
        /// The argument is stored without a check. A null rule set only surfaces later, as a
        /// NullReferenceException when an accessor reads typedRuleSet.Structure.
        /// </summary>
        public DateTimeFieldGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Attaches to BeforeChange of the DateTimeField node set itself, as opposed to the
        /// per-property node sets used by the BeforeUpdate events further down.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate BeforeChange
        {
            // Passing the struct's Perform method to the delegate constructor boxes a copy of the
            // convertor. That copy, holding this rule set and the caller's handler, is what the
            // structure's event keeps and invokes.
            add { typedRuleSet.Structure.DateTimeField.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            // Mirrors add: it builds a fresh convertor and delegate from the same rule set and
            // handler, then passes that delegate to the structure's -= operator.
            remove { typedRuleSet.Structure.DateTimeField.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Routes to BeforeDelete of the DateTimeField node set. The Before group has no insert
        /// counterpart, unlike the After and JustAfter groups.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.DateTimeField.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Unlike BeforeChange, this attaches to BeforeChange of the DateTimeField__MinValue node
        /// set. The same pattern holds for MaxValue, DateOnly, HourOnly, TimeZoneInvariant and
        /// Format in the five events that follow. The handler still receives the node raised by
        /// that set, wrapped as a DateTimeField.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate BeforeUpdateMinValue
        {
            add { typedRuleSet.Structure.DateTimeField__MinValue.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__MinValue.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate BeforeUpdateMaxValue
        {
            add { typedRuleSet.Structure.DateTimeField__MaxValue.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__MaxValue.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Same routing as BeforeUpdateMinValue, but on the DateTimeField__DateOnly node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate BeforeUpdateDateOnly
        {
            add { typedRuleSet.Structure.DateTimeField__DateOnly.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__DateOnly.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate BeforeUpdateHourOnly
        {
            add { typedRuleSet.Structure.DateTimeField__HourOnly.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__HourOnly.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Same routing, on the DateTimeField__TimeZoneInvariant node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate BeforeUpdateTimeZoneInvariant
        {
            add { typedRuleSet.Structure.DateTimeField__TimeZoneInvariant.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__TimeZoneInvariant.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate BeforeUpdateFormat
        {
            add { typedRuleSet.Structure.DateTimeField__Format.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__Format.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// Start of the After group, which wraps handlers in AfterNodeActionDelegate. Change,
        /// insert and delete go to the matching After events of the DateTimeField node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.DateTimeField.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.DateTimeField.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.DateTimeField.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// For per-property updates, the After events attach to OnChange of the property's node set
        /// rather than to an AfterChange event. Anyone adding another property must follow this
        /// mapping and not the one used for the field-level events above.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate AfterUpdateMinValue
        {
            add { typedRuleSet.Structure.DateTimeField__MinValue.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__MinValue.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate AfterUpdateMaxValue
        {
            add { typedRuleSet.Structure.DateTimeField__MaxValue.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__MaxValue.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Same OnChange routing as AfterUpdateMinValue, on the DateTimeField__DateOnly node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate AfterUpdateDateOnly
        {
            add { typedRuleSet.Structure.DateTimeField__DateOnly.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__DateOnly.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate AfterUpdateHourOnly
        {
            add { typedRuleSet.Structure.DateTimeField__HourOnly.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__HourOnly.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Same OnChange routing, on the DateTimeField__TimeZoneInvariant node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate AfterUpdateTimeZoneInvariant
        {
            add { typedRuleSet.Structure.DateTimeField__TimeZoneInvariant.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__TimeZoneInvariant.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Last of the After group; it uses the same OnChange routing, on the DateTimeField__Format
        /// node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate AfterUpdateFormat
        {
            add { typedRuleSet.Structure.DateTimeField__Format.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__Format.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// Start of the JustAfter group, which wraps handlers in JustAfterNodeActionDelegate and
        /// uses the same convertor as the Before and After groups. Change, insert and delete map to
        /// the JustAfter events of the DateTimeField node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.DateTimeField.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.DateTimeField.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.DateTimeField.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Per-property JustAfter events attach to JustAfterChange of each property's node set,
        /// matching the names of the field-level events more closely than the After group's
        /// OnChange does.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate JustAfterUpdateMinValue
        {
            add { typedRuleSet.Structure.DateTimeField__MinValue.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__MinValue.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate JustAfterUpdateMaxValue
        {
            add { typedRuleSet.Structure.DateTimeField__MaxValue.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__MaxValue.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Same JustAfterChange routing, on the DateTimeField__DateOnly node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate JustAfterUpdateDateOnly
        {
            add { typedRuleSet.Structure.DateTimeField__DateOnly.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__DateOnly.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        public event DateTimeFieldGlobal.EventDelegate JustAfterUpdateHourOnly
        {
            add { typedRuleSet.Structure.DateTimeField__HourOnly.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__HourOnly.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Same JustAfterChange routing, on the DateTimeField__TimeZoneInvariant node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate JustAfterUpdateTimeZoneInvariant
        {
            add { typedRuleSet.Structure.DateTimeField__TimeZoneInvariant.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__TimeZoneInvariant.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
        
        /// <summary>
        /// Last accessor pair. Like every event here, it keeps no local list of handlers, so all
        /// registration state lives in the structure's DateTimeField__Format node set.
        /// </summary>
        public event DateTimeFieldGlobal.EventDelegate JustAfterUpdateFormat
        {
            add { typedRuleSet.Structure.DateTimeField__Format.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.DateTimeField__Format.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
        }
    }
}
