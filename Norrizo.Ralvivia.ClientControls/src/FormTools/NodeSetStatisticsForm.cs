/*
 * Shows a fixed-size dialog listing counts of the elements in a rule set. The constructor walks
 * every non-root application kind once, tallying kinds by class and summing the sizes of their
 * property, vertex, edge, view, column, action and message collections. It then adds one list row
 * per category, each paired with an icon from the rule set's global icons. InitializeComponent
 * must run first because this work writes into the group box, list view and image list that it
 * creates. The OK button only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls.FormTools
{
	public class NodeSetStatisticsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.GroupBox groupBoxMain;
		private System.Windows.Forms.ListView listViewStatistics;
		private System.Windows.Forms.ColumnHeader columnCategory;
		private System.Windows.Forms.ColumnHeader columnsCount;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Container that owns the image list created in InitializeComponent; disposing it in
		/// Dispose releases that list.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public NodeSetStatisticsForm(TypedRuleSet.TypedRuleSet ruleSet)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Accumulators filled by the loop below; every one starts at zero, so an empty kind
			// collection shows zero in each row.
			int kindsCount = 0;
			int modesCount = 0;
			int treeKindsCount = 0;
			int heapKindsCount = 0;
			int linkKindsCount = 0;
			int onlyKindsCount = 0;
			int propertyGroupsCount = 0;
			int nodePathsCount = 0;
			int edgePathsCount = 0;
			int modelViewsCount = 0;
			int columnsCount = 0;
			int outgoingActionsCount = 0;
			int insertingOutgoingActionsCount = 0;
			int deletingOutgoingActionsCount = 0;
			int updatingOutgoingActionsCount = 0;
			int messageOutgoingActionsCount = 0;

			// The group box caption carries the rule set's service name, identifying which rule
			// set the figures describe.
			groupBoxMain.Text = ruleSet.Root.ServiceName;

			foreach(Kind kind in ruleSet.Root.ApplicationKinds)
			{
				// The root kind adds nothing to any counter, yet it is still included in the total
				// on the Kinds row, which uses ApplicationKinds.Count directly.
				if(kind.IsRoot)
					continue;

				// First chain: each kind is counted under at most one of the four structural
				// classes, and the first matching test wins, so the order of tests matters for a
				// kind deriving from more than one. A kind matching none is counted in none of
				// these four.
				if(kind is TreeKind)
					treeKindsCount++;

				else if(kind is LinkKind)
					linkKindsCount++;

				else if(kind is OnlyKind)
					onlyKindsCount++;

				else if(kind is HeapKind)
					heapKindsCount++;


				// Independent of the chain above, so the same kind can add to a structural counter
				// and to the base or mode counter.
				if(kind is BaseKind)
					kindsCount++;

				else if(kind is ModeKind)
					modesCount++;

				// Despite the variable name, this adds the number of properties, and it feeds the
				// Properties row.
				propertyGroupsCount += kind.PropertyGroups.Properties.Count;
				// Vertices count both way and GUI vertices of the kind.
				nodePathsCount += kind.WayVertices.Count + kind.GuiVertices.Count;
				// Edges are counted through the previous-edge collection of the kind's vertices.
				edgePathsCount += kind.Vertices.PreviousEdges.Count;
				modelViewsCount += kind.Views.Count;
				columnsCount += kind.Views.ConfiguredViews.ConfiguredColumns.Count;

				// Each action category sums the same four sources: the updating, inserting and
				// deleting incoming events plus the incoming events on the kind's properties.
				outgoingActionsCount += kind.UpdatingIncomingEvent.IncomingEvent.OutgoingActions.Count;
				outgoingActionsCount += kind.InsertingIncomingEvent.IncomingEvent.OutgoingActions.Count;
				outgoingActionsCount += kind.DeletingIncomingEvent.IncomingEvent.OutgoingActions.Count;
				outgoingActionsCount += kind.PropertyGroups.Properties.IncomingEvents.OutgoingActions.Count;

				insertingOutgoingActionsCount += kind.UpdatingIncomingEvent.IncomingEvent.InsertingOutgoingNodeActions.Count;
				insertingOutgoingActionsCount += kind.InsertingIncomingEvent.IncomingEvent.InsertingOutgoingNodeActions.Count;
				insertingOutgoingActionsCount += kind.DeletingIncomingEvent.IncomingEvent.InsertingOutgoingNodeActions.Count;
				insertingOutgoingActionsCount += kind.PropertyGroups.Properties.IncomingEvents.InsertingOutgoingNodeActions.Count;

				deletingOutgoingActionsCount += kind.UpdatingIncomingEvent.IncomingEvent.DeletingOutgoingNodeActions.Count;
				deletingOutgoingActionsCount += kind.InsertingIncomingEvent.IncomingEvent.DeletingOutgoingNodeActions.Count;
				deletingOutgoingActionsCount += kind.DeletingIncomingEvent.IncomingEvent.DeletingOutgoingNodeActions.Count;
				deletingOutgoingActionsCount += kind.PropertyGroups.Properties.IncomingEvents.DeletingOutgoingNodeActions.Count;

				updatingOutgoingActionsCount += kind.UpdatingIncomingEvent.IncomingEvent.UpdatingOutgoingNodeActions.Count;
				updatingOutgoingActionsCount += kind.InsertingIncomingEvent.IncomingEvent.UpdatingOutgoingNodeActions.Count;
				updatingOutgoingActionsCount += kind.DeletingIncomingEvent.IncomingEvent.UpdatingOutgoingNodeActions.Count;
				updatingOutgoingActionsCount += kind.PropertyGroups.Properties.IncomingEvents.UpdatingOutgoingNodeActions.Count;

				// Messages are counted into the message row even though they are summed alongside
				// the action counters.
				messageOutgoingActionsCount += kind.UpdatingIncomingEvent.IncomingEvent.Messages.Count;
				messageOutgoingActionsCount += kind.InsertingIncomingEvent.IncomingEvent.Messages.Count;
				messageOutgoingActionsCount += kind.DeletingIncomingEvent.IncomingEvent.Messages.Count;
				messageOutgoingActionsCount += kind.PropertyGroups.Properties.IncomingEvents.Messages.Count;
			}

			// Each icon is stored under the same key passed as image key to Items.Add, and the
			// list view's SmallImageList is this image list, so the row draws that icon. Rows
			// appear in the order they are added here.
			imageList.Images.Add("Kinds",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.BaseKind.Image));
			ListViewItem listViewKinds = listViewStatistics.Items.Add("Kinds [Base/Mode]","Kinds");
			// Worked example: ten application kinds including the root, with six BaseKind and
			// three ModeKind, produce "10 [6/3]"; the two bracketed numbers need not add up to the
			// total.
			listViewKinds.SubItems.Add(ruleSet.Root.ApplicationKinds.Count +" [" + kindsCount + "/" + modesCount + "]");

			imageList.Images.Add("TreeKinds",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.TreeKind.Image));
			ListViewItem listViewTreeKinds = listViewStatistics.Items.Add("TreeKinds","TreeKinds");
			listViewTreeKinds.SubItems.Add(treeKindsCount.ToString());

			imageList.Images.Add("LinkKinds",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.LinkKind.Image));
			ListViewItem listViewLinkKinds = listViewStatistics.Items.Add("LinkKinds","LinkKinds");
			listViewLinkKinds.SubItems.Add(linkKindsCount.ToString());

			imageList.Images.Add("OnlyKinds",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.OnlyKind.Image));
			ListViewItem listViewOnlyKinds = listViewStatistics.Items.Add("OnlyKinds","OnlyKinds");
			listViewOnlyKinds.SubItems.Add(onlyKindsCount.ToString());

			imageList.Images.Add("HeapKinds",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.HeapKind.Image));
			ListViewItem listViewHeapKinds = listViewStatistics.Items.Add("HeapKinds","HeapKinds");
			listViewHeapKinds.SubItems.Add(heapKindsCount.ToString());


			imageList.Images.Add("Properties",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.Property.Image));
			ListViewItem listViewPropertyGroups = listViewStatistics.Items.Add("Properties","Properties");
			listViewPropertyGroups.SubItems.Add(propertyGroupsCount.ToString());

			imageList.Images.Add("InheritanceLayers",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.InheritanceLayer.Image));
			ListViewItem listViewInheritanceLayers = listViewStatistics.Items.Add("InheritanceLayers","InheritanceLayers");
			// Inheritance layers are not tallied in the loop; the row shows the root's collection
			// size directly.
			listViewInheritanceLayers.SubItems.Add(ruleSet.Root.ApplicationInheritanceLayers.Count.ToString());

			imageList.Images.Add("Vertices",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.WayVertex.Image));
			ListViewItem listViewNodePaths = listViewStatistics.Items.Add("Vertices","Vertices");
			listViewNodePaths.SubItems.Add(nodePathsCount.ToString());

			imageList.Images.Add("Edges",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.ForwardEdge.Image));
			ListViewItem listViewEdgePaths = listViewStatistics.Items.Add("Edges","Edges");
			listViewEdgePaths.SubItems.Add(edgePathsCount.ToString());

			imageList.Images.Add("Views",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.View.Image));
			ListViewItem listViewModelViews = listViewStatistics.Items.Add("Views","Views");
			listViewModelViews.SubItems.Add(modelViewsCount.ToString());

			imageList.Images.Add("Columns",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.Column.Image));
			ListViewItem listViewColumns = listViewStatistics.Items.Add("Columns","Columns");
			listViewColumns.SubItems.Add(columnsCount.ToString());

			imageList.Images.Add("OutgoingActions",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.OutgoingAction.Image));
			ListViewItem listViewOutgoingActions = listViewStatistics.Items.Add("OutgoingActions","OutgoingActions");
			listViewOutgoingActions.SubItems.Add(outgoingActionsCount.ToString());
			
			imageList.Images.Add("InsertingOutgoingActions",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.InsertingOutgoingNodeAction.Image));
			ListViewItem listViewInsertingOutgoingActions = listViewStatistics.Items.Add("InsertingOutgoingActions","InsertingOutgoingActions");
			listViewInsertingOutgoingActions.SubItems.Add(insertingOutgoingActionsCount.ToString());
			
			imageList.Images.Add("DeletingOutgoingActions",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.DeletingOutgoingNodeAction.Image));
			ListViewItem listViewDeletingOutgoingActions = listViewStatistics.Items.Add("DeletingOutgoingActions","DeletingOutgoingActions");
			listViewDeletingOutgoingActions.SubItems.Add(deletingOutgoingActionsCount.ToString());
			
			imageList.Images.Add("UpdatingOutgoingActions",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.UpdatingOutgoingNodeAction.Image));
			ListViewItem listViewUpdatingOutgoingActions = listViewStatistics.Items.Add("UpdatingOutgoingActions","UpdatingOutgoingActions");
			listViewUpdatingOutgoingActions.SubItems.Add(updatingOutgoingActionsCount.ToString());
			
			imageList.Images.Add("MessagesOutgoingActions",DrawingTools.ByteArrayToIcon(ruleSet.Global.Icon.MessageOutDse.Image));
			ListViewItem listViewMessagesOutgoingActions = listViewStatistics.Items.Add("MessagesOutgoingActions","MessagesOutgoingActions");
			listViewMessagesOutgoingActions.SubItems.Add(messageOutgoingActionsCount.ToString());
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Closing is the button's only effect; no result value is set on the form.
			Close();
		}


		/// <summary>
		/// Releases the container, and with it the image list that holds the decoded icons, before
		/// the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer code
		/// <summary>
		/// Text, sizes and positions come from the form's resources. AcceptButton makes Enter
		/// trigger the OK button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeSetStatisticsForm));
			this.buttonOk = new System.Windows.Forms.Button();
			this.groupBoxMain = new System.Windows.Forms.GroupBox();
			this.listViewStatistics = new System.Windows.Forms.ListView();
			this.columnCategory = new System.Windows.Forms.ColumnHeader();
			this.columnsCount = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// groupBoxMain
			// 
			resources.ApplyResources(this.groupBoxMain, "groupBoxMain");
			this.groupBoxMain.Controls.Add(this.listViewStatistics);
			this.groupBoxMain.Name = "groupBoxMain";
			this.groupBoxMain.TabStop = false;
			// 
			// listViewStatistics
			// 
			this.listViewStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCategory,
            this.columnsCount});
			resources.ApplyResources(this.listViewStatistics, "listViewStatistics");
			this.listViewStatistics.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewStatistics.Name = "listViewStatistics";
			this.listViewStatistics.SmallImageList = this.imageList;
			this.listViewStatistics.UseCompatibleStateImageBehavior = false;
			this.listViewStatistics.View = System.Windows.Forms.View.Details;
			// 
			// columnCategory
			// 
			resources.ApplyResources(this.columnCategory, "columnCategory");
			// 
			// columnsCount
			// 
			resources.ApplyResources(this.columnsCount, "columnsCount");
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList, "imageList");
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// NodeSetStatisticsForm
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxMain);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NodeSetStatisticsForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.groupBoxMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
