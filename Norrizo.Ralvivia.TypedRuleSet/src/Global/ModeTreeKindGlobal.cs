/*
 * Bridges the writable node set's ModeTreeKind events to handlers that take a typed ModeTreeKind
 * and an EventContextArgs. An add or remove on any event takes the kind from the stored rule set's
 * Structure, casts it to WritableNodeSet.Kind, and passes along the Perform method of a convertor
 * struct wrapping the handler. On each raised event Perform casts the node to TreeNode, builds a
 * ModeTreeKind with ModeTreeKind.New, wraps the raw arguments with the rule set, and calls the
 * handler. Only the rule set is kept between calls.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class ModeTreeKindGlobal: __TypedRuleSetGlobal
    {
        /// <summary>
        /// Source of the kind for every accessor and the context given to each typed wrapper;
        /// written only by the constructor.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        /// Performs no null check; a null rule set leads to a NullReferenceException at the first
        /// subscription, when Structure is accessed.
        /// </summary>
        public ModeTreeKindGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet= typedRuleSet;
        }

        /// <summary>
        /// Every event below repeats this form, differing only in which event of the kind it
        /// forwards to.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            // The kind stores the convertor's Perform, so it never holds the typed handler
            // directly.
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            // A second convertor is created from the same rule set and handler and its Perform is
            // removed; nothing from the add call is retained.
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeDelete
        {
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterChange
        {
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterChange
        {
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeTreeKind).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }


        /// <summary>
        /// Holds the rule set and typed handler so that Perform fits the kind's event signature of
        /// a Node and NodeSetEventArgs.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function    = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // A new ModeTreeKind and a new EventContextArgs are built on every firing. The
                // cast throws InvalidCastException when the node is not a TreeNode.
                function(ModeTreeKind.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }
        
        /// <summary>
        /// Like _EventConvertor, but also forwards the parameter strings from the event arguments.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function    = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is forwarded unchanged, without a copy or a null check.
                function(ModeTreeKind.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
        
        public delegate void EventDelegate(ModeTreeKind modeTreeKind, EventContextArgs advancedDetails);

        /// <summary>
        /// Handler form that receives the event's parameter strings in addition to the typed kind
        /// and context.
        /// </summary>
        public delegate void EventWithParametersDelegate(ModeTreeKind modeTreeKind, string[] parameters, EventContextArgs advancedDetails);
    }
}
