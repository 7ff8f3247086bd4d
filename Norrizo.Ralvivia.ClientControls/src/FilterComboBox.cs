/*
 * Builds and keeps a tree of filter lines, where each node holds the choices of one combo box and
 * the boxes that follow from its current choice. A root box is made with a single preselected
 * choice. Calling SetSelectedChoice on a box discards its followers and rebuilds them from the
 * graph edges leaving its sub-vertex, or leaving each grouped sub-vertex in heap mode. Each new
 * follower gets its choices from getDefaultChoice, stores them with setItems, and then has its
 * default selected, so a whole subtree is built depth-first in one call. IsDisplayed later decides
 * which of these boxes are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;

using GuiWay = Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using DataKind = Norrizo.Ralvivia.Data.Kind;
using HeapKind = Norrizo.Ralvivia.WritableNodeSet.HeapKind;
using OnlyKind = Norrizo.Ralvivia.WritableNodeSet.OnlyKind;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Describes one line of the filter area: the kind ComboBox
	/// with some change rules about what to do with next ComboBoxes
	/// </summary>
	internal class FilterComboBox
	{
        #region FilterManager property

        /// <summary>
        /// Shared by every box of one tree; it supplies the visible column sub-vertices and the
        /// node set used to convert kinds.
        /// </summary>
        public readonly FilterManager FilterManager;

        #endregion

        /// <summary>
        /// This ComboBox doesn't necessarily have one SubVertex: can be more (XOR filter)
        /// </summary>
		private readonly UniqueList<ComboBoxChoice> items = new UniqueList<ComboBoxChoice>();
		
		/// <summary>
		/// Back link set only by addNextComboBox when this box is attached to its parent; it stays
		/// null for the root.
		/// </summary>
		private FilterComboBox previousComboBox;

        #region NextComboBoxes property

		/// <summary>
		/// Rebuilt on every SetSelectedChoice, so it always reflects the followers of the current
		/// choice only.
		/// </summary>
		private readonly UniqueList<FilterComboBox> nextComboBoxes = new UniqueList<FilterComboBox>();

        public IEnumerable<FilterComboBox> NextComboBoxes
        {
            get { return nextComboBoxes; }
        }

        #endregion

        #region Kind property

        public Kind Kind
        {
            // A heap-mode box has no subVertex, so its shared heap kind is used; the root has
            // neither and yields null.
            get 
            {
                if (CommonStartHeapKind != null)
                {
                    return CommonStartHeapKind;
                }

                if (subVertex != null)
                {
                    return subVertex.Kind;
                }

                return null;
            }
        }

        #endregion

        #region IsRoot property

        public bool IsRoot
        {
            get 
            {
                // Heap-mode boxes also have a null subVertex, which is why CommonStartHeapKind is
                // checked too.
                return subVertex == null && CommonStartHeapKind == null;
            }
        }

        #endregion

        #region PreviousComboBox property

        public FilterComboBox PreviousComboBox
        {
            get { return previousComboBox; }
        }

        #endregion

        #region SelectedSubVertex property

        public GuiWay.SubVertex SelectedSubVertex
        {
            get
            {
                // Heap-mode boxes stand for several sub-vertices, so the vertex comes from the
                // selected exclusive-vertex choice instead.
                if (subVertex != null)
                {
                    return subVertex;
                }

                return selectedChoice.ExclusiveVertexValue;
            }
        }

        #endregion

        #region SelectedChoice property

		private ComboBoxChoice selectedChoice;

        public ComboBoxChoice SelectedChoice
        {
            get { return selectedChoice; }
        }

        #endregion

        #region Items property

        public IEnumerable<ComboBoxChoice> Items
        {
            get { return items; }
        }

        #endregion

        /// <summary>
        /// A box uses either subVertex or subVertices with CommonStartHeapKind, depending on which
        /// constructor built it, never both.
        /// </summary>
        private readonly GuiWay.SubVertex subVertex;
		private readonly List<GuiWay.SubVertex> subVertices;

        public readonly HeapKind CommonStartHeapKind;

		public readonly bool Ignored = false;

		/// <summary>
		/// Single-vertex constructor; the root also uses it with a null vertex.
		/// </summary>
		private FilterComboBox(FilterManager filterManager, GuiWay.SubVertex subVertex, bool ignored)
		{
            this.FilterManager = filterManager;

			this.subVertex = subVertex;
			this.Ignored = ignored;
		}

        /// <summary>
        /// Heap-mode constructor for a box grouping several sub-vertices that share one heap kind.
        /// </summary>
        private FilterComboBox(FilterManager filterManager, HeapKind commonStartHeapKind, List<GuiWay.SubVertex> subVertices, bool ignored)
        {
            this.FilterManager = filterManager;

            this.CommonStartHeapKind = commonStartHeapKind;
            this.subVertices = subVertices;
            this.Ignored = ignored;
        }

        public static FilterComboBox CreateRootComboBox(FilterManager filterManager, BaseTransaction transaction)
		{
            // The root is built as ignored with no vertex, so IsRoot is true and IsDisplayed
            // returns false for it.
            FilterComboBox rootComboBox = new FilterComboBox(filterManager, null, true);

            ComboBoxChoice rootChoice = ComboBoxChoice.CreateChoice(rootComboBox, filterManager.WritableNodeSet.RootKind, transaction);

            UniqueList<ComboBoxChoice> items = new UniqueList<ComboBoxChoice>();
            items.Add(rootChoice);
            // Items must be filled before a choice is selected, because SetSelectedChoice rejects
            // choices missing from items.
            rootComboBox.setItems(items);

            // Assigned directly rather than through SetSelectedChoice, so no followers are
            // computed here.
            rootComboBox.selectedChoice = rootChoice;
            return rootComboBox;
		}

        #region Create comboBoxes

        private static FilterComboBox createFilterComboBox(FilterManager filterManager, GuiWay.SubVertex subVertex, bool ignored)
		{
			if (subVertex == null)
			{
				throw new ArgumentNullException();
			}

            if (filterManager == null)
            {
                throw new ArgumentNullException();
            }

            return new FilterComboBox(filterManager, subVertex, ignored);
		}

        private static FilterComboBox createFilterComboBox(FilterManager filterManager, HeapKind commonStartHeapKind, List<GuiWay.SubVertex> exclusiveSubVertices, bool ignored)
        {
            if (filterManager == null)
            {
                throw new ArgumentNullException();
            }

            return new FilterComboBox(filterManager, commonStartHeapKind, exclusiveSubVertices, ignored);
        }

        #endregion

        #region Calculate next ComboBoxes

        /// <summary>
        /// Walks the edges leaving one vertex: forward edges each give their own follower, while
        /// backward edges from a heap-kind box are gathered and, when there are at least two,
        /// grouped into one heap-mode follower.
        /// </summary>
        private void calculateNextComboBoxes(GuiWay.SubVertex currentSubVertex, UniqueList<DataKind> displayableKinds, BaseTransaction transaction)
        {
            List<GuiWay.SubVertex> exclusiveNextVertices = new List<GuiWay.SubVertex>();
            HeapKind commonStartKind = null;

            foreach (ISubEdge subEdge in currentSubVertex.NextEdges)
            {
                GuiWay.SubVertex nextSubVertex = (GuiWay.SubVertex)subEdge.NextVertex;

                // Only follow vertices leading to a visible column
                bool alreadyExists = false;
                // An edge is kept only when some visible column vertex IsNextVertexOf the target
                // vertex; other edges are skipped entirely.
                foreach (GuiWay.SubVertex alreadyExistsSubVertex in FilterManager.VisibleColumnSubVertices)
                {
                    if (alreadyExistsSubVertex.IsNextVertexOf(nextSubVertex))
                    {
                        alreadyExists = true;
                        break;
                    }
                }
                if (!alreadyExists)
                {
                    continue;
                }

                if (subEdge.Forward)
                {
                    CreateNextComboBox(nextSubVertex, displayableKinds, transaction);
                }
                else if (Kind is HeapKind)
                {
                    // No distinct exclusive HeapVertex
                    if (commonStartKind == null || Equals(commonStartKind, Kind))
                    {
                        // Every gathered vertex shares this box's own heap kind, which then
                        // becomes the grouped box's CommonStartHeapKind.
                        commonStartKind = (HeapKind)Kind;
                        exclusiveNextVertices.Add(nextSubVertex);
                    }
                }
            }

            // A single backward vertex creates no follower; grouping only happens from two upward.
            if (exclusiveNextVertices.Count > 1)
            {
                createNextComboBox(commonStartKind, exclusiveNextVertices, displayableKinds, transaction);
            }
        }

        private void createNextComboBox(HeapKind commonStartKind, List<GuiWay.SubVertex> exclusiveNextVertices, UniqueList<DataKind> displayableKinds, BaseTransaction transaction)
        {
            // From calculateNextComboBoxes this is always false, because reaching it needs two or
            // more vertices and a non-null heap kind.
            bool ignored = exclusiveNextVertices.Count <= 1 || commonStartKind == null;

            FilterComboBox nextComboBox = createFilterComboBox(FilterManager, commonStartKind, exclusiveNextVertices, ignored);

            // Attached before its choices are computed, because getDefaultChoice reads
            // previousComboBox.
            addNextComboBox(nextComboBox);
            UniqueList<ComboBoxChoice> nextComboBoxChoices;

            ComboBoxChoice defaultChoice = nextComboBox.getDefaultChoice(displayableKinds, out nextComboBoxChoices, transaction);

            // With no default, the follower stays attached but has no items and no followers of
            // its own.
            if (defaultChoice != null)
            {
                nextComboBox.setItems(nextComboBoxChoices);

                nextComboBox.SetSelectedChoice(defaultChoice, displayableKinds, transaction);
            }
        }

        /// <summary>
        /// Adds one follower for a forward edge. The box is marked ignored unless its vertex is a
        /// visible column and at least two displayable kinds are kinds of its vertex kind. For
        /// example, displayable {A, B, C} with A and B of that kind counts to 2 and breaks early,
        /// so ignored is false; with only A it stays ignored.
        /// </summary>
        public void CreateNextComboBox(GuiWay.SubVertex nextSubVertex, UniqueList<DataKind> displayableKinds, BaseTransaction transaction)
        {
            bool ignored = !FilterManager.VisibleColumnSubVertices.Contains(nextSubVertex);

            if (!ignored)
            {
                // Kinds with several vertices
                int commonKindCount = 0;
                foreach (DataKind kind in displayableKinds)
                {
                    if (kind.Is(nextSubVertex.Kind.Kind_, transaction))
                    {
                        commonKindCount++;

                        if (commonKindCount > 1)
                        {
                            break;
                        }
                    }
                }

                ignored = commonKindCount <= 1;
            }

            FilterComboBox nextComboBox = createFilterComboBox(FilterManager, nextSubVertex, ignored);

            // The follower is still built first, but it is dropped without being attached when the
            // current selection rules it out.
            if (!isCreatingComboBox(nextSubVertex, transaction))
            {
                // Not creating this kind of ComboBox given previous selected kind
                return;
            }

            addNextComboBox(nextComboBox);

            UniqueList<ComboBoxChoice> nextComboBoxChoices;

            ComboBoxChoice defaultChoice = nextComboBox.getDefaultChoice(displayableKinds, out nextComboBoxChoices, transaction);

            if (defaultChoice != null)
            {
                nextComboBox.setItems(nextComboBoxChoices);
                
                nextComboBox.SetSelectedChoice(defaultChoice, displayableKinds, transaction);
            }
        }

        /// <summary>
        /// Decides from this box's selected value whether a follower for the given vertex makes
        /// sense. An only-kind vertex needs the selected kind to be the parent kind of its parent
        /// relation. For a heap-kind vertex, the first contributor with the same base kind as the
        /// selected value decides, and if none matches the answer is true.
        /// </summary>
        private bool isCreatingComboBox(GuiWay.SubVertex nextVertex, BaseTransaction transaction)
        {
            if (nextVertex.Kind is OnlyKind)
            {
                if (!selectedChoice.Value.Kind_.Is(((OnlyKind)nextVertex.Kind).OnlyKind_.GetParentRelation(transaction).GetParentKind(transaction), transaction))
                {
                    return false;
                }
            }
            else if (nextVertex.Kind is HeapKind)
            {
                foreach (Kind contributorKind in ((HeapKind)nextVertex.Kind).ContributorKinds)
                {
                    if (contributorKind.BaseKind == selectedChoice.Value.BaseKind)
                    {
                        if (!selectedChoice.Value.Is(contributorKind))
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }

            return true;
        }

        private FilterComboBox addNextComboBox(FilterComboBox nextComboBox)
        {
            nextComboBoxes.Add(nextComboBox);

            // Sets the back link used by getDefaultChoice and IsDisplayed.
            nextComboBox.previousComboBox = this;

            return nextComboBox;
        }

        #endregion

        public void SetSelectedChoice(ComboBoxChoice selectedChoice, UniqueList<DataKind> displayableKinds, BaseTransaction transaction)
        {
            // Only choices already stored through setItems are accepted.
            if (!items.Contains(selectedChoice))
            {
                throw new ArgumentException("Given choice in the comboBox is not allowed");
            }

            this.selectedChoice = selectedChoice;
            // Old followers are dropped before rebuilding, so a new selection replaces the whole
            // subtree below this box.
            nextComboBoxes.Clear();

            // Heap mode
            if (CommonStartHeapKind != null)
            {
                foreach (GuiWay.SubVertex subVertex in subVertices)
                {
                    this.calculateNextComboBoxes(subVertex, displayableKinds, transaction);
                }
            }
            else
            {
                this.calculateNextComboBoxes(subVertex, displayableKinds, transaction);
            }
        }

		/// <summary>
		/// Builds this box's choice list into nextComboBoxChoices and returns the one to preselect,
		/// or null when the box should get no choices. The start kind is narrowed to the most
		/// precise common core kind of the displayable kinds that are kinds of this box's kind.
		/// </summary>
		private ComboBoxChoice getDefaultChoice(UniqueList<DataKind> displayableKinds, out UniqueList<ComboBoxChoice> nextComboBoxChoices, BaseTransaction transaction)
		{
            // In order to display only selectable kinds
            Kind commonStartKind = Kind;

            List<DataKind> commonKindWithInitialKind = new List<DataKind>();

            foreach (DataKind displayableKind in displayableKinds)
            {
                if (displayableKind.Is(Kind.Kind_, transaction))
                {
                    commonKindWithInitialKind.Add(displayableKind);
                }
            }

            DataKind commonKind = DataKind.GetMostPreciseCommonCoreKindWith(commonKindWithInitialKind, transaction);

            if (commonKind != null)
            {
                commonStartKind = Kind.WritableNodeSet.Convert(commonKind);
            }

			nextComboBoxChoices = new UniqueList<ComboBoxChoice>();
			UniqueList<ComboBoxChoice> kindTypeChoices = new UniqueList<ComboBoxChoice>();

			// Items and the default stay empty and null here, so a root never gets choices through
			// this path.
			if (IsRoot)
			{
				return null;
			}

			ComboBoxChoice selectableChoice = null;

			// Vertices reached through a contributor relation offer a single All choice, which is
			// also the default.
			if (subVertex != null && subVertex.PreviousEdge != null && subVertex.PreviousEdge.GuiEdge.FilteredRelation.Relation is Contributor)
			{
                ComboBoxChoice allModeChoice = ComboBoxChoice.CreateAllChoice(this, subVertex.Kind, transaction);
                nextComboBoxChoices.Add(allModeChoice);
				return allModeChoice;
			}

			// Directly under the root, each all-mode kind of the start kind that is displayable is
			// offered, plus the start kind itself when the box is not ignored. The start kind's
			// choice wins the default; otherwise the first one added is used.
			if (previousComboBox.IsRoot)
			{
				foreach (Kind kind in commonStartKind.GetAllModeKinds())
				{
					if (displayableKinds.Contains(kind.Kind_) || (!Ignored && kind == commonStartKind)) 
					{
						ComboBoxChoice kindChoice = ComboBoxChoice.CreateChoice(this, kind, transaction);
						kindTypeChoices.Add(kindChoice);

						if (kind == commonStartKind || selectableChoice == null)
						{
							selectableChoice = kindChoice;
						}
					}
				}
			}
            else if (CommonStartHeapKind != null)
            {
                // previousComboBox has to be either a Root choice and Kind_ Contribution choice or a Contribution choice (actually regrouping HeapVertices)
                ComboBoxChoice ignoreChoice = ComboBoxChoice.CreateIgnoreExclusiveVertexChoice(this, previousComboBox.SelectedSubVertex, transaction);
                // In heap mode the ignore choice comes first and is always the default; then there
                // is one exclusive-vertex choice for each grouped vertex that has at least one
                // displayable kind.
                nextComboBoxChoices.Add(ignoreChoice);
                
                foreach (GuiWay.SubVertex exclusiveSubVertex in subVertices)
                {
                    foreach (DataKind kind in displayableKinds)
                    {
                        if (kind.Is(exclusiveSubVertex.Kind.Kind_, transaction))
                        {
                            ComboBoxChoice kindChoice = ComboBoxChoice.CreateExclusiveVertexChoice(this, exclusiveSubVertex, transaction);
                            nextComboBoxChoices.Add(kindChoice);

                            // Only one checking vertex has to be displayable
                            break;
                        }
                    }
                }

                return ignoreChoice;
            }
            else if (commonStartKind is HeapKind)
            {
                // A plain heap kind gives one choice, which is not preselected when a
                // single-vertex parent leads here over a filtered edge.
                kindTypeChoices.Add(ComboBoxChoice.CreateChoice(this, commonStartKind, transaction));

                if (!(previousComboBox.CommonStartHeapKind == null && subVertex.PreviousEdge != null && subVertex.PreviousEdge.GuiEdge.HasFilter))
                {
                    selectableChoice = kindTypeChoices[0];
                }
            }
            else if (commonStartKind is OnlyKind)
			{
				OnlyKind onlyKind = (OnlyKind)commonStartKind;
				DataKind previousSelectedKind = previousComboBox.SelectedChoice.Value.Kind_;

				// When the parent's selected kind is not the required parent kind, this box gets
				// no choices at all.
				if (!previousSelectedKind.Is(onlyKind.OnlyKind_.GetParentRelation(transaction).GetParentKind(transaction), transaction))
				{
					return null;
				}

                // Offers each displayable all-mode kind of the start kind and preselects the start
                // kind's own entry when present.
                List<DataKind> selectableKinds = GetSelectableKinds(commonStartKind.Kind_, displayableKinds, transaction);
                foreach (DataKind kind in selectableKinds)
                {
                    var kindChoice = ComboBoxChoice.CreateChoice(this, FilterManager.WritableNodeSet.Convert(kind), transaction);
                    kindTypeChoices.Add(kindChoice);

                    if (kind == commonStartKind.Kind_)
                    {
                        selectableChoice = kindChoice;
                    }
                }
			}
            else
            {
                // Ignore this kind
                ComboBoxChoice ignoreChoice = ComboBoxChoice.CreateIgnoreChoice(this, commonStartKind, transaction);
                selectableChoice = ignoreChoice;
                nextComboBoxChoices.Add(ignoreChoice);

                return ignoreChoice;
            }

            // When the parent selected NoValue, All or Ignored, this box also defaults to an
            // ignore choice, which carries that state down the chain.
            if (!previousComboBox.IsRoot
                && (previousComboBox.selectedChoice.ChoiceType == ComboBoxChoice.ChoiceTypes.NoValue 
                || previousComboBox.selectedChoice.ChoiceType == ComboBoxChoice.ChoiceTypes.All 
                || previousComboBox.selectedChoice.ChoiceType == ComboBoxChoice.ChoiceTypes.Ignored))
            {
                ComboBoxChoice ignoreChoice = ComboBoxChoice.CreateIgnoreChoice(this, commonStartKind, transaction);
                selectableChoice = ignoreChoice;
                nextComboBoxChoices.Add(ignoreChoice);
            }

			// Heap kinds with nothing preselected and optional only-kinds also get All and
			// NoValue; All becomes the default unless an ignore choice was already picked.
			if ((commonStartKind is HeapKind && selectableChoice == null) || (commonStartKind is OnlyKind && !((OnlyKind)commonStartKind).IsMandatory))
			{
				ComboBoxChoice allModeChoice = ComboBoxChoice.CreateAllChoice(this, commonStartKind, transaction);
				ComboBoxChoice nullModeChoice = ComboBoxChoice.CreateNoValueChoice(this, commonStartKind, transaction);

                if (selectableChoice == null || selectableChoice.ChoiceType != ComboBoxChoice.ChoiceTypes.Ignored)
				{
					selectableChoice = allModeChoice;
				}

                nextComboBoxChoices.Add(allModeChoice);
                nextComboBoxChoices.Add(nullModeChoice);
			}

            // Kind choices always come after the ignore, All and NoValue entries, so the fallback
            // below prefers those.
            nextComboBoxChoices.AddRange(kindTypeChoices);

			if (selectableChoice == null && nextComboBoxChoices.Count > 0)
			{
				selectableChoice = nextComboBoxChoices[0];
			}

			return selectableChoice;
		}

        /// <summary>
        /// Appends rather than replaces, so it is meant to be called once per box, before any
        /// selection.
        /// </summary>
        private void setItems(UniqueList<ComboBoxChoice> nextComboBoxChoices)
        {
            items.AddRange(nextComboBoxChoices);
        }

        /// <summary>
        /// A box is shown only when it is not ignored, does not repeat a vertex already chosen as
        /// an exclusive vertex in its parent, and has at least two non-ignored items. For example,
        /// items {Ignore, All} count only one and stay hidden.
        /// </summary>
        public bool IsDisplayed()
        {
            if (Ignored)
            {
                return false;
            }

            if (PreviousComboBox != null && PreviousComboBox.SelectedChoice.ChoiceType == ComboBoxChoice.ChoiceTypes.ExclusiveVertex)
            {
                if (SelectedSubVertex.IsNextVertexOf(PreviousComboBox.SelectedSubVertex))
                {
                    // Not necessary to display next comboBox which already contain exclusive vertex in another column.
                    return false;
                }
            }

            // Hide the comboBox if there is no more than one displayed item
            int itemsDisplayedCount = 0;
            foreach (ComboBoxChoice item in items)
            {
                if (item.ChoiceType == ComboBoxChoice.ChoiceTypes.Ignored)
                {
                    continue;
                }
                
                itemsDisplayedCount++;
                if (itemsDisplayedCount > 1)
                {
                    return true;
                }
            }

            return false;
        }

        #region GetSelectableKinds method

        /// <summary>
        /// In order to display only selectable kinds
        /// </summary>
        public static List<DataKind> GetSelectableKinds(DataKind startKind, UniqueList<DataKind> displayableKinds, BaseTransaction transaction)
        {
            // Enumerable.Intersect keeps the order of displayableKinds and drops duplicates, so
            // the result follows the caller's display order.
            return displayableKinds.Intersect(startKind.GetAllModeKinds(transaction)).ToList();
        }

        #endregion

        public override string ToString()
        {
            // The root has a null Kind, so it is labeled Root instead of by kind code.
            return "FilterComboBox[" + (IsRoot ? "Root" : Kind.Code) + "] " + items.Count + " items";
        }
	}
}
