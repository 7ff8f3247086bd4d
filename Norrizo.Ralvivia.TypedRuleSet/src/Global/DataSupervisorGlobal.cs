/*
 * Exposes the data-supervisor change events of a typed rule set in typed form, so that subscribers
 * get a DataSupervisor wrapper instead of a raw node. Each public event has custom add and remove
 * accessors that forward to the matching event on typedRuleSet.Structure.DataSupervisor. Each
 * handler is first wrapped in an _EventConvertor that stores the rule set and the handler. When
 * the underlying event fires, the convertor's Perform casts the node to TreeNode, wraps it with
 * DataSupervisor.New and packs the raw arguments into an EventContextArgs.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class DataSupervisorGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Handler signature seen by subscribers: the typed wrapper of the changed node, plus an
        /// EventContextArgs built from the raw event arguments and the rule set.
        /// </summary>
        public delegate void EventDelegate (DataSupervisor dataSupervisor, EventContextArgs advancedDetails);
        /// <summary>
        /// Variant signature that also receives the string parameters carried by the raw
        /// NodeSetEventArgs.
        /// </summary>
        public delegate void EventWithParametersDelegate (DataSupervisor dataSupervisor, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapter that captures a rule set and a typed handler, so that its Perform method matches
        /// the raw (Node, NodeSetEventArgs) event shape of the structure's supervisor.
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
                // The cast to TreeNode throws InvalidCastException if the event reports a node of
                // any other kind. The handler is invoked synchronously with the wrapped node.
                function(DataSupervisor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Same adaptation as _EventConvertor, for handlers of the EventWithParametersDelegate
        /// shape.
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
                // args.Parameters is handed over as it stands, so the handler sees whatever array
                // the raw event carries, including null.
                function(DataSupervisor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Rule set whose Structure.DataSupervisor holds the raw events. It is read on every add
        /// and remove, so the rule set must be set up before anyone subscribes.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public DataSupervisorGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

        /// <summary>
        /// On add, the handler is wrapped and its Perform is attached to the raw event. On remove,
        /// a new convertor is built from the same rule set and handler, and its Perform is
        /// subtracted from the raw event. Every event below follows this pattern.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.DataSupervisor.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.DataSupervisor.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// The public name differs from the raw one: BeforeUpdateName forwards to BeforeKeyChange.
        /// </summary>
        public event EventDelegate BeforeUpdateName
        {
            add { typedRuleSet.Structure.DataSupervisor.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.DataSupervisor.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.DataSupervisor.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.DataSupervisor.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// AfterUpdateName forwards to the raw OnKeyChange event, not to an event called
        /// AfterKeyChange.
        /// </summary>
        public event EventDelegate AfterUpdateName
        {
            add { typedRuleSet.Structure.DataSupervisor.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.DataSupervisor.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.DataSupervisor.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.DataSupervisor.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// JustAfterUpdateName forwards to JustAfterKeyChange, the last of the key-change events
        /// exposed here.
        /// </summary>
        public event EventDelegate JustAfterUpdateName
        {
            add { typedRuleSet.Structure.DataSupervisor.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.DataSupervisor.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
    }
}
