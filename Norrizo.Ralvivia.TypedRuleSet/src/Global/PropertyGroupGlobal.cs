/*
 * Exposes typed events for PropertyGroup nodes by forwarding subscriptions to the matching untyped
 * events on the rule set's Structure.PropertyGroup source. Each accessor wraps the handler in a
 * fresh _EventConvertor whose Perform casts the raw Node to LinkNode, wraps it with
 * PropertyGroup.New and pairs the event args with the rule set before calling the handler. Events
 * come in Before, After and JustAfter phases; unlike OutgoingNodeActionGlobal there are no events
 * for updates of a referenced node.
 */
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    /// <summary>
    ///   Static events for  all objects of the Kind type
    /// </summary>
    public class PropertyGroupGlobal : __TypedRuleSetGlobal {

        /// <summary>
        /// Captured once; every accessor reaches Structure through it, so it must be non-null
        /// before the first handler is attached.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        ///   Instantiate a new <see cref = "PropertyGroupGlobal" /> instance
        /// </summary>
        /// <param name = "typedRuleSet">
        ///   The typed rule set this object belongs to
        /// </param>
        public PropertyGroupGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Occurs prior to a node being modified.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                // Before events take BeforeNodeActionDelegate; the convertor's Perform is reused
                // unchanged for the AfterNodeActionDelegate and JustAfterNodeActionDelegate types
                // below.
                typedRuleSet.Structure.PropertyGroup.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                // A new convertor around the same handler is built for removal, and it targets the
                // same PropertyGroup.BeforeChange event that add used.
                typedRuleSet.Structure.PropertyGroup.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs prior to a node being deleted.
        /// </summary>
        public event EventDelegate BeforeDelete {
            add {
                // Only Before hooks for change and delete exist; inserts can be observed only in
                // the After and JustAfter phases.
                typedRuleSet.Structure.PropertyGroup.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.PropertyGroup.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }

        /// <summary>
        /// Occurs after a node has been modified.
        /// </summary>
        public event EventDelegate AfterChange {
            add {
                // After and JustAfter events are separate lists on the source with different
                // delegate types, so a handler on AfterChange is not called through
                // JustAfterChange.
                typedRuleSet.Structure.PropertyGroup.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.PropertyGroup.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a new node has been inserted
        /// </summary>
        public event EventDelegate AfterInsert {
            add {
                typedRuleSet.Structure.PropertyGroup.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.PropertyGroup.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a node was deleted.
        /// </summary>
        public event EventDelegate AfterDelete {
            add {
                typedRuleSet.Structure.PropertyGroup.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.PropertyGroup.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }

        /// <summary>
        /// Occurs after a node has been modified.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                // Bound the same way as AfterChange, only to the JustAfterChange list; add and
                // remove must both target that list.
                typedRuleSet.Structure.PropertyGroup.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.PropertyGroup.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a new node has been inserted
        /// </summary>
        public event EventDelegate JustAfterInsert {
            add {
                typedRuleSet.Structure.PropertyGroup.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.PropertyGroup.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a node was deleted.
        /// </summary>
        public event EventDelegate JustAfterDelete {
            add {
                typedRuleSet.Structure.PropertyGroup.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.PropertyGroup.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }

 

        /// <summary>
        /// Adapter used as the target of the underlying delegate: one instance per subscription,
        /// boxed when Perform is bound, holding the rule set and the typed handler.
        /// </summary>
        private struct _EventConvertor {
           
            TypedRuleSet typedRuleSet;
            EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Unlike the OutgoingNodeAction convertor, which casts to TreeNode, this casts to
                // LinkNode; a node of any other type raises InvalidCastException while the source
                // dispatches the event, and a null handler raises NullReferenceException at that
                // point.
                function.Invoke(PropertyGroup.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Variant for handlers of EventWithParametersDelegate, which receive the event's parameter
        /// strings between the node and the context.
        /// </summary>
        private struct _EventWithParametersConvertor {
           
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is passed as the same array reference, not a copy, so changes a
                // handler makes to its elements are visible through args.
                function.Invoke(PropertyGroup.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Signature used by every typed event in this class: the PropertyGroup wrapper first, then
        /// the context combining the raw args with the rule set.
        /// </summary>
        public delegate void EventDelegate(PropertyGroup propertyGroup, EventContextArgs advancedDetails);

        public delegate void EventWithParametersDelegate(PropertyGroup propertyGroup, string[] parameters, EventContextArgs advancedDetails);
    }
}
