/*
 * Wraps a group of BaseOnlyKind elements and exposes operations that act on the whole group at
 * once. Scalar getters read one property from each element into a new List, in the order this
 * collection enumerates its elements. Each SetXAcrossList method assigns one value to every
 * element inside a TypedRuleSetBuffer and then calls Send on it. Each SortByX method passes a
 * string comparison to the base Sort. The remaining getters gather related objects, either from
 * element properties or from child nodes under each element's Node, into new typed collections
 * that all receive the same inherited typedRuleSet.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
    using Norrizo.Ralvivia.WritableNodeSet;
    using System;
    using System.Collections.Generic;
    using Norrizo.Tools.Common;
    using Norrizo.Ralvivia.Expression;

    #region BaseOnlyKinds

    /// <summary>
    /// Provides a strongly-typed collection of <see cref="BaseOnlyKind"/> elements.
    /// </summary>
    public class BaseOnlyKinds : __TypedRuleSetObjectList<BaseOnlyKind> {
        /// <summary>
        /// Passes the owning rule set and an existing UniqueLinkedList straight to the base class;
        /// this class adds no state of its own, so every member below works on whatever the base
        /// enumerates.
        /// </summary>
        internal BaseOnlyKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseOnlyKind> enumerator) : base(typedRuleSet, enumerator) { }
        /// <summary>
        /// Overload for callers that hold a plain List; apart from the list type it does exactly
        /// what the constructor above does.
        /// </summary>
        internal BaseOnlyKinds(TypedRuleSet typedRuleSet, List<BaseOnlyKind> enumerator) : base(typedRuleSet, enumerator) { }

        #region Configs
        /// <exclude></exclude>
        public Configs Configs {
            get {
                // A fresh list is built on each read, so the Configs returned is a snapshot and
                // adding to it does not touch this collection.
                UniqueLinkedList<Config> list = new UniqueLinkedList<Config>();
                foreach (BaseOnlyKind item in this) {
                    // Adds one entry per element in enumeration order, including a null Config if
                    // an element returns one; an empty collection yields an empty Configs.
                    list.Add(item.Config);
                }
                // The result is bound to the same typedRuleSet as this collection, so further
                // queries on it resolve against the same rule set.
                return new Configs(typedRuleSet, list);
            }
        }
        #endregion

        #region Code
        /// <exclude></exclude>
        public List<string> Codes {
            get {
                // Index i of the returned list matches the i-th element of this collection; plain
                // List keeps duplicates and null codes as they are.
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.Code);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByCode() {
            // The cast expects base.Sort to return a BaseOnlyKinds; an object of any other type
            // makes the explicit cast throw InvalidCastException.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    // string.Compare uses the current culture and ranks null before any string, so
                    // codes "b", null and "a" sort as null, "a", "b".
                    return string.Compare(baseOnlyKind1.Code, baseOnlyKind2.Code);
                } );
        }
        #endregion

        #region CanBeFrozen
        /// <exclude></exclude>
        public List<bool> CanBeFrozens {
            // A value type list, so each element contributes exactly one true or false and the
            // count always equals the number of elements.
            get {
                List<bool> values = new List<bool>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.CanBeFrozen);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetCanBeFrozenAcrossList(bool value) {
            // All assignments run inside one buffer scope; if a setter throws, Send is skipped but
            // the using block still disposes the buffer.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    // Every element gets the same value; with no elements the loop does nothing
                    // and Send is still called on an empty buffer.
                    item.CanBeFrozen = value;
                }
                // Send runs only after the whole loop has finished, so the assignments are handed
                // over together rather than one by one.
                buffer.Send();
            }
        }
        #endregion

        #region AreTypedConstantsGenerated
        /// <exclude></exclude>
        public List<bool> AreTypedConstantsGenerateds {
            // Same snapshot pattern as CanBeFrozens: one bool per element, in enumeration order.
            get {
                List<bool> values = new List<bool>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.AreTypedConstantsGenerated);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetAreTypedConstantsGeneratedAcrossList(bool value) {
            // Follows the same buffer, loop and Send order as SetCanBeFrozenAcrossList, for the
            // AreTypedConstantsGenerated flag.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.AreTypedConstantsGenerated = value;
                }
                buffer.Send();
            }
        }
        #endregion

        #region Name
        /// <exclude></exclude>
        public List<string> Names {
            // Index positions line up with the elements, so Names[i] and Codes[i] describe the
            // same element as long as the collection is not changed between the two reads.
            get {
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.Name);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetNameAcrossList(string value) {
            // Assigns one identical Name to every element; any check the Name setter makes is
            // applied once per element inside the buffer scope.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.Name = value;
                }
                // Called after the loop so every renamed element is handed over in one Send.
                buffer.Send();
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByName() {
            // Sorting by Name uses the same culture-aware comparison as SortByCode, so elements
            // whose names are null come first.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    return string.Compare(baseOnlyKind1.Name, baseOnlyKind2.Name);
                } );
        }
        #endregion

        #region NodeNameFormula
        /// <exclude></exclude>
        public List<string> NodeNameFormulas {
            // The formula text is copied as stored; nothing here parses or evaluates it.
            get {
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.NodeNameFormula);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetNodeNameFormulaAcrossList(string value) {
            // One formula string is written to all elements, which is why this setter runs inside
            // a single buffer like the others.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.NodeNameFormula = value;
                }
                buffer.Send();
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByNodeNameFormula() {
            // Orders by the raw formula text with string.Compare, not by any value the formula
            // would produce.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    return string.Compare(baseOnlyKind1.NodeNameFormula, baseOnlyKind2.NodeNameFormula);
                } );
        }
        #endregion

        #region Header
        /// <exclude></exclude>
        public List<string> Headers {
            // Collects each element's Header unchanged, nulls included.
            get {
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.Header);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetHeaderAcrossList(string value) {
            // Same buffered bulk assignment, applied to Header.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.Header = value;
                }
                buffer.Send();
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByHeader() {
            // Elements with equal Headers make the comparison return zero; their relative order
            // then depends on the base Sort.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    return string.Compare(baseOnlyKind1.Header, baseOnlyKind2.Header);
                } );
        }
        #endregion

        #region Description
        /// <exclude></exclude>
        public List<string> Descriptions {
            // Descriptions in enumeration order, one per element.
            get {
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.Description);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetDescriptionAcrossList(string value) {
            // Writes the same Description to every element and sends the buffer once at the end.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.Description = value;
                }
                buffer.Send();
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByDescription() {
            // Compares whole Description texts with the current culture, so case and accents
            // affect the order in the way that culture defines.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    return string.Compare(baseOnlyKind1.Description, baseOnlyKind2.Description);
                } );
        }
        #endregion

        #region NodeLabelFormula
        /// <exclude></exclude>
        public List<string> NodeLabelFormulas {
            // Collects each element's label formula text as stored.
            get {
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.NodeLabelFormula);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetNodeLabelFormulaAcrossList(string value) {
            // Buffered bulk assignment of NodeLabelFormula, in the same order of steps as the
            // other setters.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.NodeLabelFormula = value;
                }
                buffer.Send();
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByNodeLabelFormula() {
            // Sorts by the label formula text, not by any label it would produce.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    return string.Compare(baseOnlyKind1.NodeLabelFormula, baseOnlyKind2.NodeLabelFormula);
                } );
        }
        #endregion

		#region NodeTooltip
		/// <exclude></exclude>
		public List<string> NodeTooltips {
			// Tooltip strings in enumeration order, one entry per element.
			get {
				List<string> values = new List<string>();
				foreach (BaseOnlyKind item in this) {
					values.Add(item.NodeTooltip);
				}
				return values;
			}
		}

		/// <exclude></exclude>
		public void SetNodeTooltipAcrossList(string value) {
			// Same buffer, loop and Send sequence, applied to NodeTooltip.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
					item.NodeTooltip = value;
				}
				buffer.Send();
			}
		}

		/// <exclude></exclude>
		public BaseOnlyKinds SortByNodeTooltip() {
			// Culture-aware ordering by tooltip text, with null tooltips first.
			return (BaseOnlyKinds)base.Sort(
				delegate( BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
					return string.Compare(baseOnlyKind1.NodeTooltip, baseOnlyKind2.NodeTooltip);
				} );
		}
		#endregion

        #region GroupingNodeCode
        /// <exclude></exclude>
        public List<string> GroupingNodeCodes {
            // Returns the grouping node code of each element; no lookup of the node itself is done
            // here.
            get {
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.GroupingNodeCode);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetGroupingNodeCodeAcrossList(string value) {
            // Sets one grouping node code on all elements inside a single buffer.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.GroupingNodeCode = value;
                }
                buffer.Send();
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByGroupingNodeCode() {
            // Orders elements by GroupingNodeCode text; two elements with the same code compare as
            // equal.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    return string.Compare(baseOnlyKind1.GroupingNodeCode, baseOnlyKind2.GroupingNodeCode);
                } );
        }
        #endregion

        #region GroupingNodeLabel
        /// <exclude></exclude>
        public List<string> GroupingNodeLabels {
            // Grouping labels in enumeration order, duplicates and nulls kept.
            get {
                List<string> values = new List<string>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.GroupingNodeLabel);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetGroupingNodeLabelAcrossList(string value) {
            // Bulk assignment of GroupingNodeLabel, sent once after the loop.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.GroupingNodeLabel = value;
                }
                buffer.Send();
            }
        }

        /// <exclude></exclude>
        public BaseOnlyKinds SortByGroupingNodeLabel() {
            // Orders elements by grouping label using string.Compare.
            return (BaseOnlyKinds)base.Sort(
			    delegate(BaseOnlyKind baseOnlyKind1, BaseOnlyKind baseOnlyKind2) {
                    return string.Compare(baseOnlyKind1.GroupingNodeLabel, baseOnlyKind2.GroupingNodeLabel);
                } );
        }
        #endregion

        #region IsReferenceData
        /// <exclude></exclude>
        public List<bool> IsReferenceDatas {
            // One bool per element, in enumeration order.
            get {
                List<bool> values = new List<bool>();
                foreach (BaseOnlyKind item in this) {
                    values.Add(item.IsReferenceData);
                }
                return values;
            }
        }

        /// <exclude></exclude>
        public void SetIsReferenceDataAcrossList(bool value) {
            // Sets the IsReferenceData flag on every element within a single buffer scope.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (BaseOnlyKind item in this) {
                    item.IsReferenceData = value;
                }
                buffer.Send();
            }
        }
        #endregion

		#region LazyLoading
		/// <exclude></exclude>
		public LazyLoadings LazyLoadings {
			get {
				// Gathers the LazyLoading object of each element, one Add per element, into a new
				// collection bound to the same rule set.
				var list = new UniqueLinkedList<LazyLoading>();
				foreach (BaseOnlyKind item in this) {
					LazyLoading value = item.LazyLoading;
					list.Add(value);
				}
				return new LazyLoadings(typedRuleSet, list);
			}
		}
		#endregion

		#region MigrationBehaviour
		/// <exclude></exclude>
		public MigrationBehaviours MigrationBehaviours {
			get {
				// Same gathering pattern for MigrationBehaviour: one Add per element, then a
				// wrapper on typedRuleSet.
				var list = new UniqueLinkedList<MigrationBehaviour>();
				foreach (BaseOnlyKind item in this) {
					MigrationBehaviour value = item.MigrationBehaviour;
					list.Add(value);
				}
				return new MigrationBehaviours(typedRuleSet, list);
			}
		}
		#endregion

        #region NodeIcon
        /// <exclude></exclude>
        public Icons NodeIcons {
            get {
                // Collects each element's NodeIcon; several elements may refer to the same Icon,
                // and what Add does with a repeat is left to UniqueLinkedList.
                UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
                foreach (BaseOnlyKind item in this) {
                    Icon value = item.NodeIcon;
                    list.Add(value);
                }
                return new Icons(typedRuleSet, list);
            }
        }
        #endregion

        #region NodeLabelTextStyle
        /// <exclude></exclude>
        public TextStyles NodeLabelTextStyles {
            get {
                // Collects the label text style of each element into a TextStyles collection.
                UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
                foreach (BaseOnlyKind item in this) {
                    TextStyle value = item.NodeLabelTextStyle;
                    list.Add(value);
                }
                return new TextStyles(typedRuleSet, list);
            }
        }
        #endregion

		#region GroupingNodeIcon
		/// <exclude></exclude>
		public Icons GroupingNodeIcons {
			get {
				// Uses the same Icons type as NodeIcons but reads GroupingNodeIcon instead, so the
				// two results can hold different icons.
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				foreach (BaseOnlyKind item in this) {
					Icon value = item.GroupingNodeIcon;
					list.Add(value);
				}
				return new Icons(typedRuleSet, list);
			}
		}
		#endregion

		#region GroupingNodeLabelTextStyle
		/// <exclude></exclude>
		public TextStyles GroupingNodeLabelTextStyles {
			get {
				// Gathers GroupingNodeLabelTextStyle per element, separate from
				// NodeLabelTextStyles.
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				foreach (BaseOnlyKind item in this) {
					TextStyle value = item.GroupingNodeLabelTextStyle;
					list.Add(value);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}
		#endregion

        #region StorageMode
        /// <exclude></exclude>
        public StorageModes StorageModes {
            get {
                // Collects each element's StorageMode into a StorageModes collection bound to the
                // same rule set.
                UniqueLinkedList<StorageMode> list = new UniqueLinkedList<StorageMode>();
                foreach (BaseOnlyKind item in this) {
                    StorageMode value = item.StorageMode;
                    list.Add(value);
                }
                return new StorageModes(typedRuleSet, list);
            }
        }
        #endregion

		#region ParentKind
		/// <exclude></exclude>
		public Kinds ParentKinds {
			get {
				// Gathers the ParentKind of each element; the result is typed as the general Kinds
				// collection, not as BaseOnlyKinds.
				UniqueLinkedList<Kind> list = new UniqueLinkedList<Kind>();
				foreach (BaseOnlyKind item in this) {
					Kind value = item.ParentKind;
					list.Add(value);
				}
				return new Kinds(typedRuleSet, list);
			}
		}
		#endregion

        #region OnlyWayVertices
        /// <exclude></exclude>
        public OnlyWayVertices OnlyWayVertices {
            get {
                // Unlike the property getters above, this walks the underlying tree: for each
                // element, every child of its Node under the OnlyWayVertex structure entry is
                // wrapped with OnlyWayVertex.New.
                UniqueLinkedList<OnlyWayVertex> list = new UniqueLinkedList<OnlyWayVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    // Children of all elements go into one flat list, element by element, so
                    // children of the first element come before those of the second; an element
                    // with no such children adds nothing.
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.OnlyWayVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(OnlyWayVertex.New(typedRuleSet, childTreeNode));
                    }
                }
            	return new OnlyWayVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region OnlyGuiVertices
        /// <exclude></exclude>
        public OnlyGuiVertices OnlyGuiVertices {
            get {
                // Same tree walk as OnlyWayVertices, selecting children under the OnlyGuiVertex
                // structure entry and wrapping them with OnlyGuiVertex.New.
                UniqueLinkedList<OnlyGuiVertex> list = new UniqueLinkedList<OnlyGuiVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.OnlyGuiVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(OnlyGuiVertex.New(typedRuleSet, childTreeNode));
                    }
                }
            	return new OnlyGuiVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region OnlyVertices
        /// <exclude></exclude>
        public OnlyVertices OnlyVertices {
            get {
                // Vertex wrappers here come from _InterfaceManager.VertexNew rather than a
                // type-specific New, then are narrowed to OnlyVertex.
                UniqueLinkedList<OnlyVertex> list = new UniqueLinkedList<OnlyVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.OnlyVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        // The as cast yields null when VertexNew returns an object that is not an
                        // OnlyVertex, and that null is added to the list as it is.
                        list.Add(_InterfaceManager.VertexNew(typedRuleSet, childTreeNode) as OnlyVertex);
                    }
                }
            	return new OnlyVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region MonoParentWayVertices
        /// <exclude></exclude>
        public MonoParentWayVertices MonoParentWayVertices {
            get {
                // Same pattern as OnlyVertices, filtering children by the MonoParentWayVertex
                // structure entry and narrowing with as.
                UniqueLinkedList<MonoParentWayVertex> list = new UniqueLinkedList<MonoParentWayVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.MonoParentWayVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(_InterfaceManager.VertexNew(typedRuleSet, childTreeNode) as MonoParentWayVertex);
                    }
                }
            	return new MonoParentWayVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region MonoParentGuiVertices
        /// <exclude></exclude>
        public MonoParentGuiVertices MonoParentGuiVertices {
            get {
                // Walks children under MonoParentGuiVertex and narrows each VertexNew result with
                // as.
                UniqueLinkedList<MonoParentGuiVertex> list = new UniqueLinkedList<MonoParentGuiVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(_InterfaceManager.VertexNew(typedRuleSet, childTreeNode) as MonoParentGuiVertex);
                    }
                }
            	return new MonoParentGuiVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region MonoParentVertices
        /// <exclude></exclude>
        public MonoParentVertices MonoParentVertices {
            get {
                // Walks children under MonoParentVertex; the cast to TreeNode in the loop header
                // assumes every such child is a TreeNode, otherwise it throws
                // InvalidCastException.
                UniqueLinkedList<MonoParentVertex> list = new UniqueLinkedList<MonoParentVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.MonoParentVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(_InterfaceManager.VertexNew(typedRuleSet, childTreeNode) as MonoParentVertex);
                    }
                }
            	return new MonoParentVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region DsetaClasses
        /// <exclude></exclude>
        public DsetaClasses DsetaClasses {
            get {
                // Reads a single child per element through Child rather than Children, so each
                // element contributes at most one DsetaClass.
                UniqueLinkedList<DsetaClass> list = new UniqueLinkedList<DsetaClass>();
                HeapNode childHeapNode;
                foreach (BaseOnlyKind item in this) {
                    childHeapNode = item.Node.Child(typedRuleSet.Structure.DsetaClass);
                    // Elements whose Node has no DsetaClass child return null here and are
                    // skipped, so the result can be shorter than this collection.
                    if (childHeapNode != null) {
                        list.Add(DsetaClass.New(typedRuleSet, childHeapNode));
                    }
                }
            	return new DsetaClasses(typedRuleSet, list);
            }
        }
        #endregion

        #region ConditionalNodeIcons
        /// <exclude></exclude>
        public ConditionalNodeIcons ConditionalNodeIcons {
            get {
                // Gathers every ConditionalNodeIcon child across all elements into one flat
                // collection.
                UniqueLinkedList<ConditionalNodeIcon> list = new UniqueLinkedList<ConditionalNodeIcon>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(ConditionalNodeIcon.New(typedRuleSet, childTreeNode));
                    }
                }
            	return new ConditionalNodeIcons(typedRuleSet, list);
            }
        }
        #endregion

        #region ConditionalNodeLabelStyles
        /// <exclude></exclude>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
            get {
                // Same flat gathering for ConditionalNodeLabelStyle children, wrapped with
                // ConditionalNodeLabelStyle.New.
                UniqueLinkedList<ConditionalNodeLabelStyle> list = new UniqueLinkedList<ConditionalNodeLabelStyle>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(ConditionalNodeLabelStyle.New(typedRuleSet, childTreeNode));
                    }
                }
            	return new ConditionalNodeLabelStyles(typedRuleSet, list);
            }
        }
        #endregion

        #region Vertices
        /// <exclude></exclude>
        public Vertices Vertices {
            get {
                // Returns the general Vertex wrappers for children under the Vertex structure
                // entry; no as narrowing is needed because VertexNew is added directly.
                UniqueLinkedList<Vertex> list = new UniqueLinkedList<Vertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.Vertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(_InterfaceManager.VertexNew(typedRuleSet, childTreeNode));
                    }
                }
            	return new Vertices(typedRuleSet, list);
            }
        }
        #endregion

        #region WayVertices
        /// <exclude></exclude>
        public WayVertices WayVertices {
            get {
                // Children under the WayVertex structure entry, narrowed to WayVertex with as, so
                // a mismatched type adds a null entry.
                UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.WayVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(_InterfaceManager.VertexNew(typedRuleSet, childTreeNode) as WayVertex);
                    }
                }
            	return new WayVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region GuiVertices
        /// <exclude></exclude>
        public GuiVertices GuiVertices {
            get {
                // Children under the GuiVertex structure entry, built and narrowed the same way as
                // WayVertices.
                UniqueLinkedList<GuiVertex> list = new UniqueLinkedList<GuiVertex>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.GuiVertex)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(_InterfaceManager.VertexNew(typedRuleSet, childTreeNode) as GuiVertex);
                    }
                }
            	return new GuiVertices(typedRuleSet, list);
            }
        }
        #endregion

        #region InsertingIncomingEvent
        /// <exclude></exclude>
        public InsertingIncomingEvents InsertingIncomingEvents {
            get {
                // Each element contributes at most one InsertingIncomingEvent, read through Child
                // as an OnlyNode.
                UniqueLinkedList<InsertingIncomingEvent> list = new UniqueLinkedList<InsertingIncomingEvent>();
                OnlyNode childOnlyNode;
                foreach (BaseOnlyKind item in this) {
                    childOnlyNode = item.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                    // Elements without this event child are left out rather than producing null
                    // entries.
                    if (childOnlyNode != null) {
                        list.Add(InsertingIncomingEvent.New(typedRuleSet, childOnlyNode));
                    }
                }
            	return new InsertingIncomingEvents(typedRuleSet, list);
            }
        }
        #endregion

        #region DeletingIncomingEvent
        /// <exclude></exclude>
        public DeletingIncomingEvents DeletingIncomingEvents {
            get {
                // Same single-child lookup as InsertingIncomingEvents, for the deleting event.
                UniqueLinkedList<DeletingIncomingEvent> list = new UniqueLinkedList<DeletingIncomingEvent>();
                OnlyNode childOnlyNode;
                foreach (BaseOnlyKind item in this) {
                    childOnlyNode = item.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                    if (childOnlyNode != null) {
                        list.Add(DeletingIncomingEvent.New(typedRuleSet, childOnlyNode));
                    }
                }
            	return new DeletingIncomingEvents(typedRuleSet, list);
            }
        }
        #endregion

        #region UpdatingIncomingEvent
        /// <exclude></exclude>
        public UpdatingIncomingEvents UpdatingIncomingEvents {
            get {
                // Same single-child lookup, for the updating event; elements without one are
                // skipped.
                UniqueLinkedList<UpdatingIncomingEvent> list = new UniqueLinkedList<UpdatingIncomingEvent>();
                OnlyNode childOnlyNode;
                foreach (BaseOnlyKind item in this) {
                    childOnlyNode = item.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                    if (childOnlyNode != null) {
                        list.Add(UpdatingIncomingEvent.New(typedRuleSet, childOnlyNode));
                    }
                }
            	return new UpdatingIncomingEvents(typedRuleSet, list);
            }
        }
        #endregion

        #region Printings
        /// <exclude></exclude>
        public Printings Printings {
            get {
                // Collects every Printing child of every element, in element order, into one
                // Printings collection bound to the same rule set.
                UniqueLinkedList<Printing> list = new UniqueLinkedList<Printing>();
                TreeNode childTreeNode;
                foreach (BaseOnlyKind item in this) {
                    foreach (TreeNode childNode in item.Node.Children(typedRuleSet.Structure.Printing)) {
                        childTreeNode = (TreeNode)childNode;
                        list.Add(Printing.New(typedRuleSet, childTreeNode));
                    }
                }
            	return new Printings(typedRuleSet, list);
            }
        }
        #endregion

    }
    #endregion

}
