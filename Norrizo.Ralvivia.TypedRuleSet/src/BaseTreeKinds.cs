/*
 * Gives column-style access to a list of BaseTreeKind rule objects. Read-only properties walk the
 * members in list order and gather one field from each, either as a plain List of strings or bools
 * or wrapped in the matching typed list bound to the same TypedRuleSet. The Set...AcrossList
 * methods write one value into every member inside a single TypedRuleSetBuffer. The SortBy...
 * methods pass a string comparison to the inherited Sort. The remaining properties look up child
 * nodes of one structure kind under each member's Node and wrap every node found, and every getter
 * builds its result anew on each access.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using System.Collections.Generic;
	
	using Norrizo.Tools.Common;
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Multithreading;
	
	/// <summary>
	/// Declares no fields of its own. Every member reads the typedRuleSet reference held by the
	/// base class and iterates the inherited enumeration, so the order of every result follows the
	/// order of the base list.
	/// </summary>
	public class BaseTreeKinds : __TypedRuleSetObjectList<BaseTreeKind>
	{
		/// <summary>
		/// Both constructors only forward to the base. The two overloads let a caller pass either a
		/// UniqueLinkedList, which is how the getters here build other typed lists, or a plain
		/// List.
		/// </summary>
		internal BaseTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseTreeKind> enumerator)
			: base (typedRuleSet, enumerator)
		{
		}
		
		internal BaseTreeKinds(TypedRuleSet typedRuleSet, List<BaseTreeKind> enumerator)
			: base (typedRuleSet, enumerator)
		{
		}
		
		
		public Configs Configs
		{
			get
			{
				// The object-valued projections go through UniqueLinkedList.Add rather than
				// List.Add. The size of such a result therefore follows the Add rules of that
				// type, not simply the member count that the string and bool projections keep.
				UniqueLinkedList<Config> container = new UniqueLinkedList<Config>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.Config);
				}
				// The new Configs is bound to the same rule set as this list, so it can be used
				// and edited in the same context.
				return new Configs(this.typedRuleSet, container);
			}
		}
		
		/// <summary>
		/// Returns a fresh List with one entry per member, in enumeration order, keeping nulls and
		/// repeats. For example, three members with codes "A", "A" and "B" give ["A", "A", "B"].
		/// Editing the returned list changes no member.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.Code);
				}
				return container;
			}
		}
		
		public BaseTreeKinds SortByCode()
		{
			// This String.Compare overload is culture-sensitive and case-sensitive, and a null
			// compares below any string. Codes "b", null and "a" therefore come out as null, "a",
			// "b". The cast needs the inherited Sort to return an instance of this class; any
			// other type makes it throw InvalidCastException.
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.Code, baseTreeKind2.Code);
			});
		}
		
		public List<string> KeyCodes
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.KeyCode);
				}
				return container;
			}
		}
		
		public void SetKeyCodeAcrossList(string value)
		{
			// Every assignment happens between creating the buffer and calling Send, so one Send
			// covers them all. If an assignment throws, Send is skipped but the using block still
			// disposes the buffer. On an empty list the buffer is still created and Send is still
			// called with nothing assigned.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.KeyCode = value;
				}
				// Send must stay inside the using block and after the loop, so that it runs only
				// once every member has taken the value and before the buffer is disposed.
				typedRuleSetBuffer.Send();
			}
		}
		
		/// <summary>
		/// Uses the same comparison rules as SortByCode, applied to KeyCode instead, so nulls come
		/// first here as well.
		/// </summary>
		public BaseTreeKinds SortByKeyCode()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.KeyCode, baseTreeKind2.KeyCode);
			});
		}
		
		public List<string> KeyNames
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.KeyName);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered pattern as SetKeyCodeAcrossList. Every member receives the
		/// identical value, null included, and exactly one Send follows the loop.
		/// </summary>
		public void SetKeyNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.KeyName = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByKeyName()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.KeyName, baseTreeKind2.KeyName);
			});
		}
		
		public List<string> KeyHeaders
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.KeyHeader);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same one-buffer, one-Send pattern, this time writing KeyHeader on every member.
		/// </summary>
		public void SetKeyHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.KeyHeader = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByKeyHeader()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.KeyHeader, baseTreeKind2.KeyHeader);
			});
		}
		
		public List<string> KeyDescriptions
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.KeyDescription);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered pattern for KeyDescription. An exception partway through still
		/// leaves the earlier members already changed, because nothing here restores their old
		/// values.
		/// </summary>
		public void SetKeyDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.KeyDescription = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByKeyDescription()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.KeyDescription, baseTreeKind2.KeyDescription);
			});
		}
		
		/// <summary>
		/// The bool projections keep the same one-entry-per-member rule as the string ones. Two
		/// members set false and one set true give [false, false, true] in list order.
		/// </summary>
		public List<bool> CanBeFrozens
		{
			get
			{
				List<bool> container = new List<bool>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.CanBeFrozen);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Writes the same bool into every member under one buffer. Calling it twice with the same
		/// value repeats every assignment, because no member is compared to the value first.
		/// </summary>
		public void SetCanBeFrozenAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.CanBeFrozen = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public List<bool> AreTypedConstantsGenerateds
		{
			get
			{
				List<bool> container = new List<bool>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.AreTypedConstantsGenerated);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered bulk write for AreTypedConstantsGenerated, followed by a single
		/// Send.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.AreTypedConstantsGenerated = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public List<string> Names
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.Name);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Gives every member the same Name inside one buffer, so afterward Names returns one
		/// identical entry per member.
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.Name = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		/// <summary>
		/// Orders by Name using the same culture-sensitive comparison as the other string sorts.
		/// </summary>
		public BaseTreeKinds SortByName()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.Name, baseTreeKind2.Name);
			});
		}
		
		public List<string> NodeNameFormulas
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.NodeNameFormula);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered pattern for NodeNameFormula. The string is stored as given,
		/// without any check in this method.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.NodeNameFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByNodeNameFormula()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.NodeNameFormula, baseTreeKind2.NodeNameFormula);
			});
		}
		
		public List<string> Headers
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.Header);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered write for Header, followed by one Send after the loop.
		/// </summary>
		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.Header = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByHeader()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.Header, baseTreeKind2.Header);
			});
		}
		
		public List<string> Descriptions
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.Description);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered write for Description.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.Description = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByDescription()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.Description, baseTreeKind2.Description);
			});
		}
		
		public List<string> NodeLabelFormulas
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.NodeLabelFormula);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered write for NodeLabelFormula.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.NodeLabelFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByNodeLabelFormula()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.NodeLabelFormula, baseTreeKind2.NodeLabelFormula);
			});
		}
		
		public List<string> NodeTooltips
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.NodeTooltip);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered write for NodeTooltip.
		/// </summary>
		public void SetNodeTooltipAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.NodeTooltip = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByNodeTooltip()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.NodeTooltip, baseTreeKind2.NodeTooltip);
			});
		}
		
		public List<string> GroupingNodeCodes
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.GroupingNodeCode);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered write for GroupingNodeCode.
		/// </summary>
		public void SetGroupingNodeCodeAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.GroupingNodeCode = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByGroupingNodeCode()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.GroupingNodeCode, baseTreeKind2.GroupingNodeCode);
			});
		}
		
		public List<string> GroupingNodeLabels
		{
			get
			{
				List<string> container = new List<string>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.GroupingNodeLabel);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered write for GroupingNodeLabel.
		/// </summary>
		public void SetGroupingNodeLabelAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.GroupingNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public BaseTreeKinds SortByGroupingNodeLabel()
		{
			return (BaseTreeKinds)this.Sort(delegate(BaseTreeKind baseTreeKind1, BaseTreeKind baseTreeKind2)
			{
				return String.Compare(baseTreeKind1.GroupingNodeLabel, baseTreeKind2.GroupingNodeLabel);
			});
		}
		
		public List<bool> IsReferenceDatas
		{
			get
			{
				List<bool> container = new List<bool>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					container.Add(baseTreeKind.IsReferenceData);
				}
				return container;
			}
		}
		
		/// <summary>
		/// Uses the same buffered write for IsReferenceData, under one buffer and one Send.
		/// </summary>
		public void SetIsReferenceDataAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
			{
				foreach (BaseTreeKind baseTreeKind in this)
				{
					baseTreeKind.IsReferenceData = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		
		public TextStyles NodeKeyTextStyles
		{
			get
			{
				// Reads each member's NodeKeyTextStyle into a local and adds it.
				// NodeLabelTextStyles and GroupingNodeLabelTextStyles also return TextStyles, so
				// the type of a result does not tell which field it came from.
				UniqueLinkedList<TextStyle> container = new UniqueLinkedList<TextStyle>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					TextStyle value = baseTreeKind.NodeKeyTextStyle;
					container.Add(value);
				}
				return new TextStyles(this.typedRuleSet, container);
			}
		}
		
		public TextAlignments NodeKeyTextAlignments
		{
			get
			{
				// Collects one NodeKeyTextAlignment per member through UniqueLinkedList.Add, in
				// member order, and wraps the result in TextAlignments bound to the same rule set.
				UniqueLinkedList<TextAlignment> container = new UniqueLinkedList<TextAlignment>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					TextAlignment value = baseTreeKind.NodeKeyTextAlignment;
					container.Add(value);
				}
				return new TextAlignments(this.typedRuleSet, container);
			}
		}
		
		public LazyLoadings LazyLoadings
		{
			get
			{
				// Collects the LazyLoading of each member through the same UniqueLinkedList path.
				// Members that share a value feed the same object to Add more than once.
				UniqueLinkedList<LazyLoading> container = new UniqueLinkedList<LazyLoading>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					LazyLoading value = baseTreeKind.LazyLoading;
					container.Add(value);
				}
				return new LazyLoadings(this.typedRuleSet, container);
			}
		}
		
		public MigrationBehaviours MigrationBehaviours
		{
			get
			{
				UniqueLinkedList<MigrationBehaviour> container = new UniqueLinkedList<MigrationBehaviour>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					MigrationBehaviour value = baseTreeKind.MigrationBehaviour;
					container.Add(value);
				}
				return new MigrationBehaviours(this.typedRuleSet, container);
			}
		}
		
		public Icons NodeIcons
		{
			get
			{
				// NodeIcons and GroupingNodeIcons both return Icons but read different fields,
				// NodeIcon here and GroupingNodeIcon below.
				UniqueLinkedList<Icon> container = new UniqueLinkedList<Icon>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					Icon value = baseTreeKind.NodeIcon;
					container.Add(value);
				}
				return new Icons(this.typedRuleSet, container);
			}
		}
		
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> container = new UniqueLinkedList<TextStyle>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					TextStyle value = baseTreeKind.NodeLabelTextStyle;
					container.Add(value);
				}
				return new TextStyles(this.typedRuleSet, container);
			}
		}
		
		public Icons GroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> container = new UniqueLinkedList<Icon>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					Icon value = baseTreeKind.GroupingNodeIcon;
					container.Add(value);
				}
				return new Icons(this.typedRuleSet, container);
			}
		}
		
		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> container = new UniqueLinkedList<TextStyle>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					TextStyle value = baseTreeKind.GroupingNodeLabelTextStyle;
					container.Add(value);
				}
				return new TextStyles(this.typedRuleSet, container);
			}
		}
		
		public StorageModes StorageModes
		{
			get
			{
				// Gathers one StorageMode per member in list order and wraps the result in
				// StorageModes for the same rule set.
				UniqueLinkedList<StorageMode> container = new UniqueLinkedList<StorageMode>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					StorageMode value = baseTreeKind.StorageMode;
					container.Add(value);
				}
				return new StorageModes(this.typedRuleSet, container);
			}
		}
		
		public Kinds ParentKinds
		{
			get
			{
				// Collects the ParentKind of each member. When several members share a parent,
				// that same Kind is passed to Add once for each of them.
				UniqueLinkedList<Kind> container = new UniqueLinkedList<Kind>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					Kind value = baseTreeKind.ParentKind;
					container.Add(value);
				}
				return new Kinds(this.typedRuleSet, container);
			}
		}
		
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<KeyUpdatingIncomingEvent> container = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					// Child returns at most one node of this kind per member. A member without one
					// gives null and adds nothing, so the result can hold fewer items than the
					// list has members.
					OnlyNode node = baseTreeKind.Node.Child(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent);
					if (node != null)
					{
						// Each node found is passed to KeyUpdatingIncomingEvent.New on every read
						// of this property, together with the rule set.
						container.Add(KeyUpdatingIncomingEvent.New(this.typedRuleSet, node));
					}
				}
				return new KeyUpdatingIncomingEvents(this.typedRuleSet, container);
			}
		}
		
		public TreeWayVertices TreeWayVertices
		{
			get
			{
				// Flattens the children of every member into one list, in member order first and
				// then in the order Children yields them. Members with 2, 0 and 1 such children
				// give 3 items: the first member's two, then the third member's one.
				UniqueLinkedList<TreeWayVertex> container = new UniqueLinkedList<TreeWayVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.TreeWayVertex))
					{
						container.Add(TreeWayVertex.New(this.typedRuleSet, node));
					}
				}
				return new TreeWayVertices(this.typedRuleSet, container);
			}
		}
		
		public TreeGuiVertices TreeGuiVertices
		{
			get
			{
				UniqueLinkedList<TreeGuiVertex> container = new UniqueLinkedList<TreeGuiVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.TreeGuiVertex))
					{
						container.Add(TreeGuiVertex.New(this.typedRuleSet, node));
					}
				}
				return new TreeGuiVertices(this.typedRuleSet, container);
			}
		}
		
		public TreeVertices TreeVertices
		{
			get
			{
				UniqueLinkedList<TreeVertex> container = new UniqueLinkedList<TreeVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.TreeVertex))
					{
						// Unlike TreeWayVertices, these nodes go through
						// _InterfaceManager.VertexNew and must be cast down to TreeVertex. If that
						// call returns another vertex type for a node, the cast throws
						// InvalidCastException and the whole getter fails.
						container.Add((TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
					}
				}
				return new TreeVertices(this.typedRuleSet, container);
			}
		}
		
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				UniqueLinkedList<MonoParentWayVertex> container = new UniqueLinkedList<MonoParentWayVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentWayVertex))
					{
						// Uses the same VertexNew path and downcast as TreeVertices, with children
						// looked up under the MonoParentWayVertex structure entry.
						container.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
					}
				}
				return new MonoParentWayVertices(this.typedRuleSet, container);
			}
		}
		
		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				UniqueLinkedList<MonoParentGuiVertex> container = new UniqueLinkedList<MonoParentGuiVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentGuiVertex))
					{
						// Uses the same VertexNew path and cast to MonoParentGuiVertex, with
						// children looked up under the MonoParentGuiVertex entry.
						container.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
					}
				}
				return new MonoParentGuiVertices(this.typedRuleSet, container);
			}
		}
		
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				UniqueLinkedList<MonoParentVertex> container = new UniqueLinkedList<MonoParentVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentVertex))
					{
						// Uses the same VertexNew path and cast to MonoParentVertex. A type
						// mismatch throws here in the same way.
						container.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
					}
				}
				return new MonoParentVertices(this.typedRuleSet, container);
			}
		}
		
		/// <summary>
		/// Same optional-child pattern as the incoming events, but Child here yields a HeapNode
		/// rather than an OnlyNode. Members without a DsetaClass child are skipped.
		/// </summary>
		public DsetaClasses DsetaClasses
		{
			get
			{
				UniqueLinkedList<DsetaClass> container = new UniqueLinkedList<DsetaClass>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					HeapNode node = baseTreeKind.Node.Child(this.typedRuleSet.Structure.DsetaClass);
					if (node != null)
					{
						container.Add(DsetaClass.New(this.typedRuleSet, node));
					}
				}
				// When no member has a DsetaClass child, the result is an empty DsetaClasses, not
				// null.
				return new DsetaClasses(this.typedRuleSet, container);
			}
		}
		
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> container = new UniqueLinkedList<ConditionalNodeIcon>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon))
					{
						// A member can have any number of ConditionalNodeIcon children, and they
						// are gathered and flattened in the same way as the vertex lists.
						container.Add(ConditionalNodeIcon.New(this.typedRuleSet, node));
					}
				}
				return new ConditionalNodeIcons(this.typedRuleSet, container);
			}
		}
		
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> container = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						// Gathers and flattens ConditionalNodeLabelStyle children across all
						// members in the same member-then-child order.
						container.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, node));
					}
				}
				return new ConditionalNodeLabelStyles(this.typedRuleSet, container);
			}
		}
		
		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> container = new UniqueLinkedList<Vertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.Vertex))
					{
						// The VertexNew result is added without a cast, so this vertex projection
						// has no cast that could throw. Children are read under the general Vertex
						// structure entry rather than under one of the more specific entries used
						// above.
						container.Add(_InterfaceManager.VertexNew(this.typedRuleSet, node));
					}
				}
				return new Vertices(this.typedRuleSet, container);
			}
		}
		
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> container = new UniqueLinkedList<WayVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.WayVertex))
					{
						// Casts the VertexNew result to WayVertex, which throws
						// InvalidCastException if another type comes back.
						container.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
					}
				}
				return new WayVertices(this.typedRuleSet, container);
			}
		}
		
		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> container = new UniqueLinkedList<GuiVertex>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.GuiVertex))
					{
						// Casts the VertexNew result to GuiVertex in the same way, with children
						// looked up under the GuiVertex entry.
						container.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, node));
					}
				}
				return new GuiVertices(this.typedRuleSet, container);
			}
		}
		
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				UniqueLinkedList<InsertingIncomingEvent> container = new UniqueLinkedList<InsertingIncomingEvent>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					// Uses the same zero-or-one child lookup as KeyUpdatingIncomingEvents. Members
					// without an InsertingIncomingEvent child are skipped.
					OnlyNode node = baseTreeKind.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
					if (node != null)
					{
						container.Add(InsertingIncomingEvent.New(this.typedRuleSet, node));
					}
				}
				return new InsertingIncomingEvents(this.typedRuleSet, container);
			}
		}
		
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				UniqueLinkedList<DeletingIncomingEvent> container = new UniqueLinkedList<DeletingIncomingEvent>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					// Uses the same optional single-child lookup for DeletingIncomingEvent,
					// skipping members where Child returns null.
					OnlyNode node = baseTreeKind.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
					if (node != null)
					{
						container.Add(DeletingIncomingEvent.New(this.typedRuleSet, node));
					}
				}
				return new DeletingIncomingEvents(this.typedRuleSet, container);
			}
		}
		
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<UpdatingIncomingEvent> container = new UniqueLinkedList<UpdatingIncomingEvent>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					// Uses the same optional single-child lookup for UpdatingIncomingEvent.
					OnlyNode node = baseTreeKind.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
					if (node != null)
					{
						container.Add(UpdatingIncomingEvent.New(this.typedRuleSet, node));
					}
				}
				return new UpdatingIncomingEvents(this.typedRuleSet, container);
			}
		}
		
		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> container = new UniqueLinkedList<Printing>();
				foreach (BaseTreeKind baseTreeKind in this)
				{
					// Printing children are read with Children rather than Child, so one member
					// can contribute several Printing objects or none.
					foreach (TreeNode node in baseTreeKind.Node.Children(this.typedRuleSet.Structure.Printing))
					{
						container.Add(Printing.New(this.typedRuleSet, node));
					}
				}
				return new Printings(this.typedRuleSet, container);
			}
		}
	}
}
