/*
 * Tears down the tree view control when it is disposed explicitly. On the first call with
 * disposing true, it sets a flag and clears two menu shortcuts. It then disposes the owned
 * components, managers, tree view and strips, and empties the cached collections. It detaches the
 * active connection before the menus are disposed. Repeated calls, and calls with disposing false,
 * skip all of this and only reach the base Dispose.
 */
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Communication;
using ExternalFunctions;
using Norrizo.Ralvivia.RuleSetProcessor;

using System.Timers;

using Timer = System.Windows.Forms.Timer;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid {
    /// <summary>
    /// Le composant permettant la visualisation de l'arborescence
    /// </summary>
    public partial class TreeViewAndGridControl : UserControl, ITabContent, IActiveConnectionWatcher, INodeDisplayer {

        #region " Protected "

        /// <summary>
        /// On "viderais" ici les objets
        /// </summary>
        /// <param name="disposing">true si l'on est dans le Dispose lancé par l'utilisateur</param>
        protected override void Dispose(bool disposing) {
            //  Dispose réentrant == opération non supporté
            if (!disposed && disposing) {
                // The flag is set before anything is released, so a nested or repeated Dispose
                // call skips the whole block instead of disposing members twice.
                disposed = true;
                #region " Libération des shortcuts "

                // Resetting to Keys.None removes the key combinations from these two menu items
                // before the menus are released further down.
                deleteToolStripMenuItem.ShortcutKeys = Keys.None;
                findToolStripMenuItem.ShortcutKeys = Keys.None;

                #endregion

                if (components != null) {
                    components.Dispose();
                }


                eventsManager.Dispose();
                // Stopping the timer keeps it from raising further Tick events while the members
                // below are being released.
                timerSelectOnTreeView.Stop();

                // eventsManager, treeViewIconManager, importExportManager and treeView are used
                // without a null check, so they must be set by now; viewDisplayer and
                // insertionManager may be null.
                if (viewDisplayer != null) {
                    viewDisplayer.Dispose();
                }

                treeViewIconManager.Dispose();
                importExportManager.Dispose();
                if (insertionManager != null) {
                    insertionManager.Dispose();
                }

                treeView.Dispose();

                // These collections are only emptied, not disposed; a null collection is skipped.
                if (tags != null) {
                    tags.Clear();
                }
                if (cutNodes != null) {
                    cutNodes.Clear();
                }
                if (selectedNodes != null) {
                    selectedNodes.Clear();
                }
                if (propertyGridCache != null) {
                    propertyGridCache.ClearCache();
                }

                if (toolStrip != null) {
                    toolStrip.Dispose();
                }

                if (menuStrip != null) {
                    menuStrip.Dispose();
                }

                if (statusStrip != null) {
                    statusStrip.Dispose();
                }

                if (contextMenuStrip != null) {
                    contextMenuStrip.Dispose();
                }

                // We need to set the active connection to null, so it will not be disposed
                // It should be disposed it from the TabHeader.cs or FormMain.cs
                ActiveConnection = null;
                // disposeMenus runs only after ActiveConnection has been reset to null.
                disposeMenus();

                if (contextUpdateMenuManager != null) {
                    contextUpdateMenuManager.Dispose();
                }

                // additionalMenus is only cleared here; its entries are not disposed in this
                // method.
                if (additionalMenus != null) {
                    additionalMenus.Clear();
                }

                // The status items are disposed one by one, and each null item is skipped.
                if (activeConnectionTypeMenuItem != null) {
                    activeConnectionTypeMenuItem.Dispose();
                }
                if (activeConnectionStatusMenuItem != null) {
                    activeConnectionStatusMenuItem.Dispose();
                }
                if (numberOfSelectedNodesMenuItem != null) {
                    numberOfSelectedNodesMenuItem.Dispose();
                }

                if (selectedNodesPaths != null) {
                    selectedNodesPaths.Clear();
                }
            }

            // Every call reaches this line, including repeated calls and calls with disposing
            // false, so the base class applies its own handling on each call.
            base.Dispose(disposing);
        }

        #endregion " Protected "
    }
}
