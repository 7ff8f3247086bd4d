/*
 * Wraps a list of Attribute objects bound to one TypedRuleSet and exposes each attribute field in
 * bulk. Getters collect one value per item in enumeration order, Set...AcrossList methods assign
 * one value to every item, and SortBy methods reorder the items by a field. Bulk setters run
 * inside a TypedRuleSetBuffer and call Send only after the loop, so all assignments go out
 * together. Navigation properties either read a referenced object directly or look up child nodes
 * by structure type, and they wrap the results in a new typed list on the same rule set.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using StringList = System.Collections.Generic.List<string>;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>TypedRuleSetObjects of class Attribute.</summary>
	public class Attributes : __TypedRuleSetObjectList<Attribute>
	{
		internal Attributes(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<Attribute> enumerator)
			: base(typedRuleSet, enumerator)
		{}
		
		internal Attributes(TypedRuleSet typedRuleSet, List<Attribute> enumerator)
			: base(typedRuleSet, enumerator)
		{}
		
		public PropertyGroups PropertyGroups
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<PropertyGroup> result = new Norrizo.Tools.Common.UniqueLinkedList<PropertyGroup>();
				foreach(Attribute ring in this)
				{
					// Unlike IncomingEvents, there is no null check here, so whatever
					// PropertyGroup returns for each item is added.
					result.Add(ring.PropertyGroup);
				}
				return new PropertyGroups(typedRuleSet, result);
			}
		}
		public List<string> Codes
		{
			get
			{
				List<string> result = new List<string>();
				foreach(Attribute ring in this)
				{
					// Positions match enumeration order, so Codes[i] belongs to the i-th
					// attribute, and duplicate codes are kept.
					result.Add(ring.Code);
				}
				return result;
			}
		}
		public Attributes SortByCode()
		{
			return (Attributes) base.Sort(delegate(Attribute attribute1, Attribute attribute2)
				{
					// String.Compare is culture-sensitive and puts null codes before non-null
					// ones. The cast requires base.Sort to return an Attributes instance.
					return String.Compare(attribute1.Code, attribute2.Code);
				});
		}
		public List<bool> AllowNulls
		{
			get
			{
				List<bool> result = new List<bool>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.AllowNull);
				}
				return result;
			}
		}
		
		public void SetAllowNullAcrossList(
			bool value)
		{
			// The buffer is opened before the loop so that all per-item assignments are grouped.
			// If a setter throws, Send is skipped and only the using block's Dispose runs.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					ring.AllowNull = value;
				}
				// Send runs after every item is set, and it still runs on an empty list even
				// though nothing was assigned.
				buffer.Send();
			}
		}
		public List<string> DefaultValues
		{
			get
			{
				List<string> result = new List<string>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.DefaultValue);
				}
				return result;
			}
		}
		
		public void SetDefaultValueAcrossList(
			string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					ring.DefaultValue = value;
				}
				buffer.Send();
			}
		}
		public Attributes SortByDefaultValue()
		{
			return (Attributes) base.Sort(delegate(Attribute attribute1, Attribute attribute2)
				{
					return String.Compare(attribute1.DefaultValue, attribute2.DefaultValue);
				});
		}
		public List<bool> UniqueInParents
		{
			get
			{
				List<bool> result = new List<bool>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.UniqueInParent);
				}
				return result;
			}
		}
		
		public void SetUniqueInParentAcrossList(
			bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					ring.UniqueInParent = value;
				}
				buffer.Send();
			}
		}
		public List<string> Names
		{
			get
			{
				List<string> result = new List<string>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.Name);
				}
				return result;
			}
		}
		
		public void SetNameAcrossList(
			string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					// Every attribute gets the same name, so afterwards Names holds that one
					// string repeated once per item.
					ring.Name = value;
				}
				buffer.Send();
			}
		}
		public Attributes SortByName()
		{
			return (Attributes) base.Sort(delegate(Attribute attribute1, Attribute attribute2)
				{
					return String.Compare(attribute1.Name, attribute2.Name);
				});
		}
		public List<string> Headers
		{
			get
			{
				List<string> result = new List<string>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.Header);
				}
				return result;
			}
		}
		
		public void SetHeaderAcrossList(
			string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					ring.Header = value;
				}
				buffer.Send();
			}
		}
		public Attributes SortByHeader()
		{
			return (Attributes) base.Sort(delegate(Attribute attribute1, Attribute attribute2)
				{
					return String.Compare(attribute1.Header, attribute2.Header);
				});
		}
		public List<string> Descriptions
		{
			get
			{
				List<string> result = new List<string>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.Description);
				}
				return result;
			}
		}
		
		public void SetDescriptionAcrossList(
			string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					ring.Description = value;
				}
				buffer.Send();
			}
		}
		public Attributes SortByDescription()
		{
			return (Attributes) base.Sort(delegate(Attribute attribute1, Attribute attribute2)
				{
					return String.Compare(attribute1.Description, attribute2.Description);
				});
		}
		public List<int> Ranks
		{
			get
			{
				List<int> result = new List<int>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.Rank);
				}
				return result;
			}
		}
		
		public void SetRankAcrossList(
			int value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					// Each item receives the same rank. For example, setting three attributes to 5
					// gives Ranks of [5, 5, 5].
					ring.Rank = value;
				}
				buffer.Send();
			}
		}
		public List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{
				List<bool> result = new List<bool>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.UseTextStyleForNameAndHeader);
				}
				return result;
			}
		}
		
		public void SetUseTextStyleForNameAndHeaderAcrossList(
			bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					ring.UseTextStyleForNameAndHeader = value;
				}
				buffer.Send();
			}
		}
		public List<bool> TriggeredOnInserts
		{
			get
			{
				List<bool> result = new List<bool>();
				foreach(Attribute ring in this)
				{
					result.Add(ring.TriggeredOnInsert);
				}
				return result;
			}
		}
		
		public void SetTriggeredOnInsertAcrossList(
			bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(Attribute ring in this)
				{
					ring.TriggeredOnInsert = value;
				}
				buffer.Send();
			}
		}
		
		public Editors NodeEditors
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<Editor> result = new Norrizo.Tools.Common.UniqueLinkedList<Editor>();
				foreach(Attribute ring in this)
				{
					// There is no null check, so an attribute whose NodeEditor is null adds that
					// null to the result.
					Editor tempRing = ring.NodeEditor;
					result.Add(tempRing);
				}
				return new Editors(typedRuleSet, result);
			}
		}
		public TextStyles NodeTextStyles
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<TextStyle> result = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
				foreach(Attribute ring in this)
				{
					TextStyle tempRing = ring.NodeTextStyle;
					result.Add(tempRing);
				}
				return new TextStyles(typedRuleSet, result);
			}
		}
		public TextAlignments NodeTextAlignments
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<TextAlignment> result = new Norrizo.Tools.Common.UniqueLinkedList<TextAlignment>();
				foreach(Attribute ring in this)
				{
					TextAlignment tempRing = ring.NodeTextAlignment;
					result.Add(tempRing);
				}
				return new TextAlignments(typedRuleSet, result);
			}
		}
		public IncomingEvents IncomingEvents
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent> result = new Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent>();
				foreach(Attribute ring in this)
				{
					// Only one IncomingEvent child is read per attribute. Attributes without one
					// are skipped, so the result may be shorter than this list.
					HeapNode tempRing = ring.Node.Child(typedRuleSet.Structure.IncomingEvent);
					if(tempRing != null)
					{
						result.Add(IncomingEvent.New(typedRuleSet, tempRing));
					}
				}
				return new IncomingEvents(typedRuleSet, result);
			}
		}
		public OneToOneAttributeEvaluators OneToOneAttributeEvaluators
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<OneToOneAttributeEvaluator> result = new Norrizo.Tools.Common.UniqueLinkedList<OneToOneAttributeEvaluator>();
				foreach(Attribute ring in this)
				{
					// Children can yield zero or more link nodes per attribute, so the result may
					// hold more evaluators than there are attributes, or none at all.
					foreach(LinkNode tempRing in ring.Node.Children(typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute))
					{
						result.Add(OneToOneAttributeEvaluator.New(typedRuleSet, tempRing));
					}
				}
				return new OneToOneAttributeEvaluators(typedRuleSet, result);
			}
		}
	}
}
