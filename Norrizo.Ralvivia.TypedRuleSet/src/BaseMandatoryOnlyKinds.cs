/*
 * Gives a list of BaseMandatoryOnlyKind elements column-style access: each read-only property
 * walks the elements in enumeration order and gathers one field or related object from each, into
 * a plain List or into a typed collection bound to the same typedRuleSet. The Set...AcrossList
 * methods write one value into every element inside a TypedRuleSetBuffer and call Send once after
 * the loop. The SortBy methods hand a String.Compare delegate on one string field to the inherited
 * Sort. Properties over child nodes read each element's Node, taking either every child under a
 * structure entry or one child that may be absent, and wrap each child through a New factory or
 * _InterfaceManager.VertexNew. Every getter builds a new result on each read, so two reads return
 * two separate collections.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System;
using System.Collections.Generic;


namespace Norrizo.Ralvivia.TypedRuleSet {


/// <summary>
/// Typed list of BaseMandatoryOnlyKind; the typedRuleSet field used by every member below comes
/// from the base class, which receives it through either constructor.
/// </summary>
public class BaseMandatoryOnlyKinds : __TypedRuleSetObjectList<BaseMandatoryOnlyKind> {
	/// <summary>
	/// Overload for callers that already hold a UniqueLinkedList; both constructors only forward to
	/// the base and do no work of their own.
	/// </summary>
	internal BaseMandatoryOnlyKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseMandatoryOnlyKind> enumerator) : base(typedRuleSet, enumerator) {}
	internal BaseMandatoryOnlyKinds(TypedRuleSet typedRuleSet, List<BaseMandatoryOnlyKind> enumerator) : base(typedRuleSet, enumerator) {}


	/// <summary>
	/// Calls Add once per element, in list order, with no null check, so whatever Config an element
	/// returns reaches Add; the result is wrapped with the same typedRuleSet as this list.
	/// </summary>
	public Configs Configs {
		get {
			UniqueLinkedList<Config> result = new UniqueLinkedList<Config>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.Config);
			}
			return new Configs(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Entry i is the Code of element i, so the result has exactly one entry per element and lines
	/// up by index with this list; null or repeated codes are kept as they are.
	/// </summary>
	public List<string> Codes {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.Code);
			}
			return result;
		}
	} 
	/// <summary>
	/// String.Compare gives a culture-sensitive order and ranks null before any string, so codes
	/// "b", null, "a" come out as null, "a", "b"; the inherited Sort's result is cast back so the
	/// typed members of this class stay available on it.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByCode() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.Code, baseMandatoryOnlyKind2.Code);
		});
	} 

	/// <summary>
	/// Boolean values in list order, one per element, so index i reports element i.
	/// </summary>
	public List<Boolean> CanBeFrozens {
		get {
			List<Boolean> result = new List<Boolean>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.CanBeFrozen);
			}
			return result;
		}
	} 
	/// <summary>
	/// The buffer is opened before the first assignment and Send is called only once the loop has
	/// finished, so all elements' changes go through one buffer.
	/// </summary>
	public void SetCanBeFrozenAcrossList(Boolean value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			// An exception thrown by any setter leaves the using block before Send runs; the
			// buffer is still disposed on the way out.
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.CanBeFrozen = value;
			}
			// On an empty list the loop does nothing, but the buffer is still created and Send
			// still called.
			typedRuleSetBuffer.Send();
		}
	} 

	/// <summary>
	/// Same index-aligned pattern as CanBeFrozens, one Boolean per element.
	/// </summary>
	public List<Boolean> AreTypedConstantsGenerateds {
		get {
			List<Boolean> result = new List<Boolean>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.AreTypedConstantsGenerated);
			}
			return result;
		}
	} 
	/// <summary>
	/// All elements get the same value through one buffer; see SetCanBeFrozenAcrossList for what an
	/// empty list or a failing setter does.
	/// </summary>
	public void SetAreTypedConstantsGeneratedAcrossList(Boolean value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.AreTypedConstantsGenerated = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 

	/// <summary>
	/// One name per element in list order; null names are kept, so the count always equals the
	/// element count.
	/// </summary>
	public List<string> Names {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.Name);
			}
			return result;
		}
	} 
	/// <summary>
	/// Gives every element the same string, including null if that is passed; there is no check on
	/// the value before the loop.
	/// </summary>
	public void SetNameAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.Name = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Orders by Name with the same null-first, culture-sensitive String.Compare rule as
	/// SortByCode.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByName() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.Name, baseMandatoryOnlyKind2.Name);
		});
	} 

	/// <summary>
	/// Index-aligned formula strings, one per element.
	/// </summary>
	public List<string> NodeNameFormulas {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.NodeNameFormula);
			}
			return result;
		}
	} 
	/// <summary>
	/// Writes one formula into every element inside a single buffer, calling Send after the last
	/// assignment.
	/// </summary>
	public void SetNodeNameFormulaAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.NodeNameFormula = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Sorts by NodeNameFormula; elements whose formula is null come first.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByNodeNameFormula() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.NodeNameFormula, baseMandatoryOnlyKind2.NodeNameFormula);
		});
	} 

	/// <summary>
	/// One header per element, in list order.
	/// </summary>
	public List<string> Headers {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.Header);
			}
			return result;
		}
	} 
	/// <summary>
	/// Every element receives the same header within one buffered Send.
	/// </summary>
	public void SetHeaderAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.Header = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Header order follows String.Compare, so null headers sort ahead of empty or non-empty ones.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByHeader() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.Header, baseMandatoryOnlyKind2.Header);
		});
	} 

	/// <summary>
	/// One description per element; index i matches element i.
	/// </summary>
	public List<string> Descriptions {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.Description);
			}
			return result;
		}
	} 
	/// <summary>
	/// Assigns the same description to every element, then sends the buffer once.
	/// </summary>
	public void SetDescriptionAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.Description = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Sorts by Description with the null-first String.Compare rule used by the other SortBy
	/// methods.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByDescription() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.Description, baseMandatoryOnlyKind2.Description);
		});
	} 

	/// <summary>
	/// Label formula strings, one per element, in list order.
	/// </summary>
	public List<string> NodeLabelFormulas {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.NodeLabelFormula);
			}
			return result;
		}
	} 
	/// <summary>
	/// Single value written into every element, wrapped in one buffer.
	/// </summary>
	public void SetNodeLabelFormulaAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.NodeLabelFormula = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Orders by NodeLabelFormula through the inherited Sort.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByNodeLabelFormula() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.NodeLabelFormula, baseMandatoryOnlyKind2.NodeLabelFormula);
		});
	} 

	/// <summary>
	/// Tooltip strings in list order, nulls included.
	/// </summary>
	public List<string> NodeTooltips {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.NodeTooltip);
			}
			return result;
		}
	} 
	/// <summary>
	/// Sets every element's tooltip to the same value inside one buffer.
	/// </summary>
	public void SetNodeTooltipAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.NodeTooltip = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Sorts by NodeTooltip; ties keep whatever order the inherited Sort gives them.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByNodeTooltip() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.NodeTooltip, baseMandatoryOnlyKind2.NodeTooltip);
		});
	} 

	/// <summary>
	/// One grouping node code per element, index-aligned with this list.
	/// </summary>
	public List<string> GroupingNodeCodes {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.GroupingNodeCode);
			}
			return result;
		}
	} 
	/// <summary>
	/// Assigns one grouping code to every element and sends the buffer after the loop.
	/// </summary>
	public void SetGroupingNodeCodeAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.GroupingNodeCode = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Orders by GroupingNodeCode with String.Compare.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByGroupingNodeCode() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.GroupingNodeCode, baseMandatoryOnlyKind2.GroupingNodeCode);
		});
	} 

	/// <summary>
	/// Grouping labels in list order, one per element.
	/// </summary>
	public List<string> GroupingNodeLabels {
		get {
			List<string> result = new List<string>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.GroupingNodeLabel);
			}
			return result;
		}
	} 
	/// <summary>
	/// Every element gets the same grouping label in a single buffered pass.
	/// </summary>
	public void SetGroupingNodeLabelAcrossList(string value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.GroupingNodeLabel = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 
	/// <summary>
	/// Sorts by GroupingNodeLabel; null labels sort first.
	/// </summary>
	public BaseMandatoryOnlyKinds SortByGroupingNodeLabel() {
		return (BaseMandatoryOnlyKinds)Sort(
			delegate(BaseMandatoryOnlyKind baseMandatoryOnlyKind1, BaseMandatoryOnlyKind baseMandatoryOnlyKind2) {
			return String.Compare(baseMandatoryOnlyKind1.GroupingNodeLabel, baseMandatoryOnlyKind2.GroupingNodeLabel);
		});
	} 

	/// <summary>
	/// One Boolean per element, in list order.
	/// </summary>
	public List<Boolean> IsReferenceDatas {
		get {
			List<Boolean> result = new List<Boolean>();
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				result.Add(baseMandatoryOnlyKind.IsReferenceData);
			}
			return result;
		}
	} 
	/// <summary>
	/// Applies one IsReferenceData value to every element inside one buffer; no SortBy exists for
	/// this Boolean field.
	/// </summary>
	public void SetIsReferenceDataAcrossList(Boolean value) {
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				baseMandatoryOnlyKind.IsReferenceData = value;
			}
			typedRuleSetBuffer.Send();
		}
	} 

	/// <summary>
	/// Adds each element's LazyLoading in list order, with no null check, and wraps the result in a
	/// LazyLoadings bound to typedRuleSet.
	/// </summary>
	public LazyLoadings LazyLoadings {
		get {
			UniqueLinkedList<LazyLoading> result = new UniqueLinkedList<LazyLoading>();
			LazyLoading lazyLoading;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				lazyLoading = baseMandatoryOnlyKind.LazyLoading;
				result.Add(lazyLoading);
			}
			return new LazyLoadings(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Same gathering as LazyLoadings, one Add per element, returned as MigrationBehaviours.
	/// </summary>
	public MigrationBehaviours MigrationBehaviours {
		get {
			UniqueLinkedList<MigrationBehaviour> result = new UniqueLinkedList<MigrationBehaviour>();
			MigrationBehaviour migrationBehaviour;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				migrationBehaviour = baseMandatoryOnlyKind.MigrationBehaviour;
				result.Add(migrationBehaviour);
			}
			return new MigrationBehaviours(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Collects NodeIcon from each element into an Icons collection.
	/// </summary>
	public Icons NodeIcons {
		get {
			UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon>();
			Icon icon;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				icon = baseMandatoryOnlyKind.NodeIcon;
				result.Add(icon);
			}
			return new Icons(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Collects NodeLabelTextStyle from each element into a TextStyles collection.
	/// </summary>
	public TextStyles NodeLabelTextStyles {
		get {
			UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
			TextStyle textStyle;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				textStyle = baseMandatoryOnlyKind.NodeLabelTextStyle;
				result.Add(textStyle);
			}
			return new TextStyles(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Reads GroupingNodeIcon rather than NodeIcon but returns the same Icons type as NodeIcons.
	/// </summary>
	public Icons GroupingNodeIcons {
		get {
			UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon>();
			Icon icon;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				icon = baseMandatoryOnlyKind.GroupingNodeIcon;
				result.Add(icon);
			}
			return new Icons(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Collects GroupingNodeLabelTextStyle, returned as the same TextStyles type as
	/// NodeLabelTextStyles.
	/// </summary>
	public TextStyles GroupingNodeLabelTextStyles {
		get {
			UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
			TextStyle textStyle;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				textStyle = baseMandatoryOnlyKind.GroupingNodeLabelTextStyle;
				result.Add(textStyle);
			}
			return new TextStyles(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// One Add per element for StorageMode, wrapped in StorageModes.
	/// </summary>
	public StorageModes StorageModes {
		get {
			UniqueLinkedList<StorageMode> result = new UniqueLinkedList<StorageMode>();
			StorageMode storageMode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				storageMode = baseMandatoryOnlyKind.StorageMode;
				result.Add(storageMode);
			}
			return new StorageModes(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Gathers each element's ParentKind in list order and returns it as Kinds bound to the same
	/// typedRuleSet.
	/// </summary>
	public Kinds ParentKinds {
		get {
			UniqueLinkedList<Kind> result = new UniqueLinkedList<Kind>();
			Kind kind;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				kind = baseMandatoryOnlyKind.ParentKind;
				result.Add(kind);
			}
			return new Kinds(typedRuleSet, result);
		}
	} 


	/// <summary>
	/// Flattens child nodes across all elements: with kinds A holding two matching children, B none
	/// and C one, the result holds three entries in the order A1, A2, C1.
	/// </summary>
	public OnlyWayVertices OnlyWayVertices {
		get {
			UniqueLinkedList<OnlyWayVertex> result = new UniqueLinkedList<OnlyWayVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				// Children is filtered by the OnlyWayVertex entry of typedRuleSet.Structure, so
				// only children of that structure kind are visited.
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.OnlyWayVertex)) {
					treeNode = (TreeNode)childTreeNode;
					// Each child tree node is wrapped through OnlyWayVertex.New with the shared
					// typedRuleSet.
					result.Add(OnlyWayVertex.New(typedRuleSet, treeNode));
				}
			}
			return new OnlyWayVertices(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Same flattening as OnlyWayVertices, filtered by the OnlyGuiVertex structure entry and
	/// wrapped through OnlyGuiVertex.New.
	/// </summary>
	public OnlyGuiVertices OnlyGuiVertices {
		get {
			UniqueLinkedList<OnlyGuiVertex> result = new UniqueLinkedList<OnlyGuiVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.OnlyGuiVertex)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add(OnlyGuiVertex.New(typedRuleSet, treeNode));
				}
			}
			return new OnlyGuiVertices(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Children under the OnlyVertex entry are built by the shared _InterfaceManager.VertexNew
	/// factory instead of a per-type New.
	/// </summary>
	public OnlyVertices OnlyVertices {
		get {
			UniqueLinkedList<OnlyVertex> result = new UniqueLinkedList<OnlyVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.OnlyVertex)) {
					treeNode = (TreeNode)childTreeNode;
					// The cast throws InvalidCastException if VertexNew returns an object that is
					// not an OnlyVertex for this node.
					result.Add((OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
			}
			return new OnlyVertices(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Flattens MonoParentWayVertex children of all elements in element-then-child order.
	/// </summary>
	public MonoParentWayVertices MonoParentWayVertices {
		get {
			UniqueLinkedList<MonoParentWayVertex> result = new UniqueLinkedList<MonoParentWayVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex)) {
					treeNode = (TreeNode)childTreeNode;
					// VertexNew's result must be a MonoParentWayVertex or the cast throws.
					result.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
			}
			return new MonoParentWayVertices(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Same pattern for MonoParentGuiVertex children, built through VertexNew and cast.
	/// </summary>
	public MonoParentGuiVertices MonoParentGuiVertices {
		get {
			UniqueLinkedList<MonoParentGuiVertex> result = new UniqueLinkedList<MonoParentGuiVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
			}
			return new MonoParentGuiVertices(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Children under the MonoParentVertex entry, built through VertexNew and cast to
	/// MonoParentVertex.
	/// </summary>
	public MonoParentVertices MonoParentVertices {
		get {
			UniqueLinkedList<MonoParentVertex> result = new UniqueLinkedList<MonoParentVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentVertex)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
			}
			return new MonoParentVertices(typedRuleSet, result);
		}
	} 


	/// <summary>
	/// Each element has at most one child of this kind, read with Child rather than Children.
	/// </summary>
	public DsetaClasses DsetaClasses {
		get {
			UniqueLinkedList<DsetaClass> result = new UniqueLinkedList<DsetaClass>();
			HeapNode heapNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				heapNode = baseMandatoryOnlyKind.Node.Child(typedRuleSet.Structure.DsetaClass);
				// Elements without the child yield null and are skipped, so three kinds with only
				// two children give two entries and the result can be shorter than this list.
				if (heapNode != null) {
					result.Add(DsetaClass.New(typedRuleSet, heapNode));
				}
			}
			return new DsetaClasses(typedRuleSet, result);
		}
	} 


	/// <summary>
	/// Flattens ConditionalNodeIcon children of every element, wrapping each through
	/// ConditionalNodeIcon.New.
	/// </summary>
	public ConditionalNodeIcons ConditionalNodeIcons {
		get {
			UniqueLinkedList<ConditionalNodeIcon> result = new UniqueLinkedList<ConditionalNodeIcon>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add(ConditionalNodeIcon.New(typedRuleSet, treeNode));
				}
			}
			return new ConditionalNodeIcons(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Same flattening for ConditionalNodeLabelStyle children.
	/// </summary>
	public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
		get {
			UniqueLinkedList<ConditionalNodeLabelStyle> result = new UniqueLinkedList<ConditionalNodeLabelStyle>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add(ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
				}
			}
			return new ConditionalNodeLabelStyles(typedRuleSet, result);
		}
	} 


	/// <summary>
	/// Children under the Vertex entry go through VertexNew; no cast is needed because the result
	/// list holds Vertex.
	/// </summary>
	public Vertices Vertices {
		get {
			UniqueLinkedList<Vertex> result = new UniqueLinkedList<Vertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.Vertex)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
			}
			return new Vertices(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Children under WayVertex, built through VertexNew and cast to WayVertex.
	/// </summary>
	public WayVertices WayVertices {
		get {
			UniqueLinkedList<WayVertex> result = new UniqueLinkedList<WayVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.WayVertex)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
			}
			return new WayVertices(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Children under GuiVertex, built through VertexNew and cast to GuiVertex.
	/// </summary>
	public GuiVertices GuiVertices {
		get {
			UniqueLinkedList<GuiVertex> result = new UniqueLinkedList<GuiVertex>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.GuiVertex)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
			}
			return new GuiVertices(typedRuleSet, result);
		}
	} 


	/// <summary>
	/// Reads at most one InsertingIncomingEvent child per element, held as an OnlyNode.
	/// </summary>
	public InsertingIncomingEvents InsertingIncomingEvents {
		get {
			UniqueLinkedList<InsertingIncomingEvent> result = new UniqueLinkedList<InsertingIncomingEvent>();
			OnlyNode onlyNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				onlyNode = baseMandatoryOnlyKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
				// Elements with no such child add nothing, so the result count can be below the
				// element count.
				if (onlyNode != null) {
					result.Add(InsertingIncomingEvent.New(typedRuleSet, onlyNode));
				}
			}
			return new InsertingIncomingEvents(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Same single-child pattern for DeletingIncomingEvent; missing children are skipped.
	/// </summary>
	public DeletingIncomingEvents DeletingIncomingEvents {
		get {
			UniqueLinkedList<DeletingIncomingEvent> result = new UniqueLinkedList<DeletingIncomingEvent>();
			OnlyNode onlyNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				onlyNode = baseMandatoryOnlyKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
				if (onlyNode != null) {
					result.Add(DeletingIncomingEvent.New(typedRuleSet, onlyNode));
				}
			}
			return new DeletingIncomingEvents(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Same single-child pattern for UpdatingIncomingEvent.
	/// </summary>
	public UpdatingIncomingEvents UpdatingIncomingEvents {
		get {
			UniqueLinkedList<UpdatingIncomingEvent> result = new UniqueLinkedList<UpdatingIncomingEvent>();
			OnlyNode onlyNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				onlyNode = baseMandatoryOnlyKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
				if (onlyNode != null) {
					result.Add(UpdatingIncomingEvent.New(typedRuleSet, onlyNode));
				}
			}
			return new UpdatingIncomingEvents(typedRuleSet, result);
		}
	} 

	/// <summary>
	/// Flattens every Printing child of every element, in element order then child order, each
	/// wrapped through Printing.New.
	/// </summary>
	public Printings Printings {
		get {
			UniqueLinkedList<Printing> result = new UniqueLinkedList<Printing>();
			TreeNode treeNode;
			foreach (BaseMandatoryOnlyKind baseMandatoryOnlyKind in this) {
				foreach (TreeNode childTreeNode in baseMandatoryOnlyKind.Node.Children(typedRuleSet.Structure.Printing)) {
					treeNode = (TreeNode)childTreeNode;
					result.Add(Printing.New(typedRuleSet, treeNode));
				}
			}
			return new Printings(typedRuleSet, result);
		}
	} 


}


} // Norrizo.Dseta.TypedRuleSet
