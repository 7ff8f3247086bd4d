/*
 * Wraps a tree node whose kind is the abstract Tree kind CyclicalIncomingEvent and exposes its
 * StartsOn and EndsOn values as nullable dates, read from and written to that node. The static New
 * picks the concrete wrapper, week-based or period-based, from the node's kind, so callers get the
 * right subclass without testing the kind themselves.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Type corresponding to the abstract Tree kind "CyclicalIncomingEvent": a time-based incoming
	/// event repeated between StartsOn and EndsOn.
	/// </summary>
	public abstract class CyclicalIncomingEvent : TimeBasedIncomingEvent
	{
		protected CyclicalIncomingEvent(TypedRuleSet typedRuleSet, TreeNode cyclicalIncomingEventTreeNode) : base(typedRuleSet, cyclicalIncomingEventTreeNode) 
		{
		}

		/// <summary>
		/// A null node gives null. A node that is neither week-based nor period-based throws
		/// ArgumentException, so each new cyclical kind needs its own branch here.
		/// </summary>
		internal new static CyclicalIncomingEvent New(TypedRuleSet typedRuleSet, TreeNode cyclicalIncomingEventTreeNode) 
		{
			if (cyclicalIncomingEventTreeNode == null) 
			{
				return null;
			}
			else if (cyclicalIncomingEventTreeNode.Is(typedRuleSet.Structure.WeekBasedIncomingEvent)) 
			{
				return WeekBasedIncomingEvent.New(typedRuleSet, cyclicalIncomingEventTreeNode);
			}
			else if (cyclicalIncomingEventTreeNode.Is(typedRuleSet.Structure.PeriodBasedIncomingEvent)) 
			{
				return PeriodBasedIncomingEvent.New(typedRuleSet, cyclicalIncomingEventTreeNode);
			}
			else 
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public DateTime? StartsOn 
		{
			get { return this.TreeNode[typedRuleSet.Structure.CyclicalIncomingEvent__StartsOn]; }
			// Writes pass the rule set's role node to the indexer, while reads use only the field.
			set { this.TreeNode[typedRuleSet.Structure.CyclicalIncomingEvent__StartsOn, typedRuleSet.RoleNode] = value; }
		}

		public DateTime? EndsOn 
		{
			get { return this.TreeNode[typedRuleSet.Structure.CyclicalIncomingEvent__EndsOn]; }
			set { this.TreeNode[typedRuleSet.Structure.CyclicalIncomingEvent__EndsOn, typedRuleSet.RoleNode] = value; }
		}
	}
}
