/*
 * Exposes the node-set events of the rule set's auto-increment tree kind as events whose handlers
 * receive a typed AutoIncrementTreeKind instead of a raw node. Each add or remove accessor wraps
 * the caller's delegate in a small convertor struct that holds the rule set and the delegate. It
 * then attaches the convertor's Perform to the matching event on
 * typedRuleSet.Structure.AutoIncrementTreeKind, cast to WritableNodeSet.Kind. When the node set
 * raises the event, Perform converts the node and the arguments and calls the caller's handler.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class AutoIncrementTreeKindGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Pairs a typed handler with the rule set it needs for the conversion, so Perform matches
        /// the untyped node-set handler signature.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private AutoIncrementTreeKindGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
            {
                // The cast to TreeNode throws InvalidCastException if the raised node is not a
                // tree node; KindNew builds the typed wrapper from that node within this rule set.
                function((AutoIncrementTreeKind)_InterfaceManager.KindNew(this.typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
            }
        }
        
        /// <summary>
        /// Works like _EventConvertor, but also passes the event's Parameters array to the handler
        /// as its own argument.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private AutoIncrementTreeKindGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is handed on as it is, and the same args are also wrapped in
                // EventContextArgs.
                function((AutoIncrementTreeKind)_InterfaceManager.KindNew(this.typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>
        /// Every accessor reads Structure from this rule set at call time, so the kind subscribed
        /// to is the one current when add or remove runs.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public AutoIncrementTreeKindGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        public delegate void EventDelegate(AutoIncrementTreeKind autoIncrementTreeKind, EventContextArgs advancedDetails);
        /// <summary>
        /// Same as EventDelegate, with the event's string parameters passed before the context.
        /// </summary>
        public delegate void EventWithParametersDelegate(AutoIncrementTreeKind autoIncrementTreeKind, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Raised through the underlying kind's BeforeChange; the handler gets the node as
        /// AutoIncrementTreeKind.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
            // Removal wraps the handler in a new convertor in the same way add does, then
            // unsubscribes that convertor's Perform.
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).BeforeChange-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
        public event EventDelegate BeforeDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).BeforeDelete-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).AfterChange-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).AfterInsert-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).AfterDelete-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// The Just... events forward to the kind's events of the same name, converted the same way
        /// as the Before and After events above.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).JustAfterChange-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterInsert
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).JustAfterInsert-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterDelete
        {
            add { ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
            remove{ ((WritableNodeSet.Kind)typedRuleSet.Structure.AutoIncrementTreeKind).JustAfterDelete-=new _EventConvertor(this.typedRuleSet, value).Perform; }
        }
    }
}
