/*
 * Wraps a collection of NodeListGetter items from one TypedRuleSet and gives list-wide views and
 * bulk edits over their fields. Read properties walk the items in enumeration order and project
 * one field from each, either into a plain List or into another typed collection bound to the same
 * rule set. The Set...AcrossList methods assign one value to every item inside a
 * TypedRuleSetBuffer and call Send once after the loop. The SortBy methods pass a string
 * comparison to the inherited Sort and cast its result back to this type.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
#pragma warning disable 108
	/// <summary>
	/// Enumeration, Sort and the typedRuleSet field come from the base list; every member here
	/// reads or writes through the items it enumerates.
	/// </summary>
	public class NodeListGetters : __TypedRuleSetObjectList<NodeListGetter>
	{
		// generic constructor

		internal NodeListGetters(TypedRuleSet typedRuleSet, UniqueLinkedList<NodeListGetter> enumerator) : base(typedRuleSet, enumerator) {}
		/// <summary>
		/// Both constructors hand the rule set and source items straight to the base; they differ
		/// only in the container type the items arrive in.
		/// </summary>
		internal NodeListGetters(TypedRuleSet typedRuleSet, List<NodeListGetter> enumerator) : base(typedRuleSet, enumerator) {}

		public PropertyGroups PropertyGroups
		{
			get
			{
				// A new UniqueLinkedList is filled on every read and wrapped with the same rule
				// set, so the returned PropertyGroups reflects the items at the moment of the
				// call.
				UniqueLinkedList<PropertyGroup> ret = new UniqueLinkedList<PropertyGroup>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.PropertyGroup);
				}
				return new PropertyGroups(typedRuleSet, ret);
			}
		}

		public List<string> Codes
		{
			get
			{
				// A plain List keeps one entry per item in enumeration order, so Codes[i] belongs
				// to the i-th item and a repeated code appears repeatedly; an empty collection
				// yields an empty list.
				List<string> ret = new List<string>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.Code);
				}
				return ret;
			}
		}

		public NodeListGetters SortByCode()
		{
			return (NodeListGetters)Sort
			(
				delegate(NodeListGetter nodeListGetter1, NodeListGetter nodeListGetter2)
				{
					// string.Compare is culture-aware and places a null Code before any non-null
					// one, e.g. null, then "alpha", then "beta".
					return string.Compare(nodeListGetter1.Code, nodeListGetter2.Code);
				} 
			);
		}

		public List<string> Formulas
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.Formula);
				}
				return ret;
			}
		}

		public void SetFormulaAcrossList(string value)
		{
			// All assignments happen inside one buffer and Send is called only after the whole
			// loop. If a setter throws, using still disposes the buffer but Send is skipped; with
			// no items, the buffer is still created and Send still runs.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					obj.Formula = value;
				}
				buffer.Send();
			}
		}

		public NodeListGetters SortByFormula()
		{
			return (NodeListGetters)Sort
			(
				delegate(NodeListGetter nodeListGetter1, NodeListGetter nodeListGetter2)
				{
					// Same culture-aware ordering as SortByCode, applied to Formula.
					return string.Compare(nodeListGetter1.Formula, nodeListGetter2.Formula);
				} 
			);
		}

		public List<bool> ShowInViewses
		{
			get
			{
				List<bool> ret = new List<bool>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.ShowInViews);
				}
				return ret;
			}
		}

		public void SetShowInViewsAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					obj.ShowInViews = value;
				}
				buffer.Send();
			}
		}

		public List<string> Names
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.Name);
				}
				return ret;
			}
		}

		public void SetNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					obj.Name = value;
				}
				buffer.Send();
			}
		}

		public NodeListGetters SortByName()
		{
			return (NodeListGetters)Sort
			(
				delegate(NodeListGetter nodeListGetter1, NodeListGetter nodeListGetter2)
				{
					return string.Compare(nodeListGetter1.Name, nodeListGetter2.Name);
				} 
			);
		}

		public List<string> Headers
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.Header);
				}
				return ret;
			}
		}

		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					obj.Header = value;
				}
				buffer.Send();
			}
		}

		public NodeListGetters SortByHeader()
		{
			return (NodeListGetters)Sort
			(
				delegate(NodeListGetter nodeListGetter1, NodeListGetter nodeListGetter2)
				{
					return string.Compare(nodeListGetter1.Header, nodeListGetter2.Header);
				} 
			);
		}

		public List<string> Descriptions
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.Description);
				}
				return ret;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					obj.Description = value;
				}
				buffer.Send();
			}
		}

		public NodeListGetters SortByDescription()
		{
			return (NodeListGetters)Sort
			(
				delegate(NodeListGetter nodeListGetter1, NodeListGetter nodeListGetter2)
				{
					return string.Compare(nodeListGetter1.Description, nodeListGetter2.Description);
				} 
			);
		}

		public List<int> Ranks
		{
			get
			{
				List<int> ret = new List<int>();
				foreach (NodeListGetter obj in this)
				{
					// One int per item, rebuilt on every read.
					ret.Add(obj.Rank);
				}
				return ret;
			}
		}

		public void SetRankAcrossList(int value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					// Every item gets the same rank, so afterwards Ranks holds that one value once
					// per item.
					obj.Rank = value;
				}
				buffer.Send();
			}
		}

		public List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{
				List<bool> ret = new List<bool>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.UseTextStyleForNameAndHeader);
				}
				return ret;
			}
		}

		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					obj.UseTextStyleForNameAndHeader = value;
				}
				buffer.Send();
			}
		}

		public List<bool> TriggeredOnInserts
		{
			get
			{
				List<bool> ret = new List<bool>();
				foreach (NodeListGetter obj in this)
				{
					ret.Add(obj.TriggeredOnInsert);
				}
				return ret;
			}
		}

		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (NodeListGetter obj in this)
				{
					obj.TriggeredOnInsert = value;
				}
				buffer.Send();
			}
		}

		public Kinds ReturnedKinds
		{
			get
			{
				UniqueLinkedList<Kind> ret = new UniqueLinkedList<Kind>();
				foreach (NodeListGetter obj in this)
				{
					Kind obj2 = obj.ReturnedKind;
					ret.Add(obj2);
				}
				return new Kinds(typedRuleSet, ret);
			}
		}

		public Editors NodeEditors
		{
			get
			{
				UniqueLinkedList<Editor> ret = new UniqueLinkedList<Editor>();
				foreach (NodeListGetter obj in this)
				{
					Editor obj2 = obj.NodeEditor;
					ret.Add(obj2);
				}
				return new Editors(typedRuleSet, ret);
			}
		}

		public TextStyles NodeTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> ret = new UniqueLinkedList<TextStyle>();
				foreach (NodeListGetter obj in this)
				{
					TextStyle obj2 = obj.NodeTextStyle;
					ret.Add(obj2);
				}
				return new TextStyles(typedRuleSet, ret);
			}
		}

		public TextAlignments NodeTextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> ret = new UniqueLinkedList<TextAlignment>();
				foreach (NodeListGetter obj in this)
				{
					TextAlignment obj2 = obj.NodeTextAlignment;
					ret.Add(obj2);
				}
				return new TextAlignments(typedRuleSet, ret);
			}
		}

		public IncomingEvents IncomingEvents
		{
			get
			{
				UniqueLinkedList<IncomingEvent> ret = new UniqueLinkedList<IncomingEvent>();
				foreach (NodeListGetter obj in this)
				{
					// Unlike the other projections, this reads the item's underlying HeapNode
					// child for the IncomingEvent structure entry rather than a typed property.
					HeapNode node = obj.Node.Child(typedRuleSet.Structure.IncomingEvent);
					// Items without such a child are skipped, so the result can hold fewer entries
					// than this list; each item that has one contributes an IncomingEvent created
					// from that node.
					if (node != null)
					{
						ret.Add(IncomingEvent.New(typedRuleSet, node));
					}
				}
				return new IncomingEvents(typedRuleSet, ret);
			}
		}
	}
}
