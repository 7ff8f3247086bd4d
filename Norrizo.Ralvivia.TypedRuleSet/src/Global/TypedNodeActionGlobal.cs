/*
 * Exposes node-action events for a typed rule set by forwarding each subscription to the matching
 * event on typedRuleSet.Structure.TypedNodeAction. Each add wraps the caller's handler in a small
 * convertor struct whose Perform method fits the underlying (Node, NodeSetEventArgs) signature.
 * When the underlying event fires, Perform turns the raw node into a TypedNodeAction and wraps the
 * raw arguments in an EventContextArgs bound to the same rule set, then calls the handler. No
 * handler list is kept here; all subscription state lives in the underlying events.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class TypedNodeActionGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
		/// Constructor
		/// </summary>
        public TypedNodeActionGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Set once by the constructor; every event accessor and convertor reads its Structure, so
        /// it must not be null when subscribing.
        /// </summary>
        TypedRuleSet typedRuleSet;

        /// <summary>
        /// Event Delegate
        /// </summary>
        public delegate void EventDelegate(TypedNodeAction typedNodeAction, EventContextArgs advancedDetails);

        /// <summary>
        /// Each accessor builds a fresh convertor around the handler and attaches or detaches that
        /// convertor's Perform on the matching underlying event.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.TypedNodeAction.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Holds the rule set and the caller's handler, so the bound Perform delegate carries
        /// everything needed to translate one raw event call.
        /// </summary>
        struct _EventConvertor
        {
            TypedRuleSet typedRuleSet;
            EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The cast throws InvalidCastException if the raised node is not an OnlyNode; the
                // handler then gets a TypedNodeAction built by _InterfaceManager plus an
                // EventContextArgs wrapping the raw args.
                function(_InterfaceManager.TypedNodeActionNew(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.TypedNodeAction.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.TypedNodeAction.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.TypedNodeAction.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.TypedNodeAction.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.TypedNodeAction.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.TypedNodeAction.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.TypedNodeAction.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.TypedNodeAction.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Event Delegate
        /// </summary>
        public delegate void EventWithParametersDelegate(TypedNodeAction typedNodeAction, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Works like _EventConvertor, but for handlers that also take the string parameters
        /// carried by the raw event arguments.
        /// </summary>
        struct _EventWithParametersConvertor
        {
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is handed to the handler as is, between the typed node action
                // and the wrapped context.
                function(_InterfaceManager.TypedNodeActionNew(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
