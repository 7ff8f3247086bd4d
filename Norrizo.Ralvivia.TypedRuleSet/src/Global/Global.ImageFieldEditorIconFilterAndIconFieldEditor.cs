using System;

using Norrizo.Ralvivia.WritableNodeSet;



namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Typed entry point for events raised on every image field editor in the rule set, rather than
    /// on one instance.
    /// </summary>
    public class ImageFieldEditorGlobal : __TypedRuleSetGlobal
    {
    
        /// <summary>
        /// Every event and wrapper this object creates is tied to this one rule set.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:ctor"]/*' />
        public ImageFieldEditorGlobal(TypedRuleSet typedRuleSet)
        {
            // The rule set is stored without a null check; a null here only fails later, when an
            // event is added or removed.
            this.typedRuleSet = typedRuleSet;
        }

        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        /// <param name="imageFieldEditor">The ImageFieldEditor referenced in this example is the global imageFieldEditor that you want to Add EventHandlers to</param>
        /// <param name="advancedDetails">Advanced event information</param>
        ///
        /// <lookup name="global:eventrunsection:before">
        /// 
        ///         [EventName]
        ///         {
        ///             try
        ///             { 
        ///                 int eventDepth = EventContext.EventDepth;
        ///                 
        ///                 // This type of event fires after an action has already been taken..
        ///                 // ..so to cancel that action, we must first take an Undo action.
        ///                 if (EventContext.Cancelable)
        ///                 {
        ///                     EventContext.Cancel();
        ///                     // Place function code that you want to run after this event has been canceled here.
        ///                 }
        ///             }
        ///             finally
        ///             {
        ///                 // Must place this line within the finally clause, 
        ///                 // any damage done by the function can be Undone 
        ///                 EventContext.FinalizeRunSection();
        ///             }
        ///             
        ///         }
        /// 
        /// </lookup>
        /// 
        public delegate void EventDelegate(ImageFieldEditor imageFieldEditor, EventContextArgs advancedDetails);
        /// <summary>
        /// Adapts an untyped node-set callback to the typed EventDelegate: it wraps the raw node as
        /// an ImageFieldEditor and the raw arguments as EventContextArgs bound to this rule set.
        /// </summary>
        private struct _EventConvertor
        {
            /// <summary>
            /// Kept so every wrapped node and every context belongs to the rule set that raised the
            /// event.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            /// <summary>
            /// The user handler; it is invoked once per raised node event.
            /// </summary>
            private EventDelegate function;
            /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventconvertor"]/*' />
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The cast requires the raised node to be a TreeNode; any other Node type throws
                // InvalidCastException before the handler runs. A new wrapper and a new
                // EventContextArgs are made on every call.
                function(ImageFieldEditor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
            
        }

        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventwithparams"]/*' />
        /// <param name="imageFieldEditor">The ImageFieldEditor referenced in this example is the global imageFieldEditor that you want to Add EventHandlers to</param>
        /// <param name="parameters">Extended parameters of the EventHandler</param>
        /// <param name="advancedDetails">Advanced event information</param>
        ///
        public delegate void EventWithParametersDelegate(ImageFieldEditor imageFieldEditor, string[] parameters, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Same adaptation as _EventConvertor, but also hands the handler the event's extra string
        /// parameters.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventwithparamsconvertor"]/*' />
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is passed through as it is, with no copy and no null check.
                function(ImageFieldEditor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
            
        }

        /// <summary>
        /// "BeforeChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeChange {
            // Each add wraps the handler in its own convertor, so adding the same handler twice
            // gives two subscriptions and two calls per event.
            add { typedRuleSet.Structure.ImageFieldEditor.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            // Removal builds a fresh convertor from the same rule set and handler, so a handler
            // can only be detached by passing the same delegate that was attached through this
            // same global object.
            remove { typedRuleSet.Structure.ImageFieldEditor.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "BeforeDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeDelete {
            add { typedRuleSet.Structure.ImageFieldEditor.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ImageFieldEditor.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterChange {
            add { typedRuleSet.Structure.ImageFieldEditor.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ImageFieldEditor.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterInsert" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterInsert {
            add { typedRuleSet.Structure.ImageFieldEditor.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ImageFieldEditor.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterDelete {
            add { typedRuleSet.Structure.ImageFieldEditor.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ImageFieldEditor.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterChange {
            add { typedRuleSet.Structure.ImageFieldEditor.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ImageFieldEditor.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterInsert" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterInsert {
            add { typedRuleSet.Structure.ImageFieldEditor.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ImageFieldEditor.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterDelete {
            add { typedRuleSet.Structure.ImageFieldEditor.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ImageFieldEditor.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

    }
    
    
    /// <summary>
    /// Typed entry point for events on all icon filters, plus cached access to three predefined
    /// filters that are children of the root.
    /// </summary>
    public class IconFilterGlobal : __TypedRuleSetGlobal
    {

        private TypedRuleSet typedRuleSet;
        
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:ctor"]/*' />
        public IconFilterGlobal(TypedRuleSet typedRuleSet)
        {
            // Stored without a null check; the filter properties and the event accessors
            // dereference it on use.
            this.typedRuleSet = typedRuleSet;
        }
        
        /// <summary>
        /// Cache for the "RuleSet" filter; it stays null until first read.
        /// </summary>
        private IconFilter _RuleSet;
        /// <summary>
        /// Child of root. Global help writer reference here for use in code.
        /// </summary>
        public IconFilter RuleSet {
            get {
                // The lookup repeats on each read while it keeps returning null, and it stops once
                // a filter is found; after that the same instance is returned even if the tree
                // changes.
                if(_RuleSet == null)
                {
                    // The name is a literal child key of the root; renaming that node in the data
                    // breaks this property.
                    _RuleSet = typedRuleSet.IconFilter("RuleSet");
                }
                
                return _RuleSet;
            }
        }
        
        private IconFilter _Application;
        /// <summary>
        /// Child of root. Global help writer reference here for use in code.
        /// </summary>
        public IconFilter Application {
            get {
                // Same lazy lookup as RuleSet, for the "Application" child of the root.
                if(_Application == null)
                {
                    _Application = typedRuleSet.IconFilter("Application");
                }
                
                return _Application;
            }
        }
        
        private IconFilter _Default;
        /// <summary>
        /// Child of root. Global help writer reference here for use in code.
        /// </summary>
        public IconFilter Default {
            get {
                // Same lazy lookup as RuleSet, for the "Default" child of the root.
                if(_Default == null)
                {
                    _Default = typedRuleSet.IconFilter("Default");
                }
                
                return _Default;
            }
        }
        
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        /// <param name="iconFilter">The IconFilter referenced in this example is the global iconFilter that you want to Add EventHandlers to</param>
        /// <param name="advancedDetails">Advanced event information</param>
        ///
        /// <lookup name="global:eventrunsection:before">
        /// 
        ///         [EventName]
        ///         {
        ///             try
        ///             { 
        ///                 int eventDepth = EventContext.EventDepth;
        ///                 
        ///                 // This type of event fires after an action has already been taken..
        ///                 // ..so to cancel that action, we must first take an Undo action.
        ///                 if (EventContext.Cancelable)
        ///                 {
        ///                     EventContext.Cancel();
        ///                     // Place function code that you want to run after this event has been canceled here.
        ///                 }
        ///             }
        ///             finally
        ///             {
        ///                 // Must place this line within the finally clause, 
        ///                 // any damage done by the function can be Undone 
        ///                 EventContext.FinalizeRunSection();
        ///             }
        ///             
        ///         }
        /// 
        /// </lookup>
        /// 
        public delegate void EventDelegate(IconFilter iconFilter, EventContextArgs advancedDetails);
        /// <summary>
        /// Turns the raw node callback into an IconFilter handler call, with EventContextArgs bound
        /// to this rule set.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventconvertor"]/*' />
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Throws InvalidCastException if the raised node is not a TreeNode; both wrappers
                // are built anew on every call.
                function(IconFilter.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
            
        }

        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventwithparams"]/*' />
        /// <param name="iconFilter">The IconFilter referenced in this example is the global iconFilter that you want to Add EventHandlers to</param>
        /// <param name="parameters">Extended parameters of the EventHandler</param>
        /// <param name="advancedDetails">Advanced event information</param>
        ///
        public delegate void EventWithParametersDelegate(IconFilter iconFilter, string[] parameters, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Variant that also forwards the event's string parameters to the handler.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventwithparamsconvertor"]/*' />
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The parameters array is handed over as the same reference, not copied.
                function(IconFilter.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
            
        }

        /// <summary>
        /// "BeforeChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeChange {
            // Removal builds an equal convertor again, so a handler is detached only by passing
            // the same delegate that was used to add it.
            add { typedRuleSet.Structure.IconFilter.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "BeforeDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeDelete {
            // Each add makes an independent subscription; adding the same handler twice means it
            // runs twice.
            add { typedRuleSet.Structure.IconFilter.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "BeforeUpdateCode" property event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeUpdateCode {
            // The "Code" events are wired to the key-change events of the IconFilter structure
            // node, so a change of an icon filter's key is what raises them.
            add { typedRuleSet.Structure.IconFilter.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "BeforeUpdateDescription" property event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeUpdateDescription {
            // The "Description" events attach to the separate IconFilter__Description structure
            // node, not to IconFilter, so these handlers fire on edits of the description child
            // rather than on changes to the filter node itself.
            add { typedRuleSet.Structure.IconFilter__Description.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter__Description.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterChange {
            add { typedRuleSet.Structure.IconFilter.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterInsert" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterInsert {
            add { typedRuleSet.Structure.IconFilter.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterDelete {
            add { typedRuleSet.Structure.IconFilter.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterUpdateCode" property event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterUpdateCode {
            // The after-update of the code maps to OnKeyChange, which keeps it in step with
            // BeforeUpdateCode and JustAfterUpdateCode on the same key.
            add { typedRuleSet.Structure.IconFilter.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterUpdateDescription" property event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterUpdateDescription {
            // The after-update of the description maps to that node's OnChange, which pairs with
            // its BeforeChange and JustAfterChange.
            add { typedRuleSet.Structure.IconFilter__Description.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter__Description.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterChange {
            add { typedRuleSet.Structure.IconFilter.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterInsert" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterInsert {
            add { typedRuleSet.Structure.IconFilter.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterDelete {
            add { typedRuleSet.Structure.IconFilter.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterUpdateCode" property event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterUpdateCode {
            add { typedRuleSet.Structure.IconFilter.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterUpdateDescription" property event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterUpdateDescription {
            // Description edits raise JustAfterChange on the description node; node-level
            // JustAfterChange on IconFilter is a separate subscription.
            add { typedRuleSet.Structure.IconFilter__Description.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFilter__Description.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

    }
    
    
    /// <summary>
    /// Typed entry point for events on every icon field editor in the rule set.
    /// </summary>
    public class IconFieldEditorGlobal : __TypedRuleSetGlobal
    {
    
        private TypedRuleSet typedRuleSet;
        
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:ctor"]/*' />
        public IconFieldEditorGlobal(TypedRuleSet typedRuleSet)
        {
            // Stored without a null check; the failure shows up on the first add or remove of an
            // event.
            this.typedRuleSet = typedRuleSet;
        }

        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        /// <param name="iconFieldEditor">The IconFieldEditor referenced in this example is the global iconFieldEditor that you want to Add EventHandlers to</param>
        /// <param name="advancedDetails">Advanced event information</param>
        ///
        /// <lookup name="global:eventrunsection:before">
        /// 
        ///         [EventName]
        ///         {
        ///             try
        ///             { 
        ///                 int eventDepth = EventContext.EventDepth;
        ///                 
        ///                 // This type of event fires after an action has already been taken..
        ///                 // ..so to cancel that action, we must first take an Undo action.
        ///                 if (EventContext.Cancelable)
        ///                 {
        ///                     EventContext.Cancel();
        ///                     // Place function code that you want to run after this event has been canceled here.
        ///                 }
        ///             }
        ///             finally
        ///             {
        ///                 // Must place this line within the finally clause, 
        ///                 // any damage done by the function can be Undone 
        ///                 EventContext.FinalizeRunSection();
        ///             }
        ///             
        ///         }
        /// 
        /// </lookup>
        /// 
        public delegate void EventDelegate(IconFieldEditor iconFieldEditor, EventContextArgs advancedDetails);
        /// <summary>
        /// Wraps raw node events as IconFieldEditor calls, with EventContextArgs bound to this rule
        /// set.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;
            /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventconvertor"]/*' />
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The node must be a TreeNode, or the cast throws before the handler is reached.
                function(IconFieldEditor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
            
        }

        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventwithparams"]/*' />
        /// <param name="iconFieldEditor">The IconFieldEditor referenced in this example is the global iconFieldEditor that you want to Add EventHandlers to</param>
        /// <param name="parameters">Extended parameters of the EventHandler</param>
        /// <param name="advancedDetails">Advanced event information</param>
        ///
        public delegate void EventWithParametersDelegate(IconFieldEditor iconFieldEditor, string[] parameters, EventContextArgs advancedDetails);
        
        /// <summary>
        /// Variant that forwards the event's string parameters as well.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;
            /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventwithparamsconvertor"]/*' />
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Parameters are passed by reference, without copy or null check.
                function(IconFieldEditor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
            
        }

        /// <summary>
        /// "BeforeChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeChange {
            // Removal matches only when the same delegate is passed through the same global object
            // that added it.
            add { typedRuleSet.Structure.IconFieldEditor.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "BeforeDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:before"]/*' />
        public event EventDelegate BeforeDelete {
            // Each add makes its own subscription, so the same handler added twice runs twice.
            add { typedRuleSet.Structure.IconFieldEditor.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterChange {
            add { typedRuleSet.Structure.IconFieldEditor.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterInsert" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterInsert {
            add { typedRuleSet.Structure.IconFieldEditor.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "AfterDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate AfterDelete {
            add { typedRuleSet.Structure.IconFieldEditor.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterChange" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterChange {
            add { typedRuleSet.Structure.IconFieldEditor.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterInsert" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterInsert {
            add { typedRuleSet.Structure.IconFieldEditor.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// "JustAfterDelete" node event
        /// </summary>
        /// <include file='TypedRuleSet_Documentation.xml' path='doc/lookup[@name="global:eventrunsection:after"]/*' />
        public event EventDelegate JustAfterDelete {
            add { typedRuleSet.Structure.IconFieldEditor.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.IconFieldEditor.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

    }
}
