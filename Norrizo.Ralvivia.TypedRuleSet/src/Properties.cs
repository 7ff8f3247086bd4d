/*
 * A typed list of Property objects bound to one TypedRuleSet. It gives column-style views of each
 * property field, in list order. It has bulk setters that write one value to every item inside a
 * single TypedRuleSetBuffer, and sort methods keyed on string fields. The navigation getters
 * gather related objects from each property into the typed list classes of the same rule set. Some
 * read a scalar reference, some read an optional heap child, and some read all link children under
 * a relation.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class Properties: __TypedRuleSetObjectList<Property>
	{
		/// <summary>
		/// Both constructors hand the items and the owning rule set to the base list. They are
		/// internal, so lists are built only inside this assembly.
		/// </summary>
		internal Properties(TypedRuleSet typedRuleSet, UniqueLinkedList<Property> enumerator) : base(typedRuleSet, enumerator) {}
		internal Properties(TypedRuleSet typedRuleSet, List<Property> enumerator) : base(typedRuleSet, enumerator) {}
		public PropertyGroups PropertyGroups
		{
			get
			{
				// Each property's group is added in list order, with no null check, into a
				// UniqueLinkedList that then backs a PropertyGroups list.
				UniqueLinkedList<PropertyGroup> propertyGroups = new UniqueLinkedList<PropertyGroup>();
				foreach (var property in this)
					propertyGroups.Add(property.PropertyGroup);
				return new PropertyGroups(typedRuleSet, propertyGroups);
			}
		}
		public List<string> Codes
		{
			get
			{
				// Plain projections like this one return a new List with one entry per property in
				// list order, so an empty list gives an empty result and equal values are
				// repeated.
				List<string> codes = new List<string>();
				foreach (var property in this)
					codes.Add(property.Code);
				return codes;
			}
		}
		/// <summary>
		/// string.Compare uses the current culture and orders null before any non-null string. The
		/// static delegate is shared by every instance.
		/// </summary>
		private static Comparison<Property> codeComparison1 = (Property property1, Property property2) => string.Compare(property1.Code, property2.Code);
		public Properties SortByCode()
		{
			// The base Sort result is cast back to Properties, so SortByCode can be chained with
			// the other typed members.
			return (Properties) Sort(codeComparison1);
		}
		public List<string> Names
		{
			get
			{
				List<string> names = new List<string>();
				foreach (var property in this)
					names.Add(property.Name);
				return names;
			}
		}
		public void SetNameAcrossList(string value)
		{
			// The setters run while the buffer is open, and Send runs only after the loop
			// finishes. If a setter throws, Send is skipped and the using block still disposes the
			// buffer.
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var property in this)
					property.Name = value;
				to.Send();
			}
		}
		private static Comparison<Property> nameComparison2 = (Property property1, Property property2) => string.Compare(property1.Name, property2.Name);
		public Properties SortByName()
		{
			return (Properties) Sort(nameComparison2);
		}
		public List<string> Headers
		{
			get
			{
				List<string> headers = new List<string>();
				foreach (var property in this)
					headers.Add(property.Header);
				return headers;
			}
		}
		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var property in this)
					property.Header = value;
				to.Send();
			}
		}
		private static Comparison<Property> headerComparison3 = (Property property1, Property property2) => string.Compare(property1.Header, property2.Header);
		public Properties SortByHeader()
		{
			return (Properties) Sort(headerComparison3);
		}
		public List<string> Descriptions
		{
			get
			{
				List<string> descriptions = new List<string>();
				foreach (var property in this)
					descriptions.Add(property.Description);
				return descriptions;
			}
		}
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var property in this)
					property.Description = value;
				to.Send();
			}
		}
		private static Comparison<Property> descriptionComparison4 = (Property property1, Property property2) => string.Compare(property1.Description, property2.Description);
		public Properties SortByDescription()
		{
			return (Properties) Sort(descriptionComparison4);
		}
		/// <summary>
		/// Rank has a bulk setter but no sort method, unlike the string fields above.
		/// </summary>
		public List<int> Ranks
		{
			get
			{
				List<int> ranks = new List<int>();
				foreach (var property in this)
					ranks.Add(property.Rank);
				return ranks;
			}
		}
		public void SetRankAcrossList(int value)
		{
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var property in this)
					property.Rank = value;
				to.Send();
			}
		}
		public List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{
				List<bool> useTextStyleForNameAndHeaders = new List<bool>();
				foreach (var property in this)
					useTextStyleForNameAndHeaders.Add(property.UseTextStyleForNameAndHeader);
				return useTextStyleForNameAndHeaders;
			}
		}
		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var property in this)
					property.UseTextStyleForNameAndHeader = value;
				to.Send();
			}
		}
		public List<bool> TriggeredOnInserts
		{
			get
			{
				List<bool> triggeredOnInserts = new List<bool>();
				foreach (var property in this)
					triggeredOnInserts.Add(property.TriggeredOnInsert);
				return triggeredOnInserts;
			}
		}
		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var property in this)
					property.TriggeredOnInsert = value;
				to.Send();
			}
		}
		public Editors NodeEditors
		{
			get
			{
				// Each property's NodeEditor is added without a null check, unlike IncomingEvents
				// below, which filters absent children.
				UniqueLinkedList<Editor> nodeEditors = new UniqueLinkedList<Editor>();
				Editor editor;
				foreach (var property in this)
				{
					editor = property.NodeEditor;
					nodeEditors.Add(editor);
				}
				return new Editors(typedRuleSet, nodeEditors);
			}
		}
		public TextStyles NodeTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> nodeTextStyles = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (var property in this)
				{
					textStyle = property.NodeTextStyle;
					nodeTextStyles.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, nodeTextStyles);
			}
		}
		public TextAlignments NodeTextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> nodeTextAlignments = new UniqueLinkedList<TextAlignment>();
				TextAlignment textAlignment;
				foreach (var property in this)
				{
					textAlignment = property.NodeTextAlignment;
					nodeTextAlignments.Add(textAlignment);
				}
				return new TextAlignments(typedRuleSet, nodeTextAlignments);
			}
		}
		public IncomingEvents IncomingEvents
		{
			get
			{
				// Properties with no IncomingEvent heap child are skipped. A list of four
				// properties where only one has an event yields one IncomingEvent.
				UniqueLinkedList<IncomingEvent> incomingEvents = new UniqueLinkedList<IncomingEvent>();
				HeapNode heapNode;
				foreach (var property in this)
				{
					heapNode = property.Node.Child(typedRuleSet.Structure.IncomingEvent);
					if (heapNode != null)
						incomingEvents.Add(IncomingEvent.New(typedRuleSet, heapNode));
				}
				return new IncomingEvents(typedRuleSet, incomingEvents);
			}
		}
		public PropertyColumns PropertyColumns
		{
			get
			{
				// Flattens every PropertyColumn__Property link child of every property into one
				// list, property by property. For example, properties with two and one column
				// children give three entries, in that order.
				UniqueLinkedList<PropertyColumn> propertyColumns = new UniqueLinkedList<PropertyColumn>();
				LinkNode linkNode;
				foreach (var property in this)
				{
					foreach (Node node in (property.Node.Children(typedRuleSet.Structure.PropertyColumn__Property)))
					{
						linkNode = (LinkNode) node;
						propertyColumns.Add(PropertyColumn.New(typedRuleSet, linkNode));
					}
				}
				return new PropertyColumns(typedRuleSet, propertyColumns);
			}
		}
		public PropertyEvaluators PropertyEvaluators
		{
			get
			{
				// Same flattening as PropertyColumns, over the PropertyEvaluator__Property
				// relation. Each child is cast to LinkNode before PropertyEvaluator.New wraps it.
				UniqueLinkedList<PropertyEvaluator> propertyEvaluators = new UniqueLinkedList<PropertyEvaluator>();
				LinkNode linkNode;
				foreach (var property in this)
				{
					foreach (Node node in (property.Node.Children(typedRuleSet.Structure.PropertyEvaluator__Property)))
					{
						linkNode = (LinkNode) node;
						propertyEvaluators.Add(PropertyEvaluator.New(typedRuleSet, linkNode));
					}
				}
				return new PropertyEvaluators(typedRuleSet, propertyEvaluators);
			}
		}
	}
}
