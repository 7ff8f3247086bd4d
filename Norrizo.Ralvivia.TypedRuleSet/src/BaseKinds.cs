namespace Norrizo.Ralvivia.TypedRuleSet {
    using System.Collections.Generic;
    using Norrizo.Ralvivia.Expression;
    using Norrizo.Ralvivia.WritableNodeSet;

/// <summary>
/// One list of objects
/// </summary>
public class BaseKinds : __TypedRuleSetObjectList<BaseKind> {

  /// <summary>
  /// Wraps the BaseKind items of one rule set. Every list property walks the items in enumeration
  /// order and builds a new result on each read, so reading never changes this list.
  /// </summary>
  internal BaseKinds(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<BaseKind> enumerator) : base(typedRuleSet, enumerator) {}

  /// <summary>
  /// Both overloads pass the items and the owning rule set to the base. That rule set is handed on
  /// to every derived list built below.
  /// </summary>
  internal BaseKinds(TypedRuleSet typedRuleSet, List<BaseKind> enumerator) : base(typedRuleSet, enumerator) {}

	    /// <summary>
	    /// Get Configs elements from the object list as a list
	    /// </summary>
	    public Configs Configs {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Config> result = new Norrizo.Tools.Common.UniqueLinkedList<Config>();
				// Adds one Config per item, taken as the item returns it, with no null check,
				// unlike the child lookups further down.
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.Config);
				return new Configs(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get the Code across a BaseKind list
	    /// </summary>
	    public List<string> Codes {
			get {
				// Holds one entry per item in list order, with nulls and repeats kept. An empty
				// list gives an empty result.
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.Code);
				return result;
			}
		}

	    /// <summary>
	    /// Sort list by Code
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByCode() {
				// string.Compare is culture-sensitive, so the order can differ from an ordinal
				// one. For example, "a" sorts before "B" here, while an ordinal compare puts "B"
				// first. A null Code sorts before any string. The cast succeeds only if Sort
				// returns a BaseKinds, and throws InvalidCastException otherwise.
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.Code, baseKind2.Code));
		}

	    /// <summary>
	    /// Get the AreTypedConstantsGenerated across a BaseKind list
	    /// </summary>
	    public List<bool> AreTypedConstantsGenerateds {
			get {
				List<bool> result = new List<bool>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.AreTypedConstantsGenerated);
				return result;
			}
		}

	    /// <summary>
	    /// Set the AreTypedConstantsGenerated across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetAreTypedConstantsGeneratedAcrossList(bool value) {
				// Every assignment in the loop goes through one buffer, so the whole list changes
				// as a single batch. An empty list still opens the buffer and sends it.
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.AreTypedConstantsGenerated = value;
					// Send is reached only after every item has been set. If a setter throws, the
					// using block disposes the buffer without calling Send.
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Get the Name across a BaseKind list
	    /// </summary>
	    public List<string> Names {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.Name);
				return result;
			}
		}

	    /// <summary>
	    /// Set the Name across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetNameAcrossList(string value) {
				// Every item gets the same Name, so afterwards the names repeat across the list.
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.Name = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by Name
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByName() {
				// Uses the same culture-sensitive compare as SortByCode, so items with a null Name
				// come first.
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.Name, baseKind2.Name));
		}

	    /// <summary>
	    /// Get the NodeNameFormula across a BaseKind list
	    /// </summary>
	    public List<string> NodeNameFormulas {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.NodeNameFormula);
				return result;
			}
		}

	    /// <summary>
	    /// Set the NodeNameFormula across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetNodeNameFormulaAcrossList(string value) {
				// A single formula is applied to all items inside one buffered change.
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.NodeNameFormula = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by NodeNameFormula
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByNodeNameFormula() {
				// Null formulas sort first, and the order follows the current culture.
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.NodeNameFormula, baseKind2.NodeNameFormula));
		}

	    /// <summary>
	    /// Get the Header across a BaseKind list
	    /// </summary>
	    public List<string> Headers {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.Header);
				return result;
			}
		}

	    /// <summary>
	    /// Set the Header across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetHeaderAcrossList(string value) {
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.Header = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by Header
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByHeader() {
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.Header, baseKind2.Header));
		}

	    /// <summary>
	    /// Get the Description across a BaseKind list
	    /// </summary>
	    public List<string> Descriptions {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.Description);
				return result;
			}
		}

	    /// <summary>
	    /// Set the Description across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetDescriptionAcrossList(string value) {
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.Description = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by Description
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByDescription() {
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.Description, baseKind2.Description));
		}

	    /// <summary>
	    /// Get the NodeLabelFormula across a BaseKind list
	    /// </summary>
	    public List<string> NodeLabelFormulas {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.NodeLabelFormula);
				return result;
			}
		}

	    /// <summary>
	    /// Set the NodeLabelFormula across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetNodeLabelFormulaAcrossList(string value) {
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.NodeLabelFormula = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by NodeLabelFormula
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByNodeLabelFormula() {
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.NodeLabelFormula, baseKind2.NodeLabelFormula));
		}

	    /// <summary>
	    /// Get the NodeTooltip across a BaseKind list
	    /// </summary>
	    public List<string> NodeTooltips {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.NodeTooltip);
				return result;
			}
		}

	    /// <summary>
	    /// Set the NodeTooltip across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetNodeTooltipAcrossList(string value) {
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.NodeTooltip = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by NodeTooltip
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByNodeTooltip() {
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.NodeTooltip, baseKind2.NodeTooltip));
		}

	    /// <summary>
	    /// Get the GroupingNodeCode across a BaseKind list
	    /// </summary>
	    public List<string> GroupingNodeCodes {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.GroupingNodeCode);
				return result;
			}
		}

	    /// <summary>
	    /// Set the GroupingNodeCode across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetGroupingNodeCodeAcrossList(string value) {
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.GroupingNodeCode = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by GroupingNodeCode
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByGroupingNodeCode() {
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.GroupingNodeCode, baseKind2.GroupingNodeCode));
		}

	    /// <summary>
	    /// Get the GroupingNodeLabel across a BaseKind list
	    /// </summary>
	    public List<string> GroupingNodeLabels {
			get {
				List<string> result = new List<string>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.GroupingNodeLabel);
				return result;
			}
		}

	    /// <summary>
	    /// Set the GroupingNodeLabel across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetGroupingNodeLabelAcrossList(string value) {
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.GroupingNodeLabel = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Sort list by GroupingNodeLabel
	    /// </summary>
	    /// <returns>Sorted list</returns>
	    public BaseKinds SortByGroupingNodeLabel() {
				return (BaseKinds)Sort((baseKind1, baseKind2) => string.Compare(baseKind1.GroupingNodeLabel, baseKind2.GroupingNodeLabel));
		}

	    /// <summary>
	    /// Get the IsReferenceData across a BaseKind list
	    /// </summary>
	    public List<bool> IsReferenceDatas {
			get {
				List<bool> result = new List<bool>();
				foreach (BaseKind baseKind in this)
					result.Add(baseKind.IsReferenceData);
				return result;
			}
		}

	    /// <summary>
	    /// Set the IsReferenceData across a BaseKind list
	    /// </summary>
	    /// <param name="value">value</param>
			public void SetIsReferenceDataAcrossList(bool value) {
				// Only this bool and AreTypedConstantsGenerated have a list-wide setter taking
				// bool. The string setters above follow the same buffered pattern.
				using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
					foreach (BaseKind baseKind in this)
						baseKind.IsReferenceData = value;
					typedRuleSetBuffer.Send();
				}
			}

	    /// <summary>
	    /// Get LazyLoading elements from the object list as a list
	    /// </summary>
	    public LazyLoadings LazyLoadings {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<LazyLoading> result = new Norrizo.Tools.Common.UniqueLinkedList<LazyLoading>();
				// Each item's LazyLoading is taken as it is, with no null check. The count
				// therefore follows the item count rather than whether a value is present.
				LazyLoading lazyLoading;
				foreach (BaseKind baseKind in this) {
					lazyLoading = baseKind.LazyLoading;
					result.Add(lazyLoading);
				}
				return new LazyLoadings(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get MigrationBehaviour elements from the object list as a list
	    /// </summary>
	    public MigrationBehaviours MigrationBehaviours {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<MigrationBehaviour> result = new Norrizo.Tools.Common.UniqueLinkedList<MigrationBehaviour>();
				MigrationBehaviour migrationBehaviour;
				foreach (BaseKind baseKind in this) {
					migrationBehaviour = baseKind.MigrationBehaviour;
					result.Add(migrationBehaviour);
				}
				return new MigrationBehaviours(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get Icon elements from the NodeIcon child node child of the object list
	    /// </summary>
	    public Icons NodeIcons {
			get {
				// Reads the NodeIcon child of every item. GroupingNodeIcons below reads a
				// different child into the same Icons type, so the two lists must not be mixed up.
				Norrizo.Tools.Common.UniqueLinkedList<Icon> result = new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
				Icon icon;
				foreach (BaseKind baseKind in this) {
					icon = baseKind.NodeIcon;
					result.Add(icon);
				}
				return new Icons(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get TextStyle elements from the NodeLabelTextStyle child node child of the object list
	    /// </summary>
	    public TextStyles NodeLabelTextStyles {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TextStyle> result = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (BaseKind baseKind in this) {
					textStyle = baseKind.NodeLabelTextStyle;
					result.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get Icon elements from the GroupingNodeIcon child node child of the object list
	    /// </summary>
	    public Icons GroupingNodeIcons {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Icon> result = new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
				Icon icon;
				foreach (BaseKind baseKind in this) {
					icon = baseKind.GroupingNodeIcon;
					result.Add(icon);
				}
				return new Icons(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get TextStyle elements from the GroupingNodeLabelTextStyle child node child of the object list
	    /// </summary>
	    public TextStyles GroupingNodeLabelTextStyles {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TextStyle> result = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (BaseKind baseKind in this) {
					textStyle = baseKind.GroupingNodeLabelTextStyle;
					result.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get StorageMode elements from the object list as a list
	    /// </summary>
	    public StorageModes StorageModes {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<StorageMode> result = new Norrizo.Tools.Common.UniqueLinkedList<StorageMode>();
				StorageMode storageMode;
				foreach (BaseKind baseKind in this) {
					storageMode = baseKind.StorageMode;
					result.Add(storageMode);
				}
				return new StorageModes(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get DsetaClass elements from the object list child
	    /// </summary>
	    public DsetaClasses DsetaClasses {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<DsetaClass> result = new Norrizo.Tools.Common.UniqueLinkedList<DsetaClass>();
				// Child returns at most one node per item.
				HeapNode heapNode;
				foreach (BaseKind baseKind in this) {
					// Items without a DsetaClass child give null here and are skipped. For
					// example, three items where one lacks the child yield two DsetaClass
					// elements.
					heapNode = baseKind.Node.Child(typedRuleSet.Structure.DsetaClass);
					if (heapNode != null)
						result.Add(DsetaClass.New(typedRuleSet, heapNode));
				}
				return new DsetaClasses(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get ConditionalNodeIcon elements from the object list child
	    /// </summary>
	    public ConditionalNodeIcons ConditionalNodeIcons {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeIcon> result = new Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeIcon>();
				TreeNode treeNode;
				// Flattens the children of all items, first in item order and then in child order.
				// For example, items with 2, 0 and 1 children give 3 results.
				foreach (BaseKind baseKind in this)
					foreach (Node node in baseKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
						// Throws InvalidCastException if a child node isn't a TreeNode.
						treeNode = (TreeNode)node;
						result.Add(ConditionalNodeIcon.New(typedRuleSet, treeNode));
					}
				return new ConditionalNodeIcons(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get ConditionalNodeLabelStyle elements from the object list child
	    /// </summary>
	    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeLabelStyle> result = new Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeLabelStyle>();
				TreeNode treeNode;
				foreach (BaseKind baseKind in this)
					foreach (Node node in baseKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
						treeNode = (TreeNode)node;
						result.Add(ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
					}
				return new ConditionalNodeLabelStyles(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get Vertex elements from the object list child
	    /// </summary>
	    public Vertices Vertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Vertex> result = new Norrizo.Tools.Common.UniqueLinkedList<Vertex>();
				TreeNode treeNode;
				foreach (BaseKind baseKind in this)
					foreach (Node node in baseKind.Node.Children(typedRuleSet.Structure.Vertex)) {
						treeNode = (TreeNode)node;
						// Wraps each node through VertexNew rather than a type's own New, so the
						// object's concrete type is decided there.
						result.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));
					}
				return new Vertices(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get WayVertex elements from the object list child
	    /// </summary>
	    public WayVertices WayVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<WayVertex> result = new Norrizo.Tools.Common.UniqueLinkedList<WayVertex>();
				TreeNode treeNode;
				foreach (BaseKind baseKind in this)
					foreach (Node node in baseKind.Node.Children(typedRuleSet.Structure.WayVertex)) {
						treeNode = (TreeNode)node;
						// The cast throws InvalidCastException if VertexNew returns a vertex that
						// isn't a WayVertex.
						result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
					}
				return new WayVertices(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get GuiVertex elements from the object list child
	    /// </summary>
	    public GuiVertices GuiVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<GuiVertex> result = new Norrizo.Tools.Common.UniqueLinkedList<GuiVertex>();
				TreeNode treeNode;
				foreach (BaseKind baseKind in this)
					foreach (Node node in baseKind.Node.Children(typedRuleSet.Structure.GuiVertex)) {
						treeNode = (TreeNode)node;
						// The cast throws InvalidCastException if VertexNew returns anything other
						// than a GuiVertex for this node.
						result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
					}
				return new GuiVertices(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get InsertingIncomingEvent elements from the object list child
	    /// </summary>
	    public InsertingIncomingEvents InsertingIncomingEvents {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<InsertingIncomingEvent> result = new Norrizo.Tools.Common.UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode onlyNode;
				foreach (BaseKind baseKind in this) {
					// An item has at most one such child, so the result never holds more elements
					// than there are items. Items without the child are left out.
					onlyNode = baseKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if (onlyNode != null)
						result.Add(InsertingIncomingEvent.New(typedRuleSet, onlyNode));
				}
				return new InsertingIncomingEvents(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get DeletingIncomingEvent elements from the object list child
	    /// </summary>
	    public DeletingIncomingEvents DeletingIncomingEvents {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<DeletingIncomingEvent> result = new Norrizo.Tools.Common.UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode onlyNode;
				foreach (BaseKind baseKind in this) {
					// Follows the same rule as the inserting event: one child at most per item,
					// and missing ones are skipped.
					onlyNode = baseKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if (onlyNode != null)
						result.Add(DeletingIncomingEvent.New(typedRuleSet, onlyNode));
				}
				return new DeletingIncomingEvents(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get UpdatingIncomingEvent elements from the object list child
	    /// </summary>
	    public UpdatingIncomingEvents UpdatingIncomingEvents {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<UpdatingIncomingEvent> result = new Norrizo.Tools.Common.UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode onlyNode;
				foreach (BaseKind baseKind in this) {
					onlyNode = baseKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if (onlyNode != null)
						result.Add(UpdatingIncomingEvent.New(typedRuleSet, onlyNode));
				}
				return new UpdatingIncomingEvents(typedRuleSet, result);
			}
		}

	    /// <summary>
	    /// Get Printing elements from the object list child
	    /// </summary>
	    public Printings Printings {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Printing> result = new Norrizo.Tools.Common.UniqueLinkedList<Printing>();
				TreeNode treeNode;
				foreach (BaseKind baseKind in this)
					foreach (Node node in baseKind.Node.Children(typedRuleSet.Structure.Printing)) {
						treeNode = (TreeNode)node;
						result.Add(Printing.New(typedRuleSet, treeNode));
					}
				return new Printings(typedRuleSet, result);
			}
		}
	}
}
