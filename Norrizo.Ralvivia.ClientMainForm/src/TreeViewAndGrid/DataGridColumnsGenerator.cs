/*
 * Builds DsetaDataGrid instances for one active connection. The constructor copies the
 * connection's rule-set objects into fields, along with the column factories, the node displayer
 * and superEdge it is given. CreateDataGrid then passes the connection, superEdge, both factories
 * and the node displayer into each new grid. It also passes the per-call display settings, tool
 * tip, status strip, owner form and transaction. Nothing is cached, so every call returns a
 * separate grid.
 */
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.RuleSetProcessor.Gui;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	//////////////////////////////////////////////////////////////////////////////////////////
	//
	// DataGridColumnsGenerator
	//
	//////////////////////////////////////////////////////////////////////////////////////////

	public class DataGridColumnsGenerator
	{
		private WritableNodeSet.WritableNodeSet writableNodeSet;
		private TypedRuleSet.Role rsRole;
		private IActiveConnection connection;
		private Form ownerform;
		private IKindBaptizer kindBaptizer;
		private IGenericIconManager iconManager;
		private WritableNodeSet.IWritableNodeBaptizer nodeBaptizer;
		private NodeLabelStyleManager nodeLabelStyleSelector;
		private DataGridColumnFactory dataGridColumnFactory;
		private PropertyGridColumnFactory propertyGridColumnFactory;
		private INodeDisplayer nodeDisplayer;
		private SuperEdge superEdge;

		/// <summary>
		/// Yields null when the connection had no role. Otherwise it casts the role's Node to
		/// HeapNode, which throws InvalidCastException if that node is of another type.
		/// </summary>
		private WritableNodeSet.HeapNode wRole
		{
			get
			{
				if (rsRole == null)
				{
					return null;
				}
				else
					return (WritableNodeSet.HeapNode)rsRole.Node;
			}
		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// Constructor
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		public DataGridColumnsGenerator(IActiveConnection connection, Form ownerform, DataGridColumnFactory dataGridColumnFactory, PropertyGridColumnFactory propertyGridColumnFactory, INodeDisplayer nodeDisplayer, SuperEdge superEdge)
		{
			this.connection = connection;
			this.ownerform = ownerform;

			//---- Data associated with the instance

			writableNodeSet = connection.RuleSet.WritableNodeSet;
			// The role and the other connection objects are captured once at construction. Later
			// changes on the connection are not seen by this generator.
			rsRole = connection.RsRole;
			kindBaptizer = connection.KindBaptizer;
			iconManager = connection.GenericIconManager;
			nodeBaptizer = connection.NodeLabelBaptizer;
			nodeLabelStyleSelector = connection.NodeLabelStyleManager;
			this.dataGridColumnFactory = dataGridColumnFactory;
			this.propertyGridColumnFactory = propertyGridColumnFactory;
			this.nodeDisplayer = nodeDisplayer;
			this.superEdge = superEdge;
		}

		//////////////////////////////////////////////////////////////////////////////////////////
		//
		// CreateDataGrid
		//
		//////////////////////////////////////////////////////////////////////////////////////////

		public DsetaDataGrid CreateDataGrid(int iconSize, int fontSize, FontFamily fontFamily, ContextualUpdateMenuManager contextualUpdateMenuManager,
			ClientControls.IPropertyGridFiller propertyGridFiller, Orientation dataGridOrientation, 
			Image backgroundImage, ImageLayout backgroundLayout, ExtendedToolTip toolTip, StatusStrip statusStrip, bool showAllChildren, BaseTransaction transaction)
		{
			// The grid gets the application's assembly version and the owner form from this
			// generator. Every other value comes from the caller or from the shared fields set at
			// construction.
			DsetaDataGrid dataGrid = new DsetaDataGrid(connection, superEdge, showAllChildren, dataGridColumnFactory, 
				propertyGridColumnFactory, propertyGridFiller, nodeDisplayer, contextualUpdateMenuManager, iconSize, fontSize, fontFamily,
				dataGridOrientation, 
				backgroundImage, backgroundLayout, toolTip, statusStrip, MainWindowForm.AssemblyVersion, ownerform, transaction);
			
			
			// The caller owns the returned grid and is responsible for placing it in a form.
			return dataGrid;
		}
	}
}
