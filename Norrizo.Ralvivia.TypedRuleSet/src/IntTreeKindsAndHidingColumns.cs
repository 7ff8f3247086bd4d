/*
 * Wraps lists of IntTreeKind and HidingColumn items that belong to one TypedRuleSet, and gives
 * list-wide reads, writes and sorts over their members. Each plural getter walks the list in
 * enumeration order and takes one member from every item. Plain values go into a fresh List, while
 * referenced objects and child nodes go into a UniqueLinkedList that is wrapped in the matching
 * typed collection bound to the same typedRuleSet. Child-node getters find children through the
 * descriptors in typedRuleSet.Structure and build typed objects with each type's New factory or
 * with _InterfaceManager.VertexNew. Each Set...AcrossList method writes one value to all items
 * inside a TypedRuleSetBuffer and calls Send before the buffer is disposed, and each SortBy method
 * hands a static Comparison to the base Sort.
 */
using System;
using System.Collections.Generic;



using Norrizo.Tools.Common;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed list of IntTreeKind items. The typedRuleSet field used throughout is not declared in
	/// this class, so it comes from the base class through the constructors below, and every
	/// collection built here is bound to it.
	/// </summary>
	public class IntTreeKinds : __TypedRuleSetObjectList<IntTreeKind>
	{
		/// <summary>
		/// Static comparisons shared by all instances, one for each sortable string member. Each
		/// uses String.Compare, which is culture-sensitive, treats null as less than any string and
		/// treats two nulls as equal. For example, Codes "B" and "A" give a positive result, so "A"
		/// sorts first, and a kind with a null Code sorts before both.
		/// </summary>
		static Comparison<IntTreeKind>
			codeComparison = delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.Code, intTreeKind2.Code);
			},
			nameComparison =
			delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.Name, intTreeKind2.Name);
			},
			nodeNameFormulaComparison = delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.NodeNameFormula, intTreeKind2.NodeNameFormula);
			},
			headerComparison =
			delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.Header, intTreeKind2.Header);
			},
			descriptionComparison =
			delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.Description, intTreeKind2.Description);
			},
			nodeLabelFormulaComparison = delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.NodeLabelFormula, intTreeKind2.NodeLabelFormula);
			},
			nodeTooltipComparison = delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.NodeTooltip, intTreeKind2.NodeTooltip);
			},
			groupingNodeCodeComparison = delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.GroupingNodeCode, intTreeKind2.GroupingNodeCode);
			},
			groupingNodeLabelComparison =
			delegate(IntTreeKind intTreeKind1, IntTreeKind intTreeKind2)
			{
				return String.Compare(intTreeKind1.GroupingNodeLabel, intTreeKind2.GroupingNodeLabel);
			};

		#region Miscellaneous
		/// <summary>
		/// Takes the items as a UniqueLinkedList and passes them straight to the base. The
		/// constructor is internal, so only this assembly creates these wrappers, as the getters in
		/// this file do.
		/// </summary>
		internal IntTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<IntTreeKind> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// Same as the constructor above, but takes a List for callers that already hold one.
		/// </summary>
		internal IntTreeKinds(TypedRuleSet typedRuleSet, List<IntTreeKind> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// Gathers each kind's Config in list order and wraps the result as Configs. An empty list
		/// yields an empty Configs that is still bound to typedRuleSet.
		/// </summary>
		public Configs Configs
		{
			get
			{
				UniqueLinkedList<Config> result = new UniqueLinkedList<Config>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.Config);
				}
				return new Configs(typedRuleSet, result);
			}
		}
		#endregion

		#region Code
		/// <summary>
		/// Builds a new List on every call, so editing the returned list changes no kind. Positions
		/// follow enumeration order, so Codes[i] belongs to the i-th kind.
		/// </summary>
		public List<String> Codes
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.Code);
				}
				return result;
			}
		}

		/// <summary>
		/// Sorts ascending by Code. Equal codes compare as 0, so the order between them is left to
		/// the base Sort.
		/// </summary>
		public IntTreeKinds SortByCode()
		{
			// The cast needs the base Sort to return an IntTreeKinds; any other list type raises
			// InvalidCastException here.
			return (IntTreeKinds)Sort(codeComparison);
		}
		#endregion

		#region AreTypedConstantsGenerated
		/// <summary>
		/// Gives one Boolean per kind in list order. The count always equals the number of items.
		/// </summary>
		public List<Boolean> AreTypedConstantsGenerateds
		{
			get
			{
				List<Boolean> result = new List<Boolean>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.AreTypedConstantsGenerated);
				}
				return result;
			}
		}

		/// <summary>
		/// All assignments in this method share one TypedRuleSetBuffer. Send runs only after every
		/// item has been assigned. If a setter throws, Send is skipped, but the using block still
		/// disposes the buffer. On an empty list no assignment happens, yet a buffer is still
		/// created and Send is still called.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(Boolean value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.AreTypedConstantsGenerated = value;
				}
				// Send has to stay inside the using block so that it runs before Dispose at the
				// closing brace.
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region Name
		public List<String> Names
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.Name);
				}
				return result;
			}
		}

		/// <summary>
		/// Uses the same buffered pattern, so every kind gets the same Name. Passing "X" to a list
		/// of three kinds leaves three kinds named "X".
		/// </summary>
		public void SetNameAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.Name = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Same as SortByCode, but compares by Name.
		/// </summary>
		public IntTreeKinds SortByName()
		{
			return (IntTreeKinds)Sort(nameComparison);
		}
		#endregion

		#region NodeNameFormula
		public List<String> NodeNameFormulas
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.NodeNameFormula);
				}
				return result;
			}
		}

		/// <summary>
		/// Assigns one formula string to every kind through the buffer, then sends.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.NodeNameFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts by the formula text as a string, not by any evaluated result.
		/// </summary>
		public IntTreeKinds SortByNodeNameFormula()
		{
			return (IntTreeKinds)Sort(nodeNameFormulaComparison);
		}
		#endregion

		#region Header
		public List<String> Headers
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.Header);
				}
				return result;
			}
		}

		/// <summary>
		/// Buffered write of one Header to all kinds, with Send after the loop.
		/// </summary>
		public void SetHeaderAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.Header = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public IntTreeKinds SortByHeader()
		{
			return (IntTreeKinds)Sort(headerComparison);
		}
		#endregion

		#region Description
		public List<String> Descriptions
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.Description);
				}
				return result;
			}
		}

		/// <summary>
		/// Buffered write of one Description to all kinds.
		/// </summary>
		public void SetDescriptionAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.Description = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public IntTreeKinds SortByDescription()
		{
			return (IntTreeKinds)Sort(descriptionComparison);
		}
		#endregion

		#region NodeLabelFormula
		public List<String> NodeLabelFormulas
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.NodeLabelFormula);
				}
				return result;
			}
		}

		/// <summary>
		/// Buffered write of one NodeLabelFormula to all kinds.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.NodeLabelFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public IntTreeKinds SortByNodeLabelFormula()
		{
			return (IntTreeKinds)Sort(nodeLabelFormulaComparison);
		}
		#endregion

		#region NodeTooltip
		public List<String> NodeTooltips
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.NodeTooltip);
				}
				return result;
			}
		}

		/// <summary>
		/// Buffered write of one NodeTooltip to all kinds.
		/// </summary>
		public void SetNodeTooltipAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.NodeTooltip = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public IntTreeKinds SortByNodeTooltip()
		{
			return (IntTreeKinds)Sort(nodeTooltipComparison);
		}
		#endregion

		#region GroupingNodeCode
		public List<String> GroupingNodeCodes
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.GroupingNodeCode);
				}
				return result;
			}
		}

		/// <summary>
		/// Buffered write of one GroupingNodeCode to all kinds.
		/// </summary>
		public void SetGroupingNodeCodeAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.GroupingNodeCode = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public IntTreeKinds SortByGroupingNodeCode()
		{
			return (IntTreeKinds)Sort(groupingNodeCodeComparison);
		}
		#endregion

		#region GroupingNodeLabel
		public List<String> GroupingNodeLabels
		{
			get
			{
				List<String> result = new List<String>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.GroupingNodeLabel);
				}
				return result;
			}
		}

		/// <summary>
		/// Buffered write of one GroupingNodeLabel to all kinds.
		/// </summary>
		public void SetGroupingNodeLabelAcrossList(String value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.GroupingNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public IntTreeKinds SortByGroupingNodeLabel()
		{
			return (IntTreeKinds)Sort(groupingNodeLabelComparison);
		}
		#endregion

		#region IsReferenceData
		/// <summary>
		/// Has a buffered setter below but no SortBy method, because no comparison exists for this
		/// Boolean.
		/// </summary>
		public List<Boolean> IsReferenceDatas
		{
			get
			{
				List<Boolean> result = new List<Boolean>();
				foreach (IntTreeKind intTreeKind in this)
				{
					result.Add(intTreeKind.IsReferenceData);
				}
				return result;
			}
		}

		/// <summary>
		/// Buffered write of one IsReferenceData flag to all kinds.
		/// </summary>
		public void SetIsReferenceDataAcrossList(Boolean value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntTreeKind intTreeKind in this)
				{
					intTreeKind.IsReferenceData = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region ParentKind
		/// <summary>
		/// Adds each kind's ParentKind exactly as returned, with no null filter, and wraps the list
		/// as Kinds. When several kinds share one parent, each of them makes its own Add call for
		/// that parent.
		/// </summary>
		public Kinds ParentKinds
		{
			get
			{
				UniqueLinkedList<Kind> result = new UniqueLinkedList<Kind>();
				Kind o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.ParentKind;
					result.Add(o);
				}
				return new Kinds(typedRuleSet, result);
			}
		}
		#endregion
		#region NodeIcon
		/// <summary>
		/// Same projection for NodeIcon, with the result wrapped as Icons.
		/// </summary>
		public Icons NodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon>();
				Icon o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.NodeIcon;
					result.Add(o);
				}
				return new Icons(typedRuleSet, result);
			}
		}
		#endregion
		#region NodeLabelTextStyle
		/// <summary>
		/// Collects each kind's NodeLabelTextStyle into a TextStyles collection.
		/// </summary>
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
				TextStyle o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.NodeLabelTextStyle;
					result.Add(o);
				}
				return new TextStyles(typedRuleSet, result);
			}
		}
		#endregion
		#region GroupingNodeIcon
		/// <summary>
		/// Also returns Icons, so its result can be used wherever NodeIcons is accepted.
		/// </summary>
		public Icons GroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon>();
				Icon o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.GroupingNodeIcon;
					result.Add(o);
				}
				return new Icons(typedRuleSet, result);
			}
		}
		#endregion
		#region GroupingNodeLabelTextStyle
		/// <summary>
		/// Collects GroupingNodeLabelTextStyle values as TextStyles, in list order.
		/// </summary>
		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
				TextStyle o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.GroupingNodeLabelTextStyle;
					result.Add(o);
				}
				return new TextStyles(typedRuleSet, result);
			}
		}
		#endregion
		#region StorageMode
		/// <summary>
		/// Collects each kind's StorageMode into a StorageModes collection.
		/// </summary>
		public StorageModes StorageModes
		{
			get
			{
				UniqueLinkedList<StorageMode> result = new UniqueLinkedList<StorageMode>();
				StorageMode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.StorageMode;
					result.Add(o);
				}
				return new StorageModes(typedRuleSet, result);
			}
		}
		#endregion
		#region KeyUpdatingIncomingEvents
		/// <summary>
		/// Reads at most one child per kind through Node.Child, using the KeyUpdatingIncomingEvent
		/// descriptor.
		/// </summary>
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<KeyUpdatingIncomingEvent> result = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
				OnlyNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
					// When a kind has no such child, Child gives null and that kind adds nothing.
					// The result can therefore be shorter than the list, and it is empty when no
					// kind has the child.
					if (o != null)
					{
						result.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, o));
					}
				}
				return new KeyUpdatingIncomingEvents(typedRuleSet, result);
			}
		}
		#endregion
		#region TreeWayVertices
		/// <summary>
		/// Unlike the single-child getters, this one walks all children under the TreeWayVertex
		/// descriptor, so one kind can add many entries. The order goes kind by kind, then follows
		/// the order in which Children yields the nodes.
		/// </summary>
		public TreeWayVertices TreeWayVertices
		{
			get
			{
				UniqueLinkedList<TreeWayVertex> result = new UniqueLinkedList<TreeWayVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.TreeWayVertex))
					{
						// Each child is cast to TreeNode. A child of another node type makes the
						// cast throw InvalidCastException, which aborts the whole getter.
						o = (TreeNode)item;
						result.Add(TreeWayVertex.New(typedRuleSet, o));
					}
				}
				return new TreeWayVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region TreeGuiVertices
		public TreeGuiVertices TreeGuiVertices
		{
			get
			{
				UniqueLinkedList<TreeGuiVertex> result = new UniqueLinkedList<TreeGuiVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.TreeGuiVertex))
					{
						o = (TreeNode)item;
						result.Add(TreeGuiVertex.New(typedRuleSet, o));
					}
				}
				return new TreeGuiVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region TreeVertices
		/// <summary>
		/// Builds entries through _InterfaceManager.VertexNew instead of a type's own New factory.
		/// </summary>
		public TreeVertices TreeVertices
		{
			get
			{
				UniqueLinkedList<TreeVertex> result = new UniqueLinkedList<TreeVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.TreeVertex))
					{
						o = (TreeNode)item;
						// VertexNew returns a Vertex. The cast to TreeVertex throws if the object
						// built for this node is another vertex type.
						result.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, o));
					}
				}
				return new TreeVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region MonoParentWayVertices
		/// <summary>
		/// Same child walk as TreeVertices, but under the MonoParentWayVertex descriptor, with the
		/// result cast to MonoParentWayVertex.
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				UniqueLinkedList<MonoParentWayVertex> result = new UniqueLinkedList<MonoParentWayVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
					{
						o = (TreeNode)item;
						result.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, o));
					}
				}
				return new MonoParentWayVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region MonoParentGuiVertices
		/// <summary>
		/// Same child walk under the MonoParentGuiVertex descriptor; the cast throws if VertexNew
		/// builds another type.
		/// </summary>
		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				UniqueLinkedList<MonoParentGuiVertex> result = new UniqueLinkedList<MonoParentGuiVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
					{
						o = (TreeNode)item;
						result.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, o));
					}
				}
				return new MonoParentGuiVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region MonoParentVertices
		/// <summary>
		/// Same child walk under the MonoParentVertex descriptor, with the result cast to
		/// MonoParentVertex.
		/// </summary>
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				UniqueLinkedList<MonoParentVertex> result = new UniqueLinkedList<MonoParentVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
					{
						o = (TreeNode)item;
						result.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, o));
					}
				}
				return new MonoParentVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region DsetaClass
		/// <summary>
		/// Single-child lookup like the event getters. Here the local is a HeapNode, matching what
		/// Child returns for the DsetaClass descriptor.
		/// </summary>
		public DsetaClasses DsetaClasses
		{
			get
			{
				UniqueLinkedList<DsetaClass> result = new UniqueLinkedList<DsetaClass>();
				HeapNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					// A kind without this child gives null and is skipped below.
					o = intTreeKind.Node.Child(typedRuleSet.Structure.DsetaClass);
					if (o != null)
					{
						result.Add(DsetaClass.New(typedRuleSet, o));
					}
				}
				return new DsetaClasses(typedRuleSet, result);
			}
		}
		#endregion

		#region ConditionalNodeIcon
		/// <summary>
		/// Walks every ConditionalNodeIcon child of each kind and builds each entry with
		/// ConditionalNodeIcon.New.
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> result = new UniqueLinkedList<ConditionalNodeIcon>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
					{
						o = (TreeNode)item;
						result.Add(ConditionalNodeIcon.New(typedRuleSet, o));
					}
				}
				return new ConditionalNodeIcons(typedRuleSet, result);
			}
		}
		#endregion
		#region ConditionalNodeLabelStyle
		/// <summary>
		/// Same walk for ConditionalNodeLabelStyle children, so a kind with several styles adds all
		/// of them.
		/// </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> result = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						o = (TreeNode)item;
						result.Add(ConditionalNodeLabelStyle.New(typedRuleSet, o));
					}
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, result);
			}
		}
		#endregion

		#region Vertex
		/// <summary>
		/// Uses the general Vertex descriptor. No cast is applied after VertexNew, because the
		/// collection holds the base Vertex type.
		/// </summary>
		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> result = new UniqueLinkedList<Vertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.Vertex))
					{
						o = (TreeNode)item;
						result.Add(_InterfaceManager.VertexNew(typedRuleSet, o));
					}
				}
				return new Vertices(typedRuleSet, result);
			}
		}
		#endregion

		#region WayVertex
		/// <summary>
		/// Walks the children under the WayVertex descriptor and casts each built vertex to
		/// WayVertex.
		/// </summary>
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> result = new UniqueLinkedList<WayVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.WayVertex))
					{
						o = (TreeNode)item;
						result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, o));
					}
				}
				return new WayVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region GuiVertex
		/// <summary>
		/// Walks the children under the GuiVertex descriptor and casts each built vertex to
		/// GuiVertex.
		/// </summary>
		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> result = new UniqueLinkedList<GuiVertex>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.GuiVertex))
					{
						o = (TreeNode)item;
						result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, o));
					}
				}
				return new GuiVertices(typedRuleSet, result);
			}
		}
		#endregion

		#region InsertingIncomingEvents
		/// <summary>
		/// Single-child lookup under the InsertingIncomingEvent descriptor; kinds without one are
		/// skipped.
		/// </summary>
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				UniqueLinkedList<InsertingIncomingEvent> result = new UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if (o != null)
					{
						result.Add(InsertingIncomingEvent.New(typedRuleSet, o));
					}
				}
				return new InsertingIncomingEvents(typedRuleSet, result);
			}
		}
		#endregion
		#region DeletingIncomingEvents
		/// <summary>
		/// Single-child lookup under the DeletingIncomingEvent descriptor; the null case adds
		/// nothing.
		/// </summary>
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				UniqueLinkedList<DeletingIncomingEvent> result = new UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if (o != null)
					{
						result.Add(DeletingIncomingEvent.New(typedRuleSet, o));
					}
				}
				return new DeletingIncomingEvents(typedRuleSet, result);
			}
		}
		#endregion
		#region UpdatingIncomingEvents
		/// <summary>
		/// Single-child lookup under the UpdatingIncomingEvent descriptor; kinds without the child
		/// are skipped.
		/// </summary>
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<UpdatingIncomingEvent> result = new UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					o = intTreeKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if (o != null)
					{
						result.Add(UpdatingIncomingEvent.New(typedRuleSet, o));
					}
				}
				return new UpdatingIncomingEvents(typedRuleSet, result);
			}
		}
		#endregion

		#region Printing
		/// <summary>
		/// Walks all Printing children of every kind, building each with Printing.New after the
		/// TreeNode cast.
		/// </summary>
		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> result = new UniqueLinkedList<Printing>();
				TreeNode o;
				foreach (IntTreeKind intTreeKind in this)
				{
					foreach (Node item in intTreeKind.Node.Children(typedRuleSet.Structure.Printing))
					{
						o = (TreeNode)item;
						result.Add(Printing.New(typedRuleSet, o));
					}
				}
				return new Printings(typedRuleSet, result);
			}
		}
		#endregion
	}

	/// <summary>
	/// Typed list of HidingColumn items with the same read and sort helpers. It has no
	/// Set...AcrossList writers, because it has no writable plain members.
	/// </summary>
	public class HidingColumns : __TypedRuleSetObjectList<HidingColumn>
	{
		/// <summary>
		/// Uses Int32.CompareTo instead of subtraction, so extreme pairs such as Int32.MinValue and
		/// Int32.MaxValue cannot overflow and flip the sign.
		/// </summary>
		static Comparison<HidingColumn> creationOrderComparison = delegate(HidingColumn hidingColumn1, HidingColumn hidingColumn2)
		{
			// Orders 3 and 5 give -1 and orders 5 and 3 give 1, so a smaller CreationOrder sorts
			// first. Equal orders give 0.
			return hidingColumn1.CreationOrder.CompareTo(hidingColumn2.CreationOrder);
		};

		#region Miscellaneous
		/// <summary>
		/// Internal constructor that passes a UniqueLinkedList of columns to the base.
		/// </summary>
		internal HidingColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<HidingColumn> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// Overload that takes a List of columns.
		/// </summary>
		internal HidingColumns(TypedRuleSet typedRuleSet, List<HidingColumn> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// Collects each column's ConfiguredView in list order and wraps them as ConfiguredViews.
		/// </summary>
		public ConfiguredViews ConfiguredViews
		{
			get
			{
				UniqueLinkedList<ConfiguredView> result = new UniqueLinkedList<ConfiguredView>();
				foreach (HidingColumn hidingColumn in this)
				{
					result.Add(hidingColumn.ConfiguredView);
				}
				return new ConfiguredViews(typedRuleSet, result);
			}
		}
		#endregion

		#region CreationOrder
		/// <summary>
		/// Returns a new List of Int32 values. Index i matches the i-th column in enumeration
		/// order.
		/// </summary>
		public List<Int32> CreationOrders
		{
			get
			{
				List<Int32> result = new List<Int32>();
				foreach (HidingColumn hidingColumn in this)
				{
					result.Add(hidingColumn.CreationOrder);
				}
				return result;
			}
		}

		/// <summary>
		/// Sorts ascending by CreationOrder, so orders 2, 7, 4 come back as 2, 4, 7. The cast needs
		/// the base Sort to return a HidingColumns.
		/// </summary>
		public HidingColumns SortByCreationOrder()
		{
			return (HidingColumns)Sort(creationOrderComparison);
		}
		#endregion

		#region HiddenDisplayedColumn
		/// <summary>
		/// Collects each column's HiddenDisplayedColumn as returned, with no null filter, and wraps
		/// the result as DisplayedColumns.
		/// </summary>
		public DisplayedColumns HiddenDisplayedColumns
		{
			get
			{
				UniqueLinkedList<DisplayedColumn> result = new UniqueLinkedList<DisplayedColumn>();
				DisplayedColumn o;
				foreach (HidingColumn hidingColumn in this)
				{
					o = hidingColumn.HiddenDisplayedColumn;
					result.Add(o);
				}
				return new DisplayedColumns(typedRuleSet, result);
			}
		}
		#endregion
	}
}
