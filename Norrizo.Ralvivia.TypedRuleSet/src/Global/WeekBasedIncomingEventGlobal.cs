namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    using global::System;
    using global::Norrizo.Ralvivia.WritableNodeSet;

    // This class allows you to handle event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to all NodeSet events
    public class WeekBasedIncomingEventGlobal : __TypedRuleSetGlobal
    {
        private TypedRuleSet typedRuleSet;

        public WeekBasedIncomingEventGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeChange
        public event EventDelegate BeforeChange
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeDelete
        public event EventDelegate BeforeDelete
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateMonday
        public event EventDelegate BeforeUpdateMonday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Monday.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Monday.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateTuesday
        public event EventDelegate BeforeUpdateTuesday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateWednesday
        public event EventDelegate BeforeUpdateWednesday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateThursday
        public event EventDelegate BeforeUpdateThursday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateFriday
        public event EventDelegate BeforeUpdateFriday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Friday.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Friday.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateSaturday
        public event EventDelegate BeforeUpdateSaturday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateSunday
        public event EventDelegate BeforeUpdateSunday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger BeforeUpdateTime
        public event EventDelegate BeforeUpdateTime
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Time.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Time.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterChange
        public event EventDelegate AfterChange
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterInsert
        public event EventDelegate AfterInsert
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterDelete
        public event EventDelegate AfterDelete
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateMonday
        public event EventDelegate AfterUpdateMonday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Monday.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Monday.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateTuesday
        public event EventDelegate AfterUpdateTuesday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateWednesday
        public event EventDelegate AfterUpdateWednesday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateThursday
        public event EventDelegate AfterUpdateThursday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateFriday
        public event EventDelegate AfterUpdateFriday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Friday.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Friday.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateSaturday
        public event EventDelegate AfterUpdateSaturday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateSunday
        public event EventDelegate AfterUpdateSunday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger AfterUpdateTime
        public event EventDelegate AfterUpdateTime
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Time.OnChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Time.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterChange
        public event EventDelegate JustAfterChange
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterInsert
        public event EventDelegate JustAfterInsert
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterDelete
        public event EventDelegate JustAfterDelete
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateMonday
        public event EventDelegate JustAfterUpdateMonday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Monday.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Monday.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateTuesday
        public event EventDelegate JustAfterUpdateTuesday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateWednesday
        public event EventDelegate JustAfterUpdateWednesday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateThursday
        public event EventDelegate JustAfterUpdateThursday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateFriday
        public event EventDelegate JustAfterUpdateFriday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Friday.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Friday.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateSaturday
        public event EventDelegate JustAfterUpdateSaturday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateSunday
        public event EventDelegate JustAfterUpdateSunday
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
        // Event method template for registeration of IEventHandlers to handle: event WeekBasedIncomingEvent, which is raised by type WeekBasedIncomingEvent in response to trigger JustAfterUpdateTime
        public event EventDelegate JustAfterUpdateTime
        {
            add    {typedRuleSet.Structure.WeekBasedIncomingEvent__Time.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;}
            remove {typedRuleSet.Structure.WeekBasedIncomingEvent__Time.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;}
        }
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
                function(WeekBasedIncomingEvent.New(this.typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
                function(WeekBasedIncomingEvent.New(this.typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        // Delegate type template of IEventHandler function to be called when event WeekBasedIncomingEvent is raised by type Kind<WeekBasedIncomingEvent>
        public delegate void EventDelegate(WeekBasedIncomingEvent weekBasedIncomingEvent, EventContextArgs advancedDetails);

        // Delegate type template of IEventHandler function with parameters to be called when event WeekBasedIncomingEvent is raised by type Kind<WeekBasedIncomingEvent>
        public delegate void EventWithParametersDelegate(WeekBasedIncomingEvent weekBasedIncomingEvent, string[] parameters, EventContextArgs advancedDetails);
    }
}
