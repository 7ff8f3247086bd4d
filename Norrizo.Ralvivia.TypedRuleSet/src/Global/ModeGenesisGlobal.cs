/*
 * Publishes change notifications for ModeGenesis link nodes as typed events and keeps a lazily
 * built string expression over their ModePrefixValue. Each event's accessors wrap the subscriber
 * in an _EventConvertor bound to the constructor's TypedRuleSet. The wrapper is attached either to
 * the node's own events or to the ModeGenesis__ModePrefix events. When an event is raised, the raw
 * node is cast to LinkNode, wrapped by ModeGenesis.New, and passed on with a fresh
 * EventContextArgs. The expression reads the rule set's ExpressionParser and WritableNodeSet only
 * on first access, so both must be ready by then rather than at construction.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class ModeGenesisGlobal : __TypedRuleSetGlobal {
        
        /// <summary>
        /// Rule set shared by the lazy expression and every event wrapper; it is set once by the
        /// constructor.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        /// <summary>
        /// Cache behind ModePrefixValueExpression. It stays null until that property is first read
        /// and afterwards holds the same instance.
        /// </summary>
        private Expression.StringSourceExpression modePrefixValueExpression;
        
        /// <summary>
        /// On first read, builds the expression from the rule set's parser, the source text
        /// sourceModeGenesis.ModePrefixValue, and the kind returned by FindKind("ModeGenesis").
        /// Later reads return the cached instance without a second kind lookup.
        /// </summary>
        internal Expression.StringSourceExpression ModePrefixValueExpression {
            get {
                if (modePrefixValueExpression == null) {
                    modePrefixValueExpression = new Expression.StringSourceExpression(typedRuleSet.ExpressionParser, "sourceModeGenesis.ModePrefixValue", typedRuleSet.WritableNodeSet.FindKind("ModeGenesis"));
                }
                return modePrefixValueExpression;
            }
        }
        
        public ModeGenesisGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// Handler shape for every event in this class: the node wrapped as ModeGenesis plus
        /// context built from the raw arguments and this rule set.
        /// </summary>
        public delegate void EventDelegate(ModeGenesis modeGenesis, EventContextArgs advancedDetails);
        
        public delegate void EventWithParametersDelegate(ModeGenesis modeGenesis, string[] parameters, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Each add builds its own wrapper. The same handler added twice runs twice when
        /// BeforeChange is raised.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                typedRuleSet.Structure.ModeGenesis.BeforeChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.BeforeChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate BeforeDelete {
            add {
                typedRuleSet.Structure.ModeGenesis.BeforeDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.BeforeDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// Attaches to the ModeGenesis__ModePrefix entry's BeforeChange rather than the node's own.
        /// It still uses the plain EventDelegate, so prefix handlers get only the node and context,
        /// with no parameter array.
        /// </summary>
        public event EventDelegate BeforeUpdateModePrefix {
            add {
                typedRuleSet.Structure.ModeGenesis__ModePrefix.BeforeChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis__ModePrefix.BeforeChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterChange {
            add {
                typedRuleSet.Structure.ModeGenesis.AfterChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.AfterChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterInsert {
            add {
                typedRuleSet.Structure.ModeGenesis.AfterInsert += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.AfterInsert -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterDelete {
            add {
                typedRuleSet.Structure.ModeGenesis.AfterDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.AfterDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// The After variant of the prefix event maps to the prefix entry's OnChange, since no
        /// AfterChange of that entry is used here. Keep this pairing when adding prefix events.
        /// </summary>
        public event EventDelegate AfterUpdateModePrefix {
            add {
                typedRuleSet.Structure.ModeGenesis__ModePrefix.OnChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis__ModePrefix.OnChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterChange {
            add {
                typedRuleSet.Structure.ModeGenesis.JustAfterChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.JustAfterChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterInsert {
            add {
                typedRuleSet.Structure.ModeGenesis.JustAfterInsert += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterDelete {
            add {
                typedRuleSet.Structure.ModeGenesis.JustAfterDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// The JustAfter variant of the prefix event maps to the prefix entry's JustAfterChange,
        /// mirroring the whole-node JustAfter events.
        /// </summary>
        public event EventDelegate JustAfterUpdateModePrefix {
            add {
                typedRuleSet.Structure.ModeGenesis__ModePrefix.JustAfterChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.ModeGenesis__ModePrefix.JustAfterChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// Adapts an EventDelegate to the node set's raw (Node, NodeSetEventArgs) signature by
        /// capturing the rule set and handler. As a struct, it is boxed when Perform is taken as a
        /// delegate.
        /// </summary>
        private struct _EventConvertor {
            
            private TypedRuleSet typedRuleSet;
            
            private EventDelegate function;
            
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            /// <summary>
            /// ModeGenesis nodes are expected to be link nodes, so the LinkNode cast throws
            /// InvalidCastException for any other node type before the handler is called.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                function.Invoke(ModeGenesis.New(typedRuleSet, ((WritableNodeSet.LinkNode)(updatedNode))), new EventContextArgs(args, typedRuleSet));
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
                function.Invoke(ModeGenesis.New(typedRuleSet, ((WritableNodeSet.LinkNode)(updatedNode))), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
