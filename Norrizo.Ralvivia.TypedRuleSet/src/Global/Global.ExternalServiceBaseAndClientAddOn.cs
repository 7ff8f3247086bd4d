namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    using Norrizo.Ralvivia.Expression;
    using Norrizo.Ralvivia.WritableNodeSet;
    
    /// <summary>
    /// ExternalServiceBase descriptor global events 
    /// </summary>
    public class ExternalServiceBaseGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Every adapter built below receives this rule set, so each wrapped record and event
        /// context is tied to the same rule set whose Structure raised the event.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        /// Keeps the rule set and nothing else; each subscription goes straight to the matching
        /// event on Structure.ExternalServiceBase, so this class holds no handler list of its own.
        /// </summary>
        public ExternalServiceBaseGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        #region Global events 

        /// <summary>
        /// Typed form of the raw node event: the raw node arrives as an ExternalServiceBase record,
        /// and the raw arguments arrive wrapped in an EventContextArgs.
        /// </summary>
        public delegate void EventDelegate(ExternalServiceBase externalServiceBase, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(ExternalServiceBase externalServiceBase, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts a typed handler to the raw (Node, NodeSetEventArgs) signature that the node-set
        /// events expect. Each add and remove builds a fresh instance, and its Perform method is
        /// the delegate handed to the node-set event.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            { 
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            /// <summary>
            /// Runs on every raw event, so each notification gets a new typed wrapper and a new
            /// context object. Handlers should not expect the same instance across events.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The raw node must be a TreeNode; any other Node type makes the cast throw
                // InvalidCastException before the handler runs.
                this.function.Invoke(ExternalServiceBase.New(this.typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            { 
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            /// <summary>
            /// Same as the plain adapter, but it also passes args.Parameters through unchanged to
            /// the handler.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                this.function.Invoke(ExternalServiceBase.New(this.typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Occurs before the modification of a record in place or in cache in a thread.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add
            {
                // Every typed subscription becomes its own wrapper delegate on the underlying
                // event, so adding the same handler twice makes it run twice.
                this.typedRuleSet.Structure.ExternalServiceBase.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the deletion of a record in place or in cache in a thread.
        /// </summary>
        public event EventDelegate BeforeDelete
        {
            add
            {
                this.typedRuleSet.Structure.ExternalServiceBase.BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.BeforeDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the changing of name of a record cache in a thread.
        /// </summary>
        public event EventDelegate BeforeUpdateName
        {
            add
            {
                // A rename is raised by the node set as a key change. The record name is its key,
                // so "UpdateName" maps to BeforeKeyChange and not to a field event.
                this.typedRuleSet.Structure.ExternalServiceBase.BeforeKeyChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.BeforeKeyChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of a record in a cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterChange
        {
            add
            {
                this.typedRuleSet.Structure.ExternalServiceBase.AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the addition to a collection of records in a cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterInsert
        {
            add
            {
                this.typedRuleSet.Structure.ExternalServiceBase.AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the deletion of a record in a cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterDelete
        {
            add
            {
                this.typedRuleSet.Structure.ExternalServiceBase.AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        
        /// <summary>
        /// Occurs after the changing of name of a record cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterUpdateName
        {
            add
            {
                // The "after, before the control lock" stage of a key change is the event the node
                // set calls OnKeyChange. The other stages keep matching names: After* maps to
                // After*, and JustAfter* maps to JustAfter*.
                this.typedRuleSet.Structure.ExternalServiceBase.OnKeyChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.OnKeyChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of a record in a cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                // JustAfter* events map to the stage after the control lock. Handlers that need to
                // see the change once the lock has completed belong here, not on the After*
                // events.
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the addition to a collection of records in a cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterInsert
        {
            add
            {
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the deletion of a record in a cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterDelete
        {
            add
            {
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the changing of name of a record cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterUpdateName
        {
            add
            {
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterKeyChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ExternalServiceBase.JustAfterKeyChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        #endregion

    }

    /// <summary>
    /// ClientAddOn descriptor global events 
    /// </summary>
    public class ClientAddOnGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Mirrors ExternalServiceBaseGlobal. Record-level events go to Structure.ClientAddOn, and
        /// per-field events go to the separate ClientAddOn__&lt;Field&gt; descriptors.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public ClientAddOnGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        #region Global events 

        /// <summary>
        /// Typed form of the raw node event for ClientAddOn records: the raw node arrives as a
        /// ClientAddOn, and the raw arguments arrive wrapped in an EventContextArgs.
        /// </summary>
        public delegate void EventDelegate(ClientAddOn clientAddOn, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(ClientAddOn clientAddOn, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts a typed handler to the raw node-set signature. A new instance is built on every
        /// add and remove.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            { 
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The raw node must be a TreeNode; otherwise the cast throws InvalidCastException
                // before the handler runs.
                this.function.Invoke(ClientAddOn.New(this.typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            { 
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Passes args.Parameters through unchanged, alongside the typed record and the
                // context.
                this.function.Invoke(ClientAddOn.New(this.typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Occurs before the modification of a record in place or in cache in a thread.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the deletion of a record in place or in cache in a thread.
        /// </summary>
        public event EventDelegate BeforeDelete
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn.BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.BeforeDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the changing of Rank of a record cache in a thread.
        /// </summary>
        public event EventDelegate BeforeUpdateRank
        {
            add
            {
                // For ClientAddOn the key is Rank, so a key change surfaces as UpdateRank. Name is
                // an ordinary field here, unlike on ExternalServiceBase.
                this.typedRuleSet.Structure.ClientAddOn.BeforeKeyChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.BeforeKeyChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the modification of the value of Name on a record cache in a thread.
        /// </summary>
        public event EventDelegate BeforeUpdateName
        {
            add
            {
                // Field-level events come from the field's own descriptor. This one fires for
                // changes to Name only, not for every change to the record.
                this.typedRuleSet.Structure.ClientAddOn__Name.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Name.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the modification of the value of FileName on a record cache in a thread.
        /// </summary>
        public event EventDelegate BeforeUpdateFileName
        {
            add
            {
                // Fires for FileName changes only, raised by that field's own descriptor.
                this.typedRuleSet.Structure.ClientAddOn__FileName.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__FileName.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the modification of the value of Description on a record cache in a thread.
        /// </summary>
        public event EventDelegate BeforeUpdateDescription
        {
            add
            {
                // Fires for Description changes only, raised by that field's own descriptor.
                this.typedRuleSet.Structure.ClientAddOn__Description.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Description.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs before the modification of the value of Mandatory on a record cache in a thread.
        /// </summary>
        public event EventDelegate BeforeUpdateMandatory
        {
            add
            {
                // Fires for Mandatory changes only, raised by that field's own descriptor.
                this.typedRuleSet.Structure.ClientAddOn__Mandatory.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Mandatory.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of a record in a cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterChange
        {
            add
            {
                // Record-level change for any ClientAddOn. It is raised by the record descriptor,
                // separately from the per-field events above.
                this.typedRuleSet.Structure.ClientAddOn.AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the addition to a collection of records in a cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterInsert
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn.AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the deletion of a record in a cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterDelete
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn.AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the changing of Rank of a record cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterUpdateRank
        {
            add
            {
                // After a Rank change, before the control lock. The node set names this stage
                // OnKeyChange.
                this.typedRuleSet.Structure.ClientAddOn.OnKeyChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.OnKeyChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of Name on a record cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterUpdateName
        {
            add
            {
                // After a field change, before the control lock. A field descriptor names this
                // stage OnChange, while the record descriptor uses AfterChange.
                this.typedRuleSet.Structure.ClientAddOn__Name.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Name.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of FileName on a record cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterUpdateFileName
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn__FileName.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__FileName.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of Description on a record cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterUpdateDescription
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn__Description.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Description.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of Mandatory on a record cache in a thread, inside the transaction and before the control lock.
        /// </summary>
        public event EventDelegate AfterUpdateMandatory
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn__Mandatory.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Mandatory.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of a record in a cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the addition to a collection of records in a cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterInsert
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn.JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the deletion of a record in a cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterDelete
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn.JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the changing of Rank of a record cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterUpdateRank
        {
            add
            {
                // The Rank key change after the control lock.
                this.typedRuleSet.Structure.ClientAddOn.JustAfterKeyChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn.JustAfterKeyChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of Name on a record cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterUpdateName
        {
            add
            {
                // A field change after the control lock is raised by the field descriptor's
                // JustAfterChange.
                this.typedRuleSet.Structure.ClientAddOn__Name.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Name.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of FileName on a record cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterUpdateFileName
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn__FileName.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__FileName.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of Description on a record cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterUpdateDescription
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn__Description.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Description.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        
        /// <summary>
        /// Occurs after the modification of the value of Mandatory on a record cache in a thread, inside the transaction and after the control lock.
        /// </summary>
        public event EventDelegate JustAfterUpdateMandatory
        {
            add
            {
                this.typedRuleSet.Structure.ClientAddOn__Mandatory.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform;
            }
            remove
            {
                this.typedRuleSet.Structure.ClientAddOn__Mandatory.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform;
            }
        }
        #endregion
    }
}
