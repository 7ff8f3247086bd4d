namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    /// <summary>A global stub that represents a string tree type.</summary>
    public class BaseStringTreeKindGlobal : __TypedRuleSetGlobal {
        
        private TypedRuleSet typedRuleSet;
        
        /// <summary>Create an instance of BaseStringTreeKindGlobal.</summary>
        public BaseStringTreeKindGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// Adapts a node-set event callback into the typed EventDelegate, so subscribers receive a
        /// BaseStringTreeKind wrapper instead of the raw node.
        /// </summary>
        private struct _EventConvertor {
            
            private TypedRuleSet typedRuleSet;
            
            private EventDelegate function;
            
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            /// <summary>
            /// The cast to TreeNode assumes every node raised by the BaseStringTreeKind kind and
            /// its properties is a TreeNode; any other node type throws InvalidCastException inside
            /// the event.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
                // A new wrapper and a new EventContextArgs are built on every raise, so handlers
                // should not rely on reference identity between two calls.
                function(BaseStringTreeKind.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
            }
        }
        
        /// <summary>
        /// Same adaptation as _EventConvertor, but it also passes on the event's string parameters.
        /// </summary>
        private struct _EventWithParametersConvertor {
            
            private TypedRuleSet typedRuleSet;
            
            private EventWithParametersDelegate function;
            
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
                // args.Parameters is passed through as it stands, with no copy and no null check.
                function(BaseStringTreeKind.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
            }
        }

        /// <summary>BaseStringTreeKindGlobal events.</summary>
        public delegate void EventDelegate(BaseStringTreeKind baseStringTreeKind, EventContextArgs advancedDetails);
        
        /// <summary>BaseStringTreeKindGlobal events.</summary>
        public delegate void EventWithParametersDelegate(BaseStringTreeKind baseStringTreeKind, string[] parameters, EventContextArgs advancedDetails);
        
        /// <summary>This event is triggered before any (direct) update on an instance of
        ///  BaseStringTreeKind <br />Event linked to : the instance, the instance's children, the
        ///  instance's children's children</summary>
        public event EventDelegate BeforeChange {
            // Each subscription builds a fresh convertor struct and hooks its Perform method.
            // Because the convertor is a struct, two convertors holding the same rule set and
            // handler compare equal, and the delegates bound to them compare equal too.
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            // Removal depends on that value equality: a new convertor with the same rule set and
            // handler matches the delegate added earlier, so -= finds and removes it. Turning the
            // convertor into a class would make every remove a silent no-op.
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered before any delete on an instance of
        ///  BaseStringTreeKind <br />Event linked to : the instance, the instance's children, the
        ///  instance's children's children</summary>
        public event EventDelegate BeforeDelete {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered before the value of KeyMinLength is updated on an
        ///  instance of BaseStringTreeKind <br />Event linked to : the value of KeyMinLength</summary>
        public event EventDelegate BeforeUpdateKeyMinLength {
            // Property-level events hook the KeyMinLength property descriptor, not the kind. They
            // fire only for changes to that value, unlike BeforeChange, which also covers
            // children.
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered before the value of KeyMaxLength is updated on an
        ///  instance of BaseStringTreeKind <br />Event linked to : the value of KeyMaxLength</summary>
        public event EventDelegate BeforeUpdateKeyMaxLength {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered before the value of Mask is updated on an instance
        ///  of BaseStringTreeKind <br />Event linked to : the value of Mask</summary>
        public event EventDelegate BeforeUpdateMask {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__Mask).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__Mask).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered after any update on an instance of
        ///  BaseStringTreeKind <br />Event linked to : the instance</summary>
        public event EventDelegate AfterChange {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered after an instance of BaseStringTreeKind has
        ///  been inserted in a NodeSet <br />This event is useful if the instance of BaseStringTreeKind is a
        ///  view <br />Event linked to : the instance</summary>
        public event EventDelegate AfterInsert {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered after an instance of BaseStringTreeKind has
        ///  been deleted from the NodeSet <br />Event linked to : the instance</summary>
        public event EventDelegate AfterDelete {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered after the value of KeyMinLength has been updated
        ///  on an instance of BaseStringTreeKind <br />Event linked to : the value of KeyMinLength</summary>
        public event EventDelegate AfterUpdateKeyMinLength {
            // After-update events for a property use the property's OnChange event, while the
            // kind-level after events use AfterChange; the two stay distinct.
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength).OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength).OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered after the value of KeyMaxLength has been updated
        ///  on an instance of BaseStringTreeKind <br />Event linked to : the value of KeyMaxLength</summary>
        public event EventDelegate AfterUpdateKeyMaxLength {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength).OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength).OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered after the value of Mask has been updated on an
        ///  instance of BaseStringTreeKind <br />Event linked to : the value of Mask</summary>
        public event EventDelegate AfterUpdateMask {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__Mask).OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__Mask).OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered just after any update on an instance of
        ///  BaseStringTreeKind <br />Event linked to : the instance</summary>
        public event EventDelegate JustAfterChange {
            // JustAfter events use their own delegate type, JustAfterNodeActionDelegate. The same
            // Perform method binds to all three delegate types, so their signatures must match.
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered just after an instance of BaseStringTreeKind has
        ///  been inserted in a NodeSet <br />Event linked to : the instance</summary>
        public event EventDelegate JustAfterInsert {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered just after an instance of BaseStringTreeKind
        ///  has been deleted from the NodeSet <br />Event linked to : the instance</summary>
        public event EventDelegate JustAfterDelete {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseStringTreeKind).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered just after the value of KeyMinLength has been
        ///  updated on an instance of BaseStringTreeKind <br />Event linked to : the value of KeyMinLength</summary>
        public event EventDelegate JustAfterUpdateKeyMinLength {
            // Add and remove must target the same descriptor and the same event, or a removed
            // handler stays attached.
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered just after the value of KeyMaxLength has been
        ///  updated on an instance of BaseStringTreeKind <br />Event linked to : the value of KeyMaxLength</summary>
        public event EventDelegate JustAfterUpdateKeyMaxLength {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
        
        /// <summary>This event is triggered just after the value of Mask has been updated
        ///  on an instance of BaseStringTreeKind <br />Event linked to : the value of Mask</summary>
        public event EventDelegate JustAfterUpdateMask {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__Mask).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseStringTreeKind__Mask).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
            }
        }
    }
}
