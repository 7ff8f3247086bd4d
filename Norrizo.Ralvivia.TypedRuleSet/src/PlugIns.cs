/*
 * Holds a collection of PlugIn items from one TypedRuleSet and offers their codes and descriptions
 * as lists, sorting by either field, a buffered bulk write of Description, and the PlugInRoleKind
 * links found under each item.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
#pragma warning disable 108
	public class PlugIns : __TypedRuleSetObjectList<PlugIn>
	{
		// generic constructor

		internal PlugIns(TypedRuleSet typedRuleSet, UniqueLinkedList<PlugIn> enumerator) : base(typedRuleSet, enumerator) {}
		internal PlugIns(TypedRuleSet typedRuleSet, List<PlugIn> enumerator) : base(typedRuleSet, enumerator) {}

		/// <summary>
		/// Returns the rule set's Root, not a value from the items, so it is available even when
		/// the list is empty.
		/// </summary>
		public Root Root { get { return typedRuleSet.Root; } }

		public List<string> Codes
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (PlugIn obj in this)
				{
					ret.Add(obj.Code);
				}
				return ret;
			}
		}

		public PlugIns SortByCode()
		{
			return (PlugIns)Sort
			(
				delegate(PlugIn plugIn1, PlugIn plugIn2)
				{
					// Null codes sort before non-null ones under string.Compare.
					return string.Compare(plugIn1.Code, plugIn2.Code);
				} 
			);
		}

		public List<string> Descriptions
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (PlugIn obj in this)
				{
					ret.Add(obj.Description);
				}
				return ret;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			// All descriptions are set before the single Send call; an exception in the loop skips
			// Send but still disposes the buffer.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (PlugIn obj in this)
				{
					obj.Description = value;
				}
				buffer.Send();
			}
		}

		public PlugIns SortByDescription()
		{
			return (PlugIns)Sort
			(
				delegate(PlugIn plugIn1, PlugIn plugIn2)
				{
					return string.Compare(plugIn1.Description, plugIn2.Description);
				} 
			);
		}

		public PlugInRoleKinds PlugInRoleKinds
		{
			get
			{
				UniqueLinkedList<PlugInRoleKind> ret = new UniqueLinkedList<PlugInRoleKind>();
				foreach (PlugIn obj in this)
				{
					// Child links of every item are collected into one result; items with no
					// PlugInRoleKind links add nothing.
					foreach (LinkNode linkNode in obj.Node.Children(typedRuleSet.Structure.PlugInRoleKind__PlugIn))
					{
						ret.Add(PlugInRoleKind.New(typedRuleSet, linkNode));
					}
				}
				return new PlugInRoleKinds(typedRuleSet, ret);
			}
		}
	}
}
