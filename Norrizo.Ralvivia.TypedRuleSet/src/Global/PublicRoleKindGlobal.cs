/* $File generation date $ 23/07/2024 15:42:52 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    /// <summary>Strongly typed extension of the Global class</summary>
    public class PublicRoleKindGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Read again on every add and remove, so each subscription goes to the PublicRoleKind
        /// member that the rule set exposes at that moment.
        /// </summary>
        TypedRuleSet typedRuleSet;
        /// <summary>Constructor</summary>
        public PublicRoleKindGlobal(TypedRuleSet typedRuleSet) {
            // A null rule set is accepted here and fails only on the first subscription.
            this.typedRuleSet = typedRuleSet;
        }


        /// <summary>Gets fired before a node is changed</summary>
        public event EventDelegate BeforeChange {
            // The typed handler is wrapped in a new _EventConvertor, whose Perform becomes the
            // handler on the PublicRoleKind kind. If that member is not a Kind, the 'as' cast
            // gives null and += throws.
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            // Removal builds a new convertor from the same rule set and handler instead of reusing
            // the one made at add time.
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired before a node is deleted</summary>
        public event EventDelegate BeforeDelete {
            // Same wrapping, attached to BeforeDelete.
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is changed</summary>
        public event EventDelegate AfterChange {
            // Same wrapping, attached to AfterChange. It runs before the database node is updated,
            // unlike JustAfterChange.
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is inserted</summary>
        public event EventDelegate AfterInsert {
            // Same wrapping, attached to AfterInsert.
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is deleted</summary>
        public event EventDelegate AfterDelete {
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is changed and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterChange {
            // Fires after the database node is updated, so the node's current position can be
            // read.
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is inserted and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterInsert {
            // Fires after the inserted node reaches the database node.
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is deleted and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterDelete {
            // Fires after the deletion reaches the database node.
            add {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PublicRoleKind as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Use to pass the <see cref="TypedRuleSet"/> to the <see cref="EventDelegate"/></summary>
        private struct _EventConvertor {
            /// <summary>
            /// The same rule set goes to both the typed wrapper and the EventContextArgs passed to
            /// the handler.
            /// </summary>
            TypedRuleSet typedRuleSet;
            /// <summary>
            /// A null handler is kept and fails only when the event fires.
            /// </summary>
            EventDelegate function;
            /// <summary>Constructor</summary>
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>Calls the typed handler with the updated node</summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args) {
                // Unlike SqlCallProcedure, which is wrapped from a TreeNode, this kind is wrapped
                // from a LinkNode. A node of any other type throws InvalidCastException here.
                this.function(PublicRoleKind.New(this.typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>Use to pass the <see cref="TypedRuleSet"/> to the <see cref="EventWithParametersDelegate"/></summary>
        private struct _EventWithParametersConvertor {
            /// <summary>
            /// Same role as in _EventConvertor, for handlers that also receive the event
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
                // args.Parameters is forwarded as it is; its content depends on the event source.
                this.function(PublicRoleKind.New(this.typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>Delegate for TypedRuleSet events</summary>
        public delegate void EventDelegate(PublicRoleKind publicRoleKind, EventContextArgs advancedDetails);
        /// <summary>Delegate for TypedRuleSet events that contain parameters</summary>
        public delegate void EventWithParametersDelegate(PublicRoleKind publicRoleKind, string[] parameters, EventContextArgs advancedDetails);
    }
}
