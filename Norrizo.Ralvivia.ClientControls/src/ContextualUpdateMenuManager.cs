/*
 * Builds context-menu items that run trigger actions on, or edit properties of, one or more
 * selected nodes. For each selected node, getPropertiesInSubGraph walks the SubVertex graph and
 * collects updatable config columns that the reached nodes carry. getCommonPropertyColumns then
 * keeps only the columns whose kind feature every selected node offers. Trigger columns become
 * items that click the trigger on each node inside a BackgroundBusyForm. Field, State and TreeKey
 * columns become items that open a MultiNodesEditionForm near the cursor. Every item keeps its
 * nodes and column in its Tag, and its click handler is wired through one shared EventsManager
 * that Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.ClientControls.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using System.ComponentModel;
using Norrizo.Tools.Gui;
using System.Windows.Forms;
using System.Drawing;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Key = Norrizo.Ralvivia.Data.Key;
using Kind = Norrizo.Ralvivia.Data.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Property = Norrizo.Ralvivia.Data.Property;

namespace Norrizo.Ralvivia.ClientControls
{
    public class ContextualUpdateMenuManager : IDisposable
    {
        private IActiveConnection connection;
        private Form parentForm;
        private INodeDisplayer nodeDisplayer;
        /// <summary>
        /// Shared between the action click handler on the UI thread and actionMenuItem_DoWork on
        /// the worker; it is non-null only while a multi-node action dialog is open, and null means
        /// no progress is reported.
        /// </summary>
        private IProgressReporter progressReporter = null;
        public readonly StatusStrip StatusStrip;
        /// <summary>
        /// Holds the click registrations of every menu item this instance builds or fills, so
        /// disposing it detaches them all together.
        /// </summary>
        private EventsManager eventsManager = new EventsManager();

        /// <summary>
        /// These read through connection on every access, so they follow the connection's current
        /// objects and depend on the connection reference that Dispose clears.
        /// </summary>
        private WritableNodeSet.WritableNodeSet writableNodeSet { get { return connection.RuleSet.WritableNodeSet; } }
        private HeapNode wRoleNode { get { return connection.WRole; } }
        private ImageList propertiesImagesList { get { return connection.PropertiesImageList; } }
        private GenericIconManager genericIconManager { get { return connection.GenericIconManager; } }
        private NodeLabelBaptizer nodeLabelBaptizer { get { return connection.NodeLabelBaptizer; } }

        //==========================================================//

        public ContextualUpdateMenuManager(IActiveConnection connection, INodeDisplayer nodeDisplayer, Form parentForm, StatusStrip statusStrip)
        {
            // No argument is checked here; every later call relies on these references being
            // usable.
            this.connection = connection;
            this.parentForm = parentForm;
            this.nodeDisplayer = nodeDisplayer;
            this.StatusStrip = statusStrip;
        }
        //==========================================================//

        //hashtable remonte les propriétés à afficher
        private Dictionary<ConfigColumn, Node> getPropertiesInSubGraph(List<ColumnCategory> handledCategories, Node coreNode, Node wNode, SubVertex subVertex, bool multiSelection, BaseTransaction transaction)
        {
            Dictionary<ConfigColumn, Node> propertyColumns = new Dictionary<ConfigColumn, Node>();
            IndexedCollection<IKindFeature> kindFeaturesFound = new IndexedCollection<IKindFeature>();
            // A vertex with no node for the core node contributes nothing, and its child vertices
            // are not visited either.
            if (wNode == null)
            {
                return propertyColumns;
            }
            // A frozen node offers no columns of its own, but the walk still continues into its
            // child vertices below.
            if (!wNode.IsFrozen())
            {
                //Проверка занесённости Kind ноды в список Kind'ов данного SubVertex'а 
                foreach (KeyValuePair<Kind, List<ConfigColumn>> listAndKind in subVertex.GetColumns(transaction))
                {
                    // Only the column lists of kinds this node belongs to are considered.
                    if (wNode.Node_.Is(listAndKind.Key, transaction))
                    {
                        //Проверка свойств, в случае если Kind ноды занесён 
                        foreach (ConfigColumn configColumn in listAndKind.Value)
                        {
                            // A column is skipped if it has no kind feature, if an earlier column
                            // at this vertex already claimed the same feature (the first one
                            // wins), or if the node is not of the feature's kind.
                            if (configColumn.KindFeature == null || kindFeaturesFound.Contains(configColumn.KindFeature) || !wNode.Node_.Is(configColumn.KindFeature.Kind, transaction))
                            {
                                continue;
                            }
                            if (canHandleColumn(configColumn, handledCategories, multiSelection, transaction))
                            {
                                propertyColumns.Add(configColumn, wNode);
                                kindFeaturesFound.Add(configColumn.KindFeature);
                            }
                        }
                    }
                }
            }
            // Results from child vertices are merged only when neither the column nor its kind
            // feature is already present, so a feature found nearer the starting vertex wins. For
            // example, if both the selected node and a child expose feature F, F maps to the
            // selected node.
            foreach (ISubEdge edge in subVertex.NextEdges)
            {
                SubVertex nextSubVertex = (SubVertex)edge.NextVertex;
                Node nextWNode = nextSubVertex.GetNode(coreNode, false, transaction);
                foreach (KeyValuePair<ConfigColumn, Node> propertiesAndWNode in getPropertiesInSubGraph(handledCategories, coreNode, nextWNode, nextSubVertex, multiSelection, transaction))
                {
                    if (!propertyColumns.ContainsKey(propertiesAndWNode.Key) && !kindFeaturesFound.Contains(propertiesAndWNode.Key.KindFeature))
                    {
                        propertyColumns.Add(propertiesAndWNode.Key, propertiesAndWNode.Value);
                        kindFeaturesFound.Add(propertiesAndWNode.Key.KindFeature);
                    }
                }
            }
            return propertyColumns;
        }

        /// <summary>
        /// Returns true only for a displayed, updatable column in one of the handled categories.
        /// Columns with a password editor, a binary field, no kind feature, or a filtered node
        /// selector are rejected. When several nodes are selected, some key and unique-attribute
        /// columns are rejected too.
        /// </summary>
        private bool canHandleColumn(ConfigColumn configColumn, List<ColumnCategory> handledCategories, bool multiSelection, BaseTransaction transaction)
        {
            if (configColumn == null || !configColumn.IsDisplayed || !configColumn.AllowUpdate)
            {
                return false;
            }
            if (!handledCategories.Contains(configColumn.Category))
            {
                return false;
            }
            if (configColumn.EditorCode != null && configColumn.EditorCode.EndsWith("Password"))
            {
                return false;
            }
            if (configColumn.KindFeature is BinaryField)
            {
                return false;
            }
            IKindFeature kindFeature = configColumn.KindFeature;
            if (kindFeature == null)
            {
                return false;
            }
            if (multiSelection)
            {
                // With several nodes selected, one value would be set on all of them. Keys are
                // excluded, and so are non-nullable attributes that are unique in their kind or
                // parent. For example, a non-nullable attribute unique per parent is dropped for
                // two selected nodes, while a nullable unique attribute stays.
                if (kindFeature is Key
                    || ((kindFeature is Data.Attribute && !((Data.Attribute)kindFeature).GetAllowNull(transaction))
                        && ((((Data.Attribute)kindFeature).GetUniqueInKind(transaction))
                            || (((Data.Attribute)kindFeature).GetUniqueInParent(transaction)))))
                {
                    return false;
                }
            }
            if (configColumn.NodeSelector != null && configColumn.NodeSelector.HasFilter)
            {
                return false;
            }
            return true;
        }

        // Retourne la liste des attributs communs à 
        //. chacun des noeuds de selectedNodes 
        //. aux couches infériures
        // l'attribut est la key
        // les ou le valeur (liste car attribut unique par parent => permet d'avoir plusieurs noeuds appliquant le même attribut)
        private Dictionary<ConfigColumn, List<Node>> getCommonPropertyColumns(Dictionary<Node, SubVertex> selectedNodes, List<ColumnCategory> handledCategories, BaseTransaction transaction)
        {
            // Each kept column maps to a list that holds one entry per non-frozen selected node:
            // the node that actually carries the column's feature for that selection. The list
            // order follows the enumeration order of selectedNodes.
            Dictionary<ConfigColumn, List<Node>> commonProperties = new Dictionary<ConfigColumn, List<Node>>();
            List<Node> trueSelectedNodes = new List<Node>();
            List<SubVertex> trueSelectedSubVertices = new List<SubVertex>();
            bool firstSelectedNode = true;
            foreach (Node selectedNode in selectedNodes.Keys)
            {
                // Frozen selected nodes are ignored entirely, so they neither narrow the common
                // set nor add nodes to it.
                if (selectedNode.IsFrozen())
                {
                    continue;
                }
                trueSelectedNodes.Add(selectedNode);
                trueSelectedSubVertices.Add(selectedNodes[selectedNode]);
                // The multi-selection flag counts all selected nodes, frozen ones included.
                Dictionary<ConfigColumn, Node> nodeProperties = getPropertiesInSubGraph(handledCategories, selectedNode, selectedNode, selectedNodes[selectedNode], selectedNodes.Count > 1, transaction);
                // The first non-frozen node seeds the result. Once the result becomes empty, later
                // nodes are still walked but no longer compared.
                if (firstSelectedNode)
                {
                    //Le première fois, on remplit la hashtable initiale
                    firstSelectedNode = false;
                    foreach (ConfigColumn key in nodeProperties.Keys)
                    {
                        commonProperties.Add(key, new List<Node>());
                        commonProperties[key].Add(nodeProperties[key]);
                    }
                }
                else if (commonProperties.Count > 0)
                {
                    //Ensuite on supprime les lignes non communes
                    Dictionary<IKindFeature, Node> indexedNodeProperties = new Dictionary<IKindFeature, Node>();
                    // Matching is by kind feature rather than by ConfigColumn, because different
                    // selected nodes can reach the same feature through different column objects.
                    foreach (ConfigColumn key in nodeProperties.Keys)
                    {
                        indexedNodeProperties[key.KindFeature] = nodeProperties[key];
                    }
                    // The keys are iterated over a copy so that entries can be removed during the
                    // loop. For example, if A yields {C1→A, C2→A} and B yields {C1'→B}, where C1'
                    // shares C1's feature, the result is {C1→[A, B]} and C2 is dropped.
                    foreach (ConfigColumn configColumn in new List<ConfigColumn>(commonProperties.Keys))
                    {
                        if (!indexedNodeProperties.ContainsKey(configColumn.KindFeature))
                        {
                            commonProperties.Remove(configColumn);
                        }
                        else
                        {
                            commonProperties[configColumn].Add(indexedNodeProperties[configColumn.KindFeature]);
                        }
                    }
                }
            }
            return commonProperties;
        }

        /// <summary>
        /// Orders items by Text with String.Compare; a null item sorts before any other item.
        /// </summary>
        private int compareToolStripMenuItems(ToolStripMenuItem item1, ToolStripMenuItem item2)
        {
            if (item1 == null)
            {
                return -1;
            }
            if (item2 == null)
            {
                return 1;
            }
            return String.Compare(item1.Text, item2.Text);
        }

        #region Action items

        //==========================================================//
        // Construit un MenuItem associé à un appel d'action à partir des propriétés communes

        public List<ToolStripMenuItem> BuildActionDropDownItems(Dictionary<Node, SubVertex> selectedNodes, BaseTransaction transaction)
        {
            // Only Trigger-category columns become action items.
            List<ColumnCategory> handledCategories = new List<ColumnCategory>(new ColumnCategory[] { ColumnCategory.Trigger });
            Dictionary<ConfigColumn, List<Node>> columnRoles = getCommonPropertyColumns(selectedNodes, handledCategories, transaction);
            List<ToolStripMenuItem> actionMenuItems = new List<ToolStripMenuItem>();
            foreach (ConfigColumn attributeColumn in columnRoles.Keys)
            {
                ToolStripMenuItem actionMenuItem = new ToolStripMenuItem();
                actionMenuItem.Text = attributeColumn.Name;
                actionMenuItem.Name = attributeColumn.KindFeature.GetCode(transaction);
                if (attributeColumn.Icon != null)
                {
                    // The icon is resolved through the connection's GenericIconManager from the
                    // node behind the column's typed icon object, then converted to a bitmap.
                    actionMenuItem.Image = genericIconManager.GetIcon(((Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObject)attributeColumn.Icon).Node, transaction).ToBitmap();
                }
                // The Tag carries everything the click and worker handlers need, so no other state
                // ties an item to its selection.
                actionMenuItem.Tag = new NodesAndColumn(columnRoles[attributeColumn], attributeColumn);
                // Registering through eventsManager lets Dispose detach this handler later.
                eventsManager.Register(actionMenuItem, "Click", new EventHandler(actionMenuItem_Click));
                actionMenuItems.Add(actionMenuItem);
            }
            actionMenuItems.Sort(compareToolStripMenuItems);
            return actionMenuItems;
        }

        /// <summary>
        /// Stored boxed in a menu item's Tag and passed as the worker argument. Each handler
        /// unboxes it to get the target nodes and the column.
        /// </summary>
        private struct NodesAndColumn
        {
            public readonly List<Node> Nodes;
            public readonly ConfigColumn Column;
            public NodesAndColumn(List<Node> nodes, ConfigColumn column)
            {
                this.Nodes = nodes;
                this.Column = column;
            }
        }

        //==========================================================//

        // Lance l'execution de l'action
        private void actionMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                // A column with a confirmation text asks Yes/No/Cancel first, and any answer other
                // than Yes aborts the action without running it.
                string confirmation = ((NodesAndColumn)menuItem.Tag).Column.Confirmation;
                if (confirmation != null)
                {
                    MessageFormDialogResult result = SimpleMessageForm.Show(parentForm
                        , Internationalization.Properties.Resources.ConfirmationTitle, confirmation, MessageFormLevel.Question, MessageFormButtons.YesNoCancel);
                    if (result != MessageFormDialogResult.Yes)
                    {
                        return;
                    }
                }
                BackgroundBusyForm form;
                // With more than one node, the dialog is built with extra flags and
                // ConfirmOnExit.Always, and its reporter is published for the worker. A single
                // node gets the plain dialog and leaves progressReporter null.
                if (((NodesAndColumn)menuItem.Tag).Nodes.Count > 1)
                {
                    form = new BackgroundBusyForm(parentForm, menuItem.Name
                        , Resources.gear_16, new DoWorkEventHandler(actionMenuItem_DoWork)
                            , menuItem.Tag, new RunWorkerCompletedEventHandler(actionMenuItem_RunWorkerCompleted)
                            , false, false, true, true, ConfirmOnExit.Always);
                    progressReporter = form.ProgressReporter;
                }
                else
                {
                    form = new BackgroundBusyForm(parentForm, menuItem.Name
                        , Resources.gear_16, new DoWorkEventHandler(actionMenuItem_DoWork),
                        menuItem.Tag, new RunWorkerCompletedEventHandler(actionMenuItem_RunWorkerCompleted), false);
                }
                // ShowDialog blocks until the dialog closes, so the reporter is cleared only after
                // the work for this click is over.
                form.ShowDialog(parentForm);
                progressReporter = null;
            }
            catch (Exception ex)
            {
                // Failures while building or showing the dialog are reported with the item's Name,
                // which is the feature code.
                MessageForm.Show(parentForm, String.Format(Internationalization.Properties.Resources.ActionWithNameExecutionFailedTitle, ((ToolStripMenuItem)sender).Name) , ex
                    , writableNodeSet.NodeSet, nodeDisplayer);
            }
        }
        //==========================================================//

        // Code qui déclenche l'action
        // Le paramètre contient le nom de la propriété de type Action et la liste des noeuds sur lesquels il faut activer l'action
        private void actionMenuItem_DoWork(object sender, DoWorkEventArgs e)
        {
            NodesAndColumn nodesAndColumn = (NodesAndColumn)e.Argument;
            // Converts the column's Data.Trigger feature into the writable node set's Trigger so
            // it can be passed to Node.Click.
            WritableNodeSet.Trigger trigger = (WritableNodeSet.Trigger)writableNodeSet.Convert((Property)(Data.Trigger)nodesAndColumn.Column.KindFeature);
            // n counts frozen nodes too, while i advances only for clicked nodes. With nodes [A,
            // frozen, B, C], the reports read 0, 25 and 50 percent.
            int n = nodesAndColumn.Nodes.Count;
            int i = 0;
            foreach (Node node in nodesAndColumn.Nodes)
            {
                if (node.IsFrozen())
                {
                    continue;
                }
                if (progressReporter != null)
                {
                    // Progress is reported before each click with integer arithmetic, so the loop
                    // itself never reports 100. n is at least 1 whenever this runs.
                    progressReporter.ReportProgress(100 * i / n);
                    progressReporter.ReportInfo(Internationalization.Properties.Resources.InProgress + node);
                }
                // An exception thrown by Click ends the loop, and the remaining nodes are not
                // clicked.
                node.Click(trigger, wRoleNode);
                i++;
            }
        }

        //==========================================================//

        private void actionMenuItem_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Worker errors are shown here with a generic title and no item name, unlike failures
            // caught in the click handler.
            if (e.Error != null)
            {
                MessageForm.Show(parentForm, Internationalization.Properties.Resources.ActionExecutionFailedTitle, e.Error
                    , null, writableNodeSet.NodeSet, nodeDisplayer);
            }
        }

        #endregion

        #region Update items

        /// <summary>
        /// Fills a caller-supplied item for a single column without walking the graph, and returns
        /// whether it did. A rejected column leaves the item untouched.
        /// </summary>
        public bool FillUpdateMenuItem(ConfigColumn configColumn, List<Node> selectedNodes, ToolStripMenuItem menuItemToFill, BaseTransaction transaction)
        {
            if (CanHandleColumn(configColumn, selectedNodes, transaction))
            {
                createUpdateMenuItem(configColumn, selectedNodes, menuItemToFill, transaction);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same categories as BuildUpdateDropDownItems, and more than one node switches on
        /// the multi-selection restrictions.
        /// </summary>
        public bool CanHandleColumn(ConfigColumn configColumn, List<Node> selectedNodes, BaseTransaction transaction)
        {
            List<ColumnCategory> handledCategories = new List<ColumnCategory>(new ColumnCategory[] { ColumnCategory.Field, ColumnCategory.State, ColumnCategory.TreeKey });
            bool multiSelection = selectedNodes.Count > 1;
            return canHandleColumn(configColumn, handledCategories, multiSelection, transaction);
        }

        // Construit un MenuItem permettant de modifier la propriété donnée pour les noeuds données en paramètres (premier noeud pour les KindFeature isNodeFeature, sinon tous)
        public List<ToolStripMenuItem> BuildUpdateDropDownItems(Dictionary<Node, SubVertex> selectedNodes, BaseTransaction transaction)
        {
            // Field, State and TreeKey columns are editable through the update menu, while Trigger
            // columns go to the action menu instead.
            List<ColumnCategory> handledCategories = new List<ColumnCategory>(new ColumnCategory[] { ColumnCategory.Field, ColumnCategory.State, ColumnCategory.TreeKey });
            Dictionary<ConfigColumn, List<Node>> columnRoles = getCommonPropertyColumns(selectedNodes, handledCategories, transaction);
            List<ToolStripMenuItem> updateMenuItems = new List<ToolStripMenuItem>();
            foreach (ConfigColumn attributeColumn in columnRoles.Keys)
            {
                ToolStripMenuItem updateMenuItem = new ToolStripMenuItem();
                createUpdateMenuItem(attributeColumn, columnRoles[attributeColumn], updateMenuItem, transaction);
                updateMenuItems.Add(updateMenuItem);
            }
            updateMenuItems.Sort(compareToolStripMenuItems);
            return updateMenuItems;
        }

        //==========================================================//

        private void createUpdateMenuItem(ConfigColumn attributeColumn, List<Node> relativeNodes, ToolStripMenuItem updateMenuItem, BaseTransaction transaction)
        {
            // Name is the feature code, while Text is the column's display name that the menus are
            // sorted by.
            updateMenuItem.Text = attributeColumn.Name;
            updateMenuItem.Name = attributeColumn.KindFeature.GetCode(transaction);
            updateMenuItem.Tag = new NodesAndColumn(relativeNodes, attributeColumn);
            // Keys get a fixed icon. Other features are looked up in the connection's image list
            // by the runtime type name of the feature.
            if (attributeColumn.KindFeature is Key)
            {
                updateMenuItem.Image = Resources.keys_24;
            }
            else
            {
                string kindName = attributeColumn.KindFeature.GetType().Name;
                if (propertiesImagesList.Images.ContainsKey(kindName))
                {
                    updateMenuItem.Image = propertiesImagesList.Images[kindName];
                }
                else
                {
                    // A missing icon only logs a warning, and the item is still built without an
                    // image.
                    Log.Warning(String.Format(Internationalization.Properties.Resources.CouldNotLoadIcon, kindName));
                }
            }
            // Pas de dispatching nécessaire sur l'action car il n 'y aura pas de confirmation à la suite
            eventsManager.Unregister(updateMenuItem, "Click");
            // Registering after the Unregister above keeps a single click handler even when
            // FillUpdateMenuItem refills the same item.
            eventsManager.Register(updateMenuItem, "Click", new EventHandler(updateAttributeMenuItem_Click));
        }
        //==========================================================//

        private void updateAttributeMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                List<Node> relativeNodes = ((NodesAndColumn)menuItem.Tag).Nodes;
                ConfigColumn attributeColumn = ((NodesAndColumn)menuItem.Tag).Column;
                //Le curseur est à environ 10 pixels du bord gauche de la popup
                int x = Control.MousePosition.X - 10;
                //Le curseur est à environ 35 pixels du bord supérieur de la popup
                int y = Control.MousePosition.Y - 35;
                // Passes a bordered form, no preferred width and no style. For example, a mouse at
                // (500, 300) requests the form at (490, 265) before it is normalized.
                ShowEditionForm(x, y, attributeColumn, relativeNodes, true, 0, null);
            }
            catch (Exception ex)
            {
                MessageForm.Show(parentForm, Internationalization.Properties.Resources.CannotApplyTheseChangesTitle, ex, writableNodeSet.NodeSet, nodeDisplayer);
            }
        }

        /// <summary>
        /// The form gets the column's feature, its node selector and sorting flag, the connection's
        /// role node, node set and icons, and the status strip to edit the given nodes. The
        /// requested x and y are adjusted against the form before it is shown.
        /// </summary>
        public void ShowEditionForm(int x, int y, ConfigColumn column, List<Node> wNodes, bool showBorder, int preferredWidth, Style style)
        {
            IKindFeature sourceAttribute = column.KindFeature;
            List<Node> selectedNodes = wNodes;
            HeapNode wRoleNode = this.wRoleNode;
            WritableNodeSet.WritableNodeSet writableNodeSet = this.writableNodeSet;
            GenericIconManager genericIcons = this.genericIconManager;
            // The column's own baptizer is used when set; otherwise the connection's
            // NodeLabelBaptizer labels the nodes.
            IWritableNodeBaptizer nodeBaptizer = column.NodeBaptizer ?? nodeLabelBaptizer;
            INodeSelector nodeSelector = column.NodeSelector;
            StatusStrip statusLabel = StatusStrip;
            bool alphabeticalSorting = column.AlphabeticalSorting;
            string attributeLabel = column.Name;
            MultiNodesEditionForm form = new MultiNodesEditionForm(sourceAttribute, selectedNodes, wRoleNode, writableNodeSet, genericIcons, nodeBaptizer, nodeSelector, statusLabel, alphabeticalSorting, attributeLabel, showBorder, preferredWidth, style);

            // DrawingTools adjusts the requested position against the form before the position is
            // applied.
            x = DrawingTools.NormalizeLeftBound(x, form);
            y = DrawingTools.NormalizeTopBound(y, form);
            form.Location = new Point(x, y);

            // Unlike the action dialog, the edition form is modeless and owned by parentForm; it
            // is then made to follow the parent's moves.
            form.Show(parentForm);
            form.TrackParentMoves(parentForm);
        }

        //==========================================================//
        public void Dispose()
        {
            // The null check makes a second Dispose call do nothing for the events manager; the
            // fields below are only released, and nothing they point to is disposed.
            if (eventsManager != null)
            {
                eventsManager.Dispose();
                eventsManager = null;
            }
            this.connection = null;
            this.parentForm = null;
            this.nodeDisplayer = null;
            this.progressReporter = null;
        }
        #endregion
    }
}
