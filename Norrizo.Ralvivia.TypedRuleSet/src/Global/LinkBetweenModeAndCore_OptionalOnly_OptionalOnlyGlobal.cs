using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>Global delegate functionality for node kind "LinkBetweenModeAndCore_OptionalOnly_OptionalOnly".</summary>
    public class LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyGlobal : __TypedRuleSetGlobal
    {
        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate BeforeChange
        {
            // This hooks directly into the structure's event for this link kind. This class holds
            // no subscriber list of its own.
            add
            {
                // Each add creates a new convertor, so registering one rule twice gives two
                // independent subscriptions to this link kind's event.
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                // The convertor built here must equal the one built on add, which means the same
                // rule set and the same rule. Otherwise the remove call does not find the entry it
                // is meant to detach.
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being inserted into the structured data set.</summary>
        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                // The just-after events need a JustAfterNodeActionDelegate, but the same convertor
                // Perform method is used for every timing.
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being inserted into the structured data set.</summary>
        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Event-delegate for global rules attached to nodes of type LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.</summary>
        /// <param name="linkBetweenModeAndCore_OptionalOnly_OptionalOnly">The node that is having the event-rule triggered.</param>
        /// <param name="advancedDetails">Additional detail related to the event-rule that has initiated the delegate. (This additional detail is not essential.)</param>
        public delegate void EventDelegate(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly linkBetweenModeAndCore_OptionalOnly_OptionalOnly, EventContextArgs advancedDetails);

        /// <summary>Event-with-parameters-delegate for global rules attached to nodes of type LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.</summary>
        /// <param name="linkBetweenModeAndCore_OptionalOnly_OptionalOnly">The node that is having the event-rule triggered.</param>
        /// <param name="parameters">The parameters being passed to the event.</param>
        /// <param name="advancedDetails">Additional detail related to the event-rule that has initiated the delegate. (This additional detail is not essential.)</param>
        public delegate void EventWithParametersDelegate(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly linkBetweenModeAndCore_OptionalOnly_OptionalOnly, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts a typed rule for this link kind to the raw node-set delegate. A remove call
        /// builds an identical convertor to find the entry stored by add, so the field values must
        /// stay the same between the two calls.
        /// </summary>
        private struct _EventConvertor
        {
            /// <summary>
            /// The rule set and the rule are this convertor's only state, and together they
            /// identify the subscription when it is removed.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            private LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// Runs on every raw event for this link kind. It builds a fresh typed wrapper and a
            /// fresh context for each call.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Link kinds arrive as LinkNode, not TreeNode. Any other node type makes this cast
                // throw InvalidCastException before the rule is called. The wrapper comes from the
                // link type's own New factory.
                function(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// This matches the plain convertor but also forwards the event's Parameters array to the
        /// rule.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// The raw node must be a LinkNode here as well.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// The structure's events are reached through this field when a subscription is added or
        /// removed, not when the instance is constructed.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>Initialises a new instance.</summary>
        /// <param name="typedRuleSet">The typed ruleset that the new <c>LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyGlobal</c> will be compliant with.</param>
        public LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyGlobal(TypedRuleSet typedRuleSet)
        {
            // This is stored without a null check, so a null value only surfaces on the first add
            // or remove.
            this.typedRuleSet = typedRuleSet;
        }
    }
}
