/*
 * Publishes hiding-column changes from the rule set as typed HidingColumn events. Besides the
 * insert, change and delete events of the HidingColumn node set, three events track the
 * HidingColumn__HiddenDisplayedColumn node set, one per phase. Every accessor pairs the caller's
 * handler with the owning TypedRuleSet in a convertor struct. It then attaches or detaches that
 * struct's Perform on the chosen WritableNodeSet event. On firing, Perform casts the node to a
 * tree node, builds a HidingColumn and an EventContextArgs, and calls the handler, so subscribers
 * on either node set receive the same HidingColumn type.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class HidingColumnGlobal: __TypedRuleSetGlobal {
        /// <summary>
        /// Only state of the class; each accessor goes through Structure at call time to reach
        /// either the HidingColumn or the HidingColumn__HiddenDisplayedColumn node set.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public HidingColumnGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }

        public event EventDelegate BeforeChange {
            add { typedRuleSet.Structure.HidingColumn.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate BeforeDelete {
            add { typedRuleSet.Structure.HidingColumn.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// Attaches to BeforeChange of the HiddenDisplayedColumn node set rather than to
        /// HidingColumn's own BeforeChange used by the event above.
        /// </summary>
        public event EventDelegate BeforeUpdateHiddenDisplayedColumn {
            add { typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterChange {
            add { typedRuleSet.Structure.HidingColumn.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterInsert {
            add { typedRuleSet.Structure.HidingColumn.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate AfterDelete {
            add { typedRuleSet.Structure.HidingColumn.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// The after-phase hook on this node set is its OnChange event, not AfterChange; it still
        /// takes AfterNodeActionDelegate, so the same Perform fits.
        /// </summary>
        public event EventDelegate AfterUpdateHiddenDisplayedColumn {
            add { typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterChange {
            add { typedRuleSet.Structure.HidingColumn.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterInsert {
            add { typedRuleSet.Structure.HidingColumn.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        public event EventDelegate JustAfterDelete {
            add { typedRuleSet.Structure.HidingColumn.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// Completes the Before/After/JustAfter trio for the HiddenDisplayedColumn node set, using
        /// that node set's JustAfterChange.
        /// </summary>
        public event EventDelegate JustAfterUpdateHiddenDisplayedColumn {
            add { typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
            remove { typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        }

        /// <summary>
        /// All eleven events of this class share this handler signature, whichever of the two node
        /// sets raised them.
        /// </summary>
        public delegate void EventDelegate(HidingColumn hidingColumn, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(HidingColumn hidingColumn, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Each subscription gets its own boxed copy of this struct inside the delegate, holding
        /// the handler and rule set for as long as the node set keeps that delegate.
        /// </summary>
        private struct _EventConvertor {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                // Both node sets must deliver TreeNode instances or the cast throws.
                // HidingColumn.New is called on every firing, together with a new
                // EventContextArgs.
                function.Invoke(HidingColumn.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
                // Places args.Parameters between the typed column and the context; otherwise it
                // matches _EventConvertor.Perform.
                function.Invoke(HidingColumn.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
