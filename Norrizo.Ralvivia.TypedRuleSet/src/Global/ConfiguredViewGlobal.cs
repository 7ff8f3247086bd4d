/*
 * Exposes the change events of the rule set's configured-view node set as events whose handlers
 * receive a typed ConfiguredView instead of a raw node. Each add or remove accessor pairs the
 * caller's EventDelegate with the owning TypedRuleSet in a small convertor struct. It then hooks
 * that struct's Perform onto the matching WritableNodeSet event. When the node set fires, Perform
 * casts the node to a link node, builds a ConfiguredView and an EventContextArgs, and calls the
 * caller's handler. The rule set reference is the only state, fixed at construction.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class ConfiguredViewGlobal: __TypedRuleSetGlobal {
        /// <summary>
        /// Structure is read inside every accessor rather than cached here, so each subscription
        /// goes to whatever ConfiguredView node set Structure returns at that moment.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public ConfiguredViewGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }

        public event EventDelegate BeforeChange {
            // Creating a delegate from a struct's instance method boxes a copy of the convertor,
            // so the handler and rule set travel inside the delegate that the node set stores.
            add { typedRuleSet.Structure.ConfiguredView.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            // Builds a new convertor from the same rule set and handler and passes the resulting
            // delegate to the node set's remove.
            remove { typedRuleSet.Structure.ConfiguredView.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate BeforeDelete {
            add { typedRuleSet.Structure.ConfiguredView.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.ConfiguredView.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterChange {
            add { typedRuleSet.Structure.ConfiguredView.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.ConfiguredView.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterInsert {
            add { typedRuleSet.Structure.ConfiguredView.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.ConfiguredView.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterDelete {
            add { typedRuleSet.Structure.ConfiguredView.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.ConfiguredView.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// The Before, After and JustAfter families take three different WritableNodeSet delegate
        /// types, yet all bind to the same Perform, so those types share its (Node,
        /// NodeSetEventArgs) parameter list.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add { typedRuleSet.Structure.ConfiguredView.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.ConfiguredView.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterInsert {
            add { typedRuleSet.Structure.ConfiguredView.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.ConfiguredView.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterDelete {
            add { typedRuleSet.Structure.ConfiguredView.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.ConfiguredView.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// The advancedDetails argument wraps the raw NodeSetEventArgs together with the rule set.
        /// </summary>
        public delegate void EventDelegate(ConfiguredView configuredView, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(ConfiguredView configuredView, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapter from the untyped node-set callback to EventDelegate; it carries only the rule
        /// set and handler, and nothing is computed until Perform runs.
        /// </summary>
        private struct _EventConvertor {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                // A fresh ConfiguredView and EventContextArgs are built on each firing. The cast
                // throws InvalidCastException if the node set passes a node that is not a
                // LinkNode, and a null handler fails here with NullReferenceException rather than
                // at subscription.
                function.Invoke(ConfiguredView.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        private struct _EventWithParametersConvertor {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                // Same conversion as _EventConvertor, but args.Parameters is also forwarded
                // unchanged as the string array ahead of the context argument.
                function.Invoke(ConfiguredView.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
