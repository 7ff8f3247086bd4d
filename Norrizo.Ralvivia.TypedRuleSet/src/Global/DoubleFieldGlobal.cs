/*
 * Lets callers subscribe typed handlers to change, insert and delete events on double-field nodes
 * and on their MinValue, MaxValue and Format members. Each public event forwards its add and
 * remove to the matching event in the rule set's Structure, wrapping the handler in a small
 * convertor struct. When the node-level event fires, the convertor casts the raw node to TreeNode,
 * wraps it as a DoubleField and builds an EventContextArgs from the raw args. Subscribers
 * therefore never see Node or NodeSetEventArgs directly.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public class DoubleFieldGlobal:__TypedRuleSetGlobal
    {
        /// <summary>
        /// Supplies the Structure whose events are wired and is handed to every DoubleField and
        /// EventContextArgs the convertors build, so it must be set before any event accessor runs.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public DoubleFieldGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Handler shape exposed to subscribers: the affected field wrapped as a DoubleField plus
        /// context built from the raw event args.
        /// </summary>
        public delegate void EventDelegate(DoubleField doubleField,EventContextArgs advancedDetails);
        /// <summary>
        /// Same as EventDelegate but also receives the string parameters carried on the raw
        /// NodeSetEventArgs.
        /// </summary>
        public delegate void EventWithParametersDelegate(DoubleField doubleField,string[] parameters,EventContextArgs advancedDetails);
        /// <summary>
        /// Captures the rule set and the typed handler so that its Perform method fits the
        /// node-level event signature.
        /// </summary>
        struct _EventConvertor
        {
            TypedRuleSet typedRuleSet;
            EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet,EventDelegate function)
            {
                this.typedRuleSet=typedRuleSet;
                this.function=function;
            }
            /// <summary>
            /// Builds a fresh DoubleField and EventContextArgs on every firing; the cast throws
            /// InvalidCastException if the node raised is not a TreeNode.
            /// </summary>
            public void Perform(Node updatedNode,NodeSetEventArgs args)
            {
                 function(DoubleField.New(typedRuleSet,(TreeNode)updatedNode),new EventContextArgs(args,typedRuleSet));
            }
        }
        /// <summary>
        /// Parameter-passing counterpart of _EventConvertor, holding an EventWithParametersDelegate
        /// instead.
        /// </summary>
        struct _EventWithParametersConvertor
        {
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet,EventWithParametersDelegate function)
            {
                this.typedRuleSet=typedRuleSet;
                this.function=function;
            }
            public void Perform(Node updatedNode,NodeSetEventArgs args)
            {
                 // Passes args.Parameters through unchanged alongside the wrapped field and
                 // context.
                 function(DoubleField.New(typedRuleSet,(TreeNode)updatedNode),args.Parameters,new EventContextArgs(args,typedRuleSet));
            }
        }

        /// <summary>
        /// Whole-field events forward to Structure.DoubleField, whose event names match these one
        /// for one.
        /// </summary>
        public event DoubleFieldGlobal.EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.DoubleField.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.DoubleField.BeforeDelete+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.BeforeDelete-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        /// <summary>
        /// Member-level Before events map to BeforeChange on the specific member structure, so only
        /// edits to that one value reach the handler.
        /// </summary>
        public event DoubleFieldGlobal.EventDelegate BeforeUpdateMinValue
        {
            add { typedRuleSet.Structure.DoubleField__MinValue.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__MinValue.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate BeforeUpdateMaxValue
        {
            add { typedRuleSet.Structure.DoubleField__MaxValue.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__MaxValue.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate BeforeUpdateFormat
        {
            add { typedRuleSet.Structure.DoubleField__Format.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__Format.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        /// <summary>
        /// AfterChange, AfterInsert and AfterDelete map to same-named events on
        /// Structure.DoubleField.
        /// </summary>
        public event DoubleFieldGlobal.EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.DoubleField.AfterChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.AfterChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.DoubleField.AfterInsert+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.AfterInsert-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.DoubleField.AfterDelete+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.AfterDelete-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        /// <summary>
        /// Member-level After events subscribe to OnChange on the member structure, not to an
        /// AfterChange event, unlike the whole-field AfterChange above.
        /// </summary>
        public event DoubleFieldGlobal.EventDelegate AfterUpdateMinValue
        {
            add { typedRuleSet.Structure.DoubleField__MinValue.OnChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__MinValue.OnChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate AfterUpdateMaxValue
        {
            add { typedRuleSet.Structure.DoubleField__MaxValue.OnChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__MaxValue.OnChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate AfterUpdateFormat
        {
            add { typedRuleSet.Structure.DoubleField__Format.OnChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__Format.OnChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        /// <summary>
        /// JustAfter events forward to the same-named JustAfter events on Structure.DoubleField.
        /// </summary>
        public event DoubleFieldGlobal.EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.DoubleField.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.DoubleField.JustAfterInsert+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.JustAfterInsert-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.DoubleField.JustAfterDelete+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField.JustAfterDelete-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        /// <summary>
        /// Member-level JustAfter events map to JustAfterChange on the corresponding member
        /// structure, in the same pattern as the Before events.
        /// </summary>
        public event DoubleFieldGlobal.EventDelegate JustAfterUpdateMinValue
        {
            add { typedRuleSet.Structure.DoubleField__MinValue.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__MinValue.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        public event DoubleFieldGlobal.EventDelegate JustAfterUpdateMaxValue
        {
            add { typedRuleSet.Structure.DoubleField__MaxValue.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__MaxValue.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
        /// <summary>
        /// Last of the Format trio: BeforeUpdateFormat uses BeforeChange, AfterUpdateFormat uses
        /// OnChange and this one uses JustAfterChange on DoubleField__Format.
        /// </summary>
        public event DoubleFieldGlobal.EventDelegate JustAfterUpdateFormat
        {
            add { typedRuleSet.Structure.DoubleField__Format.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform; }
            remove { typedRuleSet.Structure.DoubleField__Format.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform; }
        }
    }
}
