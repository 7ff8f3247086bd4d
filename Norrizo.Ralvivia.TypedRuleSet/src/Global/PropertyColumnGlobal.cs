/* $File generation date $ 23/07/2024 15:42:52 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    /// <summary>Strongly typed extension of the Global class</summary>
    public class PropertyColumnGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Read on every add and remove, so subscriptions follow the rule set's current Structure
        /// members.
        /// </summary>
        TypedRuleSet typedRuleSet;
        /// <summary>Constructor</summary>
        public PropertyColumnGlobal(TypedRuleSet typedRuleSet) {
            // A null rule set is not checked here and fails on the first subscription.
            this.typedRuleSet = typedRuleSet;
        }


        /// <summary>Gets fired before a node is changed</summary>
        public event EventDelegate BeforeChange {
            // The typed handler is wrapped in a new convertor whose Perform is attached to the
            // PropertyColumn kind. A member that is not a Kind makes the 'as' cast null and +=
            // throw.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            // Removal creates a fresh convertor from the same rule set and handler.
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired before a node is deleted</summary>
        public event EventDelegate BeforeDelete {
            // Same wrapping, attached to BeforeDelete on the kind.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).BeforeDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }


        /// <summary>Gets fired before the relation property is changed allowUpdate</summary>
        public event EventDelegate BeforeUpdateAllowUpdate {
            // This hooks the AllowUpdate Property, not the kind, so it fires only for changes to
            // that one setting. The 'as Property' cast throws on += if the member is of another
            // type.
            add {
                (this.typedRuleSet.Structure.PropertyColumn__AllowUpdate as Norrizo.Ralvivia.WritableNodeSet.Property).BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            // Must detach from the same Property member that add used.
            remove {
                (this.typedRuleSet.Structure.PropertyColumn__AllowUpdate as Norrizo.Ralvivia.WritableNodeSet.Property).BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired before the relation property is changed formula</summary>
        public event EventDelegate BeforeUpdateFormula {
            // Same as BeforeUpdateAllowUpdate, but on the Formula Property.
            add {
                (this.typedRuleSet.Structure.PropertyColumn__Formula as Norrizo.Ralvivia.WritableNodeSet.Property).BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn__Formula as Norrizo.Ralvivia.WritableNodeSet.Property).BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is changed</summary>
        public event EventDelegate AfterChange {
            // Kind-level change event; it is separate from the per-setting AfterUpdate events
            // below.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is inserted</summary>
        public event EventDelegate AfterInsert {
            // Same wrapping, attached to AfterInsert.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is deleted</summary>
        public event EventDelegate AfterDelete {
            // Same wrapping, attached to AfterDelete.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }


        /// <summary>Gets fired after the relation property is changed allowUpdate</summary>
        public event EventDelegate AfterUpdateAllowUpdate {
            // The "after" setting event maps to the Property's OnChange, not to an AfterChange
            // member. Before, after and just-after use three differently named members.
            add {
                (this.typedRuleSet.Structure.PropertyColumn__AllowUpdate as Norrizo.Ralvivia.WritableNodeSet.Property).OnChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            // Detaches from OnChange, matching add.
            remove {
                (this.typedRuleSet.Structure.PropertyColumn__AllowUpdate as Norrizo.Ralvivia.WritableNodeSet.Property).OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after the relation property is changed formula</summary>
        public event EventDelegate AfterUpdateFormula {
            // Formula counterpart of AfterUpdateAllowUpdate, again through OnChange.
            add {
                (this.typedRuleSet.Structure.PropertyColumn__Formula as Norrizo.Ralvivia.WritableNodeSet.Property).OnChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn__Formula as Norrizo.Ralvivia.WritableNodeSet.Property).OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is changed and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterChange {
            // Fires after the database node is updated, so the column's current position can be
            // read.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is inserted and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterInsert {
            // Fires after the inserted node reaches the database node.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after a node is deleted and the database node is updated. Useful to get the current position</summary>
        public event EventDelegate JustAfterDelete {
            // Fires after the deletion reaches the database node.
            add {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn as Norrizo.Ralvivia.WritableNodeSet.Kind).JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }


        /// <summary>Gets fired after the relation property is changed allowUpdate and the database node is updated</summary>
        public event EventDelegate JustAfterUpdateAllowUpdate {
            // Setting-level just-after event, hooked on the AllowUpdate Property's
            // JustAfterChange.
            add {
                (this.typedRuleSet.Structure.PropertyColumn__AllowUpdate as Norrizo.Ralvivia.WritableNodeSet.Property).JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn__AllowUpdate as Norrizo.Ralvivia.WritableNodeSet.Property).JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Gets fired after the relation property is changed formula and the database node is updated</summary>
        public event EventDelegate JustAfterUpdateFormula {
            // Formula counterpart, hooked on the Formula Property's JustAfterChange.
            add {
                (this.typedRuleSet.Structure.PropertyColumn__Formula as Norrizo.Ralvivia.WritableNodeSet.Property).JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove {
                (this.typedRuleSet.Structure.PropertyColumn__Formula as Norrizo.Ralvivia.WritableNodeSet.Property).JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }

        /// <summary>Use to pass the <see cref="TypedRuleSet"/> to the <see cref="EventDelegate"/></summary>
        private struct _EventConvertor {
            /// <summary>
            /// One rule set is shared by the wrapper and the EventContextArgs, for the kind events
            /// and the property events alike.
            /// </summary>
            TypedRuleSet typedRuleSet;
            /// <summary>
            /// A null handler is stored and fails only when the event fires.
            /// </summary>
            EventDelegate function;
            /// <summary>Constructor</summary>
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>Calls the typed handler with the updated node</summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args) {
                // Both kind and property events arrive here, and each node is cast to LinkNode.
                // Any other node type throws InvalidCastException before the handler runs.
                this.function(PropertyColumn.New(this.typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>Use to pass the <see cref="TypedRuleSet"/> to the <see cref="EventWithParametersDelegate"/></summary>
        private struct _EventWithParametersConvertor {
            /// <summary>
            /// Same role as in _EventConvertor, for handlers that also take the event parameters.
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
                // args.Parameters is passed through unchanged; whether it is null or empty depends
                // on the source.
                this.function(PropertyColumn.New(this.typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
            }
        }
        /// <summary>Delegate for TypedRuleSet events</summary>
        public delegate void EventDelegate(PropertyColumn propertyColumn, EventContextArgs advancedDetails);
        /// <summary>Delegate for TypedRuleSet events that contain parameters</summary>
        public delegate void EventWithParametersDelegate(PropertyColumn propertyColumn, string[] parameters, EventContextArgs advancedDetails);
    }
}
