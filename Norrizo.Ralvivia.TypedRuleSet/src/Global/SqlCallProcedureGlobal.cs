/* $File generation date $ 23/07/2024 15:42:52 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    /// <summary>Strongly typed extension of the Global class</summary>
    public class SqlCallProcedureGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Kept for the life of this object; every add and remove reads its Structure again, so
        /// subscriptions always go to the kind that the rule set currently exposes.
        /// </summary>
        TypedRuleSet typedRuleSet;
        /// <summary>Constructor</summary>
        public SqlCallProcedureGlobal(TypedRuleSet typedRuleSet) {
            // A null rule set is not rejected here; it fails only later, on the first add or
            // remove of any event.
            this.typedRuleSet = typedRuleSet;
        }


        /// <summary>Gets fired before a node is changed</summary>
        public event EventDelegate BeforeChange {
            // Each subscription wraps the typed handler in a new _EventConvertor, whose Perform
            // method becomes the untyped handler on the SqlCallProcedure kind. If that member is
            // not a Kind, the 'as' cast yields null and the += throws NullReferenceException.
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            // Removal builds a fresh convertor from the same rule set and handler, rather than
            // reusing the one built at add time.
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired before a node is deleted</summary>
        public event EventDelegate BeforeDelete {
            // Same wrapping as BeforeChange, attached to the kind's BeforeDelete notification.
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is changed</summary>
        public event EventDelegate AfterChange {
            // Same wrapping, attached to AfterChange. The handler runs after the change but before
            // JustAfterChange.
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is inserted</summary>
        public event EventDelegate AfterInsert {
            // Same wrapping, attached to AfterInsert on the SqlCallProcedure kind.
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is deleted</summary>
        public event EventDelegate AfterDelete {
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is changed and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterChange {
            // Unlike AfterChange, this fires once the database node is updated, so a handler can
            // read the node's current position.
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is inserted and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterInsert {
            // Fires after the inserted node reaches the database node, so the new node's position
            // is known.
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is deleted and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterDelete {
            // Fires after the deletion reaches the database node.
            add {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.SqlCallProcedure as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Use to pass the <see cref="TypedRuleSet"/> to the <see cref="EventDelegate"/></summary>
        private struct _EventConvertor {
            /// <summary>
            /// The rule set is passed into every typed wrapper and every EventContextArgs, so
            /// handlers see the same rule set that subscribed them.
            /// </summary>
            TypedRuleSet typedRuleSet;
            /// <summary>
            /// The caller's typed handler. A null handler is stored as is and fails with
            /// NullReferenceException only when the event fires.
            /// </summary>
            EventDelegate function;
            /// <summary>Constructor</summary>
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>Calls the typed handler with the updated node</summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args) {
                // The cast to TreeNode throws InvalidCastException if the kind ever raises its
                // event with a node of another type. Each call builds a new SqlCallProcedure
                // wrapper and a new EventContextArgs.
                this.function(SqlCallProcedure.New(this.typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>Use to pass the <see cref="TypedRuleSet"/> to the <see cref="EventWithParametersDelegate"/></summary>
        private struct _EventWithParametersConvertor {
            /// <summary>
            /// Same role as in _EventConvertor, for handlers that also take the event's string
            /// parameters.
            /// </summary>
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;
            /// <summary>Constructor</summary>
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }



            /// <summary>Calls the typed handler with the updated node and the event parameters</summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args) {
                // args.Parameters goes to the handler as it is, so whether it can be null or empty
                // depends on the event source.
                this.function(SqlCallProcedure.New(this.typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>Delegate for TypedRuleSet events</summary>
        public delegate void EventDelegate(SqlCallProcedure sqlCallProcedure, EventContextArgs advancedDetails);
        /// <summary>Delegate for TypedRuleSet events that contain parameters</summary>
        public delegate void EventWithParametersDelegate(SqlCallProcedure sqlCallProcedure, string[] parameters, EventContextArgs advancedDetails);
    }
}
