/*
 * Exposes the change notifications of a typed rule set's tree GUI vertex kind as events whose
 * handlers receive TreeGuiVertex wrappers instead of raw nodes. Each add or remove accessor
 * reaches the kind through the stored rule set's Structure, casts it to WritableNodeSet.Kind, and
 * forwards the handler wrapped in a converter struct. When the kind raises an event, the
 * converter's Perform turns the raw node into a TreeGuiVertex and the raw arguments into
 * EventContextArgs, then calls the subscriber. The rule set given to the constructor is the only
 * shared state and is read on every subscription and every raised event.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class TreeGuiVertexGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Source of the kind being subscribed to, and the rule set each converter hands to the
        /// wrappers it builds; the constructor does not check it, so a null only fails with a
        /// NullReferenceException at the first add or remove.
        /// </summary>
        TypedRuleSet typedRuleSet;
        public TreeGuiVertexGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// The kind is looked up again on every add and remove rather than cached, so the handler
        /// attaches to whatever Structure.TreeGuiVertex is at that moment; if that object is not a
        /// WritableNodeSet.Kind, the cast throws InvalidCastException and nothing is attached.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        /// <summary>
        /// Before events take a BeforeNodeActionDelegate, but the same Perform method is bound, so
        /// the subscriber sees the same wrapper and context shape as for the after events.
        /// </summary>
        public event EventDelegate BeforeDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        public event EventDelegate AfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        public event EventDelegate AfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        public event EventDelegate AfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        /// <summary>
        /// JustAfter events use a third delegate type; Perform binds to it as well, so all three
        /// delegate types are compatible with its Node and NodeSetEventArgs parameters.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        public event EventDelegate JustAfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        public event EventDelegate JustAfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.TreeGuiVertex).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        /// <summary>
        /// Signature every subscriber of these events must have: the affected vertex, already
        /// wrapped, plus a context built from the raw arguments and this rule set.
        /// </summary>
        public delegate void EventDelegate(TreeGuiVertex treeGuiVertex, EventContextArgs advancedDetails);
        /// <summary>
        /// Holds one subscriber and the rule set; binding its Perform method to a delegate boxes a
        /// copy of the struct, which then serves as the delegate's target.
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
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            {
                // The cast throws InvalidCastException if the kind reports a node that is not a
                // TreeNode; a new EventContextArgs is made for each raise, so handlers never share
                // one context object.
                this.function(TreeGuiVertex.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>
        /// Counterpart of _EventConvertor for handlers that also need the string parameters carried
        /// on the raw event arguments.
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
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
            {
                // Arguments reach the subscriber in the order vertex, parameters, context, with
                // args.Parameters passed on as it is.
                this.function(TreeGuiVertex.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
            }
        }
        public delegate void EventWithParametersDelegate(TreeGuiVertex treeGuiVertex, string[] parameters, EventContextArgs advancedDetails);
    }
}
