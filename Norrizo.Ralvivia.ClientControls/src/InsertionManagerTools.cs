/*
 * Builds a WinForms menu of the kinds that can be inserted under a node along a SuperEdge, and
 * creates the writable nodes for an insertion. GetInsertableMenu opens a read transaction and asks
 * the edge for the parent node to use. It then gets the tree of insertable kinds, sorted by
 * display text, and turns that tree into nested ToolStripMenuItems, each tagged with an
 * InsertableWay. Every handler is registered through one EventsManager, which Dispose releases
 * together with the single shared tooltip. Item text comes from the kind baptizer, falls back to
 * the kind code, and also drives the sort order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Kind = Norrizo.Ralvivia.Data.Kind;
using TreeNode = System.Windows.Forms.TreeNode;
using System.Windows.Forms;
using System.Drawing;
using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;

namespace Norrizo.Ralvivia.ClientControls
{
    public class InsertionManagerTools : IDisposable
    {
        /// <summary>
        /// Stored in each menu item's Tag so a click, hover or drop-down handler can recover the
        /// kind, edge and tree node the item stands for; as a struct it is boxed into the Tag.
        /// </summary>
        public struct InsertableWay
        {
            public Kind Kind;
            public SuperEdge Edge;
            public TreeNode BoundNode;
        }
        /// <summary>
        /// Every Register call in this class goes through this manager; it is disposed in
        /// Dispose(bool).
        /// </summary>
        protected EventsManager eventsManager;
        protected IActiveConnection connection;
        protected IGenericIconManager iconManager;
        protected IKindBaptizer kindBaptizer;
        protected WritableNodeSet.WritableNodeSet writableNodeSet;
        protected HeapNode wRole;
        /// <summary>
        /// At most one tooltip at a time: it is replaced on each display, and disposed on mouse
        /// leave or disposal.
        /// </summary>
        ToolTip toolTipForMenu;

        /// <summary>
        /// Caches the connection's writable node set, icon manager, kind baptizer and role, so
        /// connection and its RuleSet must be non-null here.
        /// </summary>
        public InsertionManagerTools(IActiveConnection connection)
        {
            this.eventsManager = new EventsManager();
            this.connection = connection;
            this.writableNodeSet = connection.RuleSet.WritableNodeSet;
            this.iconManager = connection.GenericIconManager;
            this.kindBaptizer = connection.KindBaptizer;
            this.wRole = connection.WRole;
            
        }

        /// <summary>
        /// Builds the whole menu inside one read transaction, which is disposed on return; the
        /// hover and drop-down handlers open their own transactions later. Returns null when the
        /// edge reports no insertable kinds.
        /// </summary>
        public ToolStripMenuItem GetInsertableMenu(SuperEdge edge, Data.Node parentNode, TreeNode boundNode, EventHandler menuClickHandler)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
            {
                // The edge maps parentNode to the node whose insertable kinds are queried.
                Data.Node lastParentNode = edge.GetTheLastParentNodeForInsert(parentNode, rt);
                Tree<Kind> insertableKinds = GetInsertableKinds(edge, lastParentNode, rt);
                return CreateInsertMenuItems(edge, insertableKinds, boundNode, menuClickHandler, rt);
            }
        }

        protected Tree<Kind> GetInsertableKinds(SuperEdge edge, Data.Node parentNode, BaseTransaction transaction)
        {
            Tree<Kind> insertableKinds = edge.GetInsertableKinds(parentNode, transaction);
            if (insertableKinds != null)
            {
                // Sorting uses the same text as the item labels, so menu order matches what the
                // user reads; each comparison opens two short read transactions through
                // GetToolStripItemText.
                insertableKinds.Sort(new KindComparer(this.kindBaptizer, this, edge.NextVertex));
            }
            return insertableKinds;
        }

        /// <summary>
        /// Compares display texts with string.CompareTo, which is culture-sensitive; a kind with no
        /// baptizer name is placed by its code.
        /// </summary>
        public class KindComparer : Comparer<Kind>
        {
            private IKindBaptizer kindBaptizer;
            private InsertionManagerTools insertionManagerTools;
            private IGuiVertex vertex;

            public KindComparer(IKindBaptizer kindBaptizer, InsertionManagerTools insertionManagerTools, IGuiVertex vertex)
            {
                this.vertex = vertex;
                this.kindBaptizer = kindBaptizer;
                this.insertionManagerTools = insertionManagerTools;
            }

            public override int Compare(Kind kind1, Kind kind2)
            {
                return insertionManagerTools.GetToolStripItemText(this.kindBaptizer, kind1, this.vertex).CompareTo(insertionManagerTools.GetToolStripItemText(this.kindBaptizer, kind2, this.vertex));
            }
        }

        /// <summary>
        /// Recursively mirrors the kind tree depth first: each tree node becomes an item and its
        /// children become that item's drop-down entries. Example: A with children B and C gives
        /// item A whose DropDownItems are B then C, each wired with its own handlers. A null tree
        /// yields null.
        /// </summary>
        public ToolStripMenuItem CreateInsertMenuItems(SuperEdge edge, Tree<Kind> current, TreeNode boundNode, EventHandler menuClickHandler, BaseTransaction transaction)
        {
            if (current == null)
                return null;

            ToolStripMenuItem item = createInsertSubMenuItem(edge, current.Content, boundNode, menuClickHandler, transaction);
            List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
            foreach (Tree<Kind> childKinds in current.Children)
            {
                items.Add(CreateInsertMenuItems(edge, childKinds, boundNode, menuClickHandler, transaction));
            }
            item.DropDownItems.AddRange(items.ToArray());
            return item;
        }

        /// <summary>
        /// Items for abstract kinds get no Click handler, so they only open submenus; the
        /// drop-down, leave and hover handlers are wired on every item for the Shift tooltip.
        /// </summary>
        private ToolStripMenuItem createInsertSubMenuItem(SuperEdge edge, Kind kindToInsert, TreeNode boundNode, EventHandler menuClickHandler, BaseTransaction transaction)
        {
            InsertableWay Way = new InsertableWay();
            Way.Kind = kindToInsert;
            Way.Edge = edge;
            Way.BoundNode = boundNode;
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Tag = Way;
            item.Text = GetToolStripItemText(kindToInsert, edge.NextVertex);
            if (iconManager != null)
            {
                // ToBitmap turns the returned icon into the Image the item needs; with no icon
                // manager the item has no image.
                item.Image = this.iconManager.GetPluralIcon(kindToInsert, transaction).ToBitmap();
            }
            if (!kindToInsert.GetIsAbstract(transaction))
            {
                eventsManager.Register(item, "Click", menuClickHandler);
            }
            eventsManager.Register(item, "DropDownOpened", new EventHandler(menuItem_DropDownOpened));
            eventsManager.Register(item, "MouseLeave", new EventHandler(menuItem_MouseLeave));
            eventsManager.Register(item, "MouseHover", new EventHandler(menuItem_MouseHover));
            return item;
        }

        private void menuItem_MouseHover(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            InsertableWay Way = (InsertableWay)item.Tag;
            // Shows the tooltip only for a leaf item or a parent whose drop-down is already
            // visible; a parent that is still closed gets its tooltip from DropDownOpened instead.
            if (item.DropDownItems.Count == 0 || (item.DropDown != null && item.DropDown.Visible))
            {
                // A fresh read transaction is needed because the one used to build the menu was
                // disposed when GetInsertableMenu returned.
                using (ReadableUsableTransaction rt = new ReadableUsableTransaction(this.connection.RuleSet.WritableNodeSet.NodeSet))
                {
                    displayToolTip(item, Way, rt);
                }
            }
        }

        private void menuItem_MouseLeave(object sender, EventArgs e)
        {
            ClearToolTip();
        }

        /// <summary>
        /// Disposing releases the tooltip component, and nulling the field lets this be called
        /// again with no effect.
        /// </summary>
        void ClearToolTip()
        {
            if (toolTipForMenu != null)
            {
                toolTipForMenu.Dispose();
                toolTipForMenu = null;
            }
        }

        /// <summary>
        /// Opening a submenu shows its parent kind's description when Shift is held.
        /// </summary>
        private void menuItem_DropDownOpened(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            InsertableWay Way = (InsertableWay)item.Tag;
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(this.connection.RuleSet.WritableNodeSet.NodeSet))
            {
                displayToolTip(item, Way, rt);
            }

        }

        /// <summary>
        /// Creates the node for an insertion; for a State relation it also stores, under that
        /// state, the parent node converted into the new node's input buffer. For other relations
        /// the node is returned as createDetachedNode made it.
        /// </summary>
        public Node CreateDetachedNode(Kind dKindToInsert, IKindRelation dRelation, Node wParentNode, BaseTransaction transaction)
        {
            Node detachedNode = createDetachedNode(dKindToInsert, dRelation, wParentNode, transaction);
            if (dRelation is Data.State)
            {
                WritableNodeSet.State wState = WritableNodeSet.State.NewState((Data.State)dRelation, this.writableNodeSet, transaction);
                detachedNode[wState] = this.writableNodeSet.Convert(wParentNode, detachedNode.InputBuffer);
            }
            return detachedNode;
        }

        /// <summary>
        /// For a State relation the node is built in the parent's input buffer rather than inserted
        /// as a child: link and tree kinds construct new nodes, and a mandatory OnlyKind first
        /// builds its parent kind's node recursively and returns that node's child of the only
        /// kind. Example: a mandatory OnlyKind O whose parent kind is a TreeKind T yields a new T
        /// node, and then its O child is returned. Any other relation inserts a child under
        /// wParentNode, chosen by the writable kind's type.
        /// </summary>
        private Node createDetachedNode(Kind dKindToInsert, IKindRelation dRelation, Node wParentNode, BaseTransaction transaction)
        {

            if (dRelation is Data.State)
            {
                if (dKindToInsert is Data.LinkKind)
                {
                    return new LinkNode((Data.LinkKind)dKindToInsert, wParentNode.InputBuffer, transaction);
                }
                if (dKindToInsert is Data.TreeKind)
                {
                    return new WritableNodeSet.TreeNode((Data.TreeKind)dKindToInsert, wParentNode.InputBuffer, transaction);
                }
                if (dKindToInsert is Data.OnlyKind)
                {
                    if (!((Data.OnlyKind)dKindToInsert).GetIsMandatory(transaction))
                    {
                        // A non-mandatory OnlyKind is rejected before any node is built.
                        throw new ApplicationErrorException("Insertion by State is exclusive to mandatory OnlyKinds", Data.TranslationMode.Off);
                    }

                    Node node = createDetachedNode(((Data.OnlyKind)dKindToInsert).GetParentKind(transaction), dRelation, wParentNode, transaction);
                    return node.Child((WritableNodeSet.OnlyKind)writableNodeSet.Convert(dKindToInsert));

                }
                throw new NotImplementedException("Unhandled type of Kind");
            }
            else
            {
                WritableNodeSet.Kind wKindToInsert = this.writableNodeSet.Convert(dKindToInsert);
                Node detachedNode;
                if (wKindToInsert is WritableNodeSet.TreeKind)
                {
                    detachedNode = wParentNode.InsertChild((WritableNodeSet.TreeKind)wKindToInsert, null);
                }
                else if (wKindToInsert is WritableNodeSet.LinkKind)
                {
                    // For link kinds the relation must be a KeyKind, or this cast throws
                    // InvalidCastException; the relation fixes one key kind, resolved by
                    // parenthood and version.
                    Data.KeyKind kkToInsert = (Data.KeyKind)dRelation;
                    WritableNodeSet.KeyKind fixedKeyKind = ((WritableNodeSet.LinkKind)wKindToInsert).KeyKind(kkToInsert.ParenthoodKind, kkToInsert.GetVersion(transaction));
                    // One slot fewer than the link kind's key kinds, since the fixed key kind
                    // fills one; with three key kinds this gives two null components.
                    Node[] components = new Node[((Data.LinkKind)wKindToInsert.Kind_).KeyKinds.GetCount(transaction) - 1];
                    for (int i = 0; i < components.Length; i++)
                    {
                        components[i] = null;
                    }
                    detachedNode = wParentNode.InsertChild((WritableNodeSet.LinkKind)wKindToInsert, fixedKeyKind, components);
                }
                else if (wKindToInsert is WritableNodeSet.OnlyKind)
                {
                    detachedNode = wParentNode.InsertChild((WritableNodeSet.OnlyKind)wKindToInsert);
                }
                else if (wKindToInsert is WritableNodeSet.HeapKind)
                {
                    detachedNode = wParentNode.InsertChild((WritableNodeSet.HeapKind)wKindToInsert);
                }
                else
                {
                    throw new NotImplementedException("Unexpected type of kind: " + wKindToInsert.GetType().Name);
                }
                return detachedNode;
            }
        }

        /// <summary>
        /// For each mandatory only-child kind, looks up the only kinds allowed under its parent
        /// relation and creates one when exactly one fits; zero or several matches throw because no
        /// unique choice exists. It goes through CreateDetachedNode, so State relations also get
        /// their state value.
        /// </summary>
        private void createOnlyMandatoryChildrenNodes(Node nodeToInsert, BaseTransaction transaction)
        {
            foreach (Data.OnlyKind oKind in nodeToInsert.Kind.Kind_.ChildOnlyKinds[transaction])
            {
                if (oKind.GetIsMandatory(transaction))
                {
                    List<Data.OnlyKind> onlyKinds = nodeToInsert.Kind.Kind_.ChildConstraints.GetOnlyChildren(oKind.GetParentRelation(transaction), transaction);
                    if (onlyKinds.Count == 1)
                    {
                        CreateDetachedNode(onlyKinds[0], oKind.GetParentRelation(transaction), nodeToInsert, transaction);
                    }
                    else
                    {
                        throw new ApplicationErrorException("CouldNotFindUniqueMode", oKind.ToString(), nodeToInsert.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Creates one heap child per child heap kind, using the relation by which that heap kind
        /// contributes to the node's kind; it calls the private createDetachedNode, so no state
        /// value is set.
        /// </summary>
        private void createHeapChildrenNodes(Node nodeToInsert, BaseTransaction transaction)
        {
            foreach (Data.HeapKind hk in nodeToInsert.Kind.Kind_.ChildHeapKinds[transaction])
            {
                IKindRelation heapRelation = hk.GetContributorRelation(nodeToInsert.Kind, transaction);
                createDetachedNode(hk, heapRelation, nodeToInsert, transaction);
            }
        }

        /// <summary>
        /// Does nothing unless Shift alone is held, because the equality test fails when Ctrl or
        /// Alt is also down. The tooltip is placed relative to the owning strip at the mouse
        /// position minus the screen point mapped from the item's content origin, 25 pixels lower,
        /// and shows the kind's description passed through FormatStringForToolTip with 300.
        /// </summary>
        private void displayToolTip(ToolStripMenuItem ToolStripMenuItem, InsertableWay InsertableWay, BaseTransaction transaction)
        {
            if (Control.ModifierKeys == Keys.Shift)
            {
                Point locationScreen = ToolStripMenuItem.Owner.PointToScreen(ToolStripMenuItem.ContentRectangle.Location);

                // The previous tooltip is disposed first so only one exists at a time.
                ClearToolTip();
                toolTipForMenu = new ToolTip();
                toolTipForMenu.Show(StringTools.FormatStringForToolTip(InsertableWay.Kind.GetDescription(transaction), 300), ToolStripMenuItem.Owner, Control.MousePosition.X - locationScreen.X, Control.MousePosition.Y - locationScreen.Y + 25);
            }
        }

        public string GetToolStripItemText(Kind kindToInsert, IGuiVertex vertex)
        {
            return GetToolStripItemText(kindBaptizer, kindToInsert, vertex);
        }

        /// <summary>
        /// Falls back to the kind code when the baptizer returns null for this kind and vertex;
        /// each call opens its own read transaction, so it needs no caller transaction.
        /// </summary>
        public string GetToolStripItemText(IKindBaptizer kindBaptizer, Kind kindToInsert, IGuiVertex vertex)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
            {
                return kindBaptizer.GetName(kindToInsert, vertex, rt) ?? kindToInsert.GetCode(rt);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Indique si la classe dérivée a été déjà libérée (disposed).
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Libère la classe dérivée.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Libère la classe dérivée.
        /// </summary>
        /// <param name="disposing">true si l'objet doit être disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only managed resources are released, and only on explicit Dispose; the finalizer
            // call does nothing. isDisposed keeps a second Dispose from releasing the events
            // manager again.
            if (disposing)
            {
                if (!this.isDisposed)
                {
                    this.eventsManager.Dispose();
                    if (this.toolTipForMenu != null)
                    {
                        this.toolTipForMenu.Dispose();
                        this.toolTipForMenu = null;
                    }
                }
                this.isDisposed = true;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="InsertionManagerTools"/> class.
        /// </summary>
        ~InsertionManagerTools()
        {
            // Ne pas modifier ce code. Ecrire le nettoyage dans Dispose(bool disposing) ci-dessus.
            Dispose(false);
        }
        #endregion
    }
}
