/*
 * Backs the advanced-tools menu and toolbar for a rule set: each click handler either opens a tool
 * window or runs an initialization step, and catches any exception so it is logged or shown to the
 * user. The constructor stores the plugin host, the rule set and the tree/grid control. Every
 * handler reads these three for the active connection, the owner form and the connection details.
 * The five init actions each run one `ruleSet.Root` method through a `BackgroundBusyForm` and
 * share one completion handler that reports failures. `Dispose` releases the owned objects and
 * clears the three references, so no handler can work after disposal.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetMigration;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientMainForm
{
	public partial class FormAdvancedToolsMenu : Form
	{
		#region Variables declaration

		/// <summary>
		/// `InitializeComponent` never assigns this field, and `Dispose` disposes it only when it
		/// is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Each form creates its own events manager; `Dispose` disposes it unconditionally when
		/// `disposing` is true.
		/// </summary>
		private EventsManager eventsManager = new EventsManager();

		/// <summary>
		/// Set only by the constructor and cleared in `Dispose`; handlers read `Root` and
		/// `WritableNodeSet.NodeSet` from it.
		/// </summary>
		internal TypedRuleSet.TypedRuleSet ruleSet = null;
		internal IPluginHost pluginHost = null;
		internal TreeViewAndGridControl treeViewAndGridControl = null;

		#endregion

		#region Initialisation

		/// <summary>
		/// `InitializeComponent` runs first and wires every Click event, but the three references
		/// are assigned only afterwards, so nothing called during `InitializeComponent` may read
		/// them.
		/// </summary>
		public FormAdvancedToolsMenu(IPluginHost pluginHost, TypedRuleSet.TypedRuleSet ruleSet, TreeViewAndGridControl treeViewAndGridControl)
		{
			InitializeComponent();
			this.ruleSet = ruleSet;
			this.pluginHost = pluginHost;
			this.treeViewAndGridControl = treeViewAndGridControl;
		}

		#endregion

		#region Tools menu items and button events

		/// <summary>
		/// Menu entry for the full initialization. `rootInit` already catches its own errors, so
		/// this catch is reached only if reporting inside `rootInit`'s catch throws.
		/// </summary>
		void initToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				rootInit();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		/// <summary>
		/// Bound to `ButtonClick` of the toolbar split button, so it fires for the button face, not
		/// for the drop-down arrow; it does the same work as the menu entry.
		/// </summary>
		void initToolStripButton_Click(object sender, EventArgs e)
		{
			try
			{
				rootInit();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		/// <summary>
		/// One of the four drop-down items under the split button. Each runs a partial init through
		/// the same busy-form pattern as `rootInit`.
		/// </summary>
		void initBLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				rootInitBL();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		void initExpressionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				rootInitExpressions();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		void initIconProcessorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				rootInitIconProcessor();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		void initWaysToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				rootInitWays();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void typedClassToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// `IsNullOrEmpty` rejects both a null and an empty service name; in that case only
				// an error box is shown and no dialog opens.
				if (string.IsNullOrEmpty(treeViewAndGridControl.ActiveConnection.ServiceName))
				{
					MessageForm.Show(treeViewAndGridControl.OwnerForm, Resources.ArchitectServiceNameEmptyErrorTitle, Resources.ArchitectServiceNameEmptyErrorMessage, MessageFormLevel.Error);
				}
				else
				{
					FormTypedGeneration frm = new FormTypedGeneration(treeViewAndGridControl.ActiveConnection);
					frm.ShowDialog();
				}
			}
			catch (Exception exc)
			{
				// This error path casts `pluginHost` to `Form`, so the host must be a `Form` for
				// the message to appear.
				MessageForm.Show((Form)pluginHost, Resources.TypedClassesGenerationFailed, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void buildSolutionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(treeViewAndGridControl.ActiveConnection.ServiceName))
				{
					MessageForm.Show(treeViewAndGridControl.OwnerForm, Resources.ArchitectServiceNameEmptyErrorTitle, Resources.ArchitectServiceNameEmptyErrorMessage, MessageFormLevel.Error);
				}
				else
				{
					GenerateSolutionForm frm = new GenerateSolutionForm(treeViewAndGridControl.ActiveConnection);
					// Unlike the typed-class dialog, this one is owned by the form that contains
					// the tree/grid control.
					frm.ShowDialog(treeViewAndGridControl.FindForm());
				}
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void migrationToolsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Only local connections are checked for unsaved node-set changes; any other
				// connection type opens the migration tools without asking.
				if (treeViewAndGridControl.ActiveConnection is LocalConnection && ((LocalConnection)treeViewAndGridControl.ActiveConnection).LocalServer.IsNodeSetChangedSinceLastSave == true)
				{
					MessageFormDialogResult res = MessageForm.Show(treeViewAndGridControl.OwnerForm, Resources.AdvancedMenuMigrationNodeSetModifiedTitle, Resources.AdvancedMenuMigrationNodeSetModifiedMessage, Resources.AdvancedMenuMigrationNodeSetModifiedQuestion, MessageFormLevel.Warning, MessageFormButtons.YesNo);

					// Answering No cancels the launch; Yes continues with the unsaved changes
					// still in place.
					if (res == MessageFormDialogResult.No)
						return;
				}

				// The migration window is modal and owned by the plugin host's owner form, so the
				// client is blocked until it closes.
				MainForm frmMigrationTools = new MainForm(StartType.FromClient);
				frmMigrationTools.ShowDialog(pluginHost.OwnerForm);
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, "Migration tools start error", exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void rightsOverviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The form is modeless: it is centered over the host's owner form, then shown
				// owned by the tree/grid control's form.
				AccessRightsOverviewForm frm = new AccessRightsOverviewForm(ruleSet, treeViewAndGridControl);
				DrawingTools.CenterForm(frm, pluginHost.OwnerForm);
				frm.Show(this.treeViewAndGridControl.FindForm());
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, "rightsOverviewToolStripMenuItem_Click", exc, exc.Message, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		private void structureOverviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens modelessly with no owner and the default Windows bounds, so every click
				// (menu item or toolbar button) opens another instance.
				StructureViewerForm structViewer = new StructureViewerForm(treeViewAndGridControl);
				structViewer.StartPosition = FormStartPosition.WindowsDefaultBounds;
				structViewer.Show();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void waysOverviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Shared by the menu entry and the toolbar button, and, like the structure viewer,
				// opens a new modeless window on each click.
				WaysViewerForm waysVieweForm = new WaysViewerForm(treeViewAndGridControl);
				waysVieweForm.Show();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void loginConsistencyCheckToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				CheckLoginConsistencyForm loginConsistencyForm = new CheckLoginConsistencyForm(treeViewAndGridControl);
				loginConsistencyForm.ShowDialog(treeViewAndGridControl.FindForm());
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void transtypeFieldsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The transtype form receives the plugin host as well as the active connection.
				TranstypeForm frm = new TranstypeForm(treeViewAndGridControl.ActiveConnection, pluginHost);
				frm.ShowDialog(this.treeViewAndGridControl.FindForm());
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		void importIconFolderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				importIconFolder();
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, Resources.IconsImportFailed, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		private void checkFixToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Shared by the menu entry and the toolbar check button. It opens a modal dialog
				// with no explicit owner on the writable node set, and failures are only logged.
				CheckerFixerForm frmCheckerFixer = new CheckerFixerForm(ruleSet.WritableNodeSet.NodeSet);
				frmCheckerFixer.ShowDialog();
			}
			catch (Exception exc)
			{
				Log.CodeError(exc);
			}
		}

		private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The statistics dialog gets the whole rule set and is centered over the host's
				// owner form before it is shown modally.
				ClientControls.FormTools.NodeSetStatisticsForm frm = new ClientControls.FormTools.NodeSetStatisticsForm(ruleSet);
				DrawingTools.CenterForm(frm, pluginHost.OwnerForm);
				frm.ShowDialog();
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, "statisticsToolStripMenuItem_Click", exc, exc.Message, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		private void submitToNorrizoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The printing templates folder is resolved from the connection's service identity
				// before the submit form is built, and is passed to it.
				string printingTemplatesFolder = PrintingManager.GetPrintingTemplatesFolder(this.treeViewAndGridControl.ActiveConnection.ServiceIdentity);

				SubmitForm submit = new SubmitForm(this.treeViewAndGridControl.ActiveConnection, printingTemplatesFolder);
				submit.StartPosition = FormStartPosition.CenterParent;
				submit.ShowDialog(this.treeViewAndGridControl.FindForm());
			}
			catch (Exception exc)
			{
				Log.CodeError(exc.Message, exc, treeViewAndGridControl.GetConnectionDetails());
			}
		}

		#endregion

		#region Code

		/// <summary>
		/// The caption and image are read here on the UI thread and handed to the busy form; the
		/// actual work runs in `rootInit_DoWork`. This catch covers only building and showing the
		/// busy form, while errors from the work itself arrive in `rootInit_RunWorkerCompleted`.
		/// </summary>
		private void rootInit()
		{
			try
			{
				BackgroundBusyForm busyForm = new BackgroundBusyForm(treeViewAndGridControl.OwnerForm, Resources.InitializingMessage, toolStripSplitButtonInit.Image,
					this.rootInit_DoWork, null, this.rootInit_RunWorkerCompleted, false);
				busyForm.ShowDialog(treeViewAndGridControl.OwnerForm);
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, Resources.InitializingFailedTitle, exc, exc.Message, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		/// <summary>
		/// Shared completion handler for all five init variants. It acts only when `e.Error` is
		/// set, and always uses the generic init-failed title. On success it does nothing.
		/// </summary>
		private void rootInit_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageForm.Show((Form)pluginHost, Resources.InitializingFailedTitle, e.Error, null, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		/// <summary>
		/// Runs as the `DoWork` step, so it reads only the rule set and no controls of this form.
		/// Any exception it throws surfaces as `e.Error` in the completion handler.
		/// </summary>
		private void rootInit_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ruleSet.Root.InitClick();
		}

		private void rootInitBL()
		{
			try
			{
				// The busy caption and image come from the drop-down item itself, so renaming the
				// item in resources also changes what the busy form shows.
				BackgroundBusyForm busyForm = new BackgroundBusyForm(treeViewAndGridControl.OwnerForm, initBLToolStripMenuItem.Text, initBLToolStripMenuItem.Image,
					this.rootInitBL_DoWork, null, this.rootInit_RunWorkerCompleted, false);
				busyForm.ShowDialog(treeViewAndGridControl.OwnerForm);
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, Resources.InitializingFailedTitle, exc, exc.Message, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		private void rootInitBL_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ruleSet.Root.InitBusinessLogicClick();
		}

		private void rootInitExpressions()
		{
			try
			{
				BackgroundBusyForm busyForm = new BackgroundBusyForm(treeViewAndGridControl.OwnerForm, initExpressionsToolStripMenuItem.Text, initExpressionsToolStripMenuItem.Image,
					this.rootInitExpressions_DoWork, null, this.rootInit_RunWorkerCompleted, false);
				busyForm.ShowDialog(treeViewAndGridControl.OwnerForm);
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, Resources.InitializingFailedTitle, exc, exc.Message, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		private void rootInitExpressions_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ruleSet.Root.InitExpressionsClick();
		}

		private void rootInitIconProcessor()
		{
			try
			{
				BackgroundBusyForm busyForm = new BackgroundBusyForm(treeViewAndGridControl.OwnerForm, initIconProcessorToolStripMenuItem.Text, initIconProcessorToolStripMenuItem.Image,
					this.rootInitIconProcessor_DoWork, null, this.rootInit_RunWorkerCompleted, false);
				busyForm.ShowDialog(treeViewAndGridControl.OwnerForm);
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, Resources.InitializingFailedTitle, exc, exc.Message, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		private void rootInitIconProcessor_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ruleSet.Root.InitIconsClick();
		}

		private void rootInitWays()
		{
			try
			{
				BackgroundBusyForm busyForm = new BackgroundBusyForm(treeViewAndGridControl.OwnerForm, initWaysToolStripMenuItem.Text, initWaysToolStripMenuItem.Image,
					this.rootInitWays_DoWork, null, this.rootInit_RunWorkerCompleted, false);
				busyForm.ShowDialog(treeViewAndGridControl.OwnerForm);
			}
			catch (Exception exc)
			{
				MessageForm.Show((Form)pluginHost, Resources.InitializingFailedTitle, exc, exc.Message, null, treeViewAndGridControl.GetConnectionDetails(), ruleSet.WritableNodeSet.NodeSet, treeViewAndGridControl);
			}
		}

		private void rootInitWays_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ruleSet.Root.InitWaysClick();
		}

		private void importIconFolder()
		{
			// The dialog allows several selections and filters on .ico by default; cancelling
			// returns without importing anything.
			OpenFileDialog dlgOpen = new OpenFileDialog();
			dlgOpen.Title = Resources.SelectIconsFilesMessage;
			dlgOpen.Multiselect = true;
			dlgOpen.DefaultExt = "ico";
			dlgOpen.Filter = "Icon Files (*.ico;*.ICO)|*.ico;*.ICO|All files (*.*)|*.*";

			DialogResult retVal = dlgOpen.ShowDialog(pluginHost.OwnerForm);
			if (retVal == DialogResult.OK)
			{
				// Every selected path in `FileNames` is passed to the importer at once. Exceptions
				// are not caught here but in the click handler, which shows `IconsImportFailed`.
				IconsImporter iconImporter = new IconsImporter(pluginHost.OwnerForm, ruleSet, dlgOpen.FileNames);
				iconImporter.Import();
			}
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			// Managed objects are released only when `disposing` is true; `base.Dispose` runs in
			// both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				this.eventsManager.Dispose();

				// Clearing these references stops the disposed form from keeping the host, rule
				// set and control alive. Any handler that runs afterwards would dereference null.
				pluginHost = null;
				ruleSet = null;
				treeViewAndGridControl = null;
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
