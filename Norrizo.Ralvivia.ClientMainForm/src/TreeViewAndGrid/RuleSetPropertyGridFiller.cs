/*
 * Builds or reuses the property grid that shows one node in a panel of a TreeViewAndGridControl.
 * The static CreatePropertyGrid builds a filler and a column factory, then calls the instance
 * CreatePropertyGrid; the factory is disposed once that call returns. The instance method first
 * looks in the control's PropertyGridCache under the vertex and node. On a miss it constructs a
 * grid, applies theme settings, computes columns from the vertex's sub-vertex, adds the grid to
 * the panel and caches it. The fields carry state between these steps: parentPanel is set first,
 * propertyGrid comes from the cache or the constructor, and columns comes from the column
 * computation.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.RuleSetProcessor.Gui;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Internationalization;

using Norrizo.Ralvivia.ClientMainForm.ExpressionColumn;
using Column = Norrizo.Ralvivia.ClientControls.Column;
using GuiVertex = Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	//////////////////////////////////////////////////////////////////////////////////////////
	//
	// RuleSetPropertyGridFiller
	//
	//////////////////////////////////////////////////////////////////////////////////////////

	internal class RuleSetPropertyGridFiller : IPropertyGridFiller
	{
		private Panel parentPanel;
		private TreeViewAndGridControl treeViewAndGridControl;
		private Form ownerForm;
		private VertexTreeViewNode selectedNode;
		private WritableNodeSet.Node fromNode;
		private IKindRelation fromRelation;
		private DsetaPropertyGrid propertyGrid;
		private GuiVertex vertex;
		private PropertyGridMode mode;
		/// <summary>
		/// Maps each generated column to the sub-vertex it displays. createGridProcessWork hands
		/// each pair to AddColumn.
		/// </summary>
		private Dictionary<IColumn, ISubVertex> columns;

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// Constructor
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		internal RuleSetPropertyGridFiller(TreeViewAndGridControl treeViewAndGridControl, GuiVertex vertex,
																	PropertyGridMode mode, VertexTreeViewNode selectedNode, Form ownerForm)
		{
			this.treeViewAndGridControl = treeViewAndGridControl;

			this.selectedNode = selectedNode;
			// With no selected node, fromNode and fromRelation stay null and are passed as null to
			// every ChangeCoreNode call.
			if (selectedNode != null)
			{
				fromNode = selectedNode.GetParentWritableNode();
				fromRelation = selectedNode.GetParentRelation();
			}

			this.vertex = vertex;
			this.mode = mode;
			// Falls back to the form that contains the control. That form owns the busy form and
			// is handed to new grids.
			this.ownerForm = ownerForm ?? treeViewAndGridControl.FindForm();

		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// CreatePropertyGrid (static)
		//
		//////////////////////////////////////////////////////////////////////////////////////////
    
		/// <summary>
		///   Create a property grid and return it. 
		/// </summary>
    
		public static DsetaPropertyGrid CreatePropertyGrid(TreeViewAndGridControl treeViewAndGridControl, Panel parentPanel, GuiVertex vertex, Node node,
                                                       PropertyGridMode mode, VertexTreeViewNode selectedNode, Form ownerForm, BaseTransaction transaction)
		{       
			// The mode given here is replaced inside CreatePropertyGrid, which derives it from
			// node.IsDetached.
			RuleSetPropertyGridFiller filler = new RuleSetPropertyGridFiller(treeViewAndGridControl, vertex, mode, selectedNode, ownerForm);
			DsetaPropertyGrid propertyGrid;
			// The factory is disposed as soon as the grid has been built or taken from the cache.
			// On a cache hit it is never used.
			using (ColumnFactory factory = CreateColumnFactory(treeViewAndGridControl.RuleSet, treeViewAndGridControl.WRoleNode))
			{
				propertyGrid = filler.CreatePropertyGrid(node, factory, parentPanel, transaction);
			}
			return propertyGrid;
		}
    
		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// CreatePropertyGrid (static)
		//
		//////////////////////////////////////////////////////////////////////////////////////////
    
      /// <summary>
    	/// Create a property grid and return it. 
      /// </summary>
    
		public static DsetaPropertyGrid CreatePropertyGrid(TreeViewAndGridControl treeViewAndGridControl, GuiVertex vertex, Node node,
                                                       PropertyGridMode mode, VertexTreeViewNode selectedNode, Form ownerForm, BaseTransaction transaction)
		{       
       // Same as the overload above, with the control's RightPanel as the target panel.
       return CreatePropertyGrid(treeViewAndGridControl, treeViewAndGridControl.RightPanel, vertex, node, mode, selectedNode, ownerForm, transaction);
		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// CreateColumnsFactory
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		public static PropertyGridColumnFactory CreateColumnFactory(TypedRuleSet.TypedRuleSet ruleSet, WritableNodeSet.HeapNode roleNode)
		{
      // Builds a fresh factory on every call, with one builder for each special column kind.
      PropertyGridColumnFactory factory = new PropertyGridColumnFactory();

      factory.AddBuilder(new ExpressionColumnManagerBuilder(ruleSet, roleNode));
      factory.AddBuilder(new HyperlinkColumnManagerBuilder());
      factory.AddBuilder(new PasswordColumnManagerBuilder());
      factory.AddBuilder(new FileBrowserColumnManagerBuilder());
      factory.AddBuilder(new FolderBrowserColumnManagerBuilder());
      // Encrypted password columns use the rule set root's public key when it has one, otherwise
      // the key stored in the application resources.
      if (ruleSet.Root.RsaPublicKey != null)
      {
        factory.AddBuilder(new EncryptedPasswordColumnManagerBuilder(ruleSet.Root.RsaPublicKey.RsaPublicKeyXml));
      }
      else
      {
        factory.AddBuilder(new EncryptedPasswordColumnManagerBuilder(Properties.Resources.ServerPublicRSAKey));
      }      

			return factory;
		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// CreatePropertyGrid
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		public DsetaPropertyGrid CreatePropertyGrid(Node node, ColumnFactory columnFactory, Panel parentPanel, BaseTransaction transaction)
		{

			//---- This is a property grid for the node

			mode = node.IsDetached ? PropertyGridMode.Insert : PropertyGridMode.Update;

			// Must be set before the cache lookup, because ShowCachedGrid, the panel clear and the
			// panel add all use this panel.
			this.parentPanel = parentPanel;

			//---- Indicate we're working

			try
			{
				// The finally block restores the default cursor even when an exception escapes the
				// lookup or the build.
				treeViewAndGridControl.Cursor = Cursors.WaitCursor;

				//---- Cache or create

				if (!getGridFromCache(node, transaction))
				{
					// Only reached on a cache miss; a hit has already rebound the cached grid to
					// the node and shown it.
					createNewPropertyGrid(node, columnFactory, transaction);
				}

				return propertyGrid;
			}
			finally
			{
				treeViewAndGridControl.Cursor = Cursors.Default;
			}
		}
		///////
		private bool getGridFromCache(Node node, BaseTransaction transaction)
		{
			// The key combines the vertex and the node, so the same node shown through another
			// vertex gets a separate grid.
			PropertyGridCacheIndexer indexer = new PropertyGridCacheIndexer(vertex, node);
			propertyGrid = treeViewAndGridControl.PropertyGridCache.GetPropertyGrid(indexer);

			// A disposed grid still in the cache counts as a miss, so a new grid is built and
			// cached for the same key.
			if (propertyGrid == null || propertyGrid.IsDisposed)
			{
				return false;
			}
			else
			{
				// Grid present: we attach it to the new node
				propertyGrid.PropertyGridManager.ChangeCoreNode(node, selectedNode, fromNode, fromRelation, transaction);

				// A cached grid does not go through createGridProcess, so the panel is not cleared
				// here.
				propertyGrid.ShowCachedGrid(parentPanel, transaction);
				return true; // we kept the right grid !
			}
		}
		//////
		private void createNewPropertyGrid(Node node, ColumnFactory columnFactory, BaseTransaction transaction)
		{
			// The grid is constructed before its columns exist; columns are added later in
			// createGridProcessWork.
			propertyGrid = new DsetaPropertyGrid(node, treeViewAndGridControl.ActiveConnection, columnFactory, treeViewAndGridControl, MainWindowForm.AssemblyVersion, ownerForm, transaction);

			ThemeManager themeManager = treeViewAndGridControl.ThemeManager;
			// With UseThemeSize the theme's icon and font sizes are used, otherwise both are
			// derived from the connection's CustomSize. Family, style and colours always come from
			// the theme.
			propertyGrid.PropertyGridManager.SetIconSize(treeViewAndGridControl.ActiveConnection.UseThemeSize ? treeViewAndGridControl.ThemeManager.PropertyGridIconSize : Tools.Common.DrawingTools.GetIconSize(treeViewAndGridControl.ActiveConnection.CustomSize));
			propertyGrid.PropertyGridManager.SetFontSize(treeViewAndGridControl.ActiveConnection.UseThemeSize ? treeViewAndGridControl.ThemeManager.PropertyGridFontSize : Tools.Common.DrawingTools.GetFontSize(treeViewAndGridControl.ActiveConnection.CustomSize));
			propertyGrid.PropertyGridManager.SetFontFamily(themeManager.PropertyGridFontFamily);
			propertyGrid.PropertyGridManager.SetFontStyle(themeManager.PropertyGridDefaultFontStyle);
			propertyGrid.PropertyGridManager.SetBackgroundColor(themeManager.PropertyGridBackgroundColor);
			propertyGrid.PropertyGridManager.SetForegroundColor(themeManager.PropertyGridDefaultForegroundColor);

			//---- Attach grid to panel

			propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Starts at the panel's width, and the left and right anchors keep it stretched when
			// the panel resizes.
			propertyGrid.Width = parentPanel.Width;

			//---- Compute columns (potentially long and CPU consuming)
			computeColumnsProcess(transaction);
		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// computeColumnsProcess
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		private void computeColumnsProcess(BaseTransaction transaction)
		{
			//---- Compute columns (potentially long and CPU consuming)

			try
			{
				// Columns are generated for the node's kind from the vertex's sub-vertex, on the
				// calling thread.
				IColumnsGenerator generator = new PropertyGridColumnsGenerator(treeViewAndGridControl.ActiveConnection, vertex.SubVertex);

				columns = generator.CreateColumns(propertyGrid.Node.Kind.Kind_);

				// We update the new property grid

				createGridProcess(transaction);
			}
			catch (ApplicationErrorException e)
			{
				// Errors are logged, not rethrown. The caller still gets propertyGrid, but it may
				// lack columns, sit outside the panel and be missing from the cache.
				Log.DsetaError(e.Message, e, treeViewAndGridControl.GetConnectionDetails());
			}
			catch (Exception exception)
			{
				Log.CodeError(exception.Message, exception, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// createGridProcess
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		private void createGridProcess(BaseTransaction transaction)
		{
			//---- Busy form  
			
			try
			{
				// Removes whatever the panel showed before, so only the grid added below remains.
				parentPanel.Controls.Clear();

				bool showBusyForm = false;
				// The loop stops as soon as more than 10 columns are counted. Column instances
				// count only when IsDisplayed; other IColumn types always count. With 12 displayed
				// columns the count reaches 11 and the busy form is shown; with exactly 10 it is
				// not.
				int numberLimit = 10;
				int cptColumn = 0;
				foreach (IColumn col in columns.Keys)
				{
					if (col is Column)
					{
						if (((Column)col).IsDisplayed)
						{
							cptColumn++;
						}
					}
					else
					{
						cptColumn++;
					}

					if (cptColumn > numberLimit)
					{
						showBusyForm = true;
						break;
					}
				}

				if (showBusyForm)
				{
					using (new BusyForm(ownerForm, Internationalization.Properties.Resources.BuildingGridMessage, null, Tools.Common.LogTools.LogLevel.TwoStars))
					{
						// Forces the owner form to repaint now, before the column work below
						// occupies the thread.
						ownerForm.Invalidate();
						ownerForm.Update();

						createGridProcessWork(transaction);
					}
				}
				else
				{
					createGridProcessWork(transaction);
				}
			}
			catch (ApplicationErrorException ae)
			{
				Log.DsetaError(ae.Message, ae, treeViewAndGridControl.GetConnectionDetails());
			}
			catch (Exception e)
			{
				Log.CodeError(e.Message, e, treeViewAndGridControl.GetConnectionDetails());
			}
			finally
			{
				// Resumes the tree view's layout whether the build succeeded, failed or was
				// logged.
				treeViewAndGridControl.TreeView.ResumeLayout();
			}

		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// createGridProcessWork
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		private void createGridProcessWork(BaseTransaction transaction)
		{
			foreach (IColumn column in columns.Keys)
			{
				// Every column is added before ChangeCoreNode binds the grid to the node and its
				// parent context.
				propertyGrid.PropertyGridManager.AddColumn(column, columns[column], transaction);
			}

			propertyGrid.PropertyGridManager.ChangeCoreNode(propertyGrid.Node, selectedNode, fromNode, fromRelation, transaction);

			// Adding the grid to the panel is bracketed by BeginUpdate and EndUpdate, and
			// EndUpdate receives the transaction.
			propertyGrid.BeginUpdate(true);
			parentPanel.Controls.Add(propertyGrid);
			propertyGrid.EndUpdate(true, transaction);

			//---- Remember what we just created
			PropertyGridCacheIndexer indexer = new PropertyGridCacheIndexer(vertex, propertyGrid.Node);
			// Cached under the vertex and the grid's node, so the next request for that pair is
			// served by getGridFromCache.
			treeViewAndGridControl.PropertyGridCache.CacheGrid(propertyGrid, indexer);
		}
		//////
	}
}
