/*
 * Wraps IconField items of a TypedRuleSet and projects each field across the whole list. Scalar
 * fields are read into plain lists. Every scalar except Code can also be written to all items,
 * inside one TypedRuleSetBuffer that is sent after the loop. Most string fields have a sort.
 * PropertyGroup, NodeEditor, NodeTextStyle and NodeTextAlignment come back as typed lists built
 * over UniqueLinkedList with the same typedRuleSet. IncomingEvents instead looks up a child
 * HeapNode under each item's Node and wraps only the children that exist.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using System.Runtime.CompilerServices;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// 
	/// ***** Node representing the icon fields' list *****
	/// 
	/// To start an iteration:
	///   foreach (IconField iconField in <IconFields>)
	///       <iteration code>
	/// 
	/// For each field <x> of IconField:
	/// 	Getter on all items:
	/// 		<IconFields>.xxxs
	/// 	Setter on all items:
	/// 		<IconFields>.SetxxxAcrossList(xxx)
	/// 	Sort on the field:
	/// 		<IconFields>.SortByxxx()
	/// </summary>
	public class IconFields :
		__TypedRuleSetObjectList<IconField>
	{
		/// <summary>
		/// Both overloads only forward to the base list; the typed getters below use this
		/// UniqueLinkedList one.
		/// </summary>
		internal IconFields(TypedRuleSet typedRuleSet, UniqueLinkedList<IconField> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal IconFields(TypedRuleSet typedRuleSet, List<IconField> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// IconField.PropertyGroup
		/// </summary>
		public PropertyGroups PropertyGroups
		{
			get
			{
				// Built fresh on each read, one PropertyGroup per item in enumeration order, then
				// wrapped with the shared typedRuleSet.
				UniqueLinkedList<PropertyGroup> propertyGroups= new UniqueLinkedList<PropertyGroup>();
				foreach (IconField iconField in this)
				{
					propertyGroups.Add(iconField.PropertyGroup);
				}
				return new PropertyGroups(typedRuleSet, propertyGroups);
			}
		}
		/// <summary>
		/// IconField.Code
		/// </summary>
		public List<string> Codes
		{
			get
			{
				// Code has a getter and a sort but no AcrossList setter in this class.
				List<string> codes = new List<string>();
				foreach (IconField iconField in this)
				{
					codes.Add(iconField.Code);
				}
				return codes;
			}
		}
		/// <summary>
		/// IconField.Code
		/// </summary>
		public IconFields SortByCode()
		{
			return (IconFields)Sort(delegate(IconField iconField1, IconField iconField2)
			{
				// Current-culture String.Compare with null ranked before any string, so fields
				// without a code sort first; "a" against "b" is negative, placing "a" first.
				return String.Compare(iconField1.Code, iconField2.Code);
			});
		}
		/// <summary>
		/// IconField.UseAsNodeIcon
		/// </summary>
		public List<bool> UseAsNodeIcons
		{
			get
			{
				List<bool> useAsNodeIcons = new List<bool>();
				foreach (IconField iconField in this)
				{
					useAsNodeIcons.Add(iconField.UseAsNodeIcon);
				}
				return useAsNodeIcons;
			}
		}
		/// <summary>
		/// IconField.UseAsNodeIcon
		/// </summary>
		public void SetUseAsNodeIconAcrossList(bool value)
		{
			// The buffer is opened before any item changes and is disposed by the using block even
			// if an assignment throws.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					// Every item receives the same flag, replacing its own; with no items nothing
					// is assigned, but Send still runs.
					iconField.UseAsNodeIcon = value;
				}
				// Send is reached only after the loop completes; an exception inside the loop
				// skips it and goes straight to Dispose.
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.UniqueInKind
		/// </summary>
		public List<bool> UniqueInKinds
		{
			get
			{
				List<bool> uniqueInKinds = new List<bool>();
				foreach (IconField iconField in this)
				{
					uniqueInKinds.Add(iconField.UniqueInKind);
				}
				return uniqueInKinds;
			}
		}
		/// <summary>
		/// IconField.UniqueInKind
		/// </summary>
		public void SetUniqueInKindAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					iconField.UniqueInKind = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.AllowNull
		/// </summary>
		public List<bool> AllowNulls
		{
			get
			{
				List<bool> allowNulls = new List<bool>();
				foreach (IconField iconField in this)
				{
					allowNulls.Add(iconField.AllowNull);
				}
				return allowNulls;
			}
		}
		/// <summary>
		/// IconField.AllowNull
		/// </summary>
		public void SetAllowNullAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					iconField.AllowNull = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.DefaultValue
		/// </summary>
		public List<string> DefaultValues
		{
			get
			{
				List<string> defaultValues = new List<string>();
				foreach (IconField iconField in this)
				{
					defaultValues.Add(iconField.DefaultValue);
				}
				return defaultValues;
			}
		}
		/// <summary>
		/// IconField.DefaultValue
		/// </summary>
		public void SetDefaultValueAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					// The value, null or empty included, is handed unchanged to each item's
					// setter.
					iconField.DefaultValue = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.DefaultValue
		/// </summary>
		public IconFields SortByDefaultValue()
		{
			return (IconFields)Sort(delegate(IconField iconField1, IconField iconField2)
			{
				return String.Compare(iconField1.DefaultValue, iconField2.DefaultValue);
			});
		}
		/// <summary>
		/// IconField.UniqueInParent
		/// </summary>
		public List<bool> UniqueInParents
		{
			get
			{
				List<bool> uniqueInParents = new List<bool>();
				foreach (IconField iconField in this)
				{
					uniqueInParents.Add(iconField.UniqueInParent);
				}
				return uniqueInParents;
			}
		}
		/// <summary>
		/// IconField.UniqueInParent
		/// </summary>
		public void SetUniqueInParentAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					iconField.UniqueInParent = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.Name
		/// </summary>
		public List<string> Names
		{
			get
			{
				List<string> names = new List<string>();
				foreach (IconField iconField in this)
				{
					names.Add(iconField.Name);
				}
				return names;
			}
		}
		/// <summary>
		/// IconField.Name
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					// Every item ends up with the identical Name; this loop makes no check against
					// the UniqueInKind or UniqueInParent flags.
					iconField.Name = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.Name
		/// </summary>
		public IconFields SortByName()
		{
			return (IconFields)Sort(delegate(IconField iconField1, IconField iconField2)
			{
				// Names are ordered by the same String.Compare rules as the Code sort, so unnamed
				// fields sort first.
				return String.Compare(iconField1.Name, iconField2.Name);
			});
		}
		/// <summary>
		/// IconField.Header
		/// </summary>
		public List<string> Headers
		{
			get
			{
				List<string> headers = new List<string>();
				foreach (IconField iconField in this)
				{
					headers.Add(iconField.Header);
				}
				return headers;
			}
		}
		/// <summary>
		/// IconField.Header
		/// </summary>
		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					iconField.Header = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.Header
		/// </summary>
		public IconFields SortByHeader()
		{
			return (IconFields)Sort(delegate(IconField iconField1, IconField iconField2)
			{
				return String.Compare(iconField1.Header, iconField2.Header);
			});
		}
		/// <summary>
		/// IconField.Description
		/// </summary>
		public List<string> Descriptions
		{
			get
			{
				List<string> descriptions = new List<string>();
				foreach (IconField iconField in this)
				{
					descriptions.Add(iconField.Description);
				}
				return descriptions;
			}
		}
		/// <summary>
		/// IconField.Description
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					iconField.Description = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.Description
		/// </summary>
		public IconFields SortByDescription()
		{
			return (IconFields)Sort(delegate(IconField iconField1, IconField iconField2)
			{
				return String.Compare(iconField1.Description, iconField2.Description);
			});
		}
		/// <summary>
		/// IconField.Rank
		/// </summary>
		public List<int> Ranks
		{
			get
			{
				List<int> ranks = new List<int>();
				foreach (IconField iconField in this)
				{
					// One int per item, duplicates kept; this class offers no SortByRank.
					ranks.Add(iconField.Rank);
				}
				return ranks;
			}
		}
		/// <summary>
		/// IconField.Rank
		/// </summary>
		public void SetRankAcrossList(int value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					// Each item gets the same rank: SetRankAcrossList(2) on three fields leaves
					// Ranks reading 2, 2, 2.
					iconField.Rank = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.UseTextStyleForNameAndHeader
		/// </summary>
		public List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{
				List<bool> useTextStyleForNameAndHeaders = new List<bool>();
				foreach (IconField iconField in this)
				{
					useTextStyleForNameAndHeaders.Add(iconField.UseTextStyleForNameAndHeader);
				}
				return useTextStyleForNameAndHeaders;
			}
		}
		/// <summary>
		/// IconField.UseTextStyleForNameAndHeader
		/// </summary>
		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					// Same buffered steps as the other setters: open the buffer, assign each item,
					// Send, dispose.
					iconField.UseTextStyleForNameAndHeader = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// IconField.TriggeredOnInsert
		/// </summary>
		public List<bool> TriggeredOnInserts
		{
			get
			{
				List<bool> triggeredOnInserts = new List<bool>();
				foreach (IconField iconField in this)
				{
					triggeredOnInserts.Add(iconField.TriggeredOnInsert);
				}
				return triggeredOnInserts;
			}
		}
		/// <summary>
		/// IconField.TriggeredOnInsert
		/// </summary>
		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IconField iconField in this)
				{
					iconField.TriggeredOnInsert = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// IconField.NodeEditor
		/// </summary>
		public Editors NodeEditors
		{
			get
			{
				UniqueLinkedList<Editor> nodeEditors= new UniqueLinkedList<Editor>();
				Editor nodeEditor;
				foreach (IconField iconField in this)
				{
					// Each field's editor is taken as it is and collected in enumeration order
					// before wrapping in Editors.
					nodeEditor = iconField.NodeEditor;
					nodeEditors.Add(nodeEditor);
				}
				return new Editors(typedRuleSet, nodeEditors);
			}
		}
		/// <summary>
		/// IconField.NodeTextStyle
		/// </summary>
		public TextStyles NodeTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> nodeTextStyles= new UniqueLinkedList<TextStyle>();
				TextStyle nodeTextStyle;
				foreach (IconField iconField in this)
				{
					nodeTextStyle = iconField.NodeTextStyle;
					nodeTextStyles.Add(nodeTextStyle);
				}
				return new TextStyles(typedRuleSet, nodeTextStyles);
			}
		}
		/// <summary>
		/// IconField.NodeTextAlignment
		/// </summary>
		public TextAlignments NodeTextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> nodeTextAlignments= new UniqueLinkedList<TextAlignment>();
				TextAlignment nodeTextAlignment;
				foreach (IconField iconField in this)
				{
					// The node alignment is read separately from any other alignment, so this list
					// reflects only NodeTextAlignment.
					nodeTextAlignment = iconField.NodeTextAlignment;
					nodeTextAlignments.Add(nodeTextAlignment);
				}
				return new TextAlignments(typedRuleSet, nodeTextAlignments);
			}
		}

		/// <summary>
		/// IncomingEvent child nodes of the icon fields.
		/// </summary>
		public IncomingEvents IncomingEvents
		{
			get
			{
				// Unlike the other projections, this reads the underlying node tree rather than a
				// property of IconField.
				UniqueLinkedList<IncomingEvent> incomingEvents= new UniqueLinkedList<IncomingEvent>();
				HeapNode incomingEventNode;
				foreach (IconField iconField in this)
				{
					// Looks up the IncomingEvent child of each item's HeapNode, using the
					// structure descriptor taken from typedRuleSet.Structure.
					incomingEventNode = iconField.Node.Child(typedRuleSet.Structure.IncomingEvent);
					// Icon fields without that child are skipped, so the result can be shorter
					// than this list, or empty if none has one.
					if (incomingEventNode != null)
					{
						// A new wrapper is made through IncomingEvent.New on every read rather
						// than kept on the icon field.
						incomingEvents.Add(IncomingEvent.New(typedRuleSet, incomingEventNode));
					}
				}
				// Wrapped with the same typedRuleSet, so it chains like the other typed lists.
				return new IncomingEvents(typedRuleSet, incomingEvents);
			}
		}
	}
}
