/*
 * Wraps lists of rule-set objects for date-time tree kinds and date-time field editors so that
 * callers can read, write or sort one field across every member at once. Read properties either
 * project each member's field into a plain List in iteration order, or collect referenced or child
 * objects into a UniqueLinkedList and wrap it in the matching typed collection bound to the same
 * typedRuleSet. Bulk setters assign one value to each member inside a TypedRuleSetBuffer and call
 * Send once after the loop. Sort methods pass a string.Compare comparison on one field to the
 * inherited Sort and cast the result back to the concrete list type.
 */
using Norrizo.Tools.Common;
using System.Collections.Generic;
using NodeTreeKindSchema = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using NodeDsetaClassSchema = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed list of DateTimeTreeKind objects; typedRuleSet comes from the base class and is passed
	/// on to every collection this class builds.
	/// </summary>
	public class DateTimeTreeKinds : __TypedRuleSetObjectList<DateTimeTreeKind>
	{
		/// <summary>
		/// Both constructors are internal, so only code in this assembly builds these lists, from
		/// either a UniqueLinkedList or a List; each hands its arguments to the base constructor
		/// unchanged.
		/// </summary>
		internal DateTimeTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<DateTimeTreeKind> enumerator) : base(typedRuleSet, enumerator) { }

		internal DateTimeTreeKinds(TypedRuleSet typedRuleSet, List<DateTimeTreeKind> enumerator) : base(typedRuleSet, enumerator) { }

		/// <summary>
		/// Gathers each member's Config into a Configs collection tied to the same rule set; an
		/// empty list yields an empty Configs.
		/// </summary>
		public Configs Configs
		{
			get
			{
				UniqueLinkedList<Config> list = new UniqueLinkedList<Config>();
				foreach (var DateTimeTreeKind in this)
				{
					list.Add(DateTimeTreeKind.Config);
				}
				return new Configs(typedRuleSet, list);
			}
		}

		/// <summary>
		/// Returns one entry per member in iteration order, null codes included, so index i of the
		/// result matches member i of the list.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.Code);
				}
				return ret;
			}
		}

		/// <summary>
		/// string.Compare here uses the current culture, and a null Code sorts before any non-null
		/// one; for codes "b", null and "a" the comparison orders them null, "a", "b". The cast
		/// requires the inherited Sort to return a DateTimeTreeKinds.
		/// </summary>
		public DateTimeTreeKinds SortByCode()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.Code, dateTimeTreeKind2.Code));
		}

		/// <summary>
		/// Same layout as Codes: one bool per member, in the list's order, so the flags line up
		/// with the members by index.
		/// </summary>
		public List<bool> AreTypedConstantsGenerateds
		{
			get
			{
				List<bool> ret = new List<bool>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.AreTypedConstantsGenerated);
				}
				return ret;
			}
		}

		/// <summary>
		/// Assigns the same flag to every member; on an empty list the loop does nothing but the
		/// buffer is still created and sent.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(bool value)
		{
			// The buffer wraps every assignment, so all members are written before the single
			// Send; if a setter throws, control leaves the using block before Send and only
			// Dispose runs.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.AreTypedConstantsGenerated = value;
				}
				// Send sits after the loop rather than inside it, so the writes go out together
				// once the last member has been assigned.
				buffer.Send();
			}
		}

		public List<string> Names
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.Name);
				}
				return ret;
			}
		}

		/// <summary>
		/// Works like SetAreTypedConstantsGeneratedAcrossList but for Name, so every member ends up
		/// with the identical name string, null included.
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.Name = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Orders by Name with the same culture-sensitive comparison as SortByCode, so null names
		/// come first.
		/// </summary>
		public DateTimeTreeKinds SortByName()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.Name, dateTimeTreeKind2.Name));
		}

		public List<string> NodeNameFormulas
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.NodeNameFormula);
				}
				return ret;
			}
		}

		/// <summary>
		/// The remaining SetXAcrossList methods all follow this pattern: one buffer, a loop
		/// assigning the value, then one Send.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.NodeNameFormula = value;
				}
				buffer.Send();
			}
		}

		public DateTimeTreeKinds SortByNodeNameFormula()
		{
			// Sort comparisons on NodeNameFormula, Header, Description and the other string fields
			// follow the same null-first, culture-sensitive string.Compare rule as SortByCode.
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.NodeNameFormula, dateTimeTreeKind2.NodeNameFormula));
		}

		public List<string> Headers
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.Header);
				}
				return ret;
			}
		}

		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.Header = value;
				}
				buffer.Send();
			}
		}

		public DateTimeTreeKinds SortByHeader()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.Header, dateTimeTreeKind2.Header));
		}

		public List<string> Descriptions
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.Description);
				}
				return ret;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.Description = value;
				}
				buffer.Send();
			}
		}

		public DateTimeTreeKinds SortByDescription()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.Description, dateTimeTreeKind2.Description));
		}

		public List<string> NodeLabelFormulas
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.NodeLabelFormula);
				}
				return ret;
			}
		}

		public void SetNodeLabelFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.NodeLabelFormula = value;
				}
				buffer.Send();
			}
		}

		public DateTimeTreeKinds SortByNodeLabelFormula()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.NodeLabelFormula, dateTimeTreeKind2.NodeLabelFormula));
		}

		public List<string> NodeTooltips
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.NodeTooltip);
				}
				return ret;
			}
		}

		public void SetNodeTooltipAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.NodeTooltip = value;
				}
				buffer.Send();
			}
		}

		public DateTimeTreeKinds SortByNodeTooltip()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.NodeTooltip, dateTimeTreeKind2.NodeTooltip));
		}

		public List<string> GroupingNodeCodes
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.GroupingNodeCode);
				}
				return ret;
			}
		}

		public void SetGroupingNodeCodeAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.GroupingNodeCode = value;
				}
				buffer.Send();
			}
		}

		public DateTimeTreeKinds SortByGroupingNodeCode()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.GroupingNodeCode, dateTimeTreeKind2.GroupingNodeCode));
		}

		public List<string> GroupingNodeLabels
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.GroupingNodeLabel);
				}
				return ret;
			}
		}

		public void SetGroupingNodeLabelAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.GroupingNodeLabel = value;
				}
				buffer.Send();
			}
		}

		public DateTimeTreeKinds SortByGroupingNodeLabel()
		{
			return (DateTimeTreeKinds)Sort((dateTimeTreeKind1, dateTimeTreeKind2) => string.Compare(dateTimeTreeKind1.GroupingNodeLabel, dateTimeTreeKind2.GroupingNodeLabel));
		}

		/// <summary>
		/// Collects the reference-data flag of each member, one entry per member in order.
		/// </summary>
		public List<bool> IsReferenceDatas
		{
			get
			{
				List<bool> ret = new List<bool>();
				foreach (var DateTimeTreeKind in this)
				{
					ret.Add(DateTimeTreeKind.IsReferenceData);
				}
				return ret;
			}
		}

		public void SetIsReferenceDataAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var DateTimeTreeKind in this)
				{
					DateTimeTreeKind.IsReferenceData = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Reads each member's ParentKind and adds it directly, with no null check, so what happens
		/// to a missing parent is up to UniqueLinkedList.Add.
		/// </summary>
		public Kinds ParentKinds
		{
			get
			{
				UniqueLinkedList<Kind> list = new UniqueLinkedList<Kind>();
				foreach (var DateTimeTreeKind in this)
				{
					var node = DateTimeTreeKind.ParentKind;
					list.Add(node);
				}
				return new Kinds(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Same single-reference pattern as ParentKinds, applied to NodeIcon; the icon collections,
		/// text-style collections and StorageModes below are built the same way.
		/// </summary>
		public Icons NodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				foreach (var DateTimeTreeKind in this)
				{
					var node = DateTimeTreeKind.NodeIcon;
					list.Add(node);
				}
				return new Icons(typedRuleSet, list);
			}
		}
		
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				foreach (var DateTimeTreeKind in this)
				{
					var node = DateTimeTreeKind.NodeLabelTextStyle;
					list.Add(node);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}
		
		public Icons GroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				foreach (var DateTimeTreeKind in this)
				{
					var node = DateTimeTreeKind.GroupingNodeIcon;
					list.Add(node);
				}
				return new Icons(typedRuleSet, list);
			}
		}
		
		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				foreach (var DateTimeTreeKind in this)
				{
					var node = DateTimeTreeKind.GroupingNodeLabelTextStyle;
					list.Add(node);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}
		
		public StorageModes StorageModes
		{
			get
			{
				UniqueLinkedList<StorageMode> list = new UniqueLinkedList<StorageMode>();
				foreach (var DateTimeTreeKind in this)
				{
					var node = DateTimeTreeKind.StorageMode;
					list.Add(node);
				}
				return new StorageModes(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Looks up at most one KeyUpdatingIncomingEvent child node per member; members without one
		/// are skipped, so the result can hold fewer entries than the list has members.
		/// </summary>
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
		{
			get
			{
				var list = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
				foreach (var DateTimeTreeKind in this)
				{
					// Child is queried with the schema entry from typedRuleSet.Structure, and its
					// result is checked for null before wrapping.
					var child = DateTimeTreeKind.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
					if (child != null)
						list.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, child));
				}

				return new KeyUpdatingIncomingEvents(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Unlike the single-child events, each member can contribute any number of TreeWayVertex
		/// children; every child returned by Children is wrapped with TreeWayVertex.New, members
		/// first, then children in their returned order.
		/// </summary>
		public TreeWayVertices TreeWayVertices
		{
			get
			{
				UniqueLinkedList<TreeWayVertex> list = new UniqueLinkedList<TreeWayVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					// Declaring the loop variable as NodeTreeKindSchema makes foreach cast each
					// child to TreeNode; a child of another type would throw InvalidCastException
					// here.
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.TreeWayVertex))
					{
						list.Add(TreeWayVertex.New(typedRuleSet, child));
					}
				}
				return new TreeWayVertices(typedRuleSet, list);
			}
		}
		
		public TreeGuiVertices TreeGuiVertices
		{
			get
			{
				UniqueLinkedList<TreeGuiVertex> list = new UniqueLinkedList<TreeGuiVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.TreeGuiVertex))
					{
						list.Add(TreeGuiVertex.New(typedRuleSet, child));
					}
				}
				return new TreeGuiVertices(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Children are wrapped through _InterfaceManager.VertexNew instead of a type-specific New,
		/// and the returned object is cast to TreeVertex.
		/// </summary>
		public TreeVertices TreeVertices
		{
			get
			{
				UniqueLinkedList<TreeVertex> list = new UniqueLinkedList<TreeVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.TreeVertex))
					{
						// The cast throws InvalidCastException if VertexNew returns an object that
						// is not a TreeVertex; the MonoParent collections below rely on the same
						// cast pattern.
						list.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, child));
					}
				}
				return new TreeVertices(typedRuleSet, list);
			}
		}
		
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				UniqueLinkedList<MonoParentWayVertex> list = new UniqueLinkedList<MonoParentWayVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
					{
						list.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, child));
					}
				}
				return new MonoParentWayVertices(typedRuleSet, list);
			}
		}
		
		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				UniqueLinkedList<MonoParentGuiVertex> list = new UniqueLinkedList<MonoParentGuiVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
					{
						list.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, child));
					}
				}
				return new MonoParentGuiVertices(typedRuleSet, list);
			}
		}
		
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				UniqueLinkedList<MonoParentVertex> list = new UniqueLinkedList<MonoParentVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
					{
						list.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, child));
					}
				}
				return new MonoParentVertices(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Same at-most-one-child pattern as KeyUpdatingIncomingEvents, applied to the DsetaClass
		/// schema entry; members without that child are left out.
		/// </summary>
		public DsetaClasses DsetaClasses
		{
			get
			{
				var list = new UniqueLinkedList<DsetaClass>();
				foreach (var DateTimeTreeKind in this)
				{
					var child = DateTimeTreeKind.Node.Child(typedRuleSet.Structure.DsetaClass);
					if (child != null)
						list.Add(DsetaClass.New(typedRuleSet, child));
				}

				return new DsetaClasses(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Gathers every ConditionalNodeIcon child of every member, wrapping each with
		/// ConditionalNodeIcon.New; ConditionalNodeLabelStyles below does the same for label
		/// styles.
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> list = new UniqueLinkedList<ConditionalNodeIcon>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
					{
						list.Add(ConditionalNodeIcon.New(typedRuleSet, child));
					}
				}
				return new ConditionalNodeIcons(typedRuleSet, list);
			}
		}
		
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> list = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						list.Add(ConditionalNodeLabelStyle.New(typedRuleSet, child));
					}
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, list);
			}
		}

		/// <summary>
		/// Here the loop variable is var, so the cast to TreeNode is written at the VertexNew call
		/// instead of in the foreach; no cast of the result is needed because the list holds
		/// Vertex.
		/// </summary>
		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> list = new UniqueLinkedList<Vertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(var child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.Vertex))
					{
						list.Add(_InterfaceManager.VertexNew(typedRuleSet, (NodeTreeKindSchema)child));
					}
				}
				return new Vertices(typedRuleSet, list);
			}
		}
		/// <summary>
		/// Like Vertices, but the object from VertexNew is also cast to WayVertex, which throws if
		/// it is some other vertex type; GuiVertices below casts to GuiVertex the same way.
		/// </summary>
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(var child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.WayVertex))
					{
						list.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, (NodeTreeKindSchema)child));
					}
				}
				return new WayVertices(typedRuleSet, list);
			}
		}
		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> list = new UniqueLinkedList<GuiVertex>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(var child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.GuiVertex))
					{
						list.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, (NodeTreeKindSchema)child));
					}
				}
				return new GuiVertices(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Inserting, deleting and updating events each use the single-child lookup: zero or one
		/// event per member, null lookups skipped.
		/// </summary>
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				var list = new UniqueLinkedList<InsertingIncomingEvent>();
				foreach (var DateTimeTreeKind in this)
				{
					var child = DateTimeTreeKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if (child != null)
						list.Add(InsertingIncomingEvent.New(typedRuleSet, child));
				}

				return new InsertingIncomingEvents(typedRuleSet, list);
			}
		}
		
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				var list = new UniqueLinkedList<DeletingIncomingEvent>();
				foreach (var DateTimeTreeKind in this)
				{
					var child = DateTimeTreeKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if (child != null)
						list.Add(DeletingIncomingEvent.New(typedRuleSet, child));
				}

				return new DeletingIncomingEvents(typedRuleSet, list);
			}
		}
		
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				var list = new UniqueLinkedList<UpdatingIncomingEvent>();
				foreach (var DateTimeTreeKind in this)
				{
					var child = DateTimeTreeKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if (child != null)
						list.Add(UpdatingIncomingEvent.New(typedRuleSet, child));
				}

				return new UpdatingIncomingEvents(typedRuleSet, list);
			}
		}
		
		/// <summary>
		/// Collects all Printing children of every member through Printing.New, in member order,
		/// then in child order.
		/// </summary>
		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> list = new UniqueLinkedList<Printing>();
				foreach (var DateTimeTreeKind in this)
				{
					foreach(NodeTreeKindSchema child in DateTimeTreeKind.Node.Children(typedRuleSet.Structure.Printing))
					{
						list.Add(Printing.New(typedRuleSet, child));
					}
				}
				return new Printings(typedRuleSet, list);
			}
		}
	}
	/// <summary>
	/// Typed list of DateTimeFieldEditor objects, built on the same base class and constructor pair
	/// as DateTimeTreeKinds.
	/// </summary>
	public class DateTimeFieldEditors : __TypedRuleSetObjectList<DateTimeFieldEditor>
	{
		internal DateTimeFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<DateTimeFieldEditor> enumerator) : base(typedRuleSet, enumerator) { }

		internal DateTimeFieldEditors(TypedRuleSet typedRuleSet, List<DateTimeFieldEditor> enumerator) : base(typedRuleSet, enumerator) { }

		/// <summary>
		/// Returns the rule set's Root directly, without looking at any member, so it gives the
		/// same value even when the list is empty.
		/// </summary>
		public Root Root
		{
			get
			{
				return typedRuleSet.Root;
			}
		}

		/// <summary>
		/// One code per editor in iteration order, nulls included, matching members by index.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (var DateTimeFieldEditor in this)
				{
					ret.Add(DateTimeFieldEditor.Code);
				}
				return ret;
			}
		}

		/// <summary>
		/// Orders editors by Code with the culture-sensitive string.Compare, nulls first, and
		/// requires the inherited Sort to return a DateTimeFieldEditors for the cast to succeed.
		/// </summary>
		public DateTimeFieldEditors SortByCode()
		{
			return (DateTimeFieldEditors)Sort((dateTimeFieldEditor1, dateTimeFieldEditor2) => string.Compare(dateTimeFieldEditor1.Code, dateTimeFieldEditor2.Code));
		}
	}	
}
