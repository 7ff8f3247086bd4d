using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>Global delegate functionality for node kind "IpAddress".</summary>
    public class IpAddressGlobal : __TypedRuleSetGlobal
    {
        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate BeforeChange
        {
            // Subscriptions live only on the structure's IpAddress event. This class only forwards
            // adds and removes to it.
            add
            {
                // Each add wraps the rule in a new convertor. Adding one rule twice registers it
                // twice, and it then runs twice for each event.
                typedRuleSet.Structure.IpAddress.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                // The convertor built on remove must match the one built on add, which means the
                // same rule set and the same rule.
                typedRuleSet.Structure.IpAddress.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.IpAddress.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate BeforeUpdateValue
        {
            // This accessor forwards to the IpAddress__Value kind. A subscriber here does not see
            // changes that are raised only on IpAddress nodes, and BeforeChange does not see value
            // updates.
            add
            {
                // Value updates are raised on the separate IpAddress__Value node kind, not on
                // IpAddress itself. That is why this event hooks BeforeChange on that kind rather
                // than on IpAddress.
                typedRuleSet.Structure.IpAddress__Value.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress__Value.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.IpAddress.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being inserted into the structured data set.</summary>
        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.IpAddress.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.IpAddress.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate AfterUpdateValue
        {
            add
            {
                // The after-update event for values is the IpAddress__Value kind's OnChange event,
                // not an AfterChange event. It still takes an AfterNodeActionDelegate.
                typedRuleSet.Structure.IpAddress__Value.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress__Value.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.IpAddress.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being inserted into the structured data set.</summary>
        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.IpAddress.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being deleted by the structured data set.</summary>
        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.IpAddress.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Permits a new event delegate to be associated with this kind of node being changed by the structured data set.</summary>
        public event EventDelegate JustAfterUpdateValue
        {
            add
            {
                // The just-after value update comes from JustAfterChange on the IpAddress__Value
                // kind.
                typedRuleSet.Structure.IpAddress__Value.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.IpAddress__Value.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>Event-delegate for global rules attached to nodes of type IpAddress.</summary>
        /// <param name="ipAddress">The node that is having the event-rule triggered.</param>
        /// <param name="advancedDetails">Additional detail related to the event-rule that has initiated the delegate. (This additional detail is not essential.)</param>
        public delegate void EventDelegate(IpAddress ipAddress, EventContextArgs advancedDetails);

        /// <summary>Event-with-parameters-delegate for global rules attached to nodes of type IpAddress.</summary>
        /// <param name="ipAddress">The node that is having the event-rule triggered.</param>
        /// <param name="parameters">The parameters being passed to the event.</param>
        /// <param name="advancedDetails">Additional detail related to the event-rule that has initiated the delegate. (This additional detail is not essential.)</param>
        public delegate void EventWithParametersDelegate(IpAddress ipAddress, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Removal finds the entry stored by add by building an identical convertor, so this
        /// struct's fields must hold only the rule set and the rule.
        /// </summary>
        private struct _EventConvertor
        {
            /// <summary>
            /// The rule set and the rule together identify the subscription in the structure's
            /// event.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            private IpAddressGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, IpAddressGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// Shared by all nine IpAddress events, including the value-update events, so the rule
            /// cannot tell from the node which timing or kind fired. EventContextArgs carries the
            /// raw event args for that.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The raw node is cast to TreeNode for both IpAddress events and IpAddress__Value
                // events, so nodes of the value kind must also be TreeNodes. A different node type
                // throws InvalidCastException.
                function(IpAddress.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// This matches the plain convertor but also passes the event's Parameters array to the
        /// rule.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private IpAddressGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, IpAddressGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// This has the same TreeNode cast and the same per-call wrapper creation as the plain
            /// convertor.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(IpAddress.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Read on every add or remove to reach the structure's IpAddress and IpAddress__Value
        /// events.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>Initialises a new instance.</summary>
        /// <param name="typedRuleSet">The typed ruleset that the new <c>IpAddressGlobal</c> will be compliant with.</param>
        public IpAddressGlobal(TypedRuleSet typedRuleSet)
        {
            // A null rule set is accepted here and fails only on the first add or remove.
            this.typedRuleSet = typedRuleSet;
        }
    }
}
