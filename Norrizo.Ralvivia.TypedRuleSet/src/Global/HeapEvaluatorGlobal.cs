/*
 * Exposes the heap-evaluator change events of a typed rule set in typed form, passing
 * HeapEvaluator wrappers to subscribers. Each public event forwards its add and remove to the
 * event of the same name on typedRuleSet.Structure.HeapEvaluator, wrapping the handler in an
 * _EventConvertor first. When the event fires, Perform casts the node to LinkNode, wraps it with
 * HeapEvaluator.New and adds an EventContextArgs built from the raw arguments. Unlike the
 * data-supervisor version, no name-change events are exposed here.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class HeapEvaluatorGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Handler signature seen by subscribers: the HeapEvaluator wrapper of the affected node
        /// and the context built from the raw event arguments.
        /// </summary>
        public delegate void EventDelegate (HeapEvaluator heapEvaluator, EventContextArgs advancedDetails);
        /// <summary>
        /// Variant that also receives the raw event's string parameters.
        /// </summary>
        public delegate void EventWithParametersDelegate (HeapEvaluator heapEvaluator, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapter that stores the rule set and the typed handler, so that its Perform fits the raw
        /// (Node, NodeSetEventArgs) event shape.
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
                // The node must be a LinkNode. Any other node type makes the cast throw
                // InvalidCastException before the handler runs.
                function(HeapEvaluator.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Same adaptation for EventWithParametersDelegate handlers.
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
                // args.Parameters is passed through unchanged, between the wrapped node and the
                // context arguments.
                function(HeapEvaluator.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Rule set whose Structure.HeapEvaluator supplies the raw events. It is dereferenced on
        /// each add and remove.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public HeapEvaluatorGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

        /// <summary>
        /// add attaches the wrapped handler's Perform to the raw event. remove builds a fresh
        /// convertor from the same values and subtracts its Perform. Every event in this class uses
        /// this pattern.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.HeapEvaluator.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.HeapEvaluator.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.HeapEvaluator.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.HeapEvaluator.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.HeapEvaluator.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// The JustAfter events forward to raw events of the same name, like the Before and After
        /// ones.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.HeapEvaluator.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.HeapEvaluator.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.HeapEvaluator.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.HeapEvaluator.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
    }
}
