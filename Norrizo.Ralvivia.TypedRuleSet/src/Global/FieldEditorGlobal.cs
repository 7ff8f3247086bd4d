/*
 * Relays the change events of the rule set's field-editor node set to subscribers as typed
 * FieldEditor callbacks. Subscribing wraps the handler and the owning TypedRuleSet in a convertor
 * struct whose Perform is attached to the matching WritableNodeSet event. Removal builds an
 * equivalent convertor and passes its Perform to the node set's remove. At firing time Perform
 * casts the node to a tree node, wraps it as a FieldEditor, wraps the node-set arguments as
 * EventContextArgs, and invokes the handler.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class FieldEditorGlobal: __TypedRuleSetGlobal {
        /// <summary>
        /// Only state of the class; Structure.FieldEditor is looked up afresh inside every
        /// accessor.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public FieldEditorGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Before-phase events take BeforeNodeActionDelegate; the After and JustAfter groups below
        /// use their own delegate types but the same Perform target.
        /// </summary>
        public event EventDelegate BeforeChange {
            // Each add boxes a new convertor copy into a new delegate, so adding one handler twice
            // puts two delegates on the node set and the handler runs twice per firing.
            add { typedRuleSet.Structure.FieldEditor.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate BeforeDelete {
            add { typedRuleSet.Structure.FieldEditor.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterChange {
            add { typedRuleSet.Structure.FieldEditor.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterInsert {
            add { typedRuleSet.Structure.FieldEditor.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterDelete {
            add { typedRuleSet.Structure.FieldEditor.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterChange {
            add { typedRuleSet.Structure.FieldEditor.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterInsert {
            add { typedRuleSet.Structure.FieldEditor.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterDelete {
            add { typedRuleSet.Structure.FieldEditor.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.FieldEditor.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// Handler receives the FieldEditor built over the affected tree node, plus the context for
        /// the event.
        /// </summary>
        public delegate void EventDelegate(FieldEditor fieldEditor, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(FieldEditor fieldEditor, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Pair of rule set and handler; both fields are set only by the constructor.
        /// </summary>
        private struct _EventConvertor {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                // Unlike ConfiguredViewGlobal, which casts to LinkNode, field editors are built
                // over TreeNode; a node of another type raises InvalidCastException before the
                // handler is reached.
                function.Invoke(FieldEditor.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Variant whose handler also gets a string array.
        /// </summary>
        private struct _EventWithParametersConvertor {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                // args.Parameters is handed over as given, so its length and null-ness are
                // whatever the node set supplied.
                function.Invoke(FieldEditor.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
