/*
 * Builds a tree of filter combo boxes from a core vertex and a pruned list of displayable kinds,
 * and reports the choices selected in it. CreateAllComboBoxes prunes the kinds, builds the root
 * combo box and its successors, and has FilterPanel draw them. When FilterPanel raises
 * FilterChanged with a ComboBoxChoice as sender, the choice is applied inside a short read
 * transaction. The panel is then redrawn and the event re-raised. GetCurrentFilter walks the tree
 * depth-first, collecting the selected choices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.ClientControls
{
	internal class FilterManager: IDisposable
	{
		EventsManager eventsManager;

		#region public events
		/// <summary>
		/// Raised with the original sender only after the choice has been applied and the panel
		/// redrawn; cleared in Dispose.
		/// </summary>
		public event EventHandler FilterChanged;
		#endregion

		#region public vb get/set members
		public IndexedCollection<SubVertex> VisibleColumnSubVertices { get { return visibleColumnSubVertices; } }
		#endregion

		#region public readonly members
		public readonly IActiveConnection Connection;
		public readonly WritableNodeSet.WritableNodeSet WritableNodeSet;
		public readonly IKindBaptizer KindBaptizer;
		public readonly IGenericIconManager IconManager;
		#endregion
		#region public readonly members - fonts
		public readonly FontFamily FontFamily;
		public readonly float FontSize;
		public readonly FilterPanel FilterPanel;
		readonly public Font DefaultFont;
		#endregion

		public readonly SubVertex CoreVertex;
		/// <summary>
		/// The pruned kind list built by CreateAllComboBoxes, reused each time a choice is
		/// selected.
		/// </summary>
		UniqueList<Kind> displayableKinds;
		IndexedCollection<SubVertex> visibleColumnSubVertices = null;
		//
		FilterComboBox rootComboBox = null;
		// protection
		bool isDisposed = false;

		#region constructor

		public FilterManager(IActiveConnection connection, FontFamily fontFamily, float fontSize, SubVertex coreVertex, FilterPanel filterPanel)
		{
			this.Connection = connection;
			this.WritableNodeSet = connection.RuleSet.WritableNodeSet;
			this.KindBaptizer = connection.KindBaptizer;
			this.IconManager = connection.GenericIconManager;
			this.FontFamily = fontFamily;
			this.FontSize = fontSize;
			this.CoreVertex = coreVertex;
			this.FilterPanel = filterPanel;
			DefaultFont = FontManager.GetFont(fontFamily.Name, fontSize, FontStyle.Regular);
			eventsManager = new EventsManager();
			// The FilterPanel subscription lives in eventsManager and ends when it is disposed.
			eventsManager.Register(this.FilterPanel, "FilterChanged", new EventHandler(this.FilterPanel_FilterChanged));
		}
		#endregion

		#region UIEvents
		private void FilterPanel_FilterChanged(object sender, EventArgs e)
		{
			// The sender must be a ComboBoxChoice; any other sender throws InvalidCastException.
			ComboBoxChoice comboBoxChoice = (ComboBoxChoice)sender;
			ReadableUsableTransaction transaction = null;
			try
			{
				// The transaction is disposed in the finally block, but if SetSelectedChoice
				// throws, the panel is neither redrawn nor the event raised.
				transaction = new ReadableUsableTransaction(this.Connection.RuleSet.WritableNodeSet.NodeSet);
				comboBoxChoice.FilterComboBox.SetSelectedChoice(comboBoxChoice, displayableKinds, transaction);
			}
			finally
			{
				if (transaction != null)
					transaction.Dispose();
			}
			this.createAllGraphicalComboBoxes();
			if (FilterChanged != null)
			{
				FilterChanged(sender, e);
			}
		}
		#endregion

		#region public functions
		public void CreateAllComboBoxes(IndexedCollection<SubVertex> visibleColumnSubVertices, UniqueList<Kind> displayableKinds, BaseTransaction transaction)
		{
			this.displayableKinds = new UniqueList<Kind>();
			UniqueList<Kind> abstractKinds = new UniqueList<Kind>();
			// This first pass collects only the kinds whose GetIsAbstract is false.
			foreach (Kind kind in displayableKinds)
			{
				if (!kind.GetIsAbstract(transaction))
				{
					abstractKinds.Add(kind);
				}
			}
			foreach (Kind kind in displayableKinds)
			{
				// Counts the collected kinds among this kind's mode kinds. An abstract kind whose
				// modes contain one such kind gives 1 and is skipped; with two it is kept. Kinds
				// that are not abstract are always kept.
				int nbOfNotAbstractKindsInAbstractKind = abstractKinds.Intersect(kind.GetAllModeKinds(transaction)).Count;
				if (kind.GetIsAbstract(transaction) && nbOfNotAbstractKindsInAbstractKind <= 1)
				{
					// Skip this abstract kind, since there is no kind to be shown
					continue;
				}
				this.displayableKinds.Add(kind);
			}
			this.visibleColumnSubVertices = visibleColumnSubVertices;
			// The root is created even on the early return below, so GetCurrentFilter still has a
			// tree to walk.
			rootComboBox = FilterComboBox.CreateRootComboBox(this, transaction);
			// With no visible columns or no kinds left, nothing is drawn.
			if (this.visibleColumnSubVertices.Count == 0 || this.displayableKinds.Count == 0)
			{
				// Not even the root combo box has to be displayed
				return;
			}
			rootComboBox.CreateNextComboBox(
				CoreVertex,
				this.displayableKinds,
				transaction);
			createAllGraphicalComboBoxes();
		}

		public void createAllGraphicalComboBoxes()
		{
			this.FilterPanel.CreateAllComboBoxes(rootComboBox);
		}

		/// <summary>
		/// Returns null, not an empty list, when no choice qualifies; CreateAllComboBoxes must have
		/// run first so the root exists.
		/// </summary>
		public List<ComboBoxChoice> GetCurrentFilter()
		{
			List<ComboBoxChoice> currentFilter = new List<ComboBoxChoice>();
			getFilterRecurse(rootComboBox, ref currentFilter);
			if (currentFilter.Count == 0)
			{
				// No particular filter has been set
				return null;
			}
			return currentFilter;
		}

		void getFilterRecurse(FilterComboBox filterComboBox, ref List<ComboBoxChoice> currentFilter)
		{
			// The root never contributes, and a box whose choice is null or Ignored adds nothing,
			// but its successors are still visited.
			if (!filterComboBox.IsRoot && filterComboBox.SelectedChoice != null &&
				filterComboBox.SelectedChoice.ChoiceType != ComboBoxChoice.ChoiceTypes.Ignored)
			{	// There is a relevent filter to keep
				if (filterComboBox.PreviousComboBox != null 
					&& filterComboBox.PreviousComboBox.SelectedChoice.ChoiceType
						== ComboBoxChoice.ChoiceTypes.ExclusiveVertex)
				{
					if (filterComboBox.SelectedSubVertex.IsNextVertexOf(filterComboBox.PreviousComboBox.SelectedSubVertex))
					{	// The current combo box corresponds to the next vertex of the previous one and not to one of the parallel vertices
						currentFilter.Add(filterComboBox.SelectedChoice);
					}
				}
				else
					currentFilter.Add(filterComboBox.SelectedChoice);
			}
			// recursive call
			foreach (FilterComboBox nextComboBox in filterComboBox.NextComboBoxes)
			{
				getFilterRecurse(nextComboBox, ref currentFilter);
			}
		} 
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
 
		/// <summary>
		/// The cleanup runs once and only on explicit disposal; the finalizer path only clears the
		/// FilterChanged subscribers.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && !isDisposed) // protection against double-dispose
			{
				eventsManager.Dispose();
				if (displayableKinds != null)
				{
					displayableKinds.Clear();	// just in case
				}
				if (visibleColumnSubVertices != null)
				{
					visibleColumnSubVertices.Clear(); // just in case
				}
				rootComboBox = null; // just in case
				// Flags this instance has been disposed
				isDisposed = true;
			}
			FilterChanged = null;
		} 
		#endregion

		#region Finalizer
		/// <summary>
		/// Reaches Dispose(false), which only drops the FilterChanged subscribers.
		/// </summary>
		~FilterManager()
		{
			Dispose(false);
		} 
		#endregion
	}
}
