/*
 * Lets callers subscribe typed handlers to the insert, change and delete events of the rule set's
 * tree edge kind. Each accessor wraps the handler in a converter struct whose Perform matches the
 * node set's event signature. When the event fires, Perform rebuilds the raw node as a TreeEdge
 * through _InterfaceManager and wraps the raw arguments in an EventContextArgs. There are no named
 * cached entries and no code update events here.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class TreeEdgeGlobal : __TypedRuleSetGlobal

    {
        /// <summary>
        /// Set once by the constructor. It is used to reach Structure.TreeEdge when subscribing,
        /// and by each converter to build typed edges and contexts.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public TreeEdgeGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Handlers receive the edge already typed and the context built from the raw node set
        /// arguments.
        /// </summary>
        public delegate void EventDelegate(TreeEdge treeEdge, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(TreeEdge treeEdge, string[] parameters, EventContextArgs advancedDetails);
   
        /// <summary>
        /// Every accessor here casts Structure.TreeEdge to the WritableNodeSet Kind and subscribes
        /// a fresh converter's Perform, so the caller's handler is never attached to the node set
        /// directly.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).BeforeChange  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).BeforeChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate BeforeDelete
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).BeforeDelete  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).BeforeDelete  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate AfterChange
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).AfterChange  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).AfterChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate AfterInsert
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).AfterInsert  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).AfterInsert  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate AfterDelete
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).AfterDelete  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).AfterDelete  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterChange
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).JustAfterChange  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).JustAfterChange  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate JustAfterInsert
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).JustAfterInsert  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).JustAfterInsert  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        
        public event EventDelegate JustAfterDelete
        {
            add { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).JustAfterDelete  += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { ((Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeEdge).JustAfterDelete  -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Captures the rule set and the handler so that Perform can stand in as the node set
        /// handler. A new instance is made for each accessor call.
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
                // Unlike in TextAlignmentGlobal, the node is cast to OnlyNode and passed to
                // _InterfaceManager.TypedEdgeNew, whose result is then cast to TreeEdge. Either
                // cast throws InvalidCastException if the raised node or the built edge has
                // another type.
                function((TreeEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, (Ralvivia.WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        };

        /// <summary>
        /// Variant for EventWithParametersDelegate handlers. It builds the edge the same way as
        /// _EventConvertor and also forwards args.Parameters before the context.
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
                function((TreeEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, (Ralvivia.WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        };
    }
}
