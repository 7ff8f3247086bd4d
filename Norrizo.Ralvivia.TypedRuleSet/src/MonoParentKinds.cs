using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	///<summary> A wrapped list of <see cref="MonoParentKind"/> objects. </summary>
	public class MonoParentKinds : __TypedRuleSetObjectList<MonoParentKind> {
		/// <summary>
		/// Both constructors only pass the typed rule set and the backing list to the base class.
		/// One overload takes a UniqueLinkedList and the other a List.
		/// </summary>
		internal MonoParentKinds (TypedRuleSet typedRuleSet, UniqueLinkedList<MonoParentKind> enumerator) : base (typedRuleSet, enumerator) {}
		internal MonoParentKinds (TypedRuleSet typedRuleSet, List<MonoParentKind> enumerator) : base (typedRuleSet, enumerator) {}

		/// <summary> All <see cref="Configs"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public Configs Configs {
			get {
				UniqueLinkedList<Config> list = new UniqueLinkedList<Config>();

				foreach (MonoParentKind monoParentKind in this) {
					// This is also added without a null check. The collection is a
					// UniqueLinkedList, while the plain field lists below use a List.
					list.Add(monoParentKind.Config);
				}

				return new Configs(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="Code"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> Codes {
			get {
				// There is exactly one entry per kind, in the current list order. Duplicates and
				// nulls are kept, so index i matches the i-th kind.
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.Code);
				}

				// A new List is returned on every read, so changing it does not alter the kinds.
				return anArrayList;
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByCode ()	{
			// The cast requires Sort to hand back a MonoParentKinds instance; if it returned any
			// other list type, this line would throw InvalidCastException. String.Compare uses the
			// current culture, so "apple" sorts before "Banana", while an ordinal compare would
			// put "Banana" first. A null Code sorts before any string, and two nulls compare as
			// equal.
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.Code, monoParentKind2.Code);
			});
		}

		/// <summary> All <see cref="AreTypedConstantsGenerated"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<bool> AreTypedConstantsGenerateds {
			get {
				List<bool> anArrayList = new List<bool>();

				foreach (MonoParentKind monoParentKind in this) {
					// Boolean fields get a getter and a setter but no sort method.
					anArrayList.Add(monoParentKind.AreTypedConstantsGenerated);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="AreTypedConstantsGenerated"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetAreTypedConstantsGeneratedAcrossList (bool value) {
			// Every assignment in the loop goes through one buffer. Send is reached only after all
			// of them have succeeded. If an assignment throws, Send is skipped and the using block
			// still disposes the buffer. On an empty list the buffer is still created and Send is
			// called with nothing changed.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.AreTypedConstantsGenerated = value;
				}

				buffer.Send();
			}
		}

		/// <summary> All <see cref="Name"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> Names {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.Name);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="Name"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetNameAcrossList (string value) {
			// Every kind ends up with the same Name, so after this call the kinds can no longer be
			// told apart by name. A null value is passed on unchanged to each setter.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.Name = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByName ()	{
			// Uses the same culture-sensitive comparison as SortByCode, so nulls sort first and
			// letter case does not put capitals ahead of lowercase the way an ordinal compare
			// would.
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.Name, monoParentKind2.Name);
			});
		}

		/// <summary> All <see cref="NodeNameFormula"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> NodeNameFormulas {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.NodeNameFormula);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="NodeNameFormula"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetNodeNameFormulaAcrossList (string value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.NodeNameFormula = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByNodeNameFormula ()	{
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.NodeNameFormula, monoParentKind2.NodeNameFormula);
			});
		}

		/// <summary> All <see cref="Header"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> Headers {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.Header);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="Header"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetHeaderAcrossList (string value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.Header = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByHeader ()	{
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.Header, monoParentKind2.Header);
			});
		}

		/// <summary> All <see cref="Description"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> Descriptions {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.Description);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="Description"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetDescriptionAcrossList (string value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.Description = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByDescription ()	{
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.Description, monoParentKind2.Description);
			});
		}

		/// <summary> All <see cref="NodeLabelFormula"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> NodeLabelFormulas {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.NodeLabelFormula);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="NodeLabelFormula"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetNodeLabelFormulaAcrossList (string value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.NodeLabelFormula = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByNodeLabelFormula ()	{
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.NodeLabelFormula, monoParentKind2.NodeLabelFormula);
			});
		}

		/// <summary> All <see cref="NodeTooltip"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> NodeTooltips {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.NodeTooltip);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="NodeTooltip"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetNodeTooltipAcrossList (string value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.NodeTooltip = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByNodeTooltip ()	{
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.NodeTooltip, monoParentKind2.NodeTooltip);
			});
		}

		/// <summary> All <see cref="GroupingNodeCode"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> GroupingNodeCodes {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.GroupingNodeCode);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="GroupingNodeCode"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetGroupingNodeCodeAcrossList (string value) {
			// Sets the same grouping code on every kind in one buffered change, following the same
			// Send-after-loop order as the other setters.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.GroupingNodeCode = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByGroupingNodeCode ()	{
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.GroupingNodeCode, monoParentKind2.GroupingNodeCode);
			});
		}

		/// <summary> All <see cref="GroupingNodeLabel"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<string> GroupingNodeLabels {
			get {
				List<string> anArrayList = new List<string>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.GroupingNodeLabel);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="GroupingNodeLabel"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetGroupingNodeLabelAcrossList (string value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.GroupingNodeLabel = value;
				}

				buffer.Send();
			}
		}

		///<summary> Sort in alphabetical order. </summary>
		///<returns> Itself sorted. </returns>
		public MonoParentKinds SortByGroupingNodeLabel ()	{
			return (MonoParentKinds) Sort(delegate (MonoParentKind monoParentKind1, MonoParentKind monoParentKind2) {
				return String.Compare(monoParentKind1.GroupingNodeLabel, monoParentKind2.GroupingNodeLabel);
			});
		}

		/// <summary> All <see cref="IsReferenceData"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public List<bool> IsReferenceDatas {
			get {
				List<bool> anArrayList = new List<bool>();

				foreach (MonoParentKind monoParentKind in this) {
					anArrayList.Add(monoParentKind.IsReferenceData);
				}

				return anArrayList;
			}
		}

		/// <summary> Set all values of <see cref="IsReferenceData"/> to the <see cref="MonoParentKind"/>s in this list. </summary>
		public void SetIsReferenceDataAcrossList (bool value) {
			// Follows the same rule as the other setters: Send runs only after the loop finishes
			// without an exception.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (MonoParentKind monoParentKind in this) {
					monoParentKind.IsReferenceData = value;
				}

				buffer.Send();
			}
		}

		/// <summary> All <see cref="ParentKind"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public Kinds ParentKinds {
			get {
				UniqueLinkedList<Kind> list = new UniqueLinkedList<Kind>();
				Kind item;
			
				foreach (MonoParentKind monoParentKind in this) {
					// There is no null check here, unlike the single-child lookups further down.
					// Whatever each kind returns for ParentKind is added as it is. The same holds
					// for the icon, text style and storage mode collections below.
					item = monoParentKind.ParentKind;
					list.Add(item);
				}

				return new Kinds(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="NodeIcon"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public Icons NodeIcons {
			get {
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				Icon item;
			
				foreach (MonoParentKind monoParentKind in this) {
					item = monoParentKind.NodeIcon;
					list.Add(item);
				}

				return new Icons(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="NodeLabelTextStyle"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public TextStyles NodeLabelTextStyles {
			get {
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle item;
			
				foreach (MonoParentKind monoParentKind in this) {
					item = monoParentKind.NodeLabelTextStyle;
					list.Add(item);
				}

				return new TextStyles(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="GroupingNodeIcon"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public Icons GroupingNodeIcons {
			get {
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				Icon item;
			
				foreach (MonoParentKind monoParentKind in this) {
					item = monoParentKind.GroupingNodeIcon;
					list.Add(item);
				}

				return new Icons(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="GroupingNodeLabelTextStyle"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public TextStyles GroupingNodeLabelTextStyles {
			get {
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle item;
			
				foreach (MonoParentKind monoParentKind in this) {
					item = monoParentKind.GroupingNodeLabelTextStyle;
					list.Add(item);
				}

				return new TextStyles(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="StorageMode"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public StorageModes StorageModes {
			get {
				UniqueLinkedList<StorageMode> list = new UniqueLinkedList<StorageMode>();
				StorageMode item;
			
				foreach (MonoParentKind monoParentKind in this) {
					item = monoParentKind.StorageMode;
					list.Add(item);
				}

				return new StorageModes(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="MonoParentWayVertex"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public MonoParentWayVertices MonoParentWayVertices  {
			get {
				UniqueLinkedList<MonoParentWayVertex> list = new UniqueLinkedList<MonoParentWayVertex>();
			
				foreach (MonoParentKind monoParentKind in this) {
					// Each kind can add zero, one or many children. The result is flattened in
					// list order, with all of one kind's children before the next kind's.
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex)) {
						// The cast relies on VertexNew returning a MonoParentWayVertex for every
						// child found under this slot. Any other vertex type makes the cast throw
						// InvalidCastException and ends the whole property read.
						list.Add((MonoParentWayVertex) _InterfaceManager.VertexNew(typedRuleSet, childItem));
					}
				}

				return new MonoParentWayVertices(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="MonoParentGuiVertex"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public MonoParentGuiVertices MonoParentGuiVertices  {
			get {
				UniqueLinkedList<MonoParentGuiVertex> list = new UniqueLinkedList<MonoParentGuiVertex>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex)) {
						// The cast expects VertexNew to produce a MonoParentGuiVertex for each
						// child in this slot, or it throws InvalidCastException.
						list.Add((MonoParentGuiVertex) _InterfaceManager.VertexNew(typedRuleSet, childItem));
					}
				}

				return new MonoParentGuiVertices(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="MonoParentVertex"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public MonoParentVertices MonoParentVertices  {
			get {
				UniqueLinkedList<MonoParentVertex> list = new UniqueLinkedList<MonoParentVertex>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.MonoParentVertex)) {
						// The cast expects VertexNew to produce a MonoParentVertex for each child
						// in this slot, or it throws InvalidCastException.
						list.Add((MonoParentVertex) _InterfaceManager.VertexNew(typedRuleSet, childItem));
					}
				}

				return new MonoParentVertices(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="DsetaClass"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public DsetaClasses DsetaClasses  {
			get {
				UniqueLinkedList<DsetaClass> list = new UniqueLinkedList<DsetaClass>();
				HeapNode item;
			
				foreach (MonoParentKind monoParentKind in this) {
					// Child returns at most one node, and null means the kind has none. Kinds
					// without this child are skipped, so the result can hold fewer items than this
					// list.
					item = monoParentKind.Node.Child(typedRuleSet.Structure.DsetaClass);
					if (item != null) {
						list.Add(DsetaClass.New(typedRuleSet, item));
					}
				}

				return new DsetaClasses(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="ConditionalNodeIcon"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public ConditionalNodeIcons ConditionalNodeIcons  {
			get {
				UniqueLinkedList<ConditionalNodeIcon> list = new UniqueLinkedList<ConditionalNodeIcon>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
						// Each child node is wrapped by ConditionalNodeIcon.New rather than by the
						// vertex factory, so no cast is needed.
						list.Add(ConditionalNodeIcon.New(typedRuleSet, childItem));
					}
				}

				// The result is built fresh on each read, so changes to this collection are not
				// reflected back into the list of kinds.
				return new ConditionalNodeIcons(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="ConditionalNodeLabelStyle"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles  {
			get {
				UniqueLinkedList<ConditionalNodeLabelStyle> list = new UniqueLinkedList<ConditionalNodeLabelStyle>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
						// Each child node is wrapped by ConditionalNodeLabelStyle.New, once per
						// child in list order.
						list.Add(ConditionalNodeLabelStyle.New(typedRuleSet, childItem));
					}
				}

				return new ConditionalNodeLabelStyles(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="Vertex"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public Vertices Vertices  {
			get {
				UniqueLinkedList<Vertex> list = new UniqueLinkedList<Vertex>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.Vertex)) {
						// There is no cast here, so whatever vertex type VertexNew builds for the
						// child is accepted as a plain Vertex.
						list.Add(_InterfaceManager.VertexNew(typedRuleSet, childItem));
					}
				}

				return new Vertices(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="WayVertex"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public WayVertices WayVertices  {
			get {
				UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.WayVertex)) {
						// The cast expects VertexNew to produce a WayVertex for each child in this
						// slot, or it throws InvalidCastException.
						list.Add((WayVertex) _InterfaceManager.VertexNew(typedRuleSet, childItem));
					}
				}

				return new WayVertices(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="GuiVertex"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public GuiVertices GuiVertices  {
			get {
				UniqueLinkedList<GuiVertex> list = new UniqueLinkedList<GuiVertex>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.GuiVertex)) {
						// The cast expects VertexNew to produce a GuiVertex for each child in this
						// slot, or it throws InvalidCastException.
						list.Add((GuiVertex) _InterfaceManager.VertexNew(typedRuleSet, childItem));
					}
				}

				return new GuiVertices(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="InsertingIncomingEvent"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public InsertingIncomingEvents InsertingIncomingEvents  {
			get {
				UniqueLinkedList<InsertingIncomingEvent> list = new UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode item;
			
				foreach (MonoParentKind monoParentKind in this) {
					// Kinds with no inserting event child are skipped, so this result can be
					// shorter than the list of kinds. The same holds for the deleting and updating
					// events below.
					item = monoParentKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if (item != null) {
						list.Add(InsertingIncomingEvent.New(typedRuleSet, item));
					}
				}

				return new InsertingIncomingEvents(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="DeletingIncomingEvent"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public DeletingIncomingEvents DeletingIncomingEvents  {
			get {
				UniqueLinkedList<DeletingIncomingEvent> list = new UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode item;
			
				foreach (MonoParentKind monoParentKind in this) {
					item = monoParentKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if (item != null) {
						list.Add(DeletingIncomingEvent.New(typedRuleSet, item));
					}
				}

				return new DeletingIncomingEvents(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="UpdatingIncomingEvent"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public UpdatingIncomingEvents UpdatingIncomingEvents  {
			get {
				UniqueLinkedList<UpdatingIncomingEvent> list = new UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode item;
			
				foreach (MonoParentKind monoParentKind in this) {
					item = monoParentKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if (item != null) {
						list.Add(UpdatingIncomingEvent.New(typedRuleSet, item));
					}
				}

				return new UpdatingIncomingEvents(typedRuleSet, list);
			}
		}

		/// <summary> All <see cref="Printing"/> for the <see cref="MonoParentKind"/>s in this list. </summary>
		public Printings Printings  {
			get {
				UniqueLinkedList<Printing> list = new UniqueLinkedList<Printing>();
			
				foreach (MonoParentKind monoParentKind in this) {
					foreach (TreeNode childItem in (NodeList) monoParentKind.Node.Children(typedRuleSet.Structure.Printing)) {
						// Each child node is wrapped by Printing.New. A kind with no printings
						// adds nothing.
						list.Add(Printing.New(typedRuleSet, childItem));
					}
				}

				return new Printings(typedRuleSet, list);
			}
		}
	}
}
