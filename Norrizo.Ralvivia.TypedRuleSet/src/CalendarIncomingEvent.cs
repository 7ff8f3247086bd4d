using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// A calendar incoming event.
    /// </summary>
    public class CalendarIncomingEvent : TimeBasedIncomingEvent
    {
        /// <summary>
        /// Protected so instances come only from New, which checks the node type first.
        /// </summary>
        protected CalendarIncomingEvent(TypedRuleSet typedRuleSet, TreeNode calendarIncomingEventTreeNode) : base(typedRuleSet,
            calendarIncomingEventTreeNode) {}

        /// <summary>
        /// Returns a new instance of a typed <see cref="CalendarIncomingEvent"/>.
        /// </summary>
        /// <param name="typedRuleSet">The typed rule set that contains the node structure.</param>
        /// <param name="calendarIncomingEventTreeNode">A pointer to the node inside the node structure related to this newly created typed node.</param>
        /// <returns>Returns a new instance of a typed <see cref="CalendarIncomingEvent"/>.</returns>
        internal static CalendarIncomingEvent New(TypedRuleSet typedRuleSet, TreeNode calendarIncomingEventTreeNode)
        {
            // A null node gives a null event rather than an exception, so callers can wrap an
            // optional child node directly.
            if (calendarIncomingEventTreeNode == null)
                return null;
            if (calendarIncomingEventTreeNode.Is(typedRuleSet.Structure.CalendarIncomingEvent))
                return new CalendarIncomingEvent(typedRuleSet, calendarIncomingEventTreeNode);
            // A non-null node of any other type is rejected instead of being wrapped.
            throw new ArgumentException("Unexpected type of TreeNode.");
        }

        #region Properties

        public DateTime DateTime
        {
            get { return TreeNode[typedRuleSet.Structure.CalendarIncomingEvent__DateTime]; }
            // Writes pass the rule set's role node along with the value, while reads take only the
            // field.
            set { TreeNode[typedRuleSet.Structure.CalendarIncomingEvent__DateTime, typedRuleSet.RoleNode] = value; }
        }

        #endregion
    }
}
