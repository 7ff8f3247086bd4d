/*
 * Exposes the raw node-set events of three kinds of rule-set nodes as events typed to their
 * wrapper classes. Each global class keeps one TypedRuleSet. Subscribing to one of its events
 * wraps the handler in a small convertor struct and attaches the convertor's Perform method to the
 * same-named event on typedRuleSet.Structure. When the structure raises that event with a raw Node
 * and NodeSetEventArgs, Perform casts the node, builds the typed wrapper through the type's New
 * factory, and wraps the args in EventContextArgs before calling the handler. FontStyleGlobal also
 * hands out four named font styles, each looked up on first read and then cached.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Gives typed access to the ForwardHeapEdge events of one TypedRuleSet, so handlers receive
    /// ForwardHeapEdge wrappers instead of raw OnlyNode instances.
    /// </summary>
    public class ForwardHeapEdgeGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Set once by the constructor and shared by every event accessor and convertor this class
        /// creates. Events are reached through its Structure.ForwardHeapEdge member on each add or
        /// remove.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public ForwardHeapEdgeGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// The handler shape for every event below. advancedDetails is a fresh EventContextArgs
        /// built from the structure's NodeSetEventArgs on each firing.
        /// </summary>
        public delegate void EventDelegate(ForwardHeapEdge forwardHeapEdge, EventContextArgs advancedDetails);
        /// <summary>
        /// Handler shape for the parameter-carrying convertor, which also passes args.Parameters
        /// through unchanged.
        /// </summary>
        public delegate void EventWithParametersDelegate(ForwardHeapEdge forwardHeapEdge, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Raised by the underlying structure before a ForwardHeapEdge node changes; this class
        /// only forwards the subscription.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            // A new convertor is built for each subscription, so subscribing the same handler
            // twice attaches two separate Perform delegates.
            add { typedRuleSet.Structure.ForwardHeapEdge.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            // Builds a fresh convertor around the same rule set and handler and removes its
            // Perform delegate from the structure's event.
            remove { typedRuleSet.Structure.ForwardHeapEdge.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.ForwardHeapEdge.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ForwardHeapEdge.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.ForwardHeapEdge.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ForwardHeapEdge.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.ForwardHeapEdge.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ForwardHeapEdge.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.ForwardHeapEdge.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ForwardHeapEdge.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// The Just* events map one-to-one onto the structure's Just* events of the same name;
        /// their timing relative to the After* events is decided by the structure, not here.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.ForwardHeapEdge.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ForwardHeapEdge.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.ForwardHeapEdge.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ForwardHeapEdge.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.ForwardHeapEdge.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ForwardHeapEdge.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Adapts a typed EventDelegate to the raw node-set handler signature by capturing the rule
        /// set and the handler together.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            /// <summary>
            /// On each firing, casts the raw node to OnlyNode, wraps it with ForwardHeapEdge.New,
            /// and builds a new EventContextArgs, then calls the handler. The cast requires the
            /// structure to raise this event only for OnlyNode instances.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
            { function(ForwardHeapEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), new EventContextArgs(args, typedRuleSet)); }
        }

        /// <summary>
        /// Same adapter as _EventConvertor, but for handlers that also take the event's string
        /// parameters.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            /// <summary>
            /// Passes args.Parameters as given, so a handler sees whatever array the structure put
            /// there, including null.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
            { function(ForwardHeapEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
        }
    }

    /// <summary>
    /// Typed events and cached named instances for the FontStyle nodes of one TypedRuleSet. Unlike
    /// the two edge classes, it includes code-update events and casts raw nodes to TreeNode.
    /// </summary>
    public class FontStyleGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Used both for the lazy font style lookups and for reaching Structure.FontStyle in every
        /// event accessor.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        /// <summary>
        /// Backing cache for Regular; null means not yet found.
        /// </summary>
        private FontStyle _Regular;
        /// <summary>
        /// The first read calls typedRuleSet.FontStyle with the name and stores the result. If that
        /// call returns null, nothing is cached and the next read looks it up again. The other
        /// three properties follow the same pattern.
        /// </summary>
        public FontStyle Regular
        { get { if (_Regular == null) _Regular = typedRuleSet.FontStyle("Regular"); return _Regular; } }
        private FontStyle _Bold;
        public FontStyle Bold
        { get { if (_Bold == null) _Bold = typedRuleSet.FontStyle("Bold"); return _Bold; } }
        private FontStyle _Italic;
        public FontStyle Italic
        { get { if (_Italic == null) _Italic = typedRuleSet.FontStyle("Italic"); return _Italic; } }
        private FontStyle _BoldItalic;
        /// <summary>
        /// Looked up by its own name, so it does not combine the Bold and Italic instances.
        /// </summary>
        public FontStyle BoldItalic
        { get { if (_BoldItalic == null) _BoldItalic = typedRuleSet.FontStyle("BoldItalic"); return _BoldItalic; } }

        /// <summary>
        /// Does no lookups; each font style is resolved only when its property is first read.
        /// </summary>
        public FontStyleGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        public delegate void EventDelegate(FontStyle fontStyle, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(FontStyle fontStyle, string[] parameters, EventContextArgs advancedDetails);

        public event EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.FontStyle.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.FontStyle.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Named UpdateCode on this side but attached to the structure's BeforeKeyChange event, so
        /// code updates here are key changes in the node set.
        /// </summary>
        public event EventDelegate BeforeUpdateCode
        {
            add { typedRuleSet.Structure.FontStyle.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.FontStyle.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.FontStyle.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.FontStyle.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Attached to OnKeyChange, the structure's event for after a key change; the name differs
        /// from its Before and JustAfter counterparts.
        /// </summary>
        public event EventDelegate AfterUpdateCode
        {
            add { typedRuleSet.Structure.FontStyle.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.FontStyle.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.FontStyle.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.FontStyle.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Attached to JustAfterKeyChange, the Just* counterpart of AfterUpdateCode.
        /// </summary>
        public event EventDelegate JustAfterUpdateCode
        {
            add { typedRuleSet.Structure.FontStyle.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.FontStyle.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Same adaptation as in ForwardHeapEdgeGlobal, except the raw node is treated as a
        /// TreeNode.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            /// <summary>
            /// Casts to TreeNode before FontStyle.New, so the structure must raise FontStyle events
            /// only for TreeNode instances.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
            { function(FontStyle.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet)); }
        }

        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            /// <summary>
            /// Like Perform above, plus args.Parameters passed straight to the handler.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
            { function(FontStyle.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
        }
    }

    /// <summary>
    /// Typed access to the DeletingIncomingEvent events of one TypedRuleSet, with the same set of
    /// events as ForwardHeapEdgeGlobal.
    /// </summary>
    public class DeletingIncomingEventGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Set once in the constructor; each add or remove reads Structure.DeletingIncomingEvent
        /// through it again.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public DeletingIncomingEventGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Handler shape for every event below; the first argument is a wrapper built by
        /// DeletingIncomingEvent.New for each firing.
        /// </summary>
        public delegate void EventDelegate(DeletingIncomingEvent deletingIncomingEvent, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(DeletingIncomingEvent deletingIncomingEvent, string[] parameters, EventContextArgs advancedDetails);

        public event EventDelegate BeforeChange
        {
            // As in the other classes, each add builds its own convertor, and each remove builds a
            // new one around the same handler.
            add { typedRuleSet.Structure.DeletingIncomingEvent.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.DeletingIncomingEvent.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.DeletingIncomingEvent.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.DeletingIncomingEvent.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.DeletingIncomingEvent.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.DeletingIncomingEvent.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.DeletingIncomingEvent.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.DeletingIncomingEvent.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DeletingIncomingEvent.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Captures the rule set and handler so that Perform can rebuild a typed wrapper on every
        /// firing.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            /// <summary>
            /// Casts the raw node to OnlyNode, as for ForwardHeapEdge, and creates a new wrapper
            /// and EventContextArgs per call.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
            { function(DeletingIncomingEvent.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), new EventContextArgs(args, typedRuleSet)); }
        }

        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            { this.typedRuleSet = typedRuleSet; this.function = function; }
            /// <summary>
            /// Forwards args.Parameters unchanged, along with the same wrapper and context as
            /// Perform in _EventConvertor.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
            { function(DeletingIncomingEvent.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
        }
    }

}
