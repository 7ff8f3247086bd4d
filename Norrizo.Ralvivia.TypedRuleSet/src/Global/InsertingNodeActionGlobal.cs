/*
 * Publishes the node set's change notifications for insertion action nodes as typed events. Each
 * public event's add and remove accessors wrap the caller's handler in a new _EventConvertor. They
 * then attach or detach that wrapper's Perform method on the same-named event of
 * typedRuleSet.Structure.InsertingNodeAction. When the node set raises that event, Perform wraps
 * the raw node as an InsertingNodeAction through _InterfaceManager.TypedNodeActionNew and calls
 * the handler with a fresh EventContextArgs. The only shared state is the TypedRuleSet passed to
 * the constructor, which every wrapper captures.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class InsertingNodeActionGlobal : __TypedRuleSetGlobal {
        
        /// <summary>
        /// Rule set whose Structure supplies the underlying events and which each wrapper is given.
        /// It is set once in the constructor and never reassigned here.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        public InsertingNodeActionGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// Handler shape for every event in this class. It receives the node already wrapped as an
        /// InsertingNodeAction, plus context built from the raw event arguments and this rule set.
        /// </summary>
        public delegate void EventDelegate(InsertingNodeAction insertingNodeAction, EventContextArgs advancedDetails);
        
        public delegate void EventWithParametersDelegate(InsertingNodeAction insertingNodeAction, string[] parameters, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Each add builds its own wrapper. Adding the same handler twice therefore attaches two
        /// wrappers, and the handler runs twice per raised BeforeChange.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                typedRuleSet.Structure.InsertingNodeAction.BeforeChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.BeforeChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// Same wrapping as BeforeChange, attached to the underlying BeforeDelete event. Each event
        /// below differs only in which same-named underlying event it attaches to.
        /// </summary>
        public event EventDelegate BeforeDelete {
            add {
                typedRuleSet.Structure.InsertingNodeAction.BeforeDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.BeforeDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterChange {
            add {
                typedRuleSet.Structure.InsertingNodeAction.AfterChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.AfterChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterInsert {
            add {
                typedRuleSet.Structure.InsertingNodeAction.AfterInsert += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.AfterInsert -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterDelete {
            add {
                typedRuleSet.Structure.InsertingNodeAction.AfterDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.AfterDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// The JustAfter events go through the same wrapper as the After events. When each one
        /// fires relative to the others is decided by the code that raises them, not here.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                typedRuleSet.Structure.InsertingNodeAction.JustAfterChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.JustAfterChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterInsert {
            add {
                typedRuleSet.Structure.InsertingNodeAction.JustAfterInsert += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterDelete {
            add {
                typedRuleSet.Structure.InsertingNodeAction.JustAfterDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingNodeAction.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// Adapts a typed handler to the node set's raw (Node, NodeSetEventArgs) signature by
        /// capturing the rule set and the handler. Because this is a struct, taking Perform as a
        /// delegate boxes a copy, and that box is what the underlying event holds.
        /// </summary>
        private struct _EventConvertor {
            
            private TypedRuleSet typedRuleSet;
            
            private EventDelegate function;
            
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            /// <summary>
            /// The node is cast to OnlyNode, so any other node type throws InvalidCastException
            /// here. The same exception is thrown if the wrapper returned is not an
            /// InsertingNodeAction. A null handler throws NullReferenceException on Invoke.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                function.Invoke(((InsertingNodeAction)(_InterfaceManager.TypedNodeActionNew(typedRuleSet, ((WritableNodeSet.OnlyNode)(updatedNode))))), new EventContextArgs(args, typedRuleSet));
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
                function.Invoke(((InsertingNodeAction)(_InterfaceManager.TypedNodeActionNew(typedRuleSet, ((WritableNodeSet.OnlyNode)(updatedNode))))), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
