using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>Global delegate functionality for node kind "MonoParentVertex".</summary>
    public class MonoParentVertexGlobal : __TypedRuleSetGlobal
    {
        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate BeforeChange
        {
            // The subscription goes straight onto the structure's node-kind event. This class
            // keeps no list of its own, so this event only forwards to the structure.
            add
            {
                // Every add wraps the rule in a new convertor. Adding the same rule twice makes
                // two subscriptions, and the rule then runs twice for each change.
                typedRuleSet.Structure.MonoParentVertex.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                // Removal rebuilds the convertor from the same rule set and rule so it can match
                // the one stored on add. Keep this construction the same as in the add accessor.
                typedRuleSet.Structure.MonoParentVertex.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.MonoParentVertex.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.MonoParentVertex.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.MonoParentVertex.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.MonoParentVertex.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being inserted into the structured data set.</summary>
        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.MonoParentVertex.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.MonoParentVertex.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.MonoParentVertex.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.MonoParentVertex.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                // The just-after events take a JustAfterNodeActionDelegate rather than an
                // AfterNodeActionDelegate, but both wrap the same Perform method.
                typedRuleSet.Structure.MonoParentVertex.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.MonoParentVertex.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being inserted into the structured data set.</summary>
        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.MonoParentVertex.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.MonoParentVertex.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.MonoParentVertex.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.MonoParentVertex.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Event-delegate for global rules attached to nodes of type MonoParentVertex.</summary>
        /// <param name="monoParentVertex">The node that is having the event-rule triggered.</param>
        /// <param name="advancedDetails">Additional detail related to the event-rule that has initiated the delegate. (This additional detail is not essential.)</param>
        public delegate void EventDelegate(MonoParentVertex monoParentVertex, EventContextArgs advancedDetails);

        /// <summary>Event-with-parameters-delegate for global rules attached to nodes of type MonoParentVertex.</summary>
        /// <param name="monoParentVertex">The node that is having the event-rule triggered.</param>
        /// <param name="parameters">The parameters being passed to the event.</param>
        /// <param name="advancedDetails">Additional detail related to the event-rule that has initiated the delegate. (This additional detail is not essential.)</param>
        public delegate void EventWithParametersDelegate(MonoParentVertex monoParentVertex, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts a typed rule delegate to the raw node-set delegate shape. Removal builds a fresh
        /// convertor from the same rule set and rule, so both of its fields must match what was
        /// stored when the rule was added, or the matching entry is not found.
        /// </summary>
        private struct _EventConvertor
        {
            /// <summary>
            /// Together with the rule, this field identifies a subscription. Keep both fields and
            /// nothing else here, because any extra state would make a remove convertor differ from
            /// its add convertor.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            private MonoParentVertexGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, MonoParentVertexGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// Runs once for every raw event raised on a MonoParentVertex node. Each call builds a
            /// new typed wrapper and a new EventContextArgs, so subscribers should not expect the
            /// same wrapper instance across events.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The raw node must be a TreeNode, or the cast throws InvalidCastException before
                // the rule runs. VertexNew returns a general vertex, which is then cast down to
                // MonoParentVertex.
                function((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// This has the same shape as the plain convertor, but it also passes args.Parameters
        /// through to the rule.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private MonoParentVertexGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, MonoParentVertexGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// This is read each time a subscription is added or removed, so the structure used is the
        /// one this rule set exposes at that moment.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>Initialises a new instance.</summary>
        /// <param name="typedRuleSet">The typed ruleset that the new <c>MonoParentVertexGlobal</c> will be compliant with.</param>
        public MonoParentVertexGlobal(TypedRuleSet typedRuleSet)
        {
            // A null rule set is not rejected here. It only fails later, when an event accessor
            // reaches typedRuleSet.Structure.
            this.typedRuleSet = typedRuleSet;
        }
    }
}
