/*
 * Exposes typed ConfigPriority events on a TypedRuleSet by forwarding each subscription to an
 * untyped event in typedRuleSet.Structure. Every add and remove accessor wraps the caller's
 * delegate in a new _EventConvertor and attaches or detaches its Perform method on the matching
 * low-level event. When the node set raises the event, Perform turns the raw node into a
 * ConfigPriority and the raw args into EventContextArgs, then calls the subscriber. Record-level
 * events come from Structure.ConfigPriority, while AllowUpdate and Config events come from the
 * separate ConfigPriority__AllowUpdate and ConfigPriority__Config sets. The class keeps no
 * subscriber list of its own, and the rule set from the constructor is the only state it holds.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class ConfigPriorityGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Every accessor reads Structure through this field at the moment a handler is added or
        /// removed, not at construction. A null rule set therefore only throws when the first
        /// handler is attached.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        /// The rule set is stored without any check. Each convertor built later also receives this
        /// same instance.
        /// </summary>
        public ConfigPriorityGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// This is the shape of every public event in this class. advancedDetails is built from the
        /// raw NodeSetEventArgs together with the owning rule set.
        /// </summary>
        public delegate void EventDelegate(ConfigPriority configPriority, EventContextArgs advancedDetails);
        /// <summary>
        /// This variant also receives the parameters array taken from NodeSetEventArgs. It is
        /// adapted by _EventWithParametersConvertor.
        /// </summary>
        public delegate void EventWithParametersDelegate(ConfigPriority configPriority, string[] parameters, EventContextArgs advancedDetails);

#region BeforeChange Events
        /// <summary>
        /// Forwarded from the BeforeChange event of the ConfigPriority node set as a whole.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.ConfigPriority.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.ConfigPriority.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// The public name Rank stands for the node set's key. BeforeUpdateRank hooks
        /// BeforeKeyChange, AfterUpdateRank hooks OnKeyChange and JustAfterUpdateRank hooks
        /// JustAfterKeyChange.
        /// </summary>
        public event EventDelegate BeforeUpdateRank
        {
            add { typedRuleSet.Structure.ConfigPriority.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// This field-level event hooks the separate ConfigPriority__AllowUpdate node set rather
        /// than ConfigPriority itself. The Config events use ConfigPriority__Config in the same
        /// way.
        /// </summary>
        public event EventDelegate BeforeUpdateAllowUpdate
        {
            add { typedRuleSet.Structure.ConfigPriority__AllowUpdate.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority__AllowUpdate.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate BeforeUpdateConfig
        {
            add { typedRuleSet.Structure.ConfigPriority__Config.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority__Config.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
#endregion

#region AfterChange Events
        /// <summary>
        /// The After group is forwarded from the node sets' After and On events.
        /// </summary>
        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.ConfigPriority.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.ConfigPriority.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.ConfigPriority.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterUpdateRank
        {
            add { typedRuleSet.Structure.ConfigPriority.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        /// <summary>
        /// Field-level After events map to the field set's OnChange, not to an AfterChange event.
        /// </summary>
        public event EventDelegate AfterUpdateAllowUpdate
        {
            add { typedRuleSet.Structure.ConfigPriority__AllowUpdate.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority__AllowUpdate.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate AfterUpdateConfig
        {
            add { typedRuleSet.Structure.ConfigPriority__Config.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority__Config.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
#endregion

#region JustAfterChange Events
        /// <summary>
        /// The JustAfter group mirrors the After group one to one, using the node sets' JustAfter
        /// events.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.ConfigPriority.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.ConfigPriority.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.ConfigPriority.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterUpdateRank
        {
            add { typedRuleSet.Structure.ConfigPriority.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterUpdateAllowUpdate
        {
            add { typedRuleSet.Structure.ConfigPriority__AllowUpdate.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority__AllowUpdate.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }

        public event EventDelegate JustAfterUpdateConfig
        {
            add { typedRuleSet.Structure.ConfigPriority__Config.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.ConfigPriority__Config.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
#endregion

        #region Event Delegates
		/// <summary>
		/// This adapter captures the rule set and the subscriber so that its bound Perform method
		/// matches the node set's (Node, NodeSetEventArgs) handler shape. Because it is a struct,
		/// each accessor call boxes a fresh copy when Perform is bound into a delegate.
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
            /// Runs once per raised event, building a new wrapper and a new context object for each
            /// call.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
            {
                // If the node set raises the event with any Node that is not a TreeNode, the cast
                // throws InvalidCastException before the subscriber runs. ConfigPriority.New and
                // EventContextArgs receive the same rule set, so the typed record and its context
                // agree.
                function(ConfigPriority.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// This does the same adaptation for EventWithParametersDelegate. It additionally forwards
        /// the args' parameter array.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is passed through as is, so a null or empty array from the node
                // set reaches the subscriber unchanged.
                function(ConfigPriority.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
        #endregion
    }
}
