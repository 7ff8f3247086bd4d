/*
 * Exposes a typed rule set's text alignment entries as cached, named properties, and lets callers
 * subscribe typed handlers to the change events of the underlying text alignment kind. Each named
 * property looks up its entry by name through the rule set and then keeps it. Each event accessor
 * wraps the caller's handler in a small converter struct whose Perform method matches the node
 * set's event signature. When the node set raises the event, Perform turns the raw node and
 * arguments into a TextAlignment and an EventContextArgs before calling the handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class TextAlignmentGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Set once by the constructor and shared by the name lookups and by every converter the
        /// events create. It supplies both the lookup by name and the Structure whose events are
        /// hooked.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public TextAlignmentGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
    
        /// <summary>
        /// Cache for Default; it stays null until the first read of the property.
        /// </summary>
        private TextAlignment _Default;
        public TextAlignment Default
        {
            get
            {
                // The lookup runs only while the cache is null, so an entry that is found is
                // fetched once and reused on later reads. If the lookup yields null, the next read
                // tries again. Left, Right and Center follow the same pattern, each with its own
                // cache field and name string.
                if (_Default == null)
                    _Default = typedRuleSet.TextAlignment("Default");
                    
                return _Default;
            }
        }
    
        private TextAlignment _Left;
        public TextAlignment Left
        {
            get
            {
                if (_Left == null)
                    _Left = typedRuleSet.TextAlignment("Left");
                    
                return _Left;
            }
        }
    
        private TextAlignment _Right;
        public TextAlignment Right
        {
            get
            {
                if (_Right == null)
                    _Right = typedRuleSet.TextAlignment("Right");
                    
                return _Right;
            }
        }
    
        private TextAlignment _Center;
        public TextAlignment Center
        {
            get
            {
                if (_Center == null)
                    _Center = typedRuleSet.TextAlignment("Center");
                    
                return _Center;
            }
        }

        /// <summary>
        /// Signature given to subscribers: the affected entry already wrapped as a TextAlignment,
        /// plus the event context built from the raw node set arguments.
        /// </summary>
        public delegate void EventDelegate(TextAlignment textAlignment, EventContextArgs advancedDetails);
        /// <summary>
        /// Same as EventDelegate, with the string parameters carried by the raw event arguments
        /// passed before the context.
        /// </summary>
        public delegate void EventWithParametersDelegate(TextAlignment textAlignment, string[] parameters, EventContextArgs advancedDetails);
   
        /// <summary>
        /// Each subscription gives the underlying event a new converter's Perform, so the caller's
        /// handler never sits on the node set directly and always receives typed arguments.
        /// Structure.TextAlignment is cast to the WritableNodeSet Kind to reach this event.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).BeforeChange  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).BeforeChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate BeforeDelete
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).BeforeDelete  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).BeforeDelete  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        /// <summary>
        /// The three UpdateCode events map onto the key change events, which are reached on
        /// Structure.TextAlignment without the Kind cast.
        /// </summary>
        public event EventDelegate BeforeUpdateCode
        {
            add { typedRuleSet.Structure.TextAlignment.BeforeKeyChange  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TextAlignment.BeforeKeyChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate AfterChange
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).AfterChange  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).AfterChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate AfterInsert
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).AfterInsert  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).AfterInsert  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate AfterDelete
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).AfterDelete  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).AfterDelete  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        /// <summary>
        /// Bound to OnKeyChange rather than to an event named with After, unlike the other After
        /// events.
        /// </summary>
        public event EventDelegate AfterUpdateCode
        {
            add { typedRuleSet.Structure.TextAlignment.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TextAlignment.OnKeyChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterChange
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).JustAfterChange  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).JustAfterChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate JustAfterInsert
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).JustAfterInsert  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).JustAfterInsert  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate JustAfterDelete
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).JustAfterDelete  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TextAlignment).JustAfterDelete  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate JustAfterUpdateCode
        {
            add { typedRuleSet.Structure.TextAlignment.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TextAlignment.JustAfterKeyChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Adapter that captures the rule set and the caller's handler so that its Perform can act
        /// as a node set event handler. Being a struct, it gets a separate instance from each
        /// accessor call.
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
            
            public void Perform(Ralvivia.WritableNodeSet.Node updatedNode, Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            {
                // The raw node is cast to TreeNode before wrapping, so an event raised with any
                // other node type throws InvalidCastException here, before the handler runs.
                function(TextAlignment.New(typedRuleSet, (Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        };

        /// <summary>
        /// Variant for EventWithParametersDelegate handlers. It builds the same typed entry and
        /// context as _EventConvertor and also forwards args.Parameters.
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
            
            public void Perform(Ralvivia.WritableNodeSet.Node updatedNode, Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            {
                // Parameters is passed as the args hold it, with no copy or null check, so the
                // handler sees whatever the raising side supplied.
                function(TextAlignment.New(typedRuleSet, (Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        };
    }
}
