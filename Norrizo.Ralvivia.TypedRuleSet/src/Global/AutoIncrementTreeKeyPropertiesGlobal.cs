/*
 * Exposes typed events for auto-increment tree key properties nodes of one TypedRuleSet. No public
 * event stores handlers of its own. Its add and remove accessors wrap the caller's handler in a
 * small converter struct and attach the struct's Perform method to the matching node-level event
 * on typedRuleSet.Structure. When that event fires with a raw Node and NodeSetEventArgs, Perform
 * turns the node into an AutoIncrementTreeKeyProperties wrapper and the args into
 * EventContextArgs, then calls the handler. Events named UpdateKeyLastValue hook the KeyLastValue
 * property's events instead of the whole node's.
 */
using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using NodeSetEventArgs = Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs;
using BeforeNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate;
using AfterNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate;
using JustAfterNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate;
using OnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class AutoIncrementTreeKeyPropertiesGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Subscriber handler shape: gets the typed wrapper built from the raw node, plus
        /// EventContextArgs that pair the raw args with the rule set.
        /// </summary>
        public delegate void EventDelegate(AutoIncrementTreeKeyProperties autoIncrementTreeKeyProperties, EventContextArgs advancedDetails);
        /// <summary>
        /// Like EventDelegate, but the handler also gets args.Parameters from the raw event, as
        /// forwarded by _EventWithParametersConvertor.
        /// </summary>
        public delegate void EventWithParametersDelegate(AutoIncrementTreeKeyProperties autoIncrementTreeKeyProperties, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Rule set whose Structure supplies every underlying event and which is passed to every
        /// wrapper and EventContextArgs. It is assigned only by the constructor.
        /// </summary>
        TypedRuleSet typedRuleSet;

        public AutoIncrementTreeKeyPropertiesGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Binds a subscriber's handler to the rule set so that Perform fits the node-level handler
        /// signature. Each add and each remove builds a fresh instance.
        /// </summary>
        struct _EventConvertor {
            TypedRuleSet typedRuleSet;
            EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            /// <summary>
            /// Runs when the underlying event fires. The cast to OnlyNode throws
            /// InvalidCastException for a node of another type before the handler is reached. Only
            /// after the cast does it build the wrapper and the context.
            /// </summary>
            public void  Perform(Node updatedNode, NodeSetEventArgs args) {
                function(AutoIncrementTreeKeyProperties.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Same conversion as _EventConvertor, but it also forwards the raw event's Parameters
        /// array between the wrapper and the context.
        /// </summary>
        struct _EventWithParametersConvertor {
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void  Perform(Node updatedNode, NodeSetEventArgs args) {
                // The wrapper, Parameters and a new EventContextArgs are built on every firing, so
                // handlers get fresh wrapper and context objects for each event.
                function(AutoIncrementTreeKeyProperties.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Node-level events below map one to one onto the events of the same name on
        /// Structure.AutoIncrementTreeKeyProperties, with the same wrap-and-forward step in add and
        /// remove.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeDelete {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// The UpdateKeyLastValue events attach to the events of the KeyLastValue property, not the
        /// node's. Before maps to its BeforeChange, After to its OnChange, and JustAfter to its
        /// JustAfterChange.
        /// </summary>
        public event EventDelegate BeforeUpdateKeyLastValue {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterChange {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterInsert {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterDelete {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// This one uses the property's OnChange event, while the node-level After events use
        /// AfterChange, AfterInsert and AfterDelete.
        /// </summary>
        public event EventDelegate AfterUpdateKeyLastValue {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// The JustAfter events use the same conversion as the After ones, attached to the node's
        /// JustAfterChange, JustAfterInsert and JustAfterDelete events.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterInsert {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterDelete {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterUpdateKeyLastValue {
            add {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.AutoIncrementTreeKeyProperties__KeyLastValue.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    }
}
