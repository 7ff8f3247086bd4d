/*
 * Publishes change notifications for insert/update/outgoing action nodes as typed events over
 * typedRuleSet.Structure. Whole-node events such as BeforeChange and AfterInsert attach an
 * _EventConvertor to the node's own events. The three GeneratePropertyEvaluators events instead
 * attach an _EventWithParametersConvertor to the separate
 * InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators entry, and they also pass on the
 * event's Parameters array. In both paths the raw node is cast to TreeNode and wrapped by
 * InsertingUpdatingOutgoingNodeAction.New. It is then handed to the subscriber together with a
 * fresh EventContextArgs.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class InsertingUpdatingOutgoingNodeActionGlobal : __TypedRuleSetGlobal {
        
        /// <summary>
        /// Rule set captured by every wrapper. It supplies both the underlying events and the
        /// context for the typed nodes.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        public InsertingUpdatingOutgoingNodeActionGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// Handler for the whole-node events: the wrapped node plus context built from the raw
        /// arguments.
        /// </summary>
        public delegate void EventDelegate(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Handler for the GeneratePropertyEvaluators events. The parameters array is
        /// args.Parameters passed through unchanged, so its contents and whether it is null come
        /// from the code that raises the event.
        /// </summary>
        public delegate void EventWithParametersDelegate(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, string[] parameters, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Each add creates a separate wrapper. Subscribing the same handler twice makes it run
        /// twice when BeforeChange is raised.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.BeforeChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.BeforeChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate BeforeDelete {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.BeforeDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.BeforeDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// This event attaches to the property entry's BeforeChange, not to the node's own
        /// BeforeChange. A handler here fires for that property's changes and receives their
        /// parameters.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateGeneratePropertyEvaluators {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators.BeforeChange += (new _EventWithParametersConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators.BeforeChange -= (new _EventWithParametersConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// Same wrapping as BeforeChange, attached to the node's AfterChange. The remaining
        /// whole-node events differ only in the underlying event they use.
        /// </summary>
        public event EventDelegate AfterChange {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.AfterChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.AfterChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterInsert {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.AfterInsert += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.AfterInsert -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate AfterDelete {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.AfterDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.AfterDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// The After variant of the property event maps to the property entry's OnChange, since
        /// that entry is used here without an AfterChange. Keep this pairing when adding or
        /// renaming property events.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateGeneratePropertyEvaluators {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators.OnChange += (new _EventWithParametersConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators.OnChange -= (new _EventWithParametersConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterChange {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.JustAfterChange += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.JustAfterChange -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterInsert {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.JustAfterInsert += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        public event EventDelegate JustAfterDelete {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.JustAfterDelete += (new _EventConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// The JustAfter variant maps to the property entry's JustAfterChange, matching how the
        /// whole-node JustAfter events map.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateGeneratePropertyEvaluators {
            add {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators.JustAfterChange += (new _EventWithParametersConvertor(typedRuleSet, value).Perform); 
            }
            remove {
                typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators.JustAfterChange -= (new _EventWithParametersConvertor(typedRuleSet, value).Perform); 
            }
        }
        
        /// <summary>
        /// Adapts an EventDelegate to the node set's raw (Node, NodeSetEventArgs) signature. Being
        /// a struct, the wrapper is boxed when Perform becomes a delegate, and the underlying event
        /// keeps that boxed copy.
        /// </summary>
        private struct _EventConvertor {
            
            private TypedRuleSet typedRuleSet;
            
            private EventDelegate function;
            
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            /// <summary>
            /// The cast requires the raised node to be a TreeNode; any other node type throws
            /// InvalidCastException before the handler runs. A new EventContextArgs is built for
            /// every call.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                function.Invoke(InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, ((WritableNodeSet.TreeNode)(updatedNode))), new EventContextArgs(args, typedRuleSet));
            }
        }
        
        /// <summary>
        /// Adapter used only by the GeneratePropertyEvaluators events. It differs from
        /// _EventConvertor solely in also forwarding the raw event's parameter array.
        /// </summary>
        private struct _EventWithParametersConvertor {
            
            private TypedRuleSet typedRuleSet;
            
            private EventWithParametersDelegate function;
            
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
                // The node goes through the same TreeNode cast and New wrapping as in
                // _EventConvertor. args.Parameters is then passed as the middle argument.
                function.Invoke(InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, ((WritableNodeSet.TreeNode)(updatedNode))), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
