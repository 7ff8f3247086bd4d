/*
 * Builds DsetaDataGrid instances for the tree-and-grid view, either from a GuiVertex or from a
 * SuperEdge. The static entry points that take the control wrap it in a short-lived filler whose
 * private createDataGrid methods gather the connection, theme, preferences, tooltip and main-form
 * status strip from it. The filler then registers the control as the grid's node displayer. The
 * SuperEdge path goes through DataGridColumnsGenerator, while the GuiVertex path constructs
 * DsetaDataGrid directly. A separate overload serves a plug-in host without any control and opens
 * its own read transaction.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.ExpressionColumn;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Gui;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    /// <summary>
    /// Only the static CreateDataGrid methods can create instances, because the constructor is
    /// private, and each instance lives for a single call.
    /// </summary>
    public class RuleSetDataGridFiller
    {
        /// <summary>
        /// Source of the active connection, preferences, sizes and owner form for every grid this
        /// instance builds.
        /// </summary>
        private TreeViewAndGridControl treeViewAndGridControl;

        private RuleSetDataGridFiller(TreeViewAndGridControl treeViewAndGridControl)
        {
            this.treeViewAndGridControl = treeViewAndGridControl;
        }

        /// <summary>
        /// Builds an empty grid for the super edge through the overload below, then fills its rows
        /// from the tree-node map under parentNode.
        /// </summary>
        public static DsetaDataGrid CreateDataGrid(TreeViewAndGridControl treeViewAndGridControl, Dictionary<Node, TreeNode> nodes, SuperEdge superEdge, Node parentNode, IPropertyGridFiller propertyGridFiller, bool showAllChildren, BaseTransaction transaction)
        {
            DsetaDataGrid dg = CreateDataGrid(treeViewAndGridControl, superEdge, propertyGridFiller, showAllChildren, transaction);

            // Remplit la DataGrid avec les TreeNodes
            dg.RefreshDataGridRows(nodes, parentNode);
            dg.SetNodeDisplayer(treeViewAndGridControl);
            return dg;
        }

        /// <summary>
        /// The grid is bound to a single vertex; allowDelete is passed through unchanged to
        /// DsetaDataGrid.
        /// </summary>
        public static DsetaDataGrid CreateDataGrid(TreeViewAndGridControl treeViewAndGridControl, GuiVertex guiVertex, IPropertyGridFiller propertyGridFiller, bool allowDelete, BaseTransaction transaction)
        {
            RuleSetDataGridFiller rsdgf = new RuleSetDataGridFiller(treeViewAndGridControl);
            DsetaDataGrid dg = rsdgf.createDataGrid(guiVertex, propertyGridFiller, treeViewAndGridControl.TreeView.ToolTip, allowDelete, transaction);
            dg.SetNodeDisplayer(treeViewAndGridControl);
            return dg;
        }

        /// <summary>
        /// Both column factories are built fresh from the same rule set and role on every call, one
        /// here and one by RuleSetPropertyGridFiller, so no factory is shared between grids.
        /// </summary>
        private DsetaDataGrid createDataGrid(GuiVertex guiVertex, IPropertyGridFiller propertyGridFiller, ExtendedToolTip toolTip, bool allowDelete, BaseTransaction transaction)
        {
            return new DsetaDataGrid(treeViewAndGridControl.ActiveConnection, guiVertex, allowDelete, createColumnFactory(treeViewAndGridControl.ActiveConnection.RuleSet, treeViewAndGridControl.ActiveConnection.WRole), RuleSetPropertyGridFiller.CreateColumnFactory(treeViewAndGridControl.ActiveConnection.RuleSet, treeViewAndGridControl.ActiveConnection.WRole), propertyGridFiller, treeViewAndGridControl.ContextUpdateMenuManager, treeViewAndGridControl, treeViewAndGridControl.IconSize, treeViewAndGridControl.FontSize, treeViewAndGridControl.ActiveConnection.ThemeManager.PropertyGridFontFamily, treeViewAndGridControl.Preferences.DataGridOrientation, treeViewAndGridControl.ActiveConnection.ThemeManager.GridBackgroundImage, treeViewAndGridControl.ActiveConnection.ThemeManager.GridBackgroundImageLayout, toolTip, getMainFormStatusStrip(), MainWindowForm.AssemblyVersion, treeViewAndGridControl.OwnerForm, transaction);
        }

        /// <summary>
        /// The grid's columns come from the super edge; rows are not added here, so callers that
        /// need them use the overload taking a node map.
        /// </summary>
        public static DsetaDataGrid CreateDataGrid(TreeViewAndGridControl treeViewAndGridControl, SuperEdge superEdge, IPropertyGridFiller propertyGridFiller, bool showAllChildren, BaseTransaction transaction)
        {
            RuleSetDataGridFiller rsdgf = new RuleSetDataGridFiller(treeViewAndGridControl);
            DsetaDataGrid dg = rsdgf.createDataGrid(superEdge, propertyGridFiller, treeViewAndGridControl.TreeView.ToolTip, showAllChildren, transaction);
            dg.SetNodeDisplayer(treeViewAndGridControl);
            return dg;
        }

        private DsetaDataGrid createDataGrid(SuperEdge superEdge, IPropertyGridFiller propertyGridFiller, ExtendedToolTip toolTip, bool showAllChildren, BaseTransaction transaction)
        {
            // The control is passed to the generator here, whereas the plug-in overload passes
            // null in the same slot.
            DataGridColumnsGenerator dgcf = new DataGridColumnsGenerator(treeViewAndGridControl.ActiveConnection, treeViewAndGridControl.OwnerForm, createColumnFactory(treeViewAndGridControl.ActiveConnection.RuleSet, treeViewAndGridControl.ActiveConnection.WRole), RuleSetPropertyGridFiller.CreateColumnFactory(treeViewAndGridControl.ActiveConnection.RuleSet, treeViewAndGridControl.ActiveConnection.WRole), treeViewAndGridControl, superEdge);

            return dgcf.CreateDataGrid(treeViewAndGridControl.IconSize, treeViewAndGridControl.FontSize, treeViewAndGridControl.ActiveConnection.ThemeManager.PropertyGridFontFamily, treeViewAndGridControl.ContextUpdateMenuManager, propertyGridFiller, treeViewAndGridControl.Preferences.DataGridOrientation, treeViewAndGridControl.ActiveConnection.ThemeManager.GridBackgroundImage, treeViewAndGridControl.ActiveConnection.ThemeManager.GridBackgroundImageLayout, toolTip, getMainFormStatusStrip(), showAllChildren, transaction);
        }

        /// <summary>
        /// Works without a TreeViewAndGridControl: the owner form and status strip come from the
        /// plug-in host, orientation is fixed to horizontal, and a new ContextualUpdateMenuManager
        /// is created for this grid alone.
        /// </summary>
        public static DsetaDataGrid CreateDataGrid(ActiveConnection connection, IPluginHost pluginHost, int iconSize, int fontSize, SuperEdge superEdge, IPropertyGridFiller propertyGridFiller, ExtendedToolTip toolTip, bool showAllChildren)
        {
            DataGridColumnsGenerator dgf = new DataGridColumnsGenerator(connection, pluginHost.OwnerForm, createColumnFactory(connection.RuleSet, connection.WRole), RuleSetPropertyGridFiller.CreateColumnFactory(connection.RuleSet, connection.WRole), null, superEdge);

            // Besoin d'une transaction en lecture que pour l'initialisation de la CombobBox. Pas pour l'ajout des lignes
            using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
            {
                // The return happens inside the using block, so the transaction is disposed right
                // after the grid is built.
                return dgf.CreateDataGrid(iconSize, fontSize, connection.ThemeManager.PropertyGridFontFamily, new ContextualUpdateMenuManager(connection, null, pluginHost.OwnerForm, pluginHost.StatusStrip), propertyGridFiller, Orientation.Horizontal, connection.ThemeManager.GridBackgroundImage, connection.ThemeManager.GridBackgroundImageLayout, toolTip, pluginHost.StatusStrip, showAllChildren, transaction);
            }
        }

        /// <summary>
        /// Returns null when the control is not yet placed on a form or its form is not a
        /// MainWindowForm; the grid then receives no status strip.
        /// </summary>
        private StatusStrip getMainFormStatusStrip()
        {
            Form parentForm = treeViewAndGridControl.FindForm();
            if ((parentForm != null) && (parentForm is MainWindowForm))
            {
                return ((MainWindowForm)parentForm).StatusStrip;
            }
            return null;
        }

        /// <summary>
        /// Assembles the column builders used for grid cells; the expression builder is the only
        /// one that depends on the rule set and role.
        /// </summary>
        public static DataGridColumnFactory createColumnFactory(TypedRuleSet.TypedRuleSet ruleSet, HeapNode roleNode)
        {
            DataGridColumnFactory cf = new DataGridColumnFactory();
            cf.AddBuilder(new ExpressionColumnManagerBuilder(ruleSet, roleNode));
            cf.AddBuilder(new HyperlinkColumnManagerBuilder());
            cf.AddBuilder(new PasswordColumnManagerBuilder());
            cf.AddBuilder(new FileBrowserColumnManagerBuilder());
            cf.AddBuilder(new FolderBrowserColumnManagerBuilder());
            // The encrypted-password builder uses the rule set root's RSA public key XML when one
            // is set, and falls back to the key embedded in the application resources otherwise.
            if (ruleSet.Root.RsaPublicKey != null)
                cf.AddBuilder(new EncryptedPasswordColumnManagerBuilder(ruleSet.Root.RsaPublicKey.RsaPublicKeyXml));
            else
                cf.AddBuilder(new EncryptedPasswordColumnManagerBuilder(Ralvivia.ClientMainForm.Properties.Resources.ServerPublicRSAKey));
            return cf;
        }
    }
}
