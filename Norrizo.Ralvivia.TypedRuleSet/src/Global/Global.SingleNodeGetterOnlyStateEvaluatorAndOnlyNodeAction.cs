/*
 * Turns untyped node-set events on three structure entries into events whose handlers receive
 * typed rule-set objects. Each class holds a TypedRuleSet and defines custom event accessors.
 * Adding a handler wraps it in a private struct whose Perform method fits the node-set delegate
 * shape, then attaches that delegate to the Kind or Property found under typedRuleSet.Structure.
 * When the node set raises the event, Perform casts the untyped Node to a concrete node class,
 * builds the typed object through a factory call, pairs the raw arguments with the rule set in an
 * EventContextArgs and calls the handler. Handlers are stored only on the node-set side; these
 * classes keep no subscriber list of their own.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Exposes eleven events for the SingleNodeGetter entry. Eight of them forward to the Kind at
    /// Structure.SingleNodeGetter, and the three Plural ones forward to the Property at
    /// Structure.SingleNodeGetter__Plural. Every handler receives a SingleNodeGetter built from the
    /// TreeNode that the event reports.
    /// </summary>
    public class SingleNodeGetterGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// The rule set whose Structure is read on every add and remove to find the node-set object
        /// to hook. Each wrapper also receives it so Perform can build typed objects. Only the
        /// constructor sets it, and a null value shows up as a NullReferenceException on the first
        /// subscription, not at construction.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        /// <summary>
        /// Captures one rule set and one typed handler so that a method with the node set's (Node,
        /// NodeSetEventArgs) shape can call that handler. Turning Perform into a delegate boxes
        /// this struct, so each subscription carries its own copy of the pair.
        /// </summary>
        private struct _EventConvertor
        {
                    /// <summary>
                    /// Captured at subscription time and reused on every raise, so events always
                    /// build typed objects against the rule set the subscribing class was created
                    /// with.
                    /// </summary>
                    private TypedRuleSet typedRuleSet;
                    private SingleNodeGetterGlobal.EventDelegate function;
        
                    /// <summary>
                    /// Plain capture of the pair; the handler is not checked for null, so a null
                    /// handler would only fail when the event is raised.
                    /// </summary>
                    public _EventConvertor(TypedRuleSet typedRuleSet, SingleNodeGetterGlobal.EventDelegate function)
                    {
                        this.typedRuleSet = typedRuleSet;
                        this.function = function;
                    }
        
                    /// <summary>
                    /// Runs on each raise of the underlying event. The node is cast to TreeNode, so
                    /// this event must report TreeNode instances; any other node class makes the
                    /// cast fail before the handler runs. An exception thrown by the handler
                    /// propagates out of Perform to whatever raised the node-set event.
                    /// </summary>
                    public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
                    {
                        // SingleNodeGetter.New is called on every raise. EventContextArgs wraps
                        // the raw args together with the rule set, so handlers needing more than
                        // the typed node read it from the second argument.
                        function(global::Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
                    }
                }
        
                /// <summary>
                /// Variant for the parameterized handler shape. It converts the node the same way
                /// and also forwards args.Parameters as the string array placed between the typed
                /// object and the context.
                /// </summary>
                private struct _EventWithParametersConvertor
                {
                    private TypedRuleSet typedRuleSet;
                    private SingleNodeGetterGlobal.EventWithParametersDelegate function;
        
                    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, SingleNodeGetterGlobal.EventWithParametersDelegate function)
                    {
                        this.typedRuleSet = typedRuleSet;
                        this.function = function;
                    }
        
                    public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
                    {
                        // args.Parameters is read at raise time and passed straight through; this
                        // method does not check it for null or emptiness, so the handler must deal
                        // with both.
                        function(global::Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
                    }
                }

        /// <summary>
        /// Handler shape for every event of this class: the typed getter for the affected node,
        /// then the context that wraps the raw event arguments.
        /// </summary>
        public delegate void EventDelegate(SingleNodeGetter singleNodeGetter, EventContextArgs advancedDetails);
        /// <summary>
        /// Parameterized shape consumed by _EventWithParametersConvertor; it adds the node set's
        /// string parameters between the typed object and the context.
        /// </summary>
        public delegate void EventWithParametersDelegate(SingleNodeGetter singleNodeGetter, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Stores the rule set without touching Structure. The structure entries may therefore be
        /// set up after construction, as long as that happens before the first add or remove.
        /// </summary>
        public SingleNodeGetterGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// These accessors keep no backing delegate. add wraps the handler and attaches it to the
        /// Kind's BeforeChange, so when and in what order handlers fire is decided by the node set.
        /// Structure.SingleNodeGetter is cast to Kind on each call, so it must hold a Kind at that
        /// moment.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate BeforeChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            // Removal builds a new wrapper from the same rule set and handler and passes a
            // delegate over it to the node set's remove. Nothing here records the delegate that
            // add created, so matching is left to the node set's delegate comparison.
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Same wiring as BeforeChange, attached to the Kind's BeforeDelete; the handler again
        /// receives a SingleNodeGetter for the affected node.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate BeforeDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Unlike the Kind-backed events, this one casts Structure.SingleNodeGetter__Plural to
        /// Property and hooks its BeforeChange. Handlers still receive a SingleNodeGetter built
        /// from the reported node, so that node must also be a TreeNode.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate BeforeUpdatePlural
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SingleNodeGetter__Plural).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SingleNodeGetter__Plural).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// After events use AfterNodeActionDelegate but the same Perform. That compiles only
        /// because each of the three node-set delegate types accepts Perform's (Node,
        /// NodeSetEventArgs) signature, and handlers see the node in the same typed form either
        /// way.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate AfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Attached to the Kind's AfterInsert; together with AfterChange and AfterDelete it covers
        /// the three After stages for this entry.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate AfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event SingleNodeGetterGlobal.EventDelegate AfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Maps to the Property's OnChange rather than an AfterChange member. It pairs with
        /// BeforeUpdatePlural and JustAfterUpdatePlural on the same Property object.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate AfterUpdatePlural
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SingleNodeGetter__Plural).OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SingleNodeGetter__Plural).OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// JustAfter events use JustAfterNodeActionDelegate. When they fire relative to the After
        /// events is decided by the node set, not here.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate JustAfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event SingleNodeGetterGlobal.EventDelegate JustAfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Last of the Kind-backed events; the add and remove pattern matches the others, with
        /// JustAfterDelete as the target.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate JustAfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SingleNodeGetter).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Third Property-backed event. With BeforeUpdatePlural and AfterUpdatePlural it covers the
        /// before, after and just-after stages for the Plural property.
        /// </summary>
        public event SingleNodeGetterGlobal.EventDelegate JustAfterUpdatePlural
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SingleNodeGetter__Plural).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SingleNodeGetter__Plural).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
    }
    
    /// <summary>
    /// Applies the same adapter pattern to the OnlyStateEvaluator entry, with eight Kind-backed
    /// events and no Property-backed ones. The wrapper casts each reported node to LinkNode instead
    /// of TreeNode.
    /// </summary>
    public class OnlyStateEvaluatorGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Read on every add and remove to reach Structure.OnlyStateEvaluator, and passed into each
        /// wrapper for building typed objects.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        /// <summary>
        /// Same role as the SingleNodeGetter wrapper, but bound to this class's delegate type and
        /// to LinkNode.
        /// </summary>
        private struct _EventConvertor
        {
                    private TypedRuleSet typedRuleSet;
                    private OnlyStateEvaluatorGlobal.EventDelegate function;
        
                    public _EventConvertor(TypedRuleSet typedRuleSet, OnlyStateEvaluatorGlobal.EventDelegate function)
                    {
                        this.typedRuleSet = typedRuleSet;
                        this.function = function;
                    }
        
                    /// <summary>
                    /// Called for every raise of a hooked event. OnlyStateEvaluator.New receives
                    /// the rule set captured at subscription together with the cast node.
                    /// </summary>
                    public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
                    {
                        // The cast to LinkNode means this entry's events must report LinkNode
                        // instances; a node of another class makes the cast fail before the
                        // handler is reached.
                        function(global::Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
                    }
                }
        
                /// <summary>
                /// Parameterized variant for this class. It forwards args.Parameters unchanged
                /// after the typed evaluator and before the context.
                /// </summary>
                private struct _EventWithParametersConvertor
                {
                    private TypedRuleSet typedRuleSet;
                    private OnlyStateEvaluatorGlobal.EventWithParametersDelegate function;
        
                    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, OnlyStateEvaluatorGlobal.EventWithParametersDelegate function)
                    {
                        this.typedRuleSet = typedRuleSet;
                        this.function = function;
                    }
        
                    public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
                    {
                        function(global::Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
                    }
                }

        /// <summary>
        /// Handler shape for every event of this class: the typed evaluator for the affected node,
        /// then the context wrapping the raw event arguments.
        /// </summary>
        public delegate void EventDelegate(OnlyStateEvaluator onlyStateEvaluator, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(OnlyStateEvaluator onlyStateEvaluator, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Keeps the rule set only; Structure.OnlyStateEvaluator is looked up later, at each add or
        /// remove.
        /// </summary>
        public OnlyStateEvaluatorGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// Casts Structure.OnlyStateEvaluator to Kind on each add and remove, then hooks the Kind's
        /// BeforeChange through a freshly built wrapper.
        /// </summary>
        public event OnlyStateEvaluatorGlobal.EventDelegate BeforeChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            // Builds a new wrapper with the same rule set and handler and hands its delegate to
            // the Kind's remove; no link to the add-time delegate is kept here.
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyStateEvaluatorGlobal.EventDelegate BeforeDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// After events reuse the same Perform through AfterNodeActionDelegate, so handlers receive
        /// the same typed evaluator as for the Before events.
        /// </summary>
        public event OnlyStateEvaluatorGlobal.EventDelegate AfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyStateEvaluatorGlobal.EventDelegate AfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyStateEvaluatorGlobal.EventDelegate AfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// JustAfter events follow the same wiring through JustAfterNodeActionDelegate, with no
        /// Property-backed counterpart in this class.
        /// </summary>
        public event OnlyStateEvaluatorGlobal.EventDelegate JustAfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyStateEvaluatorGlobal.EventDelegate JustAfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Final event of this class; like the others it stores nothing locally and relies on the
        /// Kind to keep and raise the handler.
        /// </summary>
        public event OnlyStateEvaluatorGlobal.EventDelegate JustAfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyStateEvaluator).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
    }
    
    /// <summary>
    /// Applies the same adapter pattern to the OnlyNodeAction entry with eight Kind-backed events.
    /// Here the typed object comes from a general factory on _InterfaceManager rather than a New
    /// method on the target type, so its result is cast.
    /// </summary>
    public class OnlyNodeActionGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Read on every add and remove to reach Structure.OnlyNodeAction, and given to each
        /// wrapper so the factory can build typed objects.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        private struct _EventConvertor
        {
                    private TypedRuleSet typedRuleSet;
                    private OnlyNodeActionGlobal.EventDelegate function;
        
                    public _EventConvertor(TypedRuleSet typedRuleSet, OnlyNodeActionGlobal.EventDelegate function)
                    {
                        this.typedRuleSet = typedRuleSet;
                        this.function = function;
                    }
        
                    /// <summary>
                    /// Runs on each raise. Two conversions happen before the handler: the node to
                    /// OnlyNode, and the factory's result to OnlyNodeAction. The handler runs only
                    /// if both succeed.
                    /// </summary>
                    public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
                    {
                        // TypedNodeActionNew takes the rule set and the OnlyNode and returns a
                        // more general type. The explicit conversion to OnlyNodeAction is what
                        // lets this class's delegate accept it.
                        function((OnlyNodeAction)global::Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.TypedNodeActionNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
                    }
                }
        
                /// <summary>
                /// Parameterized variant for this class. It performs the same two conversions and
                /// passes args.Parameters through unchanged.
                /// </summary>
                private struct _EventWithParametersConvertor
                {
                    private TypedRuleSet typedRuleSet;
                    private OnlyNodeActionGlobal.EventWithParametersDelegate function;
        
                    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, OnlyNodeActionGlobal.EventWithParametersDelegate function)
                    {
                        this.typedRuleSet = typedRuleSet;
                        this.function = function;
                    }
        
                    public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
                    {
                        function((OnlyNodeAction)global::Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.TypedNodeActionNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
                    }
                }

        /// <summary>
        /// Handler shape for every event of this class: the typed node action for the affected
        /// node, then the context wrapping the raw event arguments.
        /// </summary>
        public delegate void EventDelegate(OnlyNodeAction onlyNodeAction, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(OnlyNodeAction onlyNodeAction, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Keeps the rule set only; Structure.OnlyNodeAction is resolved and cast to Kind at each
        /// add or remove.
        /// </summary>
        public OnlyNodeActionGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// Hooks the Kind's BeforeChange through a new _EventConvertor, so every raise goes through
        /// the factory and both conversions before reaching the handler.
        /// </summary>
        public event OnlyNodeActionGlobal.EventDelegate BeforeChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            // As in the other classes, removal rebuilds a wrapper from the same pair and leaves
            // matching to the Kind's delegate removal.
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyNodeActionGlobal.EventDelegate BeforeDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// After events reuse the same Perform through AfterNodeActionDelegate, so handlers receive
        /// the same typed node action as for the Before events.
        /// </summary>
        public event OnlyNodeActionGlobal.EventDelegate AfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyNodeActionGlobal.EventDelegate AfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyNodeActionGlobal.EventDelegate AfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// JustAfter events use JustAfterNodeActionDelegate; as in the other two classes, their
        /// timing relative to the After events is set by the node set.
        /// </summary>
        public event OnlyNodeActionGlobal.EventDelegate JustAfterChange
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        public event OnlyNodeActionGlobal.EventDelegate JustAfterInsert
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>
        /// Final event of the file; like the others it forwards both accessors to the Kind and
        /// stores nothing in this class.
        /// </summary>
        public event OnlyNodeActionGlobal.EventDelegate JustAfterDelete
        {
            add
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.OnlyNodeAction).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
            }
        }
    }
}
